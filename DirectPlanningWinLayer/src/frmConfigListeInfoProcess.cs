#pragma warning disable IDE1006 // Styles d'affectation de noms
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{

    /// <summary>
    ///  Liste des informations process avec leurs configuration
    /// </summary>
    [DesignerGenerated()]
    public class frmConfigListeInfoProcess
        : frmAdvListeRoot
    {

        // La classe Form remplace la méthode Dispose afin de nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigListeInfoProcess));
            pan_Haut = new System.Windows.Forms.Panel();
            lbl_Description = new System.Windows.Forms.Label();
            pan_Bas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gri_Liste).BeginInit();
            pan_Haut.SuspendLayout();
            SuspendLayout();
            // 
            // pan_Bas
            // 
            pan_Bas.Location = new System.Drawing.Point(0, 375);
            pan_Bas.Size = new System.Drawing.Size(644, 36);
            // 
            // btn_Fermer
            // 
            btn_Fermer.Location = new System.Drawing.Point(612, 6);
            // 
            // grf_Liste
            // 
            grf_Liste.BtnVisible = true;
            grf_Liste.Location = new System.Drawing.Point(0, 76);
            grf_Liste.Size = new System.Drawing.Size(644, 26);
            // 
            // gri_Liste
            // 
            gri_Liste.Location = new System.Drawing.Point(0, 102);
            gri_Liste.Size = new System.Drawing.Size(644, 273);
            // 
            // pan_Haut
            // 
            pan_Haut.Controls.Add(lbl_Description);
            pan_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            pan_Haut.Location = new System.Drawing.Point(0, 27);
            pan_Haut.Name = "pan_Haut";
            pan_Haut.Size = new System.Drawing.Size(644, 49);
            pan_Haut.TabIndex = 40;
            // 
            // lbl_Description
            // 
            lbl_Description.Location = new System.Drawing.Point(13, 8);
            lbl_Description.Name = "lbl_Description";
            lbl_Description.Size = new System.Drawing.Size(558, 33);
            lbl_Description.TabIndex = 0;
            lbl_Description.Text = "xxx\r\nxxx\r\n";
            lbl_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmConfigListeInfoProcess
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            ClientSize = new System.Drawing.Size(644, 437);
            Controls.Add(pan_Haut);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmConfigListeInfoProcess";
            ShowIcon = true;
            this.Controls.SetChildIndex(pan_Haut, 0);
            this.Controls.SetChildIndex(pan_Bas, 0);
            this.Controls.SetChildIndex(grf_Liste, 0);
            this.Controls.SetChildIndex(gri_Liste, 0);
            pan_Bas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gri_Liste).EndInit();
            pan_Haut.ResumeLayout(false);
            Activated += new EventHandler(frmConfigListeInfoProcess_Activated);
            FormClosing += new FormClosingEventHandler(frmConfigListeInfoProcess_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        internal Panel pan_Haut;
        internal Label lbl_Description;

        #region ==========  Constructeur de la classe / Formulaire et gestion associée  ==========

        /// <summary>
        /// Gestion des informations process
        /// </summary>
        private claAppGestionConfigInformationProcess _oclaGestion;

        /// <summary>
        /// Filtre de la liste
        /// </summary>
        private string _FiltreListe;

        /// <summary>
        /// Nom de la colonne des codes
        /// </summary>
        private string _ColumnName_Code;

        /// <summary>
        /// Index de la colonne du code interne
        /// </summary>
        private int _IdxColCodeInterne;

        /// <summary>
        /// Indique s'il faut actualiser l'affichage
        /// </summary>
        private bool _blnActualiseAffichage;

        /// <summary>
        /// Actualise l'affichage du planning pour tenir compte de la suppression d'informations process
        /// </summary>
        public bool Actualise_Affichage
        {
            get
            {
                // Only Action_Supprimer sets this value, and nothing resets it.
                return _blnActualiseAffichage;
            }
        }

        /// <summary>
        /// Ce code est nécessaire au fonctionnement du Concepteur Windows Forms.
        /// Ne pas utiliser.
        /// </summary>
        public frmConfigListeInfoProcess()
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }


        /// <summary>
        /// Créer le formulaire qui affiche la liste des informations process à gerer
        /// </summary>
        public frmConfigListeInfoProcess(claBag p_oBag, ClaAppPlanning p_oPlanning)
            : base(p_oBag, p_oPlanning)
        {
            // Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();

            // Init des databinder
            _dsSource = _oPlanning.dsConfigInfoProcess;
            // This mapping must equal the MappingName given to the table style in
            // InfoProcess_Init_Grille. The DataGrid only applies a table style whose name matches
            // the source table.
            _strMapping = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.TableName;

            // Creation et configuration de la gestion
            _oclaGestion = new claAppGestionConfigInformationProcess(_oBag, _oPlanning);

            // Evenements
            _oclaGestion.Message_Court += this.f_Gestion_Message_Court;

            // Masquer le panel filtres
            pnl_Filtres.Visible = false;
            // This list is used for configuration only, so the filter panel and the select button
            // stay hidden in every mode.
            btn_Selectionner.Visible = false;
        }

        /// <summary>
        /// Mettre le formulaire en route
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            // Configuration Form
            base.Formulaire_Configurer(p_Mode);

            // Init du filtre de la liste
            _FiltreListe = string.Empty;

            // Masquer la grille de filtrage
            grf_Liste.Visible = false;

            // Pas de fleche haut et bas pour la liste
            ts_btn_Liste_Down.Visible = false;
            ts_btn_Liste_Up.Visible = false;

            // Init du formulaire
            Formulaire_Localiser();
            // Loading must come first: refreshing the status bar and filtering both read
            // _dv_Liste, which Formulaire_Liste_Charger creates.
            Formulaire_Liste_Charger();
            Formulaire_Raffraichir_Liste();
            Grille_Filtrer_Liste();

            // Agencer
            Formulaire_Agencer();

            // Fin du chargement
            _blnFormulaireCharger = true;
            // Always returns true; no step above reports failure.
            return true;
        }

        /// <summary>
        /// Cacher les boutons selon le cas d'usage
        /// </summary>
        private void Formulaire_Agencer()
        {
            // Selection mode is browse-only: creating, duplicating, deleting and moving are
            // disabled on both the toolbar and the context menu.
            if (_ModeSaisie == eModeSaisie.SELECTION)
            {
                ts_btn_Liste_Dupliquer.Enabled = false;
                ts_btn_Liste_Nouveau.Enabled = false;
                ts_btn_Liste_Supprimer.Enabled = false;
                ts_btn_Liste_Up.Enabled = false;
                ts_btn_Liste_Down.Enabled = false;

                // Menus
                ts_pop_Liste_Nouveau.Enabled = false;
                ts_pop_Liste_Dupliquer.Enabled = false;
                ts_pop_Liste_Supprimer.Enabled = false;
            }
        }

        /// <summary>
        /// Affiche le nombre d'éléments de la liste
        /// </summary>
        private void Formulaire_Raffraichir_Barre_Status()
        {
            if (_dv_Liste is object)
            {
                // The plural form is used from 2 items up. The "#,###" format groups thousands
                // with the current culture's separator, e.g. 1234 becomes 1,234 or 1 234.
                if (_dv_Liste.Count > 1)
                    bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2792", "%1 éléments trouvés", _dv_Liste.Count.ToString("#,###"));
                // Nombre d'éléments trouvés
                else if (_dv_Liste.Count == 1)
                    bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2793", "1 élément trouvé");
                // 1 élément trouvé
                else
                    bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
                // Aucun élément trouvé
            }
            else
            {
                // Liste vide -> affichage nb élément
                bar_Status_pan_0.Text = _oLocal.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
                // Aucun élément trouvé
            }
            bar_Status_pan_1.Text = "";
        }

        /// <summary>
        /// Localiser le formulaire
        /// </summary>
        protected override void Formulaire_Localiser()
        {
            var l = _oLocal;

            base.Formulaire_Localiser();

            // Libellé du form (mode de saisie)
            Text = l.GetText(Asy.Id_Res, "_#3634", "Configuration des informations process");
            // Configuration des informations process
            lbl_Description.Text = l.GetText(Asy.Id_Res, "_#3635", "Les informations process vous permettent de définir des informations personnalisables qui ne seront visibles que pour certaines machines.");
            // Les informations process vous permettent de définir des informations personnalisables qui ne seront visibles que pour certaines machines.

            // Boutons
            ts_btn_Liste_Nouveau.ToolTipText = l.GetText(Asy.Id_Res, "_#3636", "Nouvelle information process");
            // Nouvelle information process
            ts_btn_Liste_Supprimer.ToolTipText = l.GetText(Asy.Id_Res, "_#3638", "Supprimer l'information process");
            // Supprimer l'information process

            // Affichage des champs
            if (_ModeSaisie == eModeSaisie.SELECTION)
            {
                // Bouton modification
                ts_btn_Liste_Modifier.Text = l.GetText(Asy.Id_Res, "_#1589", "Afficher");
                ts_btn_Liste_Modifier.ToolTipText = l.GetText(Asy.Id_Res, "_#3871", "Afficher la donnée de référence");
                ts_pop_Liste_Modifier.Text = l.GetText(Asy.Id_Res, "_#1589", "Afficher");
            }
            else
            {
                // Bouton modification
                ts_btn_Liste_Modifier.ToolTipText = l.GetText(Asy.Id_Res, "_#3637", "Modifier l'information process");
                // Modifier l'information process
            }
        }

        #endregion

        #region ==========  Liste des informations process  ==========

        /// <summary>
        /// Charger la liste des informations process
        /// </summary>
        protected override void Formulaire_Liste_Charger()
        {
            // Init de la grille
            InfoProcess_Init_Grille();

            // Chargement des informations process
            InfoProcess_Charger_Liste();

            // Quelques ajout de boutons selon le cas d'usage
            InfoProcess_Ajouter_MenusBoutons();
        }

        /// <summary>
        /// Actualiser la liste et selectionner éventuellement un élément particulier
        /// </summary>
        public override void Formulaire_Raffraichir_Liste(object p_Code = null)
        {
            // Rafraichissement de la barre d'etat
            Formulaire_Raffraichir_Barre_Status();

            // Selectionner un element particulier
            if (p_Code is object)
                f_Select_Code(p_Code);

            // Liste des elements
            gri_Liste.Refresh();
        }

        /// <summary>
        /// Seclectionner la ligne d'un code donné
        /// </summary>
        private void f_Select_Code(object p_Code)
        {
            try
            {
                for (int i = 0, loopTo = _dv_Liste.Count - 1; i <= loopTo; i++)
                {
                    // The grid indexer addresses displayed rows, so the loop stops at the filtered
                    // count. Object.Equals needs p_Code to have the same boxed type as the cell:
                    // an int never matches a decimal of the same value. Any exception is swallowed
                    // and leaves the current selection unchanged.
                    if (Equals(gri_Liste[i, _IdxColCodeInterne], p_Code))
                    {
                        gri_Liste.Select(i);
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region ==========  Evenements du formulaire  ==========

        /// <summary>
        /// Actualiser le formulaire parent lors de l'activate
        /// </summary>
        private void frmConfigListeInfoProcess_Activated(object sender, EventArgs e)
        {
            // Actualiser l'affichage du formulaire parent
            if ((Owner is object))
                Owner.Refresh();
        }

        /// <summary>
        /// Liberer les objets 
        /// </summary>
        private void frmConfigListeInfoProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Detaching the handler drops the management object's reference back to this form.
                // Any failure here is ignored so that closing is never blocked.
                _oclaGestion.Message_Court -= new claAppGestionRoot.Message_CourtEventHandler(this.f_Gestion_Message_Court);
            }

            catch
            {
            }
        }

        #endregion

        #region ==========  Evenements de la liste  ==========

        #region ==========  Configuration de la grille  ==========

        /// <summary>
        /// Initialiser la grille pour faire la liste des informations process
        /// </summary>
        private void InfoProcess_Init_Grille()
        {
            var dgTable = new DataGridTableStyle();
            var arrDgColStyle = new VSDataGridTextBoxColumn[2];
            // Two column styles, one per displayed field. The constructor receives the column
            // position, and each style formats its cells through Grille_FormatterCellules.
            for (int i = 0; i <= 1; i++)
            {
                arrDgColStyle[i] = new VSDataGridTextBoxColumn(i);
                arrDgColStyle[i].CellFormat += new VSFormatCellEventHandler(Grille_FormatterCellules);
            }

            // Ajoiter les colonnes
            gri_Liste.TableStyles.Add(dgTable);
            dgTable.GridColumnStyles.AddRange(arrDgColStyle);

            // Propriété du tableau
            dgTable.GridLineStyle = DataGridLineStyle.None;
            // Must match the DataView's table name so that the two column styles are used instead
            // of default columns.
            dgTable.MappingName = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.TableName;
            dgTable.ReadOnly = true;
            dgTable.RowHeadersVisible = false;
            dgTable.AllowSorting = true;

            // Propriété des colonnes
            ref var withBlock = ref arrDgColStyle[0];
            withBlock.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3639", "N° de process");
            // N° de process
            withBlock.MappingName = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName;
            withBlock.Width = 150;
            withBlock.ColumnType = eTextBoxColumnType.Decimal;
            // This index must match the position of the NUM_INFO_PROCESS column in arrDgColStyle.
            // f_Select_Code reads the code from it, so reordering the columns means updating it.
            _IdxColCodeInterne = 0;

            ref var withBlock1 = ref arrDgColStyle[1];
            withBlock1.HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3640", "Libellé de process");
            // Libellé de process
            withBlock1.MappingName = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.LABEL_INFO_PROCESSColumn.ColumnName;
            withBlock1.Width = 150;
            withBlock1.Autosize = true;
            gri_Liste.CalcAutosize();

            // Colonne des codes pour les selection
            _ColumnName_Code = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName;
        }


        /// <summary>
        /// Ajouter des options aux boutons de la liste après initialisation des data tables
        /// </summary>
        private void InfoProcess_Ajouter_MenusBoutons()
        {
        }
        #endregion

        #region ==========  Chargement de la liste  ==========

        /// <summary>
        /// Charger la grille des informations process
        /// </summary>
        private void InfoProcess_Charger_Liste()
        {
            // Charger
            _dv_Liste = new System.Data.DataView();
            _dv_Liste.Table = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS;
            // La liste se modifie par son écran de détail, pas dans la grille.
            _dv_Liste.AllowNew = false;
            // The default order is by process number. Header clicks can re-sort because
            // AllowSorting is on.
            _dv_Liste.Sort = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.NUM_INFO_PROCESSColumn.ColumnName;
            gri_Liste.DataSource = _dv_Liste;
            gri_Liste.DataMember = "";
            grf_Liste.DataGrid = gri_Liste;
        }
        #endregion

        #region ==========  Filtres du form  ==========

        /// <summary>
        /// Filtrer les données de la grille selon les critères passés en paramètre.
        /// </summary>
        private void Grille_Filtrer_Liste()
        {
            // Filtre de la liste issu du navigateur en haut
            string Filtre;
            string blnsyntaxeerreur;
            bool Ok = true;
            Cursor = Cursors.WaitCursor;
            // Any selection is cleared before filtering. After filtering, the first remaining row
            // is selected, or none if the view is empty.
            gri_Liste.UnSelectAllRows();

            // Filtre de la liste issu du navigateur en haut
            Filtre = _FiltreListe;

            // Filtre de la liste issu de la grille de filtrage
            if (Ok)
            {
                // On a syntax error in the filter grid, the filter is cleared without any message.
                // _FiltreListe is dropped too, and all rows are shown.
                if (grf_Liste.SyntaxError)
                {
                    Ok = false;
                    _dv_Liste.RowFilter = string.Empty;
                }
                else
                {
                    // Concaténation au filtre originel.
                    SqlTools.addAnd(ref Filtre, grf_Liste.Filter);
                }
            }

            // Appliquer le filtre.
            if (Ok)
            {
                try
                {
                    // CaseSensitive is a property of the shared CONFIG_INFO_PROCESS table, not of
                    // this view. Every filter or comparison on that table becomes
                    // case-insensitive, including ones outside this form.
                    _dv_Liste.Table.CaseSensitive = false;
                    // DataView.RowFilter throws on an invalid expression. The catch then clears
                    // the filter so that all rows are shown, and warns the user.
                    _dv_Liste.RowFilter = Filtre;
                }

                catch
                {
                    // Pas de ligne, car le filtre est  erroné.
                    _dv_Liste.RowFilter = string.Empty;
                    string strMessage = _oLocal.GetText(Asy.Id_Res, "_#0986", "La syntaxe d'une des expressions de filtrage est incorrecte.");
                    // La syntaxe d'une des expressions de filtrage est incorrecte.
                    blnsyntaxeerreur = Text;
                    // Affichage du message.
                    MessageBox.Show(strMessage, blnsyntaxeerreur, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // Rafraichissement de la barre d'etat
            Formulaire_Raffraichir_Barre_Status();

            // Select par défaut
            if (_dv_Liste.Count > 0)
            {
                gri_Liste.Select(0);
            }

            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Formatage des cellules de la grille : Grille_FormatterCellules
        /// </summary>
        protected override void Grille_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_Liste.SetRowBrushes(e);
        }


        /// <summary>
        /// Traite le changement du filtre : Grille_ColSearchFilterChanged
        /// </summary>
        public void FilterChanged()
        {
            // Filter changes raised while the form is still being built are ignored. The initial
            // filtering is done explicitly at the end of Formulaire_Configurer.
            if (_blnFormulaireCharger)
            {
                Grille_Filtrer_Liste();
            }
        }

        /// <summary>
        /// Evenement de double-clic de la grille
        /// </summary>
        public void Grille_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            // Interdit
        }

        #endregion

        #endregion

        #region ==========  Actions de la liste  ==========
        /// <summary>
        /// Créer une nouvelle information process
        /// </summary>
        protected override void Action_Nouveau()
        {
            // Création
            var Frm = new frmConfigInfoProcess(_oBag, _oPlanning, this);
            Frm.Formulaire_Configurer(eModeSaisie.Ajout);

            // Affichage modal.
            if (Frm.ShowDialog(this) == DialogResult.OK)
            {
                // Only an OK result marks the entry as saved; cancelling leaves _SaisieEnregistree
                // unchanged.
                _SaisieEnregistree = true;
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is released
            // explicitly here.
            Frm.Dispose();
        }

        /// <summary>
        /// Modifier l'information process sélectionnée de la grille.
        /// </summary>
        protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
        {
            var Frm = new frmConfigInfoProcess(_oBag, _oPlanning, this);
            if (gri_Liste.CurrentRowIndex == -1)
            {
                // On en peut pas modifier de ligne.
                return;
            }

            var row = _dv_Liste[gri_Liste.CurrentRowIndex];
            // The list hands the code of the current row as text.
            var id = Conversions.ToInteger(p_Code);

            // Ouverture en mode sélection
            if (_ModeSaisie == eModeSaisie.SELECTION)
            {
                Frm.Formulaire_Configurer(eModeSaisie.SELECTION, id);
            }
            else if (p_Dupliquer)
            {
                Frm.Formulaire_Configurer(eModeSaisie.Duplication, id);
            }
            else
            {
                Frm.Formulaire_Configurer(eModeSaisie.Modification, id);
            }

            // Affichage modal.
            if (Frm.ShowDialog(this) == DialogResult.OK)
            {
                _SaisieEnregistree = true;
            }

            // Released explicitly for the same reason: closing a modal dialog does not dispose it.
            Frm.Dispose();
            Frm = null;
            gri_Liste.Refresh();
        }

        /// <summary>
        /// Action de suppression
        /// </summary>
        protected override void Action_Supprimer(object p_Code)
        {
            // This repeats the selection-mode restriction inside the action itself, so deletion is
            // refused whatever triggers it.
            if (_ModeSaisie == eModeSaisie.SELECTION)
            {
                return;
            }

            // Je vérifie que je suis positionné sur une ligne.
            if ((gri_Liste.CurrentRowIndex == -1))
            {
                // On peut pas supprimer de ligne.
                return;
            }

            // Supprimer l'élément courant
            var NumInfo = Conversions.ToInteger(p_Code);

            // Décharger le programme
            if (_oclaGestion is object)
            {
                // The same management object is reused for every deletion. It is unloaded here
                // before Factory reloads it by reference for NumInfo, and messages are enabled so
                // its Message_Court prompts reach f_Gestion_Message_Court.
                _oclaGestion.Decharger();
                _oclaGestion.Active_Evenement_Message = true;
            }

            // Chargement de l'information process
            if (claAppGestionConfigInformationProcess.Factory(_oPlanning, NumInfo, ref _oclaGestion))
            {
                // Controler Info process
                if (Action_Controler_Desactivation(NumInfo))
                {
                    // Supprimer l'information process
                    if (_oclaGestion.Supprimer())
                    {
                        // The steps run in sequence and stop at the first one that returns false.
                        // Enregistrer is only reached after both Supprimer and Valider succeed.
                        int retour = -1;
                        // Valider l'information process
                        if (_oclaGestion.Valider(ref retour))
                        {
                            // Enregistrer la suppression
                            _oclaGestion.Enregistrer();
                            // enregistrement OK
                            _SaisieEnregistree = true;
                        }
                    }
                }
            }

            // Actualise_Planning is read even when the deletion was refused or cancelled. The flag
            // is only ever set to true, never cleared, so a single deletion that needs a planning
            // refresh keeps Actualise_Affichage true for the rest of the form's life.
            if (_oclaGestion.Actualise_Planning)
            {
                _blnActualiseAffichage = true;
            }

            // Décharger le programme
            _oclaGestion.Decharger();
            gri_Liste.Refresh();
        }

        /// <summary>
        /// Contrôler la suppression des données pour l'information process en cours
        /// Avertit s'il y a une perte d'info sur des machines
        /// </summary>
        private bool Action_Controler_Desactivation(int p_NumInfo)
        {
            string strMsg;

            // Vérifier suppression valeur info
            strMsg = _oclaGestion.Controle_Suppression_Non_bloquant();
            // A null or empty message means no entered values would be lost. The deletion then
            // proceeds without any prompt.
            if (!string.IsNullOrEmpty(strMsg))
            {
                // %1 is replaced by the process number, which also appears in the dialog title
                // below.
                string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3773", "Attention, les valeurs suivantes seront effacées en désactivant l'information process %1", p_NumInfo.ToString());
                StringTools.ConcatNewSep(ref strTitre);
                StringTools.ConcatNewLine(ref strTitre, strMsg);

                // Question : continuer quand même ?
                var strUnine = _oBag.Local.GetText(Asy.Id_Res, "_#3774", "Attention, cette information process intervient dans la configuration de DirectPlanning pour décrire des temps de réglage, cadences ou temps de transition. Cette configuration sera supprimée ainsi que la liste des valeurs saisies pour cette information process.");
                StringTools.ConcatNewLine(ref strUnine);
                StringTools.ConcatNewLine(ref strUnine, _oBag.Local.GetText(Asy.Id_Res, "_#3759", "Vous pouvez consulter le journal détaillant les valeurs saisies qui seront effacées."));

                // Affichage du message
                var RetourMsg = frmMsgBox.ShowMsg(strUnine, _oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer"), _oBag.Local.GetText(Asy.Id_Res, "_#3760", "Annuler et voir le journal"), "", "", eMsgBoxIcon.Question, _oBag.Local.GetText(Asy.Id_Res, "_#3775", "Suppression de l'information process %1", p_NumInfo.ToString()));

                // Traitement du choix de l'utilisateur
                switch (RetourMsg)
                {
                    // Continuer la suppression
                    case eMsgBoxResult.Button1:
                        {
                            break;
                        }

                    // Annuler et voir le journal
                    case eMsgBoxResult.Button2:
                        {
                            // The journal receives strTitre, which holds the heading, a separator
                            // and the list of values to be erased, not the question text. Choosing
                            // this option still cancels the deletion.
                            f_Afficher_Journal(p_NumInfo, strTitre);
                            return false;
                        }

                    // Annuler
                    case eMsgBoxResult.Close:
                        {
                            // Any result other than eAction2 or eCancel leaves the switch and
                            // returns true, so the deletion goes on.
                            return false;
                        }
                }
            }

            return true;
        }

        /// <summary>
        /// Ouvrir le journal des infos supprimées pour le code Info Process passé en paramètre
        /// </summary>
        private void f_Afficher_Journal(int p_NumInfo, string p_Text)
        {
            // Nom du fichier journal
            string strFileName = "journal_suppression_information_process_" + p_NumInfo + "." + DateTimeTools.NowToFileNameString() + ".log";
            // The file goes in the user's temp folder and embeds both the number and a timestamp.
            // For info 12 the name starts with "journal_suppression_information_process_12.", so
            // repeated checks on the same item get separate files.
            strFileName = Path.Combine(Path.GetTempPath(), strFileName);

            // Journal des suppressions
            var blnReadOnly = false;
            var oJ = new claJournal(strFileName, blnReadOnly);

            // Pas d'heure ni de date dans le log
            oJ.EcrireHeure = false;

            // Ecrire les infos et afficher le résultat
            oJ.AjouterInfo(p_Text);
            oJ.AfficherJournal();
        }

        #endregion

        #region ==========  Événements de la gestion  ==========


        /// <summary>
        /// Afficher le titre, le message et le type d'icone passé en paramètre dans une boite de dialogue Message Court
        /// </summary>
        private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Dans Winform, utiliser un MessageBox normal
            if (this.Visible)
            {
                // The user's answer is written back into p_Args.Retour, where the management
                // object reads it. The title always carries a fixed prefix.
                p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
            }
            else
            {
                // Attribuer un contexte parent valide. Sinon, le MessageBox sera placé au coin en haut à gauche
                p_Args.Retour = MessageBox.Show(Application.OpenForms[0], p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
            }
        }

        #endregion

    }
}
#pragma warning restore IDE1006 // Styles d'affectation de noms
