using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierRessouces : Form
    {

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrierRessouces));
            pan_Haut = new Panel();
            pan_Annee = new Panel();
            btn_Annee_Suiv = new Button();
            btn_Annee_Suiv.Click += new EventHandler(btn_Annee_Suiv_Click);
            lbl_Annee = new Label();
            txt_Annee = new TextBox();
            txt_Annee.KeyDown += new KeyEventHandler(txt_Annee_KeyDown);
            txt_Annee.Validating += new System.ComponentModel.CancelEventHandler(txt_Annee_Validating);
            txt_Annee.Validated += new EventHandler(txt_Annee_Validated);
            btn_Annee_Prec = new Button();
            btn_Annee_Prec.Click += new EventHandler(btn_Annee_Prec_Click);
            tsm_Principal = new ToolStrip();
            tsb_Selection_Periode = new ToolStripDropDownButton();
            tsb_Selection_Periode.Click += new EventHandler(tsb_Selection_Periode_Click);
            tsb_Selection_Machine = new ToolStripDropDownButton();
            tsb_Selection_Machine.Click += new EventHandler(tsb_Selection_Machine_Click);
            tsb_Legende = new ToolStripButton();
            tsb_Legende.Click += new EventHandler(tsb_Legende_Click);
            tsb_Jour_Feries = new ToolStripButton();
            tsb_Jour_Feries.Click += new EventHandler(tsb_Jour_Feries_Click);
            tsb_Semaines_Type = new ToolStripButton();
            tsb_Semaines_Type.Click += new EventHandler(tsb_Semaines_Type_Click);
            tsb_Jours_Type = new ToolStripButton();
            tsb_Jours_Type.Click += new EventHandler(tsb_Jours_Type_Click);
            tss_Separateur2 = new ToolStripSeparator();
            tsb_Effacer = new ToolStripButton();
            tsb_Effacer.Click += new EventHandler(tsb_Effacer_Click);
            tsb_Coller = new ToolStripButton();
            tsb_Coller.Click += new EventHandler(tsb_Coller_Click);
            tsb_Copier = new ToolStripButton();
            tsb_Copier.Click += new EventHandler(tsb_Copier_Click);
            tss_Separateur1 = new ToolStripSeparator();
            btn_ts_Actions_Export = new ToolStripSplitButton();
            btn_ts_Actions_Export.ButtonClick += new EventHandler(btn_ts_Actions_Export_ButtonClick);
            tsb_Imprimer = new ToolStripButton();
            tsb_Imprimer.Click += new EventHandler(tsb_Imprimer_Click);
            tsb_Apercu = new ToolStripButton();
            tsb_Apercu.Click += new EventHandler(tsb_Apercu_Click);
            pan_Detail = new Panel();
            pan_Detail_Jours = new Panel();
            lbl_Legende = new Label();
            pan_Legende_Exception = new Panel();
            lbl_Legende_Exception = new Label();
            pan_Legende_Impose = new Panel();
            lbl_Legende_Impose = new Label();
            pan_Legende_Herite = new Panel();
            lbl_Legende_Herite = new Label();
            pic_Jour_7_Efface = new PictureBox();
            pic_Jour_7_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_7_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_6_Efface = new PictureBox();
            pic_Jour_6_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_6_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_5_Efface = new PictureBox();
            pic_Jour_5_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_5_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_7_Modif = new PictureBox();
            pic_Jour_7_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_7_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_6_Modif = new PictureBox();
            pic_Jour_6_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_6_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_5_Modif = new PictureBox();
            pic_Jour_5_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_5_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_4_Efface = new PictureBox();
            pic_Jour_4_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_4_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_3_Efface = new PictureBox();
            pic_Jour_3_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_3_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_2_Efface = new PictureBox();
            pic_Jour_2_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_2_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_1_Efface = new PictureBox();
            pic_Jour_1_Efface.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_1_Efface.Click += new EventHandler(pic_Jour_Efface_Click);
            pic_Jour_4_Modif = new PictureBox();
            pic_Jour_4_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_4_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_3_Modif = new PictureBox();
            pic_Jour_3_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_3_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_2_Modif = new PictureBox();
            pic_Jour_2_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_2_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            pic_Jour_1_Modif = new PictureBox();
            pic_Jour_1_Modif.MouseHover += new EventHandler(pic_MouseHover);
            pic_Jour_1_Modif.Click += new EventHandler(pic_Jour_Modif_Click);
            txt_Jour_1 = new VSTextBox();
            txt_Jour_1.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_1.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_2 = new VSTextBox();
            txt_Jour_2.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_2.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_3 = new VSTextBox();
            txt_Jour_3.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_3.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_4 = new VSTextBox();
            txt_Jour_4.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_4.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_5 = new VSTextBox();
            txt_Jour_5.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_5.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_6 = new VSTextBox();
            txt_Jour_6.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_6.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            txt_Jour_7 = new VSTextBox();
            txt_Jour_7.RightButtonClick += new EventHandler(txt_Jour_RightButtonClick);
            txt_Jour_7.LeftButtonClick += new EventHandler(txt_Jour_LeftButtonClick);
            lbl_Jour_7 = new Label();
            lbl_Jour_6 = new Label();
            lbl_Jour_5 = new Label();
            lbl_Jour_4 = new Label();
            lbl_Jour_3 = new Label();
            lbl_Jour_2 = new Label();
            lbl_Jour_1 = new Label();
            pan_Selection_Multiple = new Panel();
            lbl_Selection_Multiple = new Label();
            pan_Detail_Semaines = new Panel();
            pic_Efface_Semaine_Annuelle = new PictureBox();
            pic_Efface_Semaine_Annuelle.Click += new EventHandler(pic_Efface_Semaine_Annuelle_Click);
            txt_Alerte = new VSTextBox();
            pic_Semaine_Hebdo_Efface = new PictureBox();
            pic_Semaine_Hebdo_Efface.Click += new EventHandler(pic_Semaine_Hebdo_Efface_Click);
            pic_Semaine_Hebdo_Efface.MouseHover += new EventHandler(pic_MouseHover);
            lbl_Periode_Calendrier = new Label();
            lbl_Nom_Calendrier = new Label();
            txt_Semaine_Hebdo = new VSTextBox();
            txt_Semaine_Hebdo.RightButtonClick += new EventHandler(txt_Semaine_Hebdo_RightButtonClick);
            txt_Semaine_Hebdo.LeftButtonClick += new EventHandler(txt_Semaine_Hebdo_LeftButtonClick);
            txt_Semaine_Annuelle = new VSTextBox();
            txt_Semaine_Annuelle.LeftButtonClick += new EventHandler(txt_Semaine_Annuelle_LeftButtonClick);
            txt_Semaine_Annuelle.RightButtonClick += new EventHandler(txt_Semaine_Annuelle_RightButtonClick);
            btn_Affiche_Masque_Detail = new Button();
            btn_Affiche_Masque_Detail.Click += new EventHandler(btn_Affiche_Masque_Detail_Click);
            pan_Bas = new Panel();
            btn_Fermer = new Button();
            btn_Fermer.Click += new EventHandler(btn_Fermer_Click);
            gri_Calendrier = new VSDataGridView();
            gri_Calendrier.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(gri_Calendrier_CellBeginEdit);
            gri_Calendrier.UserQueryCopy += new VSDataGridView.UserQueryCopyEventHandler(gri_Calendrier_UserQueryCopy);
            gri_Calendrier.UserQueryPaste += new VSDataGridView.UserQueryPasteEventHandler(gri_Calendrier_UserQueryPaste);
            gri_Calendrier.UserQueryRedo += new VSDataGridView.UserQueryRedoEventHandler(gri_Calendrier_UserQueryRedo);
            gri_Calendrier.UserQueryUndo += new VSDataGridView.UserQueryUndoEventHandler(gri_Calendrier_UserQueryUndo);
            gri_Calendrier.CellFormating += new VSDataGridView.CellFormatingEventHandler(gri_Calendrier_CellFormating);
            gri_Calendrier.CellHeaderFormating += new VSDataGridView.CellHeaderFormatingEventHandler(gri_Calendrier_CellHeaderFormating);
            gri_Calendrier.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(gri_Calendrier_CellValueChanged);
            gri_Calendrier.ContextMenuShow += new VSDataGridView.ContextMenuShowEventHandler(gri_Calendrier_ContextMenuShow);
            gri_Calendrier.SelectionChanged += new EventHandler(gri_Calendrier_SelectionChanged);
            gri_Calendrier.ProcessingStep += new CalreVo.Controls.VSProcessingStepEventHandler(gri_Calendrier_ProcessingStep);
            gri_Calendrier.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(gri_Calendrier_CellFormatting);
            gri_Calendrier.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(gri_Calendrier_CellEnter);
            PrintDocument1 = new System.Drawing.Printing.PrintDocument();
            PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintDocument1_PrintPage);
            pan_Haut.SuspendLayout();
            pan_Annee.SuspendLayout();
            tsm_Principal.SuspendLayout();
            pan_Detail.SuspendLayout();
            pan_Detail_Jours.SuspendLayout();
            pan_Legende_Exception.SuspendLayout();
            pan_Legende_Impose.SuspendLayout();
            pan_Legende_Herite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_7_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_6_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_5_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_7_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_6_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_5_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_4_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_3_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_2_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_1_Efface).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_4_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_3_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_2_Modif).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_1_Modif).BeginInit();
            pan_Selection_Multiple.SuspendLayout();
            pan_Detail_Semaines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Efface_Semaine_Annuelle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_Semaine_Hebdo_Efface).BeginInit();
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Calendrier).BeginInit();
            SuspendLayout();
            // 
            // pan_Haut
            // 
            pan_Haut.Controls.Add(pan_Annee);
            pan_Haut.Dock = DockStyle.Top;
            pan_Haut.Location = new System.Drawing.Point(0, 0);
            pan_Haut.Name = "pan_Haut";
            pan_Haut.Size = new System.Drawing.Size(1197, 55);
            pan_Haut.TabIndex = 0;
            // 
            // pan_Annee
            // 
            pan_Annee.Controls.Add(btn_Annee_Suiv);
            pan_Annee.Controls.Add(lbl_Annee);
            pan_Annee.Controls.Add(txt_Annee);
            pan_Annee.Controls.Add(btn_Annee_Prec);
            pan_Annee.Location = new System.Drawing.Point(467, 12);
            pan_Annee.Name = "pan_Annee";
            pan_Annee.Size = new System.Drawing.Size(293, 29);
            pan_Annee.TabIndex = 0;
            // 
            // btn_Annee_Suiv
            // 
            btn_Annee_Suiv.Image = My.Resources.Images.fleche_droite_16;
            btn_Annee_Suiv.Location = new System.Drawing.Point(228, 3);
            btn_Annee_Suiv.Name = "btn_Annee_Suiv";
            btn_Annee_Suiv.Size = new System.Drawing.Size(50, 23);
            btn_Annee_Suiv.TabIndex = 2;
            btn_Annee_Suiv.UseVisualStyleBackColor = true;
            // 
            // lbl_Annee
            // 
            lbl_Annee.AutoSize = true;
            lbl_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Annee.Location = new System.Drawing.Point(14, 6);
            lbl_Annee.Name = "lbl_Annee";
            lbl_Annee.Size = new System.Drawing.Size(61, 16);
            lbl_Annee.TabIndex = 3;
            lbl_Annee.Text = "Annee x :";
            // 
            // txt_Annee
            // 
            txt_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txt_Annee.Location = new System.Drawing.Point(137, 4);
            txt_Annee.Name = "txt_Annee";
            txt_Annee.Size = new System.Drawing.Size(85, 22);
            txt_Annee.TabIndex = 1;
            txt_Annee.TextAlign = HorizontalAlignment.Center;
            // 
            // btn_Annee_Prec
            // 
            btn_Annee_Prec.Image = My.Resources.Images.fleche_gauche_16;
            btn_Annee_Prec.Location = new System.Drawing.Point(82, 3);
            btn_Annee_Prec.Name = "btn_Annee_Prec";
            btn_Annee_Prec.Size = new System.Drawing.Size(50, 23);
            btn_Annee_Prec.TabIndex = 0;
            btn_Annee_Prec.UseVisualStyleBackColor = true;
            // 
            // tsm_Principal
            // 
            tsm_Principal.Items.AddRange(new ToolStripItem[] { tsb_Selection_Periode, tsb_Selection_Machine, tsb_Legende, tsb_Jour_Feries, tsb_Semaines_Type, tsb_Jours_Type, tss_Separateur2, tsb_Effacer, tsb_Coller, tsb_Copier, tss_Separateur1, btn_ts_Actions_Export, tsb_Imprimer, tsb_Apercu });
            tsm_Principal.Location = new System.Drawing.Point(0, 55);
            tsm_Principal.Name = "tsm_Principal";
            tsm_Principal.Size = new System.Drawing.Size(1197, 25);
            tsm_Principal.TabIndex = 1;
            tsm_Principal.Text = "ToolStrip1";
            // 
            // tsb_Selection_Periode
            // 
            tsb_Selection_Periode.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Selection_Periode.Name = "tsb_Selection_Periode";
            tsb_Selection_Periode.Size = new System.Drawing.Size(120, 22);
            tsb_Selection_Periode.Text = "Sélection période x";
            // 
            // tsb_Selection_Machine
            // 
            tsb_Selection_Machine.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Selection_Machine.Name = "tsb_Selection_Machine";
            tsb_Selection_Machine.Size = new System.Drawing.Size(126, 22);
            tsb_Selection_Machine.Text = "Selection machine x";
            // 
            // tsb_Legende
            // 
            tsb_Legende.Alignment = ToolStripItemAlignment.Right;
            tsb_Legende.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Legende.Image = My.Resources.Images.interro_simple_16;
            tsb_Legende.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Legende.Name = "tsb_Legende";
            tsb_Legende.Size = new System.Drawing.Size(23, 22);
            tsb_Legende.Text = "ToolStripButton1";
            // 
            // tsb_Jour_Feries
            // 
            tsb_Jour_Feries.Alignment = ToolStripItemAlignment.Right;
            tsb_Jour_Feries.Image = My.Resources.Images.cal_ferie_16;
            tsb_Jour_Feries.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Jour_Feries.Name = "tsb_Jour_Feries";
            tsb_Jour_Feries.Size = new System.Drawing.Size(96, 22);
            tsb_Jour_Feries.Text = "Jours Fériés x";
            // 
            // tsb_Semaines_Type
            // 
            tsb_Semaines_Type.Alignment = ToolStripItemAlignment.Right;
            tsb_Semaines_Type.Image = My.Resources.Images.cal_semaine_type_16;
            tsb_Semaines_Type.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Semaines_Type.Name = "tsb_Semaines_Type";
            tsb_Semaines_Type.Size = new System.Drawing.Size(118, 22);
            tsb_Semaines_Type.Text = "Semaines Types x";
            // 
            // tsb_Jours_Type
            // 
            tsb_Jours_Type.Alignment = ToolStripItemAlignment.Right;
            tsb_Jours_Type.Image = My.Resources.Images.cal_jour_type_16;
            tsb_Jours_Type.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Jours_Type.Name = "tsb_Jours_Type";
            tsb_Jours_Type.Size = new System.Drawing.Size(94, 22);
            tsb_Jours_Type.Text = "Jours types x";
            // 
            // tss_Separateur2
            // 
            tss_Separateur2.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur2.Name = "tss_Separateur2";
            tss_Separateur2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_Effacer
            // 
            tsb_Effacer.Alignment = ToolStripItemAlignment.Right;
            tsb_Effacer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Effacer.Image = My.Resources.Images.fichier_supprime_16;
            tsb_Effacer.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Effacer.Name = "tsb_Effacer";
            tsb_Effacer.Size = new System.Drawing.Size(23, 22);
            tsb_Effacer.Text = "xxx";
            // 
            // tsb_Coller
            // 
            tsb_Coller.Alignment = ToolStripItemAlignment.Right;
            tsb_Coller.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Coller.Enabled = false;
            tsb_Coller.Image = My.Resources.Images.fichier_coller_16;
            tsb_Coller.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Coller.Name = "tsb_Coller";
            tsb_Coller.Size = new System.Drawing.Size(23, 22);
            tsb_Coller.Text = "xxx";
            // 
            // tsb_Copier
            // 
            tsb_Copier.Alignment = ToolStripItemAlignment.Right;
            tsb_Copier.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Copier.Image = My.Resources.Images.fichier_dupliquer_16;
            tsb_Copier.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Copier.Name = "tsb_Copier";
            tsb_Copier.Size = new System.Drawing.Size(23, 22);
            tsb_Copier.Text = "xxx";
            // 
            // tss_Separateur1
            // 
            tss_Separateur1.Alignment = ToolStripItemAlignment.Right;
            tss_Separateur1.Name = "tss_Separateur1";
            tss_Separateur1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_ts_Actions_Export
            // 
            btn_ts_Actions_Export.Alignment = ToolStripItemAlignment.Right;
            btn_ts_Actions_Export.Image = (System.Drawing.Image)resources.GetObject("btn_ts_Actions_Export.Image");
            btn_ts_Actions_Export.ImageTransparentColor = System.Drawing.Color.Magenta;
            btn_ts_Actions_Export.Name = "btn_ts_Actions_Export";
            btn_ts_Actions_Export.Size = new System.Drawing.Size(60, 22);
            btn_ts_Actions_Export.Text = "XXX";
            // 
            // tsb_Imprimer
            // 
            tsb_Imprimer.Alignment = ToolStripItemAlignment.Right;
            tsb_Imprimer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Imprimer.Image = My.Resources.Images.imprimante_16;
            tsb_Imprimer.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Imprimer.Name = "tsb_Imprimer";
            tsb_Imprimer.Size = new System.Drawing.Size(23, 22);
            tsb_Imprimer.Text = "xxx";
            // 
            // tsb_Apercu
            // 
            tsb_Apercu.Alignment = ToolStripItemAlignment.Right;
            tsb_Apercu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb_Apercu.Image = My.Resources.Images.apercu_16;
            tsb_Apercu.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsb_Apercu.Name = "tsb_Apercu";
            tsb_Apercu.Size = new System.Drawing.Size(23, 22);
            tsb_Apercu.Text = "xxx";
            // 
            // pan_Detail
            // 
            pan_Detail.AutoSize = true;
            pan_Detail.Controls.Add(pan_Detail_Jours);
            pan_Detail.Controls.Add(pan_Detail_Semaines);
            pan_Detail.Dock = DockStyle.Bottom;
            pan_Detail.Location = new System.Drawing.Point(0, 510);
            pan_Detail.Name = "pan_Detail";
            pan_Detail.Size = new System.Drawing.Size(1197, 166);
            pan_Detail.TabIndex = 3;
            // 
            // pan_Detail_Jours
            // 
            pan_Detail_Jours.Controls.Add(lbl_Legende);
            pan_Detail_Jours.Controls.Add(pan_Legende_Exception);
            pan_Detail_Jours.Controls.Add(pan_Legende_Impose);
            pan_Detail_Jours.Controls.Add(pan_Legende_Herite);
            pan_Detail_Jours.Controls.Add(pic_Jour_7_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_6_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_5_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_7_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_6_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_5_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_4_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_3_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_2_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_1_Efface);
            pan_Detail_Jours.Controls.Add(pic_Jour_4_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_3_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_2_Modif);
            pan_Detail_Jours.Controls.Add(pic_Jour_1_Modif);
            pan_Detail_Jours.Controls.Add(txt_Jour_1);
            pan_Detail_Jours.Controls.Add(txt_Jour_2);
            pan_Detail_Jours.Controls.Add(txt_Jour_3);
            pan_Detail_Jours.Controls.Add(txt_Jour_4);
            pan_Detail_Jours.Controls.Add(txt_Jour_5);
            pan_Detail_Jours.Controls.Add(txt_Jour_6);
            pan_Detail_Jours.Controls.Add(txt_Jour_7);
            pan_Detail_Jours.Controls.Add(lbl_Jour_7);
            pan_Detail_Jours.Controls.Add(lbl_Jour_6);
            pan_Detail_Jours.Controls.Add(lbl_Jour_5);
            pan_Detail_Jours.Controls.Add(lbl_Jour_4);
            pan_Detail_Jours.Controls.Add(lbl_Jour_3);
            pan_Detail_Jours.Controls.Add(lbl_Jour_2);
            pan_Detail_Jours.Controls.Add(lbl_Jour_1);
            pan_Detail_Jours.Controls.Add(pan_Selection_Multiple);
            pan_Detail_Jours.Dock = DockStyle.Bottom;
            pan_Detail_Jours.Location = new System.Drawing.Point(0, 53);
            pan_Detail_Jours.Name = "pan_Detail_Jours";
            pan_Detail_Jours.Size = new System.Drawing.Size(1197, 113);
            pan_Detail_Jours.TabIndex = 1;
            // 
            // lbl_Legende
            // 
            lbl_Legende.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lbl_Legende.AutoSize = true;
            lbl_Legende.Location = new System.Drawing.Point(1062, 15);
            lbl_Legende.Name = "lbl_Legende";
            lbl_Legende.Size = new System.Drawing.Size(39, 13);
            lbl_Legende.TabIndex = 26;
            lbl_Legende.Text = "Label1";
            // 
            // pan_Legende_Exception
            // 
            pan_Legende_Exception.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Exception.BackColor = System.Drawing.Color.MistyRose;
            pan_Legende_Exception.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Exception.Controls.Add(lbl_Legende_Exception);
            pan_Legende_Exception.Location = new System.Drawing.Point(1065, 85);
            pan_Legende_Exception.Name = "pan_Legende_Exception";
            pan_Legende_Exception.Size = new System.Drawing.Size(124, 22);
            pan_Legende_Exception.TabIndex = 25;
            // 
            // lbl_Legende_Exception
            // 
            lbl_Legende_Exception.AutoSize = true;
            lbl_Legende_Exception.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Legende_Exception.Location = new System.Drawing.Point(4, 4);
            lbl_Legende_Exception.Name = "lbl_Legende_Exception";
            lbl_Legende_Exception.Size = new System.Drawing.Size(45, 13);
            lbl_Legende_Exception.TabIndex = 0;
            lbl_Legende_Exception.Text = "Label5";
            // 
            // pan_Legende_Impose
            // 
            pan_Legende_Impose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Impose.BackColor = System.Drawing.Color.LemonChiffon;
            pan_Legende_Impose.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Impose.Controls.Add(lbl_Legende_Impose);
            pan_Legende_Impose.Location = new System.Drawing.Point(1065, 59);
            pan_Legende_Impose.Name = "pan_Legende_Impose";
            pan_Legende_Impose.Size = new System.Drawing.Size(124, 22);
            pan_Legende_Impose.TabIndex = 25;
            // 
            // lbl_Legende_Impose
            // 
            lbl_Legende_Impose.AutoSize = true;
            lbl_Legende_Impose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Legende_Impose.Location = new System.Drawing.Point(4, 4);
            lbl_Legende_Impose.Name = "lbl_Legende_Impose";
            lbl_Legende_Impose.Size = new System.Drawing.Size(45, 13);
            lbl_Legende_Impose.TabIndex = 0;
            lbl_Legende_Impose.Text = "Label4";
            // 
            // pan_Legende_Herite
            // 
            pan_Legende_Herite.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            pan_Legende_Herite.BackColor = System.Drawing.Color.White;
            pan_Legende_Herite.BorderStyle = BorderStyle.FixedSingle;
            pan_Legende_Herite.Controls.Add(lbl_Legende_Herite);
            pan_Legende_Herite.Location = new System.Drawing.Point(1065, 33);
            pan_Legende_Herite.Name = "pan_Legende_Herite";
            pan_Legende_Herite.Size = new System.Drawing.Size(124, 22);
            pan_Legende_Herite.TabIndex = 24;
            // 
            // lbl_Legende_Herite
            // 
            lbl_Legende_Herite.AutoSize = true;
            lbl_Legende_Herite.ForeColor = System.Drawing.Color.DarkGray;
            lbl_Legende_Herite.Location = new System.Drawing.Point(3, 4);
            lbl_Legende_Herite.Name = "lbl_Legende_Herite";
            lbl_Legende_Herite.Size = new System.Drawing.Size(39, 13);
            lbl_Legende_Herite.TabIndex = 0;
            lbl_Legende_Herite.Text = "Label3";
            // 
            // pic_Jour_7_Efface
            // 
            pic_Jour_7_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_7_Efface.Location = new System.Drawing.Point(1035, 86);
            pic_Jour_7_Efface.Name = "pic_Jour_7_Efface";
            pic_Jour_7_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_7_Efface.TabIndex = 23;
            pic_Jour_7_Efface.TabStop = false;
            pic_Jour_7_Efface.Tag = 7;
            // 
            // pic_Jour_6_Efface
            // 
            pic_Jour_6_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_6_Efface.Location = new System.Drawing.Point(1035, 60);
            pic_Jour_6_Efface.Name = "pic_Jour_6_Efface";
            pic_Jour_6_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_6_Efface.TabIndex = 22;
            pic_Jour_6_Efface.TabStop = false;
            pic_Jour_6_Efface.Tag = 6;
            // 
            // pic_Jour_5_Efface
            // 
            pic_Jour_5_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_5_Efface.Location = new System.Drawing.Point(1035, 34);
            pic_Jour_5_Efface.Name = "pic_Jour_5_Efface";
            pic_Jour_5_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_5_Efface.TabIndex = 21;
            pic_Jour_5_Efface.TabStop = false;
            pic_Jour_5_Efface.Tag = 5;
            // 
            // pic_Jour_7_Modif
            // 
            pic_Jour_7_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_7_Modif.Image");
            pic_Jour_7_Modif.Location = new System.Drawing.Point(1013, 86);
            pic_Jour_7_Modif.Name = "pic_Jour_7_Modif";
            pic_Jour_7_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_7_Modif.TabIndex = 20;
            pic_Jour_7_Modif.TabStop = false;
            pic_Jour_7_Modif.Tag = 7;
            // 
            // pic_Jour_6_Modif
            // 
            pic_Jour_6_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_6_Modif.Image");
            pic_Jour_6_Modif.Location = new System.Drawing.Point(1013, 60);
            pic_Jour_6_Modif.Name = "pic_Jour_6_Modif";
            pic_Jour_6_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_6_Modif.TabIndex = 19;
            pic_Jour_6_Modif.TabStop = false;
            pic_Jour_6_Modif.Tag = 6;
            // 
            // pic_Jour_5_Modif
            // 
            pic_Jour_5_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_5_Modif.Image");
            pic_Jour_5_Modif.Location = new System.Drawing.Point(1013, 34);
            pic_Jour_5_Modif.Name = "pic_Jour_5_Modif";
            pic_Jour_5_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_5_Modif.TabIndex = 18;
            pic_Jour_5_Modif.TabStop = false;
            pic_Jour_5_Modif.Tag = 5;
            // 
            // pic_Jour_4_Efface
            // 
            pic_Jour_4_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_4_Efface.Location = new System.Drawing.Point(496, 86);
            pic_Jour_4_Efface.Name = "pic_Jour_4_Efface";
            pic_Jour_4_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_4_Efface.TabIndex = 17;
            pic_Jour_4_Efface.TabStop = false;
            pic_Jour_4_Efface.Tag = 4;
            // 
            // pic_Jour_3_Efface
            // 
            pic_Jour_3_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_3_Efface.Location = new System.Drawing.Point(496, 60);
            pic_Jour_3_Efface.Name = "pic_Jour_3_Efface";
            pic_Jour_3_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_3_Efface.TabIndex = 16;
            pic_Jour_3_Efface.TabStop = false;
            pic_Jour_3_Efface.Tag = 3;
            // 
            // pic_Jour_2_Efface
            // 
            pic_Jour_2_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_2_Efface.Location = new System.Drawing.Point(496, 34);
            pic_Jour_2_Efface.Name = "pic_Jour_2_Efface";
            pic_Jour_2_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_2_Efface.TabIndex = 15;
            pic_Jour_2_Efface.TabStop = false;
            pic_Jour_2_Efface.Tag = 2;
            // 
            // pic_Jour_1_Efface
            // 
            pic_Jour_1_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Jour_1_Efface.Location = new System.Drawing.Point(496, 8);
            pic_Jour_1_Efface.Name = "pic_Jour_1_Efface";
            pic_Jour_1_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Jour_1_Efface.TabIndex = 14;
            pic_Jour_1_Efface.TabStop = false;
            pic_Jour_1_Efface.Tag = 1;
            // 
            // pic_Jour_4_Modif
            // 
            pic_Jour_4_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_4_Modif.Image");
            pic_Jour_4_Modif.Location = new System.Drawing.Point(474, 86);
            pic_Jour_4_Modif.Name = "pic_Jour_4_Modif";
            pic_Jour_4_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_4_Modif.TabIndex = 13;
            pic_Jour_4_Modif.TabStop = false;
            pic_Jour_4_Modif.Tag = 4;
            // 
            // pic_Jour_3_Modif
            // 
            pic_Jour_3_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_3_Modif.Image");
            pic_Jour_3_Modif.Location = new System.Drawing.Point(474, 60);
            pic_Jour_3_Modif.Name = "pic_Jour_3_Modif";
            pic_Jour_3_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_3_Modif.TabIndex = 12;
            pic_Jour_3_Modif.TabStop = false;
            pic_Jour_3_Modif.Tag = 3;
            // 
            // pic_Jour_2_Modif
            // 
            pic_Jour_2_Modif.Image = (System.Drawing.Image)resources.GetObject("pic_Jour_2_Modif.Image");
            pic_Jour_2_Modif.Location = new System.Drawing.Point(474, 34);
            pic_Jour_2_Modif.Name = "pic_Jour_2_Modif";
            pic_Jour_2_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_2_Modif.TabIndex = 11;
            pic_Jour_2_Modif.TabStop = false;
            pic_Jour_2_Modif.Tag = 2;
            // 
            // pic_Jour_1_Modif
            // 
            pic_Jour_1_Modif.Image = My.Resources.Images.data_modifier16;
            pic_Jour_1_Modif.Location = new System.Drawing.Point(474, 8);
            pic_Jour_1_Modif.Name = "pic_Jour_1_Modif";
            pic_Jour_1_Modif.Size = new System.Drawing.Size(16, 16);
            pic_Jour_1_Modif.TabIndex = 10;
            pic_Jour_1_Modif.TabStop = false;
            pic_Jour_1_Modif.Tag = 1;
            // 
            // txt_Jour_1
            // 
            txt_Jour_1.Autoscaling = true;
            txt_Jour_1.BoxWidth = 200;
            txt_Jour_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_1.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_1.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_1.LbtnImage");
            txt_Jour_1.LbtnVisible = true;
            txt_Jour_1.Location = new System.Drawing.Point(118, 7);
            txt_Jour_1.Name = "txt_Jour_1";
            txt_Jour_1.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_1.RbtnImage");
            txt_Jour_1.RbtnVisible = true;
            txt_Jour_1.ReadOnly = true;
            txt_Jour_1.ShowTooltipOnText = true;
            txt_Jour_1.Size = new System.Drawing.Size(350, 20);
            txt_Jour_1.TabIndex = 1;
            txt_Jour_1.Tag = 1;
            txt_Jour_1.ToolTipLButton = "";
            txt_Jour_1.ToolTipRButton = "";
            txt_Jour_1.ToolTipRButton2 = "";
            // 
            // txt_Jour_2
            // 
            txt_Jour_2.Autoscaling = true;
            txt_Jour_2.BoxWidth = 200;
            txt_Jour_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_2.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_2.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_2.LbtnImage");
            txt_Jour_2.LbtnVisible = true;
            txt_Jour_2.Location = new System.Drawing.Point(118, 33);
            txt_Jour_2.Name = "txt_Jour_2";
            txt_Jour_2.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_2.RbtnImage");
            txt_Jour_2.RbtnVisible = true;
            txt_Jour_2.ReadOnly = true;
            txt_Jour_2.ShowTooltipOnText = true;
            txt_Jour_2.Size = new System.Drawing.Size(350, 20);
            txt_Jour_2.TabIndex = 3;
            txt_Jour_2.Tag = 2;
            txt_Jour_2.ToolTipLButton = "";
            txt_Jour_2.ToolTipRButton = "";
            txt_Jour_2.ToolTipRButton2 = "";
            // 
            // txt_Jour_3
            // 
            txt_Jour_3.Autoscaling = true;
            txt_Jour_3.BoxWidth = 200;
            txt_Jour_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_3.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_3.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_3.LbtnImage");
            txt_Jour_3.LbtnVisible = true;
            txt_Jour_3.Location = new System.Drawing.Point(118, 59);
            txt_Jour_3.Name = "txt_Jour_3";
            txt_Jour_3.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_3.RbtnImage");
            txt_Jour_3.RbtnVisible = true;
            txt_Jour_3.ReadOnly = true;
            txt_Jour_3.ShowTooltipOnText = true;
            txt_Jour_3.Size = new System.Drawing.Size(350, 20);
            txt_Jour_3.TabIndex = 5;
            txt_Jour_3.Tag = 3;
            txt_Jour_3.ToolTipLButton = "";
            txt_Jour_3.ToolTipRButton = "";
            txt_Jour_3.ToolTipRButton2 = "";
            // 
            // txt_Jour_4
            // 
            txt_Jour_4.Autoscaling = true;
            txt_Jour_4.BoxWidth = 200;
            txt_Jour_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_4.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_4.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_4.LbtnImage");
            txt_Jour_4.LbtnVisible = true;
            txt_Jour_4.Location = new System.Drawing.Point(118, 85);
            txt_Jour_4.Name = "txt_Jour_4";
            txt_Jour_4.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_4.RbtnImage");
            txt_Jour_4.RbtnVisible = true;
            txt_Jour_4.ReadOnly = true;
            txt_Jour_4.ShowTooltipOnText = true;
            txt_Jour_4.Size = new System.Drawing.Size(350, 20);
            txt_Jour_4.TabIndex = 7;
            txt_Jour_4.Tag = 4;
            txt_Jour_4.ToolTipLButton = "";
            txt_Jour_4.ToolTipRButton = "";
            txt_Jour_4.ToolTipRButton2 = "";
            // 
            // txt_Jour_5
            // 
            txt_Jour_5.Autoscaling = true;
            txt_Jour_5.BackColor = System.Drawing.SystemColors.Control;
            txt_Jour_5.BoxWidth = 200;
            txt_Jour_5.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_5.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_5.LbtnImage");
            txt_Jour_5.LbtnVisible = true;
            txt_Jour_5.Location = new System.Drawing.Point(637, 33);
            txt_Jour_5.Name = "txt_Jour_5";
            txt_Jour_5.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_5.RbtnImage");
            txt_Jour_5.RbtnVisible = true;
            txt_Jour_5.ReadOnly = true;
            txt_Jour_5.ShowTooltipOnText = true;
            txt_Jour_5.Size = new System.Drawing.Size(370, 20);
            txt_Jour_5.TabIndex = 9;
            txt_Jour_5.Tag = 5;
            txt_Jour_5.ToolTipLButton = "";
            txt_Jour_5.ToolTipRButton = "";
            txt_Jour_5.ToolTipRButton2 = "";
            // 
            // txt_Jour_6
            // 
            txt_Jour_6.Autoscaling = true;
            txt_Jour_6.BackColor = System.Drawing.SystemColors.Control;
            txt_Jour_6.BoxWidth = 200;
            txt_Jour_6.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_6.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_6.LbtnImage");
            txt_Jour_6.LbtnVisible = true;
            txt_Jour_6.Location = new System.Drawing.Point(637, 59);
            txt_Jour_6.Name = "txt_Jour_6";
            txt_Jour_6.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_6.RbtnImage");
            txt_Jour_6.RbtnVisible = true;
            txt_Jour_6.ReadOnly = true;
            txt_Jour_6.ShowTooltipOnText = true;
            txt_Jour_6.Size = new System.Drawing.Size(370, 20);
            txt_Jour_6.TabIndex = 11;
            txt_Jour_6.Tag = 6;
            txt_Jour_6.ToolTipLButton = "";
            txt_Jour_6.ToolTipRButton = "";
            txt_Jour_6.ToolTipRButton2 = "";
            // 
            // txt_Jour_7
            // 
            txt_Jour_7.Autoscaling = true;
            txt_Jour_7.BackColor = System.Drawing.SystemColors.Control;
            txt_Jour_7.BoxWidth = 200;
            txt_Jour_7.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Jour_7.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_7.LbtnImage");
            txt_Jour_7.LbtnVisible = true;
            txt_Jour_7.Location = new System.Drawing.Point(637, 85);
            txt_Jour_7.Name = "txt_Jour_7";
            txt_Jour_7.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Jour_7.RbtnImage");
            txt_Jour_7.RbtnVisible = true;
            txt_Jour_7.ReadOnly = true;
            txt_Jour_7.ShowTooltipOnText = true;
            txt_Jour_7.Size = new System.Drawing.Size(370, 20);
            txt_Jour_7.TabIndex = 13;
            txt_Jour_7.Tag = 7;
            txt_Jour_7.ToolTipLButton = "";
            txt_Jour_7.ToolTipRButton = "";
            txt_Jour_7.ToolTipRButton2 = "";
            // 
            // lbl_Jour_7
            // 
            lbl_Jour_7.Location = new System.Drawing.Point(531, 87);
            lbl_Jour_7.Name = "lbl_Jour_7";
            lbl_Jour_7.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_7.TabIndex = 12;
            lbl_Jour_7.Text = "Label7";
            // 
            // lbl_Jour_6
            // 
            lbl_Jour_6.Location = new System.Drawing.Point(531, 60);
            lbl_Jour_6.Name = "lbl_Jour_6";
            lbl_Jour_6.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_6.TabIndex = 10;
            lbl_Jour_6.Text = "Label6";
            // 
            // lbl_Jour_5
            // 
            lbl_Jour_5.Location = new System.Drawing.Point(531, 33);
            lbl_Jour_5.Name = "lbl_Jour_5";
            lbl_Jour_5.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_5.TabIndex = 8;
            lbl_Jour_5.Text = "Label5";
            // 
            // lbl_Jour_4
            // 
            lbl_Jour_4.Location = new System.Drawing.Point(12, 87);
            lbl_Jour_4.Name = "lbl_Jour_4";
            lbl_Jour_4.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_4.TabIndex = 6;
            lbl_Jour_4.Text = "Label4";
            // 
            // lbl_Jour_3
            // 
            lbl_Jour_3.Location = new System.Drawing.Point(12, 61);
            lbl_Jour_3.Name = "lbl_Jour_3";
            lbl_Jour_3.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_3.TabIndex = 4;
            lbl_Jour_3.Text = "Label3";
            // 
            // lbl_Jour_2
            // 
            lbl_Jour_2.Location = new System.Drawing.Point(12, 33);
            lbl_Jour_2.Name = "lbl_Jour_2";
            lbl_Jour_2.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_2.TabIndex = 2;
            lbl_Jour_2.Text = "Label2";
            // 
            // lbl_Jour_1
            // 
            lbl_Jour_1.Location = new System.Drawing.Point(12, 6);
            lbl_Jour_1.Name = "lbl_Jour_1";
            lbl_Jour_1.Size = new System.Drawing.Size(100, 20);
            lbl_Jour_1.TabIndex = 0;
            lbl_Jour_1.Text = "Label1";
            // 
            // pan_Selection_Multiple
            // 
            pan_Selection_Multiple.BackColor = System.Drawing.Color.White;
            pan_Selection_Multiple.Controls.Add(lbl_Selection_Multiple);
            pan_Selection_Multiple.Dock = DockStyle.Fill;
            pan_Selection_Multiple.Location = new System.Drawing.Point(0, 0);
            pan_Selection_Multiple.Name = "pan_Selection_Multiple";
            pan_Selection_Multiple.Size = new System.Drawing.Size(1197, 113);
            pan_Selection_Multiple.TabIndex = 27;
            // 
            // lbl_Selection_Multiple
            // 
            lbl_Selection_Multiple.Dock = DockStyle.Fill;
            lbl_Selection_Multiple.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lbl_Selection_Multiple.ForeColor = System.Drawing.SystemColors.ControlDark;
            lbl_Selection_Multiple.Location = new System.Drawing.Point(0, 0);
            lbl_Selection_Multiple.Name = "lbl_Selection_Multiple";
            lbl_Selection_Multiple.Size = new System.Drawing.Size(1197, 113);
            lbl_Selection_Multiple.TabIndex = 0;
            lbl_Selection_Multiple.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_Detail_Semaines
            // 
            pan_Detail_Semaines.Controls.Add(pic_Efface_Semaine_Annuelle);
            pan_Detail_Semaines.Controls.Add(txt_Alerte);
            pan_Detail_Semaines.Controls.Add(pic_Semaine_Hebdo_Efface);
            pan_Detail_Semaines.Controls.Add(lbl_Periode_Calendrier);
            pan_Detail_Semaines.Controls.Add(lbl_Nom_Calendrier);
            pan_Detail_Semaines.Controls.Add(txt_Semaine_Hebdo);
            pan_Detail_Semaines.Controls.Add(txt_Semaine_Annuelle);
            pan_Detail_Semaines.Controls.Add(btn_Affiche_Masque_Detail);
            pan_Detail_Semaines.Dock = DockStyle.Top;
            pan_Detail_Semaines.Location = new System.Drawing.Point(0, 0);
            pan_Detail_Semaines.Name = "pan_Detail_Semaines";
            pan_Detail_Semaines.Size = new System.Drawing.Size(1197, 53);
            pan_Detail_Semaines.TabIndex = 0;
            // 
            // pic_Efface_Semaine_Annuelle
            // 
            pic_Efface_Semaine_Annuelle.Image = My.Resources.Images.data_supprimer16;
            pic_Efface_Semaine_Annuelle.Location = new System.Drawing.Point(474, 6);
            pic_Efface_Semaine_Annuelle.Name = "pic_Efface_Semaine_Annuelle";
            pic_Efface_Semaine_Annuelle.Size = new System.Drawing.Size(16, 16);
            pic_Efface_Semaine_Annuelle.TabIndex = 7;
            pic_Efface_Semaine_Annuelle.TabStop = false;
            // 
            // txt_Alerte
            // 
            txt_Alerte.Autoscaling = true;
            txt_Alerte.BoxWidth = 200;
            txt_Alerte.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            txt_Alerte.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Alerte.Location = new System.Drawing.Point(851, 30);
            txt_Alerte.Name = "txt_Alerte";
            txt_Alerte.ReadOnly = true;
            txt_Alerte.ShowTooltipOnText = true;
            txt_Alerte.Size = new System.Drawing.Size(200, 20);
            txt_Alerte.TabIndex = 6;
            txt_Alerte.ToolTipLButton = "";
            txt_Alerte.ToolTipRButton = "";
            txt_Alerte.ToolTipRButton2 = "";
            // 
            // pic_Semaine_Hebdo_Efface
            // 
            pic_Semaine_Hebdo_Efface.Image = My.Resources.Images.data_supprimer16;
            pic_Semaine_Hebdo_Efface.Location = new System.Drawing.Point(474, 32);
            pic_Semaine_Hebdo_Efface.Name = "pic_Semaine_Hebdo_Efface";
            pic_Semaine_Hebdo_Efface.Size = new System.Drawing.Size(16, 16);
            pic_Semaine_Hebdo_Efface.TabIndex = 5;
            pic_Semaine_Hebdo_Efface.TabStop = false;
            // 
            // lbl_Periode_Calendrier
            // 
            lbl_Periode_Calendrier.AutoSize = true;
            lbl_Periode_Calendrier.Location = new System.Drawing.Point(531, 35);
            lbl_Periode_Calendrier.Name = "lbl_Periode_Calendrier";
            lbl_Periode_Calendrier.Size = new System.Drawing.Size(39, 13);
            lbl_Periode_Calendrier.TabIndex = 4;
            lbl_Periode_Calendrier.Text = "Label2";
            // 
            // lbl_Nom_Calendrier
            // 
            lbl_Nom_Calendrier.AutoSize = true;
            lbl_Nom_Calendrier.Location = new System.Drawing.Point(531, 8);
            lbl_Nom_Calendrier.Name = "lbl_Nom_Calendrier";
            lbl_Nom_Calendrier.Size = new System.Drawing.Size(39, 13);
            lbl_Nom_Calendrier.TabIndex = 3;
            lbl_Nom_Calendrier.Text = "Label1";
            // 
            // txt_Semaine_Hebdo
            // 
            txt_Semaine_Hebdo.Autoscaling = true;
            txt_Semaine_Hebdo.BoxWidth = 200;
            txt_Semaine_Hebdo.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Semaine_Hebdo.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Semaine_Hebdo.LbtnImage");
            txt_Semaine_Hebdo.LbtnVisible = true;
            txt_Semaine_Hebdo.Location = new System.Drawing.Point(12, 31);
            txt_Semaine_Hebdo.Name = "txt_Semaine_Hebdo";
            txt_Semaine_Hebdo.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Semaine_Hebdo.RbtnImage");
            txt_Semaine_Hebdo.RbtnVisible = true;
            txt_Semaine_Hebdo.ReadOnly = true;
            txt_Semaine_Hebdo.ShowTooltipOnText = true;
            txt_Semaine_Hebdo.Size = new System.Drawing.Size(456, 20);
            txt_Semaine_Hebdo.TabIndex = 1;
            txt_Semaine_Hebdo.ToolTipLButton = "";
            txt_Semaine_Hebdo.ToolTipRButton = "";
            txt_Semaine_Hebdo.ToolTipRButton2 = "";
            // 
            // txt_Semaine_Annuelle
            // 
            txt_Semaine_Annuelle.Autoscaling = true;
            txt_Semaine_Annuelle.BoxWidth = 200;
            txt_Semaine_Annuelle.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            txt_Semaine_Annuelle.LbtnImage = (System.Drawing.Image)resources.GetObject("txt_Semaine_Annuelle.LbtnImage");
            txt_Semaine_Annuelle.LbtnVisible = true;
            txt_Semaine_Annuelle.Location = new System.Drawing.Point(12, 4);
            txt_Semaine_Annuelle.Name = "txt_Semaine_Annuelle";
            txt_Semaine_Annuelle.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Semaine_Annuelle.RbtnImage");
            txt_Semaine_Annuelle.RbtnVisible = true;
            txt_Semaine_Annuelle.ReadOnly = true;
            txt_Semaine_Annuelle.ShowTooltipOnText = true;
            txt_Semaine_Annuelle.Size = new System.Drawing.Size(456, 20);
            txt_Semaine_Annuelle.TabIndex = 0;
            txt_Semaine_Annuelle.ToolTipLButton = "";
            txt_Semaine_Annuelle.ToolTipRButton = "";
            txt_Semaine_Annuelle.ToolTipRButton2 = "";
            // 
            // btn_Affiche_Masque_Detail
            // 
            btn_Affiche_Masque_Detail.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Affiche_Masque_Detail.Image = My.Resources.Images.fleche_bas;
            btn_Affiche_Masque_Detail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btn_Affiche_Masque_Detail.Location = new System.Drawing.Point(1065, 3);
            btn_Affiche_Masque_Detail.Name = "btn_Affiche_Masque_Detail";
            btn_Affiche_Masque_Detail.Size = new System.Drawing.Size(112, 47);
            btn_Affiche_Masque_Detail.TabIndex = 2;
            btn_Affiche_Masque_Detail.Text = "Afficher détail";
            btn_Affiche_Masque_Detail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btn_Affiche_Masque_Detail.UseVisualStyleBackColor = false;
            // 
            // pan_Bas
            // 
            pan_Bas.Controls.Add(btn_Fermer);
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Location = new System.Drawing.Point(0, 676);
            pan_Bas.Name = "pan_Bas";
            pan_Bas.Size = new System.Drawing.Size(1197, 36);
            pan_Bas.TabIndex = 4;
            // 
            // btn_Fermer
            // 
            btn_Fermer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Fermer.Location = new System.Drawing.Point(1114, 6);
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new System.Drawing.Size(75, 23);
            btn_Fermer.TabIndex = 0;
            btn_Fermer.Text = "Fermer x";
            btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // gri_Calendrier
            // 
            gri_Calendrier.ActivateColumnSelectionOnClick = false;
            gri_Calendrier.ActivateEnhancedCopyMode = false;
            gri_Calendrier.ActiveDropBefore = false;
            gri_Calendrier.AllowGridManageCopyPasteCut = false;
            gri_Calendrier.AllowGridManageHeaderRightClick = true;
            gri_Calendrier.AllowUserToAddRows = false;
            gri_Calendrier.AllowUserToChangeEditionMode = false;
            gri_Calendrier.AllowUserToDeleteRows = false;
            gri_Calendrier.AllowUserToOrderColumns = true;
            gri_Calendrier.AllowUserToResizeRows = false;
            gri_Calendrier.AutomaticSelectionOnRightClick = false;
            gri_Calendrier.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            gri_Calendrier.BreakSumPrinted = false;
            gri_Calendrier.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gri_Calendrier.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gri_Calendrier.DataGridViewSumBar = (VSDataGridViewSumBar)null;
            gri_Calendrier.Datasource = null;
            gri_Calendrier.DisplayCopyOriginCell = false;
            gri_Calendrier.Dock = DockStyle.Fill;
            gri_Calendrier.DropAfterLineColor = System.Drawing.Color.FromArgb(0xff, 0, 0);
            gri_Calendrier.DropBeforeLineColor = System.Drawing.Color.FromArgb(0, 0xff, 0);
            gri_Calendrier.EditMode = DataGridViewEditMode.EditProgrammatically;
            gri_Calendrier.Export_Sum_Values = false;
            gri_Calendrier.ExportZeroValueVisible = true;
            gri_Calendrier.FilterBar = (VSDataGridViewFilterBar)null;
            gri_Calendrier.FirstDisplayedScrollingRowIndex = -1;
            gri_Calendrier.FrozenSeparationLineColor = System.Drawing.Color.Blue;
            gri_Calendrier.FrozenSeparationLineWidth = 2;
            gri_Calendrier.Location = new System.Drawing.Point(0, 80);
            gri_Calendrier.Name = "gri_Calendrier";
            gri_Calendrier.PermanentFilter = "";
            gri_Calendrier.PrintRowHeaders = true;
            gri_Calendrier.ReadOnly = true;
            gri_Calendrier.ReportSumPrinted = false;
            CalreVo.Controls.VSDataGridViewRow VSDataGridViewRow2 = new CalreVo.Controls.VSDataGridViewRow();
            CalreVo.Controls.VSDataGridViewRowHeaderCell VSDataGridViewRowHeaderCell2 = new CalreVo.Controls.VSDataGridViewRowHeaderCell();
            DataGridViewCellStyle DataGridViewCellStyle3 = new DataGridViewCellStyle();
            VSDataGridViewRow2.Copied = false;
            VSDataGridViewRowHeaderCell2.AdvancedBorderStyle = DataGridViewAdvancedCellBorderStyle.InsetDouble;
            VSDataGridViewRowHeaderCell2.BorderColor = System.Drawing.Color.Black;
            VSDataGridViewRowHeaderCell2.BorderStyle = DataGridViewCellBorderStyle.None;
            VSDataGridViewRowHeaderCell2.ErrorText = "";
            VSDataGridViewRowHeaderCell2.Style = DataGridViewCellStyle3;
            VSDataGridViewRowHeaderCell2.Value = null;
            VSDataGridViewRowHeaderCell2.ValueType = typeof(object);
            VSDataGridViewRow2.HeaderCell = VSDataGridViewRowHeaderCell2;
            gri_Calendrier.RowTemplate = VSDataGridViewRow2;
            gri_Calendrier.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gri_Calendrier.SeuilBasculeBeforeAfter = 50;
            gri_Calendrier.ShowFrozenSeparationLine = true;
            gri_Calendrier.Size = new System.Drawing.Size(1197, 430);
            gri_Calendrier.SortString = "";
            gri_Calendrier.TabIndex = 2;
            gri_Calendrier.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            // 
            // frmCalendrierRessouces
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1197, 712);
            Controls.Add(gri_Calendrier);
            Controls.Add(pan_Detail);
            Controls.Add(tsm_Principal);
            Controls.Add(pan_Bas);
            Controls.Add(pan_Haut);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new System.Drawing.Size(1213, 750);
            Name = "frmCalendrierRessouces";
            Text = "frmCalendrierRessouces";
            WindowState = FormWindowState.Maximized;
            FormClosed += new FormClosedEventHandler(frmCalendrierRessouces_FormClosed);
            KeyDown += new KeyEventHandler(frmCalendrierRessouces_KeyDown);
            KeyPress += new KeyPressEventHandler(frmCalendrierRessouces_KeyPress);
            Resize += new EventHandler(frmCalendrierRessouces_Resize);
            KeyUp += new KeyEventHandler(Form_KeyUp);
            pan_Haut.ResumeLayout(false);
            pan_Annee.ResumeLayout(false);
            pan_Annee.PerformLayout();
            tsm_Principal.ResumeLayout(false);
            tsm_Principal.PerformLayout();
            pan_Detail.ResumeLayout(false);
            pan_Detail_Jours.ResumeLayout(false);
            pan_Detail_Jours.PerformLayout();
            pan_Legende_Exception.ResumeLayout(false);
            pan_Legende_Exception.PerformLayout();
            pan_Legende_Impose.ResumeLayout(false);
            pan_Legende_Impose.PerformLayout();
            pan_Legende_Herite.ResumeLayout(false);
            pan_Legende_Herite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_7_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_6_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_5_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_7_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_6_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_5_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_4_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_3_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_2_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_1_Efface).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_4_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_3_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_2_Modif).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Jour_1_Modif).EndInit();
            pan_Selection_Multiple.ResumeLayout(false);
            pan_Detail_Semaines.ResumeLayout(false);
            pan_Detail_Semaines.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Efface_Semaine_Annuelle).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_Semaine_Hebdo_Efface).EndInit();
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Calendrier).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
