using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.AppLayer
{
    /// <summary>Demande de la fenêtre principale : le mode d'affichage choisi par l'utilisateur revient dans intModeAffichage.</summary>
    public class EventModeAffichage : EventArgs
    {
        public int intModeAffichage { get; set; }
    }

    /// <summary>Message du planning à montrer à l'utilisateur ; sa réponse revient dans eResult.</summary>
    public class EventMessage : EventArgs
    {
        public EventMessage(string p_strMessage, string p_strTitre, MessageBoxIcon p_Icon, MessageBoxButtons p_Bouton, Exception p_Exception = null, string p_strDescription = "")
        {
            strMessage = p_strMessage;
            strTitre = p_strTitre;
            eIcon = p_Icon;
            eBouton = p_Bouton;
            oException = p_Exception;
            strDescription = p_strDescription ?? string.Empty;
            eResult = DialogResult.None;
        }

        public string strDescription { get; }
        public string strMessage { get; }
        public string strTitre { get; }
        public MessageBoxIcon eIcon { get; }
        public MessageBoxButtons eBouton { get; }
        public Exception oException { get; }
        public DialogResult eResult { get; set; }
    }

    /// <summary>
    /// Ce que la fenêtre principale demande au planning ouvert : actualisation depuis son document,
    /// passage entre consultation et modification, copie, utilisateurs, recalcul, export automatique
    /// des listes paramétrables ; et les évènements par lesquels le planning la sollicite.
    /// </summary>
    public partial class ClaAppPlanning
    {
        public delegate void Evt_Fermer_PlanningEventHandler();
        public delegate void Export_Liste_ParametrableEventHandler(object sender, string p_strNomListe);
        public delegate void Process_Export_AutomatiqueEventHandler(object sender, ref VSProcessingStepEventArgs e);

        public event EventHandler Evt_Afficher_Fenetre_Apropos;
        public event EventHandler<EventModeAffichage> Evt_Afficher_Selection_ModeAffichage;
        public event Evt_Fermer_PlanningEventHandler Evt_Fermer_Planning;
        public event EventHandler Debut_AidePlanification;
        public event EventHandler Fin_AidePlanification;
        public event EventHandler<EventMessage> Message;
        public event Export_Liste_ParametrableEventHandler Export_Liste_Parametrable;
        public event Process_Export_AutomatiqueEventHandler Process_Export_Automatique;
        public event EventHandler End_Process_Export_Automatique;

        private claAppCollectionRessource _oCollectionRessources;

        /// <summary>Vrai quand le planning doit être fermé sans proposer de l'enregistrer de nouveau (enregistrement impossible).</summary>
        public bool ForcerFermeture { get; set; }

        /// <summary>Vrai une fois l'erreur de recherche montrée à l'utilisateur, pour ne la montrer qu'une fois.</summary>
        public bool MsgFindErrorDisplayed { get; set; }

        /// <summary>Les ressources du planning, par code.</summary>
        public claAppCollectionRessource Collection_Ressources => _oCollectionRessources ?? (_oCollectionRessources = new claAppCollectionRessource(this));

        /// <summary>Montre p_strMessage par la fenêtre qui écoute Message ; rend sa réponse (None sans fenêtre).</summary>
        public DialogResult Afficher_Message(string p_strMessage, string p_strTitre, MessageBoxIcon p_Icon, MessageBoxButtons p_Bouton, Exception p_Exception = null)
        {
            var w_Evenement = new EventMessage(p_strMessage, p_strTitre, p_Icon, p_Bouton, p_Exception);
            Message?.Invoke(this, w_Evenement);
            return w_Evenement.eResult;
        }

        /// <summary>Le mode d'affichage choisi par l'utilisateur quand il n'en a pas par défaut ; 0 sans fenêtre pour le demander.</summary>
        public int Demander_Mode_Affichage()
        {
            var w_Evenement = new EventModeAffichage();
            Evt_Afficher_Selection_ModeAffichage?.Invoke(this, w_Evenement);
            return w_Evenement.intModeAffichage;
        }

        /// <summary>La licence a changé ou sa session est perdue : la fenêtre principale montre « A propos » ou ferme le planning.</summary>
        public void Signaler_Licence(bool p_blnFermer)
        {
            if (p_blnFermer)
                Evt_Fermer_Planning?.Invoke();
            else
                Evt_Afficher_Fenetre_Apropos?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Relit le planning depuis son document (la base ou le fichier), dans le mode où il était ;
        /// l'historique et les modifications en attente sont oubliés. Faux (DerniereErreur dit pourquoi) si la lecture échoue.
        /// </summary>
        public bool Actualiser()
        {
            var w_Mode = ModeSaisie;
            // La relecture remplace les lignes des utilisateurs : leurs objets sont refaits.
            _oCollectionUtilisateur = null;
            try
            {
                if (!Ouvrir(FileInfo, null, true))
                    return false;
            }
            catch (claException ex)
            {
                DerniereErreur = ex.Message;
                Afficher_Message(ex.Message, "DirectPlanning 4", MessageBoxIcon.Error, MessageBoxButtons.OK, ex);
                return false;
            }
            ModeSaisie = w_Mode;
            ClearColModifTache();
            ColModifLiens.Clear();
            Historique.Effacer_Tout();
            return true;
        }

        /// <summary>
        /// Passe en modification : un planning d'une base prend le verrou de modification (il reste en
        /// consultation, avec un message, si un autre le tient) ; faux si la base ne répond plus.
        /// </summary>
        public bool Basculer_Mode_Modification()
        {
            if (FileInfo.Est_Fichier)
            {
                ModeSaisie = eModeSaisie.Modification;
                return true;
            }
            if (!Lock.Get_Lock())
                return false;
            if (Lock.Pose_Lock(eTypeLock.AccessBy))
            {
                ModeSaisie = eModeSaisie.Modification;
                Lock.Update_Memo_Session("Passage en modification");
            }
            else
            {
                Lock.Get_Lock();
                // Comme l'administration : le propriétaire du planning, qui n'en est pas un utilisateur enregistré, est désigné par son poste.
                var w_Proprietaire = dsSysUser.SYS_USER.FindByID_USER(Lock.Lock_Courant.Id_User);
                Afficher_Message("Le planning est en cours de modification par " + (w_Proprietaire == null ? Lock.Lock_Courant.Machine : w_Proprietaire.LOGIN)
                    + " (" + Lock.Lock_Courant.Machine + ") : il reste en consultation.", "DirectPlanning 4", MessageBoxIcon.Information, MessageBoxButtons.OK);
            }
            return true;
        }

        /// <summary>Passe en consultation : un planning d'une base rend son verrou de modification.</summary>
        public bool Basculer_Mode_Consultation()
        {
            if (!FileInfo.Est_Fichier && Lock.Lock_Obtenu && !Lock.Pose_Lock(eTypeLock.Libre))
                return false;
            ModeSaisie = eModeSaisie.Consultation;
            if (!FileInfo.Est_Fichier)
                Lock.Update_Memo_Session("Passage en consultation");
            return true;
        }

        /// <summary>Fin de l'enregistrement à la fermeture : la date de sauvegarde de la base est relue et l'historique oublié.</summary>
        public void FinSauvegarde()
        {
            if (!FileInfo.Est_Fichier && Est_Ouvert)
                Lock.Test_Date_Modification();
            ForcerFermeture = false;
            Historique.Effacer_Tout();
        }

        /// <summary>Vide le tampon des tâches et des liens copiés.</summary>
        public void ClearCopie()
        {
            dsCopieTache.Clear();
            dsCopieLien.Clear();
        }

        /// <summary>La tâche créée par p_Tache devient la tâche courante.</summary>
        public void Nouvelle_Tache(claAppGestionTache p_Tache)
        {
            Selectionner_Tache(p_Tache.Identifiant);
        }

        /// <summary>Relit les utilisateurs après leur modification ; l'utilisateur courant est repris par son login.</summary>
        public void RechargeListe_Utilisateurs()
        {
            string w_strLogin = Utilisateur_Courant?.Login ?? _oBag.LoginUser;
            _oCollectionUtilisateur = null;
            Utilisateur_Courant = f_Utilisateur_Ouverture(w_strLogin);
        }

        /// <summary>
        /// L'aide à la planification est activée : la fenêtre principale l'apprend (Debut_AidePlanification),
        /// les dates de planification sont relues et les calendriers recalculés.
        /// </summary>
        public void IndusTache_Activation_AidePlanification()
        {
            Debut_AidePlanification?.Invoke(this, EventArgs.Empty);
            try
            {
                SysRegistre.Mode_Aide_Planification = true;
                Reinitialise_Calendriers();
            }
            finally
            {
                Fin_AidePlanification?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Recalcul des tâches : les méthodes de calcul sont recompilées et chaque tâche reprend ses zones
        /// calculées ; dans un planning industriel, chaque tâche non terminée reprend la durée prévue sur
        /// sa ressource (réglage et passage). Toutes les tâches sont à redessiner.
        /// </summary>
        public void Relance_Calcul_Complet()
        {
            Charger_Compilateur();
            claAppGestionTache w_oTache = null;
            foreach (dsTache1.TACHERow w_Tache in dsTache.TACHE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                if (claAppGestionTache.Factory(this, w_Tache.ID_TACHE, ref w_oTache))
                    w_oTache.Actualise_Formule_Calcul();
                if (Type_Planning == eTypePlanning.eOrdonnancement && !w_Tache.FLAG_TACHE_TERMINEE && !string.IsNullOrEmpty(w_Tache.COD_RESSOURCE))
                {
                    var w_Ressource = dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_Tache.COD_RESSOURCE);
                    if (w_Ressource != null)
                    {
                        double w_dblDuree = IndusTache_CalculerDuree(w_Tache, w_Ressource, w_Ressource);
                        if (w_dblDuree > 0 && Math.Abs(w_dblDuree - w_Tache.DUREE_TACHE_PLANIFIEE) > 0.0001)
                            w_Tache.DUREE_TACHE_PLANIFIEE = w_dblDuree;
                    }
                }
                var w_Modif = new claModifTache(w_Tache.ID_TACHE);
                w_Modif.ModifierTout();
                ColModifTache.Add(w_Modif);
            }
        }

        /// <summary>
        /// Exporte chaque liste paramétrable dont l'export est de ce mode (l'automatique à
        /// l'enregistrement) dans le fichier que la liste nomme. Export_Liste_Parametrable annonce
        /// chaque liste, Process_Export_Automatique suit son avancement, End_Process_Export_Automatique
        /// dit la fin. Rend le nombre de listes exportées.
        /// </summary>
        public int Lancement_Process_Export_Liste_Parametrables(eModeExportAutomatique p_Mode, ref claCompilateur p_Compilateur)
        {
            if (p_Compilateur != null)
                Compilateur = p_Compilateur;
            int w_Nb = 0;
            var w_oXmlStream = new claXmlStream();
            try
            {
                foreach (dsListeParametrable.LISTE_PARAMETRABLERow w_Liste in dsListeParametrable.LISTE_PARAMETRABLE.Select(string.Empty, "ORDRE", DataViewRowState.CurrentRows))
                {
                    if (w_Liste.IsNull("SERIALIZE") || string.IsNullOrEmpty(w_Liste.SERIALIZE))
                        continue;
                    object w_Xml = new claXMLListeParamTache();
                    w_oXmlStream.Deserialiser(w_Liste.SERIALIZE, ref w_Xml);
                    var w_Origine = (claXMLListeParamTache)w_Xml;
                    if (!w_Origine.ExportAutomatique.Activer || w_Origine.ExportAutomatique.Mode != p_Mode)
                        continue;
                    Export_Liste_Parametrable?.Invoke(this, w_Liste.LIB_LISTE_PARAMETRABLE);
                    var w_oListe = new claAppListeParamTache(_oBag, this) { Origine = w_Origine, Nom_Liste = w_Liste.LIB_LISTE_PARAMETRABLE };
                    w_oListe.ProcessingStep += (s, e) => Process_Export_Automatique?.Invoke(this, ref e);
                    if (w_oListe.Liste_Charger_Dataset(false) && w_oListe.Exporter(p_Mode))
                        w_Nb++;
                    else
                        _oBag.AjouterJournal("Export automatique de la liste « " + w_Liste.LIB_LISTE_PARAMETRABLE + " » en échec", eCodeTrace.Erreur);
                }
            }
            finally
            {
                End_Process_Export_Automatique?.Invoke(this, EventArgs.Empty);
            }
            return w_Nb;
        }
    }

    /// <summary>Les ressources du planning par code : la classe de gestion de la ressource, chargée à la demande ; null pour un code inconnu.</summary>
    public class claAppCollectionRessource
    {
        private readonly ClaAppPlanning _oPlanning;

        public claAppCollectionRessource(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        public claAppGestionRessource this[object p_Code]
        {
            get
            {
                claAppGestionRessource w_oRessource = null;
                string w_strCode = Convert.ToString(p_Code);
                return !string.IsNullOrEmpty(w_strCode) && claAppGestionRessource.Factory(_oPlanning, w_strCode, ref w_oRessource, true) ? w_oRessource : null;
            }
        }
    }
}
