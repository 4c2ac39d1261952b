using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class dsEntite0
    {
        public partial class ENTITEDataTable
        {
            /// <summary>Libellé de l'entité (numéro, code) ; chaîne vide si elle n'existe pas.</summary>
            public string GetLibelle(short numEntite, string codEntite)
            {
                ENTITERow row = codEntite == null ? null : FindByNUM_ENTITECOD_ENTITE(numEntite, codEntite);
                return row == null ? string.Empty : row.LIB_ENTITE;
            }

            /// <summary>Les entités du numéro ancienNumero passent au numéro nouveauNumero.</summary>
            public void ReplaceNumEntite(int ancienNumero, int nouveauNumero)
            {
                foreach (ENTITERow row in Select("NUM_ENTITE = " + ancienNumero, string.Empty, DataViewRowState.CurrentRows))
                    row.NUM_ENTITE = (short)nouveauNumero;
            }

            /// <summary>Supprime toutes les entités du numéro donné.</summary>
            public void RemoveNumEntite(int numEntite)
            {
                foreach (DataRow row in Select("NUM_ENTITE = " + numEntite, string.Empty, DataViewRowState.CurrentRows))
                    row.Delete();
            }

            /// <summary>Vrai quand aucune entité du numéro donné ne renseigne la zone numZone.</summary>
            public bool ZoneParametrableVide(int numEntite, int numZone)
            {
                string colonne = "DONNEE_PARAM_" + numZone;
                return Select("NUM_ENTITE = " + numEntite, string.Empty, DataViewRowState.CurrentRows)
                    .All(r => string.IsNullOrEmpty(r[colonne] as string));
            }
        }
    }
}
