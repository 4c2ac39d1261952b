using System;
using System.IO;
using CalreVo.Kernel;

namespace DirectPlanning
{
    /// <summary>
    /// Contexte partagé de l'application, passé à chaque formulaire et à chaque planning :
    /// localisation, licence, réglages de l'utilisateur, progression, trace et journal.
    /// </summary>
    public class claBag : IDisposable
    {
        private readonly object _oVerrouJournal = new object();

        public claBag()
        {
            Local = new ClaLocalisation();
            Licence = new claLicence();
            UserGlobalSettings = new claUserGlobalSettings();
            Progression = new claProgression();
            Trace = new claTrace();
            GlobalInfo = new claGlobalInfo();
            Fichier_Journal = Path.Combine(claUserGlobalSettings.Repertoire_Application, "Journal.log");
            // La langue choisie dans les options de l'utilisateur s'applique aux textes dès le départ.
            var w_strLangue = Convert.ToString(UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AppLanguage));
            if (w_strLangue.Length > 0)
                Local.Language = w_strLangue;
            // Le serveur des bases de plannings de ce poste, tel que le donnent les réglages.
            CalreVo.Data.claInstanceSQLSERVER.Adresse_Locale = Convert.ToString(UserGlobalSettings.Get_Valeur(eUserGlobalSettings.Adresse_Serveur_Bases));
            CalreVo.Data.claInstanceSQLSERVER.Port = Convert.ToInt32(UserGlobalSettings.Get_Valeur(eUserGlobalSettings.Port_Serveur_Bases));
        }

        public ClaLocalisation Local { get; }
        public claLicence Licence { get; }
        public claUserGlobalSettings UserGlobalSettings { get; }
        public claProgression Progression { get; }
        public claTrace Trace { get; }
        public claGlobalInfo GlobalInfo { get; }

        /// <summary>Identifiant de fonctionnement : 2 ouvre les outils de maintenance.</summary>
        public int IdentifiantFct { get; set; } = 1;
        public string LoginUser { get; set; } = string.Empty;
        public string PasswordUser { get; set; } = string.Empty;

        /// <summary>Fichier texte du journal de l'application.</summary>
        public string Fichier_Journal { get; }

        /// <summary>Ligne de trace, écrite seulement en mode trace.</summary>
        public void AjouterTrace(string p_strMessage, eCodeTrace p_Code = eCodeTrace.Information)
        {
            if (claGlobalInfo.ModeTrace)
                Trace.AjouterInfo(p_Code == eCodeTrace.Information ? p_strMessage : p_Code + " : " + p_strMessage);
        }

        /// <summary>Ligne horodatée du journal de l'application.</summary>
        public void AjouterJournal(string p_strMessage, eCodeTrace p_Code = eCodeTrace.Information)
        {
            f_Ecrire_Journal(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + p_Code + "] " + p_strMessage);
        }

        public void AjouterJournalEtTrace(string p_strMessage, eCodeTrace p_Code = eCodeTrace.Information)
        {
            AjouterJournal(p_strMessage, p_Code);
            AjouterTrace(p_strMessage, p_Code);
        }

        public void AjouterJournalSeparateur()
        {
            f_Ecrire_Journal(new string('-', 80));
        }

        /// <summary>Ecrit un fichier de compte rendu d'erreur daté dans le dossier Logs ; rend son chemin.</summary>
        public string Create_Error_LogFile(string p_strNom, string p_strContenu)
        {
            var w_strDossier = Path.Combine(claUserGlobalSettings.Repertoire_Application, "Logs");
            Directory.CreateDirectory(w_strDossier);
            var w_strFichier = Path.Combine(w_strDossier, p_strNom + "." + DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss") + ".log");
            File.WriteAllText(w_strFichier, "Version " + claGlobalInfo.Version_Produit + Environment.NewLine + p_strContenu);
            AjouterJournal("Compte rendu d'erreur : " + w_strFichier, eCodeTrace.Erreur);
            return w_strFichier;
        }

        /// <summary>Le journal ne doit jamais faire échouer l'appelant : une écriture impossible est abandonnée.</summary>
        private void f_Ecrire_Journal(string p_strLigne)
        {
            lock (_oVerrouJournal)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Fichier_Journal));
                    File.AppendAllText(Fichier_Journal, p_strLigne + Environment.NewLine);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        /// <summary>Ferme la fenêtre de progression et rend la licence.</summary>
        public void Dispose()
        {
            Progression.Stop();
            Licence.Decharger();
        }
    }
}
