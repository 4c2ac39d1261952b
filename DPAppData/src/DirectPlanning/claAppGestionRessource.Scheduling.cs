using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionRessource
    {
        /// <summary>Le code de la section (groupe de ressources) de la ressource p_CodeRessource ; vide quand elle n'existe pas.</summary>
        public static string GetCodeSection(ClaAppPlanning p_oPlanning, string p_CodeRessource)
        {
            return getRecord(p_oPlanning, p_CodeRessource)?.COD_GROUPE_RESSOURCE ?? string.Empty;
        }
    }
}
