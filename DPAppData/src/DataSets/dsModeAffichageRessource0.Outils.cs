using System.Collections;
using System.Data;

namespace DirectPlanning
{
    public partial class dsModeAffichageRessource0
    {
        public partial class MODE_AFFICHAGE_RESSOURCEDataTable
        {
            /// <summary>Nouvelle restriction du mode d'affichage à un groupe ou une ressource, non ajoutée à la table.</summary>
            public MODE_AFFICHAGE_RESSOURCERow InitNewRow(int idModeAffichage, ePorteeRessource portee, string code)
            {
                var row = (MODE_AFFICHAGE_RESSOURCERow)NewRow();
                row.ID_MODE_AFFICHAGE = idModeAffichage;
                row.TYPE_GROUPE_OU_RESSOURCE = (short)portee;
                row.COD_GROUPE_OU_RESSOURCE = code;
                return row;
            }

            /// <summary>Codes des groupes ou des ressources (selon la portée) auxquels le mode d'affichage est restreint.</summary>
            public ArrayList GetCodByModeAffichage(int idModeAffichage, ePorteeRessource portee)
            {
                var codes = new ArrayList();
                string filtre = "ID_MODE_AFFICHAGE = " + idModeAffichage + " AND TYPE_GROUPE_OU_RESSOURCE = " + (short)portee;
                foreach (MODE_AFFICHAGE_RESSOURCERow row in Select(filtre, "COD_GROUPE_OU_RESSOURCE", DataViewRowState.CurrentRows))
                    codes.Add(row.COD_GROUPE_OU_RESSOURCE);
                return codes;
            }
        }
    }
}
