using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Mode d'affichage actif du Gantt : sa ligne MODE_AFFICHAGE et les sections (groupes de
    /// ressources) et ressources qu'il montre. Un mode qui ne liste aucune section (ou aucune
    /// ressource) les montre toutes.
    /// </summary>
    public partial class claGanttAffichage
    {
        private readonly ClaAppPlanning _oPlanning;

        /// <summary>p_Cle : clé du mode d'affichage, terminée par son identifiant (ID_MODE_AFFICHAGE).</summary>
        public claGanttAffichage(ClaAppPlanning p_oPlanning, string p_Cle)
        {
            _oPlanning = p_oPlanning;
            Match identifiant = Regex.Match(p_Cle ?? string.Empty, @"-?\d+$");
            Id_Mode_Affichage = identifiant.Success ? int.Parse(identifiant.Value) : 0;
        }

        public int Id_Mode_Affichage { get; }

        private dsModeAffichage0.MODE_AFFICHAGERow _RowVide;

        /// <summary>La ligne du mode ; pour un mode qui n'existe pas, une ligne vide détachée (aucun mode chargé).</summary>
        public dsModeAffichage0.MODE_AFFICHAGERow Enregistrement => _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(Id_Mode_Affichage)
            ?? (_RowVide ?? (_RowVide = (dsModeAffichage0.MODE_AFFICHAGERow)_oPlanning.dsModeAffichage.MODE_AFFICHAGE.NewRow()));

        public dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] GetSectionsVisible()
        {
            return Lignes().Where(r => r.TYPE_GROUPE_OU_RESSOURCE == (short)ePorteeRessource.GROUPE).ToArray();
        }

        public dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] GetRessourcesVisible()
        {
            return Lignes().Where(r => r.TYPE_GROUPE_OU_RESSOURCE != (short)ePorteeRessource.GROUPE).ToArray();
        }

        public bool EstSectionVisible(string p_CodeGroupe, dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_Sections)
        {
            return EstListe(p_CodeGroupe, p_Sections);
        }

        public bool EstRessourceVisible(string p_CodeRessource, dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_Ressources)
        {
            return EstListe(p_CodeRessource, p_Ressources);
        }

        private static bool EstListe(string p_Code, dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] p_Lignes)
        {
            return p_Lignes == null || p_Lignes.Length == 0 || p_Lignes.Any(r => r.COD_GROUPE_OU_RESSOURCE == p_Code);
        }

        private dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] Lignes()
        {
            var table = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE;
            return table.Select(table.ID_MODE_AFFICHAGEColumn.ColumnName + " = " + Id_Mode_Affichage, string.Empty, DataViewRowState.CurrentRows)
                .Cast<dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow>().ToArray();
        }
    }
}
