/*
 * Deletes a display mode from dsModeAffichage together with its displayed-resource rows in
 * dsModeAffichageRessource, working only in the planning's DataSets. Unknown ids and the Gantt
 * mode are refused, with the reason left in MessageRefus.
 */
using System.Data;

namespace DirectPlanning.AppLayer
{
    /// <summary>Modes d'affichage (table MODE_AFFICHAGE de dsModeAffichage) et leurs ressources affichées (dsModeAffichageRessource).</summary>
    public class claAppModeAffichage
    {
        private const int ID_RES = 1;
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;

        public claAppModeAffichage(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Raison du dernier refus.</summary>
        public string MessageRefus { get; private set; } = string.Empty;

        /// <summary>Supprime le mode et ses ressources affichées ; refusé pour le mode par défaut ou un mode inconnu.</summary>
        public bool SupprimerModeAffichage(int p_Id_Mode_Affichage)
        {
            dsModeAffichage0.MODE_AFFICHAGERow w_Row = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.FindByID_MODE_AFFICHAGE(p_Id_Mode_Affichage);
            if (w_Row == null)
                return Refuser(_oBag.Local.GetText(ID_RES, null, "Le mode d'affichage %1 n'existe pas.", p_Id_Mode_Affichage.ToString()));
            // The Gantt mode is the default and is never deleted; it is recognised by the integer
            // value of claStrModeAffichage.g_typModeAffichage.Gantt.
            if (p_Id_Mode_Affichage == (int)claStrModeAffichage.g_typModeAffichage.Gantt)
                return Refuser(_oBag.Local.GetText(ID_RES, null, "Le mode d'affichage par défaut '%1' ne peut pas être supprimé.", w_Row.LIB_MODE_AFFICHAGE));

            var w_Ressources = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE;
            // Child rows are deleted before the mode row, so no current resource row is left
            // pointing at a deleted mode. Select returns an array, so deleting rows inside the
            // loop does not disturb the enumeration.
            foreach (DataRow w_Ressource in w_Ressources.Select(w_Ressources.ID_MODE_AFFICHAGEColumn.ColumnName + " = " + p_Id_Mode_Affichage, string.Empty, DataViewRowState.CurrentRows))
                w_Ressource.Delete();
            w_Row.Delete();
            // Cleared so that MessageRefus only ever describes the last call.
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
