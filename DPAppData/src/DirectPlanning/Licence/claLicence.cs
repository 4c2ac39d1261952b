using System;
using System.Drawing;
using System.Windows.Forms;
using VLS;

namespace DirectPlanning
{
    /// <summary>Partie de la licence commune au produit : l'offre souscrite.</summary>
    public class claLicenceGlobale
    {
        /// <summary>Sans licence, l'offre la plus restreinte.</summary>
        public eTypeOffre Type_Offre { get; internal set; } = eTypeOffre.Base;
    }

    /// <summary>Partie de la licence propre au poste : le mode d'accès aux plannings.</summary>
    public class claLicenceLocale
    {
        public eModeAccesLicence ModeAcces { get; internal set; } = eModeAccesLicence.ModeConsultation;
    }

    /// <summary>Suivi des changements de licence faits depuis la fenêtre A propos.</summary>
    public class claLicenceManager
    {
        public bool LicenceModifiee { get; internal set; }
    }

    /// <summary>
    /// Licence du produit, obtenue auprès du serveur de licences par ClientVLS. Sans session
    /// accordée, la licence n'est pas valide, Message dit pourquoi, et rien n'est autorisé.
    /// </summary>
    public class claLicence
    {
        public const string PRODUIT = "DirectPlanning 4";

        public delegate void Rechercher_MAJ_EventHandler();
        public event Rechercher_MAJ_EventHandler Evt_Rechercher_MAJ;

        private bool _blnRechercheMAJActivee;

        public ClientVLS ClientVLS { get; } = new ClientVLS();
        public claLicenceGlobale Global { get; } = new claLicenceGlobale();
        public claLicenceLocale Local { get; } = new claLicenceLocale();
        public claLicenceManager LicenceManager { get; } = new claLicenceManager();

        public bool Valide { get; private set; }
        public string Message { get; private set; } = string.Empty;
        public bool OptionRessourceSecondaire { get; private set; }

        /// <summary>Une fois activée, la recherche des mises à jour est lancée si la licence est valide.</summary>
        public bool RechercheMAJActivee
        {
            get { return _blnRechercheMAJActivee; }
            set
            {
                _blnRechercheMAJActivee = value;
                if (value && Valide)
                    Evt_Rechercher_MAJ?.Invoke();
            }
        }

        /// <summary>Demande une session au serveur de licences et en tire les droits du poste.</summary>
        public void Initialiser()
        {
            Valide = ClientVLS.Demander_Session(PRODUIT, Environment.MachineName);
            if (Valide)
            {
                Message = string.Empty;
                Local.ModeAcces = eModeAccesLicence.ModeSauvegarde;
            }
            else
            {
                Message = "Aucune licence valide pour " + PRODUIT + " : " + ClientVLS.Dernier_Motif;
                Global.Type_Offre = eTypeOffre.Base;
                Local.ModeAcces = eModeAccesLicence.ModeConsultation;
                OptionRessourceSecondaire = false;
            }
        }

        /// <summary>
        /// Le type de planning est-il permis ? Rien sans licence valide ; l'offre Base ne permet que
        /// le type Service, l'offre Projet tout sauf Industrie (comme les écrans de création).
        /// </summary>
        public bool Autoriser_TypePlanning(eTypePlanning p_Type)
        {
            if (!Valide)
                return false;
            switch (Global.Type_Offre)
            {
                case eTypeOffre.Base:
                case eTypeOffre.eTO_WebProjet:
                    return p_Type == eTypePlanning.Service;
                case eTypeOffre.Projet:
                case eTypeOffre.eTO_Bureau:
                    return p_Type != eTypePlanning.eOrdonnancement;
                default:
                    return true;
            }
        }

        /// <summary>Prend une licence pour créer un nouveau planning ; refusée sans licence valide.</summary>
        public bool Charger_Nouveau()
        {
            if (!Valide)
                Initialiser();
            return Valide;
        }

        /// <summary>Rend la licence prise pour le planning.</summary>
        public void Decharger()
        {
            ClientVLS.Arreter_Session();
        }

        /// <summary>Montre le produit, sa version et l'état de la licence.</summary>
        public void Afficher_Fenetre_Apropos()
        {
            using (var w_frm = new Form { Text = "A propos de " + PRODUIT, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 130) })
            {
                var w_lbl = new Label { Dock = DockStyle.Fill, Padding = new Padding(10) };
                w_lbl.Text = PRODUIT + Environment.NewLine + "Version " + claGlobalInfo.Version_Produit + Environment.NewLine + Environment.NewLine
                    + (Valide ? "Licence valide (" + Global.Type_Offre + ")" : Message);
                var w_btn = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                w_frm.Controls.Add(w_lbl);
                w_frm.Controls.Add(w_btn);
                w_frm.AcceptButton = w_btn;
                w_frm.ShowDialog();
            }
        }
    }
}
