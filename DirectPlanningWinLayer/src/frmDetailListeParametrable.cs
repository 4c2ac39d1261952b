/*
 * Drives a configurable list window with up to three sort levels, ten filter boxes and ten task
 * marker menu entries, each group gathered into an array so it can be reached by index. The
 * constructor builds the designer controls, groups them, sets up the resource tree and sets a
 * localized default list name. Every move or resize records the last normal geometry and window
 * state. On closing, in search mode, that geometry goes to the current user's preferences and the
 * window is hidden instead of closed. F5 reloads the grid, and setting either highlight flag
 * refreshes its buttons.
 */
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using static DirectPlanning.WinLayer.frmMain;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {



        public event Actualise_ListeEventHandler Actualise_Liste;
        /// <summary>
        /// Raised first in the FormClosing handler, before the search-mode check, so subscribers
        /// are notified even when the close is then cancelled and the window only hidden.
        /// </summary>
        public event Form_ClosingEventHandler Form_Closing;




        private EventWaitHandle[] _EventHandle = new EventWaitHandle[1];
        private string _Code_Force = "";
        private string _Lib_Fenetre = "";
        private string _Serialize_Origine = "";
        private string _Format_Date_Tableur = "";
        /// <summary>
        /// Filled by Formulaire_Grouper_Controles: slots 0 to 2 are the three sort levels, and each
        /// sort box shares its index with its ascending and descending radio buttons.
        /// </summary>
        private CalreVo.Controls.VSTextBox[] _tab_txt_Sort = new CalreVo.Controls.VSTextBox[3];
        private RadioButton[] _tab_rad_SortAsc = new RadioButton[3];
        private RadioButton[] _tab_rad_SortDesc = new RadioButton[3];
        private CalreVo.Controls.VSFilterTextBox[] _tab_txt_Filtre = new CalreVo.Controls.VSFilterTextBox[10];
        private ToolStripMenuItem[] _tab_pop_Tache_Marqueur = new ToolStripMenuItem[10];
        /// <summary>
        /// These defaults are what search mode persists if the window was never in Normal state
        /// during a move or resize.
        /// </summary>
        private int _Last_Height = 600;
        private int _Last_Width = 800;


        private List<long> _lstIdTacheSelection = new List<long>();

        /// <summary>
        /// Set to true in FormClosing even when the close is cancelled in search mode, so after a
        /// hide it still reads true.
        /// </summary>
        public bool Fermeture
        {
            get { return _blnFermetureFormulaire; }
            set { _blnFermetureFormulaire = value; }
        }
        /// <summary>
        /// InitializeComponent must run before Formulaire_Initialiser, because the grouping step
        /// reads the designer fields it creates. Grouping runs inside Formulaire_Initialiser and
        /// again here; both passes store the same references.
        /// </summary>
        public frmDetailListeParametrable(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, frmListeListesParametrables p_frmListeParent = null) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            _blnFermetureFormulaire = false;
            InitializeComponent();

            Formulaire_Initialiser();
            Formulaire_Grouper_Controles();

            // The default list name comes from the localized text resources and is kept in
            // _strNomListe, which Nom_Liste exposes.
            this._strNomListe = _oBag.Local.GetText(Asy.Id_Res, "_#1950", "Défaut");   //Défaut

        }
        public FormWindowState Last_WindowState
        {
            get { return _Last_WindowState; }
        }
        public claGanttAffichage AffichageActif
        {
            get { return _oAffichageActif; }
            set { _oAffichageActif = value; }
        }
        public ePorteeRessource Portee_Forcee { get => _Portee_Forcee; set => _Portee_Forcee = value; }
        public claZoneDonnee ZoneDonnee_Forcee { get => _ZoneDonnee_Forcee; set => _ZoneDonnee_Forcee = value; }
        public string Code_Force { get => _Code_Force; set => _Code_Force = value; }
        public bool Mise_En_Evidence_Active
        {
            get => _Flag_MettreEnEvidence;
            // Setting the flag refreshes the highlight buttons at once, so they always match the
            // flag; Mise_En_Evidence_Filter below does the same for the filter flag.
            set
            {
                _Flag_MettreEnEvidence = value;
                f_Actualise_Boutons_Evidence();
            }
        }

        public bool Mise_En_Evidence_Filter
        {
            get => _Flag_Filtrer;
            set
            {
                _Flag_Filtrer = value;
                f_Actualise_Boutons_Evidence();
            }
        }

        public string Nom_Liste => _strNomListe;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Selecting the form first moves focus off the active child control before the grid
            // reloads. The return stops the base class from also handling the key.
            if (e.KeyCode == Keys.F5)
            {
                this.Select(true, true);
                Grille_Charger(false);
                return;
            }

            base.OnKeyDown(e);
        }
        private void frmDetailListeParametrable_Activated(object sender, EventArgs e)
        {
            // The flags keep size and position and leave activation alone, and the insert-after
            // handle of 0 is HWND_TOP. Each activation therefore only moves the window to the top
            // of the Z-order.
            frmMain.SetWindowPos((int)this.Handle, 0, 0, 0, 0, 0, (UInt32)(frmMain.tagSetWindowPosFlags.SWP_NOSIZE | frmMain.tagSetWindowPosFlags.SWP_NOACTIVATE | frmMain.tagSetWindowPosFlags.SWP_NOMOVE));
        }

        private void frmDetailListeParametrable_Actualise_Liste(object sender, EventArgs e)
        {
        }

        private void frmDetailListeParametrable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Form_Closing != null)
                Form_Closing(this, EventArgs.Empty);

            // Set before the position is saved and before the close may be cancelled, so the flag
            // is true in both cases.
            _blnFermetureFormulaire = true;

            Formulaire_Sauver_Position();

            // Only in search mode, with the planning open and a current user, are the last state,
            // left, top, width and height stored and the close cancelled. In any other case the
            // form closes normally.
            if (this._Flag_ModeRecherche)
            {
                // La Fentre de Recherche ne doit pas tre fermente
                if (this._oPlanning.Est_Ouvert)
                {
                    if (this._oPlanning.Utilisateur_Courant != null)
                    {
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreRechercheTache(DirectPlanning.eCleSysRegistreUtilisateur_Fenetre_Principale.WindowState, _Last_WindowState);

                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreRechercheTache(DirectPlanning.eCleSysRegistreUtilisateur_Fenetre_Principale.Left, _Last_Left);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreRechercheTache(DirectPlanning.eCleSysRegistreUtilisateur_Fenetre_Principale.Top, _Last_Top);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreRechercheTache(DirectPlanning.eCleSysRegistreUtilisateur_Fenetre_Principale.Width, _Last_Width);
                        this._oPlanning.Utilisateur_Courant.SetPreferenceFenetreRechercheTache(DirectPlanning.eCleSysRegistreUtilisateur_Fenetre_Principale.Height, _Last_Height);


                        // Hiding and cancelling keeps the same instance alive, so it can be shown
                        // again with its current content.
                        this.Visible = false;
                        e.Cancel = true;
                    }
                }
            }
        }

        private void frmDetailListeParametrable_LocationChanged(object sender, EventArgs e)
        {
            Formulaire_Sauver_Position();
        }

        private void frmDetailListeParametrable_Resize(object sender, EventArgs e)
        {
            Formulaire_Sauver_Position();
        }

        /// <summary>
        /// Called on every move and resize. Example: at 800x600 in Normal state, maximizing records
        /// Maximized but leaves width 800 and height 600. A later minimize changes neither the
        /// state nor the size.
        /// </summary>
        public void Formulaire_Sauver_Position()
        {

            // On ne sauve pas la position de la fenêtre si Ètat = minimisée
            // Ni si = maximisée, ceci pour conserver les  dernières 
            // dimensions normales

            if (this.WindowState == FormWindowState.Normal | this.WindowState == FormWindowState.Maximized)
            {
                _Last_WindowState = this.WindowState;
            }

            if (this.WindowState == FormWindowState.Normal)
            {
                _Last_Left = this.Left;
                _Last_Top = this.Top;
                _Last_Height = this.Height;
                _Last_Width = this.Width;
            }
        }




        /// <summary>
        /// Resets the entry mode to none, groups the controls and loads the fixed values. It then
        /// gives the resource tree the planning, hides the tree's top panel and clears the counter
        /// label.
        /// </summary>
        public void Formulaire_Initialiser()
        {

            _ModeSaisie = DirectPlanning.eModeSaisie.Aucun;

            Formulaire_Grouper_Controles();
            Formulaire_Charger_Valeurs_Fixes();


            this.tvw_Ressources.oPlanning = this._oPlanning;

            this.tvw_Ressources.pan_Haut.Visible = false;
            lbl_Compteur.Text = "";

        }
        public void Formulaire_Grouper_Controles()
        {

            _tab_txt_Sort[0] = txt_Sort0;
            _tab_txt_Sort[1] = txt_Sort1;
            _tab_txt_Sort[2] = txt_Sort2;

            _tab_rad_SortAsc[0] = rad_SortAsc0;
            _tab_rad_SortAsc[1] = rad_SortAsc1;
            _tab_rad_SortAsc[2] = rad_SortAsc2;

            _tab_rad_SortDesc[0] = rad_SortDesc0;
            _tab_rad_SortDesc[1] = rad_SortDesc1;
            _tab_rad_SortDesc[2] = rad_SortDesc2;

            _tab_txt_Filtre[0] = txt_Filtre0;
            _tab_txt_Filtre[1] = txt_Filtre1;
            _tab_txt_Filtre[2] = txt_Filtre2;
            _tab_txt_Filtre[3] = txt_Filtre3;
            _tab_txt_Filtre[4] = txt_Filtre4;
            _tab_txt_Filtre[5] = txt_Filtre5;
            _tab_txt_Filtre[6] = txt_Filtre6;
            _tab_txt_Filtre[7] = txt_Filtre7;
            _tab_txt_Filtre[8] = txt_Filtre8;
            _tab_txt_Filtre[9] = txt_Filtre9;

            // Indices are zero-based while the menu item names start at 1, so index 0 is marker 1
            // and index 9 is marker 10.
            _tab_pop_Tache_Marqueur[0] = Pop_Tache_Marqueur_1;
            _tab_pop_Tache_Marqueur[1] = Pop_Tache_Marqueur_2;
            _tab_pop_Tache_Marqueur[2] = Pop_Tache_Marqueur_3;
            _tab_pop_Tache_Marqueur[3] = Pop_Tache_Marqueur_4;
            _tab_pop_Tache_Marqueur[4] = Pop_Tache_Marqueur_5;
            _tab_pop_Tache_Marqueur[5] = Pop_Tache_Marqueur_6;
            _tab_pop_Tache_Marqueur[6] = Pop_Tache_Marqueur_7;
            _tab_pop_Tache_Marqueur[7] = Pop_Tache_Marqueur_8;
            _tab_pop_Tache_Marqueur[8] = Pop_Tache_Marqueur_9;
            _tab_pop_Tache_Marqueur[9] = Pop_Tache_Marqueur_10;

        }
    }
}
