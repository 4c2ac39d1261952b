using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer;

[DesignerGenerated]
public partial class frmListeCalendriers : frmAdvListeRoot
{
    private System.ComponentModel.IContainer components;

    internal System.Windows.Forms.ToolStrip ts_bar_Calendriers;
    internal System.Windows.Forms.ToolStripButton ts_btn_CalendrierEchelle;
    internal System.Windows.Forms.ToolStripButton ts_btn_Calendrier;
    internal System.Windows.Forms.Panel Panel1;
    internal System.Windows.Forms.Panel pan_Annee;
    internal System.Windows.Forms.Button btn_Annee_Suiv;
    internal System.Windows.Forms.Label lbl_Annee;
    internal System.Windows.Forms.TextBox txt_Annee;
    internal System.Windows.Forms.Button btn_Annee_Prec;

    private System.Data.DataSet _dsCalendrierTemp;
    private short _oAnneCourante;
    private bool _blnActualisePlanning;
    private bool _blnActionEnCours;
    private System.Collections.Generic.List<string> _lstCalendriersModifies;
    private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<DateTime>> _lstListeDatesCalendrierModifies;
    private System.Collections.Generic.List<string> _lstSemainesModifiees;

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeCalendriers));
        this.ts_bar_Calendriers = new ToolStrip();
        this.ts_btn_CalendrierEchelle = new ToolStripButton();
        this.ts_btn_CalendrierEchelle.Click += new System.EventHandler(this.ts_btn_CalendrierEchelle_Click);
        this.ts_btn_Calendrier = new ToolStripButton();
        this.ts_btn_Calendrier.Click += new System.EventHandler(this.ts_btn_Calendrier_Click);
        this.Panel1 = new Panel();
        this.pan_Annee = new Panel();
        this.btn_Annee_Suiv = new Button();
        this.btn_Annee_Suiv.Click += new System.EventHandler(this.btn_Annee_Suiv_Click);
        this.lbl_Annee = new Label();
        this.txt_Annee = new TextBox();
        this.txt_Annee.Validated += new System.EventHandler(this.txt_Annee_Validated);
        this.btn_Annee_Prec = new Button();
        this.btn_Annee_Prec.Click += new System.EventHandler(this.btn_Annee_Prec_Click);
        this.pan_Bas.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.gri_Liste).BeginInit();
        this.ts_bar_Calendriers.SuspendLayout();
        this.Panel1.SuspendLayout();
        this.pan_Annee.SuspendLayout();
        this.SuspendLayout();
        //
        //pan_Bas
        //
        this.pan_Bas.Location = new System.Drawing.Point(0, 554);
        this.pan_Bas.Size = new System.Drawing.Size(936, 36);
        //
        //btn_Fermer
        //
        this.btn_Fermer.Location = new System.Drawing.Point(1178, 6);
        //
        //grf_Liste
        //
        this.grf_Liste.BtnVisible = true;
        this.grf_Liste.Location = new System.Drawing.Point(0, 118);
        this.grf_Liste.Size = new System.Drawing.Size(936, 24);
        //
        //gri_Liste
        //
        this.gri_Liste.Location = new System.Drawing.Point(0, 142);
        this.gri_Liste.Size = new System.Drawing.Size(936, 412);
        //
        //pnl_Filtres
        //
        this.pnl_Filtres.Size = new System.Drawing.Size(936, 30);
        //
        //btn_Selectionner
        //
        this.btn_Selectionner.Location = new System.Drawing.Point(1091, 6);
        //
        //ts_bar_Calendriers
        //
        this.ts_bar_Calendriers.Items.AddRange(new ToolStripItem[]
        {
            this.ts_btn_CalendrierEchelle,
            this.ts_btn_Calendrier
        });
        this.ts_bar_Calendriers.Location = new System.Drawing.Point(0, 93);
        this.ts_bar_Calendriers.Name = "ts_bar_Calendriers";
        this.ts_bar_Calendriers.Size = new System.Drawing.Size(936, 25);
        this.ts_bar_Calendriers.TabIndex = 41;
        this.ts_bar_Calendriers.Text = "ToolStrip1";
        //
        //ts_btn_CalendrierEchelle
        //
        this.ts_btn_CalendrierEchelle.Image = My.Resources.Images.cal_calendrier16;
        this.ts_btn_CalendrierEchelle.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ts_btn_CalendrierEchelle.Name = "ts_btn_CalendrierEchelle";
        this.ts_btn_CalendrierEchelle.Size = new System.Drawing.Size(194, 22);
        this.ts_btn_CalendrierEchelle.Text = "Calendrier echelle de temps xxx";
        //
        //ts_btn_Calendrier
        //
        this.ts_btn_Calendrier.Alignment = ToolStripItemAlignment.Right;
        this.ts_btn_Calendrier.Image = My.Resources.Images.cal_calendrier16;
        this.ts_btn_Calendrier.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.ts_btn_Calendrier.Name = "ts_btn_Calendrier";
        this.ts_btn_Calendrier.Size = new System.Drawing.Size(102, 22);
        this.ts_btn_Calendrier.Text = "Calendrier xxx";
        //
        //Panel1
        //
        this.Panel1.Controls.Add(this.pan_Annee);
        this.Panel1.Dock = DockStyle.Top;
        this.Panel1.Location = new System.Drawing.Point(0, 57);
        this.Panel1.Name = "Panel1";
        this.Panel1.Size = new System.Drawing.Size(936, 36);
        this.Panel1.TabIndex = 42;
        //
        //pan_Annee
        //
        this.pan_Annee.Controls.Add(this.btn_Annee_Suiv);
        this.pan_Annee.Controls.Add(this.lbl_Annee);
        this.pan_Annee.Controls.Add(this.txt_Annee);
        this.pan_Annee.Controls.Add(this.btn_Annee_Prec);
        this.pan_Annee.Location = new System.Drawing.Point(325, 4);
        this.pan_Annee.Name = "pan_Annee";
        this.pan_Annee.Size = new System.Drawing.Size(287, 29);
        this.pan_Annee.TabIndex = 1;
        //
        //btn_Annee_Suiv
        //
        this.btn_Annee_Suiv.Image = My.Resources.Images.fleche_set1_Next16;
        this.btn_Annee_Suiv.Location = new System.Drawing.Point(228, 3);
        this.btn_Annee_Suiv.Name = "btn_Annee_Suiv";
        this.btn_Annee_Suiv.Size = new System.Drawing.Size(50, 23);
        this.btn_Annee_Suiv.TabIndex = 2;
        this.btn_Annee_Suiv.UseVisualStyleBackColor = true;
        //
        //lbl_Annee
        //
        this.lbl_Annee.AutoSize = true;
        this.lbl_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_Annee.Location = new System.Drawing.Point(14, 6);
        this.lbl_Annee.Name = "lbl_Annee";
        this.lbl_Annee.Size = new System.Drawing.Size(61, 16);
        this.lbl_Annee.TabIndex = 3;
        this.lbl_Annee.Text = "Annee x :";
        //
        //txt_Annee
        //
        this.txt_Annee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txt_Annee.Location = new System.Drawing.Point(137, 4);
        this.txt_Annee.Name = "txt_Annee";
        this.txt_Annee.Size = new System.Drawing.Size(85, 22);
        this.txt_Annee.TabIndex = 1;
        this.txt_Annee.TextAlign = HorizontalAlignment.Center;
        //
        //btn_Annee_Prec
        //
        this.btn_Annee_Prec.Image = My.Resources.Images.fleche_set1_Prev16;
        this.btn_Annee_Prec.Location = new System.Drawing.Point(82, 3);
        this.btn_Annee_Prec.Name = "btn_Annee_Prec";
        this.btn_Annee_Prec.Size = new System.Drawing.Size(50, 23);
        this.btn_Annee_Prec.TabIndex = 0;
        this.btn_Annee_Prec.UseVisualStyleBackColor = true;
        //
        //frmListeCalendriers
        //
        this.Affiche_Bouton_Colonnes = true;
        this.Affiche_Bouton_Couleur = true;
        this.Affiche_Bouton_Recherche_Taches = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.ClientSize = new System.Drawing.Size(936, 612);
        this.Controls.Add(this.ts_bar_Calendriers);
        this.Controls.Add(this.Panel1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "frmListeCalendriers";
        this.ShowIcon = true;
        this.Controls.SetChildIndex(this.pnl_Filtres, 0);
        this.Controls.SetChildIndex(this.Panel1, 0);
        this.Controls.SetChildIndex(this.pan_Bas, 0);
        this.Controls.SetChildIndex(this.ts_bar_Calendriers, 0);
        this.Controls.SetChildIndex(this.grf_Liste, 0);
        this.Controls.SetChildIndex(this.gri_Liste, 0);
        this.pan_Bas.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.gri_Liste).EndInit();
        this.ts_bar_Calendriers.ResumeLayout(false);
        this.ts_bar_Calendriers.PerformLayout();
        this.Panel1.ResumeLayout(false);
        this.pan_Annee.ResumeLayout(false);
        this.pan_Annee.PerformLayout();
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAdvDetailRoot_KeyUp);
        this.Resize += new System.EventHandler(this.frmListeCalendriers_Resize);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
