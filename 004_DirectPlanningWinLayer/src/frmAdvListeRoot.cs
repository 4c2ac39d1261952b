using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des listes d'enregistrements d'une table du planning (_dsSource, table _strMapping) :
    /// grille triée (_strTri) et filtrée (_strFiltre), barre d'actions Nouveau, Modifier, Dupliquer,
    /// Supprimer, ordre et couleurs, références vers d'autres listes (Formulaire_Ajoute_Reference).
    /// Les listes filles ouvrent leurs fiches dans Action_Nouveau / Action_Modifier et suppriment
    /// dans Action_Supprimer ; la liste se recharge ensuite sur le code touché.
    /// </summary>
    public abstract class frmAdvListeRoot : Form
    {
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        protected eModeSaisie _ModeSaisie = eModeSaisie.Modification;

        /// <summary>DataSet et table listés.</summary>
        protected DataSet _dsSource;
        protected string _strMapping = string.Empty;
        /// <summary>Nom de la table pour l'utilisateur (titres, messages).</summary>
        protected string _strNomClairTable = string.Empty;
        protected string _NomColonneCode = string.Empty;
        protected int _IdxColonneCode;
        /// <summary>Colonne de la grille qui montre la couleur de la ligne (-1 : aucune).</summary>
        protected int _ColumnIdx_Couleur = -1;
        protected string _strTri = string.Empty;
        protected string _strFiltre = string.Empty;
        protected bool _blnAfficheBoutonOrdre;
        protected bool _blnAfficheBoutonSupprimer = true;
        /// <summary>Table des enregistrements inactifs, montrés à part quand _blnGestionInactif.</summary>
        protected bool _blnGestionInactif;
        protected string _strMappingInactif = string.Empty;

        protected bool _blnModeConsultation;
        protected bool _blnSuppression;
        protected bool _blnChangementOrdre;
        protected bool _SaisieEnregistree;
        protected bool _FormulaireCharge;
        protected DataView _dv_Liste;

        protected internal Panel pan_Bas;
        protected internal Panel pnl_Filtres;
        protected internal VSDataGrid gri_Liste;
        protected internal VSDataGridFilterBar grf_Liste;
        protected internal Button btn_Fermer;
        protected internal Button btn_Selectionner;
        protected internal ToolStrip ts_Liste;
        protected internal ToolStripButton ts_btn_Nouveau;
        protected internal ToolStripButton ts_btn_Modifier;
        protected internal ToolStripButton ts_btn_Dupliquer;
        protected internal ToolStripButton ts_btn_Supprimer;
        protected internal ToolStripButton ts_btn_Colonnes;
        protected internal ToolStripButton ts_btn_Couleur;
        protected internal ToolStripButton ts_btn_Recherche_Taches;
        protected internal ToolStripDropDownButton ts_btn_References;

        public frmAdvListeRoot()
        {
            InitializeComponent();
        }

        public frmAdvListeRoot(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
        }

        private void InitializeComponent()
        {
            pan_Bas = new Panel();
            pnl_Filtres = new Panel();
            gri_Liste = new VSDataGrid();
            grf_Liste = new VSDataGridFilterBar();
            btn_Fermer = new Button();
            btn_Selectionner = new Button();
            ts_Liste = new ToolStrip();
            ts_btn_Nouveau = new ToolStripButton(My.Resources.Images.Ajout_Rond);
            ts_btn_Modifier = new ToolStripButton();
            ts_btn_Dupliquer = new ToolStripButton();
            ts_btn_Supprimer = new ToolStripButton();
            ts_btn_Colonnes = new ToolStripButton();
            ts_btn_Couleur = new ToolStripButton(My.Resources.Images.Change_Couleur);
            ts_btn_Recherche_Taches = new ToolStripButton();
            ts_btn_References = new ToolStripDropDownButton();
            ((ISupportInitialize)gri_Liste).BeginInit();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            ts_Liste.Items.AddRange(new ToolStripItem[] { ts_btn_Nouveau, ts_btn_Modifier, ts_btn_Dupliquer, ts_btn_Supprimer, ts_btn_Colonnes, ts_btn_Couleur, ts_btn_Recherche_Taches, ts_btn_References });
            ts_Liste.Dock = DockStyle.Top;
            ts_Liste.Name = "ts_Liste";
            pnl_Filtres.Dock = DockStyle.Top;
            pnl_Filtres.Height = 30;
            pnl_Filtres.Name = "pnl_Filtres";
            grf_Liste.Dock = DockStyle.Top;
            grf_Liste.Name = "grf_Liste";
            gri_Liste.Dock = DockStyle.Fill;
            gri_Liste.Name = "gri_Liste";
            gri_Liste.ReadOnly = true;
            grf_Liste.DataGrid = gri_Liste;
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Height = 36;
            pan_Bas.Name = "pan_Bas";
            btn_Fermer.Name = "btn_Fermer";
            btn_Selectionner.Name = "btn_Selectionner";
            btn_Selectionner.Visible = false;
            foreach (Button w_Bouton in new[] { btn_Selectionner, btn_Fermer })
            {
                w_Bouton.Size = new Size(75, 23);
                w_Bouton.Top = 7;
                w_Bouton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                pan_Bas.Controls.Add(w_Bouton);
            }
            Controls.Add(gri_Liste);
            Controls.Add(grf_Liste);
            Controls.Add(pnl_Filtres);
            Controls.Add(ts_Liste);
            Controls.Add(pan_Bas);
            CancelButton = btn_Fermer;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            btn_Fermer.Click += (s, e) => Close();
            ts_btn_Nouveau.Click += (s, e) => f_Action(() => Action_Nouveau());
            ts_btn_Modifier.Click += (s, e) => f_Action_Ligne(false);
            ts_btn_Dupliquer.Click += (s, e) => f_Action_Ligne(true);
            ts_btn_Supprimer.Click += (s, e) => f_Action_Supprimer();
            ts_btn_Couleur.Click += (s, e) => f_Action(() => Action_Gestion_Couleur(default(eTypeActionCouleur)));
            ts_btn_Recherche_Taches.Click += (s, e) => f_Action(Action_Rechercher_Taches);
            gri_Liste.DoubleClick += (s, e) => f_Action_Ligne(false);
            gri_Liste.CurrentCellChanged += (s, e) => Grille_Selection_Change();
            ((ISupportInitialize)gri_Liste).EndInit();
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        public bool Affiche_Bouton_Colonnes
        {
            get { return ts_btn_Colonnes.Available; }
            set { ts_btn_Colonnes.Available = value; }
        }

        public bool Affiche_Bouton_Couleur
        {
            get { return ts_btn_Couleur.Available; }
            set { ts_btn_Couleur.Available = value; }
        }

        public bool Affiche_Bouton_Recherche_Taches
        {
            get { return ts_btn_Recherche_Taches.Available; }
            set { ts_btn_Recherche_Taches.Available = value; }
        }

        /// <summary>Table listée.</summary>
        protected DataTable Table_Liste
        {
            get { return _dsSource?.Tables[_strMapping]; }
        }

        /// <summary>Prépare la liste : références, textes et grille chargée.</summary>
        protected virtual bool Formulaire_Initialiser()
        {
            ts_btn_Nouveau.Available = f_Redefinie(nameof(Action_Nouveau));
            ts_btn_Supprimer.Available = _blnAfficheBoutonSupprimer;
            Affiche_Bouton_Couleur = Affiche_Bouton_Couleur && f_Redefinie(nameof(Action_Gestion_Couleur));
            Affiche_Bouton_Recherche_Taches = Affiche_Bouton_Recherche_Taches && f_Redefinie(nameof(Action_Rechercher_Taches));
            Formulaire_Generer_Reference();
            Formulaire_Generer_Action();
            Formulaire_Localiser();
            return Formulaire_Charger_Grille(false);
        }

        /// <summary>Références vers d'autres listes (menu Références) ; aucune au niveau du socle.</summary>
        protected virtual bool Formulaire_Generer_Reference()
        {
            return true;
        }

        /// <summary>Actions propres à la liste fille ; aucune au niveau du socle.</summary>
        protected virtual bool Formulaire_Generer_Action()
        {
            return true;
        }

        /// <summary>Ajoute au menu Références une entrée qui lance p_Action sur la ligne courante.</summary>
        protected void Formulaire_Ajoute_Reference(string p_strLibelle, Image p_Image, EventHandler p_Action)
        {
            ts_btn_References.DropDownItems.Add(p_strLibelle, p_Image, p_Action);
        }

        /// <summary>Met la liste dans le mode p_Mode ; en consultation, rien ne se crée, ne se modifie ni ne se supprime.</summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            if (p_Mode == eModeSaisie.Consultation || p_Mode == eModeSaisie.Affichage)
                Mode_Consultation();
            _FormulaireCharge = true;
            return true;
        }

        /// <summary>Liste en lecture seule : les fiches s'ouvrent en affichage.</summary>
        protected void Mode_Consultation()
        {
            _blnModeConsultation = true;
            ts_btn_Nouveau.Enabled = false;
            ts_btn_Dupliquer.Enabled = false;
            ts_btn_Supprimer.Enabled = false;
            ts_btn_Couleur.Enabled = false;
        }

        protected virtual void Formulaire_Localiser()
        {
            if (_oLocal == null)
                return;
            btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
            btn_Selectionner.Text = _oLocal.GetText(Asy.Id_Res, "_#2556", "Sélectionner");
            ts_btn_Nouveau.Text = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Modifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1401", "Modifier");
            ts_btn_Dupliquer.Text = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            ts_btn_Supprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            Text = _strNomClairTable;
        }

        /// <summary>(Re)lie la grille à la table listée, triée et filtrée.</summary>
        protected virtual bool Formulaire_Charger_Grille(bool p_blnRefresh = true)
        {
            if (Table_Liste == null)
                return false;
            _dv_Liste = new DataView(Table_Liste, _strFiltre, _strTri, DataViewRowState.CurrentRows);
            gri_Liste.DataSource = _dv_Liste;
            if (p_blnRefresh)
                gri_Liste.Refresh();
            return true;
        }

        /// <summary>Recharge la liste et se place sur la ligne de code p_Code quand il est donné.</summary>
        public virtual void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            Formulaire_Charger_Grille(true);
            if (p_Code == null || _dv_Liste == null || string.IsNullOrEmpty(_NomColonneCode))
                return;
            for (int w_Index = 0; w_Index < _dv_Liste.Count; w_Index++)
            {
                if (Equals(_dv_Liste[w_Index][_NomColonneCode], p_Code))
                {
                    gri_Liste.CurrentRowIndex = w_Index;
                    break;
                }
            }
        }

        /// <summary>Index de la ligne courante de la grille, -1 quand la liste est vide.</summary>
        protected int Ligne_Courante()
        {
            if (_dv_Liste == null || _dv_Liste.Count == 0)
                return -1;
            int w_Index = gri_Liste.CurrentRowIndex;
            return w_Index >= 0 && w_Index < _dv_Liste.Count ? w_Index : -1;
        }

        /// <summary>Code de la ligne courante, vide sans ligne courante.</summary>
        protected string Grille_Get_Code_Courant()
        {
            int w_Ligne = Ligne_Courante();
            return w_Ligne < 0 ? string.Empty : Convert.ToString(_dv_Liste[w_Ligne][_NomColonneCode]);
        }

        /// <summary>Les actions sur une ligne ne sont offertes que quand la grille a une ligne courante.</summary>
        protected virtual void Grille_Selection_Change()
        {
            bool w_blnLigne = Ligne_Courante() >= 0;
            ts_btn_Modifier.Enabled = w_blnLigne;
            ts_btn_Dupliquer.Enabled = w_blnLigne && !_blnModeConsultation;
            ts_btn_Supprimer.Enabled = w_blnLigne && !_blnModeConsultation;
        }

        /// <summary>Création d'un enregistrement ; Nouveau n'est offert que par les listes qui la redéfinissent.</summary>
        protected virtual void Action_Nouveau()
        {
        }

        /// <summary>Ouvre la fiche de l'enregistrement p_Code, en duplication avec p_Dupliquer.</summary>
        protected abstract void Action_Modifier(bool p_Dupliquer, object p_Code);

        /// <summary>Supprime de la table listée la ligne de code p_Code.</summary>
        protected virtual void Action_Supprimer(object p_Code)
        {
            DataRow w_Row = Table_Liste?.Rows.Find(p_Code);
            if (w_Row == null)
                return;
            w_Row.Delete();
            _blnSuppression = true;
        }

        /// <summary>Gestion des couleurs ; le bouton n'est offert que par les listes qui la redéfinissent.</summary>
        protected virtual void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
        }

        /// <summary>Recherche des tâches de la ligne ; le bouton n'est offert que par les listes qui la redéfinissent.</summary>
        protected virtual void Action_Rechercher_Taches()
        {
        }

        /// <summary>Vrai quand la liste fille redéfinit la méthode p_strNom.</summary>
        private bool f_Redefinie(string p_strNom)
        {
            return GetType().GetMethod(p_strNom, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).DeclaringType != typeof(frmAdvListeRoot);
        }

        private void f_Action(Action p_Action)
        {
            p_Action();
            Formulaire_Raffraichir_Liste(null);
        }

        /// <summary>Ouvre la fiche de la ligne courante (en duplication avec p_Dupliquer), puis recharge sur son code.</summary>
        private void f_Action_Ligne(bool p_Dupliquer)
        {
            if (p_Dupliquer && _blnModeConsultation)
                return;
            string w_strCode = Grille_Get_Code_Courant();
            if (w_strCode.Length == 0)
                return;
            Action_Modifier(p_Dupliquer, w_strCode);
            Formulaire_Raffraichir_Liste(w_strCode);
        }

        /// <summary>Supprime la ligne courante après confirmation.</summary>
        private void f_Action_Supprimer()
        {
            string w_strCode = Grille_Get_Code_Courant();
            if (_blnModeConsultation || w_strCode.Length == 0)
                return;
            if (MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer") + " « " + w_strCode + " » ?", _oLocal.GetText(Asy.Id_Res, "_#0300", "Confirmation de suppression"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _blnSuppression = false;
            Action_Supprimer(w_strCode);
            if (_blnSuppression)
                _SaisieEnregistree = true;
            Formulaire_Raffraichir_Liste(null);
        }
    }
}
