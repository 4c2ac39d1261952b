using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Ligne d'une vue de subdivision : une tâche de la gamme. Dans la liste des tâches elle montre
    /// la case d'activation, la machine, la quantité, la quantité réalisée et la durée de passage ;
    /// dans une subdivision, la quantité et la durée de la part, saisissables. Ses colonnes suivent
    /// les titres de la vue qui la porte (getTitre). Une saisie n'est pas gardée par la ligne : elle
    /// est passée à la vue (ModifieQuantite, ModifieDuree), dont le contrôleur renvoie la valeur
    /// retenue par Quantite et Duree ; une valeur nulle ou au moins égale au maximum est refusée
    /// (Notification "QuantiteMax" ou "DureeMax").
    /// </summary>
    public class ctlSubdivision_Element_Ligne : UserControl
    {
        public delegate void ModifieQuantiteEventHandler(ctlSubdivision_Element_Ligne sender, int NumLigne, long Quantite);
        public event ModifieQuantiteEventHandler ModifieQuantite;

        public delegate void ModifieDureeEventHandler(ctlSubdivision_Element_Ligne sender, int NumLigne, long Duree);
        public event ModifieDureeEventHandler ModifieDuree;

        public delegate void NotificationEventHandler(ctlSubdivision_Element_Ligne sender, string p_strNotification);
        public event NotificationEventHandler Notification;

        public delegate void ClickEventHandler(ctlSubdivision_Element_Ligne sender, int NumLigne);
        public new event ClickEventHandler Click;

        public delegate void ActiveLigneEventHandler(ctlSubdivision_Element_Ligne sender, int NumLigne, bool Active);
        public event ActiveLigneEventHandler ActiveLigne;

        private readonly IVueCtlSubdivision _oVue;
        private readonly CheckBox chk_Active = new CheckBox { Width = 18, Text = string.Empty };
        private readonly Label lbl_Machine = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox txt_Quantite = new TextBox { TextAlign = HorizontalAlignment.Right };
        private readonly Label lbl_Quantite_Realisee = new Label { TextAlign = ContentAlignment.MiddleRight };
        private readonly TextBox txt_Duree = new TextBox { TextAlign = HorizontalAlignment.Right };

        private long _lngQuantite, _lngQuantitePrecedente, _lngQuantiteMax, _lngQuantiteRealisee;
        private int _intDuree, _intDureePrecedente, _intDureeMax, _intDureeRealisee;
        private bool _blnMachineVisible, _blnContenuVisible = true, _blnActivationPossible = true, _blnSaisiePossible = true;
        private bool _blnSelection, _blnChangementEnCours;
        private eStatutTache _eStatut = eStatutTache.NonCommence;

        public ctlSubdivision_Element_Ligne(IVueCtlSubdivision p_oVue)
        {
            _oVue = p_oVue;
            Margin = new Padding(0);
            Height = 20;
            Controls.AddRange(new Control[] { chk_Active, lbl_Machine, txt_Quantite, lbl_Quantite_Realisee, txt_Duree });
            chk_Active.CheckedChanged += chk_Active_CheckedChanged;
            txt_Quantite.Validated += (s, e) => f_Saisie(txt_Quantite);
            txt_Duree.Validated += (s, e) => f_Saisie(txt_Duree);
            txt_Quantite.KeyDown += txt_KeyDown;
            txt_Duree.KeyDown += txt_KeyDown;
            foreach (Control w_Control in new Control[] { this, lbl_Machine, lbl_Quantite_Realisee, txt_Quantite, txt_Duree })
                w_Control.MouseClick += (s, e) => Click?.Invoke(this, Numero_Ligne);
            Resize += (s, e) => f_Disposer();
            f_Afficher();
        }

        public int Numero_Ligne { get; set; }

        public string Machine
        {
            get => lbl_Machine.Text;
            set => lbl_Machine.Text = value;
        }

        /// <summary>Quantité de la ligne ; l'ancienne valeur devient Quantite_Precedente.</summary>
        public long Quantite
        {
            get => _lngQuantite;
            set
            {
                _lngQuantitePrecedente = _lngQuantite;
                _lngQuantite = value;
                f_Afficher();
            }
        }

        public long Quantite_Precedente => _lngQuantitePrecedente;

        public long QuantiteMax
        {
            get => _lngQuantiteMax;
            set => _lngQuantiteMax = value;
        }

        public long Quantite_Realisee
        {
            get => _lngQuantiteRealisee;
            set
            {
                _lngQuantiteRealisee = value;
                f_Afficher();
            }
        }

        /// <summary>Durée de passage de la ligne, en minutes ; l'ancienne valeur devient Duree_Precedente.</summary>
        public int Duree
        {
            get => _intDuree;
            set
            {
                _intDureePrecedente = _intDuree;
                _intDuree = value;
                f_Afficher();
            }
        }

        public int Duree_Precedente => _intDureePrecedente;

        public int DureeMax
        {
            get => _intDureeMax;
            set => _intDureeMax = value;
        }

        public int Duree_Realisee
        {
            get => _intDureeRealisee;
            set => _intDureeRealisee = value;
        }

        /// <summary>Saisie de la durée plutôt que de la quantité : la quantité est alors en lecture seule.</summary>
        public bool ModeDuree { get; set; }

        public bool MachineVisible
        {
            get => _blnMachineVisible;
            set
            {
                _blnMachineVisible = value;
                f_Afficher();
            }
        }

        /// <summary>Montre ou cache le contenu de la ligne (la ligne garde sa place).</summary>
        public bool Contenu_Visible
        {
            get => _blnContenuVisible;
            set
            {
                _blnContenuVisible = value;
                f_Afficher();
            }
        }

        /// <summary>La case d'activation est montrée.</summary>
        public bool ActivationPossible
        {
            get => _blnActivationPossible;
            set
            {
                _blnActivationPossible = value;
                f_Afficher();
            }
        }

        public bool SaisiePossible
        {
            get => _blnSaisiePossible;
            set
            {
                _blnSaisiePossible = value;
                f_Afficher();
            }
        }

        /// <summary>La tâche est retenue pour la subdivision ; posée ici, la case change sans lever ActiveLigne.</summary>
        public bool LigneActive
        {
            get => chk_Active.Checked;
            set
            {
                _blnChangementEnCours = true;
                chk_Active.Checked = value;
                _blnChangementEnCours = false;
            }
        }

        public bool Selection
        {
            get => _blnSelection;
            set
            {
                _blnSelection = value;
                BackColor = value ? Color.LightSteelBlue : SystemColors.Window;
            }
        }

        /// <summary>Etat de la tâche, montré par la couleur du nom de la machine.</summary>
        public eStatutTache Statut
        {
            get => _eStatut;
            set
            {
                _eStatut = value;
                switch (value)
                {
                    case eStatutTache.Terminer:
                        lbl_Machine.ForeColor = Color.Gray;
                        break;
                    case eStatutTache.Commencer:
                        lbl_Machine.ForeColor = Color.DarkGreen;
                        break;
                    case eStatutTache.Verrouiller:
                        lbl_Machine.ForeColor = Color.DarkRed;
                        break;
                    default:
                        lbl_Machine.ForeColor = SystemColors.ControlText;
                        break;
                }
            }
        }

        private void chk_Active_CheckedChanged(object sender, EventArgs e)
        {
            if (!_blnChangementEnCours)
                ActiveLigne?.Invoke(this, Numero_Ligne, chk_Active.Checked);
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                f_Saisie((TextBox)sender);
        }

        // La valeur saisie est passée à la vue ; la ligne remontre ensuite la valeur que le contrôleur a gardée.
        private void f_Saisie(TextBox p_Box)
        {
            bool w_blnQuantite = p_Box == txt_Quantite;
            long w_lngAncienne = w_blnQuantite ? _lngQuantite : _intDuree;
            if (long.TryParse(p_Box.Text.Trim(), out long w_lngValeur) && w_lngValeur != w_lngAncienne)
            {
                long w_lngMax = w_blnQuantite ? _lngQuantiteMax : _intDureeMax;
                if (w_lngValeur < 1 || (w_lngMax > 0 && w_lngValeur >= w_lngMax))
                    Notification?.Invoke(this, w_blnQuantite ? "QuantiteMax" : "DureeMax");
                else if (w_blnQuantite)
                    ModifieQuantite?.Invoke(this, Numero_Ligne, w_lngValeur);
                else
                    ModifieDuree?.Invoke(this, Numero_Ligne, w_lngValeur);
            }

            f_Afficher();
        }

        private void f_Afficher()
        {
            txt_Quantite.Text = _lngQuantite.ToString();
            txt_Duree.Text = _intDuree.ToString();
            lbl_Quantite_Realisee.Text = _lngQuantiteRealisee.ToString();
            chk_Active.Visible = _blnActivationPossible;
            lbl_Machine.Visible = _blnContenuVisible && _blnMachineVisible;
            lbl_Quantite_Realisee.Visible = _blnContenuVisible && _blnMachineVisible;
            txt_Quantite.Visible = _blnContenuVisible;
            txt_Duree.Visible = _blnContenuVisible;
            txt_Quantite.ReadOnly = !_blnSaisiePossible || ModeDuree;
            txt_Duree.ReadOnly = !_blnSaisiePossible;
            f_Disposer();
        }

        // Les colonnes suivent les titres de la vue : machine, quantité, réalisé, durée dans la liste des tâches ; quantité, durée dans une subdivision.
        private void f_Disposer()
        {
            Control[] w_Colonnes = _blnMachineVisible
                ? new Control[] { lbl_Machine, txt_Quantite, lbl_Quantite_Realisee, txt_Duree }
                : new Control[] { txt_Quantite, txt_Duree };
            int w_intX = _blnActivationPossible ? chk_Active.Width : 0;
            chk_Active.SetBounds(0, 0, chk_Active.Width, Height);
            int w_intFixe = 0, w_intAuto = 0;
            for (int i = 0; i < w_Colonnes.Length; i++)
            {
                claTitre w_Titre = f_Titre(i + 1);
                if (w_Titre == null || w_Titre.AutoSize || w_Titre.Largeur < 0)
                    w_intAuto++;
                else
                    w_intFixe += w_Titre.Largeur;
            }

            int w_intLibre = Math.Max(0, Width - w_intX - w_intFixe);
            for (int i = 0; i < w_Colonnes.Length; i++)
            {
                claTitre w_Titre = f_Titre(i + 1);
                int w_intLargeur = w_Titre == null || w_Titre.AutoSize || w_Titre.Largeur < 0 ? w_intLibre / Math.Max(1, w_intAuto) : w_Titre.Largeur;
                w_Colonnes[i].SetBounds(w_intX, 0, w_intLargeur, Height);
                w_intX += w_intLargeur;
            }
        }

        private claTitre f_Titre(int p_intNumero) => _oVue?.getTitre(p_intNumero);
    }
}
