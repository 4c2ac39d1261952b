namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frm_DetailJourFerie : global::System.Windows.Forms.Form
{
    private global::System.ComponentModel.IContainer components;
    internal global::CalreVo.Controls.VSComboBox cbo_Groupe;
    internal global::CalreVo.Controls.VSCheckBox chk_Defaut;
    internal global::CalreVo.Controls.VSDateTimeBox dte_JourFerie;
    internal global::CalreVo.Controls.VSTextBox txt_Libelle;
    internal global::System.Windows.Forms.Button btn_OK;
    internal global::System.Windows.Forms.Button btn_Annuler;
    private claBag _oBag;

    private global::DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;

    private eModeSaisie _ModeSaise;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if ((disposing && components != null))
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [global::System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frm_DetailJourFerie));
        cbo_Groupe = new global::CalreVo.Controls.VSComboBox();
        chk_Defaut = new global::CalreVo.Controls.VSCheckBox();
        dte_JourFerie = new global::CalreVo.Controls.VSDateTimeBox();
        txt_Libelle = new global::CalreVo.Controls.VSTextBox();
        btn_OK = new global::System.Windows.Forms.Button();
        btn_OK.Click += new global::System.EventHandler(btn_OK_Click);
        btn_Annuler = new global::System.Windows.Forms.Button();
        btn_Annuler.Click += new global::System.EventHandler(btn_Annuler_Click);
        SuspendLayout();
        // 
        // cbo_Groupe
        // 
        cbo_Groupe.BoxWidth = 250;
        cbo_Groupe.DisplayMember = "Affichage";
        cbo_Groupe.DropDownHeight = 106;
        cbo_Groupe.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbo_Groupe.DropDownWidth = 250;
        cbo_Groupe.ImageList = null;
        cbo_Groupe.Item0ForeColor = global::System.Drawing.Color.Blue;
        cbo_Groupe.ItemImageMethodSelection = global::CalreVo.Controls.eItemImageMethodSelection.Standard;
        cbo_Groupe.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        cbo_Groupe.Location = new global::System.Drawing.Point(12, 90);
        cbo_Groupe.Name = "cbo_Groupe";
        cbo_Groupe.SelectedKey = null;
        cbo_Groupe.Size = new global::System.Drawing.Size(425, 22);
        cbo_Groupe.TabIndex = 3;
        cbo_Groupe.ValueMember = "Valeur";
        // 
        // chk_Defaut
        // 
        chk_Defaut.Check_FlatStyle = global::System.Windows.Forms.FlatStyle.System;
        chk_Defaut.Check_Position = global::System.Drawing.ContentAlignment.BottomLeft;
        chk_Defaut.ImageList = null;
        chk_Defaut.LabelAutoSize = false;
        chk_Defaut.Location = new global::System.Drawing.Point(12, 12);
        chk_Defaut.Name = "chk_Defaut";
        chk_Defaut.Size = new global::System.Drawing.Size(300, 20);
        chk_Defaut.TabIndex = 0;
        // 
        // dte_JourFerie
        // 
        dte_JourFerie.Creneau = 30;
        dte_JourFerie.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
        dte_JourFerie.Location = new global::System.Drawing.Point(12, 38);
        dte_JourFerie.Name = "dte_JourFerie";
        dte_JourFerie.Size = new global::System.Drawing.Size(274, 20);
        dte_JourFerie.TabIndex = 1;
        dte_JourFerie.TimeBtnVisible = true;
        // 
        // txt_Libelle
        // 
        txt_Libelle.Autoscaling = true;
        txt_Libelle.BoxWidth = 250;
        txt_Libelle.LabelFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        txt_Libelle.Location = new global::System.Drawing.Point(12, 64);
        txt_Libelle.Name = "txt_Libelle";
        txt_Libelle.ShowTooltipOnText = true;
        txt_Libelle.Size = new global::System.Drawing.Size(425, 20);
        txt_Libelle.TabIndex = 2;
        txt_Libelle.ToolTipLButton = "";
        txt_Libelle.ToolTipRButton = "";
        txt_Libelle.ToolTipRButton2 = "";
        // 
        // btn_OK
        // 
        btn_OK.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
        btn_OK.Location = new global::System.Drawing.Point(277, 123);
        btn_OK.Name = "btn_OK";
        btn_OK.Size = new global::System.Drawing.Size(75, 23);
        btn_OK.TabIndex = 4;
        btn_OK.Text = "Button2";
        btn_OK.UseVisualStyleBackColor = true;
        // 
        // btn_Annuler
        // 
        btn_Annuler.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
        btn_Annuler.Location = new global::System.Drawing.Point(361, 123);
        btn_Annuler.Name = "btn_Annuler";
        btn_Annuler.Size = new global::System.Drawing.Size(75, 23);
        btn_Annuler.TabIndex = 5;
        btn_Annuler.Text = "Button1";
        btn_Annuler.UseVisualStyleBackColor = true;
        // 
        // frm_DetailJourFerie
        // 
        AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new global::System.Drawing.Size(448, 158);
        Controls.Add(cbo_Groupe);
        Controls.Add(chk_Defaut);
        Controls.Add(dte_JourFerie);
        Controls.Add(txt_Libelle);
        Controls.Add(btn_OK);
        Controls.Add(btn_Annuler);
        Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frm_DetailJourFerie";
        ShowInTaskbar = false;
        StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
        Text = "frm_DetailJourFerie";
        KeyDown += new global::System.Windows.Forms.KeyEventHandler(frm_DetailJourFerie_KeyDown);
        ResumeLayout(false);
    }
}
