/*
 * Lists the technical elements that belong to one element number in a grid inherited from
 * frmAdvListeRoot, and opens color, detail, creation, deletion and task-search actions on them.
 * The constructor fills the base list fields and creates two management objects whose message
 * events this form shows as message boxes; those handlers are detached when the form closes.
 * Callers must then call Formulaire_Configurer with the element number: it sets the permanent
 * filter, builds the columns and grid, loads the read-only configuration that supplies the titles,
 * and runs the base configuration. _blnActualisePlanning records whether a color change or a
 * confirmed detail edit asked for a planning refresh, and Actualise_Planning exposes it.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Data;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public class frmListeElementTechniques : frmAdvListeRoot
    {

        // Form écrase Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeElementTechniques));
            pan_Bas.SuspendLayout();
            (gri_Liste).BeginInit();
            SuspendLayout();
            pan_Bas.Location = new System.Drawing.Point(0, 550);
            pan_Bas.Size = new System.Drawing.Size(634, 36);
            btn_Fermer.Location = new System.Drawing.Point(657, 7);
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new System.Drawing.Point(0, 61);
            grf_Liste.Size = new System.Drawing.Size(634, 24);
            (gri_Liste).Location = new System.Drawing.Point(0, 85);
            (gri_Liste).Size = new System.Drawing.Size(634, 465);
            pnl_Filtres.Location = new System.Drawing.Point(0, 31);
            pnl_Filtres.Size = new System.Drawing.Size(634, 30);
            btn_Selectionner.Location = new System.Drawing.Point(570, 7);
            Affiche_Bouton_Colonnes = true;
            Affiche_Bouton_Couleur = true;
            Affiche_Bouton_Recherche_Taches = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ClientSize = new System.Drawing.Size(634, 612);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(596, 353);
            Name = "frmListeElementTechniques";
            ShowIcon = true;
            Controls.SetChildIndex(this.pnl_Filtres, 0);
            Controls.SetChildIndex(this.grf_Liste, 0);
            Controls.SetChildIndex(this.pan_Bas, 0);
            Controls.SetChildIndex(this.gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            (gri_Liste).EndInit();
            FormClosing += new FormClosingEventHandler(frmListeElementTechniques_Closing);
            ResumeLayout(false);
            PerformLayout();
        }

        // Liste du mapping des codes (afin de leur assigner les contrôles nécessaires)
        private SortedList<int, int> _tabIdxColonneCodes = new SortedList<int, int>();
        /// <summary>
        /// Number of the element whose technical entries are listed; it stays 0 until
        /// Formulaire_Configurer sets it, and it is passed to every load, color and detail call.
        /// </summary>
        private int _intNumElement;
        /// <summary>
        /// Used for color changes and deletion; it is read-only except during Action_Supprimer.
        /// </summary>
        private claAppGestionElementTechnique _oclaGestionTechnique;
        /// <summary>
        /// Read-only configuration, loaded at most once behind the EstCharger check; its
        /// Enregistrement supplies the column titles and the window title.
        /// </summary>
        private claAppGestionConfigElementTechnique _oclaConfigTechnique;

        /// <summary>
        /// Set only to true after the constructor, so once a refresh is requested it stays
        /// requested for the life of the form.
        /// </summary>
        private bool _blnActualisePlanning;

        public frmListeElementTechniques(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {

            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            _oBag = p_oBag;
            _intNumElement = 0;
            // Mapping and source point at the ELEMENT_TECHNIQUE table; the color index starts at
            // -1 and the code index at 0 until Formulaire_Generer_ListeChamp places those columns.
            _strMapping = p_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.TableName;
            _ColumnIdx_Couleur = -1;
            _IdxColonneCode = 0;
            _NomColonneCode = p_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.COD_ELEMENT_TECHNIQUEColumn.ColumnName;
            _dsSource = p_oPlanning.dsElementTechnique;
            _blnAfficheBoutonOrdre = true;
            _blnGestionInactif = false;
            _strMappingInactif = "";
            _strFiltre = string.Empty;
            _strTri = p_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.ORDREColumn.ColumnName;
            _oclaGestionTechnique = new claAppGestionElementTechnique(_oBag, _oPlanning);
            _oclaConfigTechnique = new claAppGestionConfigElementTechnique(_oBag, _oPlanning);
            // Both management objects send their messages to this form;
            // frmListeElementTechniques_Closing removes the same pair of handlers.
            f_AddHandlers(_oclaGestionTechnique);
            f_AddHandlers(_oclaConfigTechnique);


            _oclaConfigTechnique.Lecture_Seule = true;
            _blnActualisePlanning = false;

            // Runs while _intNumElement is still 0; the real element number only arrives in
            // Formulaire_Configurer.
            Formulaire_Initialiser();
        }
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        /// <summary>
        /// Fails if the base list cannot be built or the configuration cannot load. It fixes the
        /// column order as color 0, ORDRE 1, code 2 and label 3, and _ColumnIdx_Couleur and
        /// _IdxColonneCode are set to match positions 0 and 2.
        /// </summary>
        protected override bool Formulaire_Generer_ListeChamp()
        {
            if (base.Formulaire_Generer_ListeChamp())
            {
                var c = _tabListeColonnes.Find(_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.COULEURColumn.ColumnName);
                c.strTitre = "";
                c.blnVisible = true;
                c.blnModifiable = false;
                // The color column holds an int whose value is hidden, with a blank 50-pixel
                // title, so only the color itself is shown.
                c.typType = typeof(int);
                c.blnValeurVisible = false;
                c.intWidth = 50;
                _ColumnIdx_Couleur = 0;
                _tabListeColonnes.Set_Ordre_Colonne(c, 0);

                // The order column is found by the column name taken from the RESSOURCE table's
                // ORDRE column, and its title comes from resource "_#2845" with "#" as the
                // default.
                c = _tabListeColonnes.Find(_oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName);
                c.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#", System.Array.Empty<string>());
                c.ZeroValue = eTextBoxZero.ZeroYes;
                c.typType = typeof(int);
                c.blnVisible = true;
                c.blnModifiable = false;
                c.intWidth = 30;
                _tabListeColonnes.Set_Ordre_Colonne(c, 1);

                // The code and label titles below read the configuration's Enregistrement, so the
                // configuration must be loaded before them.
                if (!_oclaConfigTechnique.EstCharger && !_oclaConfigTechnique.Charger(_intNumElement))
                {
                    return false;
                }
                c = _tabListeColonnes.Find(_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.NUM_ELEMENT_TECHNIQUEColumn.ColumnName);
                // The numeric key column stays in the list but cannot be shown.
                c.blnVisualisable = false;

                c = _tabListeColonnes.Find(_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.COD_ELEMENT_TECHNIQUEColumn.ColumnName);
                c.strTitre = _oclaConfigTechnique.Enregistrement.LABEL_COD_ELEMENT_TECHNIQUE;
                c.intWidth = 90;
                c.blnModifiable = false;
                c.blnAutoSize = false;
                _IdxColonneCode = 2;
                _tabListeColonnes.Set_Ordre_Colonne(c, 2);
                c.blnVisible = true;

                c = _tabListeColonnes.Find(_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.LIB_ELEMENT_TECHNIQUEColumn.ColumnName);
                c.strTitre = _oclaConfigTechnique.Enregistrement.LABEL_LIB_ELEMENT_TECHNIQUE;
                c.intWidth = 150;
                c.blnModifiable = false;
                c.blnAutoSize = true;
                _tabListeColonnes.Set_Ordre_Colonne(c, 3);
                c.blnVisible = true;
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Example: p_NumEntite 12 gives the permanent filter "NUM_ELEMENT_TECHNIQUE = 12", with
        /// the rows sorted by ORDRE and the column filter on COD_ELEMENT_TECHNIQUE.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, int p_NumEntite)
        {
            _intNumElement = p_NumEntite;
            _strTri = "ORDRE";
            _strFiltrePermanent = "NUM_ELEMENT_TECHNIQUE = " + p_NumEntite;
            _strNomColonneFiltre = "COD_ELEMENT_TECHNIQUE";
            // Stays false while the columns and grid are built, and becomes true only once the
            // title is set and just before the base configuration runs.
            _blnFormulaireCharger = false;
            Affiche_Bouton_Colonnes = false;
            if (!Formulaire_Generer_ListeChamp())
            {
                return false;
            }
            if (!Formulaire_Initialiser_Grille())
            {
                return false;
            }

            // Charger la configuration ici pour avoir le libellé dans le titre de la fenêtre

            if (!_oclaConfigTechnique.EstCharger && !_oclaConfigTechnique.Charger(_intNumElement))
            {
                return false;
            }

            // The %1 in the localized title is replaced by the configuration's
            // LABEL_ELEMENT_TECHNIQUE.
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2252", "Liste des éléments techniques '%1' ", new string[] { _oclaConfigTechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE });

            _blnFormulaireCharger = true;

            if (!base.Formulaire_Configurer(p_Mode))
            {
                return false;
            }

            // Users without the parameter-management privilege get consultation mode, and
            // Action_Modifier then opens details read-only.
            if (!_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePriv_Gestion_Parametres))
            {
                Mode_Consultation();
            }

            return true;
        }
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();

        }
        /// <summary>
        /// On failure it shows a localized error box, and on success it flags a planning refresh.
        /// The grid is reloaded in both cases.
        /// </summary>
        protected override void Action_Gestion_Couleur(eTypeActionCouleur eTypeActionCouleur)
        {
            if (!_oclaGestionTechnique.Action_Gestion_Couleur(_intNumElement, eTypeActionCouleur))
            {
                string l_Message = _oBag.Local.GetText(Asy.Id_Res, "_#2253", "Une erreur est survenue lors de la modification des couleurs", System.Array.Empty<string>());
                string l_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#2254", "Problème interne", System.Array.Empty<string>());
                MessageBox.Show(this, l_Message, l_Titre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                _blnActualisePlanning = true;
            }
            Formulaire_Charger_Grille(true);
        }
        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            // The chosen mode ranks consultation above duplication and duplication above
            // modification; p_Code is cast to string, so the grid code must be a string.
            frmDetailElementTech f = new frmDetailElementTech(_oBag, _oPlanning, null, new claPaletteDP());
            if (_blnModeConsultation)
            {
                f.Formulaire_Configurer(eModeSaisie.Consultation, _intNumElement, (string)p_Code);
            }
            else if (p_Dupliquer)
            {
                f.Formulaire_Configurer(eModeSaisie.Duplication, _intNumElement, (string)p_Code);
            }
            else
            {
                f.Formulaire_Configurer(eModeSaisie.Modification, _intNumElement, (string)p_Code);
            }
            // Only an OK result updates the flag, and it keeps any earlier request to refresh.
            if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                _blnActualisePlanning = _blnActualisePlanning || f.ActualiseAffichage;
            }

            // The grid is refreshed and the detail form disposed whatever the dialog result.
            gri_Liste.Refresh();
            f.Dispose();
            f = null;
        }
        /// <summary>
        /// The dialog result is ignored here, so creating an element never sets
        /// _blnActualisePlanning.
        /// </summary>
        protected override void Action_Nouveau()
        {
            frmDetailElementTech f = new frmDetailElementTech(_oBag, _oPlanning, this, new claPaletteDP());
            f.Formulaire_Configurer(eModeSaisie.Ajout, _intNumElement, "");
            f.ShowDialog(this);
            f.Dispose();
        }

        protected override void Action_Supprimer(object p_Code)
        {
            // Write access is granted only for this deletion and set back to read-only afterwards,
            // whether or not the load or the deletion succeeded.
            _oclaGestionTechnique.Lecture_Seule = false;
            if (_oclaGestionTechnique.Charger(_intNumElement, (string)p_Code))
            {
                int l_Nb = -1;

                _oclaGestionTechnique.Valider(ref l_Nb);

                // _blnSuppression is set only when Supprimer reports success; a failed load or
                // deletion leaves it unchanged.
                if (_oclaGestionTechnique.Supprimer())
                {
                    _blnSuppression = true;
                }

            }
            _oclaGestionTechnique.Lecture_Seule = true;
        }
        protected override void Action_Rechercher_Taches()
        {
            // Limits the task search to the technical-element codes of this element number and
            // preselects the code on the current grid row.
            claZoneDonnee claZoneDonnee = new claZoneDonnee("COD", "ELEMENT_TECHNIQUE", _intNumElement);
            string strCodeElemSelect = Grille_Get_Code_Courant();
            frmMain.DefInstance.Action_Rechercher_Taches(claZoneDonnee, strCodeElemSelect);
            // These subscriptions let the search form refresh this list; each search adds them
            // again, and Form_Recherche_Closing removes them so they do not pile up.
            frmMain.DefInstance.frmRechercherTache.Actualise_Liste += new frmDetailListeParametrable.Actualise_ListeEventHandler(this.Actualise_Liste);
            frmMain.DefInstance.frmRechercherTache.Form_Closing += new frmDetailListeParametrable.Form_ClosingEventHandler(this.Form_Recherche_Closing);
        }

        private void Actualise_Liste(object sender, EventArgs e)
        {
            Formulaire_Raffraichir_Liste(null);
        }

        /// <summary>
        /// Detaches both handlers when the search form closes, so later searches do not call this
        /// list twice.
        /// </summary>
        private void Form_Recherche_Closing(object sender, EventArgs e)
        {
            frmMain.DefInstance.frmRechercherTache.Actualise_Liste -= this.Actualise_Liste;
            frmMain.DefInstance.frmRechercherTache.Form_Closing -= this.Form_Recherche_Closing;
        }
        /// <summary>
        /// Stores the button the user clicked in p_Args.Retour so the management object that raised
        /// the event can act on the answer.
        /// </summary>
        private void _oclaGestionTechnique_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
        }

        private void _oclaGestionTechnique_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }
        private void f_AddHandlers(claAppGestionRoot p_claGestion)
        {
            if (p_claGestion != null)
            {
                p_claGestion.Message_Court += new claAppGestionRoot.Message_CourtEventHandler(this._oclaGestionTechnique_Message_Court);
                p_claGestion.Message += new claAppGestionRoot.MessageEventHandler(this._oclaGestionTechnique_Message);
            }
        }

        /// <summary>
        /// New delegate instances still remove the handlers, because delegates compare equal when
        /// target and method match.
        /// </summary>
        private void f_RemoveHandlers(claAppGestionRoot p_claGestion)
        {
            if (p_claGestion != null)
            {
                p_claGestion.Message_Court -= new claAppGestionRoot.Message_CourtEventHandler(this._oclaGestionTechnique_Message_Court);
                p_claGestion.Message -= new claAppGestionRoot.MessageEventHandler(this._oclaGestionTechnique_Message);
            }
        }

        /// <summary>
        /// Detaches the message handlers so the management objects no longer hold references to
        /// this closing form.
        /// </summary>
        private void frmListeElementTechniques_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            f_RemoveHandlers(_oclaGestionTechnique);
            f_RemoveHandlers(_oclaConfigTechnique);
        }
    }
}
