/*
 * Drives a modal dialog for copying calendar settings: the left tree lists resources by group, and
 * the right-hand checkboxes pick which calendar parts to copy. The caller builds the form, may set
 * CodeRessourceCopiee, then calls Formulaire_Configurer, which fills the tree and the checkboxes,
 * and then shows the dialog. OK saves the checked resource codes into _lstMachineSelectionnee and
 * the "all" checkbox state into _blnToutSelectionner. Cancel, Escape or closing puts the tree back
 * to match those saved values. The _blnActionEnCours flag is shared by the handlers so that
 * changes made from code do not start the cascade between the tree and the "all" checkbox.
 */
using System;
using DirectPlanning;
using CalreVo.Kernel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;
namespace DirectPlanning.WinLayer
{
	
	public partial class frmSelectionCopieVers
	{
		
		/// <summary>
		/// Shared context whose Local object supplies every localized text on the form.
		/// </summary>
		claBag _oBag;
		/// <summary>
		/// Supplies the planning type, the registry label for resources and the dsRessource tables
		/// the tree is built from.
		/// </summary>
		DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
		/// <summary>
		/// Saved "all resources" state from the last OK; f_Annuler uses it to restore the tree.
		/// </summary>
		bool _blnToutSelectionner;
		/// <summary>
		/// Resource codes (node tags) that were checked at the last OK; it is the list returned by
		/// Selection.
		/// </summary>
		System.Collections.Generic.List<string> _lstMachineSelectionnee;
		/// <summary>
		/// While true, trv_List_AfterCheck and chk_ToutesMachines_CheckedChanged return at once, so
		/// checks made from code do not trigger more checks.
		/// </summary>
		bool _blnActionEnCours;
		sOptionsCopie _sOptions;
		/// <summary>
		/// Code of the resource being copied from; Remplit_TreeView_Machine leaves it out of the
		/// tree.
		/// </summary>
		string _strCodeRessourceCopiee; // * 3.1.2.0
		
		public frmSelectionCopieVers(claBag  p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning)
		{
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;
			
			// Must come before Formulaire_Localiser, which writes texts into the controls created
			// here.
			InitializeComponent();
			
			_blnToutSelectionner = true;
			_lstMachineSelectionnee = new System.Collections.Generic.List<string>();
			// Starts from the option defaults; Formulaire_Configurer later replaces them with the
			// caller's values.
			_sOptions.Defaut();
			
			Formulaire_Localiser();
		}

        /// <summary>
        /// Returns the live list itself, so a later OK or cancel changes what a caller that kept it
        /// sees.
        /// </summary>
        public System.Collections.Generic.List<string> Selection
        {
            get
            {
                return _lstMachineSelectionnee;
            }
        }

        public bool Toutes_Machines
        {
            get
            {
                return _blnToutSelectionner;
            }
        }

        public bool FiltreActif
        {
            get
            {
                return f_Filtrage_Actif();
            }
        }

        public sOptionsCopie Options
        {
            get
            {
                return _sOptions;
            }
        }

        // * 3.1.2.0
        public string CodeRessourceCopiee
        {
            get
            {
                return _strCodeRessourceCopiee;
            }
            set
            {
                // Must be set before Formulaire_Configurer, because the tree is built from this
                // value at that point.
                _strCodeRessourceCopiee = value;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape is caught here even when a child control has
        /// focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Hide();
            }
        }

