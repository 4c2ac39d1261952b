using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigOptionsGeneral : ctlConfigBase
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Requise par le Concepteur Windows Form
        private IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Il peut être modifié en utilisant le Concepteur Windows Form.  
        // Ne le modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            chk_Multi_Ecran = new VSCheckBox();
            chk_Multi_Ecran.CheckedChanged += new System.EventHandler(chk_Multi_Ecran_CheckedChanged);
            ln_Poste = new VSLine();
            chk_Recherche_Update = new VSCheckBox();
            chk_Dernier_Planning = new VSCheckBox();
            cbo_Langues = new VSLanguageBox();
            ln_Options = new VSLine();
            ln_Langues = new VSLine();
            SuspendLayout();
            // 
            // chk_Multi_Ecran
            // 
            chk_Multi_Ecran.Check_FlatStyle = FlatStyle.Popup;
            chk_Multi_Ecran.Check_Position = ContentAlignment.MiddleCenter;
            chk_Multi_Ecran.ImageList = null;
            chk_Multi_Ecran.LabelAutoSize = true;
            chk_Multi_Ecran.LabelText = "Multi écran";
            chk_Multi_Ecran.Location = new System.Drawing.Point(4, 169);
            chk_Multi_Ecran.Name = "chk_Multi_Ecran";
            chk_Multi_Ecran.Size = new System.Drawing.Size(620, 40);
            chk_Multi_Ecran.TabIndex = 11;
            chk_Multi_Ecran.Visible = false;
            // 
            // ln_Poste
            // 
            ln_Poste.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ln_Poste.ForeColor = Color.CornflowerBlue;
            ln_Poste.Location = new System.Drawing.Point(10, 137);
            ln_Poste.Name = "ln_Poste";
            ln_Poste.Size = new System.Drawing.Size(671, 26);
            ln_Poste.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Poste.TabIndex = 10;
            ln_Poste.TabStop = false;
            ln_Poste.Text = "Sécurité et droits d'accès";
            ln_Poste.Visible = false;
            // 
            // chk_Recherche_Update
            // 
            chk_Recherche_Update.Check_FlatStyle = FlatStyle.Standard;
            chk_Recherche_Update.Check_Position = ContentAlignment.MiddleCenter;
            chk_Recherche_Update.ImageList = null;
            chk_Recherche_Update.LabelAutoSize = false;
            chk_Recherche_Update.LabelText = "Rechercher automatiquement  les mises à jour (nécessite une connexion internet).";
            chk_Recherche_Update.Location = new System.Drawing.Point(4, 113);
            chk_Recherche_Update.Name = "chk_Recherche_Update";
            chk_Recherche_Update.Size = new System.Drawing.Size(620, 20);
            chk_Recherche_Update.TabIndex = 9;
            // 
            // chk_Dernier_Planning
            // 
            chk_Dernier_Planning.Check_FlatStyle = FlatStyle.Standard;
            chk_Dernier_Planning.Check_Position = ContentAlignment.MiddleCenter;
            chk_Dernier_Planning.ImageList = null;
            chk_Dernier_Planning.LabelAutoSize = false;
            chk_Dernier_Planning.LabelText = "Au lancement de DirectPlanning, ouvrir automatiquement le dernier planning consulté.";
            chk_Dernier_Planning.Location = new System.Drawing.Point(4, 87);
            chk_Dernier_Planning.Name = "chk_Dernier_Planning";
            chk_Dernier_Planning.Size = new System.Drawing.Size(620, 20);
            chk_Dernier_Planning.TabIndex = 8;
            // 
            // cbo_Langues
            // 
            cbo_Langues.BoxWidth = 200;
            cbo_Langues.DropDownHeight = 106;
            cbo_Langues.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo_Langues.DropDownWidth = 200;
            cbo_Langues.ImageList = null;
            cbo_Langues.Item0ForeColor = Color.Blue;
            cbo_Langues.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            cbo_Langues.LabelText = "Langue";
            cbo_Langues.Location = new System.Drawing.Point(3, 27);
            cbo_Langues.Name = "cbo_Langues";
            cbo_Langues.Size = new System.Drawing.Size(450, 21);
            cbo_Langues.TabIndex = 7;
            // 
            // ln_Options
            // 
            ln_Options.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ln_Options.ForeColor = Color.CornflowerBlue;
            ln_Options.Location = new System.Drawing.Point(3, 54);
            ln_Options.Name = "ln_Options";
            ln_Options.Size = new System.Drawing.Size(671, 26);
            ln_Options.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Options.TabIndex = 6;
            ln_Options.TabStop = false;
            ln_Options.Text = "Sécurité et droits d'accès";
            // 
            // ln_Langues
            // 
            ln_Langues.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            ln_Langues.ForeColor = Color.CornflowerBlue;
            ln_Langues.Location = new System.Drawing.Point(3, 3);
            ln_Langues.Name = "ln_Langues";
            ln_Langues.Size = new System.Drawing.Size(671, 26);
            ln_Langues.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            ln_Langues.TabIndex = 5;
            ln_Langues.TabStop = false;
            ln_Langues.Text = "Sécurité et droits d'accès";
            // 
            // ctlConfigOptionsGeneral
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chk_Multi_Ecran);
            Controls.Add(ln_Poste);
            Controls.Add(chk_Recherche_Update);
            Controls.Add(chk_Dernier_Planning);
            Controls.Add(cbo_Langues);
            Controls.Add(ln_Options);
            Controls.Add(ln_Langues);
            MinimumSize = new System.Drawing.Size(690, 300);
            Name = "ctlConfigOptionsGeneral";
            Size = new System.Drawing.Size(690, 300);
            ResumeLayout(false);
        }

        internal CalreVo.Controls.VSLine ln_Langues;
        internal CalreVo.Controls.VSLine ln_Options;
        internal CalreVo.Controls.VSLanguageBox cbo_Langues;
        internal CalreVo.Controls.VSCheckBox chk_Dernier_Planning;
        internal CalreVo.Controls.VSCheckBox chk_Recherche_Update;
        internal CalreVo.Controls.VSLine ln_Poste;
        internal CalreVo.Controls.VSCheckBox chk_Multi_Ecran;
    }
}
