namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmConfigGenerale : frmAdvConfigRoot
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Remarque : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigGenerale));
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).BeginInit();
            this.splContenu.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // _oMenuListe
            // 
            this._oMenuListe.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this._oMenuListe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // 
            // splContenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.ClientSize = new System.Drawing.Size(474, 298);
            this.Code_Localisation = "_#2507";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.Name = "frmConfigGenerale";
            this.Text = "Configuration générale du planning";
            this.Titre = "Configuration générale du planning";
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).EndInit();
            this.splContenu.ResumeLayout(false);
            this.pnlListe.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private int _intMenuGeneral;
        private int _intMenuRessource;
        private int _intMenuTaches;
        private int _intMenuMarqueurs;
        private int _intMenuAlertes;
        private int _intMenuImport_Export;
        private int _intMenu_Export;
        private int _intMenuAvancer;
        private int _intMenuSauvegarde;
        private int _intMenu_AidePlannif;
        private int _intMenuZPTaches;
        private int _intMenuRessourceSecondaires;
        private bool _blnSupressionImportante;

        public frmConfigGenerale(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
            : base(p_oBag)
        {
            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            //Initialisation du planning
            _oPlanning = p_oPlanning;
            _blnSupressionImportante = false;

            MenuItem OngletMenu;
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1540", "Général"));//Résolution d'adresse du texte 
            _intMenuGeneral = _oMenuListe.Add(OngletMenu);
            _oMenuListe.ListeElement[_intMenuGeneral].Actif = true;
            if (_oPlanning.Mode_Service)
            {
                OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#0199", "Ressource"));//Résolution d'adresse du texte 
                _intMenuRessource = _oMenuListe.Add(OngletMenu);
            }
            else
            {
                OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1541", "Machines"));//Résolution d'adresse du texte 
                _intMenuRessource = _oMenuListe.Add(OngletMenu);
            }
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1054", "Tâches"));//Résolution d'adresse du texte 
            _intMenuTaches = _oMenuListe.Add(OngletMenu);
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3944", "Tâches : zones configurables"));//Résolution d'adresse du texte 
            _intMenuZPTaches = _oMenuListe.Add(OngletMenu);

            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1542", "Marqueurs"));//Résolution d'adresse du texte 
            _intMenuMarqueurs = _oMenuListe.Add(OngletMenu);
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1543", "Alertes"));//Résolution d'adresse du texte 
            _intMenuAlertes = _oMenuListe.Add(OngletMenu);

            if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3270", "Aide à la planification"));//Résolution d'adresse du texte 
                _intMenu_AidePlannif = _oMenuListe.Add(OngletMenu);
            }
            if (_oPlanning.AutoriseBesoinsEtRessources())
            {
                OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#4138", "Ressources secondaires"));//Résolution d'adresse du texte 
                _intMenuRessourceSecondaires = _oMenuListe.Add(OngletMenu);
            }


            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1544", "Import automatique"));//Résolution d'adresse du texte 
            _intMenuImport_Export = _oMenuListe.Add(OngletMenu);
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#2916", "Export automatique"));//Résolution d'adresse du texte 
            _intMenu_Export = _oMenuListe.Add(OngletMenu);
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1545", "Copies de sauvegarde"));//Résolution d'adresse du texte 
            _intMenuSauvegarde = _oMenuListe.Add(OngletMenu);
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1546", "Options avancées"));//Résolution d'adresse du texte 
            _intMenuAvancer = _oMenuListe.Add(OngletMenu);
            // Affichage du premier contrôle

            f_Creation_Controle(_intMenuGeneral);
            // On rend visible le formulaire
            _FormulaireCharge = true;
        }

        /// <summary>
        /// Il n'y a pas de variable pour savoir si une purge des historiques doit être effectuée.
        /// Cette propriété balayera l'ensemble des écrans lorsqu'elle sera demandée 
        /// pour savoir si une purge est à prévoir. 
        /// </summary>
        public bool Suppression_Historique
        {
            get
            {
                foreach (ctlConfigBase Configuration in _olstConfigControles.Values)
                {
                    if (Configuration.SuppressionImportante == true)
                       return true;
                }
                return false;
            }
        }
        #region Ancienen methodes
        public bool Formulaire_Configurer()
        {
            Formulaire_Configurer(DirectPlanning.eModeSaisie.Normal);
            return true;
        }

        protected override string GetTitre()
        {
            return _oBag.Local.GetText(Asy.Id_Res, base.Code_Localisation, base.Titre);//Résolution d'adresse du texte
        }
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
        }
        public bool Formulaire_Charger(DirectPlanning.AppLayer.ClaAppPlanning p_Planning)
        {

            return true;
        }
        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            System.Windows.Forms.DialogResult Resultat_Confirmation;
            // Remet le titre avec ses informations
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2507", "Configuration générale du planning");//Résolution d'adresse du texte

            if (p_Confirmer)
            {
                Resultat_Confirmation = System.Windows.Forms.MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1530", "Etes-vous sûr de vouloir enregistrer ces valeurs ?"), _oBag.Local.GetText(Asy.Id_Res, "_#1547", "Configuration générale")
                , System.Windows.Forms.MessageBoxButtons.YesNo);//Résolution d'adresse du texte

                if (Resultat_Confirmation == System.Windows.Forms.DialogResult.Yes)
                {
                    //Confirmation d'enregistrement, on sauvegarde
                    if (Formulaire_Sauvegarder(_oPlanning) == true)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (Formulaire_Sauvegarder(_oPlanning) == true)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        protected override bool f_Creation_Controle(int p_index)
        {
            bool li_ControleDansListe = true;
            if (p_index == _intMenuGeneral)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigGeneral(_oBag));
            }

            else if (p_index == _intMenuRessource)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigRessource(_oBag));

            }

            else if (p_index == _intMenuTaches)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigTaches(_oBag));
            }
            else if (p_index == _intMenuZPTaches)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigZPTaches(_oBag));
            }
            else if (p_index == _intMenuMarqueurs)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigMarqueurs(_oBag));
            }
            else if (p_index == _intMenuAlertes)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigAlertes(_oBag));
            }
            else if (p_index == _intMenuImport_Export)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigImportExport(_oBag));
            }
            else if (p_index == _intMenuAvancer)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigOptions(_oBag));
            }
            else if (p_index == _intMenuSauvegarde)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigSauvegarde(_oBag));
            }

            else if (p_index == _intMenu_Export)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigExport(_oBag));
            }
            else if (p_index == _intMenu_AidePlannif)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigAidePlanification(_oBag));
            }

            else if (p_index == _intMenuRessourceSecondaires)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                if (_oBag.Licence.OptionRessourceSecondaire)
                    li_ControleDansListe = f_AfficheControle(p_index, new ctlConfigRessourcesSecondaires(_oBag));
            }
            return li_ControleDansListe;
        }

        public override void verrouilleFormulaire(bool p_Actif)
        {
            _oMenuListe.Enabled = p_Actif;
        }
    }
}
