using System.Globalization;
using System.Resources;

namespace DirectPlanning.WinLayer.My.Resources
{
    /// <summary>Chaînes du programme (Resources.resx) que le code demande par leur nom.</summary>
    internal static class Resources
    {
        private static ResourceManager _oResourceManager;

        internal static ResourceManager ResourceManager
        {
            get { return _oResourceManager ?? (_oResourceManager = new ResourceManager("DirectPlanning.WinLayer.My.Resources.Resources", typeof(Resources).Assembly)); }
        }

        /// <summary>Numéro du jeu de textes de ce programme pour ClaLocalisation.GetText (MainType l'enregistre sous 0).</summary>
        internal static string ID_RES
        {
            get { return ResourceManager.GetString("ID_RES", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Numéro de révision, troisième nombre de la version affichée.</summary>
        internal static string Revision
        {
            get { return ResourceManager.GetString("Revision", CultureInfo.CurrentUICulture); }
        }
    }
}
