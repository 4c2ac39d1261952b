using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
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
    public abstract partial class frmAdvListeRoot : Form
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

        /// <summary>Colonne d'ordre des lignes, que les boutons monter et descendre échangent.</summary>
        protected string _strColonneOrdre = "ORDRE";
        /// <summary>Filtre toujours appliqué, en plus de _strFiltre et de la barre de filtre.</summary>
        protected string _strFiltrePermanent = string.Empty;
        /// <summary>Colonne filtrée par Colonne_Filtrage / Formulaire_Configurer(mode, valeur).</summary>
        protected string _strNomColonneFiltre = string.Empty;
        protected claListeColonnes _tabListeColonnes;
        protected bool _blnFormulaireCharger;
        protected bool _blnModeSelection;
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
        protected internal ToolStrip ts_bar_Liste;
        protected internal ToolStripButton ts_btn_Liste_Nouveau;
        protected internal ToolStripButton ts_btn_Liste_Modifier;
        protected internal ToolStripButton ts_btn_Liste_Dupliquer;
        protected internal ToolStripButton ts_btn_Liste_Supprimer;
        protected internal ToolStripButton ts_btn_Liste_Up;
        protected internal ToolStripButton ts_btn_Liste_Down;
        protected internal ToolStripButton ts_btn_Colonnes;
        protected internal ToolStripButton ts_btn_Couleur;
        protected internal ToolStripButton ts_btn_Recherche_Taches;
        protected internal ToolStripDropDownButton ts_btn_References;
        protected internal ContextMenuStrip ts_popr_Liste;
        protected internal ToolStripMenuItem ts_pop_Liste_Nouveau;
        protected internal ToolStripMenuItem ts_pop_Liste_Modifier;
        protected internal ToolStripMenuItem ts_pop_Liste_Dupliquer;
        protected internal ToolStripMenuItem ts_pop_Liste_Supprimer;
        protected internal ToolStripSeparator ts_pop_sep_taches;
        protected internal ToolStripMenuItem ts_pop_Recherche_Taches;
        protected internal StatusStrip bar_Status;
        protected internal ToolStripStatusLabel bar_Status_pan_0;
        protected internal ToolStripStatusLabel bar_Status_pan_1;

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
            ts_bar_Liste = new ToolStrip();
            ts_btn_Liste_Nouveau = new ToolStripButton(My.Resources.Images.Ajout_Rond);
            ts_btn_Liste_Modifier = new ToolStripButton();
            ts_btn_Liste_Dupliquer = new ToolStripButton();
            ts_btn_Liste_Supprimer = new ToolStripButton();
            ts_btn_Liste_Up = new ToolStripButton();
            ts_btn_Liste_Down = new ToolStripButton();
            ts_btn_Colonnes = new ToolStripButton();
            ts_btn_Couleur = new ToolStripButton(My.Resources.Images.Change_Couleur);
            ts_btn_Recherche_Taches = new ToolStripButton();
            ts_btn_References = new ToolStripDropDownButton();
            ts_popr_Liste = new ContextMenuStrip();
            ts_pop_Liste_Nouveau = new ToolStripMenuItem();
            ts_pop_Liste_Modifier = new ToolStripMenuItem();
            ts_pop_Liste_Dupliquer = new ToolStripMenuItem();
            ts_pop_Liste_Supprimer = new ToolStripMenuItem();
            ts_pop_sep_taches = new ToolStripSeparator();
            ts_pop_Recherche_Taches = new ToolStripMenuItem();
            bar_Status = new StatusStrip();
            bar_Status_pan_0 = new ToolStripStatusLabel();
            bar_Status_pan_1 = new ToolStripStatusLabel();
            ((ISupportInitialize)gri_Liste).BeginInit();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            ts_bar_Liste.Items.AddRange(new ToolStripItem[] { ts_btn_Liste_Nouveau, ts_btn_Liste_Modifier, ts_btn_Liste_Dupliquer, ts_btn_Liste_Supprimer, ts_btn_Liste_Up, ts_btn_Liste_Down, ts_btn_Colonnes, ts_btn_Couleur, ts_btn_Recherche_Taches, ts_btn_References });
            ts_bar_Liste.Dock = DockStyle.Top;
            ts_bar_Liste.Name = "ts_bar_Liste";
            ts_popr_Liste.Items.AddRange(new ToolStripItem[] { ts_pop_Liste_Nouveau, ts_pop_Liste_Modifier, ts_pop_Liste_Dupliquer, ts_pop_Liste_Supprimer, ts_pop_sep_taches, ts_pop_Recherche_Taches });
            gri_Liste.ContextMenuStrip = ts_popr_Liste;
            bar_Status.Items.Add(bar_Status_pan_0);
            bar_Status.Items.Add(bar_Status_pan_1);
            bar_Status.Dock = DockStyle.Bottom;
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
            Controls.Add(ts_bar_Liste);
            Controls.Add(pan_Bas);
            Controls.Add(bar_Status);
            CancelButton = btn_Fermer;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            btn_Fermer.Click += (s, e) => Close();
            ts_btn_Liste_Nouveau.Click += (s, e) => f_Action(Action_Nouveau);
            ts_pop_Liste_Nouveau.Click += (s, e) => f_Action(Action_Nouveau);
            ts_btn_Liste_Modifier.Click += (s, e) => f_Action_Ligne(false);
            ts_pop_Liste_Modifier.Click += (s, e) => f_Action_Ligne(false);
            ts_btn_Liste_Dupliquer.Click += (s, e) => f_Action_Ligne(true);
            ts_pop_Liste_Dupliquer.Click += (s, e) => f_Action_Ligne(true);
            ts_btn_Liste_Supprimer.Click += (s, e) => f_Action_Supprimer();
            ts_pop_Liste_Supprimer.Click += (s, e) => f_Action_Supprimer();
            ts_btn_Liste_Up.Click += (s, e) => f_Changer_Ordre(-1);
            ts_btn_Liste_Down.Click += (s, e) => f_Changer_Ordre(1);
            ts_btn_Couleur.Click += (s, e) => f_Action(() => Action_Gestion_Couleur(default(eTypeActionCouleur)));
            ts_btn_Recherche_Taches.Click += (s, e) => Action_Rechercher_Taches();
            ts_pop_Recherche_Taches.Click += (s, e) => Action_Rechercher_Taches();
            gri_Liste.DoubleClick += (s, e) => f_Action_Ligne(false);
            btn_Selectionner.Click += (s, e) => f_Action_Ligne(false);
            gri_Liste.SelectionChanged += Grille_Selection_Change;
            grf_Liste.FilterChanged += () => Formulaire_Charger_Grille(true);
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

        /// <summary>Prépare la liste : actions offertes, références, colonnes, textes et grille chargée.</summary>
        public virtual bool Formulaire_Initialiser()
        {
            ts_btn_Liste_Nouveau.Available = ts_pop_Liste_Nouveau.Available = f_Redefinie(nameof(Action_Nouveau), Type.EmptyTypes);
            ts_btn_Liste_Supprimer.Available = ts_pop_Liste_Supprimer.Available = _blnAfficheBoutonSupprimer;
            ts_btn_Liste_Up.Available = ts_btn_Liste_Down.Available = _blnAfficheBoutonOrdre;
            Affiche_Bouton_Couleur = Affiche_Bouton_Couleur && f_Redefinie(nameof(Action_Gestion_Couleur), typeof(eTypeActionCouleur));
            Affiche_Bouton_Recherche_Taches = Affiche_Bouton_Recherche_Taches && f_Redefinie(nameof(Action_Rechercher_Taches), Type.EmptyTypes);
            Formulaire_Generer_Reference();
            ts_btn_References.Available = ts_btn_References.DropDownItems.Count > 0;
            Formulaire_Generer_Action();
            Formulaire_Localiser();
            return Formulaire_Generer_ListeChamp() && Formulaire_Initialiser_Grille();
        }

        /// <summary>Références vers d'autres listes (menu Références) : le menu repart vide, les listes filles y ajoutent les leurs.</summary>
        protected virtual bool Formulaire_Generer_Reference()
        {
            ts_btn_References.DropDownItems.Clear();
            return true;
        }

        /// <summary>Actions du menu contextuel : la recherche des tâches suit le bouton de la barre.</summary>
        protected virtual bool Formulaire_Generer_Action()
        {
            ts_pop_sep_taches.Available = ts_pop_Recherche_Taches.Available = Affiche_Bouton_Recherche_Taches;
            return true;
        }

        /// <summary>Une colonne de liste par colonne de la table listée, cachées ; les listes filles montrent et rangent les leurs.</summary>
        protected virtual bool Formulaire_Generer_ListeChamp()
        {
            if (Table_Liste == null)
                return false;
            _tabListeColonnes = new claListeColonnes(Table_Liste);
            return true;
        }

        /// <summary>Montre la colonne p_strNom au rang p_intOrdre, sous le titre p_strTitre ; p_intWidth 0 : elle prend la place restante.</summary>
        protected void Montrer_Colonne(string p_strNom, string p_strTitre, int p_intWidth, int p_intOrdre)
        {
            Colonne w_Colonne = _tabListeColonnes.Find(p_strNom);
            w_Colonne.strTitre = p_strTitre;
            w_Colonne.intWidth = p_intWidth > 0 ? p_intWidth : 200;
            w_Colonne.blnAutoSize = p_intWidth == 0;
            w_Colonne.blnVisible = true;
            _tabListeColonnes.Set_Ordre_Colonne(w_Colonne, p_intOrdre);
        }

        /// <summary>Style de la grille d'après les colonnes montrées, dans leur ordre, puis grille chargée.</summary>
        protected virtual bool Formulaire_Initialiser_Grille()
        {
            if (_tabListeColonnes == null)
                return false;
            DataGridTableStyle w_Style = new DataGridTableStyle { MappingName = _strMapping, ReadOnly = true, RowHeadersVisible = false, AllowSorting = true };
            int w_Index = 0;
            foreach (Colonne w_Colonne in _tabListeColonnes)
            {
                if (!w_Colonne.blnVisible)
                    continue;
                VSDataGridTextBoxColumn w_Style_Colonne = new VSDataGridTextBoxColumn(w_Index++)
                {
                    MappingName = w_Colonne.strMapping,
                    HeaderText = w_Colonne.strTitre,
                    Width = w_Colonne.intWidth,
                    DataColumnType = w_Colonne.typType,
                    ZeroValue = w_Colonne.ZeroValue,
                    ValueVisible = w_Colonne.blnValeurVisible,
                    FilterVisible = w_Colonne.blnFiltreVisible,
                    Autosize = w_Colonne.blnAutoSize,
                    ReadOnly = !w_Colonne.blnModifiable,
                    Format = w_Colonne.StringFormat
                };
                w_Style_Colonne.CellFormat += Grille_FormatterCellules;
                w_Style.GridColumnStyles.Add(w_Style_Colonne);
            }
            gri_Liste.TableStyles.Clear();
            gri_Liste.TableStyles.Add(w_Style);
            Formulaire_Liste_Charger();
            return _dv_Liste != null;
        }

        /// <summary>Charge la liste dans la grille.</summary>
        protected virtual void Formulaire_Liste_Charger()
        {
            Formulaire_Charger_Grille(false);
        }

        /// <summary>Couleurs de la ligne (courante, sélectionnée) ; la colonne _ColumnIdx_Couleur prend la couleur de la ligne.</summary>
        protected virtual void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_Liste.SetRowBrushes(e);
            if (e.Column == _ColumnIdx_Couleur && _dv_Liste != null && e.Row < _dv_Liste.Count && _dv_Liste.Table.Columns.Contains("COULEUR"))
                e.BackBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32(_dv_Liste[e.Row]["COULEUR"])));
        }

        /// <summary>Nombre de lignes listées dans la barre d'état.</summary>
        protected virtual void Formulaire_Raffraichir_Barre_Status()
        {
            int w_Nombre = _dv_Liste?.Count ?? 0;
            if (w_Nombre > 1)
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", w_Nombre.ToString("#,###"));
            else if (w_Nombre == 1)
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé");
            else
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
        }

        /// <summary>Ajoute au menu Références une entrée qui lance p_Action sur la ligne courante.</summary>
        protected void Formulaire_Ajoute_Reference(string p_strLibelle, Image p_Image, EventHandler p_Action)
        {
            ts_btn_References.DropDownItems.Add(p_strLibelle, p_Image, p_Action);
        }

        /// <summary>Liste ouverte pour choisir une ligne (picker), quel que soit le mode donné à Formulaire_Configurer.</summary>
        public bool Mode_Selection { get; set; }

        /// <summary>Met la liste dans le mode p_Mode ; en consultation, rien ne se crée, ne se modifie ni ne se supprime.</summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            _blnModeSelection = Mode_Selection || p_Mode == eModeSaisie.SELECTION || p_Mode == eModeSaisie.SelectionSimple;
            btn_Selectionner.Visible = _blnModeSelection;
            if (p_Mode == eModeSaisie.Consultation || p_Mode == eModeSaisie.Affichage)
                Mode_Consultation();
            _FormulaireCharge = true;
            return true;
        }

        /// <summary>Liste en lecture seule : les fiches s'ouvrent en affichage.</summary>
        protected void Mode_Consultation()
        {
            _blnModeConsultation = true;
            foreach (ToolStripItem w_Item in new ToolStripItem[] { ts_btn_Liste_Nouveau, ts_btn_Liste_Dupliquer, ts_btn_Liste_Supprimer, ts_btn_Liste_Up, ts_btn_Liste_Down, ts_btn_Couleur, ts_pop_Liste_Nouveau, ts_pop_Liste_Dupliquer, ts_pop_Liste_Supprimer })
                w_Item.Enabled = false;
        }

        protected virtual void Formulaire_Localiser()
        {
            if (_oLocal == null)
                return;
            btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
            btn_Selectionner.Text = _oLocal.GetText(Asy.Id_Res, "_#2556", "Sélectionner");
            ts_btn_Liste_Nouveau.Text = ts_pop_Liste_Nouveau.Text = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Liste_Modifier.Text = ts_pop_Liste_Modifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1401", "Modifier");
            ts_btn_Liste_Dupliquer.Text = ts_pop_Liste_Dupliquer.Text = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            ts_btn_Liste_Supprimer.Text = ts_pop_Liste_Supprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            // Les listes sans nom de table (entités, éléments techniques) gardent le titre qu'elles se donnent.
            if (_strNomClairTable.Length > 0)
                Text = _strNomClairTable;
        }

        /// <summary>
        /// Les boutons se rangent à droite du panneau du bas, quelle que soit la position que la liste
        /// fille leur donne : Fermer à 12 px du bord, Sélectionner 7 px plus à gauche.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            btn_Fermer.Left = pan_Bas.Width - btn_Fermer.Width - 12;
            btn_Selectionner.Left = btn_Fermer.Left - btn_Selectionner.Width - 7;
            base.OnLoad(e);
        }

        /// <summary>(Re)lie la grille à la table listée, triée et filtrée.</summary>
        public virtual bool Formulaire_Charger_Grille(bool p_blnRefresh = true)
        {
            if (Table_Liste == null)
                return false;
            f_Remplir_Colonnes_Relation();
            string w_strFiltre = _strFiltrePermanent;
            SqlTools.addAnd(ref w_strFiltre, f_Filtre());
            if (!grf_Liste.SyntaxError)
                SqlTools.addAnd(ref w_strFiltre, grf_Liste.Filter);
            // La grille est en lecture seule : la vue n'offre pas de ligne à ajouter (Mono édite sinon une ligne absente d'une liste vide).
            _dv_Liste = new DataView(Table_Liste, w_strFiltre, _strTri, DataViewRowState.CurrentRows) { AllowNew = false };
            gri_Liste.DataSource = _dv_Liste;
            if (p_blnRefresh)
                gri_Liste.Refresh();
            Formulaire_Raffraichir_Barre_Status();
            return true;
        }

        /// <summary>Relie de nouveau la grille (sans le rechargement complet, que Formulaire_Charger_Grille(true) d'une liste fille peut demander d'ici) et se place sur la ligne de code p_Code quand il est donné.</summary>
        public virtual void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            Formulaire_Charger_Grille(false);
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
            return w_Ligne < 0 ? string.Empty : Convert.ToString(_dv_Liste[w_Ligne][_NomColonneCode.Length > 0 ? _NomColonneCode : Table_Liste.PrimaryKey[0].ColumnName]);
        }

        /// <summary>Les actions sur une ligne ne sont offertes que quand la grille a une ligne courante.</summary>
        protected virtual void Grille_Selection_Change()
        {
            bool w_blnLigne = Ligne_Courante() >= 0;
            ts_btn_Liste_Modifier.Enabled = w_blnLigne;
            ts_btn_Liste_Dupliquer.Enabled = w_blnLigne && !_blnModeConsultation;
            ts_btn_Liste_Supprimer.Enabled = w_blnLigne && !_blnModeConsultation;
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
        private bool f_Redefinie(string p_strNom, params Type[] p_Parametres)
        {
            return GetType().GetMethod(p_strNom, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, p_Parametres, null).DeclaringType != typeof(frmAdvListeRoot);
        }

        /// <summary>L'ordre des lignes a changé.</summary>
        public virtual void Change_Ordre()
        {
            _blnChangementOrdre = true;
        }

        /// <summary>Echange l'ordre (_strColonneOrdre) de la ligne courante avec sa voisine (p_Sens -1 : au-dessus, 1 : en dessous).</summary>
        private void f_Changer_Ordre(int p_Sens)
        {
            int w_Ligne = Ligne_Courante();
            int w_Voisine = w_Ligne + p_Sens;
            if (_blnModeConsultation || w_Ligne < 0 || w_Voisine < 0 || w_Voisine >= _dv_Liste.Count || string.IsNullOrEmpty(_strColonneOrdre))
                return;
            DataRow w_Row = _dv_Liste[w_Ligne].Row;
            DataRow w_RowVoisine = _dv_Liste[w_Voisine].Row;
            object w_Ordre = w_Row[_strColonneOrdre];
            object w_Code = w_Row[_NomColonneCode];
            w_Row[_strColonneOrdre] = w_RowVoisine[_strColonneOrdre];
            w_RowVoisine[_strColonneOrdre] = w_Ordre;
            Change_Ordre();
            Formulaire_Raffraichir_Liste(w_Code);
        }

        /// <summary>
        /// Lance p_Action puis rafraîchit la liste. Une liste vide est déliée de sa grille le temps de l'action : la grille de Mono
        /// place sa ligne courante sur la première ligne ajoutée avant d'avoir bâti ses lignes, et l'erreur qu'elle y lève (que
        /// la vue avale) la laisse ensuite figée sur la ligne 0. Seule y est sujette une grille sans ligne d'ajout (vue AllowNew = false
        /// ou grille ReadOnly, comme ici) : celle des listes de frmListeRoot a sa ligne d'ajout, où elle se place sans erreur.
        /// </summary>
        private void f_Action(Action p_Action)
        {
            bool w_blnVide = _dv_Liste?.Count == 0;
            if (w_blnVide)
                gri_Liste.DataSource = null;
            p_Action();
            if (w_blnVide)
                gri_Liste.DataSource = _dv_Liste;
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
            // La ligne est nommée par la première colonne de texte de la grille : son code, ou son libellé quand sa clé est un numéro.
            int w_Ligne = Ligne_Courante();
            object w_Nom = Enumerable.Range(0, gri_Liste.TableStyles[0].GridColumnStyles.Count).Select(c => gri_Liste[w_Ligne, c]).FirstOrDefault(v => v is string) ?? w_strCode;
            if (MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer") + " « " + w_Nom + " » ?", _oLocal.GetText(Asy.Id_Res, "_#0300", "Confirmation de suppression"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            _blnSuppression = false;
            Action_Supprimer(w_strCode);
            if (_blnSuppression)
                _SaisieEnregistree = true;
            Formulaire_Raffraichir_Liste(null);
        }
    }
}
