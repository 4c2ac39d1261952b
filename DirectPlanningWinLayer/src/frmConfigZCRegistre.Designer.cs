using System;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmConfigZCRegistre : global::System.Windows.Forms.Form {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && this.components != null) {
                    this.components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        internal ctlZoneParametrable Zp_10;
        internal ctlZoneParametrable Zp_9;
        internal ctlZoneParametrable Zp_8;
        internal ctlZoneParametrable Zp_7;
        internal ctlZoneParametrable Zp_6;
        internal ctlZoneParametrable Zp_5;
        internal ctlZoneParametrable Zp_4;
        internal ctlZoneParametrable Zp_3;
        internal ctlZoneParametrable Zp_2;
        internal ctlZoneParametrable Zp_1;
        internal System.Windows.Forms.Label lbl_Titre;
        internal System.Windows.Forms.Button btn_Fermer;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigZCRegistre));
            this.lbl_Titre = new System.Windows.Forms.Label();
            this.btn_Fermer = new System.Windows.Forms.Button();
            this.btn_Fermer.Click += new System.EventHandler(this.btn_Fermer_Click);
            this.Zp_10 = new ctlZoneParametrable();
            this.Zp_9 = new ctlZoneParametrable();
            this.Zp_8 = new ctlZoneParametrable();
            this.Zp_7 = new ctlZoneParametrable();
            this.Zp_6 = new ctlZoneParametrable();
            this.Zp_5 = new ctlZoneParametrable();
            this.Zp_4 = new ctlZoneParametrable();
            this.Zp_3 = new ctlZoneParametrable();
            this.Zp_2 = new ctlZoneParametrable();
            this.Zp_1 = new ctlZoneParametrable();
            this.SuspendLayout();
            // 
            // lbl_Titre
            // 
            this.lbl_Titre.AutoSize = true;
            this.lbl_Titre.Location = new System.Drawing.Point(12, 9);
            this.lbl_Titre.Name = "lbl_Titre";
            this.lbl_Titre.Size = new System.Drawing.Size(131, 13);
            this.lbl_Titre.TabIndex = 22;
            this.lbl_Titre.Text = "Zones configurable de xxx";
            // 
            // btn_Fermer
            // 
            this.btn_Fermer.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btn_Fermer.Location = new System.Drawing.Point(612, 292);
            this.btn_Fermer.Name = "btn_Fermer";
            this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
            this.btn_Fermer.TabIndex = 23;
            this.btn_Fermer.Text = "Button1";
            this.btn_Fermer.UseVisualStyleBackColor = true;
            // 
            // Zp_10
            // 
            this.Zp_10.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_10.ComboBoxWidth = 250;
            this.Zp_10.ComboWidth = 310;
            this.Zp_10.Element_Attache = eTypeElementSource.Projet;
            this.Zp_10.LabelTypeDeZone = "de Type";
            this.Zp_10.Location = new System.Drawing.Point(12, 252);
            this.Zp_10.Maxlength = 100;
            this.Zp_10.Name = "Zp_10";
            this.Zp_10.Numero_Donnee = ((short)(0));
            this.Zp_10.Numero_Zone = 10;
            this.Zp_10.Planning = null;
            this.Zp_10.ReadOnly = true;
            this.Zp_10.Size = new System.Drawing.Size(675, 26);
            this.Zp_10.TabIndex = 21;
            this.Zp_10.TextBoxWidth = 175;
            this.Zp_10.TextWidth = 347;
            this.Zp_10.Valeur_Initiale = "";
            // 
            // Zp_9
            // 
            this.Zp_9.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_9.ComboBoxWidth = 250;
            this.Zp_9.ComboWidth = 310;
            this.Zp_9.Element_Attache = eTypeElementSource.Projet;
            this.Zp_9.LabelTypeDeZone = "de Type";
            this.Zp_9.Location = new System.Drawing.Point(12, 228);
            this.Zp_9.Maxlength = 100;
            this.Zp_9.Name = "Zp_9";
            this.Zp_9.Numero_Donnee = ((short)(0));
            this.Zp_9.Numero_Zone = 9;
            this.Zp_9.Planning = null;
            this.Zp_9.ReadOnly = true;
            this.Zp_9.Size = new System.Drawing.Size(675, 26);
            this.Zp_9.TabIndex = 20;
            this.Zp_9.TextBoxWidth = 175;
            this.Zp_9.TextWidth = 347;
            this.Zp_9.Valeur_Initiale = "";
            // 
            // Zp_8
            // 
            this.Zp_8.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_8.ComboBoxWidth = 250;
            this.Zp_8.ComboWidth = 310;
            this.Zp_8.Element_Attache = eTypeElementSource.Projet;
            this.Zp_8.LabelTypeDeZone = "de Type";
            this.Zp_8.Location = new System.Drawing.Point(12, 204);
            this.Zp_8.Maxlength = 100;
            this.Zp_8.Name = "Zp_8";
            this.Zp_8.Numero_Donnee = ((short)(0));
            this.Zp_8.Numero_Zone = 8;
            this.Zp_8.Planning = null;
            this.Zp_8.ReadOnly = true;
            this.Zp_8.Size = new System.Drawing.Size(675, 26);
            this.Zp_8.TabIndex = 19;
            this.Zp_8.TextBoxWidth = 175;
            this.Zp_8.TextWidth = 347;
            this.Zp_8.Valeur_Initiale = "";
            // 
            // Zp_7
            // 
            this.Zp_7.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_7.ComboBoxWidth = 250;
            this.Zp_7.ComboWidth = 310;
            this.Zp_7.Element_Attache = eTypeElementSource.Projet;
            this.Zp_7.LabelTypeDeZone = "de Type";
            this.Zp_7.Location = new System.Drawing.Point(12, 180);
            this.Zp_7.Maxlength = 100;
            this.Zp_7.Name = "Zp_7";
            this.Zp_7.Numero_Donnee = ((short)(0));
            this.Zp_7.Numero_Zone = 7;
            this.Zp_7.Planning = null;
            this.Zp_7.ReadOnly = true;
            this.Zp_7.Size = new System.Drawing.Size(675, 26);
            this.Zp_7.TabIndex = 18;
            this.Zp_7.TextBoxWidth = 175;
            this.Zp_7.TextWidth = 347;
            this.Zp_7.Valeur_Initiale = "";
            // 
            // Zp_6
            // 
            this.Zp_6.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_6.ComboBoxWidth = 250;
            this.Zp_6.ComboWidth = 310;
            this.Zp_6.Element_Attache = eTypeElementSource.Projet;
            this.Zp_6.LabelTypeDeZone = "de Type";
            this.Zp_6.Location = new System.Drawing.Point(12, 156);
            this.Zp_6.Maxlength = 100;
            this.Zp_6.Name = "Zp_6";
            this.Zp_6.Numero_Donnee = ((short)(0));
            this.Zp_6.Numero_Zone = 6;
            this.Zp_6.Planning = null;
            this.Zp_6.ReadOnly = true;
            this.Zp_6.Size = new System.Drawing.Size(675, 26);
            this.Zp_6.TabIndex = 17;
            this.Zp_6.TextBoxWidth = 175;
            this.Zp_6.TextWidth = 347;
            this.Zp_6.Valeur_Initiale = "";
            // 
            // Zp_5
            // 
            this.Zp_5.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_5.ComboBoxWidth = 250;
            this.Zp_5.ComboWidth = 310;
            this.Zp_5.Element_Attache = eTypeElementSource.Projet;
            this.Zp_5.LabelTypeDeZone = "de Type";
            this.Zp_5.Location = new System.Drawing.Point(12, 131);
            this.Zp_5.Maxlength = 100;
            this.Zp_5.Name = "Zp_5";
            this.Zp_5.Numero_Donnee = ((short)(0));
            this.Zp_5.Numero_Zone = 5;
            this.Zp_5.Planning = null;
            this.Zp_5.ReadOnly = true;
            this.Zp_5.Size = new System.Drawing.Size(675, 26);
            this.Zp_5.TabIndex = 16;
            this.Zp_5.TextBoxWidth = 175;
            this.Zp_5.TextWidth = 347;
            this.Zp_5.Valeur_Initiale = "";
            // 
            // Zp_4
            // 
            this.Zp_4.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_4.ComboBoxWidth = 250;
            this.Zp_4.ComboWidth = 310;
            this.Zp_4.Element_Attache = eTypeElementSource.Projet;
            this.Zp_4.LabelTypeDeZone = "de Type";
            this.Zp_4.Location = new System.Drawing.Point(12, 107);
            this.Zp_4.Maxlength = 100;
            this.Zp_4.Name = "Zp_4";
            this.Zp_4.Numero_Donnee = ((short)(0));
            this.Zp_4.Numero_Zone = 4;
            this.Zp_4.Planning = null;
            this.Zp_4.ReadOnly = true;
            this.Zp_4.Size = new System.Drawing.Size(675, 26);
            this.Zp_4.TabIndex = 15;
            this.Zp_4.TextBoxWidth = 175;
            this.Zp_4.TextWidth = 347;
            this.Zp_4.Valeur_Initiale = "";
            // 
            // Zp_3
            // 
            this.Zp_3.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_3.ComboBoxWidth = 250;
            this.Zp_3.ComboWidth = 310;
            this.Zp_3.Element_Attache = eTypeElementSource.Projet;
            this.Zp_3.LabelTypeDeZone = "de Type";
            this.Zp_3.Location = new System.Drawing.Point(12, 83);
            this.Zp_3.Maxlength = 100;
            this.Zp_3.Name = "Zp_3";
            this.Zp_3.Numero_Donnee = ((short)(0));
            this.Zp_3.Numero_Zone = 3;
            this.Zp_3.Planning = null;
            this.Zp_3.ReadOnly = true;
            this.Zp_3.Size = new System.Drawing.Size(675, 26);
            this.Zp_3.TabIndex = 14;
            this.Zp_3.TextBoxWidth = 175;
            this.Zp_3.TextWidth = 347;
            this.Zp_3.Valeur_Initiale = "";
            // 
            // Zp_2
            // 
            this.Zp_2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_2.ComboBoxWidth = 250;
            this.Zp_2.ComboWidth = 310;
            this.Zp_2.Element_Attache = eTypeElementSource.Projet;
            this.Zp_2.LabelTypeDeZone = "de Type";
            this.Zp_2.Location = new System.Drawing.Point(12, 59);
            this.Zp_2.Maxlength = 100;
            this.Zp_2.Name = "Zp_2";
            this.Zp_2.Numero_Donnee = ((short)(0));
            this.Zp_2.Numero_Zone = 2;
            this.Zp_2.Planning = null;
            this.Zp_2.ReadOnly = true;
            this.Zp_2.Size = new System.Drawing.Size(675, 26);
            this.Zp_2.TabIndex = 13;
            this.Zp_2.TextBoxWidth = 175;
            this.Zp_2.TextWidth = 347;
            this.Zp_2.Valeur_Initiale = "";
            // 
            // Zp_1
            // 
            this.Zp_1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)) | System.Windows.Forms.AnchorStyles.Right);
            this.Zp_1.ComboBoxWidth = 250;
            this.Zp_1.ComboWidth = 310;
            this.Zp_1.Element_Attache = eTypeElementSource.Projet;
            this.Zp_1.LabelTypeDeZone = "de Type";
            this.Zp_1.Location = new System.Drawing.Point(12, 34);
            this.Zp_1.Maxlength = 100;
            this.Zp_1.Name = "Zp_1";
            this.Zp_1.Numero_Donnee = ((short)(0));
            this.Zp_1.Numero_Zone = 1;
            this.Zp_1.Planning = null;
            this.Zp_1.ReadOnly = true;
            this.Zp_1.Size = new System.Drawing.Size(675, 26);
            this.Zp_1.TabIndex = 12;
            this.Zp_1.TextBoxWidth = 175;
            this.Zp_1.TextWidth = 347;
            this.Zp_1.Valeur_Initiale = "";
            // 
            // frmConfigZCRegistre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 327);
            this.Controls.Add(this.btn_Fermer);
            this.Controls.Add(this.lbl_Titre);
            this.Controls.Add(this.Zp_10);
            this.Controls.Add(this.Zp_9);
            this.Controls.Add(this.Zp_8);
            this.Controls.Add(this.Zp_7);
            this.Controls.Add(this.Zp_6);
            this.Controls.Add(this.Zp_5);
            this.Controls.Add(this.Zp_4);
            this.Controls.Add(this.Zp_3);
            this.Controls.Add(this.Zp_2);
            this.Controls.Add(this.Zp_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigZCRegistre";
            this.Text = "frmConfigZCRegistre";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public frmConfigZCRegistre(DirectPlanning.claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
        {
            this.InitializeComponent();
            this._oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }
        private claBag _oBag;
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;

        private eSousChapitreSysRegistre_General _eSysRegistre;

        public bool Formulaire_Configurer(eSousChapitreSysRegistre_General p_eSysRegistre)
        {
            this._eSysRegistre = p_eSysRegistre;
            switch (this._eSysRegistre)
            {
                case eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES:
                    return this.f_Charger_Configuration_Taches();
                case eSousChapitreSysRegistre_General.SC_General_ZonesDefaut:
                    return this.f_Charger_Configuration_Ressources();
            }
            return false;
        }

        public void Formulaire_Localiser(eTypeElementSource p_eTypeElementSource)
        {
            string _stLibelle_Element = "";
            switch (p_eTypeElementSource)
            {
                case eTypeElementSource.Tache:
                    _stLibelle_Element = this._oBag.Local.GetText(Asy.Id_Res, "_#1054", "tâches", Array.Empty<string>());
                    break;
                case eTypeElementSource.Ressource:
                    _stLibelle_Element = this._oBag.Local.GetText(Asy.Id_Res, "_#1061", "ressources", Array.Empty<string>());
                    break;
                default:
                    return;
            }
            this.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4171", "Visualisation du paramétrage", Array.Empty<string>());
            this.lbl_Titre.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#4172", "Paramétrage des zones configurables des %1", new[] { _stLibelle_Element });
            this.btn_Fermer.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer", Array.Empty<string>());
        }
        private bool f_Charger_Configuration_Taches()
        {
            var _stConfiguration = string.Empty;
            var _intTypeConfiguration = (long)0;
            ctlZoneParametrable _oZc_Actuelle = null;

            try
            {
                for (var i = 0; i <= 9; i++)
                {
                    _stConfiguration = (string)this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, this._eSysRegistre, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1 + i);
                    var _oCtls = this.Controls.Find("zp_" + (i + 1).ToString(), true);
                    if (_oCtls.Length == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(_stConfiguration))
                        {
                            _intTypeConfiguration = Convert.ToInt64(this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, this._eSysRegistre, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + i));
                            _oZc_Actuelle = (ctlZoneParametrable)_oCtls[0];
                            _oZc_Actuelle.Controle_Initialiser(this._oBag, this._oPlanning);
                            _oZc_Actuelle.Element_Attache = eTypeElementSource.Tache;
                            _oZc_Actuelle.LabelNomZone = _stConfiguration;
                            _oZc_Actuelle.TypeDeZone = (DirectPlanning.eNumTypeZone)_intTypeConfiguration;
                            _oZc_Actuelle.Valeur_Initiale = _stConfiguration;
                        }
                        // On initialise au moins le label avec le patron par défaut.
                        else
                        {
                            _oZc_Actuelle = (ctlZoneParametrable)_oCtls[0];
                            _oZc_Actuelle.Controle_Initialiser(this._oBag, this._oPlanning);
                            _oZc_Actuelle.LabelNomZone = this._oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { _oZc_Actuelle.Numero_Zone.ToString() });
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private bool f_Charger_Configuration_Ressources()
        {
            var _stConfiguration = string.Empty;
            var _intTypeConfiguration = (long)0;
            ctlZoneParametrable _oZc_Actuelle = null;

            try
            {
                for (var i = 0; i <= 9; i++)
                {
                    _stConfiguration = (string)this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, this._eSysRegistre, eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + i);
                    var _oCtls = this.Controls.Find("zp_" + (i + 1).ToString(), true);
                    if (_oCtls.Length == 1)
                    {
                        if (!string.IsNullOrWhiteSpace(_stConfiguration))
                        {
                            _intTypeConfiguration = Convert.ToInt64(this._oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, this._eSysRegistre, eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + i));
                            _oZc_Actuelle = (ctlZoneParametrable)_oCtls[0];
                            _oZc_Actuelle.Controle_Initialiser(this._oBag, this._oPlanning);
                            _oZc_Actuelle.Element_Attache = eTypeElementSource.Ressource;
                            _oZc_Actuelle.LabelNomZone = _stConfiguration;
                            _oZc_Actuelle.TypeDeZone = (DirectPlanning.eNumTypeZone)_intTypeConfiguration;
                            _oZc_Actuelle.Valeur_Initiale = _stConfiguration;
                        }
                        // On initialise au moins le label avec le patron par défaut.
                        else
                        {
                            _oZc_Actuelle = (ctlZoneParametrable)_oCtls[0];
                            _oZc_Actuelle.Controle_Initialiser(this._oBag, this._oPlanning);
                            _oZc_Actuelle.LabelNomZone = this._oBag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", new[] { _oZc_Actuelle.Numero_Zone.ToString() });
                            _oZc_Actuelle.Anchor = _oZc_Actuelle.Anchor | AnchorStyles.Right;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void btn_Fermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
