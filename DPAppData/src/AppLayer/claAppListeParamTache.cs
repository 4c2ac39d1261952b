/*
 * Deletes a group of configurable task lists from the planning's dsListeParametrable. When the
 * group is unknown or still used by a list, it refuses and puts a localized message in
 * MessageRefus. Changes are made only in the DataSet.
 */
using System.Data;

namespace DirectPlanning.AppLayer
{
    /// <summary>Listes paramétrables de tâches : leurs groupes (table GROUPE_LISTE_PARAMETRABLE de dsListeParametrable).</summary>
    public partial class claAppListeParamTache
    {
        private const int ID_RES = 1;
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;

        public claAppListeParamTache(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Raison du dernier refus.</summary>
        public string MessageRefus { get; private set; } = string.Empty;

        /// <summary>Supprime le groupe ; refusé s'il n'existe pas ou si des listes y sont encore rattachées.</summary>
        public bool SupprimerGroupe(int p_Id_Groupe)
        {
            dsListeParametrable ds = _oPlanning.dsListeParametrable;
            // The group key column is typed short, hence the cast of p_Id_Groupe.
            dsListeParametrable.GROUPE_LISTE_PARAMETRABLERow w_Row = ds.GROUPE_LISTE_PARAMETRABLE.FindByID_GROUPE((short)p_Id_Groupe);
            if (w_Row == null)
                return Refuser(_oBag.Local.GetText(ID_RES, null, "Le groupe %1 n'existe pas.", p_Id_Groupe.ToString()));
            // Only current rows count, so lists already deleted in the DataSet do not block the
            // deletion.
            if (ds.LISTE_PARAMETRABLE.Select(ds.LISTE_PARAMETRABLE.ID_GROUPEColumn.ColumnName + " = " + p_Id_Groupe, string.Empty, DataViewRowState.CurrentRows).Length > 0)
                return Refuser(_oBag.Local.GetText(ID_RES, null, "Le groupe '%1' est encore lié à des listes paramétrables.", w_Row.LIB_GROUPE));
            // Delete marks the row as deleted, or removes it outright if it was only added.
            // MessageRefus is then cleared so it reflects this successful call.
            w_Row.Delete();
            MessageRefus = string.Empty;
            return true;
        }

        private bool Refuser(string p_strMessage)
        {
            MessageRefus = p_strMessage;
            return false;
        }
    }
}
