/*
 * Shows a tri-state tree of field groups and fields built from the two DataTables, lets the user
 * check fields, and on OK writes the check states back into the field table's Checked column. The
 * tables must be set through dt_Champ and dt_Groupe, and then Formulaire_Configurer called, before
 * the form is shown, because loading reads them. OnClosing turns the outcome into the
 * DialogResult: OK when at least one Checked flag changed, Ignore when nothing changed or the user
 * cancelled. If OK is pressed with no field checked, the close is cancelled and the form stays
 * open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmPickerChampListe : Form
    {
        // ============================================================
        // CONSTRUCTEURS
        // ============================================================
        public frmPickerChampListe()
        {
            InitializeComponent();
        }

        public frmPickerChampListe(claBag p_oBag)
        {
            InitializeComponent();
            Formulaire_Initialiser();

            _oBag   = p_oBag;
            _oLocal = p_oBag.Local;
        }

        // ============================================================
        // FORMULAIRE
        // ============================================================
        private void Formulaire_Initialiser()
        {
        }

        public void Formulaire_Configurer(eTypePlanning p_Type_Planning)
        {
            Form oForm = this;
            SystemTools.FitFormInScreen(ref oForm);

            _Type_Planning = p_Type_Planning;

            Formulaire_Localiser();
            // An empty group name loads the root level: it matches groups whose parentname and
            // fields whose groupname are null or empty.
            Champ_Charger_Groupe(null, tvw_Champs.Nodes, "");
            tvw_Champs.ExpandAll();

            // Set after loading, so any AfterCheck raised while nodes were checked during the load
            // does not leave OK enabled; only a later user change enables it.
            btn_OK.Enabled = false;
        }

        private void Formulaire_Localiser()
        {
            lbl_Titre.Text    = _oLocal.GetText(Asy.Id_Res, "_#1024", "Sélecteur de champs");
            btn_OK.Text       = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text  = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        // ============================================================
        // MAIN FORM
        // ============================================================
        private void frmPickerChampListe_Activated(object sender, EventArgs e)
        {
            tvw_Champs.Focus();

            if (tvw_Champs.Nodes.Count > 0)
            {
                tvw_Champs.SelectedNode = tvw_Champs.Nodes[0];
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches here from any child control and closes the form as a
        /// cancel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btn_Annuler_Click(this, new EventArgs());
        }

        /// <summary>
        /// _Btn_OK_clic is true only when the close came from btn_Ok_Click; any other close,
        /// including Escape, counts as a cancel.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_Btn_OK_clic)
            {
                if (Formulaire_Enregistrer())
                {
                    DialogResult = _Liste_Modifiee ? DialogResult.OK : DialogResult.Ignore;
                }
                else
                {
                    // Save refused because no field is checked, so the form stays open.
                    e.Cancel = true;
                }
            }
            else
            {
                DialogResult = DialogResult.Ignore;
            }
        }


        #region Propriétés

        public dsListeConfig.dtListeChampDataTable dt_Champ
        {
            get { return _dt_Champ; }
            set { _dt_Champ = value; }
        }

        public dsListeConfig.dtListeGroupeDataTable dt_Groupe
        {
            get { return _dt_Groupe; }
            set { _dt_Groupe = value; }
        }

        #endregion Propriétés

        #region Variables

        private ToolTip _ToolTip = new ToolTip();
        private claBag _oBag;
        private ClaLocalisation _oLocal;

        private eTypePlanning _Type_Planning;

        private dsListeConfig.dtListeChampDataTable _dt_Champ;
        private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;

        /// <summary>
        /// Set by the OK and Cancel handlers and read in OnClosing.
        /// </summary>
        private bool _Btn_OK_clic = false;
        /// <summary>
        /// Set by Champ_Parcourir_Groupe when a row's Checked value differs from its node.
        /// </summary>
        private bool _Liste_Modifiee = false;

        private bool _btnRight = true;
        private bool _FormulaireCharge = false;

        #endregion Variables

        #region Gestion TreeView Champ/Groupe

        private void Champ_Charger_Groupe(TreeNode p_NodeParent, TreeNodeCollection p_ColNodes, string p_GroupName)
        {
            dsListeConfig.dtListeGroupeRow[] Lignes;
            dsListeConfig.dtListeChampRow[] Lignes_Champ;
            TreeNode Nd;
            string Filtre = "";
            // Single quotes are doubled so the name stays one literal inside the Select filter,
            // e.g. Client's becomes Client''s; null is treated as the root.
            string GroupeFiltre = (p_GroupName ?? "").Replace("'", "''");

            // Selection des groupes du niveau en cours
            Lignes = (dsListeConfig.dtListeGroupeRow[])_dt_Groupe.Select("isnull(parentname,'')='" + GroupeFiltre + "'", "position", DataViewRowState.CurrentRows);
            // Selection des champs du niveau en cous non cachés

            switch (_Type_Planning)
            {
                // Only fields whose flag column for the current planning type is true are offered.
                case eTypePlanning.eOrdonnancement:
                    Filtre = _dt_Champ.Planning_IndustrieColumn.ColumnName + "=true";
                    break;

                case eTypePlanning.eMixte:
                    Filtre = _dt_Champ.Planning_ProjetColumn.ColumnName + "=true";
                    break;

                case eTypePlanning.Service:
                    Filtre = _dt_Champ.Planning_ServiceColumn.ColumnName + "=true";
                    break;

                default:
                    // Unknown planning types get a filter that no row matches, so no fields load
                    // and every group is then removed as empty.
                    Filtre = "1=2";
                    break;
            }

            // SqlTools.addAnd joins the group and GridEnabled conditions to the planning filter.
            SqlTools.addAnd(ref Filtre, "isnull(groupname,'')='" + GroupeFiltre + "' AND GridEnabled=True");
            Lignes_Champ = (dsListeConfig.dtListeChampRow[])_dt_Champ.Select(Filtre, "PickerPosition", DataViewRowState.CurrentRows);

            // Parcourt les groupes
            foreach (dsListeConfig.dtListeGroupeRow Dr in Lignes)
            {
                // The node key is the group name, and the Tag value "groupe" marks the node as a
                // group for Champ_Parcourir_Groupe.
                Nd = p_ColNodes.Add(Dr.GroupName, Dr.LongName);
                Nd.Tag = "groupe";
                Champ_Charger_Groupe(Nd, Nd.Nodes, Dr.GroupName);
                // Subgroups are loaded first, so a group with no visible field at any depth is
                // dropped, and the removal carries upward through empty parents.
                if (Nd.Nodes.Count == 0)
                {
                    p_ColNodes.Remove(Nd);
                }
            }

            // Parcourt les champs
            foreach (dsListeConfig.dtListeChampRow Dr in Lignes_Champ)
            {
                // The node key is FieldName, which Champ_Parcourir_Groupe later uses to find the
                // row again.
                Nd = p_ColNodes.Add(Dr.FieldName, Dr.LongName);
                // The Tag must be non-null because Champ_Parcourir_Groupe calls Tag.ToString on
                // every node.
                Nd.Tag = "";

                if (Dr.Checked)
                {
                    tvw_Champs.CheckNode(Nd);
                }
                else
                {
                    tvw_Champs.UncheckNode(Nd);
                }
            }
            // Only groups that directly hold fields are collapsed; groups holding only subgroups
            // are left as they are.
            if ((p_NodeParent != null) && Lignes_Champ.Length > 0)
            {
                // replie le noeud groupe
                p_NodeParent.Collapse();
            }
        }

        public Boolean Formulaire_Enregistrer()
        {
            // Reset here so the flag reports only the changes written by this save.
            _Liste_Modifiee = false;

            if (tvw_Champs.GetNodeCheckedCount() == 0)
            {
                MessageBox.Show(_oLocal.GetText(Asy.Id_Res, "_#1025", "Vous devez sélectionner au moins 1 champ."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Runs only after the check-count test passes, so rows are never updated when the save
            // is refused.
            Champ_Parcourir_Groupe(tvw_Champs.Nodes);

            return true;
        }

        private void Champ_Parcourir_Groupe(TreeNodeCollection p_ColNodes)
        {
            dsListeConfig.dtListeChampRow Dr;
            Boolean Checked;

            foreach (TreeNode Nd in p_ColNodes)
            {
                if (Nd.Tag.ToString() == "groupe")
                {
                    Champ_Parcourir_Groupe(Nd.Nodes);
                }
                else
                {
                    Checked = tvw_Champs.IsNodeChecked(Nd);
                    Dr = _dt_Champ.FindByFieldName(Nd.Name);
                    // Rows are written only when the value differs, so unchanged rows keep their
                    // RowState and the flag tracks real changes.
                    if (Dr.Checked != Checked)
                    {
                        Dr.Checked = Checked;
                        _Liste_Modifiee = true;
                    }
                }
            }
        }

        #endregion Gestion TreeView Champ/Groupe

        #region Gestion Boutons

        private void tvw_aftercheck(object sender, TreeViewEventArgs e)
        {
            btn_OK.Enabled = true;
        }

        /// <summary>
        /// Mouse-driven check toggles are cancelled while the right button is down, so a right
        /// click never changes a check; left clicks and keyboard toggles still apply.
        /// </summary>
        private void tvw_Champs_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse && _btnRight)
            {
                e.Cancel = true;
            }
        }

        private void tvw_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    btn_Annuler_Click(this, new EventArgs());
                    break;

                // Enter closes the form the same way as the OK button.
                case Keys.Enter:
                    btn_Ok_Click(this, new EventArgs());
                    break;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            _Btn_OK_clic = true;
            this.Close();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            _Btn_OK_clic = false;
            this.Close();
        }

        #endregion Gestion Boutons

        private void tvw_Champs_MouseDown(object sender, MouseEventArgs e)
        {
            // Read by tvw_Champs_BeforeCheck; MouseDown runs before the mouse-triggered check
            // toggle.
            _btnRight = (e.Button == MouseButtons.Right);
        }

        private void tvw_Champs_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on release, so a later left-click toggle is not blocked.
            _btnRight = false;
        }
    }
}
