using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.WinLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Le planning ouvert : ses DataSets, son registre, sa source (fichier ou base) ; l'ouverture,
    /// l'enregistrement et la fermeture.
    /// </summary>
    public partial class ClaAppPlanning : IDisposable
    {
        private readonly claBag _oBag;

        /// <param name="p_blnModeService">Vrai quand le planning est traité sans interface (service).</param>
        public ClaAppPlanning(claBag p_oBag, bool p_blnModeService)
        {
            _oBag = p_oBag;
            Mode_Service = p_blnModeService;
            SysRegistre = new claSysRegistre(dsSysRegistre);
        }

        public claBag Bag
        {
            get { return _oBag; }
        }

        public bool Mode_Service { get; }

        public claSysRegistre SysRegistre { get; }

        public claFileInfo FileInfo { get; set; } = new claFileInfo();

        /// <summary>L'utilisateur qui a ouvert le planning ; null tant qu'il n'est pas ouvert.</summary>
        public claUser Utilisateur_Courant { get; private set; }

        public eTypePlanning Type_Planning
        {
            get { return SysRegistre.Type_Planning; }
            set { SysRegistre.Type_Planning = value; }
        }

        public bool Planning_Demonstration
        {
            get { return SysRegistre.Planning_Demonstration; }
        }

        public eModeSaisie ModeSaisie { get; set; } = eModeSaisie.Consultation;
        public eStatutPlanning Statut { get; set; }
        public bool Est_Ouvert { get; private set; }
        public bool Est_Modele { get; set; }
        public bool OuvrirSansImport { get; private set; }

        /// <summary>0 après une ouverture réussie, négatif si la source est introuvable ou illisible.</summary>
        public int CodeRetourOuverture { get; private set; }

        /// <summary>0 après un enregistrement réussi, négatif sinon.</summary>
        public int CodeRetourSauvegarde { get; private set; }

        public string DerniereErreur { get; private set; } = string.Empty;

        /// <summary>Le fichier de planning d'où le planning a été ouvert (son entête) ; null pour une base.</summary>
        public claFichierDP FichierExport { get; private set; }

        /// <summary>
        /// Ouvre le planning décrit par p_FileInfo : un fichier .dpl2 / .mdpl2 est relu dans les
        /// DataSets, la progression suivant les tables lues au-dessus de p_Formulaire. Un fichier
        /// introuvable ou illisible lève une claException qui le dit.
        /// </summary>
        public bool Ouvrir(claFileInfo p_FileInfo, Form p_Formulaire, bool p_blnSansImport = false)
        {
            FileInfo = p_FileInfo;
            OuvrirSansImport = p_blnSansImport;
            DerniereErreur = string.Empty;
            CodeRetourOuverture = 0;
            if (!p_FileInfo.Est_Fichier)
                return f_Ouvrir_Base(p_FileInfo);
            if (p_FileInfo.IsConverted)
            {
                CodeRetourOuverture = -3;
                DerniereErreur = "Ce programme n'ouvre pas les fichiers DirectPlanning 1.2 (.dpl) : " + p_FileInfo.FilePath;
                return false;
            }
            if (p_Formulaire != null && _oBag.Progression.Formulaire_Principal == null)
                _oBag.Progression.Formulaire_Principal = p_Formulaire;
            var w_oFichier = new claFichierDP(this, false);
            int w_intMax = 1, w_intLues = 0;
            w_oFichier.Set_Max_Progression += e => w_intMax = Math.Max(1, e.Valeur);
            w_oFichier.Increment_Progression += e => _oBag.Progression.ModifierProgression1(++w_intLues * 100 / w_intMax, "Lecture du fichier");
            if (!w_oFichier.Chargement(p_FileInfo.FilePath))
            {
                CodeRetourOuverture = File.Exists(p_FileInfo.FilePath) ? -2 : -1;
                DerniereErreur = w_oFichier.Message_Erreur;
                throw new claException(DerniereErreur, "ClaAppPlanning.Ouvrir");
            }
            FichierExport = w_oFichier;
            Est_Modele = Path.GetExtension(p_FileInfo.FilePath).Equals(".mdpl2", StringComparison.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(p_FileInfo.Nom_Courant))
                p_FileInfo.Nom_Courant = w_oFichier.Titre_Document;
            Utilisateur_Courant = f_Utilisateur_Ouverture(_oBag.LoginUser);
            // Un fichier n'a pas de session : son verrou n'en tient aucune.
            Lock = new claAppLock(this);
            ModeSaisie = eModeSaisie.Modification;
            Charger_Compilateur();
            Est_Ouvert = true;
            _oBag.AjouterJournal("Planning ouvert : " + p_FileInfo.FilePath);
            return true;
        }

        /// <summary>Le type du planning ; p_strMessage dit pourquoi quand ce type n'est pas un type connu.</summary>
        public eTypePlanning Controle_Type_Courant(ref string p_strMessage)
        {
            var w_Type = Type_Planning;
            p_strMessage = Enum.IsDefined(typeof(eTypePlanning), w_Type) ? string.Empty : "Type de planning inconnu : " + (int)w_Type;
            return w_Type;
        }

        /// <summary>La licence permet-elle d'enregistrer ce planning sous un autre nom ?</summary>
        public bool Controler_Licence_EnregistrerSous()
        {
            return _oBag.Licence.Valide;
        }

        /// <summary>Les besoins et ressources secondaires sont une option de la licence.</summary>
        public bool AutoriseBesoinsEtRessources()
        {
            return _oBag.Licence.OptionRessourceSecondaire;
        }

        /// <summary>
        /// Vrai si le planning a des modifications non enregistrées ; celles du registre
        /// (paramètres, préférences des utilisateurs) ne comptent que si p_blnAvecRegistre.
        /// </summary>
        public bool HasChanges(bool p_blnAvecRegistre = true)
        {
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
            {
                var w_oDataSet = (DataSet)w_oPropriete.GetValue(this);
                if ((p_blnAvecRegistre || w_oDataSet != dsSysRegistre) && w_oDataSet.HasChanges())
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Enregistre le planning à sa place (un fichier est réécrit) ; les modifications sont alors
        /// acceptées. Pour un fichier, l'enregistrement fait avant une fermeture est le même.
        /// </summary>
        public bool Enregistrer(bool p_blnFermeture)
        {
            return f_Enregistrer_Fichier(FileInfo);
        }

        /// <summary>Enregistre le planning vers une autre source, qui devient la sienne.</summary>
        public bool EnregistrerSous(claFileInfo p_FileInfo)
        {
            if (!f_Enregistrer_Fichier(p_FileInfo))
                return false;
            // La base quittée n'est plus la sienne : sa session se termine et rend son verrou.
            if (!FileInfo.Meme_Document(p_FileInfo))
                Lock?.Termine_Session(false, string.Empty);
            FileInfo = p_FileInfo;
            // Un nouveau planning (Saisie) a désormais sa source, celui d'un fichier ou consulté sa base : il y est en modification.
            if (ModeSaisie == eModeSaisie.Saisie || (ModeSaisie == eModeSaisie.Mode_Fichier || ModeSaisie == eModeSaisie.Consultation) && !p_FileInfo.Est_Fichier)
                ModeSaisie = eModeSaisie.Modification;
            return true;
        }

        /// <summary>Ecrit une copie de secours du planning (après un plantage) et rend son chemin, vide en cas d'échec.</summary>
        public string Enregistrer_BackupErreur()
        {
            var w_strDossier = Path.Combine(claUserGlobalSettings.Repertoire_Application, "Backup");
            Directory.CreateDirectory(w_strDossier);
            var w_strFichier = Path.Combine(w_strDossier, Path.GetFileNameWithoutExtension(FileInfo.FileName) + ".erreur." + DateTime.Now.ToString("yyyy.MM.dd-HH.mm.ss") + ".dpl2");
            return f_Ecrire(w_strFichier, ((int)eTypeFichierDP.Sauvegarde).ToString()) ? w_strFichier : string.Empty;
        }

        private bool f_Enregistrer_Fichier(claFileInfo p_FileInfo)
        {
            CodeRetourSauvegarde = 0;
            DerniereErreur = string.Empty;
            // Les préférences données à l'utilisateur (la date de la vue, le critère rapide...) sont écrites avec le planning.
            EnregistrerPreferencesUtilisateur();
            if (!p_FileInfo.Est_Fichier)
                return f_Enregistrer_Base(p_FileInfo);
            var w_strType = Path.GetExtension(p_FileInfo.FilePath).Equals(".mdpl2", StringComparison.OrdinalIgnoreCase) ? eDPTypeFichier.Modele : eDPTypeFichier.ExportDonnees;
            if (!f_Ecrire(p_FileInfo.FilePath, ((int)w_strType).ToString()))
                return false;
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
                ((DataSet)w_oPropriete.GetValue(this)).AcceptChanges();
            DateDerniereSauvegarde = DateTime.Now;
            return true;
        }

        private bool f_Ecrire(string p_strFichier, string p_strTypeFichier)
        {
            var w_oFichier = new claFichierDP(this, false)
            {
                Type_Fichier = p_strTypeFichier,
                Titre_Document = Convert.ToString(SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description)),
                Base_Origine = FileInfo.DataBaseName,
                Machine_Origine = FileInfo.HostName,
                Version_Base = claGlobalInfo.VersionBase,
                Version_Logicielle = claGlobalInfo.Version_Produit,
                Description = FileInfo.Nom_Courant,
                Date_Creation_Fichier = DateTime.Now.ToString("dd/MM/yyyy HH:mm")
            };
            if (w_oFichier.Sauvegarde(p_strFichier))
                return true;
            CodeRetourSauvegarde = -1;
            DerniereErreur = w_oFichier.Message_Erreur;
            return false;
        }

        /// <summary>Ferme le planning, après l'avoir enregistré si demandé et modifié ; les DataSets sont vidés.</summary>
        public void Fermer(bool p_blnEnregistrer)
        {
            if (p_blnEnregistrer && Est_Ouvert && HasChanges())
                Enregistrer(true);
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
                ((DataSet)w_oPropriete.GetValue(this)).Clear();
            Lock?.Termine_Session(false, string.Empty);
            Lock = null;
            Utilisateur_Courant = null;
            FichierExport = null;
            Est_Ouvert = false;
        }

        public void Dispose()
        {
            Fermer(false);
        }
    }
}
