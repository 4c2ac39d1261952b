/*
 * Shows a borderless, topmost popup that lists task items, optionally grouped under separator
 * headers, in a top-down flow panel. Callers add controls with AjouterItemTache and
 * AjouterSeparateur, then call ActualiserTaille so the height fits up to four task items plus all
 * separators before scrolling takes over. Clicking an item, or the popup losing focus, hides the
 * popup; a click also raises eventClick with the item's task id. Vider disposes every added
 * control and resets the counters used for sizing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DirectPlanning;
using DirectPlanning.WinLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmPopupNavigationListeTache : System.Windows.Forms.Form
    {
        /// <summary>
        /// Receives the TacheId of the clicked task item.
        /// </summary>
        public delegate void eventClickEventHandler(long p_lngidTache);

        #region "Constantes"

        private readonly short HAUTEUR_SEPARATEURS = 17;
        private readonly short HAUTEUR_ITEMS_TACHES = 68;
        private readonly short ESPACE_ELEMENTS = 3;
        /// <summary>
        /// Number of task items that fit before the popup stops growing and scrolls instead.
        /// </summary>
        private readonly short NB_MAX_ITEMS_TACHE = 4;

        #endregion

        #region "Variables"

        private short _shortNbSeparateurs;
        private short _shortNbItemsTaches;
        /// <summary>
        /// Set by ActualiserTaille and read by the Resize handler to leave room for the vertical
        /// scrollbar.
        /// </summary>
        private bool _afficherScrollBar;
        /// <summary>
        /// Holds task items and separators together in insertion order, so TotalElements and
        /// ObtenirItemAIndex count both kinds.
        /// </summary>
        private List<UserControl> _lstUsersControls = new List<UserControl>();
        private bool _afficherSeparateurs = true;

        #endregion

        #region "Cycle de Vie"

        /// <summary>
        /// Constructeur
        /// </summary>
        public frmPopupNavigationListeTache()
        {
            InitializeComponent();
            FlowLayoutPanel1 = _FlowLayoutPanel1;
            _FlowLayoutPanel1.Name = "FlowLayoutPanel1";
        }

        #endregion

        #region "Evenements"

        public event eventClickEventHandler eventClick;

        #endregion

        #region "Propriétés"

        public short TotalElements => (short)_lstUsersControls.Count;

        public bool AfficherSeparateurs
        {
            get
            {
                return _afficherSeparateurs;
            }

            set
            {
                _afficherSeparateurs = value;
            }
        }

        #endregion

        #region "Methodes Publiques"

        public void Vider()
        {
            foreach (UserControl userControl in _lstUsersControls)
                userControl.Dispose();

            _lstUsersControls.Clear();

            // Resetting both counters makes the next ActualiserTaille size the popup as empty.
            _shortNbItemsTaches = 0;

            _shortNbSeparateurs = 0;
        }

        /// <summary>
        /// The index runs over separators too, so it must point at a task item or the cast fails.
        /// </summary>
        public ctlDetailTacheNavigationListeTachesItem ObtenirItemAIndex(short p_index)
        {
            return (ctlDetailTacheNavigationListeTachesItem)_lstUsersControls[p_index];
        }

        public ctlDetailTacheNavigationListeTachesItem AjouterItemTache(ctlDetailTacheNavigationListeTachesItem w_Item)
        {
            // The popup is hidden before eventClick is raised, so handlers run with it already
            // closed.
            w_Item.LorsDuClicSurItem(() =>
            {
                this.Hide();
                eventClick?.Invoke(w_Item.TacheId);
            });

            _shortNbItemsTaches += 1;

            UserControl control = w_Item;
            f_AjouterControl(ref control);
            w_Item = (ctlDetailTacheNavigationListeTachesItem)control;

            this.Invalidate();

            return w_Item;

        }

        public void ActualiserTaille()
        {
            short shortTailleHauteurTotale = 0;
            short shortTailleHauteurSeparateurs;
            short shortTailleMaxDroite;

            //Je calcul la taille pour la somme des elements
            shortTailleHauteurSeparateurs = (short)((short)(_shortNbSeparateurs * HAUTEUR_SEPARATEURS) + (short)(ESPACE_ELEMENTS * _shortNbSeparateurs));
            // Example with 2 separators and 3 items: separators take 2*17+3*2=40, and the total is
            // 40+3*68+3*4=256.
            shortTailleHauteurTotale = (short)(shortTailleHauteurTotale + (shortTailleHauteurSeparateurs + (short)(_shortNbItemsTaches * HAUTEUR_ITEMS_TACHES) + ESPACE_ELEMENTS * (_shortNbItemsTaches + 1)));

            //Je calcule la taille maximum des elements a droite
            shortTailleMaxDroite = (short)(NB_MAX_ITEMS_TACHE * HAUTEUR_ITEMS_TACHES + ESPACE_ELEMENTS * (NB_MAX_ITEMS_TACHE + 1));
            // Separators extend the limit by their full height, so headers never reduce the room
            // for four tasks; in the example the limit is 4*68+3*5+40=327, so 256 fits and the
            // height becomes 259.
            if (_shortNbSeparateurs > 0)
            {
                shortTailleMaxDroite += shortTailleHauteurSeparateurs;
            }

            if (shortTailleHauteurTotale <= shortTailleMaxDroite)
            {
                FlowLayoutPanel1.AutoScroll = false;
                _afficherScrollBar = false;
                // Adds one more gap below the last control.
                this.Height = shortTailleHauteurTotale + ESPACE_ELEMENTS;
            }
            else
            {
                FlowLayoutPanel1.AutoScroll = true;
                _afficherScrollBar = true;
                this.Height = shortTailleMaxDroite;
            }
        }

        #endregion

        #region "Evenement"

        private void Form_Deactivate(object sender, EventArgs e)
        {
            this.Hide();
        }

        #endregion

        #region "Methodes Protégées"

        public void AjouterSeparateur(string p_strTitre)
        {
            // When separators are off, nothing is added and the separator count stays at zero.
            if (AfficherSeparateurs == true)
            {
                ctlDetailTacheNavigationListeTachesSeparateur w_Item = new ctlDetailTacheNavigationListeTachesSeparateur();
                w_Item.Libelle = p_strTitre;

                _shortNbSeparateurs += 1;
                UserControl control = w_Item;
                f_AjouterControl(ref control);


            }
        }

        #endregion

        #region "Methodes Privées"

        private void f_AjouterControl(ref UserControl control)
        {
            FlowLayoutPanel1.Controls.Add(control);
            _lstUsersControls.Add(control);

            // Only the first control gets a top margin, and each control gets a bottom margin,
            // giving n+1 gaps for n controls, as ActualiserTaille assumes.
            control.Margin = new Padding(0) { 
                Bottom = ESPACE_ELEMENTS, Left = ESPACE_ELEMENTS, 
                Top = _lstUsersControls.Count == 1 ? ESPACE_ELEMENTS : 0 
            };
        }

        #endregion

        private void frmPopupNavigationListeTache_Resize(object sender, EventArgs e)
        {
            foreach (UserControl userControl in _lstUsersControls)
            {

                if (_afficherScrollBar == true)
                {
                    // Subtracts 20 pixels for the vertical scrollbar.
                    userControl.Width = FlowLayoutPanel1.Width - 20 - ESPACE_ELEMENTS;
                }
                else
                {
                    userControl.Width = FlowLayoutPanel1.Width - ESPACE_ELEMENTS * 2;
                }

            }


        }
    }
}
