using System.Globalization;
using System.Resources;

namespace DPL2_File_Viewer.My.Resources
{
    /// <summary>Ressources du visualiseur (Resources.resx) : les chaînes que les formulaires demandent par leur nom.</summary>
    internal static class Resources
    {
        private static ResourceManager _oResourceManager;

        internal static ResourceManager ResourceManager
        {
            get { return _oResourceManager ?? (_oResourceManager = new ResourceManager("DPL2_File_Viewer.My.Resources.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>Numéro du jeu de textes de ce programme pour ClaLocalisation.GetText.</summary>
        internal static string ID_RES
        {
            get { return ResourceManager.GetString("ID_RES", CultureInfo.CurrentUICulture); }
        }
    }
}
