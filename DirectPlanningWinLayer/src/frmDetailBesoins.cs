/*
 * Edits one need record: its label, its colour and the ordered list of resources associated with
 * it, alongside the resources still available. The constructor creates a claAppGestionBesoin, and
 * Formulaire_Configurer must run next: it sets the entry mode, then initialises, duplicates or
 * loads the record, and only then localises texts and lays out the form. Events from the selection
 * list control and the colour button are passed to the management class, and the control is then
 * refilled from its Liste_Ressources_Associees and Liste_Ressources_Disponibles results. Loading a
 * record replaces _oClassGestion with a new instance, so every read goes through ClasseGestion and
 * handlers are attached again.
 */
using System;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Kernel;
using CalreVo.Controls;
using DirectPlanning;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailBesoins : frmAdvDetailRoot
    {
        /// <summary>
        /// Record identifier as converted by Formulaire_Configurer; a null argument gives 0.
        /// </summary>
        private int _intNumBesoin;

        private ISelectionListe _oListeAssocie;

        private ISelectionListe _oListedisponible;

        /// <summary>
        /// Palette passed to the colour picker so it offers the same colours as the caller.
        /// </summary>
        private claPaletteDP _oPalette;

        /// <summary>
        /// Entry point; the palette argument must be a claPaletteDP (or null), otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        public frmDetailBesoins(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent, claPalette p_oPalette)
            : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            InitializeComponent();
            _oBag = p_oBag;

            _oPlanning = p_oPlanning;
            _oLocal = p_oBag.Local;
            _oPalette = (claPaletteDP)p_oPalette;
            _oClassGestion = new claAppGestionBesoin(_oBag, _oPlanning);

            // Binds handlers on the first management instance; Formulaire_Saisie_Charger binds
            // them again on its replacement.
            f_Addhandlers();
            _strNomChampCode = "ID_BESOIN";
        }

        /// <summary>
        /// Typed view of _oClassGestion, so it always reflects the instance currently loaded, even
        /// after Formulaire_Saisie_Charger has swapped it.
        /// </summary>
        public claAppGestionBesoin ClasseGestion
        {
            get { return (claAppGestionBesoin)_oClassGestion; }
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_intNumBesoin = null)
        {
            base.Formulaire_Configurer(p_Mode, p_intNumBesoin);

            // Only null, int or long identifiers are accepted; anything else returns false before
            // the mode is stored, although the base configuration has already run.
            if (p_intNumBesoin != null && p_intNumBesoin.GetType() != typeof(long) && p_intNumBesoin.GetType() != typeof(int))
            {
                return false;
            }

            _ModeSaisie = p_Mode;
            CtlListeSelection.ModeSaisie = p_Mode;

            // A long such as 12L becomes 12; a long outside the int range makes Convert.ToInt32
            // throw OverflowException.
            _intNumBesoin = Convert.ToInt32(p_intNumBesoin);

            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
                // Refills the available list after initialisation, which has already filled both
                // lists.
                CtlListeSelection.ListeDisponible = ClasseGestion.Liste_Ressources_Disponibles();
            }
            else if (p_Mode == eModeSaisie.Duplication)
            {
                Formulaire_Saisie_Dupliquer(p_intNumBesoin.ToString());
            }
            else
            {
                // Passes the converted int rather than the original argument, because
                // Formulaire_Saisie_Charger unboxes with (int) and would throw on a boxed long.
                Formulaire_Saisie_Charger(_intNumBesoin);
                claAppGestionBesoin _localgestionbesoin = ClasseGestion;
            }


            // Localisation comes after the mode is set, because the cancel button text depends on
            // _ModeSaisie.
            Formulaire_Localiser();
            Formulaire_Agencer();
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

            _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#4187", "besoin");
            txtLib.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4188", "Libellé du besoin");
            lbl_lib_couleur.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4189", "Libellé et couleur du besoin");
            // In consultation the cancel button is the only way out, so it is labelled as a close
            // button.
            if (this._ModeSaisie == eModeSaisie.Consultation)
            {
                this.btn_Annuler.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
            }
            else
            {
                this.btn_Annuler.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            }

            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3643", "Enregistrer et fermer");
            btn_Suivant.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4190", "Enregistrer et suivant");

            CtlListeSelection.TitreGauche = _oBag.Local.GetText(Asy.Id_Res, "_#4191", "Ressources satisfaisant le besoin");
            CtlListeSelection.TitreDroit = _oBag.Local.GetText(Asy.Id_Res, "_#4192", "Ressources disponibles");

            CtlListeSelection.ts_btn_Retirer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4193", "Retirer");
            CtlListeSelection.ts_btn_Retirer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#4194", "Retirer La ressource sélectionnée");
            CtlListeSelection.ts_btn_Haut.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3854", "Monter");
            CtlListeSelection.ts_btn_Bas.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3855", "Descendre");
            CtlListeSelection.ts_btn_Ajouter.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1469", "Ajouter");

            txt_Identifiant.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1661", "Identifiant");
            txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");
        }

        /// <summary>
        /// The list control is refreshed only when the management class accepts the addition.
        /// </summary>
        private void AjouterRessourceSecondaire(int p_int_idRessource)
        {
            if (ClasseGestion.Ajoute_Ressource_Secondaire(p_int_idRessource))
            {
                Actualiser_ctlSelectionListe();
            }
        }

        private void RetirerRessourceSecondaire(int p_int_idRessource)
        {
            // Refuses to remove the last associated resource: with a count of 1 a warning is shown
            // and nothing is removed.
            if (ClasseGestion.Liste_Ressources_Associees().Count < 2)
            {
                 MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4195", "Il doit rester au moins une ressource affectée à ce besoin"), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1277", "Contrôle de validation"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (ClasseGestion.Retire_Ressource_Secondaire(p_int_idRessource))
            {
                Actualiser_ctlSelectionListe();
            }

            // The refresh runs in every branch, so the control is reloaded from the management
            // class even after a refused removal.
            Actualiser_ctlSelectionListe();


        }

        /// <summary>
        /// Both lists are always re-read together, so a resource moved from one side to the other
        /// never appears in both.
        /// </summary>
        private void Actualiser_ctlSelectionListe()
        {
            CtlListeSelection.AfficheTexteTitreFamille = true;
            CtlListeSelection.TexteFamille = _oBag.Local.GetText(Asy.Id_Res, "_#4196", "Famille :");
            CtlListeSelection.ListeAssocie = ClasseGestion.Liste_Ressources_Associees();
            CtlListeSelection.ListeDisponible = ClasseGestion.Liste_Ressources_Disponibles();
        }

        protected override void Formulaire_Agencer()
        {
            // Consultation locks the label, hides both save buttons and disables the colour
            // button.
            if (_ModeSaisie == eModeSaisie.Consultation)
            {
                txtLib.ReadOnly = true;
                btn_OK.Visible = false;
                btn_Suivant.Visible = false;
                txt_Couleur.ReadOnly = true;
                txt_Couleur.RbtnEnabled = false;
                btn_Annuler.Focus();
            }
            else
            {
                txtLib.Focus();
            }

            // In every mode, insert, sort and the add/remove toolbar buttons are turned off, while
            // drag and drop stays allowed.
            CtlListeSelection.ActionInserer = false;
            CtlListeSelection.ActionTrier = false;
            CtlListeSelection.AllowDrop = true;
            CtlListeSelection.ts_btn_Ajouter.Enabled = false;
            CtlListeSelection.ts_btn_Retirer.Enabled = false;

            // Buttons are right-aligned from the bottom panel width: with a 837 px panel and 75 px
            // buttons, Annuler goes to 750, OK to 668 and Suivant to 586.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;
        }

        protected override void Formulaire_Saisie_Initialiser()
        {
            // The current record is cancelled and unloaded before Ajouter creates a fresh one, so
            // nothing from a previous record carries over.
            ClasseGestion.Annuler();
            // The flag is held up only while the label is cleared.
            _blnActionEnCours = true;
            txtLib.Value = string.Empty;
            _blnActionEnCours = false;
            this._oClassGestion.Decharger();
            if (ClasseGestion.Ajouter())
            {
                // Keeps the new row as the form's detail row; _SaisieEnregistree is set to false
                // because the new record is not yet saved.
                this._rowDetail = _oClassGestion.Enregistrement;
                f_Positionne_Donnees_Formulaire();
                Formulaire_Agencer();
                _SaisieEnregistree = false;
            }
            else
            {
                // pas d'autorisation de création ==> fermeture
                this.Close();
            }

        }

        /// <summary>
        /// Copies the form back into the management class; Validate is called first so that a
        /// pending edit in the label box is committed before it is read.
        /// </summary>
        protected override void f_Positionne_Donnees_Enregistrement()
        {
            _blnActionEnCours = true;
            txtLib.Validate();
            ClasseGestion.Libelle = txtLib.BoxText.Trim();
            // The colour is stored as the read-only background colour of the colour box, not as
            // its text.
            ClasseGestion.Couleur = txt_Couleur.BoxRoBackColor;
            _blnActionEnCours = false;
        }

        /// <summary>
        /// Copies the management class values into the controls, in the reverse direction of
        /// f_Positionne_Donnees_Enregistrement.
        /// </summary>
        protected override void f_Positionne_Donnees_Formulaire()
        {
            txt_Identifiant.Value = ClasseGestion.Identifiant;
            txtLib.Text = ClasseGestion.Libelle;
          
            CtlListeSelection.AfficheTexteTitreFamille = true;
            CtlListeSelection.TexteFamille = _oBag.Local.GetText(Asy.Id_Res, "_#4196", "Famille :");
            CtlListeSelection.ListeDisponible = ClasseGestion.Liste_Ressources_Disponibles();
            CtlListeSelection.ListeAssocie = ClasseGestion.Liste_Ressources_Associees();
            txt_Couleur.BoxRoBackColor = ClasseGestion.Couleur;
        }

        public override void Formulaire_Saisie_Charger(object p_Code)
        {

            // The current instance is cancelled and unloaded before the factory runs; if the
            // factory fails, that unloaded instance stays in place.
            ClasseGestion.Annuler();
            ClasseGestion.Decharger();

            claAppGestionBesoin _ClasseGestionBesoin = null;

            // p_Code must be a boxed int; any other type makes the unboxing cast throw.
            if (!(claAppGestionBesoin.Factory(_oPlanning, (int)p_Code, ref _ClasseGestionBesoin)))
            {
                return;
            }

            _oClassGestion = _ClasseGestionBesoin;

            // A missing record leaves the form unbound: no handlers, no data and no layout.
            if (_oClassGestion.Enregistrement == null)
            {
                return;
            }

            // Ajout des handlers après avoir rechargé le classeGestion sinon les handlers sont perdus


            f_Addhandlers();
            f_Positionne_Donnees_Formulaire();


            Formulaire_Agencer();
        }

        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {

            // The form values must be pushed before Valider, otherwise the stale label and colour
            // would be checked.
            f_Positionne_Donnees_Enregistrement();

            _oClassGestion.Active_Evenement_Message = false;
            // Retire les handlers pour ne pas afficher le MessageBox dans Classes de gestion
            bool localDernier_Controle_Passe() { int argInt_NumControle = -1; bool rtnDernier_Controle_Passe = _oClassGestion.Valider(ref argInt_NumControle); return rtnDernier_Controle_Passe; }
            if (!(localDernier_Controle_Passe()))
            {
                // Appel de la fonction de vérification
                txtLib.Focus();// Le Focus est ailleurs
                // Messages are switched back on in both branches, so the management class does not
                // stay silent after validation.
                _oClassGestion.Active_Evenement_Message = true;
                p_strMessage = _oClassGestion.Dernier_Message;
                return false;
            }

            _oClassGestion.Active_Evenement_Message = true;

            return true;
        }

        protected override bool f_Controle_Modification()
        {

            txtLib.Validate();
            
            // The label comparison uses the current culture and ignores case, width and kana type,
            // so "Soudure" against "soudure" counts as unchanged; any change in EstModifie or in
            // the colour counts as well.
            if (System.String.Compare(txtLib.Text, ClasseGestion.Libelle, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase) != 0 || ClasseGestion.EstModifie || (txt_Couleur.BoxRoBackColor != ClasseGestion.Couleur))
            {
                // Set here but never reset to false by this method.
                _blnModification = true;
                return true;
            }
            else
            {
                return false;
            }

        }

        private void Action_ColorPicker()
        {

            // Opens the picker centred horizontally under the colour box and 8 px below it.
            frmColorPicker frmColorPicker1 = new frmColorPicker();
            {
                var withBlock = frmColorPicker1;
                System.Drawing.Rectangle pColor_area = txt_Couleur.RectangleToScreen(txt_Couleur.ClientRectangle);
                System.Drawing.Rectangle pFrm_Area = withBlock.RectangleToScreen(withBlock.ClientRectangle);
                ;
                // With the box at X 100 and 254 px wide and a picker 300 px wide, X becomes 100 -
                // (300 - 254) / 2 = 77.
                pColor_area.X = (int)Math.Round(pColor_area.X - (pFrm_Area.Width - pColor_area.Width) / 2.0);
                pColor_area.Y = pColor_area.Y + txt_Couleur.Height + 8;
                withBlock.Location = pColor_area.Location;
                withBlock.ShowInTaskbar = false;

                // The picker opens on the current colour, and only an OK result replaces it.
                withBlock.Formulaire_Configurer(_oPalette, txt_Couleur.BoxRoBackColor);
                if (withBlock.ShowDialog(this) == DialogResult.OK)
                {
                    txt_Couleur.BoxRoBackColor = frmColorPicker1.CouleurChoisie;
                }
            }
        }

        protected override void Formulaire_Gestion_Titre()
        {

            // No title is set until a record is loaded; creation uses a fixed title, and the other
            // modes insert the label in place of %1.
            if (_oClassGestion != null && _oClassGestion.EstCharger == true)
            {
                switch (_ModeSaisie)
                {
                    case eModeSaisie.Ajout:
                        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4261", "Création : Besoin");
                        break;
                    case eModeSaisie.Modification:
                        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4262", "Modification : Besoin « %1 »", ClasseGestion.Libelle);
                        break;
                    case eModeSaisie.Duplication:
                        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4263", "Duplication : Besoin « %1 »", ClasseGestion.Libelle);
                        break;
                    case eModeSaisie.Consultation:
                        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4264", "Consultation : Besoin « %1 »", ClasseGestion.Libelle);
                        break;
                }
            }
        }

        private void frmDetailBesoins_Resize(object sender, EventArgs e)
        {
        }

        private void CtlListeSelection_AjouterItem(int p_idItem)
        {
            AjouterRessourceSecondaire(p_idItem);
        }

        private void CtlListeSelection_RetirerItem(int p_idItem)
        {
           RetirerRessourceSecondaire(p_idItem);
        }

        private void CtlListeSelection_OrdreDescendre(int p_idItem)
        {
            // true moves the resource down and false moves it up, as the paired handler below
            // shows.
            ClasseGestion.ChangeOrdreRessource(true, p_idItem);
        }

        private void CtlListeSelection_OrdreMonter(int p_idItem)
        {
            ClasseGestion.ChangeOrdreRessource(false, p_idItem);
        }

        private void CtlListeSelection_InsererItem(int idItem, int p_idAfter)
        {
            // Inserts the dropped resource after the item given by p_idAfter.
            ClasseGestion.Insere_Ressource_Secondaire(idItem, p_idAfter);
        }

        private void txt_Couleur_RightButtonClick(object sender, EventArgs e)
        {
            Action_ColorPicker();
        }

        private void frmDetailBesoins_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaches the handlers that f_Addhandlers bound when the record was loaded.
            f_RemoveHandlers();
        }

        private void btn_Ress_Quantitatives_Click(object sender, EventArgs e)
        {

           var _frmDetailRessourceSecondaire = new frmListeRessourcesSecondaires(_oBag, _oPlanning);

            // The resource list window opens in the same entry mode as this form.
            _frmDetailRessourceSecondaire.Formulaire_Configurer(_ModeSaisie);

            _frmDetailRessourceSecondaire.ShowDialog(this);

            // After the modal window closes, the form is refilled from the management class so
            // that its changes appear, and only then is that window disposed.
            f_Positionne_Donnees_Formulaire();
            _frmDetailRessourceSecondaire.Dispose();
        }
    }
}
