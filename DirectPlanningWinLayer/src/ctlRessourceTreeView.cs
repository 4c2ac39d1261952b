/*
 * Lets the user choose a resource scope (global, resource groups or single resources) with three
 * radio buttons, and tick groups or resources in a tri-state tree whose ticked codes are kept in
 * selection lists. Setting oPlanning or calling Charger sets the option labels (from the registry
 * unless custom ones were given) and shows or hides the tree; f_charger_Ressources then rebuilds
 * the tree from the planning's group and resource tables in ORDRE order. The radio handlers reload
 * the tree and raise OptionChanged, and the AfterCheck handler keeps the selection lists in step
 * with the ticks, but only after a load has finished. Reduced lists and the Gantt's active display
 * mode can narrow which rows appear.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    internal partial class ctlRessourceTreeView : UserControl
    {
        /// <summary>
        /// Codes (COD_RESSOURCE or COD_GROUPE_RESSOURCE) of the ticked nodes; loading reads them to
        /// set ticks, and AfterCheck adds and removes codes.
        /// </summary>
        private ArrayList _Ressource_SelectedList = new ArrayList();
        private ArrayList _Groupe_SelectedList = new ArrayList();
        /// <summary>
        /// When _Avec_Liste_Reduite is set, only resources whose own code or group code is listed
        /// here, and only groups listed here, are shown.
        /// </summary>
        private ArrayList _Ressource_ReducedList = new ArrayList();
        private ArrayList _Groupe_ReducedList = new ArrayList();

        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Its active display mode supplies the group and resource codes used when
        /// Filtrer_Ressources is on.
        /// </summary>
        private VelneTro.frmGanttXGantt _obj_Gantt;

        /// <summary>
        /// False while the tree is being filled, so that ticks set by code do not reach
        /// AfterCheck's list updates.
        /// </summary>
        private bool _ControleCharge;
        private bool _Avec_Liste_Reduite;

        /// <summary>
        /// An empty custom label means f_Agencer reads the label from the registry.
        /// </summary>
        private string _strLibelleGroupeRessource;
        private string _strLibelleRessource;
        private bool _FiltreRessource;

        public ctlRessourceTreeView()
        {
            // Both custom labels start empty, so the registry labels are used until a caller sets
            // Libelle_Option_*.
            InitializeComponent();

            _strLibelleRessource = string.Empty;
            _strLibelleGroupeRessource = string.Empty;
        }

        #region "Accesseurs"

        /// <summary>
        /// The setter stores the caller's list itself, so later ticks and reduced-list pruning edit
        /// that same list in place.
        /// </summary>
        public ArrayList Ressource_SelectedList
        {
            get
            {
                return _Ressource_SelectedList;
            }
            set
            {
                _Ressource_SelectedList = value;
            }
        }

        public ArrayList Groupe_SelectedList
        {
            get
            {
                return _Groupe_SelectedList;
            }
            set
            {
                _Groupe_SelectedList = value;
            }
        }

        public ArrayList Ressource_ReducedList
        {
            get
            {
                return _Ressource_ReducedList;
            }
            set
            {
                _Ressource_ReducedList = value;
            }
        }

        public ArrayList Groupe_ReducedList
        {
            get
            {
                return _Groupe_ReducedList;
            }
            set
            {
                _Groupe_ReducedList = value;
            }
        }

        public ePorteeRessource PorteeRessource
        {
            get
            {
                // The global option maps to AUCUNE, so the getter never returns Global; with no
                // option ticked it also answers AUCUNE.
                if (opt_Global.Checked)
                {
                    return ePorteeRessource.AUCUNE;
                }
                else if (opt_GroupeRessource.Checked)
                {
                    return ePorteeRessource.GROUPE;
                }
                else if (opt_Ressource.Checked)
                {
                    return ePorteeRessource.Ressource;
                }

                return ePorteeRessource.AUCUNE;
            }

            set
            {
                // Checking a radio button runs its CheckedChanged handler, which reloads the tree
                // and raises OptionChanged. The global option answers AUCUNE and Global (the print
                // dialog's); other values leave the options unchanged.
                switch (value)
                {
                    case ePorteeRessource.AUCUNE:
                    case ePorteeRessource.Global:
                        opt_Global.Checked = true;
                        break;

                    case ePorteeRessource.GROUPE:
                        opt_GroupeRessource.Checked = true;
                        break;

                    case ePorteeRessource.Ressource:
                        opt_Ressource.Checked = true;
                        break;
                }
            }
        }

        [
        Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public ClaAppPlanning oPlanning
        {
            get
            {
                return _oPlanning;
            }
            set
            {
                // Only labels and tree visibility are refreshed here; the tree is filled by
                // Charger or by a radio handler.
                _oPlanning = value;

                f_Agencer();
                f_Agencer_Treeview();
            }
        }

        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public VelneTro.frmGanttXGantt obj_Gantt
        {
            get
            {
                return _obj_Gantt;
            }
            set
            {
                _obj_Gantt = value;
            }
        }

        public string Libelle_Option_Ressource
        {
            get
            {
                return _strLibelleRessource;
            }

            set
            {
                _strLibelleRessource = value;
                // The text is shown at once; setting an empty value makes the next f_Agencer fall
                // back to the registry label.
                opt_Ressource.Text = _strLibelleRessource;
            }
        }

        public string Libelle_Option_Groupe_Ressource
        {
            get
            {
                return _strLibelleGroupeRessource;
            }

            set
            {
                _strLibelleGroupeRessource = value;
                opt_GroupeRessource.Text = _strLibelleGroupeRessource;
            }
        }

        public bool Filtrer_Ressources
        {
            get
            {
                return _FiltreRessource;
            }

            set
            {
                _FiltreRessource = value;
            }
        }
        #endregion "Accesseurs"

        /// <summary>
        /// Expects oPlanning to be set first, since f_Agencer reads registry labels through it when
        /// no custom label is given.
        /// </summary>
        public void Charger(bool p_Avec_Ressource, bool p_Avec_Liste_Reduite)
        {
            // If this changes the ticked option, its handler already reloads the tree using the
            // previous reduced-list flag; the explicit load below rebuilds it with the new flag.
            if (p_Avec_Ressource)
                this.PorteeRessource = ePorteeRessource.Ressource;
            else
                this.PorteeRessource = ePorteeRessource.GROUPE;

            _Avec_Liste_Reduite = p_Avec_Liste_Reduite;

            f_Agencer();
            f_Agencer_Treeview();

            f_charger_Ressources(p_Avec_Ressource);

            tvw_Select.Enabled = true;
        }

        private void f_Agencer()
        {
            // Trim makes a label made only of spaces count as empty.
            if (_strLibelleRessource.Trim().Length == 0)
            {
                opt_Ressource.Text = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.APPLI_RESSOURCE, eCleSysRegistre_Ressource.LIB_RESSOURCE);
            }
            else
            {
                opt_Ressource.Text = _strLibelleRessource;
            }

            if (_strLibelleGroupeRessource.Trim().Length == 0)
            {
                opt_GroupeRessource.Text = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.APPLI_RESSOURCE, eCleSysRegistre_Ressource.LIB_GROUPE_RESSOURCE);
            }
            else
            {
                opt_GroupeRessource.Text = _strLibelleGroupeRessource;
            }
        }

        private void f_Agencer_Treeview()
        {
            // Global scope needs no selection, so the tree is hidden.
            if (opt_Global.Checked)
            {
                tvw_Select.Visible = false;
            }
            else
            {
                tvw_Select.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the tree: in resource mode, one node per group with its resources as children
        /// and only resource nodes carry codes; in group mode, one flat node per group carrying its
        /// code. Each row must pass the display-mode filter and, if enabled, the reduced lists.
        /// Ticks come from the selection lists, and the first kept group becomes the selected node.
        /// </summary>
        private void f_charger_Ressources(bool p_Avec_Ressource)
        {
            TreeNode objTreeNode_Groupe;
            TreeNode objTreeNode_Ressource;
            TreeNode objTreeNode_Init = null;

            string strCriteres;
            string strOrderBy;
            ArrayList strFiltres = new ArrayList();
            ArrayList strFiltresRessource = new ArrayList();

            if (_oPlanning == null)
            {
                return;
            }

            // Cleared before any CheckNode call and set again at the end, so AfterCheck ignores
            // every tick made during the rebuild.
            _ControleCharge = false;

            strOrderBy = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " ASC";

            // Without filtering, or without a Gantt, both filter lists stay empty and every row
            // passes.
            if (_FiltreRessource && _obj_Gantt != null)
            {
                strFiltres = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.GetCodByModeAffichage(_obj_Gantt.FormStatus.AffichageActif.Id_Mode_Affichage, ePorteeRessource.GROUPE);
                strFiltresRessource = _oPlanning.dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.GetCodByModeAffichage(_obj_Gantt.FormStatus.AffichageActif.Id_Mode_Affichage, ePorteeRessource.Ressource);
            }

            // BeginUpdate keeps the tree from redrawing for each added node until EndUpdate.
            tvw_Select.BeginUpdate();
            tvw_Select.Nodes.Clear();

            foreach (dsGroupeRessource0.GROUPE_RESSOURCERow objGroupeRessource_Row in _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Select("", strOrderBy, DataViewRowState.CurrentRows))
            {
                // A group is kept when filtering is off, when the group filter list is empty, or
                // when its code is listed; for example with filter codes G1 and G2, a group G3 is
                // skipped.
                if (!(_FiltreRessource & strFiltres.Count != 0) || strFiltres.Contains(objGroupeRessource_Row.COD_GROUPE_RESSOURCE))
                {
                    objTreeNode_Groupe = new TreeNode();

                    objTreeNode_Groupe.Text = objGroupeRessource_Row.LIB_GROUPE_RESSOURCE;
                    tvw_Select.Nodes.Add(objTreeNode_Groupe);

                    if (objTreeNode_Init == null)
                    {
                        objTreeNode_Init = objTreeNode_Groupe;
                    }

                    if (p_Avec_Ressource)
                    {
                        // An empty tag makes AfterCheck ignore group nodes in resource mode.
                        objTreeNode_Groupe.Tag = "";

                        strCriteres = _oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(objGroupeRessource_Row.COD_GROUPE_RESSOURCE, true);
                        // strOrderBy is reused for resources; the group Select above already ran
                        // with the group order.
                        strOrderBy = _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC";

                        foreach (dsRessource0.RESSOURCERow objRessource_Row in _oPlanning.dsRessource.RESSOURCE.Select(strCriteres, strOrderBy, DataViewRowState.CurrentRows))
                        {
                            if (!(_FiltreRessource & strFiltresRessource.Count != 0) || strFiltresRessource.Contains(objRessource_Row.COD_RESSOURCE))
                            {
                                // With reduced lists {R1} for resources and {G2} for groups,
                                // resource R3 of group G2 and resource R1 of any group stay, while
                                // R4 of G1 is dropped and also taken out of the selection list,
                                // which leaves only shown resources selected.
                                if (_Avec_Liste_Reduite && !_Ressource_ReducedList.Contains(objRessource_Row.COD_RESSOURCE) && !_Groupe_ReducedList.Contains(objRessource_Row.COD_GROUPE_RESSOURCE))
                                {
                                    if (_Ressource_SelectedList.Contains(objRessource_Row.COD_RESSOURCE))
                                    {
                                        _Ressource_SelectedList.Remove(objRessource_Row.COD_RESSOURCE);
                                    }
                                    continue;
                                }

                                objTreeNode_Ressource = new TreeNode();
                                objTreeNode_Ressource.Text = objRessource_Row.LIB_RESSOURCE;
                                objTreeNode_Groupe.Nodes.Add(objTreeNode_Ressource);

                                objTreeNode_Ressource.Tag = objRessource_Row.COD_RESSOURCE;

                                // Every resource node gets an explicit tick state from the
                                // selection list.
                                if (_Ressource_SelectedList.Contains(objRessource_Row.COD_RESSOURCE))
                                {
                                    tvw_Select.CheckNode(objTreeNode_Ressource);
                                }
                                else
                                {
                                    tvw_Select.UncheckNode(objTreeNode_Ressource);
                                }

                            }
                        }

                        // A group left with no resource after filtering is removed; if it was the
                        // first kept group, the next kept one takes its place as the node to
                        // select.
                        if (objTreeNode_Groupe.Nodes.Count == 0)
                        {
                            tvw_Select.Nodes.Remove(objTreeNode_Groupe);
                            if (objTreeNode_Init == objTreeNode_Groupe)
                            {
                                objTreeNode_Init = null;
                            }
                        }
                    }
                    else
                    {
                        // The group node was already added, so a group missing from the reduced
                        // list is taken out again.
                        if (_Avec_Liste_Reduite && !_Groupe_ReducedList.Contains(objGroupeRessource_Row.COD_GROUPE_RESSOURCE))
                        {
                            tvw_Select.Nodes.Remove(objTreeNode_Groupe);
                            if (objTreeNode_Init == objTreeNode_Groupe)
                            {
                                objTreeNode_Init = null;
                            }
                            continue;
                        }

                        objTreeNode_Groupe.Tag = objGroupeRessource_Row.COD_GROUPE_RESSOURCE;

                        if (_Groupe_SelectedList.Contains(objGroupeRessource_Row.COD_GROUPE_RESSOURCE))
                        {
                            tvw_Select.CheckNode(objTreeNode_Groupe);
                        }
                        else
                        {
                            tvw_Select.UncheckNode(objTreeNode_Groupe);
                        }
                    }
                }
            }

            // Null when no group was kept, which leaves no node selected.
            tvw_Select.SelectedNode = objTreeNode_Init;
            tvw_Select.EndUpdate();

            _ControleCharge = true;
        }

        /// <summary>
        /// Builds a DataTable filter on the task table from the active display mode's rows,
        /// ignoring the incoming value. For example, group codes G1 and G2 with resource R1 give
        /// "(group column IN (G1,G2) OR resource column IN (R1))", each code passed through
        /// SqlTools.PrepareString.
        /// </summary>
        private string f_AjoutFiltreRessource(string p_filtreActuel)
        {
            string strFiltreGroupeRes = string.Empty;
            string strFiltreRes = string.Empty;

            // Needs _obj_Gantt set, since its active display record gives the mode id.
            dsModeAffichageRessource0 dsModeAffichageRessource = _oPlanning.dsModeAffichageRessource;

            foreach (dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow r in dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.
                Select(dsModeAffichageRessource.MODE_AFFICHAGE_RESSOURCE.ID_MODE_AFFICHAGEColumn.ColumnName + " = " +
                _obj_Gantt.FormStatus.AffichageActif.Enregistrement.ID_MODE_AFFICHAGE.ToString()))
            {

                // Rows of any type other than GROUPE are treated as resources.
                if (r.TYPE_GROUPE_OU_RESSOURCE == (int)ePorteeRessource.GROUPE)
                {
                    strFiltreGroupeRes = strFiltreGroupeRes + SqlTools.PrepareString(r.COD_GROUPE_OU_RESSOURCE, true) + ",";
                }
                else
                {
                    strFiltreRes = strFiltreRes + SqlTools.PrepareString(r.COD_GROUPE_OU_RESSOURCE, true) + ",";
                }
            }

            if (strFiltreGroupeRes.Length > 0)
            {
                // Drops the trailing comma left by the loop.
                strFiltreGroupeRes = strFiltreGroupeRes.Substring(0, strFiltreGroupeRes.Length - 1);
                strFiltreGroupeRes = _oPlanning.dsTache.TACHE.COD_GROUPE_RESSOURCEColumn.ColumnName + " IN (" + strFiltreGroupeRes + ")";
            }

            if (strFiltreRes.Length > 0)
            {
                strFiltreRes = strFiltreRes.Substring(0, strFiltreRes.Length - 1);
                strFiltreRes = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " IN (" + strFiltreRes + ")";
            }

            // Group and resource conditions are joined with OR, so a task that matches either one
            // passes.
            if (strFiltreGroupeRes.Length > 0 & strFiltreRes.Length > 0)
            {
                p_filtreActuel = "(" + strFiltreGroupeRes + " OR " + strFiltreRes + ")";
            }
            else if (strFiltreGroupeRes.Length > 0)
            {
                p_filtreActuel = strFiltreGroupeRes;
            }
            else if (strFiltreRes.Length > 0)
            {
                p_filtreActuel = strFiltreRes;
            }
            else
            {
                // No rows for the mode give an empty filter.
                p_filtreActuel = "";
            }

            return p_filtreActuel;
        }

        /// <summary>
        /// Raised by each radio handler whether its button became ticked or unticked, so one switch
        /// of option can raise it twice.
        /// </summary>
        public event System.EventHandler OptionChanged;

        /// <summary>
        /// Runs on unticking too: the tree is emptied and disabled whenever the global option
        /// changes, and the newly ticked option's handler reloads it.
        /// </summary>
        private void opt_global_CheckedChanged(object sender, EventArgs e)
        {
            tvw_Select.Nodes.Clear();
            tvw_Select.Enabled = false;
            f_Agencer_Treeview();
            if (OptionChanged != null)
                OptionChanged(this, new System.EventArgs());
        }

        private void opt_GroupeRessource_CheckedChanged(object sender, EventArgs e)
        {
            f_Agencer_Treeview();
            // The tree is reloaded only when this option becomes ticked, not when it is unticked.
            if (opt_GroupeRessource.Checked)
            {
                f_charger_Ressources(false);
                tvw_Select.Enabled = true;
            }
            if (OptionChanged != null)
                OptionChanged(this, new System.EventArgs());
        }

        private void opt_Ressource_CheckedChanged(object sender, EventArgs e)
        {
            f_Agencer_Treeview();
            if (opt_Ressource.Checked)
            {
                // True puts resources under their groups and ties ticks to resource codes.
                f_charger_Ressources(true);
                tvw_Select.Enabled = true;
            }
            if (OptionChanged != null)
                OptionChanged(this, new System.EventArgs());
        }

        private void tvw_Select_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only nodes with a non-empty tag count: group nodes in group mode, and resource nodes
            // in resource mode.
            if (_ControleCharge && e.Node.Tag != null && e.Node.Tag.ToString().Length > 0)
            {
                if (opt_GroupeRessource.Checked)
                {
                    if (tvw_Select.IsNodeChecked(e.Node))
                    {
                        // The Contains check keeps each code at most once in the list.
                        if (!_Groupe_SelectedList.Contains(e.Node.Tag))
                        {
                            _Groupe_SelectedList.Add(e.Node.Tag);
                        }
                    }
                    else
                    {
                        if (_Groupe_SelectedList.Contains(e.Node.Tag))
                        {
                            _Groupe_SelectedList.Remove(e.Node.Tag);
                        }
                    }
                }
                else if (opt_Ressource.Checked)
                {
                    // In resource mode, ticks are recorded in the resource list; the group list
                    // keeps whatever it held.
                    if (tvw_Select.IsNodeChecked(e.Node))
                    {
                        if (!_Ressource_SelectedList.Contains(e.Node.Tag))
                        {
                            _Ressource_SelectedList.Add(e.Node.Tag);
                        }
                    }
                    else
                    {
                        if (_Ressource_SelectedList.Contains(e.Node.Tag))
                        {
                            _Ressource_SelectedList.Remove(e.Node.Tag);
                        }
                    }
                }
            }
        }
    }
}
