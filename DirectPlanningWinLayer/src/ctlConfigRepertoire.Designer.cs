namespace DirectPlanning.WinLayer
{
	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class ctlConfigRepertoire : ctlConfigBase
	{
	internal CalreVo.Controls.VSLine ln_Titre;
	internal CalreVo.Controls.VSCheckBox chk_Utilise;
	internal CalreVo.Controls.VSTextBox txt_Repertoire;
	internal CalreVo.Controls.VSCheckBox chk_Epuration;
	internal System.Windows.Forms.Label lbl_Delai_Epuration;
	internal System.Windows.Forms.NumericUpDown nud_Delai_Epuration;
	internal CalreVo.Controls.VSCheckBox chk_Message;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.ln_Titre = new CalreVo.Controls.VSLine();
			this.chk_Utilise = new CalreVo.Controls.VSCheckBox();
			this.chk_Utilise.CheckedChanged += new System.EventHandler(chk_Utilise_CheckedChanged);
			this.txt_Repertoire = new CalreVo.Controls.VSTextBox();
			this.txt_Repertoire.RightButtonClick += new System.EventHandler(txt_Repertoire_RightButtonClick);
			this.chk_Epuration = new CalreVo.Controls.VSCheckBox();
			this.chk_Epuration.CheckedChanged += new System.EventHandler(chk_Utilise_CheckedChanged);
			this.lbl_Delai_Epuration = new System.Windows.Forms.Label();
			this.nud_Delai_Epuration = new System.Windows.Forms.NumericUpDown();
			this.chk_Message = new CalreVo.Controls.VSCheckBox();
			this.SuspendLayout();
			//
			//ln_Titre
			//
			this.ln_Titre.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ln_Titre.ForeColor = System.Drawing.Color.CornflowerBlue;
			this.ln_Titre.Location = new System.Drawing.Point(3, 2);
			this.ln_Titre.Name = "ln_Titre";
			this.ln_Titre.Size = new System.Drawing.Size(671, 26);
			this.ln_Titre.TabIndex = 0;
			this.ln_Titre.TabStop = false;
			//
			//chk_Utilise
			//
			this.chk_Utilise.LabelAutoSize = false;
			this.chk_Utilise.Location = new System.Drawing.Point(4, 32);
			this.chk_Utilise.Name = "chk_Utilise";
			this.chk_Utilise.Size = new System.Drawing.Size(620, 20);
			this.chk_Utilise.TabIndex = 1;
			//
			//txt_Repertoire
			//
			this.txt_Repertoire.Location = new System.Drawing.Point(22, 58);
			this.txt_Repertoire.Name = "txt_Repertoire";
			this.txt_Repertoire.RbtnVisible = true;
			this.txt_Repertoire.Size = new System.Drawing.Size(600, 20);
			this.txt_Repertoire.TabIndex = 2;
			//
			//chk_Epuration
			//
			this.chk_Epuration.LabelAutoSize = false;
			this.chk_Epuration.Location = new System.Drawing.Point(22, 86);
			this.chk_Epuration.Name = "chk_Epuration";
			this.chk_Epuration.Size = new System.Drawing.Size(440, 20);
			this.chk_Epuration.TabIndex = 3;
			//
			//lbl_Delai_Epuration
			//
			this.lbl_Delai_Epuration.Location = new System.Drawing.Point(40, 114);
			this.lbl_Delai_Epuration.Name = "lbl_Delai_Epuration";
			this.lbl_Delai_Epuration.Size = new System.Drawing.Size(300, 20);
			this.lbl_Delai_Epuration.TabIndex = 4;
			//
			//nud_Delai_Epuration
			//
			this.nud_Delai_Epuration.Location = new System.Drawing.Point(344, 112);
			this.nud_Delai_Epuration.Maximum = new decimal(new int[] { 3650, 0, 0, 0 });
			this.nud_Delai_Epuration.Name = "nud_Delai_Epuration";
			this.nud_Delai_Epuration.Size = new System.Drawing.Size(70, 20);
			this.nud_Delai_Epuration.TabIndex = 5;
			//
			//chk_Message
			//
			this.chk_Message.LabelAutoSize = false;
			this.chk_Message.Location = new System.Drawing.Point(4, 146);
			this.chk_Message.Name = "chk_Message";
			this.chk_Message.Size = new System.Drawing.Size(620, 20);
			this.chk_Message.TabIndex = 6;
			//
			//ctlConfigRepertoire
			//
			this.Controls.Add(this.ln_Titre);
			this.Controls.Add(this.chk_Utilise);
			this.Controls.Add(this.txt_Repertoire);
			this.Controls.Add(this.chk_Epuration);
			this.Controls.Add(this.lbl_Delai_Epuration);
			this.Controls.Add(this.nud_Delai_Epuration);
			this.Controls.Add(this.chk_Message);
			this.MinimumSize = new System.Drawing.Size(690, 300);
			this.Name = "ctlConfigRepertoire";
			this.Size = new System.Drawing.Size(690, 367);
			this.ResumeLayout(false);

		}
	}
}
