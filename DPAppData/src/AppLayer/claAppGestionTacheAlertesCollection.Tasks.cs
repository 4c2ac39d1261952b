using System.Linq;

namespace DirectPlanning.AppLayer
{
    public partial class claAppGestionTacheAlertesCollection
    {
        /// <summary>Une alerte de la tâche est nouvelle, modifiée ou à supprimer : la collection est à écrire.</summary>
        public bool ForceEnregistrement => _lstAlertes.Any(a => a.EstNouveau || a.EstModifie || a.EstSupprimer);
    }
}
