using System;
using System.IO;

namespace DirectPlanning
{
    /// <summary>
    /// Désigne la source d'un planning : un fichier (.dpl, .dpl2, .mdpl2) ou une base sur un
    /// serveur (HostName = serveur\instance, FilePath = DataBaseName = nom de la base).
    /// </summary>
    [Serializable]
    public class claFileInfo
    {
        public bool Est_Fichier { get; set; }
        public string FilePath { get; set; } = string.Empty;
        public string HostName { get; set; } = string.Empty;
        public string DataBaseName { get; set; } = string.Empty;
        public string Login { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string Nom_Courant { get; set; } = string.Empty;
        /// <summary>Vrai pour un fichier DirectPlanning 1.2 (.dpl) converti à l'ouverture.</summary>
        public bool IsConverted { get; set; }

        /// <summary>Nom du fichier (sans dossier) pour un fichier, nom de la base sinon.</summary>
        public string FileName
        {
            get
            {
                if (Est_Fichier)
                    return Path.GetFileName(FilePath ?? string.Empty);
                return string.IsNullOrEmpty(DataBaseName) ? FilePath : DataBaseName;
            }
        }

        /// <summary>Vrai quand la base est sur ce poste (serveur "." / "localhost" / nom de la machine).</summary>
        public bool Est_Base_Locale()
        {
            if (Est_Fichier)
                return true;
            var w_strServeur = (HostName ?? string.Empty).Split('\\')[0].Trim();
            return w_strServeur.Length == 0 || w_strServeur == "." || string.Equals(w_strServeur, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(w_strServeur, "(local)", StringComparison.OrdinalIgnoreCase) || string.Equals(w_strServeur, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Deux entrées désignent le même document : même fichier, ou même base sur le même serveur.</summary>
        public bool Meme_Document(claFileInfo p_Autre)
        {
            if (p_Autre == null || p_Autre.Est_Fichier != Est_Fichier)
                return false;
            if (Est_Fichier)
                return string.Equals(Path.GetFullPath(FilePath), Path.GetFullPath(p_Autre.FilePath), StringComparison.OrdinalIgnoreCase);
            return string.Equals(HostName, p_Autre.HostName, StringComparison.OrdinalIgnoreCase) && string.Equals(FilePath, p_Autre.FilePath, StringComparison.OrdinalIgnoreCase);
        }
    }
}
