namespace DirectPlanning.WinLayer
{[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmMachinesCompatibles : System.Windows.Forms.Form
	{

		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Panel pnl_Operation;
		internal System.Windows.Forms.Panel pnl_Listes;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
		internal System.Windows.Forms.Panel pnl_Liste_Compatible;
		internal System.Windows.Forms.Panel pnl_Bouton_Gauche;
		internal System.Windows.Forms.Panel pnl_Titre_Gauche;
		internal System.Windows.Forms.Label lbl_Titre_Gauche;
		internal System.Windows.Forms.Panel pnl_Liste_Disponible;
		internal System.Windows.Forms.Panel pnl_Boutons_Droite;
		internal System.Windows.Forms.Panel pnl_Titre_Droite;
		internal System.Windows.Forms.Label lbl_Titre_Droite;
		internal System.Windows.Forms.Panel pnl_Reglages_Cadences;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel2;
		internal System.Windows.Forms.Panel pnl_Reglages;
		internal System.Windows.Forms.Button btn_Saisie_Reglage_2_Tech;
		internal System.Windows.Forms.Button btn_Saisie_Reglage_1_tech;
		internal CalreVo.Controls.VSUniteTextBox txt_Reglage_Impose;
		internal System.Windows.Forms.RadioButton rdo_Reglage_2_Tech;
		internal System.Windows.Forms.RadioButton rdo_Reglage_1_Tech;
		internal System.Windows.Forms.RadioButton rdo_Reglage_Imposer;
		internal System.Windows.Forms.CheckBox chk_Reglage_Impose;
		internal CalreVo.Controls.VSUniteTextBox txt_Reglage_defaut;
		internal System.Windows.Forms.Panel pnl_Cadences;
		internal System.Windows.Forms.Button btn_Cadence_Plage_2_Tech;
		internal System.Windows.Forms.Button btn_Cadence_Plage_1_Tech;
		internal System.Windows.Forms.Button btn_Cadence_Plage;
		internal System.Windows.Forms.RadioButton rdo_Cadence_Plage_2_Tech;
		internal System.Windows.Forms.RadioButton rdo_Cadence_Plage_1_Tech;
		internal System.Windows.Forms.RadioButton rdo_Cadence_Plage;
		internal CalreVo.Controls.VSUniteTextBox txt_Cadence_Impose;
		internal System.Windows.Forms.RadioButton rdo_Cadence_Impose;
		internal System.Windows.Forms.CheckBox chk_Cadence_Impose;
		internal CalreVo.Controls.VSUniteTextBox txt_Cadence_Defaut;
		internal System.Windows.Forms.Panel pnl_Titre_Bas;
		internal System.Windows.Forms.Label lbl_Titre_Bas;
		internal CalreVo.Controls.VSTreeView trv_Machines_Compatibles;
		internal CalreVo.Controls.VSTreeView trv_Machine_Disponibles;
		internal CalreVo.Controls.VSLine lin_Reglage_Machine;
		internal CalreVo.Controls.VSLine lin_Reglage_Operation;
		internal CalreVo.Controls.VSLine lin_Cadence_Machine;
		internal CalreVo.Controls.VSLine lin_Cadence_Operation;
		internal System.Windows.Forms.Panel pnl_Bas;
		internal System.Windows.Forms.Button btn_Copier_Vers;
		internal System.Windows.Forms.Button btn_terminer;
		private System.Windows.Forms.ToolStrip _ts_bar_Compatible;
		internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripButton _ts_btn_Supprimer_Famille;
		private System.Windows.Forms.ToolStripButton _ts_btn_Modifier_Famille;
		private System.Windows.Forms.ToolStripButton _ts_btn_Nouvelle_Famille;
		internal System.Windows.Forms.ToolStripButton ts_btn_Supprimer_Machine;
		internal System.Windows.Forms.ToolStrip ToolStrip1;
		internal System.Windows.Forms.ToolStripButton ts_btn_Ajouter_Machine;
		internal System.Windows.Forms.ToolStripButton ts_btn_Modifier_Machine;
		internal System.Windows.Forms.Panel pnl_Top_Machine;
		internal System.Windows.Forms.Label lbl_Titre_Machine;
		internal System.Windows.Forms.Panel pnl_Lst_Operation;
		internal CalreVo.Controls.VSListBox lst_Operation;
		internal System.Windows.Forms.Panel pnl_Top_Operation;
		internal CalreVo.Controls.VsCodeLibellePicker txt_Operation;
		internal CalreVo.Controls.VsCodeLibellePicker txt_Unite_Oeuvre;
		internal System.Windows.Forms.Panel pnl_Interne_Top_Operation;
		internal System.Windows.Forms.Label lbl_Ressource;
		internal CalreVo.Controls.VSTextBox txt_Expert_Reglage;
		internal CalreVo.Controls.VSTextBox txt_Expert_Cadence;
		internal CalreVo.Controls.VSCheckBox chk_Expert_Reglage;
		internal CalreVo.Controls.VSCheckBox chk_Expert_Cadence;
		internal System.Windows.Forms.Label lbl_Non_Automatique;
	    #region "Variables Membres"
        /// <summary>
        /// Le Bag du formulaire
        /// </summary>
        /// <remarks></remarks>
        private claBag _oBag;

        /// <summary>
        /// Les classes
        /// </summary>
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        private claAppGestionActivite _oclaActivite;
        private claAppGestionActiviteRessource _oclaActiviteRessource;
        private claAppGestionRessource _oclaRessource;

        /// <summary>
        /// Formulaire charger
        /// </summary>
        /// <remarks></remarks>
        private bool _blnFormulaireCharger = false;

        /// <summary>
        /// Indique si le formulaire aura les droit d'écriture ou pas
        /// </summary>
        /// <remarks></remarks>
        private bool _blnDroitModification = false;

        /// <summary>
        /// Quantité par défaut pour les calculs
        /// </summary>
        /// <remarks></remarks>
        private int _intQuantite_Reference = 1;

        private string _strCodeElementTechnique_Passage_1;
        private string _strCodeElementTechnique_Passage_2;
        private string _strCodeElementTechnique_Reglage_1;
        private string _strCodeElementTechnique_Reglage_2;

		#endregion
	}
}
