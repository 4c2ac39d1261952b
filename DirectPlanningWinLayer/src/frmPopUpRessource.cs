using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My.Resources;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Two VSTreeView controls sit side by side in a three-column TableLayoutPanel: trv_Stock in
    /// column 0 holds the candidates, a 30-pixel column of arrow buttons sits in the middle, and
    /// trv_destination in column 2 holds the chosen targets.
    /// </summary>
    [DesignerGenerated()]
    public class frmPopUpRessource : Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                // disposing is false when the call comes from a finalizer, and in that case the
                // managed components are left alone.
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPopUpRessource));
            this.trv_destination = new CalreVo.Controls.VSTreeView();
            this.trv_destination.DragEnter += new System.Windows.Forms.DragEventHandler(this.trv_stock_ressource_DragEnter);
            this.trv_destination.DragDrop += new System.Windows.Forms.DragEventHandler(this.trv_resource_DragDrop);
            this.trv_destination.DragOver += new System.Windows.Forms.DragEventHandler(trv_stock_ressources_DragOver);
            this.lst_Image = new System.Windows.Forms.ImageList(this.components);
            this.btn_fermer = new System.Windows.Forms.Button();
            this.btn_fermer.Click += new System.EventHandler(this.btn_fermer_Click);
            this.btn_copier = new System.Windows.Forms.Button();
            this.btn_copier.Click += new System.EventHandler(this.btn_copier_Click);
            this.btn_ajouterNode = new System.Windows.Forms.Button();
            this.btn_ajouterNode.Click += new System.EventHandler(this.btn_ajouterNode_Click);
            this.btn_retirerNode = new System.Windows.Forms.Button();
            this.btn_retirerNode.Click += new System.EventHandler(this.btn_retirerNode_Click);
            this.Panel1 = new System.Windows.Forms.Panel();
            this.lbl_Non_Valide = new System.Windows.Forms.Label();
            this.lbl_Valide = new System.Windows.Forms.Label();
            this.pic_Non_Valide = new System.Windows.Forms.PictureBox();
            this.pic_Valide = new System.Windows.Forms.PictureBox();
            this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.btn_RetirerTout = new System.Windows.Forms.Button();
            this.btn_RetirerTout.Click += new System.EventHandler(this.btn_RetirerTout_Click);
            this.btn_AjouterTout = new System.Windows.Forms.Button();
            this.btn_AjouterTout.Click += new System.EventHandler(this.btn_AjouterTout_Click);
            this.trv_Stock = new CalreVo.Controls.VSTreeView();
            this.trv_Stock.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trv_stock_ressource_ItemDrag);
            this.trv_Stock.DragDrop += new System.Windows.Forms.DragEventHandler(this.trv_stock_DragDrop);
            this.pnl_Filtre_Copie = new System.Windows.Forms.Panel();
            this.rdo_Cadences = new System.Windows.Forms.RadioButton();
            this.rdo_Cadences.CheckedChanged += new System.EventHandler(this.rdo_Cadences_CheckedChanged);
            this.rdo_Reglages = new System.Windows.Forms.RadioButton();
            this.rdo_Reglages.CheckedChanged += new System.EventHandler(this.rdo_Reglages_CheckedChanged);
            this.rdo_Tout = new System.Windows.Forms.RadioButton();
            this.rdo_Tout.CheckedChanged += new System.EventHandler(this.rdo_Tout_CheckedChanged);
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic_Non_Valide).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Valide).BeginInit();
            this.TableLayoutPanel1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.pnl_Filtre_Copie.SuspendLayout();
            this.SuspendLayout();
            // 
            // trv_destination
            // 
            this.trv_destination.AllowDrop = true;
            this.trv_destination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_destination.ImageIndex = 0;
            this.trv_destination.ImageList = this.lst_Image;
            this.trv_destination.Location = new System.Drawing.Point(462, 3);
            this.trv_destination.Name = "trv_destination";
            this.trv_destination.SelectedImageIndex = 0;
            this.trv_destination.SelectedNodesList = (List<TreeNode>)resources.GetObject("trv_destination.SelectedNodesList");
            this.trv_destination.Size = new System.Drawing.Size(424, 383);
            this.trv_destination.TabIndex = 1;
            // 
            // lst_Image
            // 
            this.lst_Image.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.lst_Image.ImageSize = new System.Drawing.Size(16, 16);
            this.lst_Image.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btn_fermer
            // 
            this.btn_fermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_fermer.Location = new System.Drawing.Point(802, 34);
            this.btn_fermer.Name = "btn_fermer";
            this.btn_fermer.Size = new System.Drawing.Size(75, 23);
            this.btn_fermer.TabIndex = 2;
            this.btn_fermer.Text = "xxxxxx";
            this.btn_fermer.UseVisualStyleBackColor = true;
            // 
            // btn_copier
            // 
            this.btn_copier.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_copier.Location = new System.Drawing.Point(721, 34);
            this.btn_copier.Name = "btn_copier";
            this.btn_copier.Size = new System.Drawing.Size(75, 23);
            this.btn_copier.TabIndex = 3;
            this.btn_copier.Text = "xxxxx";
            this.btn_copier.UseVisualStyleBackColor = true;
            // 
            // btn_ajouterNode
            // 
            this.btn_ajouterNode.Image = Images.fleche_droite;
            this.btn_ajouterNode.Location = new System.Drawing.Point(0, 96);
            this.btn_ajouterNode.Name = "btn_ajouterNode";
            this.btn_ajouterNode.Size = new System.Drawing.Size(24, 27);
            this.btn_ajouterNode.TabIndex = 4;
            this.btn_ajouterNode.UseVisualStyleBackColor = true;
            // 
            // btn_retirerNode
            // 
            this.btn_retirerNode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btn_retirerNode.Image = Images.fleche_gauche;
            this.btn_retirerNode.Location = new System.Drawing.Point(0, 182);
            this.btn_retirerNode.Name = "btn_retirerNode";
            this.btn_retirerNode.Size = new System.Drawing.Size(24, 27);
            this.btn_retirerNode.TabIndex = 4;
            this.btn_retirerNode.UseVisualStyleBackColor = true;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.lbl_Non_Valide);
            this.Panel1.Controls.Add(this.lbl_Valide);
            this.Panel1.Controls.Add(this.pic_Non_Valide);
            this.Panel1.Controls.Add(this.pic_Valide);
            this.Panel1.Controls.Add(this.btn_copier);
            this.Panel1.Controls.Add(this.btn_fermer);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel1.Location = new System.Drawing.Point(0, 427);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(889, 69);
            this.Panel1.TabIndex = 5;
            // 
            // lbl_Non_Valide
            // 
            this.lbl_Non_Valide.Location = new System.Drawing.Point(27, 32);
            this.lbl_Non_Valide.Name = "lbl_Non_Valide";
            this.lbl_Non_Valide.Size = new System.Drawing.Size(688, 37);
            this.lbl_Non_Valide.TabIndex = 7;
            this.lbl_Non_Valide.Text = "Label2";
            // 
            // lbl_Valide
            // 
            this.lbl_Valide.AutoSize = true;
            this.lbl_Valide.Location = new System.Drawing.Point(27, 9);
            this.lbl_Valide.Name = "lbl_Valide";
            this.lbl_Valide.Size = new System.Drawing.Size(39, 13);
            this.lbl_Valide.TabIndex = 6;
            this.lbl_Valide.Text = "Label1";
            // 
            // pic_Non_Valide
            // 
            this.pic_Non_Valide.Location = new System.Drawing.Point(3, 29);
            this.pic_Non_Valide.Name = "pic_Non_Valide";
            this.pic_Non_Valide.Size = new System.Drawing.Size(16, 16);
            this.pic_Non_Valide.TabIndex = 5;
            this.pic_Non_Valide.TabStop = false;
            // 
            // pic_Valide
            // 
            this.pic_Valide.Location = new System.Drawing.Point(4, 7);
            this.pic_Valide.Name = "pic_Valide";
            this.pic_Valide.Size = new System.Drawing.Size(16, 16);
            this.pic_Valide.TabIndex = 4;
            this.pic_Valide.TabStop = false;
            // 
            // TableLayoutPanel1
            // 
            this.TableLayoutPanel1.ColumnCount = 3;
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.TableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.TableLayoutPanel1.Controls.Add(this.Panel2, 1, 0);
            this.TableLayoutPanel1.Controls.Add(this.trv_destination, 2, 0);
            this.TableLayoutPanel1.Controls.Add(this.trv_Stock, 0, 0);
            this.TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.TableLayoutPanel1.Name = "TableLayoutPanel1";
            this.TableLayoutPanel1.RowCount = 1;
            this.TableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.TableLayoutPanel1.Size = new System.Drawing.Size(889, 389);
            this.TableLayoutPanel1.TabIndex = 6;
            // 
            // Panel2
            // 
            this.Panel2.Controls.Add(this.btn_RetirerTout);
            this.Panel2.Controls.Add(this.btn_AjouterTout);
            this.Panel2.Controls.Add(this.btn_ajouterNode);
            this.Panel2.Controls.Add(this.btn_retirerNode);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel2.Location = new System.Drawing.Point(432, 3);
            this.Panel2.Name = "pnlLisere";
            this.Panel2.Size = new System.Drawing.Size(24, 383);
            this.Panel2.TabIndex = 2;
            // 
            // btn_RetirerTout
            // 
            this.btn_RetirerTout.Image = Images.fleche_doublegauche;
            this.btn_RetirerTout.Location = new System.Drawing.Point(0, 215);
            this.btn_RetirerTout.Name = "btn_RetirerTout";
            this.btn_RetirerTout.Size = new System.Drawing.Size(24, 27);
            this.btn_RetirerTout.TabIndex = 6;
            this.btn_RetirerTout.UseVisualStyleBackColor = true;
            // 
            // btn_AjouterTout
            // 
            this.btn_AjouterTout.Image = Images.fleche_doubledroite;
            this.btn_AjouterTout.Location = new System.Drawing.Point(0, 129);
            this.btn_AjouterTout.Name = "btn_AjouterTout";
            this.btn_AjouterTout.Size = new System.Drawing.Size(24, 27);
            this.btn_AjouterTout.TabIndex = 5;
            this.btn_AjouterTout.UseVisualStyleBackColor = true;
            // 
            // trv_Stock
            // 
            this.trv_Stock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trv_Stock.ImageIndex = 0;
            this.trv_Stock.ImageList = this.lst_Image;
            this.trv_Stock.Location = new System.Drawing.Point(3, 3);
            this.trv_Stock.Name = "trv_Stock";
            this.trv_Stock.SelectedImageIndex = 0;
            this.trv_Stock.SelectedNodesList = (List<TreeNode>)resources.GetObject("trv_Stock.SelectedNodesList");
            this.trv_Stock.ShowNodeToolTips = true;
            this.trv_Stock.Size = new System.Drawing.Size(423, 383);
            this.trv_Stock.TabIndex = 3;
            // 
            // pnl_Filtre_Copie
            // 
            this.pnl_Filtre_Copie.Controls.Add(this.rdo_Cadences);
            this.pnl_Filtre_Copie.Controls.Add(this.rdo_Reglages);
            this.pnl_Filtre_Copie.Controls.Add(this.rdo_Tout);
            this.pnl_Filtre_Copie.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Filtre_Copie.Location = new System.Drawing.Point(0, 0);
            this.pnl_Filtre_Copie.Name = "pnl_Filtre_Copie";
            this.pnl_Filtre_Copie.Size = new System.Drawing.Size(889, 38);
            this.pnl_Filtre_Copie.TabIndex = 7;
            // 
            // rdo_Cadences
            // 
            this.rdo_Cadences.AutoSize = true;
            this.rdo_Cadences.Location = new System.Drawing.Point(428, 12);
            this.rdo_Cadences.Name = "rdo_Cadences";
            this.rdo_Cadences.Size = new System.Drawing.Size(121, 17);
            this.rdo_Cadences.TabIndex = 2;
            this.rdo_Cadences.Text = "Copier les cadences";
            this.rdo_Cadences.UseVisualStyleBackColor = true;
            // 
            // rdo_Reglages
            // 
            this.rdo_Reglages.AutoSize = true;
            this.rdo_Reglages.Location = new System.Drawing.Point(220, 12);
            this.rdo_Reglages.Name = "rdo_Reglages";
            this.rdo_Reglages.Size = new System.Drawing.Size(114, 17);
            this.rdo_Reglages.TabIndex = 1;
            this.rdo_Reglages.Text = "Copier les réglages";
            this.rdo_Reglages.UseVisualStyleBackColor = true;
            // 
            // rdo_Tout
            // 
            this.rdo_Tout.AutoSize = true;
            this.rdo_Tout.Checked = true;
            this.rdo_Tout.Location = new System.Drawing.Point(12, 12);
            this.rdo_Tout.Name = "rdo_Tout";
            this.rdo_Tout.Size = new System.Drawing.Size(76, 17);
            this.rdo_Tout.TabIndex = 0;
            this.rdo_Tout.TabStop = true;
            this.rdo_Tout.Text = "Copier tout";
            this.rdo_Tout.UseVisualStyleBackColor = true;
            // 
            // frmPopUpRessource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 496);
            this.Controls.Add(this.TableLayoutPanel1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.pnl_Filtre_Copie);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "frmPopUpRessource";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "xxxx titre xxxx";
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.pic_Non_Valide).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pic_Valide).EndInit();
            this.TableLayoutPanel1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.pnl_Filtre_Copie.ResumeLayout(false);
            this.pnl_Filtre_Copie.PerformLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmPopUpRessource_KeyDown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Passed by ref to f_deplacerNode as a TreeView and cast back to VSTreeView afterwards, so
        /// it must keep referring to a VSTreeView.
        /// </summary>
        internal CalreVo.Controls.VSTreeView trv_destination;
        internal Button btn_fermer;
        internal Button btn_copier;
        internal Button btn_ajouterNode;
        internal Button btn_retirerNode;
        internal Panel Panel1;
        internal TableLayoutPanel TableLayoutPanel1;
        internal Panel Panel2;
        internal Panel pnl_Filtre_Copie;
        internal RadioButton rdo_Cadences;
        internal RadioButton rdo_Reglages;
        internal RadioButton rdo_Tout;
        /// <summary>
        /// Shares lst_Image with trv_destination, so an image index means the same thing in both
        /// trees.
        /// </summary>
        internal CalreVo.Controls.VSTreeView trv_Stock;
        /// <summary>
        /// Holds no images after InitializeComponent. Only the constructor that takes a claBag adds
        /// the four images, so with the parameterless constructor the indices 2 and 3 have nothing
        /// to show.
        /// </summary>
        internal ImageList lst_Image;
        internal Button btn_RetirerTout;
        internal Button btn_AjouterTout;
        /// <summary>
        /// The legend at the bottom of the form pairs pic_Valide and lbl_Valide with image 2, and
        /// pic_Non_Valide and lbl_Non_Valide with image 3.
        /// </summary>
        internal Label lbl_Non_Valide;
        internal Label lbl_Valide;
        internal PictureBox pic_Non_Valide;
        internal PictureBox pic_Valide;

        /// <summary>
        /// The source resource row. Its COD_RESSOURCE is left out of the stock tree and identifies
        /// the copy source, and its DUREE_REGLAGE is written to every destination when setups are
        /// copied.
        /// </summary>
        dsRessource0.RESSOURCERow _ressourceOrigine;

        public dsRessource0.RESSOURCERow ressourceOrigine
        {
            get
            {
                return _ressourceOrigine;
            }

            set
            {
                _ressourceOrigine = value;
            }
        }

        /// <summary>
        /// Read only by the matrix loader, which tests its NUM_ELEMENT_TECHNIQUE on each candidate
        /// and puts its LABEL_ELEMENT_TECHNIQUE in the tooltip of a failing node.
        /// </summary>
        dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow _elementOrigine;

        public dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow elementOrigine
        {
            get
            {
                return _elementOrigine;
            }

            set
            {
                _elementOrigine = value;
            }
        }

        /// <summary>
        /// Must be set before Formulaire_Configurer for the mode to affect the first load, because
        /// setting it later does not reload the tree.
        /// </summary>
        public bool Affiche_Panel_Filtres
        {
            get
            {
                // Control.Visible returns false until the form is displayed, even after true was
                // set.
                return pnl_Filtre_Copie.Visible;
            }

            set
            {
                // Showing the filter panel also switches the dialog to rate/setup mode, which
                // loads compatible machines and enables copying.
                _blnGestion_Reglage_Cadence = value;
                pnl_Filtre_Copie.Visible = value;
            }
        }

        /// <summary>
        /// Unlike Affiche_Panel_Filtres, this leaves the filter panel as it is. With the panel
        /// hidden, rdo_Tout keeps its designer check, so a copy then takes both rates and setups.
        /// </summary>
        public bool Gestion_Reglages_Cadence
        {
            get
            {
                return _blnGestion_Reglage_Cadence;
            }

            set
            {
                _blnGestion_Reglage_Cadence = value;
            }
        }

        /// <summary>
        /// The activity whose families and resources fill the rate/setup tree and whose
        /// COD_ACTIVITE keys every Factory call in the copy. It must be set before a copy, because
        /// f_Copie_ReglageCadences reads its Enregistrement without a null test.
        /// </summary>
        public claAppGestionActivite Activite_Ressource
        {
            get
            {
                return _oclaActivite;
            }

            set
            {
                _oclaActivite = value;
            }
        }

        /// <summary>
        /// The constructor with a claBag sets Text through Formulaire_Localiser, so a value
        /// assigned here afterwards replaces the localised title.
        /// </summary>
        public string Titre
        {
            get
            {
                return Text;
            }

            set
            {
                Text = value;
            }
        }

        /// <summary>
        /// Null with the parameterless constructor. The copy and the tooltip texts read
        /// _oBag.Local.
        /// </summary>
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        /// <summary>
        /// Created again at each copy click and filled by f_construireListeCalendrierImpactes. It
        /// is null before the first copy.
        /// </summary>
        private List<DataRow> _collectionCalendriersImpactes;
        /// <summary>
        /// Mode flag. True selects the compatible loader, enables the copy button and makes every
        /// move re-sort both trees.
        /// </summary>
        private bool _blnGestion_Reglage_Cadence;
        private claAppGestionActivite _oclaActivite;



        /// <summary>
        /// Leaves _oBag, _oLocal and _oPlanning null and skips localisation.
        /// </summary>
        public frmPopUpRessource() : base()
        {
            // Must be false before InitializeComponent. Setting rdo_Tout.Checked there raises
            // rdo_Tout_CheckedChanged, and this flag makes Action_chargerRessource do nothing at
            // that point.
            _blnFormulaireCharger = false;

            InitializeComponent();
            // Formulaire_Initialiser only returns true, and its result is not used.
            Formulaire_Initialiser();
        }

        /// <summary>
        /// p_oBag must be non-null because its Local is read at once. Formulaire_Localiser reads
        /// p_oPlanning.Type_Planning, so p_oPlanning must be non-null too.
        /// </summary>
        public frmPopUpRessource(claBag p_oBag, ClaAppPlanning p_oPlanning) : base()
        {
            _blnFormulaireCharger = false;

            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            Formulaire_Initialiser();
            Formulaire_Localiser();
            // Hidden by default. Together with the mode flag starting false, the form starts in
            // the matrix mode unless Affiche_Panel_Filtres is set.
            pnl_Filtre_Copie.Visible = false;
            // The order of these images fixes the indices used throughout: 2 marks a compatible
            // resource and 3 an incompatible one. f_deplacerNode refuses to move nodes with index
            // 3.
            lst_Image.Images.Add(Images.Box_Yellow16);
            lst_Image.Images.Add(Images.Box_Violet16);
            lst_Image.Images.Add(Images.Box_Blue2_16);
            lst_Image.Images.Add(Images.Box_Red2_16);
            // Images[2] and Images[3] exist only after the four Add calls above, so these two
            // assignments must stay after them.
            pic_Valide.Image = lst_Image.Images[2];
            pic_Non_Valide.Image = lst_Image.Images[3];
        }

        private bool Formulaire_Initialiser()
        {
            return true;
        }

        /// <summary>
        /// Gate read by Action_chargerRessource. It stays false until Formulaire_Configurer, so any
        /// reload triggered by a radio change during construction loads nothing.
        /// </summary>
        private bool _blnFormulaireCharger;
        /// <summary>
        /// Call after ressourceOrigine, Activite_Ressource or elementOrigine and the mode flag are
        /// set. Until then the tree loaders do nothing; after it, they dereference ressourceOrigine
        /// without a null check.
        /// </summary>
        public bool Formulaire_Configurer()
        {
            _blnFormulaireCharger = true;
            // Loads only trv_Stock, and trv_destination starts empty. The matrix loader clears the
            // stock before filling it, while the compatible loader adds to whatever the tree
            // already holds.
            Action_chargerRessource();
            return true;
        }

        /// <summary>
        /// Each caption comes from _oLocal.GetText with a key and a French text, and it replaces
        /// the caption set by the designer. That is why this must run after InitializeComponent.
        /// </summary>
        private void Formulaire_Localiser()
        {
            // The title depends on whether the planning is by machine or by resource.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Text = _oLocal.GetText(Asy.Id_Res, "_#2494", "Choix machine");
            }
            else
            {
                Text = _oLocal.GetText(Asy.Id_Res, "_#1047", "Choix ressource");
            }

            // btn_copier keeps this caption in the matrix mode as well, where clicking it does
            // nothing.
            btn_copier.Text = _oLocal.GetText(Asy.Id_Res, "_#1048", "Copier");
            btn_fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
            rdo_Cadences.Text = _oLocal.GetText(Asy.Id_Res, "_#2936", "Copier les cadences");
            rdo_Reglages.Text = _oLocal.GetText(Asy.Id_Res, "_#2937", "Copier les réglages");
            rdo_Tout.Text = _oLocal.GetText(Asy.Id_Res, "_#2938", "Copier tout");
            lbl_Valide.Text = _oLocal.GetText(Asy.Id_Res, "_#3151", "Copie possible.");
            // lbl_Non_Valide has a fixed size of 688 by 37 pixels and no AutoSize, so this long
            // message wraps inside that box.
            lbl_Non_Valide.Text = _oLocal.GetText(Asy.Id_Res, "_#3152", "Copie impossible : les éléments techniques utilisés ne sont pas actifs sur cette machine de destination ou les machines ont des unités d’œuvre de saisie de cadence différentes..");
        }

        private void btn_fermer_Click(object sender, EventArgs e)
        {
            // Unlike the Escape handler, this does not set DialogResult before closing.
            Close();
        }

        private void btn_copier_Click(object sender, EventArgs e)
        {
            // Copying happens only in the rate/setup mode. Otherwise this button does nothing.
            if (_blnGestion_Reglage_Cadence)
            {
                f_Copie_ReglageCadences();
            }
        }

        /// <summary>
        /// Copies the source activity-resource's rate and/or setup settings, as the radio filter
        /// selects, onto each resource in the destination tree, then shows a success message and
        /// closes the form. The source is loaded once; each destination is loaded, changed,
        /// validated and saved in turn.
        /// </summary>
        private void f_Copie_ReglageCadences()
        {
            // Passed by ref to Factory once for each destination, so the same variable serves
            // every turn of the loop.
            claAppGestionActiviteRessource oclaActiviteRessourceDestination = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            // With nothing chosen, returns before loading the source and shows no message.
            if (trv_destination.Nodes.Count == 0)
                return;

            // Starts null and is set by Factory through ref. If Factory returns false, the copy
            // stops with an exception before any destination is touched.
            claAppGestionActiviteRessource oclaActiviteRessourceSource = null;
            if (claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, ressourceOrigine.COD_RESSOURCE, ref oclaActiviteRessourceSource, true) == false)
                throw new Exception("Internal error : Unable to load the source element");

            // Both child sets are loaded whatever the filter, even though the loop reads each one
            // only under the matching radio button.
            oclaActiviteRessourceSource.Charger_RessourceCadence();
            oclaActiviteRessourceSource.Charger_RessourceReglage();
            _collectionCalendriersImpactes = new List<DataRow>();
            // Only the first root's subtree is scanned. The list is rebuilt on every click.
            f_construireListeCalendrierImpactes(trv_destination.Nodes[0]);
            // The cast to RESSOURCERow holds because f_construireListeCalendrierImpactes adds only
            // nodes whose Tag type is exactly that row type.
            foreach (dsRessource0.RESSOURCERow ressourceDestination in _collectionCalendriersImpactes)
            {
                // A destination that Factory cannot load is skipped without notice.
                if (claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, ressourceDestination.COD_RESSOURCE, ref oclaActiviteRessourceDestination, true))
                {
                    // The destination's existing rate and setup rows are deleted before the source
                    // rows are added, so the copy replaces them rather than merging. With
                    // rdo_Cadences checked, only the rate deletion and the rate branch below run,
                    // and the setup rows stay as they were.
                    if (rdo_Tout.Checked || rdo_Cadences.Checked)
                        oclaActiviteRessourceDestination.ActiviteCadence.Supprimer();
                    if (rdo_Tout.Checked || rdo_Reglages.Checked)
                        oclaActiviteRessourceDestination.ActiviteReglage.Supprimer();
                    if (rdo_Tout.Checked || rdo_Cadences.Checked)
                    {
                        // The imposition type and both passage element numbers are copied as they
                        // are, with no null test.
                        oclaActiviteRessourceDestination.Enregistrement.TYPE_IMPOSITION_CADENCE = oclaActiviteRessourceSource.Enregistrement.TYPE_IMPOSITION_CADENCE;
                        oclaActiviteRessourceDestination.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = oclaActiviteRessourceSource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1;
                        oclaActiviteRessourceDestination.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2 = oclaActiviteRessourceSource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2;

                        // The optional quantities and rates are copied only when set in the
                        // source. A null in the source leaves the destination's existing value in
                        // place.
                        if (!oclaActiviteRessourceSource.Enregistrement.IsQUANTITE_2Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.QUANTITE_2 = oclaActiviteRessourceSource.Enregistrement.QUANTITE_2;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsQUANTITE_3Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.QUANTITE_3 = oclaActiviteRessourceSource.Enregistrement.QUANTITE_3;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsQUANTITE_4Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.QUANTITE_4 = oclaActiviteRessourceSource.Enregistrement.QUANTITE_4;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsQUANTITE_5Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.QUANTITE_5 = oclaActiviteRessourceSource.Enregistrement.QUANTITE_5;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsQUANTITE_6Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.QUANTITE_6 = oclaActiviteRessourceSource.Enregistrement.QUANTITE_6;
                        }

                        // CADENCE is copied with no null test, unlike CADENCE_2 to CADENCE_6
                        // below.
                        oclaActiviteRessourceDestination.Enregistrement.CADENCE = oclaActiviteRessourceSource.Enregistrement.CADENCE;

                        if (!oclaActiviteRessourceSource.Enregistrement.IsCADENCE_2Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.CADENCE_2 = oclaActiviteRessourceSource.Enregistrement.CADENCE_2;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsCADENCE_3Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.CADENCE_3 = oclaActiviteRessourceSource.Enregistrement.CADENCE_3;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsCADENCE_4Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.CADENCE_4 = oclaActiviteRessourceSource.Enregistrement.CADENCE_4;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsCADENCE_5Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.CADENCE_5 = oclaActiviteRessourceSource.Enregistrement.CADENCE_5;
                        }

                        if (!oclaActiviteRessourceSource.Enregistrement.IsCADENCE_6Null())
                        {
                            oclaActiviteRessourceDestination.Enregistrement.CADENCE_6 = oclaActiviteRessourceSource.Enregistrement.CADENCE_6;
                        }

                        // The new rows go straight into the shared ACTIVITE_RESSOURCE_CADENCE
                        // table of _oPlanning. Each source row gives one destination row.
                        foreach (dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow r in oclaActiviteRessourceSource.ActiviteCadence.Enregistrements)
                        {
                            // ItemArray is assigned before COD_RESSOURCE so that the copied source
                            // code is overwritten and the new row belongs to the destination.
                            dsActiviteRessourceCadence0.ACTIVITE_RESSOURCE_CADENCERow ARC = _oPlanning.dsActiviteRessourceCadence.ACTIVITE_RESSOURCE_CADENCE.NewACTIVITE_RESSOURCE_CADENCERow();
                            ARC.ItemArray = r.ItemArray;
                            ARC.COD_RESSOURCE = ressourceDestination.COD_RESSOURCE;
                            _oPlanning.dsActiviteRessourceCadence.ACTIVITE_RESSOURCE_CADENCE.AddACTIVITE_RESSOURCE_CADENCERow(ARC);
                        }
                        // The expert-mode flag and the calculation method identifier go along with
                        // the rates, so the destination computes its rates the way the source
                        // does.
                        oclaActiviteRessourceDestination.Mode_Expert_Actif_Cadence = oclaActiviteRessourceSource.Mode_Expert_Actif_Cadence;
                        oclaActiviteRessourceDestination.Identifiant_Methode_Calcul_Cadence = oclaActiviteRessourceSource.Identifiant_Methode_Calcul_Cadence;
                    }

                    if (rdo_Tout.Checked || rdo_Reglages.Checked)
                    {
                        // Setup fields: the imposition type, both setup element numbers and the
                        // duration, all copied with no null test.
                        oclaActiviteRessourceDestination.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE = oclaActiviteRessourceSource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE;
                        oclaActiviteRessourceDestination.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1 = oclaActiviteRessourceSource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1;
                        oclaActiviteRessourceDestination.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2 = oclaActiviteRessourceSource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2;
                        oclaActiviteRessourceDestination.Enregistrement.DUREE_REGLAGE = oclaActiviteRessourceSource.Enregistrement.DUREE_REGLAGE;
                        // Also copies the resource-level setup time, not only the
                        // activity-resource one.
                        ressourceDestination.DUREE_REGLAGE = ressourceOrigine.DUREE_REGLAGE;
                        // Uses the same cloning order as the rate rows: ItemArray first, then
                        // COD_RESSOURCE, so the clone belongs to the destination.
                        foreach (dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow r in oclaActiviteRessourceSource.ActiviteReglage.Enregistrements)
                        {
                            dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow ARR = _oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.NewACTIVITE_RESSOURCE_REGLAGERow();
                            ARR.ItemArray = r.ItemArray;
                            ARR.COD_RESSOURCE = ressourceDestination.COD_RESSOURCE;
                            _oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.AddACTIVITE_RESSOURCE_REGLAGERow(ARR);
                        }
                        // The setup expert flag and calculation method are copied last, as on the
                        // rate side.
                        oclaActiviteRessourceDestination.Mode_Expert_Actif_Reglage = oclaActiviteRessourceSource.Mode_Expert_Actif_Reglage;
                        oclaActiviteRessourceDestination.Identifiant_Methode_Calcul_Reglage = oclaActiviteRessourceSource.Identifiant_Methode_Calcul_Reglage;
                    }

                    // Receives the failing column from Valider by ref.
                    int intColonneErreur = -1;

                    // Only destinations that pass Valider are saved. Either way the loop moves on
                    // to the next destination.
                    if (oclaActiviteRessourceDestination.Valider(ref intColonneErreur))
                    {
                        // Enregistrer runs only after a successful Valider. A destination that
                        // fails validation keeps its in-memory changes but is not saved here.
                        oclaActiviteRessourceDestination.Enregistrer();
                    }
                }
            }

            // Shown once the loop ends, however many destinations were saved, failed Valider or
            // were skipped by Factory.
            MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#2835", "Copie réalisée avec succès"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Moves each node selected in trv_Stock into trv_destination, keeping it under copies of
        /// its group and root labels.
        /// </summary>
        private void btn_ajouterNode_Click(object sender, EventArgs e)
        {
            TreeNode[] ptrNodes = { new TreeNode() };
            trv_destination.BeginUpdate();
            trv_Stock.BeginUpdate();
            // Takes a snapshot of the selection before any move changes the trees. With no
            // selection the array becomes empty and the placeholder node is dropped.
            Array.Resize(ref ptrNodes, trv_Stock.SelectedNodesList.Count);
            trv_Stock.SelectedNodesList.CopyTo(ptrNodes);
            // Each node is moved from wherever it is now. A node already carried over with a
            // selected ancestor is therefore searched for in the destination, found by its own
            // label and left where it is.
            foreach (TreeNode ptrNode in ptrNodes)
            {
                if (ptrNode is not null)
                {
                    TreeView argp_dst = trv_destination;
                    f_deplacerNode(ptrNode, ref argp_dst);
                    // f_deplacerNode never reassigns p_dst, so this writes back the same tree.
                    trv_destination = (CalreVo.Controls.VSTreeView)argp_dst;
                }
            }
            if (_blnGestion_Reglage_Cadence)
            {
                // A sorter is set only in rate/setup mode. Setting TreeViewNodeSorter re-sorts the
                // tree after the move.
                trv_Stock.TreeViewNodeSorter = new NodeSorter();
                trv_destination.TreeViewNodeSorter = new NodeSorter();
            }
            // These EndUpdate calls pair with the two BeginUpdate calls above, so each tree
            // redraws once after all the moves.
            trv_Stock.EndUpdate();
            trv_destination.EndUpdate();
        }

        /// <summary>
        /// Mirror of btn_ajouterNode_Click. It moves the destination's selected nodes back into
        /// trv_Stock, where f_deplacerNode recreates any missing group or family by label.
        /// </summary>
        private void btn_retirerNode_Click(object sender, EventArgs e)
        {
            TreeNode[] ptrNodes = { new TreeNode() };
            trv_destination.BeginUpdate();
            trv_Stock.BeginUpdate();
            // Takes a snapshot of the destination's selection before the moves change it.
            Array.Resize(ref ptrNodes, trv_destination.SelectedNodesList.Count);
            trv_destination.SelectedNodesList.CopyTo(ptrNodes);
            foreach (TreeNode ptrNode in ptrNodes)
            {
                if (ptrNode is not null)
                {
                    TreeView argp_dst = trv_Stock;
                    f_deplacerNode(ptrNode, ref argp_dst);
                    trv_Stock = (CalreVo.Controls.VSTreeView)argp_dst;
                }
            }
            if (_blnGestion_Reglage_Cadence)
            {
                trv_Stock.TreeViewNodeSorter = new NodeSorter();
                trv_destination.TreeViewNodeSorter = new NodeSorter();
            }
            trv_Stock.EndUpdate();
            trv_destination.EndUpdate();
        }

        /// <summary>
        /// Moves the whole stock root into the destination. f_deplacerNode maps depth 0 to the
        /// destination's first root and then handles each group and resource in turn, so image-3
        /// resources stay in the stock.
        /// </summary>
        private void btn_AjouterTout_Click(object sender, EventArgs e)
        {
            // Guards Nodes[0]. Moving the root moves every movable resource.
            if (trv_Stock.Nodes.Count == 0)
            {
                return;
            }

            trv_destination.BeginUpdate();
            trv_Stock.BeginUpdate();
            TreeNode ptrNode = trv_Stock.Nodes[0];
            if (ptrNode is not null)
            {
                TreeView argp_dst = trv_destination;
                f_deplacerNode(ptrNode, ref argp_dst);
                trv_destination = (CalreVo.Controls.VSTreeView)argp_dst;
            }

            if (_blnGestion_Reglage_Cadence)
            {
                trv_Stock.TreeViewNodeSorter = new NodeSorter();
                trv_destination.TreeViewNodeSorter = new NodeSorter();
            }
            trv_Stock.EndUpdate();
            trv_destination.EndUpdate();
        }

        /// <summary>
        /// Moves the whole destination back into the stock. Images do not block this direction,
        /// because nodes with image 3 never reach the destination.
        /// </summary>
        private void btn_RetirerTout_Click(object sender, EventArgs e)
        {
            if (trv_destination.Nodes.Count == 0)
            {
                return;
            }

            trv_destination.BeginUpdate();
            trv_Stock.BeginUpdate();
            // A depth-0 node maps to the stock's first root, whatever its label, so all the
            // destination's children are merged into it.
            TreeNode ptrNode = trv_destination.Nodes[0];
            if (ptrNode is not null)
            {
                TreeView argp_dst = trv_Stock;
                f_deplacerNode(ptrNode, ref argp_dst);
                trv_Stock = (CalreVo.Controls.VSTreeView)argp_dst;
            }

            if (_blnGestion_Reglage_Cadence)
            {
                trv_Stock.TreeViewNodeSorter = new NodeSorter();
                trv_destination.TreeViewNodeSorter = new NodeSorter();
            }

            trv_Stock.EndUpdate();
            trv_destination.EndUpdate();
        }

        /// <summary>
        /// Loads the stock tree only after Formulaire_Configurer. Rate/setup mode shows the
        /// activity's families with compatibility checks; otherwise it shows all groups checked
        /// against elementOrigine.
        /// </summary>
        private void Action_chargerRessource()
        {
            if (_blnFormulaireCharger)
            {
                if (_blnGestion_Reglage_Cadence)
                {
                    Action_chargerRessource_Compatibles();
                }
                else
                {
                    Action_chargerRessource_Matrice();
                }
            }
        }

        /// <summary>
        /// Builds root, then groups sorted by label, then resources sorted by label in trv_Stock.
        /// It needs ressourceOrigine and elementOrigine to be set.
        /// </summary>
        private void Action_chargerRessource_Matrice()
        {
            TreeNode ptrNodeRaciner, ptrNodeG, ptrNodeGRoot;
            claAppGestionRessource oclaRessource = null;

            string strCritere, strTri;

            // strTri is reused: first for the group order here, then for the resource order inside
            // the loop.
            strTri = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.LIB_GROUPE_RESSOURCEColumn.ColumnName + " ASC";
            // An empty filter returns all current rows sorted by label. Deleted rows are excluded
            // by CurrentRows.
            var tblGroupesRessources = (dsGroupeRessource0.GROUPE_RESSOURCERow[])_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select("", strTri, DataViewRowState.CurrentRows);

            trv_Stock.BeginUpdate();
            // Clearing the tree here lets the matrix load run more than once without stacking
            // roots.
            trv_Stock.Nodes.Clear();

            // Noeud racine
            ptrNodeRaciner = new TreeNode();
            // A null Tag marks the root, and f_construireListeCalendrierImpactes skips it.
            ptrNodeRaciner.Tag = null;
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                ptrNodeRaciner.Text = _oLocal.GetText(Asy.Id_Res, "_#1319", "Toutes les machines");
            }
            else
            {
                ptrNodeRaciner.Text = _oLocal.GetText(Asy.Id_Res, "_#2495", "Toutes les ressources");
            }

            trv_Stock.Nodes.Add(ptrNodeRaciner);

            // Remplir les groupes
            foreach (dsGroupeRessource0.GROUPE_RESSOURCERow r in tblGroupesRessources)
            {
                ptrNodeG = new TreeNode();
                ptrNodeG.Text = r.LIB_GROUPE_RESSOURCE;
                // The group node is added before its resources are filtered, so a group whose only
                // resource is the source machine still appears, empty.
                ptrNodeRaciner.Nodes.Add(ptrNodeG);

                ptrNodeGRoot = ptrNodeG;
                ptrNodeG.ImageIndex = -1;
                // ORDRE is carried into the destination when f_deplacerNode recreates this group.
                ptrNodeG.Tag = r.ORDRE;
                ptrNodeG.Expand();
                // Récupérer les ressources appartenants à ce groupe
                strCritere = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(r.COD_GROUPE_RESSOURCE, true);
                strTri = _oPlanning.dsRessource.RESSOURCE.LIB_RESSOURCEColumn.ColumnName + " ASC";
                foreach (dsRessource0.RESSOURCERow rr in (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select(strCritere, strTri, DataViewRowState.CurrentRows))
                {
                    // The source machine is excluded from the list. Null codes compare as empty.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(rr.COD_RESSOURCE ?? "", ressourceOrigine.COD_RESSOURCE ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        // A resource that Factory cannot load aborts the whole load with an
                        // exception.
                        if (claAppGestionRessource.Factory(_oPlanning, rr.COD_RESSOURCE, ref oclaRessource, false))
                        {
                            // Ajouter le node dans l'arbre
                            ptrNodeG = new TreeNode();
                            ptrNodeG.Text = rr.LIB_RESSOURCE;
                            // The resource row itself becomes the Tag, and it is what the copy
                            // later collects.
                            ptrNodeG.Tag = rr;
                            // Flags a machine on which the origin technical element is not active.
                            // Image 3 then keeps it out of the destination.
                            if (oclaRessource.Test_Element_Technique_Actif(elementOrigine.NUM_ELEMENT_TECHNIQUE))
                            {
                                ptrNodeG.ImageIndex = 2;
                                ptrNodeG.SelectedImageIndex = 2;
                            }
                            else
                            {
                                ptrNodeG.ImageIndex = 3;
                                ptrNodeG.SelectedImageIndex = 3;
                                ptrNodeG.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#2836", "L'élément technique '%1' n'est pas valide pour cette machine", elementOrigine.LABEL_ELEMENT_TECHNIQUE);
                            }

                            ptrNodeGRoot.Nodes.Add(ptrNodeG);
                        }
                        else
                        {
                            throw new Exception("Internal error : Unable to load the machine");
                        }
                    }
                }
            }

            ptrNodeRaciner.Expand();
            // Selecting the root gives the tree a current node once it is filled.
            trv_Stock.SelectedNode = ptrNodeRaciner;
            trv_Stock.EndUpdate();
        }

        /// <summary>
        /// Builds root, then the activity's families, then the activity's resources in trv_Stock,
        /// and tests each resource against the source's settings under the current radio filter.
        /// Unlike the matrix loader, it does not clear trv_Stock before adding its root.
        /// </summary>
        private void Action_chargerRessource_Compatibles()
        {
            TreeNode ptrNodeG, ptrNodeRaciner;
            claAppGestionRessource oclaRessource = null;
            // Factory replaces it by ref with the source's activity-resource. Its TYPE_IMPOSITION
            // values and element numbers drive every compatibility check below.
            claAppGestionActiviteRessource oclaActiviteRessource = new claAppGestionActiviteRessource(_oBag, _oPlanning);
            claAppGestionRessource oclaRessourceOrigine = null;
            bool blnErreur = false;
            // Holds the element number that failed the check. It is read only when blnErreur is
            // true, and every path that sets blnErreur also sets this number.
            var lngIndexConfigElementTechnique = default(int);
            var oclaConfigElementTechnique = new claAppGestionConfigElementTechnique(_oBag, _oPlanning);
            // This object only loads technical elements to read their labels for the tooltips.
            oclaConfigElementTechnique.Lecture_Seule = true;

            // With no activity, the tree stays empty and has no root.
            if (_oclaActivite is null)
                return;

            // Called before the families and resources are read from _oclaActivite below.
            _oclaActivite.Charger_RessourceFamille(true);

            // Noeud racine
            ptrNodeRaciner = new TreeNode();
            ptrNodeRaciner.Tag = null;
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                ptrNodeRaciner.Text = _oLocal.GetText(Asy.Id_Res, "_#1319", "Toutes les machines");
            }
            else
            {
                ptrNodeRaciner.Text = _oLocal.GetText(Asy.Id_Res, "_#2495", "Toutes les ressources");
            }

            // The root is added before the source checks, so a later early return still leaves the
            // root and the families in the tree.
            trv_Stock.Nodes.Add(ptrNodeRaciner);

            // remplir les familles de ressources de l'activité courante
            // ET ensuite mettre la ressource dans la bonne famille dans
            // l'arbre.
            foreach (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow r in _oclaActivite.ActiviteFamille.Enregistrements)
            {
                ptrNodeG = new TreeNode();
                ptrNodeG.Text = r.LIB_ACTIVITE_FAMILLE_RESSOURCE;
                // The family ID is read back as an int when resources are placed under it.
                ptrNodeG.Tag = r.ID_ACTIVITE_FAMILLE_RESSOURCE;
                ptrNodeG.ImageIndex = -1;
                ptrNodeG.StateImageIndex = -1;
                ptrNodeG.SelectedImageIndex = -1;
                ptrNodeRaciner.Nodes.Add(ptrNodeG);
            }

            // Charger les caractéristiques de la ressource source.
            if (claAppGestionActiviteRessource.Factory(_oPlanning, _oclaActivite.Enregistrement.COD_ACTIVITE, ressourceOrigine.COD_RESSOURCE, ref oclaActiviteRessource, true) == false)
                throw new Exception("Internal error : Unable to load the machine informations");

            oclaActiviteRessource.Charger_RessourceCadence();
            oclaActiviteRessource.Charger_RessourceReglage();
            // If the source machine cannot be loaded, only the empty families are shown.
            if (claAppGestionRessource.Factory(_oPlanning, ressourceOrigine.COD_RESSOURCE, ref oclaRessourceOrigine, false) == false)
                return;

            // ActivitePrincipale is set to the activity's own code before
            // ActiviteRessource.Enregistrements is enumerated.
            _oclaActivite.ActiviteRessource.ActivitePrincipale = _oclaActivite.Enregistrement.COD_ACTIVITE;
            // The comparison below skips the source resource itself, so it never appears as a
            // destination.
            foreach (dsActiviteRessource0.ACTIVITE_RESSOURCERow r in _oclaActivite.ActiviteRessource.Enregistrements)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(r.COD_RESSOURCE ?? "", ressourceOrigine.COD_RESSOURCE ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    // Each child of the root here is a family node whose Tag holds a boxed int ID,
                    // so the (int) cast is valid. A resource is added under every family whose ID
                    // matches its own.
                    foreach (TreeNode f in ptrNodeRaciner.Nodes)
                    {
                        // A resource whose family ID matches no family node is not shown.
                        if ((int)f.Tag == r.ID_ACTIVITE_FAMILLE_RESSOURCE)
                        {
                            // Reset for each resource so an earlier failure does not carry over.
                            blnErreur = false;
                            // A resource that Factory cannot load is left out without notice,
                            // unlike the matrix loader, which throws.
                            if (claAppGestionRessource.Factory(_oPlanning, r.COD_RESSOURCE, ref oclaRessource, false))
                            {
                                ptrNodeG = new TreeNode();
                                // Each node starts as compatible (image 2) with an empty tooltip.
                                // The checks below can only change it to image 3 and add text.
                                ptrNodeG.ImageIndex = 2;
                                ptrNodeG.SelectedImageIndex = 2; 
                                ptrNodeG.ToolTipText = string.Empty; 
                                // Technical elements are checked only for the part being copied
                                // under the current filter.
                                if (rdo_Tout.Checked || rdo_Cadences.Checked)
                                {
                                    // The FAST, MEDIUM and SOFT modes need no element check.
                                    // SIMPLE checks passage 1. DOUBLE checks passage 1, then
                                    // passage 2.
                                    switch (oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE)
                                    {
                                        case (int)ClaAppPlanning.eTypeImpositionCadence.TC_CADENCE_MODE_FAST:
                                        case (int)ClaAppPlanning.eTypeImpositionCadence.TC_CADENCE_MODE_MEDIUM:
                                        case (int)ClaAppPlanning.eTypeImpositionCadence.TC_CADENCE_MODE_SOFT:
                                            {
                                                break;
                                            }

                                        case (int)ClaAppPlanning.eTypeImpositionCadence.TC_CADENCE_MODE_SIMPLE:
                                            {
                                                if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1))
                                                {
                                                    blnErreur = true;
                                                    lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1;
                                                }

                                                break;
                                            }

                                        // Only the first missing element is recorded, so the
                                        // tooltip names at most one.
                                        case (int)ClaAppPlanning.eTypeImpositionCadence.TC_CADENCE_MODE_DOUBLE:
                                            {
                                                if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1))
                                                {
                                                    blnErreur = true;
                                                    lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_1;
                                                }
                                                else if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2))
                                                {
                                                    blnErreur = true;
                                                    lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_PASSAGE_2;
                                                }

                                                break;
                                            }
                                    }
                                }

                                // The setup elements are checked only when the rate elements
                                // passed.
                                if (blnErreur == false)
                                {
                                    if (rdo_Tout.Checked || rdo_Reglages.Checked)
                                    {
                                        // Same pattern for setups. FAST and SOFT need no element,
                                        // SIMPLE tests setup element 1, and DOUBLE tests element 1
                                        // and then element 2.
                                        switch (oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE)
                                        {
                                            case (int)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_FAST:
                                            case (int)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_SOFT:
                                                {
                                                    break;
                                                }

                                            case (int)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_SIMPLE:
                                                {
                                                    if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1))
                                                    {
                                                        blnErreur = true;
                                                        lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1;
                                                    }

                                                    break;
                                                }

                                            case (int)ClaAppPlanning.eTypeImpositionDureeReglage.TC_DUREE_REGLAGE_MODE_DOUBLE:
                                                {
                                                    if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1))
                                                    {
                                                        blnErreur = true;
                                                        lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_1;
                                                    }
                                                    else if (!oclaRessource.Test_Element_Technique_Actif(oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2))
                                                    {
                                                        blnErreur = true;
                                                        lngIndexConfigElementTechnique = oclaActiviteRessource.Enregistrement.NUM_ELEMENT_TECHNIQUE_REGLAGE_2;
                                                    }

                                                    break;
                                                }
                                        }
                                    }
                                }

                                // The rate unit check runs under every filter. A differing unit
                                // flags the machine even when every element is active.
                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(oclaRessource.Code_Unite_Oeuvre_Cadence ?? "", oclaRessourceOrigine.Code_Unite_Oeuvre_Cadence ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                {
                                    ptrNodeG.ImageIndex = 3;
                                    ptrNodeG.SelectedImageIndex = 3;
                                    // Appended first, so the unit message comes before any element
                                    // message.
                                    ptrNodeG.ToolTipText += _oBag.Local.GetText(Asy.Id_Res, "_#3730", "L'unité d'oeuvre de saisie de cadence n'est pas la même que celle de la machine source") + Environment.NewLine;
                                }

                                if (blnErreur)
                                {
                                    ptrNodeG.ImageIndex = 3;
                                    ptrNodeG.SelectedImageIndex = 3;
                                    // The element is loaded only to read its label. If Charger
                                    // fails, the node stays flagged with no element text.
                                    if(oclaConfigElementTechnique.Charger(lngIndexConfigElementTechnique))
                                    {
                                        ptrNodeG.ToolTipText += _oBag.Local.GetText(Asy.Id_Res, "_#2836", "L'élément technique '%1' n'est pas valide pour cette machine", oclaConfigElementTechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE);
                                    }
                                    oclaConfigElementTechnique.Decharger();
                                }

                                ptrNodeG.Text = oclaRessource.Enregistrement.LIB_RESSOURCE;
                                // The copy collects this node only if the runtime type of this
                                // Enregistrement is exactly dsRessource0.RESSOURCERow.
                                ptrNodeG.Tag = oclaRessource.Enregistrement;

                                f.Nodes.Add(ptrNodeG);

                            }
                        }
                    }
                }
            }

            // ExpandAll opens every family here, while the matrix loader expands the root and each
            // group one at a time.
            ptrNodeRaciner.ExpandAll();
            trv_Stock.SelectedNode = ptrNodeRaciner;
            trv_Stock.EndUpdate();
        }

        /// <summary>
        /// Depth of a node in its tree: root 0, group or family 1, resource 2.
        /// </summary>
        private int f_trouverNiveau(ref TreeNode p_node)
        {
            int lngniveau;
            var ptrNode = p_node;
            lngniveau = 0;
            while (ptrNode.Parent is not null)
            {
                ptrNode = ptrNode.Parent;
                lngniveau += 1;
            }

            return lngniveau;
        }

        /// <summary>
        /// Depth-first search of p_node's subtree for the first node at depth p_niveauRecherche
        /// whose text matches p_texte. The comparison is culture-aware and ignores case, kana and
        /// width. Children of p_node are at depth p_niveauCourant. Matching uses text and depth
        /// only, not the parent chain, so a label at the right depth under a different group still
        /// matches.
        /// </summary>
        private TreeNode f_trouverNode(int p_niveauRecherche, string p_texte, int p_niveauCourant, TreeNode p_node)
        {
            TreeNode ptrNode = null;
            TreeNode ptrfnode = null;
            if (p_node is null)
                return null;

            ptrNode = p_node.FirstNode;
            // Stops at a text match on the target level or once a deeper call has found one. On a
            // level shallower than the target, every child is searched in turn.
            while (ptrNode is not null && (p_niveauRecherche != p_niveauCourant || CultureInfo.CurrentCulture.CompareInfo.Compare(ptrNode.Text ?? "", p_texte ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0) && ptrfnode is null)
            {
                ptrfnode = f_trouverNode(p_niveauRecherche, p_texte, p_niveauCourant + 1, ptrNode); // recursif
                ptrNode = ptrNode.NextNode;

            }

            // After the loop ptrNode is either null or the node that stopped the loop. This test
            // returns it only when it stopped on a text match at the target depth.
            if (ptrNode is not null && p_niveauRecherche == p_niveauCourant)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(ptrNode.Text ?? "", p_texte ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    return ptrNode;
            }

            // enregistré le noeud trouvé.         
            return ptrfnode;
        }

        /// <summary>
        /// Moves p_node into p_dst at the same depth, under ancestors with the same labels, and
        /// creates any missing ancestor by copying its Text and Tag. A resource at depth 2 whose
        /// group is missing in p_dst gets a new group node under p_dst's first root.
        /// </summary>
        private bool f_deplacerNode(TreeNode p_node, ref TreeView p_dst)
        {

            // Called for one node and then recursively for its children, so one call can move a
            // whole subtree node by node.
            int x = 0;
            TreeNode[] ptrNodes = null;
            int i;
            TreeNode ptrNode, ptrraciner, ptrNodeTMP;
            TreeNode ptrNoderapport= null;

            // Example: a resource under a group under the root gives 2, a group gives 1 and the
            // root gives 0.
            int lngNiveau = f_trouverNiveau(ref p_node);


            // Trouver la racine
            ptrNodeTMP = null;
            // An empty destination leaves ptrNodeTMP null, so the whole ancestor path is rebuilt.
            if (p_dst.GetNodeCount(false) > 0)
            {
                // A depth-0 node stands for the whole tree and maps to the destination's first
                // root whatever its label.
                if (lngNiveau == 0)
                {
                    ptrNodeTMP = p_dst.Nodes[0];
                }
                else
                {
                    // RECURSIF
                    ptrNodeTMP = f_trouverNode(lngNiveau, p_node.Text, 1, p_dst.Nodes[0]);
                }
            }

            // si le noeud où l'on veut rajouter n'existe pas on le sauve dans 
            // le tableau pour la recherche rapport créer si besoin
            if (ptrNodeTMP is null)
            {
                // si le noeud où l'on veut rajouter n'existe pas on le sauve dans 
                // le tableau pour la recherche rapport créer si besoin
                ptrNode = p_node.Parent;
                // ptrNodes[0] is the immediate parent and ptrNodes[x - 1] is the root. For a
                // resource under a group under the root, x = 2: i = 1 is the root at depth 0 and i
                // = 0 is the group at depth 1.
                while (ptrNode is not null)
                {
                    // Array.Resize on a null array creates a new array of the requested length, so
                    // the first pass needs no separate allocation.
                    Array.Resize(ref ptrNodes, x + 1);
                    ptrNodes[x] = ptrNode;
                    x += 1;
                    ptrNode = ptrNode.Parent;
                }
                // remontrer l'arbre jusqu'au 1er noeud existant dans l'arbre
                for (i = x - 1; i >= 0; i -= 1)
                {
                    ptrNode = ptrNodes[i];
                    // Walks from the root down to the parent. The depth of ptrNodes[i] is x - 1 -
                    // i.
                    if (p_dst.GetNodeCount(false) == 0)
                    {
                        ptrNodeTMP = null;
                    }
                    else if (x - 1 - i == 0)
                    {
                        // The root is matched by position, not by label. Any depth-0 node maps to
                        // p_dst's first root.
                        ptrNodeTMP = p_dst.Nodes[0];
                    }
                    else
                    {
                        // RECURSIF
                        ptrNodeTMP = f_trouverNode(x - 1 - i, ptrNode.Text, 1, p_dst.Nodes[0]);
                    }
                    if (ptrNodeTMP is null)               
                    {
                        // sommes à la racine on raajoute le noeud
                        //pas trouvé, on rajoute
                        ptrNodeTMP = new TreeNode(ptrNode.Text);
                        // A new ancestor copies only Text and Tag. Its ImageIndex keeps the
                        // TreeNode default.
                        ptrNodeTMP.Tag = ptrNode.Tag;
                        // The depth-0 step always runs first and sets ptrNoderapport, so deeper
                        // steps always have a parent to add to.
                        if (x - 1 - i == 0) 
                        {
                            p_dst.Nodes.Add(ptrNodeTMP);
                        }
                        else
                        {
                            ptrNoderapport.Nodes.Add(ptrNodeTMP);
                        }
                    }

                    ptrNoderapport = ptrNodeTMP;
                }

                // rajouter le noeud (enfin venfants si besoin : appel récursif)
                // on rajoute le noeud (si n'a pas d'enfant)
                if (p_node.Nodes.Count == 0)
                {
                    // le noeud est une ressource on supprime le node source ((si pas d'erreur))
                    if (p_node.ImageIndex != 3)
                    {
                        if (p_node.Parent is null)
                        {
                            // A node with no parent reaches this point only when p_dst was empty,
                            // because a depth-0 node otherwise maps to p_dst.Nodes[0]. With an
                            // empty destination, a stock root with no groups is itself moved
                            // across.
                            p_node.Remove();
                            p_dst.Nodes.Add(p_node);
                        }
                        else
                        {
                            p_node.Remove();
                            // ptrNoderapport is the destination node that matches the immediate
                            // parent, set in the last pass of the ancestor loop.
                            ptrNoderapport.Nodes.Add(p_node);
                        }
                    }
                }
                else
                {
                    // NextNode is read before the recursive call, because that call can detach
                    // ptrNodeTMP from p_node and break the walk.
                    ptrNode = p_node.FirstNode;
                    while (ptrNode is not null)
                    {
                        ptrNodeTMP = ptrNode;
                        ptrNode = ptrNode.NextNode;// recursif
                        f_deplacerNode(ptrNodeTMP, ref p_dst);
                    }
                }
                // on " expand " le noeud rajouté
                ptrNode = p_node.Parent;
                while (ptrNode is not null)
                {
                    ptrNode.Expand();
                    ptrNode = ptrNode.Parent;
                }

                // on nettoie les groupes vides dans le treeviewsource
                for (i = 0; i <= x - 1; i += 1)
                {
                    ptrNode = ptrNodes[i];
                    if (ptrNode.GetNodeCount(false) == 0 & ptrNode.ImageIndex != 3)
                        ptrNode.Remove();
                }
            }
            else
            {
                // le noeud existe déjà dans l'arbre destination
                // on rajoute les noeuds descendants
                ptrNode = p_node.FirstNode;
                // A node whose label already exists at this depth in p_dst is not moved itself;
                // only its children are. For a leaf this means nothing moves, so two resources
                // with the same label cannot both reach the destination.
                while (ptrNode is not null)
                {
                    ptrNodeTMP = ptrNode;
                    ptrNode = ptrNode.NextNode;
                    f_deplacerNode(ptrNodeTMP, ref p_dst);// recursif
                }
            }
            // Always returns true, and every caller in this form ignores the result.
            return true;
        }

        /// <summary>
        /// Collects every node in the subtree whose Tag is exactly a RESSOURCERow. The root (null
        /// Tag), groups (ORDRE) and families (ID) are skipped.
        /// </summary>
        private void f_construireListeCalendrierImpactes(TreeNode p_node)
        {
            TreeNode ptrNode = default;

            if (p_node.Tag is not null)
            {
                // The type test is exact, so a Tag of a derived type would not be collected.
                if (p_node.Tag.GetType() == typeof(dsRessource0.RESSOURCERow))
                {
                    _collectionCalendriersImpactes.Add((DataRow)p_node.Tag);
                }
            }

            ptrNode = p_node.FirstNode;
            while (ptrNode is not null)
            {
                f_construireListeCalendrierImpactes(ptrNode);
                ptrNode = ptrNode.NextNode;
            }
        }

        /// <summary>
        /// Only trv_Stock raises this event, so drags start from the stock tree.
        /// </summary>
        private void trv_stock_ressource_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Drags start only with the left button and always move, never copy.
            if (Control.MouseButtons == MouseButtons.Left)
            {
                // e.Item is the dragged TreeNode. The data is stored under its type name, which
                // the drop handlers look up with typeof(TreeNode).ToString().
                DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void trv_stock_ressource_DragEnter(object sender, DragEventArgs e)
        {
            // The autoConvert argument is true, so data that can be converted to that format is
            // also accepted.
            if (e.Data.GetDataPresent(typeof(TreeNode).ToString(), true))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The drop point is ignored. The node goes where its ancestor labels place it.
        /// </summary>
        private void trv_resource_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode).ToString(), true))
            {
                // This is the stock's own node object, so moving it also takes it out of
                // trv_Stock. The drop point is ignored.
                TreeNode ptrNode = (TreeNode)e.Data.GetData(typeof(TreeNode).ToString());
                TreeView argp_dst = trv_destination;
                f_deplacerNode(ptrNode, ref argp_dst);
                trv_destination = (CalreVo.Controls.VSTreeView)argp_dst;
            }
        }

        private void trv_stock_ressources_DragOver(object sender, DragEventArgs e)
        {
            // Shows the move cursor for any data. The drop handler still checks the format before
            // it moves anything.
            e.Effect = DragDropEffects.Move;
        }

        private void trv_stock_DragDrop(object sender, DragEventArgs e)
        {
            // Same move as the destination drop handler, in the other direction, with trv_Stock as
            // the target.
            if (e.Data.GetDataPresent(typeof(TreeNode).ToString(), true))
            {
                TreeNode ptrNode = (TreeNode)e.Data.GetData(typeof(TreeNode).ToString());
                TreeView argp_dst = trv_Stock;
                f_deplacerNode(ptrNode, ref argp_dst);
                trv_Stock = (CalreVo.Controls.VSTreeView)argp_dst;
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio losing the check and the one gaining it. The
        /// Checked test makes the reload run once. Clearing the destination discards the current
        /// choice, because compatibility depends on the filter.
        /// </summary>
        private void rdo_Tout_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo_Tout.Checked)
            {
                trv_destination.BeginUpdate();
                trv_Stock.BeginUpdate();
                // The stock is cleared here because the compatible loader adds a new root without
                // clearing the tree first.
                trv_Stock.Nodes.Clear();
                trv_destination.Nodes.Clear();
                Action_chargerRessource();
                trv_destination.EndUpdate();
                trv_Stock.EndUpdate();
            }
        }

        private void rdo_Reglages_CheckedChanged(object sender, EventArgs e)
        {
            // Same reload as rdo_Tout_CheckedChanged, for the setups-only filter, under which rate
            // elements are no longer tested.
            if (rdo_Reglages.Checked)
            {
                trv_destination.BeginUpdate();
                trv_Stock.BeginUpdate();
                trv_Stock.Nodes.Clear();
                trv_destination.Nodes.Clear();
                Action_chargerRessource();
                trv_destination.EndUpdate();
                trv_Stock.EndUpdate();
            }
        }

        private void rdo_Cadences_CheckedChanged(object sender, EventArgs e)
        {
            // Same reload for the rates-only filter, under which setup elements are no longer
            // tested. The rate unit check runs under every filter.
            if (rdo_Cadences.Checked)
            {
                trv_destination.BeginUpdate();
                trv_Stock.BeginUpdate();
                trv_Stock.Nodes.Clear();
                trv_destination.Nodes.Clear();
                Action_chargerRessource();
                trv_destination.EndUpdate();
                trv_Stock.EndUpdate();
            }
        }

        /// <summary>
        /// KeyPreview lets Escape close the dialog whichever control has focus.
        /// </summary>
        private void frmPopUpRessource_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled. Setting DialogResult to Cancel before Close tells the caller
            // the dialog was dismissed.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
