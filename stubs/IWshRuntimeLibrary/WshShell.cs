// Stand-in for the Windows Script Host shell object (COM library IWshRuntimeLibrary): written from the
// program's callers (frmMain "create a shortcut to this planning"). CreateShortcut gives a shortcut
// whose Save() writes a small text file holding the target and its arguments at the given path.
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        /// <summary>Returns a shortcut for the given path; nothing is written before Save().</summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    public class WshShortcut
    {
        public WshShortcut(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public string TargetPath { get; set; } = "";
        public string Arguments { get; set; } = "";

        /// <summary>Writes the shortcut file: one line for the target, one for the arguments.</summary>
        public void Save()
        {
            string chemin = FullName;
            if (Path.DirectorySeparatorChar != '\\')
                chemin = chemin.Replace('\\', Path.DirectorySeparatorChar);
            string dossier = Path.GetDirectoryName(chemin);
            if (!string.IsNullOrEmpty(dossier))
                Directory.CreateDirectory(dossier);
            var texte = new StringBuilder();
            texte.AppendLine("[Shortcut]");
            texte.AppendLine("TargetPath=" + TargetPath);
            texte.AppendLine("Arguments=" + Arguments);
            File.WriteAllText(chemin, texte.ToString(), Encoding.UTF8);
        }
    }
}
