using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmListeCalendriersRessourcesSec : frmAdvListeRoot
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requis par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.ToolStrip ts_bar_Calendriers;
        internal System.Windows.Forms.ToolStripButton ts_btn_CalendrierEchelle;
        internal System.Windows.Forms.ToolStripButton ts_btn_Calendrier;
        private DataSet _dsCalendrierTemp;
        private int _oAnneCourante;
        private bool _blnActualisePlanning;
        private bool _blnActionEnCours;
        private List<string> _lstCalendriersModifies;
        private Dictionary<string, List<DateTime>> _lstListeDatesCalendrierModifies;
        private List<string> _lstSemainesModifiees;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeCalendriersRessourcesSec));
            ts_bar_Calendriers = new ToolStrip();
            ts_btn_CalendrierEchelle = new ToolStripButton();
            ts_btn_Calendrier = new ToolStripButton();
            ts_btn_Calendrier.Click += new EventHandler(ts_btn_Calendrier_Click);
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
            ts_bar_Calendriers.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new Point(0, 405);
            pan_Bas.Size = new Size(610, 36);
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new Point(1187, 6);
            // 
            // grf_Liste
            // 
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new Point(0, 82);
            grf_Liste.Size = new Size(610, 24);
            // 
            // gri_Liste
            // 
            gri_Liste.Location = new Point(0, 106);
            gri_Liste.Size = new Size(610, 299);
            // 
            // pnl_Filtres
            // 
            pnl_Filtres.Size = new Size(610, 30);
            // 
            // btn_Selectionner
            // 
            btn_Selectionner.Location = new Point(1100, 6);
            // 
            // ts_bar_Calendriers
            // 
            ts_bar_Calendriers.Items.AddRange(new ToolStripItem[] { ts_btn_CalendrierEchelle, ts_btn_Calendrier });
            ts_bar_Calendriers.Location = new Point(0, 57);
            ts_bar_Calendriers.Name = "ts_bar_Calendriers";
            ts_bar_Calendriers.Size = new Size(610, 25);
            ts_bar_Calendriers.TabIndex = 41;
            ts_bar_Calendriers.Text = "ToolStrip1";
            // 
            // ts_btn_CalendrierEchelle
            // 
            ts_btn_CalendrierEchelle.Image = My.Resources.Images.cal_besoin_16;
            ts_btn_CalendrierEchelle.ImageTransparentColor = Color.Magenta;
            ts_btn_CalendrierEchelle.Name = "ts_btn_CalendrierEchelle";
            ts_btn_CalendrierEchelle.Size = new Size(194, 22);
            ts_btn_CalendrierEchelle.Text = "Calendrier echelle de temps xxx";
            // 
            // ts_btn_Calendrier
            // 
            ts_btn_Calendrier.Alignment = ToolStripItemAlignment.Right;
            ts_btn_Calendrier.Image = My.Resources.Images.cal_besoin_16;
            ts_btn_Calendrier.ImageTransparentColor = Color.Magenta;
            ts_btn_Calendrier.Name = "ts_btn_Calendrier";
            ts_btn_Calendrier.Size = new Size(102, 22);
            ts_btn_Calendrier.Text = "Calendrier xxx";
            // 
            // frmListeCalendriersRessourcesSec
            // 
            Affiche_Bouton_Colonnes = true;
            Affiche_Bouton_Couleur = true;
            Affiche_Bouton_Recherche_Taches = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            ClientSize = new Size(610, 463);
            Controls.Add(ts_bar_Calendriers);
            Icon = (Icon)(resources.GetObject("$this.Icon"));
            Name = "frmListeCalendriersRessourcesSec";
            ShowIcon = true;
            Controls.SetChildIndex(pnl_Filtres, 0);
            Controls.SetChildIndex(pan_Bas, 0);
            Controls.SetChildIndex(ts_bar_Calendriers, 0);
            Controls.SetChildIndex(grf_Liste, 0);
            Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
            ts_bar_Calendriers.ResumeLayout(false);
            ts_bar_Calendriers.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #region " INIT "

        public frmListeCalendriersRessourcesSec(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Paramétrage de la grille de style ORDO
            _blnAfficheBoutonOrdre = false;
            _blnGestionInactif = false;
            _blnModeConsultation = true;
            _blnSuppression = false;
            _blnAfficheBoutonSupprimer = false;
            _blnChangementOrdre = false;
            _blnModeSelection = true;
            _blnActualisePlanning = false;
            _blnActionEnCours = false;
            _oBag = p_oBag;

            _strMapping = "Liste_Calendrier";

            // On créé le DataSet temporaire utilisé pour stocker les jours de travail
            _dsCalendrierTemp = new DataSet("Calendrier");
            _dsCalendrierTemp.Tables.Add("Liste_Calendrier");
            f_Initialise_DataTable();
            _ColumnIdx_Couleur = -1;
            _IdxColonneCode = 0;
            _NomColonneCode = p_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName;
            _strFiltre = string.Empty;
            _strNomColonneFiltre = string.Empty;
            _strTri = "ORDRE";

            // Definition des colonnes
            _dsSource = _dsCalendrierTemp;
            ts_bar_Calendriers.BackColor = Color.FromArgb(214, 228, 244);
            Formulaire_Initialiser();

            // Initialisation de la liste de calendriers modifiés
            _lstListeDatesCalendrierModifies = new Dictionary<string, List<DateTime>>();
            _lstSemainesModifiees = new List<string>();
            _lstCalendriersModifies = new List<string>();
        }

        #endregion

        #region " PPTE - GET "

        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        public List<string> GetListeCalendrierModifies
        {
            get
            {
                return _lstCalendriersModifies;
            }
        }

        public Dictionary<string, List<DateTime>> GetListeDateModifiees
        {
            get
            {
                return _lstListeDatesCalendrierModifies;
            }
        }

        public List<string> GetListeSemaineModifiees
        {
            get
            {
                return _lstSemainesModifiees;
            }
        }
        #endregion

        #region " FORM "

        #region " LOCALISATION "
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            // Les traductions
            ts_btn_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4181", "Calendrier des disponibilités", Array.Empty<string>()).ToUpperFirstLetter();

            ts_pop_Liste_Modifier.Text = ts_btn_Calendrier.Text;
            ts_pop_Liste_Modifier.Image = My.Resources.Images.cal_liste_besoins_16;

            // Cacher le cadre de recherche des tâches

                ts_pop_Recherche_Taches.Visible = false;
                ts_pop_sep_taches.Visible = false;

            ts_btn_CalendrierEchelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3129", "Calendrier de l'échelle des temps condensée.", Array.Empty<string>());

            Text = _oBag.Local.GetText(Asy.Id_Res, "_#3130", "Liste des calendriers", Array.Empty<string>());
            btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer", Array.Empty<string>());


        }
        #endregion
        #region " CONFIGURER "
        public new bool Formulaire_Configurer(DirectPlanning.eModeSaisie p_Mode, DateTime p_dteVisu = default)
        {
            if (!base.Formulaire_Configurer(p_Mode))
                return false;

            btn_Selectionner.Visible = false;
            ts_btn_CalendrierEchelle.Visible = false;
            ts_pop_Liste_Modifier.Text = ts_btn_Calendrier.Text;
            ts_pop_Liste_Modifier.Image = My.Resources.Images.cal_calendrier16;
            f_Remplir_Datatable();
            return true;
        }
        #endregion

        #region " GENERER "
        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (base.Formulaire_Generer_ListeChamp())
            {
                Colonne c;
                c = _tabListeColonnes.Find("ORDRE");
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#", Array.Empty<string>());
                c.intWidth = 10;
                c.blnModifiable = false;
                c.blnAutoSize = false;
                c.typType = typeof(int);
                _IdxColonneCode = 0;
                _tabListeColonnes.Set_Ordre_Colonne(c, 0);
                c.blnVisible = false;
                c = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.COULEUR_RSColumn.ColumnName);
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur", Array.Empty<string>());
                c.intWidth = 50;
                c.blnModifiable = false;
                c.blnAutoSize = false;
                c.blnValeurVisible = false;
                c.typType = typeof(int);
                _ColumnIdx_Couleur = 1;
                _tabListeColonnes.Set_Ordre_Colonne(c, 1);
                c.blnVisible = true;
                c = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName);
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant", Array.Empty<string>());
                c.intWidth = 60;
                c.blnModifiable = false;
                c.blnAutoSize = false;
                c.typType = typeof(int);
                _tabListeColonnes.Set_Ordre_Colonne(c, 2);
                _IdxColonneCode = 2;
                c.blnVisible = true;
                c = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_RSColumn.ColumnName);
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4150", "Ressources quantitatives", Array.Empty<string>());
                c.intWidth = 150;
                c.blnModifiable = false;
                c.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(c, 3);
                c.blnVisible = true;
                c = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_LIB_FAMILLEColumn.ColumnName);
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4257", "Famille de ressources", Array.Empty<string>());
                c.intWidth = 150;
                c.blnModifiable = false;
                c.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(c, 4);
                c.blnVisible = true;
            }
            return true;
        }
        #endregion

        #region " RAFRAICHIR "

        protected override void Formulaire_Raffraichir_Barre_Status()
        {
            base.Formulaire_Raffraichir_Barre_Status();
            ts_btn_Calendrier.Enabled = Ligne_Courante() >= 0;  // Si il n'y a pas de ligne, on ne peut rien faire
        }

        #endregion

        #endregion


        #region " DATATABLE "
        private void f_Initialise_DataTable()
        {
            var oDtMapping = _dsCalendrierTemp.Tables["Liste_Calendrier"];
            oDtMapping.Columns.Add("ORDRE", typeof(int));
            oDtMapping.Columns.Add(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.COULEUR_RSColumn.ColumnName, _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.COULEUR_RSColumn.DataType);
            oDtMapping.Columns.Add(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName, _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.DataType);
            oDtMapping.Columns.Add(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_RSColumn.ColumnName, _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_RSColumn.DataType);
            oDtMapping.Columns.Add(_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_LIB_FAMILLEColumn.ColumnName, _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_LIB_FAMILLEColumn.DataType);
        }
        private void f_Remplir_Datatable()
        {
            var oDtMapping = _dsCalendrierTemp.Tables["Liste_Calendrier"];
            DataRow oDr;
            var oRsec = new claAppGestionRessourceSecondaire(_oBag, _oPlanning);
            var oRow = _oPlanning.dsRessourceSecondaire.Ressource_Secondaire.Select("", "", DataViewRowState.CurrentRows | DataViewRowState.Added);
            oRsec.Lecture_Seule = true;      // Annulation des mises à jour

            // Boucle pour remplir le DataSet avec les ressources quantitatives
            oDtMapping.Rows.Clear();
            foreach (dsRessourceSecondaire.Ressource_SecondaireRow oRsec1 in oRow)
            {
                oDr = oDtMapping.NewRow();
                if (oRsec.Charger(oRsec1.ID_RS))
                {
                    oDr["ORDRE"] = oRsec.Ordre;
                    oDr[_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.COULEUR_RSColumn.ColumnName] = oRsec.Couleur.ToArgb();
                    oDr[_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.ID_RSColumn.ColumnName] = oRsec.Identifiant;
                    oDr[_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.LIB_RSColumn.ColumnName] = oRsec.Libelle;
                    oDr[_oPlanning.dsRessourceSecondaire.Ressource_Secondaire.SUP_LIB_FAMILLEColumn.ColumnName] = oRsec.Famille.Libelle;
                }

                oDtMapping.Rows.Add(oDr);
                oRsec.Decharger();

            }
            Formulaire_Raffraichir_Barre_Status();
        }
        #endregion

        #region " ACTIONS "
        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            Cursor = Cursors.WaitCursor;
            int lig = Ligne_Courante();
            var oFComposantRess = new frmDetailDisponibilitesRessourceSecondaire(_oBag, _oPlanning);
            claAppGestionRessourceSecondaire cRsecFille = null;
            if (!claAppGestionRessourceSecondaire.Factory(_oPlanning, Convert.ToInt32(p_Code), ref cRsecFille, true))
                return;

            if (_blnActionEnCours)
            {
                return;
            }
            else
            {
                _blnActionEnCours = true;
            }

            oFComposantRess.Formulaire_Configurer(_ModeSaisie, cRsecFille, true, eTypeInterval.Interval60);

            Cursor = Cursors.Default;
            oFComposantRess.ShowDialog(this);

            oFComposantRess.Dispose();
            oFComposantRess = null;
            _blnActionEnCours = false;
        }
        private void ts_btn_Calendrier_Click(object sender, EventArgs e)
        {
            Action_Modifier(false, Grille_Get_Code_Courant());
        }
        #endregion
    }
}
