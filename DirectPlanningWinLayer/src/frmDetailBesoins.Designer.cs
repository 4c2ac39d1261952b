using System.Diagnostics;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using System.Windows.Forms;
using System.Drawing;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmDetailBesoins : frmAdvDetailRoot
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel Panel1;
        internal ctlListeSelection CtlListeSelection;
        internal System.Windows.Forms.Panel pnlHaut;
        internal VSTextBox txtLib;
        internal VSTextBox txt_Couleur;
        internal System.Windows.Forms.Panel pnl_Titre_Besoin;
        internal System.Windows.Forms.Label lbl_lib_couleur;
        internal VSTextBox txt_Identifiant;

        internal Button btn_Ress_Quantitatives;
        private bool _blnModification;

        #region "Windows Form Designer generated code "
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailBesoins));
            this.Panel1 = new System.Windows.Forms.Panel();
            this.CtlListeSelection = new ctlListeSelection();
            this.pnlHaut = new System.Windows.Forms.Panel();
            this.txt_Identifiant = new CalreVo.Controls.VSTextBox();
            this.txtLib = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur = new CalreVo.Controls.VSTextBox();
            this.pnl_Titre_Besoin = new System.Windows.Forms.Panel();
            this.lbl_lib_couleur = new System.Windows.Forms.Label();
            this.btn_Ress_Quantitatives = new System.Windows.Forms.Button();
            this.pan_Bas.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.pnlHaut.SuspendLayout();
            this.pnl_Titre_Besoin.SuspendLayout();
            this.SuspendLayout();
            this.pan_Bas.Controls.Add(this.btn_Ress_Quantitatives);
            this.pan_Bas.Location = new System.Drawing.Point(0, 544);
            this.pan_Bas.Size = new System.Drawing.Size(837, 58);
            this.pan_Bas.Controls.SetChildIndex(this.btn_Annuler, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_OK, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_Suivant, 0);
            this.pan_Bas.Controls.SetChildIndex(this.btn_Ress_Quantitatives, 0);
            this.btn_Annuler.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Annuler.Location = new System.Drawing.Point(1229, 23);
            this.btn_Annuler.TabIndex = 2;
            this.btn_OK.Location = new System.Drawing.Point(1094, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_Suivant.Location = new System.Drawing.Point(959, 23);
            this.btn_Suivant.TabIndex = 0;
            this.btn_Suivant.UseVisualStyleBackColor = true;
            this.Panel1.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.Panel1.Controls.Add(this.CtlListeSelection);
            this.Panel1.Controls.Add(this.pnlHaut);
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(837, 544);
            this.Panel1.TabIndex = 0;
            this.CtlListeSelection.ActionInserer = true;
            this.CtlListeSelection.ActionTrier = true;
            this.CtlListeSelection.AfficheTexteTitreFamille = false;
            this.CtlListeSelection.AllowDrop = true;
            this.CtlListeSelection.ChampsCode = "ID_RS";
            this.CtlListeSelection.ChampsGroupement = "Libelle_Famille";
            this.CtlListeSelection.ChampsLibelle = "Libelle";
            this.CtlListeSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CtlListeSelection.ListeAssocie = null;
            this.CtlListeSelection.ListeDisponible = null;
            this.CtlListeSelection.Location = new System.Drawing.Point(0, 103);
            this.CtlListeSelection.ModeSaisie = eModeSaisie.Consultation;
            this.CtlListeSelection.Name = "CtlListeSelection";
            this.CtlListeSelection.Size = new System.Drawing.Size(837, 441);
            this.CtlListeSelection.TabIndex = 1;
            this.CtlListeSelection.TexteFamille = "";
            this.CtlListeSelection.TitreDroit = "Label2";
            this.CtlListeSelection.TitreGauche = "Label1";
            this.CtlListeSelection.OrdreMonter += new ctlListeSelection.OrdreMonterEventHandler(this.CtlListeSelection_OrdreMonter);
            this.CtlListeSelection.OrdreDescendre += new ctlListeSelection.OrdreDescendreEventHandler(this.CtlListeSelection_OrdreDescendre);
            this.CtlListeSelection.RetirerItem += new ctlListeSelection.RetirerItemEventHandler(this.CtlListeSelection_RetirerItem);
            this.CtlListeSelection.AjouterItem += new ctlListeSelection.AjouterItemEventHandler(this.CtlListeSelection_AjouterItem);
            this.CtlListeSelection.InsererItem += new ctlListeSelection.InsererItemEventHandler(this.CtlListeSelection_InsererItem);
            this.pnlHaut.Controls.Add(this.txt_Identifiant);
            this.pnlHaut.Controls.Add(this.txtLib);
            this.pnlHaut.Controls.Add(this.txt_Couleur);
            this.pnlHaut.Controls.Add(this.pnl_Titre_Besoin);
            this.pnlHaut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHaut.Location = new System.Drawing.Point(0, 0);
            this.pnlHaut.Name = "pnlHaut";
            this.pnlHaut.Size = new System.Drawing.Size(837, 103);
            this.pnlHaut.TabIndex = 0;
            this.txt_Identifiant.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txt_Identifiant.Autoscaling = true;
            this.txt_Identifiant.BoxWidth = 40;
            this.txt_Identifiant.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Identifiant.LabelText = "Identifiant";
            this.txt_Identifiant.Location = new System.Drawing.Point(3, 29);
            this.txt_Identifiant.Margin = new System.Windows.Forms.Padding(0);
            this.txt_Identifiant.Name = "txt_Identifiant";
            this.txt_Identifiant.ReadOnly = true;
            this.txt_Identifiant.ShowTooltipOnText = true;
            this.txt_Identifiant.Size = new System.Drawing.Size(175, 20);
            this.txt_Identifiant.TabIndex = 1010;
            this.txt_Identifiant.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_Identifiant.ToolTipLButton = "";
            this.txt_Identifiant.ToolTipRButton = "";
            this.txt_Identifiant.ToolTipRButton2 = "";
            this.txtLib.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txtLib.Autoscaling = true;
            this.txtLib.BoxWidth = 200;
            this.txtLib.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLib.LabelText = "Libellé";
            this.txtLib.Location = new System.Drawing.Point(3, 53);
            this.txtLib.Margin = new System.Windows.Forms.Padding(0);
            this.txtLib.Name = "txtLib";
            this.txtLib.ShowTooltipOnText = true;
            this.txtLib.Size = new System.Drawing.Size(335, 20);
            this.txtLib.TabIndex = 0;
            this.txtLib.ToolTipLButton = "";
            this.txtLib.ToolTipRButton = "";
            this.txtLib.ToolTipRButton2 = "";
            this.txt_Couleur.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.txt_Couleur.Autoscaling = true;
            this.txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Couleur.LabelText = "Couleur";
            this.txt_Couleur.Location = new System.Drawing.Point(3, 77);
            this.txt_Couleur.MaxLength = 200;
            this.txt_Couleur.Name = "txt_Couleur";
            this.txt_Couleur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur.RbtnImage");
            this.txt_Couleur.RbtnVisible = true;
            this.txt_Couleur.ReadOnly = true;
            this.txt_Couleur.ShowTooltipOnText = true;
            this.txt_Couleur.Size = new System.Drawing.Size(254, 20);
            this.txt_Couleur.TabIndex = 1007;
            this.txt_Couleur.ToolTipLButton = "";
            this.txt_Couleur.ToolTipRButton = "";
            this.txt_Couleur.ToolTipRButton2 = "";
            this.txt_Couleur.RightButtonClick += new System.EventHandler(this.txt_Couleur_RightButtonClick);
            this.pnl_Titre_Besoin.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.pnl_Titre_Besoin.BackColor = System.Drawing.Color.LightSkyBlue;
            this.pnl_Titre_Besoin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Titre_Besoin.Controls.Add(this.lbl_lib_couleur);
            this.pnl_Titre_Besoin.Location = new System.Drawing.Point(3, 0);
            this.pnl_Titre_Besoin.Name = "pnl_Titre_Besoin";
            this.pnl_Titre_Besoin.Size = new System.Drawing.Size(831, 25);
            this.pnl_Titre_Besoin.TabIndex = 1009;
            this.lbl_lib_couleur.AutoSize = true;
            this.lbl_lib_couleur.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_lib_couleur.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_lib_couleur.Location = new System.Drawing.Point(4, 4);
            this.lbl_lib_couleur.Name = "lbl_lib_couleur";
            this.lbl_lib_couleur.Size = new System.Drawing.Size(48, 16);
            this.lbl_lib_couleur.TabIndex = 0;
            this.lbl_lib_couleur.Text = "Label1";
            this.btn_Ress_Quantitatives.Image = (System.Drawing.Image)resources.GetObject("btn_Ress_Quantitatives.Image");
            this.btn_Ress_Quantitatives.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Ress_Quantitatives.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Ress_Quantitatives.Location = new System.Drawing.Point(12, 23);
            this.btn_Ress_Quantitatives.Name = "btn_Ress_Quantitatives";
            this.btn_Ress_Quantitatives.Size = new System.Drawing.Size(131, 23);
            this.btn_Ress_Quantitatives.TabIndex = 3;
            this.btn_Ress_Quantitatives.Text = "Ressources ...";
            this.btn_Ress_Quantitatives.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Ress_Quantitatives.Click += new System.EventHandler(this.btn_Ress_Quantitatives_Click);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 602);
            this.Controls.Add(this.Panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new System.Drawing.Size(583, 464);
            this.Name = "frmDetailBesoins";
            this.Text = "Détail d\'un besoin";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDetailBesoins_Closing);
            this.Resize += new System.EventHandler(this.frmDetailBesoins_Resize);
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.Panel1, 0);
            this.pan_Bas.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.pnlHaut.ResumeLayout(false);
            this.pnl_Titre_Besoin.ResumeLayout(false);
            this.pnl_Titre_Besoin.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
