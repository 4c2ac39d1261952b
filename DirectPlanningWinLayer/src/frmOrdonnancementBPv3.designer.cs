using Microsoft.VisualBasic.CompilerServices;
namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmOrdonnancementBPv3 : global::System.Windows.Forms.Form
    {

        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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
        private global::System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmOrdonnancementBPv3));
            lbl_periode = new global::System.Windows.Forms.Label();
            trb_frequence = new global::System.Windows.Forms.TrackBar();
            trb_frequence.Scroll += new global::System.EventHandler(trb_frequence_Scroll);
            lbl_progressionGenerale = new global::System.Windows.Forms.Label();
            pic_chargementBleu = new global::System.Windows.Forms.PictureBox();
            lbl_chargement = new global::System.Windows.Forms.Label();
            btn_arret = new global::System.Windows.Forms.Button();
            btn_arret.Click += new global::System.EventHandler(btn_arret_Click);
            btn_fermer = new global::System.Windows.Forms.Button();
            btn_fermer.Click += new global::System.EventHandler(btn_fermer_Click);
            pgb_a = new global::System.Windows.Forms.ProgressBar();
            pgb_b = new global::System.Windows.Forms.ProgressBar();
            lbl_temps = new global::System.Windows.Forms.Label();
            lbl_TS = new global::System.Windows.Forms.Label();
            lbl_AG = new global::System.Windows.Forms.Label();
            lbl_nbSousPb = new global::System.Windows.Forms.Label();
            lbl_numLaunch = new global::System.Windows.Forms.Label();
            pic_tsBleu = new global::System.Windows.Forms.PictureBox();
            pic_agBleu = new global::System.Windows.Forms.PictureBox();
            pic_chargement = new global::System.Windows.Forms.PictureBox();
            pic_ts = new global::System.Windows.Forms.PictureBox();
            pic_AG = new global::System.Windows.Forms.PictureBox();
            lbl_phase = new global::System.Windows.Forms.Label();
            lbl_nbOpe = new global::System.Windows.Forms.Label();
            gpr_rafraichissement = new global::System.Windows.Forms.GroupBox();
            lbl_nbCombinaison = new global::System.Windows.Forms.Label();
            pan_Graphique = new global::System.Windows.Forms.Panel();
            ((global::System.ComponentModel.ISupportInitialize)trb_frequence).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_chargementBleu).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_tsBleu).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_agBleu).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_chargement).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_ts).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_AG).BeginInit();
            gpr_rafraichissement.SuspendLayout();
            SuspendLayout();
            // 
            // lbl_periode
            // 
            lbl_periode.Location = new global::System.Drawing.Point(6, 23);
            lbl_periode.Name = "lbl_periode";
            lbl_periode.Size = new global::System.Drawing.Size(153, 13);
            lbl_periode.TabIndex = 46;
            lbl_periode.Text = "5 s.";
            lbl_periode.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            // 
            // trb_frequence
            // 
            trb_frequence.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            trb_frequence.LargeChange = 1;
            trb_frequence.Location = new global::System.Drawing.Point(29, 39);
            trb_frequence.Maximum = 4;
            trb_frequence.Name = "trb_frequence";
            trb_frequence.Size = new global::System.Drawing.Size(104, 56);
            trb_frequence.TabIndex = 43;
            trb_frequence.Value = 3;
            // 
            // lbl_progressionGenerale
            // 
            lbl_progressionGenerale.Location = new global::System.Drawing.Point(7, 52);
            lbl_progressionGenerale.Name = "lbl_progressionGenerale";
            lbl_progressionGenerale.Size = new global::System.Drawing.Size(344, 16);
            lbl_progressionGenerale.TabIndex = 42;
            lbl_progressionGenerale.Text = "Progression générale";
            // 
            // pic_chargementBleu
            // 
            pic_chargementBleu.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_32;
            pic_chargementBleu.Location = new global::System.Drawing.Point(-1, -4);
            pic_chargementBleu.Name = "pic_chargementBleu";
            pic_chargementBleu.Size = new global::System.Drawing.Size(32, 32);
            pic_chargementBleu.TabIndex = 38;
            pic_chargementBleu.TabStop = false;
            // 
            // lbl_chargement
            // 
            lbl_chargement.Location = new global::System.Drawing.Point(39, 4);
            lbl_chargement.Name = "lbl_chargement";
            lbl_chargement.Size = new global::System.Drawing.Size(100, 23);
            lbl_chargement.TabIndex = 27;
            lbl_chargement.Text = "Chargement";
            // 
            // btn_arret
            // 
            btn_arret.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            btn_arret.Location = new global::System.Drawing.Point(610, 395);
            btn_arret.Name = "btn_arret";
            btn_arret.Size = new global::System.Drawing.Size(152, 24);
            btn_arret.TabIndex = 25;
            btn_arret.Text = "Passer à la phase suivante";
            // 
            // btn_fermer
            // 
            btn_fermer.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            btn_fermer.Location = new global::System.Drawing.Point(602, 471);
            btn_fermer.Name = "btn_fermer";
            btn_fermer.Size = new global::System.Drawing.Size(168, 24);
            btn_fermer.TabIndex = 24;
            btn_fermer.Text = "Interrompre";
            // 
            // pgb_a
            // 
            pgb_a.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            pgb_a.Location = new global::System.Drawing.Point(7, 71);
            pgb_a.Name = "pgb_a";
            pgb_a.Size = new global::System.Drawing.Size(768, 21);
            pgb_a.Step = 1;
            pgb_a.TabIndex = 19;
            // 
            // pgb_b
            // 
            pgb_b.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            pgb_b.Location = new global::System.Drawing.Point(7, 119);
            pgb_b.Name = "pgb_b";
            pgb_b.Size = new global::System.Drawing.Size(768, 21);
            pgb_b.TabIndex = 20;
            // 
            // lbl_temps
            // 
            lbl_temps.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            lbl_temps.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
            lbl_temps.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            lbl_temps.Location = new global::System.Drawing.Point(695, 4);
            lbl_temps.Name = "lbl_temps";
            lbl_temps.Size = new global::System.Drawing.Size(80, 24);
            lbl_temps.TabIndex = 21;
            lbl_temps.Text = "0:00";
            lbl_temps.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_TS
            // 
            lbl_TS.Location = new global::System.Drawing.Point(191, 4);
            lbl_TS.Name = "lbl_TS";
            lbl_TS.Size = new global::System.Drawing.Size(100, 40);
            lbl_TS.TabIndex = 26;
            lbl_TS.Text = "Recherche Tabou";
            // 
            // lbl_AG
            // 
            lbl_AG.Location = new global::System.Drawing.Point(343, 4);
            lbl_AG.Name = "lbl_AG";
            lbl_AG.Size = new global::System.Drawing.Size(100, 40);
            lbl_AG.TabIndex = 30;
            lbl_AG.Text = "Algorithme Génétique";
            // 
            // lbl_nbSousPb
            // 
            lbl_nbSousPb.Location = new global::System.Drawing.Point(449, 28);
            lbl_nbSousPb.Name = "lbl_nbSousPb";
            lbl_nbSousPb.Size = new global::System.Drawing.Size(137, 23);
            lbl_nbSousPb.TabIndex = 28;
            lbl_nbSousPb.Visible = false;
            // 
            // lbl_numLaunch
            // 
            lbl_numLaunch.Location = new global::System.Drawing.Point(615, 28);
            lbl_numLaunch.Name = "lbl_numLaunch";
            lbl_numLaunch.Size = new global::System.Drawing.Size(160, 24);
            lbl_numLaunch.TabIndex = 29;
            lbl_numLaunch.Text = "numero de lancement";
            lbl_numLaunch.Visible = false;
            // 
            // pic_tsBleu
            // 
            pic_tsBleu.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_32;
            pic_tsBleu.Location = new global::System.Drawing.Point(151, -4);
            pic_tsBleu.Name = "pic_tsBleu";
            pic_tsBleu.Size = new global::System.Drawing.Size(32, 32);
            pic_tsBleu.TabIndex = 34;
            pic_tsBleu.TabStop = false;
            pic_tsBleu.Visible = false;
            // 
            // pic_agBleu
            // 
            pic_agBleu.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_32;
            pic_agBleu.Location = new global::System.Drawing.Point(303, -4);
            pic_agBleu.Name = "pic_agBleu";
            pic_agBleu.Size = new global::System.Drawing.Size(32, 32);
            pic_agBleu.TabIndex = 32;
            pic_agBleu.TabStop = false;
            pic_agBleu.Visible = false;
            // 
            // pic_chargement
            // 
            pic_chargement.Image = (global::System.Drawing.Image)resources.GetObject("pic_chargement.Image");
            pic_chargement.Location = new global::System.Drawing.Point(-1, -4);
            pic_chargement.Name = "pic_chargement";
            pic_chargement.Size = new global::System.Drawing.Size(32, 32);
            pic_chargement.TabIndex = 37;
            pic_chargement.TabStop = false;
            pic_chargement.Visible = false;
            // 
            // pic_ts
            // 
            pic_ts.Image = (global::System.Drawing.Image)resources.GetObject("pic_ts.Image");
            pic_ts.Location = new global::System.Drawing.Point(151, -4);
            pic_ts.Name = "pic_ts";
            pic_ts.Size = new global::System.Drawing.Size(32, 32);
            pic_ts.TabIndex = 35;
            pic_ts.TabStop = false;
            pic_ts.Visible = false;
            // 
            // pic_AG
            // 
            pic_AG.Image = (global::System.Drawing.Image)resources.GetObject("pic_AG.Image");
            pic_AG.Location = new global::System.Drawing.Point(303, -4);
            pic_AG.Name = "pic_AG";
            pic_AG.Size = new global::System.Drawing.Size(32, 32);
            pic_AG.TabIndex = 36;
            pic_AG.TabStop = false;
            pic_AG.Visible = false;
            // 
            // lbl_phase
            // 
            lbl_phase.Location = new global::System.Drawing.Point(7, 100);
            lbl_phase.Name = "lbl_phase";
            lbl_phase.Size = new global::System.Drawing.Size(512, 16);
            lbl_phase.TabIndex = 41;
            lbl_phase.Text = "Phase en cours : ";
            // 
            // lbl_nbOpe
            // 
            lbl_nbOpe.Location = new global::System.Drawing.Point(449, 4);
            lbl_nbOpe.Name = "lbl_nbOpe";
            lbl_nbOpe.Size = new global::System.Drawing.Size(240, 24);
            lbl_nbOpe.TabIndex = 29;
            lbl_nbOpe.Text = "Nombre d'opérations :";
            // 
            // gpr_rafraichissement
            // 
            gpr_rafraichissement.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            gpr_rafraichissement.Controls.Add(trb_frequence);
            gpr_rafraichissement.Controls.Add(lbl_periode);
            gpr_rafraichissement.Location = new global::System.Drawing.Point(599, 263);
            gpr_rafraichissement.Name = "gpr_rafraichissement";
            gpr_rafraichissement.Size = new global::System.Drawing.Size(165, 87);
            gpr_rafraichissement.TabIndex = 48;
            gpr_rafraichissement.TabStop = false;
            gpr_rafraichissement.Text = "GroupBox1";
            // 
            // lbl_nbCombinaison
            // 
            lbl_nbCombinaison.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            lbl_nbCombinaison.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            lbl_nbCombinaison.Location = new global::System.Drawing.Point(4, 487);
            lbl_nbCombinaison.Name = "lbl_nbCombinaison";
            lbl_nbCombinaison.Size = new global::System.Drawing.Size(581, 24);
            lbl_nbCombinaison.TabIndex = 29;
            lbl_nbCombinaison.Text = "Nombre d'opérations :";
            // 
            // pan_Graphique
            // 
            pan_Graphique.Location = new global::System.Drawing.Point(10, 157);
            pan_Graphique.Name = "pan_Graphique";
            pan_Graphique.Size = new global::System.Drawing.Size(575, 317);
            pan_Graphique.TabIndex = 49;
            // 
            // frmOrdonnancementBPv3
            // 
            AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new global::System.Drawing.Size(782, 507);
            Controls.Add(lbl_nbCombinaison);
            Controls.Add(lbl_nbOpe);
            Controls.Add(gpr_rafraichissement);
            Controls.Add(lbl_numLaunch);
            Controls.Add(lbl_nbSousPb);
            Controls.Add(lbl_progressionGenerale);
            Controls.Add(pic_chargementBleu);
            Controls.Add(lbl_chargement);
            Controls.Add(btn_arret);
            Controls.Add(btn_fermer);
            Controls.Add(pgb_a);
            Controls.Add(pgb_b);
            Controls.Add(lbl_temps);
            Controls.Add(lbl_TS);
            Controls.Add(lbl_AG);
            Controls.Add(pic_tsBleu);
            Controls.Add(pic_agBleu);
            Controls.Add(pic_chargement);
            Controls.Add(pic_ts);
            Controls.Add(pic_AG);
            Controls.Add(lbl_phase);
            Controls.Add(pan_Graphique);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new global::System.Drawing.Size(790, 534);
            Name = "frmOrdonnancementBPv3";
            ShowInTaskbar = false;
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Ordonnancement en cours";
            TopMost = true;
            ((global::System.ComponentModel.ISupportInitialize)trb_frequence).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_chargementBleu).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_tsBleu).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_agBleu).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_chargement).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_ts).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pic_AG).EndInit();
            gpr_rafraichissement.ResumeLayout(false);
            gpr_rafraichissement.PerformLayout();
            Load += new global::System.EventHandler(frmOrdonnancementBPv3_Load);
            Closed += new global::System.EventHandler(frmOrdonnancementBPv3_Closed);
            FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(frmOrdonnancementBPv3_FormClosing);
            ResumeLayout(false);
        }

        internal global::System.Windows.Forms.Label lbl_periode;
        internal global::System.Windows.Forms.TrackBar trb_frequence;
        internal global::System.Windows.Forms.Label lbl_progressionGenerale;
        internal global::System.Windows.Forms.PictureBox pic_chargementBleu;
        internal global::System.Windows.Forms.Label lbl_chargement;
        internal global::System.Windows.Forms.Button btn_arret;
        internal global::System.Windows.Forms.Button btn_fermer;
        internal global::System.Windows.Forms.ProgressBar pgb_a;
        internal global::System.Windows.Forms.ProgressBar pgb_b;
        internal global::System.Windows.Forms.Label lbl_temps;
        internal global::System.Windows.Forms.Label lbl_TS;
        internal global::System.Windows.Forms.Label lbl_AG;
        internal global::System.Windows.Forms.Label lbl_nbSousPb;
        internal global::System.Windows.Forms.Label lbl_numLaunch;
        internal global::System.Windows.Forms.PictureBox pic_tsBleu;
        internal global::System.Windows.Forms.PictureBox pic_agBleu;
        internal global::System.Windows.Forms.PictureBox pic_chargement;
        internal global::System.Windows.Forms.PictureBox pic_ts;
        internal global::System.Windows.Forms.PictureBox pic_AG;
        internal global::System.Windows.Forms.Label lbl_phase;
        internal global::System.Windows.Forms.Label lbl_nbOpe;
        internal global::System.Windows.Forms.GroupBox gpr_rafraichissement;
        internal global::System.Windows.Forms.Label lbl_nbCombinaison;
        internal global::System.Windows.Forms.Panel pan_Graphique;
    }
}
