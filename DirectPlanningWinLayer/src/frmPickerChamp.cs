/*
 * Shows a field picker: a borderless dialog that lists the LISTECHAMP rows of ds_ListeChamps as a
 * tree of folders and fields and returns the chosen field codes and labels. The caller fills
 * ds_ListeChamps, _SelectionMultiplePermise, _Titre, _Code_Choisi and _Libelle_Choisi, then calls
 * Formulaire_Configurer before showing the form. Rows whose id_Style is "0" become folder nodes
 * tagged with an empty string. Other rows become field nodes tagged with their FieldName, and
 * these tags drive enabling, validation and preselection. In single mode a validated field node is
 * written to the two arrays as one element; Escape and the close button return Abort.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer;

public class frmPickerChamp : Form
{
    private System.ComponentModel.IContainer components;
    internal Button btn_OK;
    internal Panel pan_bas;
    internal Panel pan_Form;
    internal Button btn_Annuler;
    internal Button btn_Ajouter;
    internal TreeView tvw_Liste;
    internal Panel Panel1;
    internal Label lbl_Titre;

    public dsListeChamp0 ds_ListeChamps;
    public bool _SelectionMultiplePermise;
    /// <summary>
    /// Must be non-null before Formulaire_Configurer; after a successful single-mode validation it
    /// holds exactly one field code, and after a failed one it is empty.
    /// </summary>
    public string[] _Code_Choisi;
    public string[] _Libelle_Choisi;
    /// <summary>
    /// Only set to true, by the add button, which neither closes the form nor changes the
    /// selection.
    /// </summary>
    public bool _Ajouter;

    private claBag _oBag;
    private ClaLocalisation _oLocal;

    private bool _FormulaireCharge;
    public string _Titre = "";
    private ToolTip _ToolTip = new ToolTip();

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        btn_OK = new Button();
        pan_bas = new Panel();
        btn_Annuler = new Button();
        btn_Ajouter = new Button();
        pan_Form = new Panel();
        tvw_Liste = new TreeView();
        Panel1 = new Panel();
        lbl_Titre = new Label();
        pan_bas.SuspendLayout();
        pan_Form.SuspendLayout();
        Panel1.SuspendLayout();
        SuspendLayout();
        // 
        // btn_OK
        // 
        btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_OK.BackColor = SystemColors.Control;
        btn_OK.Cursor = Cursors.Hand;
        btn_OK.FlatStyle = FlatStyle.System;
        btn_OK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        btn_OK.ForeColor = SystemColors.ControlText;
        btn_OK.Location = new Point(183, 6);
        btn_OK.Name = "btn_OK";
        btn_OK.Size = new Size(118, 23);
        btn_OK.TabIndex = 1;
        btn_OK.Text = "Finir la sélection";
        btn_OK.UseVisualStyleBackColor = false;
        btn_OK.Click += btn_OK_Click;
        // 
        // pan_bas
        // 
        pan_bas.BackColor = Color.PaleGoldenrod;
        pan_bas.Controls.Add(btn_Annuler);
        pan_bas.Controls.Add(btn_Ajouter);
        pan_bas.Controls.Add(btn_OK);
        pan_bas.Dock = DockStyle.Bottom;
        pan_bas.Location = new Point(0, 322);
        pan_bas.Name = "pan_bas";
        pan_bas.Size = new Size(435, 32);
        pan_bas.TabIndex = 29;
        // 
        // btn_Annuler
        // 
        btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_Annuler.BackColor = SystemColors.Control;
        btn_Annuler.Cursor = Cursors.Hand;
        btn_Annuler.FlatStyle = FlatStyle.System;
        btn_Annuler.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        btn_Annuler.ForeColor = SystemColors.ControlText;
        btn_Annuler.Location = new Point(307, 6);
        btn_Annuler.Name = "btn_Annuler";
        btn_Annuler.Size = new Size(117, 23);
        btn_Annuler.TabIndex = 2;
        btn_Annuler.Text = "Fermer";
        btn_Annuler.UseVisualStyleBackColor = false;
        btn_Annuler.Click += btn_Annuler_Click;
        // 
        // btn_Ajouter
        // 
        btn_Ajouter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_Ajouter.BackColor = SystemColors.Control;
        btn_Ajouter.Cursor = Cursors.Hand;
        btn_Ajouter.FlatStyle = FlatStyle.System;
        btn_Ajouter.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        btn_Ajouter.ForeColor = SystemColors.ControlText;
        btn_Ajouter.Location = new Point(57, 6);
        btn_Ajouter.Name = "btn_Ajouter";
        btn_Ajouter.Size = new Size(120, 23);
        btn_Ajouter.TabIndex = 0;
        btn_Ajouter.Text = "Ajouter à la sélection";
        btn_Ajouter.UseVisualStyleBackColor = false;
        btn_Ajouter.Click += btn_Ajouter_Click;
        // 
        // pan_Form
        // 
        pan_Form.BackColor = Color.Bisque;
        pan_Form.BorderStyle = BorderStyle.FixedSingle;
        pan_Form.Controls.Add(tvw_Liste);
        pan_Form.Controls.Add(Panel1);
        pan_Form.Controls.Add(pan_bas);
        pan_Form.Dock = DockStyle.Fill;
        pan_Form.Location = new Point(0, 0);
        pan_Form.Name = "pan_Form";
        pan_Form.Size = new Size(437, 356);
        pan_Form.TabIndex = 30;
        // 
        // tvw_Liste
        // 
        tvw_Liste.BackColor = Color.LemonChiffon;
        tvw_Liste.BorderStyle = BorderStyle.None;
        tvw_Liste.CheckBoxes = true;
        tvw_Liste.Dock = DockStyle.Fill;
        tvw_Liste.Location = new Point(0, 27);
        tvw_Liste.Name = "tvw_Liste";
        tvw_Liste.Size = new Size(435, 295);
        tvw_Liste.TabIndex = 0;
        tvw_Liste.AfterSelect += tvw_Liste_AfterSelect;
        tvw_Liste.NodeMouseDoubleClick += tvw_Liste_NodeMouseDoubleClick;
        // 
        // Panel1
        // 
        Panel1.BackColor = Color.PaleGoldenrod;
        Panel1.Controls.Add(lbl_Titre);
        Panel1.Dock = DockStyle.Top;
        Panel1.Location = new Point(0, 0);
        Panel1.Name = "Panel1";
        Panel1.Size = new Size(435, 27);
        Panel1.TabIndex = 32;
        // 
        // lbl_Titre
        // 
        lbl_Titre.Dock = DockStyle.Fill;
        lbl_Titre.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        lbl_Titre.Location = new Point(0, 0);
        lbl_Titre.Name = "lbl_Titre";
        lbl_Titre.Size = new Size(435, 27);
        lbl_Titre.TabIndex = 0;
        lbl_Titre.Text = "Titre";
        lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // frmPickerChamp
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(437, 356);
        Controls.Add(pan_Form);
        FormBorderStyle = FormBorderStyle.None;
        KeyPreview = true;
        Name = "frmPickerChamp";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.Manual;
        Text = "frmPickerChamp";
        pan_bas.ResumeLayout(false);
        pan_Form.ResumeLayout(false);
        Panel1.ResumeLayout(false);
        Activated += frmPickerChamp_Activated;
        ResumeLayout(false);
    }

    public frmPickerChamp()
    {
        InitializeComponent();
    }

    public frmPickerChamp(claBag p_oBag)
    {
        _oBag = p_oBag;
        _oLocal = p_oBag.Local;
        // avant cela, on ne peut utiliser _oLocal (la localisation)
        InitializeComponent();

        _ToolTip.AutoPopDelay = 2000;
        _ToolTip.InitialDelay = 1000;
        _ToolTip.ReshowDelay = 500;
        _ToolTip.ShowAlways = true;
    }

    private void frmPickerChamp_Activated(object sender, EventArgs e)
    {
        Form f = this;
        SystemTools.FitFormInScreen(ref f);
    }

    /// <summary>
    /// Must run after ds_ListeChamps and the public fields are set, and it needs _oLocal for
    /// localisation, which only the claBag constructor assigns.
    /// </summary>
    public void Formulaire_Configurer()
    {
        Formulaire_Localiser();

        Codes_InitTreeView();
        Codes_ChargerTreeView();

        btn_Ajouter.Visible = _SelectionMultiplePermise;

        lbl_Titre.Text = _Titre;

        // si on a déjà un code sélectionné : on le sélectionne (s'il existe)
        if (_Code_Choisi.Length > 0 & _Libelle_Choisi.Length > 0)
        {
            // Only the first code is preselected; because & reads both Length values, neither
            // array may be null. Selecting can enable OK through AfterSelect, but OK is disabled
            // again right after.
            Selectionne_Champ(_Code_Choisi[0]);
        }
        else
        {
            _Code_Choisi = new string[0];
            _Libelle_Choisi = new string[0];
        }

        // en mode simple : il faut sélectionner une ligne pour pouvoir valider
        btn_OK.Enabled = false;
    }

    private void Formulaire_Localiser()
    {
        Text = _oLocal.GetText(Asy.Id_Res, "_#2490", "Recherche d'un code");
        btn_Ajouter.Text = _oLocal.GetText(Asy.Id_Res, "_#2828", "Ajouter à la sélection");
        if (_SelectionMultiplePermise)
        {
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#2829", "Finir la sélection");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
        }
        else
        {
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }
    }

    /// <summary>
    /// KeyPreview is on, so Escape reaches the form even when the tree has focus.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            DialogResult = DialogResult.Abort;
        }
    }

    private void Codes_InitTreeView()
    {
        tvw_Liste.CheckBoxes = _SelectionMultiplePermise;
    }

    /// <summary>
    /// Top-level rows are those whose join-parent column is an empty string; the first top-level
    /// field row becomes the selected node, and ExpandAll runs last so every level is open when
    /// shown.
    /// </summary>
    private void Codes_ChargerTreeView()
    {
        TreeNode node;
        bool first = true;

        tvw_Liste.BeginUpdate();
        tvw_Liste.Nodes.Clear();
        foreach (dsListeChamp0.LISTECHAMPRow Row in ds_ListeChamps.LISTECHAMP.Select(ds_ListeChamps.LISTECHAMP.JoinParentColumn.ColumnName + "=''", "", DataViewRowState.CurrentRows | DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
        {
            // ajoute un 2ème niveau dans le treeview : les dossiers externes
            node = tvw_Liste.Nodes.Add(Row.LongName);

            // s'il s'agit d'un dossier
            if (Row.id_Style == "0")
            {
                node.Tag = "";
                // on va chercher les champs à partir de ce dossier
                Codes_Charger_Node(ref node, Row.FieldName);
            }
            else
            {
                // stocke le code du champ
                node.Tag = Row.FieldName;
                if (first)
                {
                    tvw_Liste.SelectedNode = node;
                    first = false;
                }
            }
        }

        tvw_Liste.ExpandAll();

        tvw_Liste.EndUpdate();
    }

    /// <summary>
    /// Adds the rows whose join-parent column equals p_parent (passed through
    /// SqlTools.PrepareString) under p_node, recursing into folders; for example a folder holding
    /// one field and one subfolder recurses once and is collapsed because it holds a field.
    /// </summary>
    private void Codes_Charger_Node(ref TreeNode p_node, string p_parent)
    {
        TreeNode node;
        bool lister = false;
        foreach (dsListeChamp0.LISTECHAMPRow Row in ds_ListeChamps.LISTECHAMP.Select(ds_ListeChamps.LISTECHAMP.JoinParentColumn.ColumnName + "=" + SqlTools.PrepareString(p_parent, true), "", DataViewRowState.CurrentRows | DataViewRowState.Added | DataViewRowState.ModifiedCurrent))
        {
            node = p_node.Nodes.Add(Row.LongName);

            // s'il s'agit d'un dossier
            if (Row.id_Style == "0")
            {
                node.Tag = "";
                // on va chercher les champs à partir de ce dossier
                Codes_Charger_Node(ref node, Row.FieldName);
            }
            else
            {
                // stocke le code du champ
                node.Tag = Row.FieldName;
                lister = true;
            }
        }
        if (lister == true)
            p_node.Collapse();
    }

    /// <summary>
    /// Empties both arrays and returns false when nothing is selected, when no row has the selected
    /// node's tag as FieldName, or when that row is a folder; otherwise fills one-element arrays
    /// from the row.
    /// </summary>
    private bool Codes_Valider_Selection_Simple()
    {
        if (tvw_Liste.SelectedNode == null)
        {
            _Code_Choisi = new string[0];
            _Libelle_Choisi = new string[0];
            return false;
        }

        dsListeChamp0.LISTECHAMPRow Row = ds_ListeChamps.LISTECHAMP.FindByFieldName((string)tvw_Liste.SelectedNode.Tag);
        if (Row == null)
        {
            _Code_Choisi = new string[0];
            _Libelle_Choisi = new string[0];
            return false;
        }

        if (Row.id_Style == "0")
        {
            _Code_Choisi = new string[0];
            _Libelle_Choisi = new string[0];
            return false;
        }

        _Code_Choisi = new string[1];
        _Libelle_Choisi = new string[1];
        _Code_Choisi[0] = Row.FieldName;
        _Libelle_Choisi[0] = Row.LongName;

        return true;
    }

    private void btn_OK_Click(object sender, EventArgs e)
    {
        // In multiple mode OK closes with whatever the arrays already hold; they are not rebuilt
        // from the tree's checkboxes here.
        if (_SelectionMultiplePermise)
        {
            DialogResult = DialogResult.OK;
        }
        else
        {
            if (Codes_Valider_Selection_Simple() == true)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }

    private void btn_Ajouter_Click(object sender, EventArgs e)
    {
        _Ajouter = true;
    }

    private void btn_Annuler_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Abort;
        Close();
    }

    private void tvw_Liste_AfterSelect(object sender, TreeViewEventArgs e)
    {
        if (e.Node.Tag is not null)
        {
            // Folder tags are empty, so OK is enabled only on a field node; a node with a null tag
            // leaves the button as it was.
            btn_OK.Enabled = (e.Node.Tag.ToString().Length > 0);
        }
    }

    private void tvw_Liste_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
    {
        // en mode simple : il faut sélectionner une ligne pour pouvoir valider
        if (Codes_Valider_Selection_Simple() == true)
        {
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Depth first: each top-level node's children are searched before the node itself, and the
    /// first match is selected; an unmatched code leaves the current selection.
    /// </summary>
    private void Selectionne_Champ(string p_Code)
    {
        foreach (TreeNode node in tvw_Liste.Nodes)
        {
            if (Recursif(p_Code, node) == true)
                return;

            if (node.Tag.ToString() == p_Code)
            {
                tvw_Liste.SelectedNode = node;
                return;
            }
        }
    }
    private bool Recursif(string p_Code, TreeNode p_node)
    {
        foreach (TreeNode node in p_node.Nodes)
        {
            if (Recursif(p_Code, node) == true)
                return true;

            if (node.Tag.ToString() == p_Code)
            {
                tvw_Liste.SelectedNode = node;
                return true;
            }
        }
        return false;
    }


}
