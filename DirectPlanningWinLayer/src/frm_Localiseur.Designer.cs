using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer;

public partial class frm_Localiseur : Form
{
    /// <summary>
    /// Borderless, topmost window; pnl_Criteres and pnl_Liste_Grille fill the same area.
    /// </summary>
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        VSDataGridViewRow argGridRow = new VSDataGridViewRow();
        VSDataGridViewRowHeaderCell argHeaderCell = new VSDataGridViewRowHeaderCell();
        DataGridViewCellStyle argInheritedCellStyle = new DataGridViewCellStyle();
        pnl_Titre = new Panel();
        pnl_Titre.MouseDoubleClick += pnl_Titre_MouseDoubleClick;
        pnl_Titre.MouseMove += pnl_Titre_MouseMove;
        pnl_Titre.MouseUp += pnl_Titre_MouseUp;
        pnl_Titre.MouseUp += pnl_Liste_Grille_MouseUp;
        pnl_Titre.MouseDown += pnl_Titre_MouseDown;
        pnl_Titre_Voir = new Panel();
        pnl_Titre_Voir.MouseMove += pnl_Titre_Voir_MouseMove;
        pnl_Titre_Voir.MouseUp += pnl_Titre_Voir_MouseUp;
        pnl_Titre_Voir.MouseDown += pnl_Titre_Voir_MouseDown;
        lbl_Titre_Voir = new Label();
        lbl_Titre_Voir.MouseMove += pnl_Titre_Voir_MouseMove;
        lbl_Titre_Voir.MouseUp += pnl_Titre_Voir_MouseUp;
        lbl_Titre_Voir.MouseDown += pnl_Titre_Voir_MouseDown;
        pic_Titre_Voir = new PictureBox();
        pic_Titre_Voir.MouseMove += pnl_Titre_Voir_MouseMove;
        pic_Titre_Voir.MouseUp += pnl_Titre_Voir_MouseUp;
        pic_Titre_Voir.MouseDown += pnl_Titre_Voir_MouseDown;
        btn_Close_Window = new Button();
        btn_Close_Window.Click += btn_Close_Window_Click;
        btn_Close_Window.MouseMove += btn_Close_Window_MouseMove;
        lbl_Titre = new Label();
        lbl_Titre.MouseDoubleClick += lbl_Titre_MouseDoubleClick;
        lbl_Titre.MouseMove += lbl_Titre_MouseMove;
        lbl_Titre.MouseUp += lbl_Titre_MouseUp;
        pnl_Tools = new Panel();
        pnl_Tools.MouseMove += pnl_Tools_MouseMove;
        pnl_Tools.MouseUp += pnl_Titre_MouseUp;
        pnl_Tools.MouseUp += pnl_Liste_Grille_MouseUp;
        ts_Onglets = new ToolStrip();
        ts_Onglets.MouseDown += ts_Onglets_MouseDown;
        ts_Onglets.MouseMove += ts_Onglets_MouseMove;
        ts_Onglets.MouseUp += ts_Onglets_MouseUp;
        ts_Menu = new ToolStrip();
        ts_Menu.MouseMove += ToolStrip1_MouseMove;
        ts_Menu.MouseHover += ts_Menu_MouseHover;
        tsb_Criteres = new ToolStripButton();
        tsb_Criteres.Click += ts_Criteres_Click;
        tsb_Criteres.MouseDown += tsb_Criteres_MouseDown;
        tsb_Criteres.MouseUp += tsb_Criteres_MouseUp;
        ToolStripSeparator4 = new ToolStripSeparator();
        tsb_Affiche_Liste = new ToolStripButton();
        tsb_Affiche_Liste.Click += ts_Affiche_Liste_Click;
        ToolStripSeparator5 = new ToolStripSeparator();
        tsb_Evidence = new ToolStripButton();
        tsb_Evidence.MouseMove += Menu_MouseMove;
        tsb_Evidence.Click += tsb_Evidence_Click;
        ToolStripSeparator1 = new ToolStripSeparator();
        tsb_Filtrer = new ToolStripButton();
        tsb_Filtrer.MouseMove += Menu_MouseMove;
        tsb_Filtrer.Click += tsb_Filtrer_Click;
        ToolStripSeparator2 = new ToolStripSeparator();
        tsb_Premier = new ToolStripButton();
        tsb_Premier.MouseMove += Menu_MouseMove;
        tsb_Premier.MouseHover += ts_Menu_MouseHover;
        tsb_Premier.Click += tsb_Premier_Click;
        tsb_Precedent = new ToolStripButton();
        tsb_Precedent.MouseMove += Menu_MouseMove;
        tsb_Precedent.MouseHover += ts_Menu_MouseHover;
        tsb_Precedent.Click += tsb_Precedent_Click;
        tsb_Suivant = new ToolStripButton();
        tsb_Suivant.MouseMove += Menu_MouseMove;
        tsb_Suivant.MouseHover += ts_Menu_MouseHover;
        tsb_Suivant.Click += tsb_Suivant_Click;
        tsb_Dernier = new ToolStripButton();
        tsb_Dernier.MouseMove += Menu_MouseMove;
        tsb_Dernier.MouseHover += ts_Menu_MouseHover;
        tsb_Dernier.Click += tsb_Dernier_Click;
        ToolStripSeparator3 = new ToolStripSeparator();
        tsl_Information = new ToolStripLabel();
        tsl_Information.MouseMove += Menu_MouseMove;
        pnl_Criteres = new Panel();
        pnl_Criteres.MouseMove += pnl_Criteres_MouseMove;
        pnl_Criteres.MouseUp += pnl_Liste_Grille_MouseUp;
        flp_Criteres = new FlowLayoutPanel();
        flp_Criteres.MouseMove += flp_Criteres_MouseMove;
        flp_Criteres.MouseUp += flp_Criteres_MouseUp;
        flp_Criteres.MouseDown += flp_Criteres_MouseDown;
        chk_Non_Planifier = new VSCheckBox();
        chk_Non_Planifier.CheckedChanged += Checks_CheckedChanged;
        chk_Terminer = new VSCheckBox();
        chk_Terminer.CheckedChanged += Checks_CheckedChanged;
        chk_Planifier = new VSCheckBox();
        chk_Planifier.CheckedChanged += Checks_CheckedChanged;
        dte_DateFin = new VSDateTimeBox();
        dte_DateFin.Validated += dte_DateFin_Validated;
        chk_DateFin = new VSCheckBox();
        chk_DateFin.CheckedChanged += Checks_CheckedChanged;
        dte_DateDebut = new VSDateTimeBox();
        dte_DateDebut.Validated += dte_DateDebut_Validated;
        lbl_Voir_Taches = new Label();
        chk_DateDebut = new VSCheckBox();
        chk_DateDebut.CheckedChanged += Checks_CheckedChanged;
        pnl_Liste_Grille = new Panel();
        pnl_Liste_Grille.MouseDown += pnl_Liste_Grille_MouseDown;
        pnl_Liste_Grille.MouseMove += pnl_Grille_MouseMove;
        pnl_Liste_Grille.MouseMove += pnl_Liste_Grille_MouseMove;
        pnl_Liste_Grille.MouseUp += pnl_Titre_MouseUp;
        pnl_Liste_Grille.MouseUp += pnl_Liste_Grille_MouseUp;
        gri_Liste = new VSDataGridView();
        gri_Liste.CellMouseDown += gri_Liste_CellMouseDown;
        gri_Liste.SelectionChanged += gri_Liste_SelectionChanged;
        gri_Liste.CellMouseDoubleClick += gri_Gamme_CellMouseDoubleClick;
        gri_Liste.MouseMove += gri_Gamme_MouseMove;
        gri_Liste.MouseMove += gri_Liste_MouseMove;
        gri_Liste.MouseUp += gri_Liste_MouseUp;
        gri_Liste.MouseDown += gri_Liste_MouseDown;
        gri_Liste.ContextMenuShow += gri_Liste_ContextMenuShow;
        gri_Liste.CellMouseDoubleClick += gri_Liste_CellMouseDoubleClick;
        gri_Liste.DefaultSort += gri_Liste_DefaultSort;
        gri_Liste.ColumnWidthChanged += gri_Liste_ColumnWidthChanged;
        gri_Liste.ColumnDisplayIndexChanged += gri_Liste_ColumnDisplayIndexChanged;
        gri_Liste.CellMouseUp += gri_Liste_CellMouseUp;
        gri_Liste.Scroll += gri_Liste_Scroll;
        pnl_Liste = new Panel();
        pnl_Liste.MouseDown += pnl_Liste_MouseDown;
        pnl_Liste.MouseUp += pnl_Liste_MouseUp;
        pnl_Titre.SuspendLayout();
        pnl_Titre_Voir.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pic_Titre_Voir).BeginInit();
        pnl_Tools.SuspendLayout();
        ts_Menu.SuspendLayout();
        pnl_Criteres.SuspendLayout();
        pnl_Liste_Grille.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
        SuspendLayout();
        //
        //pnl_Titre
        //
        pnl_Titre.BackColor = Color.DodgerBlue;
        pnl_Titre.Controls.Add(pnl_Titre_Voir);
        pnl_Titre.Controls.Add(btn_Close_Window);
        pnl_Titre.Controls.Add(lbl_Titre);
        pnl_Titre.Dock = DockStyle.Top;
        pnl_Titre.Location = new Point(0, 0);
        pnl_Titre.Name = "pnl_Titre";
        pnl_Titre.Size = new Size(605, 23);
        pnl_Titre.TabIndex = 0;
        //
        //pnl_Titre_Voir
        //
        pnl_Titre_Voir.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        pnl_Titre_Voir.BackColor = SystemColors.GradientActiveCaption;
        pnl_Titre_Voir.Controls.Add(lbl_Titre_Voir);
        pnl_Titre_Voir.Controls.Add(pic_Titre_Voir);
        pnl_Titre_Voir.Location = new Point(440, 0);
        pnl_Titre_Voir.Name = "pnl_Titre_Voir";
        pnl_Titre_Voir.Size = new Size(134, 23);
        pnl_Titre_Voir.TabIndex = 2;
        //
        //lbl_Titre_Voir
        //
        lbl_Titre_Voir.Location = new Point(30, 0);
        lbl_Titre_Voir.Name = "lbl_Titre_Voir";
        lbl_Titre_Voir.Size = new Size(101, 22);
        lbl_Titre_Voir.TabIndex = 1;
        lbl_Titre_Voir.Text = "Label2";
        lbl_Titre_Voir.TextAlign = ContentAlignment.MiddleLeft;
        //
        //pic_Titre_Voir
        //
        pic_Titre_Voir.BackgroundImageLayout = ImageLayout.None;
        pic_Titre_Voir.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_bas_16;
        pic_Titre_Voir.Location = new Point(1, 0);
        pic_Titre_Voir.Margin = new Padding(0, 3, 3, 3);
        pic_Titre_Voir.Name = "pic_Titre_Voir";
        pic_Titre_Voir.Size = new Size(23, 23);
        pic_Titre_Voir.SizeMode = PictureBoxSizeMode.CenterImage;
        pic_Titre_Voir.TabIndex = 0;
        pic_Titre_Voir.TabStop = false;
        //
        //btn_Close_Window
        //
        btn_Close_Window.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
        btn_Close_Window.FlatStyle = FlatStyle.System;
        btn_Close_Window.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        btn_Close_Window.ImageAlign = ContentAlignment.TopLeft;
        btn_Close_Window.Location = new Point(580, 2);
        btn_Close_Window.Margin = new Padding(0);
        btn_Close_Window.Name = "btn_Close_Window";
        btn_Close_Window.Size = new Size(20, 20);
        btn_Close_Window.TabIndex = 1;
        btn_Close_Window.Text = "X";
        btn_Close_Window.TextAlign = ContentAlignment.TopCenter;
        btn_Close_Window.UseVisualStyleBackColor = false;
        //
        //lbl_Titre
        //
        lbl_Titre.AutoSize = true;
        lbl_Titre.Location = new Point(3, 5);
        lbl_Titre.Name = "lbl_Titre";
        lbl_Titre.Size = new Size(39, 13);
        lbl_Titre.TabIndex = 0;
        lbl_Titre.Text = "Label1";
        //
        //pnl_Tools
        //
        pnl_Tools.Controls.Add(ts_Onglets);
        pnl_Tools.Controls.Add(ts_Menu);
        pnl_Tools.Dock = DockStyle.Top;
        pnl_Tools.Location = new Point(0, 23);
        pnl_Tools.Name = "pnl_Tools";
        pnl_Tools.Padding = new Padding(3, 0, 3, 0);
        pnl_Tools.Size = new Size(605, 25);
        pnl_Tools.TabIndex = 1;
        //
        //ts_Onglets
        //
        ts_Onglets.AutoSize = false;
        ts_Onglets.GripMargin = new Padding(0);
        ts_Onglets.GripStyle = ToolStripGripStyle.Hidden;
        ts_Onglets.Location = new Point(3, 25);
        ts_Onglets.Margin = new Padding(0, 0, 5, 0);
        ts_Onglets.Name = "ts_Onglets";
        ts_Onglets.Padding = new Padding(0, 0, 5, 0);
        ts_Onglets.Size = new Size(584, 25);
        ts_Onglets.TabIndex = 2;
        ts_Onglets.Visible = false;
        //
        //ts_Menu
        //
        ts_Menu.AutoSize = false;
        ts_Menu.GripMargin = new Padding(0);
        ts_Menu.GripStyle = ToolStripGripStyle.Hidden;
        ts_Menu.Items.AddRange(new ToolStripItem[] { tsb_Criteres, ToolStripSeparator4, tsb_Affiche_Liste, ToolStripSeparator5, tsb_Evidence, ToolStripSeparator1, tsb_Filtrer, ToolStripSeparator2, tsb_Premier, tsb_Precedent, tsb_Suivant, tsb_Dernier, ToolStripSeparator3, tsl_Information });
        ts_Menu.Location = new Point(3, 0);
        ts_Menu.Margin = new Padding(0, 0, 5, 0);
        ts_Menu.Name = "ts_Menu";
        ts_Menu.Padding = new Padding(0, 0, 5, 0);
        ts_Menu.Size = new Size(599, 25);
        ts_Menu.TabIndex = 0;
        //
        //tsb_Criteres
        //
        tsb_Criteres.Image = global::DirectPlanning.WinLayer.My.Resources.Images.picker;
        tsb_Criteres.ImageTransparentColor = Color.Magenta;
        tsb_Criteres.Name = "tsb_Criteres";
        tsb_Criteres.Size = new Size(138, 22);
        tsb_Criteres.Text = "Critères de recherche";
        //
        //ToolStripSeparator4
        //
        ToolStripSeparator4.Name = "ToolStripSeparator4";
        ToolStripSeparator4.Size = new Size(6, 25);
        //
        //tsb_Affiche_Liste
        //
        tsb_Affiche_Liste.Image = My.Resources.Images.valider_16;
        tsb_Affiche_Liste.ImageTransparentColor = Color.Magenta;
        tsb_Affiche_Liste.Name = "tsb_Affiche_Liste";
        tsb_Affiche_Liste.Size = new Size(69, 22);
        tsb_Affiche_Liste.Text = "Résultat";
        //
        //ToolStripSeparator5
        //
        ToolStripSeparator5.Name = "ToolStripSeparator5";
        ToolStripSeparator5.Size = new Size(6, 25);
        //
        //tsb_Evidence
        //
        tsb_Evidence.Image = global::DirectPlanning.WinLayer.My.Resources.Images.evidence_16;
        tsb_Evidence.ImageTransparentColor = Color.Magenta;
        tsb_Evidence.Name = "tsb_Evidence";
        tsb_Evidence.Size = new Size(128, 22);
        tsb_Evidence.Text = "Mettre en évidence";
        //
        //ToolStripSeparator1
        //
        ToolStripSeparator1.Name = "ToolStripSeparator1";
        ToolStripSeparator1.Size = new Size(6, 25);
        //
        //tsb_Filtrer
        //
        tsb_Filtrer.Image = My.Resources.Images.filtre_16;
        tsb_Filtrer.ImageTransparentColor = Color.Magenta;
        tsb_Filtrer.Name = "tsb_Filtrer";
        tsb_Filtrer.Size = new Size(57, 22);
        tsb_Filtrer.Text = "Filtrer";
        //
        //ToolStripSeparator2
        //
        ToolStripSeparator2.Name = "ToolStripSeparator2";
        ToolStripSeparator2.Size = new Size(6, 25);
        //
        //tsb_Premier
        //
        tsb_Premier.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsb_Premier.Image = My.Resources.Images.fleche_cercle_precedent_16;
        tsb_Premier.ImageTransparentColor = Color.Magenta;
        tsb_Premier.Name = "tsb_Premier";
        tsb_Premier.Size = new Size(23, 22);
        tsb_Premier.Text = "ToolStripButton1";
        //
        //tsb_Precedent
        //
        tsb_Precedent.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsb_Precedent.Image = My.Resources.Images.fleche_cercle_gauche_16;
        tsb_Precedent.ImageTransparentColor = Color.Magenta;
        tsb_Precedent.Name = "tsb_Precedent";
        tsb_Precedent.Size = new Size(23, 22);
        tsb_Precedent.Text = "ToolStripButton1";
        //
        //tsb_Suivant
        //
        tsb_Suivant.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsb_Suivant.Image = My.Resources.Images.fleche_cercle_droit_16;
        tsb_Suivant.ImageTransparentColor = Color.Magenta;
        tsb_Suivant.Name = "tsb_Suivant";
        tsb_Suivant.Size = new Size(23, 22);
        tsb_Suivant.Text = "ToolStripButton1";
        //
        //tsb_Dernier
        //
        tsb_Dernier.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsb_Dernier.Image = My.Resources.Images.fleche_cercle_suivant_16;
        tsb_Dernier.ImageTransparentColor = Color.Magenta;
        tsb_Dernier.Name = "tsb_Dernier";
        tsb_Dernier.Size = new Size(23, 22);
        tsb_Dernier.Text = "ToolStripButton1";
        //
        //ToolStripSeparator3
        //
        ToolStripSeparator3.Name = "ToolStripSeparator3";
        ToolStripSeparator3.Size = new Size(6, 25);
        //
        //tsl_Information
        //
        tsl_Information.Name = "tsl_Information";
        tsl_Information.Size = new Size(118, 15);
        tsl_Information.Text = "xxx éléments trouvés";
        //
        //pnl_Criteres
        //
        pnl_Criteres.Controls.Add(flp_Criteres);
        pnl_Criteres.Controls.Add(chk_Non_Planifier);
        pnl_Criteres.Controls.Add(chk_Terminer);
        pnl_Criteres.Controls.Add(chk_Planifier);
        pnl_Criteres.Controls.Add(dte_DateFin);
        pnl_Criteres.Controls.Add(chk_DateFin);
        pnl_Criteres.Controls.Add(dte_DateDebut);
        pnl_Criteres.Controls.Add(lbl_Voir_Taches);
        pnl_Criteres.Controls.Add(chk_DateDebut);
        pnl_Criteres.Dock = DockStyle.Fill;
        pnl_Criteres.Location = new Point(0, 48);
        pnl_Criteres.Name = "pnl_Criteres";
        pnl_Criteres.Size = new Size(605, 202);
        pnl_Criteres.TabIndex = 3;
        //
        //flp_Criteres
        //
        flp_Criteres.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        flp_Criteres.Location = new Point(0, 55);
        flp_Criteres.Name = "flp_Criteres";
        flp_Criteres.Size = new Size(602, 144);
        flp_Criteres.TabIndex = 9;
        //
        //chk_Non_Planifier
        //
        chk_Non_Planifier.Check_FlatStyle = FlatStyle.System;
        chk_Non_Planifier.Check_Position = ContentAlignment.MiddleCenter;
        chk_Non_Planifier.ImageList = null;
        chk_Non_Planifier.LabelAutoSize = false;
        chk_Non_Planifier.LabelText = "Non planifiées";
        chk_Non_Planifier.Location = new Point(191, 29);
        chk_Non_Planifier.Name = "chk_Non_Planifier";
        chk_Non_Planifier.Size = new Size(103, 20);
        chk_Non_Planifier.TabIndex = 8;
        //
        //chk_Terminer
        //
        chk_Terminer.Check_FlatStyle = FlatStyle.System;
        chk_Terminer.Check_Position = ContentAlignment.MiddleCenter;
        chk_Terminer.ImageList = null;
        chk_Terminer.LabelAutoSize = false;
        chk_Terminer.LabelText = "Terminées";
        chk_Terminer.Location = new Point(304, 29);
        chk_Terminer.Name = "chk_Terminer";
        chk_Terminer.Size = new Size(92, 20);
        chk_Terminer.TabIndex = 7;
        //
        //chk_Planifier
        //
        chk_Planifier.Check_FlatStyle = FlatStyle.System;
        chk_Planifier.Check_Position = ContentAlignment.MiddleCenter;
        chk_Planifier.ImageList = null;
        chk_Planifier.LabelAutoSize = false;
        chk_Planifier.LabelText = "Planifiées";
        chk_Planifier.Location = new Point(101, 29);
        chk_Planifier.Name = "chk_Planifier";
        chk_Planifier.Size = new Size(81, 20);
        chk_Planifier.TabIndex = 6;
        //
        //dte_DateFin
        //
        dte_DateFin.Creneau = (short)30;
        dte_DateFin.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dte_DateFin.Location = new Point(351, 3);
        dte_DateFin.Name = "dte_DateFin";
        dte_DateFin.Size = new Size(108, 20);
        dte_DateFin.TabIndex = 4;
        dte_DateFin.TimeBtnVisible = true;
        //
        //chk_DateFin
        //
        chk_DateFin.Check_FlatStyle = FlatStyle.System;
        chk_DateFin.Check_Position = ContentAlignment.MiddleCenter;
        chk_DateFin.ImageList = null;
        chk_DateFin.LabelAutoSize = false;
        chk_DateFin.LabelText = "au :";
        chk_DateFin.Location = new Point(304, 3);
        chk_DateFin.Name = "chk_DateFin";
        chk_DateFin.Size = new Size(54, 20);
        chk_DateFin.TabIndex = 3;
        //
        //dte_DateDebut
        //
        dte_DateDebut.Creneau = (short)30;
        dte_DateDebut.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        dte_DateDebut.Location = new Point(159, 3);
        dte_DateDebut.Name = "dte_DateDebut";
        dte_DateDebut.Size = new Size(103, 20);
        dte_DateDebut.TabIndex = 2;
        dte_DateDebut.TimeBtnVisible = true;
        //
        //lbl_Voir_Taches
        //
        lbl_Voir_Taches.AutoSize = true;
        lbl_Voir_Taches.Location = new Point(6, 6);
        lbl_Voir_Taches.Name = "lbl_Voir_Taches";
        lbl_Voir_Taches.Size = new Size(82, 13);
        lbl_Voir_Taches.TabIndex = 1;
        lbl_Voir_Taches.Text = "Voir les tâches :";
        //
        //chk_DateDebut
        //
        chk_DateDebut.Check_FlatStyle = FlatStyle.System;
        chk_DateDebut.Check_Position = ContentAlignment.MiddleCenter;
        chk_DateDebut.ImageList = null;
        chk_DateDebut.LabelAutoSize = false;
        chk_DateDebut.LabelText = "du :";
        chk_DateDebut.Location = new Point(101, 3);
        chk_DateDebut.Name = "chk_DateDebut";
        chk_DateDebut.Size = new Size(59, 20);
        chk_DateDebut.TabIndex = 0;
        //
        //pnl_Liste_Grille
        //
        pnl_Liste_Grille.Controls.Add(gri_Liste);
        pnl_Liste_Grille.Dock = DockStyle.Fill;
        pnl_Liste_Grille.Location = new Point(0, 48);
        pnl_Liste_Grille.Name = "pnl_Liste_Grille";
        pnl_Liste_Grille.Padding = new Padding(3, 0, 3, 3);
        pnl_Liste_Grille.Size = new Size(605, 202);
        pnl_Liste_Grille.TabIndex = 0;
        //
        //gri_Liste
        //
        gri_Liste.ActivateColumnSelectionOnClick = false;
        gri_Liste.ActivateEnhancedCopyMode = false;
        gri_Liste.ActiveDropBefore = false;
        gri_Liste.AllowDrop = true;
        gri_Liste.AllowGridManageCopyPasteCut = false;
        gri_Liste.AllowGridManageHeaderRightClick = true;
        gri_Liste.AllowUserToAddRows = false;
        gri_Liste.AllowUserToChangeEditionMode = false;
        gri_Liste.AllowUserToDeleteRows = false;
        gri_Liste.AllowUserToDragRowHeaders = true;
        gri_Liste.AllowUserToOrderColumns = true;
        gri_Liste.AllowUserToResizeRows = false;
        gri_Liste.AutomaticSelectionOnRightClick = false;
        gri_Liste.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        gri_Liste.BreakSumPrinted = false;
        gri_Liste.CellBorderStyle = DataGridViewCellBorderStyle.None;
        gri_Liste.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        gri_Liste.DataGridViewSumBar = null;
        gri_Liste.Datasource = null;
        gri_Liste.DisplayCopyOriginCell = false;
        gri_Liste.Dock = DockStyle.Fill;
        gri_Liste.DropAfterLineColor = Color.FromArgb(255, 0, 0);
        gri_Liste.DropBeforeLineColor = Color.FromArgb(0, 255, 0);
        gri_Liste.EditMode = DataGridViewEditMode.EditProgrammatically;
        gri_Liste.Export_Sum_Values = false;
        gri_Liste.ExportZeroValueVisible = true;
        gri_Liste.FilterBar = null;
        gri_Liste.FirstDisplayedScrollingRowIndex = -1;
        gri_Liste.FrozenSeparationLineColor = Color.Blue;
        gri_Liste.FrozenSeparationLineWidth = (short)2;
        gri_Liste.Location = new Point(3, 0);
        gri_Liste.Name = "gri_Liste";
        gri_Liste.PermanentFilter = "";
        gri_Liste.PrintRowHeaders = true;
        gri_Liste.ReadOnly = true;
        gri_Liste.ReportSumPrinted = false;
        argGridRow.Copied = false;
        argHeaderCell.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
        argHeaderCell.BorderColor = Color.Black;
        argHeaderCell.BorderStyle = DataGridViewCellBorderStyle.None;
        argHeaderCell.ErrorText = "";
        argHeaderCell.Style = argInheritedCellStyle;
        argHeaderCell.Value = null;
        argHeaderCell.ValueType = typeof(object);
        argGridRow.HeaderCell = argHeaderCell;
        gri_Liste.RowTemplate = argGridRow;
        gri_Liste.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        gri_Liste.SeuilBasculeBeforeAfter = (short)50;
        gri_Liste.ShowFrozenSeparationLine = true;
        gri_Liste.Size = new Size(599, 199);
        gri_Liste.SortString = "";
        gri_Liste.TabIndex = 0;
        gri_Liste.TitleFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        //
        //pnl_Liste
        //
        pnl_Liste.Dock = DockStyle.Fill;
        pnl_Liste.Location = new Point(0, 0);
        pnl_Liste.Name = "pnl_Liste";
        pnl_Liste.Size = new Size(605, 250);
        pnl_Liste.TabIndex = 4;
        //
        //frm_Localiseur
        //
        AutoScaleDimensions = new SizeF(6.0f, 13.0f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(605, 250);
        Controls.Add(pnl_Liste_Grille);
        Controls.Add(pnl_Criteres);
        Controls.Add(pnl_Tools);
        Controls.Add(pnl_Titre);
        Controls.Add(pnl_Liste);
        FormBorderStyle = FormBorderStyle.None;
        KeyPreview = true;
        MinimumSize = new Size(605, 50);
        Name = "frm_Localiseur";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Text = "xxx Gamme courante (Ctrl+G)";
        TopMost = true;
        pnl_Titre.ResumeLayout(false);
        pnl_Titre.PerformLayout();
        pnl_Titre_Voir.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)pic_Titre_Voir).EndInit();
        pnl_Tools.ResumeLayout(false);
        ts_Menu.ResumeLayout(false);
        ts_Menu.PerformLayout();
        pnl_Criteres.ResumeLayout(false);
        pnl_Criteres.PerformLayout();
        pnl_Liste_Grille.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
        FormClosing += frm_Localisateur_FormClosing;
        KeyUp += frm_Localisateur_KeyUp;
        MouseMove += frm_Gamme_Courante_MouseMove;
        MouseUp += frm_Localiseur_MouseUp;
        KeyDown += frm_Localisateur_KeyDown;
        MouseDown += frm_Localiseur_MouseDown;
        MouseHover += frm_Localiseur_MouseHover;
        ResumeLayout(false);
    }
}
