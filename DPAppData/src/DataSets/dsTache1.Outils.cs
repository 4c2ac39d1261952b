using System;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class dsTache1
    {
        public partial class TACHEDataTable
        {
            /// <summary>Nombre de tâches présentes (les lignes supprimées ne comptent pas).</summary>
            public int GetCurrentRowsCount => Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Length;

            /// <summary>Nouvelle tâche, non ajoutée à la table, pré-remplie : valeurs par défaut, aujourd'hui en début et fin.</summary>
            public TACHERow InitNewRow(long idTache = 0)
            {
                var row = (TACHERow)NewRow();
                row.ID_TACHE = idTache;
                row.DATE_DEBUT_TACHE = DateTime.Today;
                row.DATE_FIN_TACHE = DateTime.Today;
                return row;
            }
        }

        public partial class TACHERow
        {
            /// <summary>Élément technique de numéro donné porté par la tâche, null s'il n'y en a pas.</summary>
            public TACHE_ELEMENT_TECHNIQUERow TACHE_ELEMENT_TECHNIQUE(int numElement)
            {
                return GetTACHE_ELEMENT_TECHNIQUERows().FirstOrDefault(r => r.NUM_ELEMENT_TECHNIQUE == numElement);
            }
        }

        public partial class TACHE_MARQUEURDataTable
        {
            /// <summary>Le marqueur est posé sur la tâche et actif.</summary>
            public bool IsActif(long idTache, int numMarqueur)
            {
                TACHE_MARQUEURRow row = Trouver(idTache, (short)numMarqueur);
                return row != null && row.FLAG_ACTIF;
            }

            /// <summary>Marqueurs actifs de la tâche.</summary>
            public TACHE_MARQUEURRow[] FindByID_TACHE(long idTache)
            {
                return Select("ID_TACHE = " + idTache, string.Empty, DataViewRowState.CurrentRows).Cast<TACHE_MARQUEURRow>().ToArray();
            }
        }

        public partial class TACHE_INFO_PROCESSDataTable
        {
            /// <summary>Vrai quand aucune tâche ne renseigne la zone numZone de l'information process.</summary>
            public bool ZoneParametrableVide(int numInfoProcess, int numZone)
            {
                string colonne = "DONNEE_PARAM_" + numZone;
                return Select("NUM_INFO_PROCESS = " + numInfoProcess, string.Empty, DataViewRowState.CurrentRows)
                    .All(r => string.IsNullOrEmpty(r[colonne] as string));
            }
        }

        public partial class TACHE_ELEMENT_TECHNIQUEDataTable
        {
            public TACHE_ELEMENT_TECHNIQUERow InitNewRow(int numElement, long idTache)
            {
                var row = (TACHE_ELEMENT_TECHNIQUERow)NewRow();
                row.NUM_ELEMENT_TECHNIQUE = (short)numElement;
                row.ID_TACHE = idTache;
                return row;
            }
        }

        public partial class TACHE_MEMODataTable
        {
            /// <summary>Nouvelle note, non ajoutée à la table, datée de maintenant.</summary>
            public TACHE_MEMORow InitNewRow()
            {
                var row = (TACHE_MEMORow)NewRow();
                row.DATE_MODIFICATION = DateTime.Now;
                return row;
            }
        }
    }
}
