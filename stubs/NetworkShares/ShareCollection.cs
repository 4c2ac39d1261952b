// Stand-in for the outside network-shares helper (ShareCollection, Share, ShareType) that the parametrable
// list's export folder picker calls: written from that caller. It lists the shares this machine declares
// (the sections of the Samba configuration that give a path), finds the share that holds a local folder
// and writes the folder as a network path (\\machine\share\rest). A folder no share holds stays as it is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NetworkShares
{
    /// <summary>Kind of a share: a folder, a printer, a device, interprocess, or a special (administrative) share.</summary>
    public enum ShareType
    {
        FileSystem,
        Printer,
        Device,
        IPC,
        Special,
    }

    /// <summary>A share of the machine: its name, the local folder it exposes and its kind.</summary>
    public class Share
    {
        public Share(string p_Server, string p_NetName, string p_Path, ShareType p_Type)
        {
            Server = p_Server;
            NetName = p_NetName;
            Path = p_Path ?? string.Empty;
            ShareType = p_Type;
        }

        public string Server { get; }
        public string NetName { get; }
        public string Path { get; }
        public ShareType ShareType { get; }

        /// <summary>The share's network path, \\machine\name.</summary>
        public override string ToString()
        {
            return @"\\" + Server + @"\" + NetName;
        }
    }

    public static class ShareCollection
    {
        /// <summary>Configuration files read for the shares, in order.</summary>
        public static readonly List<string> Fichiers_Configuration = new List<string> { "/etc/samba/smb.conf" };

        /// <summary>The shares this machine declares.</summary>
        public static List<Share> LocalShares
        {
            get
            {
                var w_lstShares = new List<Share>();
                foreach (string w_strFichier in Fichiers_Configuration.Where(File.Exists))
                {
                    string w_strNom = null, w_strChemin = null;
                    bool w_blnImprimante = false;
                    foreach (string w_strBrute in File.ReadAllLines(w_strFichier).Concat(new[] { "[]" }))
                    {
                        string w_strLigne = w_strBrute.Trim();
                        if (w_strLigne.Length == 0 || w_strLigne[0] == '#' || w_strLigne[0] == ';')
                            continue;
                        if (w_strLigne.StartsWith("[") && w_strLigne.EndsWith("]"))
                        {
                            if (!string.IsNullOrEmpty(w_strNom) && w_strChemin != null && !string.Equals(w_strNom, "global", StringComparison.OrdinalIgnoreCase))
                                w_lstShares.Add(new Share(Environment.MachineName, w_strNom, w_strChemin,
                                    w_blnImprimante ? ShareType.Printer : w_strNom.EndsWith("$") ? ShareType.Special : ShareType.FileSystem));
                            w_strNom = w_strLigne.Substring(1, w_strLigne.Length - 2).Trim();
                            w_strChemin = null;
                            w_blnImprimante = false;
                            continue;
                        }
                        int w_Egal = w_strLigne.IndexOf('=');
                        if (w_Egal < 0)
                            continue;
                        string w_strCle = w_strLigne.Substring(0, w_Egal).Trim().ToLowerInvariant();
                        string w_strValeur = w_strLigne.Substring(w_Egal + 1).Trim();
                        if (w_strCle == "path")
                            w_strChemin = w_strValeur;
                        else if (w_strCle == "printable" || w_strCle == "print ok")
                            w_blnImprimante = w_strValeur.Equals("yes", StringComparison.OrdinalIgnoreCase) || w_strValeur == "1" || w_strValeur.Equals("true", StringComparison.OrdinalIgnoreCase);
                    }
                }
                return w_lstShares;
            }
        }

        /// <summary>The share whose folder holds p_Path (the deepest one); null when none does.</summary>
        public static Share PathToShare(string p_Path)
        {
            if (string.IsNullOrEmpty(p_Path))
                return null;
            string w_strChemin = f_Normaliser(p_Path);
            return LocalShares.Where(s => s.Path.Length > 0 && (w_strChemin == f_Normaliser(s.Path) || w_strChemin.StartsWith(f_Normaliser(s.Path) + "/")))
                              .OrderByDescending(s => s.Path.Length).FirstOrDefault();
        }

        /// <summary>p_Path as a network path through the share that holds it; p_Path itself when none does or it is one already.</summary>
        public static string PathToUnc(string p_Path)
        {
            if (string.IsNullOrEmpty(p_Path) || p_Path.StartsWith(@"\\"))
                return p_Path;
            Share w_Share = PathToShare(p_Path);
            if (w_Share == null)
                return p_Path;
            string w_strReste = f_Normaliser(p_Path).Substring(f_Normaliser(w_Share.Path).Length).TrimStart('/');
            return w_strReste.Length == 0 ? w_Share.ToString() : w_Share + @"\" + w_strReste.Replace('/', '\\');
        }

        private static string f_Normaliser(string p_Path)
        {
            return p_Path.Replace('\\', '/').TrimEnd('/');
        }
    }
}
