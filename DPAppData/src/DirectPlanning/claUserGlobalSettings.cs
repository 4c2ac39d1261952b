/*
 * Holds the user's global settings in memory and persists them to one XML file under the roaming
 * application-data folder. The constructor builds the file path and loads the file. Get_Valeur
 * falls back from a stored value to a built-in default and then to an empty string; Set_Valeur
 * stores a value; nothing reaches disk until Save rewrites the whole file. Besides keyed values,
 * the class keeps crash-state fields, a most-recent-first list of recently opened documents and
 * export folders remembered per planning and list. Each value is saved with its assembly-qualified
 * type name and an invariant-culture string, so loading can rebuild it through the same type
 * converter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Réglages globaux de l'utilisateur (dossiers, tableur, langue, écran, documents récents),
    /// gardés dans un fichier XML du dossier des données d'application de l'utilisateur.
    /// Les valeurs sont lues au chargement et écrites par Save().
    /// </summary>
    public class claUserGlobalSettings
    {
        /// <summary>
        /// Applied only by AddDocRecent; entries read from the file are not trimmed to it.
        /// </summary>
        public const int NB_MAX_DOCUMENTS_RECENTS = 10;

        private readonly string _strFichier;
        /// <summary>
        /// Holds only values set through Set_Valeur or read from the file; a missing key means the
        /// default applies, and Save writes only these entries.
        /// </summary>
        private readonly Dictionary<eUserGlobalSettings, object> _colValeurs = new Dictionary<eUserGlobalSettings, object>();
        private readonly List<claFileInfo> _colBasesRecentes = new List<claFileInfo>();
        /// <summary>
        /// The key is the planning name, "|", then the list id in invariant digits, for example
        /// "Plan A|42".
        /// </summary>
        private readonly Dictionary<string, string> _colRepertoiresListes = new Dictionary<string, string>();

        /// <summary>Valeurs rendues tant qu'un réglage n'a jamais été enregistré.</summary>
        private static readonly Dictionary<eUserGlobalSettings, object> _colDefauts = new Dictionary<eUserGlobalSettings, object>
        {
            { eUserGlobalSettings.DefaultSpreadsheet, 0 },
            { eUserGlobalSettings.CHOIX_TABLEUR, 0 },
            { eUserGlobalSettings.PREFERENCE_TABLEURAUTO, 0 },
            { eUserGlobalSettings.AXE_OpenOfficeUtilise, 0 },
            { eUserGlobalSettings._9___Valeur, 0 },
            { eUserGlobalSettings.SpreadsheetDateDefaultFormat, "dd/MM/yyyy" },
            { eUserGlobalSettings.OpenOfficeDateDefaultFormat, "dd/MM/yyyy" },
            { eUserGlobalSettings.AppLanguage, "fr" },
            { eUserGlobalSettings.ControlerLesMisesAJour, false },
            { eUserGlobalSettings.BoolGlobalMajAuto, false },
            { eUserGlobalSettings.GetDernierPlanningAuDémarrage, true },
            { eUserGlobalSettings.Multi_Ecran, false },
            { eUserGlobalSettings.StartApp_ScreenselectedArea, Rectangle.Empty },
            { eUserGlobalSettings.USER_CONFIG_AFFICHER_MENU_DEVELOPPEMENT, false },
            { eUserGlobalSettings.UTILISATION_AVERTIS, false },
            { eUserGlobalSettings.Adresse_Serveur_Bases, "127.0.0.1" },
            { eUserGlobalSettings.Port_Serveur_Bases, 5432 }
        };

        /// <summary>Dossier des réglages : données d'application de l'utilisateur, sous l'éditeur et le produit.</summary>
        public static string Repertoire_Application
        {
            // Under ApplicationData, the settings follow the user's roaming profile rather than
            // the install folder.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sample Vendor", "DirectPlanning 4"); }
        }

        public claUserGlobalSettings()
        {
            _strFichier = Path.Combine(Repertoire_Application, "UserGlobalSettings.xml");
            // Each new instance reads the file again, so it does not see unsaved changes held by
            // another instance.
            f_Charger();
        }

        public string Fichier
        {
            get { return _strFichier; }
        }

        public object Get_Valeur(eUserGlobalSettings p_Cle)
        {
            object w_Valeur;
            // A stored value wins over the default; a key with neither gives an empty string,
            // never null.
            if (_colValeurs.TryGetValue(p_Cle, out w_Valeur))
                return w_Valeur;
            if (_colDefauts.TryGetValue(p_Cle, out w_Valeur))
                return w_Valeur;
            return string.Empty;
        }

        public void Set_Valeur(eUserGlobalSettings p_Cle, object p_Valeur)
        {
            // Null is stored as an empty string, so Save can call GetType on every value; after
            // that, Get_Valeur returns "" rather than the default.
            _colValeurs[p_Cle] = p_Valeur ?? string.Empty;
        }

        public bool Gestion_Multi_Ecran
        {
            // Convert.ToBoolean accepts either a bool or a "True"/"False" string; the default is
            // false.
            get { return Convert.ToBoolean(Get_Valeur(eUserGlobalSettings.Multi_Ecran)); }
        }

        /// <summary>Le dernier lancement s'est terminé sur une erreur (posé par le traitement des plantages).</summary>
        public bool Last_Exit_In_Error { get; set; }

        /// <summary>Sauvegarde du planning faite lors de ce plantage, proposée au lancement suivant.</summary>
        public string Last_Backup_In_Error { get; set; } = string.Empty;

        /// <summary>Dernière version dont les nouveautés ont été montrées.</summary>
        public Version Dernier_Affichage_Nouveautees { get; set; } = new Version(0, 0);

        // ---- Documents récents (le plus récent en tête) ----

        public List<claFileInfo> BasesRecentes
        {
            // Returns the live list, so changes made by callers are what Save writes.
            get { return _colBasesRecentes; }
        }

        public int NbBasesRecentes
        {
            get { return _colBasesRecentes.Count; }
        }

        public claFileInfo Dernier_Document_Ouvert()
        {
            // The head is the most recent entry; null when the list is empty.
            return _colBasesRecentes.FirstOrDefault();
        }

        /// <summary>Met le document en tête de la liste ; la liste garde les NB_MAX_DOCUMENTS_RECENTS derniers.</summary>
        public void AddDocRecent(claFileInfo p_Document)
        {
            if (p_Document == null)
                return;
            // Any entry for the same document is removed first so the document appears once.
            // Example: with 10 entries and a new document, the count reaches 11, so the entry at
            // index 10 is dropped.
            _colBasesRecentes.RemoveAll(d => d.Meme_Document(p_Document));
            _colBasesRecentes.Insert(0, p_Document);
            if (_colBasesRecentes.Count > NB_MAX_DOCUMENTS_RECENTS)
                _colBasesRecentes.RemoveRange(NB_MAX_DOCUMENTS_RECENTS, _colBasesRecentes.Count - NB_MAX_DOCUMENTS_RECENTS);
        }

        /// <summary>L'entrée de la liste qui désigne le même document, ou null.</summary>
        public claFileInfo FindDocRecent(claFileInfo p_Document)
        {
            return _colBasesRecentes.FirstOrDefault(d => d.Meme_Document(p_Document));
        }

        public void RemoveDocRecent(ref claFileInfo p_Document)
        {
            var w_Document = p_Document;
            // A ref parameter cannot be captured in a lambda, hence the local copy; the caller's
            // reference is left unchanged.
            _colBasesRecentes.RemoveAll(d => d.Meme_Document(w_Document));
        }

        // ---- Dossier d'export retenu par liste paramétrable et par planning ----

        public void AddRepertoireListeParametrable(string p_strPlanning, long p_lngIdListe, string p_strRepertoire)
        {
            // The same planning and list pair overwrites the earlier folder.
            _colRepertoiresListes[p_strPlanning + "|" + p_lngIdListe.ToString(CultureInfo.InvariantCulture)] = p_strRepertoire;
        }

        public string getRepertoire(string p_strPlanning, long p_lngIdListe)
        {
            string w_strRepertoire;
            // An unknown pair gives an empty string rather than null.
            return _colRepertoiresListes.TryGetValue(p_strPlanning + "|" + p_lngIdListe.ToString(CultureInfo.InvariantCulture), out w_strRepertoire) ? w_strRepertoire : string.Empty;
        }

        // ---- Fichier ----

        public void Save()
        {
            // Etat holds the crash fields and the last shown version; the version is written as
            // its string form so Version.Parse can read it back.
            var w_xRacine = new XElement("UserGlobalSettings", new XElement("Etat",
                new XAttribute("Last_Exit_In_Error", Last_Exit_In_Error), new XAttribute("Last_Backup_In_Error", Last_Backup_In_Error ?? ""),
                new XAttribute("Dernier_Affichage_Nouveautees", Dernier_Affichage_Nouveautees)));
            foreach (var w_Valeur in _colValeurs)
            {
                // Never null, since Set_Valeur and loading never store null.
                var w_Type = w_Valeur.Value.GetType();
                // The assembly-qualified name lets Type.GetType resolve types from other
                // assemblies, such as Rectangle. The invariant converter writes 5432 as "5432"
                // whatever the user's culture.
                w_xRacine.Add(new XElement("Valeur", new XAttribute("Cle", w_Valeur.Key.ToString()), new XAttribute("Type", w_Type.AssemblyQualifiedName),
                    TypeDescriptor.GetConverter(w_Type).ConvertToInvariantString(w_Valeur.Value)));
            }
            // Written in list order, so reloading keeps the most recent entry first.
            foreach (var w_Doc in _colBasesRecentes)
            {
                w_xRacine.Add(new XElement("DocumentRecent",
                    new XAttribute("Est_Fichier", w_Doc.Est_Fichier), new XAttribute("FilePath", w_Doc.FilePath ?? ""),
                    new XAttribute("HostName", w_Doc.HostName ?? ""), new XAttribute("DataBaseName", w_Doc.DataBaseName ?? ""),
                    new XAttribute("Login", w_Doc.Login ?? ""), new XAttribute("Password", w_Doc.Password ?? ""),
                    new XAttribute("Nom_Courant", w_Doc.Nom_Courant ?? ""), new XAttribute("IsConverted", w_Doc.IsConverted)));
            }
            foreach (var w_Rep in _colRepertoiresListes)
                w_xRacine.Add(new XElement("RepertoireListe", new XAttribute("Cle", w_Rep.Key), new XAttribute("Repertoire", w_Rep.Value)));

            // Creates the folder on the first save and does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(_strFichier));
            // Replaces the whole file; entries not held in memory are not kept.
            new XDocument(w_xRacine).Save(_strFichier);
        }

        /// <summary>Un fichier absent ou illisible laisse les valeurs par défaut ; une valeur illisible est ignorée.</summary>
        private void f_Charger()
        {
            // With no file, only the defaults apply.
            if (!File.Exists(_strFichier))
                return;
            XElement w_xRacine;
            try
            {
                w_xRacine = XDocument.Load(_strFichier).Root;
            }
            catch (Exception ex) when (ex is System.Xml.XmlException || ex is IOException)
            {
                // Only XML parse errors and I/O errors are absorbed; any other exception reaches
                // the caller.
                return;
            }
            var w_xEtat = w_xRacine.Element("Etat");
            if (w_xEtat != null)
            {
                // Once Etat exists, its attributes are read without fallback: the bool cast and
                // Version.Parse throw when a value is missing or malformed.
                Last_Exit_In_Error = (bool)w_xEtat.Attribute("Last_Exit_In_Error");
                Last_Backup_In_Error = (string)w_xEtat.Attribute("Last_Backup_In_Error");
                Dernier_Affichage_Nouveautees = Version.Parse((string)w_xEtat.Attribute("Dernier_Affichage_Nouveautees"));
            }
            foreach (var w_xValeur in w_xRacine.Elements("Valeur"))
            {
                eUserGlobalSettings w_Cle;
                // An unknown type name or a key no longer in the enum skips the entry, so the
                // default applies to that key.
                var w_Type = Type.GetType((string)w_xValeur.Attribute("Type") ?? "");
                if (w_Type == null || !Enum.TryParse((string)w_xValeur.Attribute("Cle"), out w_Cle))
                    continue;
                try
                {
                    // A converter error leaves the key at its default, as the catch below swallows
                    // it.
                    _colValeurs[w_Cle] = TypeDescriptor.GetConverter(w_Type).ConvertFromInvariantString(w_xValeur.Value);
                }
                catch (Exception ex) when (ex is FormatException || ex is NotSupportedException || ex is ArgumentException)
                {
                }
            }
            foreach (var w_xDoc in w_xRacine.Elements("DocumentRecent"))
            {
                // Appended in file order, with no trimming or duplicate check here.
                _colBasesRecentes.Add(new claFileInfo
                {
                    Est_Fichier = (bool)w_xDoc.Attribute("Est_Fichier"),
                    FilePath = (string)w_xDoc.Attribute("FilePath"),
                    HostName = (string)w_xDoc.Attribute("HostName"),
                    DataBaseName = (string)w_xDoc.Attribute("DataBaseName"),
                    Login = (string)w_xDoc.Attribute("Login"),
                    Password = (string)w_xDoc.Attribute("Password"),
                    Nom_Courant = (string)w_xDoc.Attribute("Nom_Courant"),
                    IsConverted = (bool)w_xDoc.Attribute("IsConverted")
                });
            }
            foreach (var w_xRep in w_xRacine.Elements("RepertoireListe"))
                _colRepertoiresListes[(string)w_xRep.Attribute("Cle")] = (string)w_xRep.Attribute("Repertoire");
        }
    }
}
