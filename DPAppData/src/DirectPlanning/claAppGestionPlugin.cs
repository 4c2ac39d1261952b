using System;
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Un plug-in du planning (ligne de la table PLUGIN de dsPlugin) : son activation, sa configuration
    /// et le résultat de sa dernière exécution ; l'instance chargée et ce qu'elle dit d'elle-même
    /// (description, type, déclencheur) viennent des plug-ins chargés du planning (ClaAppPlanning.Plugins).
    /// </summary>
    public class claAppGestionPlugin : claAppGestionRoot
    {
        public claAppGestionPlugin(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsPlugin.PLUGINRow Enregistrement => (dsPlugin.PLUGINRow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsPlugin.PLUGIN;
        protected override string NomChampLibelle => "LIB_PLUGIN";
        protected override string NomElement => Texte("le plugin");

        public string GUID => Enregistrement.GUID;

        public string Libelle => Lire_Champ<string>("LIB_PLUGIN") ?? string.Empty;

        public string Version => Lire_Champ<string>("VERSION") ?? string.Empty;

        public int Ordre => Lire_Champ<short>("ORDRE");

        public bool Actif
        {
            get => Lire_Champ<bool>("FLAG_ACTIF");
            set => Enregistrement.FLAG_ACTIF = value;
        }

        /// <summary>Configuration du plug-in, passée à son Initialiser.</summary>
        public string Config
        {
            get => Lire_Champ<string>("CONFIG") ?? string.Empty;
            set => Enregistrement["CONFIG"] = value ?? string.Empty;
        }

        /// <summary>Instance chargée du plug-in ; null quand il n'est pas chargé.</summary>
        public object Instance => _oPlanning.Plugins?.Instance(GUID);

        public string Nom_Fichier => _oPlanning.Plugins?.Nom_Fichier(GUID) ?? string.Empty;

        public string Description => Convert.ToString(_oPlanning.Plugins?.Lire(GUID, "Description"));

        public eTypePlugin Type => (eTypePlugin)Convert.ToInt32(_oPlanning.Plugins?.Lire(GUID, "TypePlugin") ?? eTypePlugin.UNKNOWN);

        public eDeclencheurPlugin Declencheur => (eDeclencheurPlugin)Convert.ToInt32(_oPlanning.Plugins?.Lire(GUID, "Declencheur") ?? eDeclencheurPlugin.UNKNOWN);

        /// <summary>Vrai quand l'initialisation de l'instance avec la configuration a échoué.</summary>
        public bool EnErreurInitialisation { get; set; }

        public string Message_Erreur_Activation { get; set; } = string.Empty;

        public eStatutActivationPlugin StatutActivation { get; private set; } = eStatutActivationPlugin.UNKNOWN;

        /// <summary>Le plug-in est chargé quand il est actif, a une instance et que son initialisation a réussi.</summary>
        public void Raffraichir_Statut_Activation()
        {
            StatutActivation = Actif && Instance != null && !EnErreurInitialisation ? eStatutActivationPlugin.InstanceReussi : eStatutActivationPlugin.UNKNOWN;
        }

        /// <summary>Oublie l'instance chargée (le plug-in désactivé) ; elle sera recréée à la réactivation.</summary>
        public void Clear_Instance()
        {
            _oPlanning.Plugins?.Clear_Instance(GUID);
            Raffraichir_Statut_Activation();
        }

        public DateTime Date_Derniere_Execution => Enregistrement["DATE_DERNIERE_EXE"] is DateTime w_Date ? w_Date : claGlobalInfo.DATE_NULLE;

        /// <summary>0 : pas encore exécuté ; 1 : réussi ; 2 : en échec.</summary>
        public int Resultat_Derniere_Execution { get; private set; }

        public string Message_Derniere_Execution { get; private set; } = string.Empty;

        public string Texte_Resultat_Derniere_Execution
        {
            get
            {
                switch (Resultat_Derniere_Execution)
                {
                    case 1: return Texte("Réussi");
                    case 2: return Texte("Echec");
                    default: return string.Empty;
                }
            }
        }

        /// <summary>Note la date, le résultat et le message de l'exécution qui vient de se terminer.</summary>
        internal void Noter_Execution(bool p_blnReussi, string p_strMessage)
        {
            Enregistrement["DATE_DERNIERE_EXE"] = DateTime.Now;
            Resultat_Derniere_Execution = p_blnReussi ? 1 : 2;
            Message_Derniere_Execution = p_strMessage ?? string.Empty;
        }

        /// <summary>Supprime le plug-in de la liste du planning, avec son instance.</summary>
        public override bool Supprimer()
        {
            string w_GUID = GUID;
            if (!base.Supprimer())
                return false;
            _oPlanning.Plugins?.Clear_Instance(w_GUID);
            return true;
        }
    }
}