        /// <summary>
        /// The caller's options are copied in, then adjusted. A hidden yearly-week box forces that
        /// option to false. The holiday option is forced to true when its box is shown and to false
        /// when it is hidden, whatever p_Options held.
        /// </summary>
        public void Formulaire_Configurer(sOptionsCopie p_Options, bool p_blnAffiche_Annuelle=true, bool p_blnAffiche_Feries=true)
        {
            _sOptions = p_Options;

            if (p_blnAffiche_Annuelle == true)
            {
                chk_Semaine_Annuelle.Visible = true;
            }
            else
            {
                chk_Semaine_Annuelle.Visible = false;
                _sOptions.blnSemaineAnnuelle = false;
            }

            if (p_blnAffiche_Feries == true)
            {
                chk_Jour_Feries.Visible = true;
                _sOptions.blnJoursFeries = true;
            }
            else
            {
                chk_Jour_Feries.Visible = false;
                _sOptions.blnJoursFeries = false;
            }

            // Initialising comes before Formulaire_Agencer, so the tree exists before the option
            // checkboxes are set from _sOptions.
            Formulaire_Initialiser();
            Formulaire_Agencer();
        }

        void Formulaire_Initialiser()
        {
            // * Initialiser les toutes les machines à sélectionner
            _blnActionEnCours = true;
            // Set with the guard on, so unchecking "all" does not uncheck the resource nodes that
            // the refill below creates already checked.
            chk_ToutesMachines.Checked = false;
            Remplit_TreeView_Machine();
            _blnActionEnCours = false;
        }

        void Formulaire_Localiser()
        {
            // For scheduling-type planning the texts say machines. Otherwise the plural resource
            // label is read from the system registry and put in place of %1 in each text.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                lbl_Titre_Machines.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3228", "Sélectionner les calendriers des machines de destination :");
                chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3941", "Sélectionner toutes les machines");
                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3180", "Sélection des machines");
            }
            else
            {
                // * 3.1.2.0 Gestion "pas de libellé" paramétré
                string strLibPluriel = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                                        eSousChapitreSysRegistre_General.DPPlanning, eCleSysRegistre_Ressource.LibRessource_Pluriel);
                lbl_Titre_Machines.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3942", "Sélectionner les calendriers des ressources '%1' de destination :", strLibPluriel);
                chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3242", "Sélectionner toutes les ressources '%1'", strLibPluriel);
                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3240", "Sélection des ressources '%1'", strLibPluriel);
            }

            lbl_Titre_Options.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3137", "Sélectionner les éléments à copier :");
            chk_Semaine_Annuelle.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3131", "Semaine type annuelle");
            chk_Semaine_Hebdo.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3133", "Semaine type hebdomadaire");
            chk_Horaires_Jours_Imposes.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3134", "Horaire journalier imposé (jour type ou horaire exceptionnel)");
            chk_Jour_Feries.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3135", "Jour férié");

            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        void Formulaire_Agencer()
        {
            // Copies the options into the checkboxes; from then on the CheckedChanged handlers
            // below keep _sOptions in step with what the user ticks.
            chk_Semaine_Annuelle.Checked = _sOptions.blnSemaineAnnuelle;
            chk_Semaine_Hebdo.Checked = _sOptions.blnSemaineHebdo;
            chk_Horaires_Jours_Imposes.Checked = _sOptions.blnJoursExceptionnels;
            chk_Jour_Feries.Checked = _sOptions.blnJoursFeries;

            return;
        }

        void btn_Annuler_Click(System.Object sender, System.EventArgs e)
        {
            f_Annuler();
        }

