namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmConfigOptionsUtilisateur : frmAdvConfigRoot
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigOptionsUtilisateur));
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).BeginInit();
            this.splContenu.SuspendLayout();
            this.pnlListe.SuspendLayout();
            this.SuspendLayout();
            // 
            // _oMenuListe
            // 
            this._oMenuListe.BackColor = System.Drawing.SystemColors.InactiveCaption;
            // 
            // splContenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.ClientSize = new System.Drawing.Size(474, 298);
            this.Code_Localisation = "_#2508";
            this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
            this.Name = "frmConfigOptionsUtilisateur";
            this.Text = "Configuration des options utilisateur";
            this.Titre = "Configuration des options utilisateur";
            ((System.ComponentModel.ISupportInitialize)(this.splContenu)).EndInit();
            this.splContenu.ResumeLayout(false);
            this.pnlListe.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private int _intMenuGeneral;
        private int _intMenuExcel;
        private int _intMenuPlanning;
        public frmConfigOptionsUtilisateur(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
            : base(p_oBag)
        {

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Largeur de la partie « liste »
            pnlListe.Width = 250;

            //Initialisation du planning
            _oPlanning = p_oPlanning;

            MenuItem OngletMenu;
            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1540", "Général"));//Résolution d'adresse du texte 
            _intMenuGeneral = _oMenuListe.Add(OngletMenu);
            _oMenuListe.ListeElement[_intMenuGeneral].Actif = true;

            OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#1559", "Export vers tableur")); //résolution d'adresse du texte 
            _intMenuExcel = _oMenuListe.Add(OngletMenu);

            if (_oPlanning != null && _oPlanning.Est_Ouvert)
            {
                OngletMenu = new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3271", "Pour ce planning")); //résolution d'adresse du texte 
                _intMenuPlanning = _oMenuListe.Add(OngletMenu);
            }

            // Affichage du premier contrôle
            f_Creation_Controle(_intMenuGeneral);
            // On rend visible le formulaire
            _FormulaireCharge = true;
        }

        public bool MultiEcranModifier
        {
            get
            {
                if (_olstConfigControles[_intMenuGeneral] == null)
                    return false;
                return ((ctlConfigOptionsGeneral)_olstConfigControles[_intMenuGeneral]).MultiEcranModifier;
            }
        }

        #region Founctions
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
        }
        protected override bool Formulaire_Sauvegarder(DirectPlanning.AppLayer.ClaAppPlanning p_Planning)
        {
            _SaisieEnregistree = false;
            foreach (ctlConfigBase Configuration in _olstConfigControles.Values)
            {
                // Les préférences ne sont plus associées à un planning mais à un utilisateur
                if (Configuration.GetType() == typeof(ctlConfigOptionsPlanning))
                {
                    if ((((ctlConfigOptionsPlanning)Configuration)).Controle_Sauvegarder(p_Planning, p_Planning.Utilisateur_Courant) == false)
                        return false;
                    p_Planning.Utilisateur_Courant.ClasseGestion.Enregistrer();
                }
                else
                {
                    if (Configuration.Controle_Sauvegarder(p_Planning) == false)
                        return false;
                }
            }

            // Pour la licence mobile on souhaite enregistrer les paramètres à chaque sauvegarde des options
            if (p_Planning != null)
                p_Planning.EnregistrerPreferencesUtilisateur();
            _oBag.UserGlobalSettings.Save();
            
            // Indique que la saisie s'est bien déroulée
            _SaisieEnregistree = true;
            return true;
        }

        protected override string GetTitre()
        {
            return _oBag.Local.GetText(Asy.Id_Res, base.Code_Localisation, base.Titre);//Résolution d'adresse du texte  
        }
        protected override bool f_Creation_Controle(int p_index)
        {
            SuspendLayout();
            splContenu.SuspendLayout();

            if (p_index == _intMenuGeneral)
            {
                //Vérrification sur le controle dans les listebox des controles créés

                f_AfficheControle(p_index, new ctlConfigOptionsGeneral(_oBag));
            }
            else if (p_index == _intMenuExcel)
            {
                //Vérrification sur le controle dans les listebox des controles créés

                f_AfficheControle(p_index, new ctlConfigOptionsExcel(_oBag));
            }
            else if (p_index == _intMenuPlanning)
            {
                //Vérrification sur le controle dans les listebox des controles créés
                var config = new ctlConfigOptionsPlanning(_oBag);
                config.Controle_Charger(_oPlanning, _oPlanning.Utilisateur_Courant);
                f_AfficheControle(p_index, config);
            }

            splContenu.ResumeLayout();
            ResumeLayout();

            return true;
        }
        #endregion
    }
}