        void btn_OK_Click(System.Object sender, System.EventArgs e)
        {
            // Read again here, although f_Enregistre_Selection also reads it.
            _blnToutSelectionner = chk_ToutesMachines.Checked;
            f_Enregistre_Selection();

            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        /// <summary>
        /// Keeps the "all" checkbox matching the tree. Unchecking a node clears it. Checking a node
        /// sets it only when IsNodeChecked is true for every top-level node.
        /// </summary>
        void trv_List_AfterCheck(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            bool blnToutCoche = true;

            if (_blnActionEnCours == true)
            {
                return;
            }

            // Setting chk_ToutesMachines below raises its CheckedChanged, and the flag stops that
            // handler from forcing every node.
            _blnActionEnCours = true;

            if (trv_List.IsNodeChecked(e.Node) == false)
            {
                if (chk_ToutesMachines.Checked == true)
                {
                    chk_ToutesMachines.Checked = false;
                }
            }
            else
            {
                // Only top-level group nodes are tested here, not their resource children.
                foreach (TreeNode noeud in trv_List.Nodes)
                {
                    if (trv_List.IsNodeChecked(noeud) == false)
                    {
                        blnToutCoche = false;
                        break;
                    }
                }

                if (blnToutCoche == true)
                {
                    chk_ToutesMachines.Checked = true;
                }
            }

            _blnActionEnCours = false;
        }

        /// <summary>
        /// A user click on "all" checks or unchecks every resource node; checks made from code pass
        /// through the guard and do nothing.
        /// </summary>
        void chk_ToutesMachines_CheckedChanged(object sender, EventArgs e)
        {
            if (_blnActionEnCours == true)
            {
                return;
            }

            if (chk_ToutesMachines.Checked == true)
            {
                f_Force_Selection_Machines(true);
            }
            else
            {
                f_Force_Selection_Machines(false);
            }

            return;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the title bar or Escape leaves DialogResult at Cancel, so the tree is put
            // back as it was at the last OK.
            if (this.DialogResult == DialogResult.Cancel)
            {
                f_Annuler();
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// Puts the tree back to the state saved at the last OK. Saved "all" checks every resource
        /// and empties the list. Otherwise every resource is unchecked and only the saved codes are
        /// checked again. For example, a list of ["M1","M3"] leaves just the nodes tagged M1 and M3
        /// checked.
        /// </summary>
        void f_Annuler()
        {
            this.DialogResult = DialogResult.Cancel;

            _blnActionEnCours = true;
            if (_blnToutSelectionner == true)
            {
                // * Cocher Toutes et tous les sous éléments
                chk_ToutesMachines.Checked = true;
                f_Force_Selection_Machines(true);

                _lstMachineSelectionnee.Clear();
            }
            else
            {
                // * Parcours et décoche
                f_Force_Selection_Machines(false);

                // * Coche les machines de la sélection
                #region "Coche selon sélection"
                if (_lstMachineSelectionnee.Count == 0)
                {
                    // An empty saved list with "all" off is handled like "all": every resource is
                    // checked again.
                    f_Force_Selection_Machines(true);
                }
                else
                {
                    bool blnTrouve;

                    foreach (string strCodeRessource in _lstMachineSelectionnee)
                    {
                        blnTrouve = false;
                        foreach (TreeNode parent in trv_List.Nodes)
                        {
                            foreach (TreeNode noeud in parent.Nodes)
                            {
                                // The inner break stops at the first node whose tag matches, and
                                // the outer break then moves on to the next saved code.
                                if (noeud.Tag.ToString() == strCodeRessource)
                                {
                                    trv_List.CheckNode(noeud);
                                    blnTrouve = true;
                                    break;
                                }
                            }
                            if (blnTrouve == true)
                            {
                                break;
                            }
                        }
                    }
                }
                #endregion
            }

            _blnActionEnCours = false;

            this.Hide();
        }

        /// <summary>
        /// Builds one node per resource group, sorted by ORDRE, and under it that group's
        /// resources, also sorted by ORDRE. It only reads current DataRows, so deleted rows are
        /// skipped. Group nodes carry a null Tag, and the other methods use that to tell groups
        /// from resources. A group with no resources left still gets a node.
        /// </summary>
        void Remplit_TreeView_Machine()
        {
            dsRessource0.GROUPE_RESSOURCERow oGroupeRow;
            dsRessource0.RESSOURCERow oRessourceRow;
            System.Windows.Forms.TreeNode Node;
            System.Windows.Forms.TreeNode ParentNode;

            trv_List.Nodes.Clear();

            // * Affiche toutes les ressources (Machine)
            foreach (DataRow oRow_Groupe in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
            {
                oGroupeRow = (dsRessource0.GROUPE_RESSOURCERow)oRow_Groupe;
                ParentNode = new System.Windows.Forms.TreeNode(oGroupeRow.LIB_GROUPE_RESSOURCE);
                ParentNode.Tag = null;
                ParentNode.Checked = true;
                trv_List.Nodes.Add(ParentNode);

                // The group code is formatted by SqlTools.PrepareString before it goes into the
                // DataTable.Select filter expression.
                foreach (DataRow oRow in _oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(oGroupeRow.COD_GROUPE_RESSOURCE, true), _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    oRessourceRow = (dsRessource0.RESSOURCERow)oRow;
                    // * 3.1.2.0 Si code ressource pas celui de la copie
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_strCodeRessourceCopiee ?? "", oRessourceRow.COD_RESSOURCE ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                    {
                        // The label puts the code in brackets after the name, for example "Press
                        // [P01]". The Tag keeps the bare code, and that is what gets saved.
                        Node = new System.Windows.Forms.TreeNode(oRessourceRow.LIB_RESSOURCE + "   [" + oRessourceRow.COD_RESSOURCE + "]");
                        Node.Tag = oRessourceRow.COD_RESSOURCE;
                        Node.Checked = true;
                        ParentNode.Nodes.Add(Node);
                    }
                }
            }
        }

        void f_Enregistre_Selection()
        {
            // The list is rebuilt from scratch on each OK, so codes from an earlier OK never build
            // up in it.
            _lstMachineSelectionnee.Clear();

            _blnToutSelectionner = chk_ToutesMachines.Checked;
            f_ParcoursNode();
        }

        /// <summary>
        /// Only the second level (resources) is touched. The callers set _blnActionEnCours around
        /// it, or call it from the "all" handler, so the AfterCheck cascade does not run for each
        /// node.
        /// </summary>
        void f_Force_Selection_Machines(bool p_blnForce = true)
        {
            foreach (TreeNode parent in trv_List.Nodes)
            {
                foreach (TreeNode noeud in parent.Nodes)
                {
                    // * Parcours uniquement les machines, pas les groupes
                    if ((noeud.Tag != null))
                    {
                        if (p_blnForce == true)
                        {
                            trv_List.CheckNode(noeud);
                        }
                        else
                        {
                            trv_List.UncheckNode(noeud);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the tag of each checked resource node to the list, in tree order. When every
        /// resource is checked, every code is added.
        /// </summary>
        void f_ParcoursNode()
        {
            foreach (TreeNode parent in trv_List.Nodes)
            {
                foreach (TreeNode noeud in parent.Nodes)
                {
                    // * Parcours uniquement les machines, pas les groupes
                    if ((noeud.Tag != null) && (trv_List.IsNodeChecked( noeud)==true))
                    {
                        _lstMachineSelectionnee.Add(noeud.Tag.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when "all" is on and the list is empty, for example after a cancel
        /// that restored the "all" state. After OK with every node checked, the list is not empty,
        /// so the result is true.
        /// </summary>
        bool f_Filtrage_Actif()
        {
            if (_blnToutSelectionner == false)
            {
                return true;
            }

            // * Sinon si il y a des machines sélectionnées
            if (_lstMachineSelectionnee.Count > 0)
            {
                return true;
            }

            return false;
        }

        void chk_Semaine_Annuelle_CheckedChanged(object sender, EventArgs e)
        {
            _sOptions.blnSemaineAnnuelle = chk_Semaine_Annuelle.Checked;
        }

        void chk_Semaine_Hebdo_CheckedChanged(object sender, EventArgs e)
        {
            _sOptions.blnSemaineHebdo = chk_Semaine_Hebdo.Checked;
        }

        void chk_Horaires_Jours_Imposes_CheckedChanged(object sender, EventArgs e)
        {
            _sOptions.blnJoursExceptionnels = chk_Horaires_Jours_Imposes.Checked;
        }

        void chk_Jour_Feries_CheckedChanged(object sender, EventArgs e)
        {
            _sOptions.blnJoursFeries = chk_Jour_Feries.Checked;
        }
    }
}
