/*
 * Declares the shared state of the V3 scheduling form, which its other partial parts read and
 * write. It holds the bag, localisation, planning and main form references, the scheduling engine
 * and the parameter and result object of the current run with its success flag and worker thread,
 * plus the solution ranking and the number of the solution being shown. It also holds every
 * control created by InitializeComponent across the results, chart, expert results and parameter
 * tabs, and the linked windows. Dispose releases only the component container.
 */
using System.Threading;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using directplanning.vsordo3;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Les champs de la fenêtre d'ordonnancement V3 que ses autres parties emploient : ses contrôles
	/// (créés par InitializeComponent), le planning et le moteur, le lancement en cours et ses résultats,
	/// les fenêtres liées (réglages experts, barre de progression, vue réduite).
	/// </summary>
	internal partial class frmOrdonnancementV3 : Form
	{
		/// <summary>
		/// Static, so a single reference is shared by every instance of this form.
		/// </summary>
		private static frmOrdonnancementV3 s_DefInstance;

		/// <summary>
		/// Container for the non-control components registered with this form; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The bag, localisation, planning and main form references are set elsewhere in this class
		/// and are only declared here.
		/// </summary>
		private claBag _oBag;
		private ClaLocalisation _oLocal;
		private ClaAppPlanning _oPlanning;
		private frmMain _oMain;
		/// <summary>Le moteur de l'ordonnancement, créé au premier lancement.</summary>
		private claAppOrdonnancement _oOrdo;
		/// <summary>Paramètres et résultats du lancement en cours.</summary>
		private cla_interface _param;
		/// <summary>
		/// Outcome flag of the last scheduling run.
		/// </summary>
		private bool _ordoSucces;
		/// <summary>
		/// Thread on which a run is executed; kept so the other parts of the form can reach it
		/// while the run is in progress.
		/// </summary>
		private Thread _threadPrincipal;
		/// <summary>Numéros des solutions rangées de la meilleure à la moins bonne, et leur qualité.</summary>
		private int[] _ordreSolution;
		/// <summary>
		/// Quality values that go with the solution numbers in _ordreSolution.
		/// </summary>
		private double[] _qualite;
		/// <summary>
		/// Number of the solution currently selected for display.
		/// </summary>
		private int _numeroSolutionEnCours;
		/// <summary>Rang de l'axe « date de fin » dans les listes d'axes de la projection.</summary>
		private int _index_item_date_fin;
		/// <summary>
		/// Chart control used by the chart tab.
		/// </summary>
		private CtlChart _oChart;
		/// <summary>
		/// The expert settings window, the progress bar window and the reduced view are kept so the
		/// form can reuse or close them.
		/// </summary>
		private frmOrdonnancementExpert _frmConfigExpert;
		private frmOrdonnancementBPv3 _frmBP;
		/// <summary>
		/// Internal rather than private so other types in the assembly can reach the reduced view.
		/// </summary>
		internal frmOrdonnancementReduit _frmReduit;

		/// <summary>
		/// Releases the component container only when called from Dispose, never from the finalizer
		/// path, then lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container stays null when no component was registered, hence the test.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tab control holding the four pages declared below: tab_normal, tab_graphique,
		/// tab_resultatsExpert and tab_parametre.
		/// </summary>
		internal System.Windows.Forms.TabControl Tab_Resultats;
		internal System.Windows.Forms.TabPage tab_normal;
		internal System.Windows.Forms.Button btn_restore;
		internal System.Windows.Forms.Label lbl_EUi;
		internal System.Windows.Forms.Label lbl_rouge;
		internal System.Windows.Forms.Label lbl_ETi;
		internal System.Windows.Forms.Label lbl_Cmax;
		internal System.Windows.Forms.Label lbl_Lmax;
		internal System.Windows.Forms.Label lbl_qualite;
		/// <summary>
		/// Button and red label that go with the result grids of the first page.
		/// </summary>
		internal System.Windows.Forms.Button btn_voirSolution;
		/// <summary>
		/// One result grid per criterion (EUi, ETi, Cmax, Lmax), each with a solution column, a
		/// quality image column and a value column.
		/// </summary>
		internal System.Windows.Forms.DataGridView gri_resultatEUi;
		internal System.Windows.Forms.DataGridViewTextBoxColumn EUi_Solution;
		internal System.Windows.Forms.DataGridViewImageColumn EUi_qualite;
		internal System.Windows.Forms.DataGridViewTextBoxColumn EUi_nombre;
		internal System.Windows.Forms.DataGridView gri_resultatETi;
		internal System.Windows.Forms.DataGridViewTextBoxColumn ETi_solution;
		internal System.Windows.Forms.DataGridViewImageColumn ETi_Qualite;
		internal System.Windows.Forms.DataGridViewTextBoxColumn ETi_Duree;
		internal System.Windows.Forms.DataGridView gri_resultatCmax;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Cmax_Solution;
		internal System.Windows.Forms.DataGridViewImageColumn Cmax_qualite;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Cmax_date;
		internal System.Windows.Forms.DataGridView gri_resultatLmax;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Tmax_Solution;
		internal System.Windows.Forms.DataGridViewImageColumn Tmax_qualite;
		internal System.Windows.Forms.DataGridViewTextBoxColumn Tmax_duree;
		/// <summary>
		/// Overall quality grid, with solution number, solution and quality image columns.
		/// </summary>
		internal System.Windows.Forms.DataGridView gri_qualite;
		internal System.Windows.Forms.DataGridViewTextBoxColumn numsol;
		internal System.Windows.Forms.DataGridViewTextBoxColumn qual_Solution;
		internal System.Windows.Forms.DataGridViewImageColumn qual_Qualite;
		/// <summary>
		/// Chart page: a drawing panel, a histogram label and a settings panel with chart type,
		/// projection axes and analysis check boxes.
		/// </summary>
		internal System.Windows.Forms.TabPage tab_graphique;
		internal System.Windows.Forms.Panel pan_graphique;
		internal System.Windows.Forms.Label lbl_graphHisto;
		internal System.Windows.Forms.Panel pan_configurationGraphique;
		internal System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel1;
		internal System.Windows.Forms.GroupBox grp_type;
		internal System.Windows.Forms.RadioButton rdb_projection;
		internal System.Windows.Forms.RadioButton rdb_contribution;
		internal System.Windows.Forms.GroupBox grp_projection;
		internal System.Windows.Forms.Label lbl_projAxeY;
		internal System.Windows.Forms.Label lbl_projAxeX;
		internal System.Windows.Forms.ComboBox cbo_axeX;
		internal System.Windows.Forms.ComboBox cbo_axeY;
		internal System.Windows.Forms.CheckBox chk_affNumero;
		/// <summary>
		/// Analysis group with one check box per criterion plus chk_uniforme.
		/// </summary>
		internal System.Windows.Forms.GroupBox grp_analyse;
		internal System.Windows.Forms.CheckBox chk_analyseCmax;
		internal CalreVo.Controls.VSLine VsLine1;
		internal System.Windows.Forms.CheckBox chk_analyseLmax;
		internal System.Windows.Forms.CheckBox chk_analyseETi;
		internal System.Windows.Forms.CheckBox chk_uniforme;
		internal System.Windows.Forms.CheckBox chk_analyseEUi;
		/// <summary>
		/// Expert page: a grid showing for each solution its number and its EUi, ETi, Lmax and Cmax
		/// values.
		/// </summary>
		internal System.Windows.Forms.TabPage tab_resultatsExpert;
		internal System.Windows.Forms.Label lbl_rouge2;
		internal System.Windows.Forms.Button btn_voirSolution2;
		internal System.Windows.Forms.DataGridView gri_Resultats;
		internal System.Windows.Forms.DataGridViewTextBoxColumn numsol_expert;
		internal System.Windows.Forms.DataGridViewTextBoxColumn exp_Solution;
		internal System.Windows.Forms.DataGridViewTextBoxColumn exp_EUi;
		internal System.Windows.Forms.DataGridViewTextBoxColumn exp_ETi;
		internal System.Windows.Forms.DataGridViewTextBoxColumn exp_Lmax;
		internal System.Windows.Forms.DataGridViewTextBoxColumn exp_Cmax;
		/// <summary>
		/// Parameter page: reset, refresh and configuration buttons, the solution count limit,
		/// criterion weights and quality setting.
		/// </summary>
		internal System.Windows.Forms.TabPage tab_parametre;
		internal System.Windows.Forms.Button btn_RAZ_Configuration;
		internal System.Windows.Forms.Button btn_rafraichir;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Label lbl_titreQualite;
		internal System.Windows.Forms.Button btn_configuration;
		internal System.Windows.Forms.CheckBox chk_affectation;
		/// <summary>
		/// Number of solutions, used together with chk_limiterSolutions.
		/// </summary>
		internal System.Windows.Forms.NumericUpDown upd_nombreSolutions;
		internal System.Windows.Forms.Label lbl_nombreSolution;
		internal System.Windows.Forms.CheckBox chk_limiterSolutions;
		/// <summary>
		/// Criterion choice group: each criterion has a check box and a track bar between the most
		/// and least important labels.
		/// </summary>
		internal System.Windows.Forms.GroupBox gpr_choixCritere;
		internal System.Windows.Forms.Label lbl_chk_Cmax;
		internal System.Windows.Forms.Label lbl_chk_TSETi;
		internal System.Windows.Forms.Label lbl_chk_TSEUi;
		internal System.Windows.Forms.Label lbl_chk_Lmax;
		internal System.Windows.Forms.Label lbl_plusimportant;
		internal System.Windows.Forms.Label lbl_moinsimportant;
		internal System.Windows.Forms.TrackBar trb_EUi;
		internal System.Windows.Forms.TrackBar trb_ETi;
		internal System.Windows.Forms.TrackBar trb_Cmax;
		internal System.Windows.Forms.TrackBar trb_Lmax;
		internal System.Windows.Forms.CheckBox chk_TSEUi;
		internal System.Windows.Forms.CheckBox chk_TSETi;
		internal System.Windows.Forms.CheckBox chk_TSCmax;
		internal System.Windows.Forms.CheckBox chk_TSLmax;
		/// <summary>
		/// Check box and track bar for the AG option and for quality, with lbl_rapide as the scale
		/// label.
		/// </summary>
		internal System.Windows.Forms.CheckBox chk_activerAG;
		internal System.Windows.Forms.TrackBar trb_qualite;
		internal System.Windows.Forms.Label lbl_rapide;
		/// <summary>
		/// Context menu of the chart, with copy, save and unzoom items.
		/// </summary>
		internal System.Windows.Forms.ContextMenuStrip pop_graphique;
		internal System.Windows.Forms.ToolStripMenuItem mnu_copier;
		internal System.Windows.Forms.ToolStripMenuItem mnu_enregistrer;
		internal System.Windows.Forms.ToolStripMenuItem mnu_unzoom;
		/// <summary>
		/// Main buttons that start the scheduling and close the window.
		/// </summary>
		internal System.Windows.Forms.Button btn_ordonnancer;
		internal System.Windows.Forms.Button btn_fermer;
		/// <summary>
		/// Status labels for an invalid state and for elapsed time, with the shared tooltip
		/// component.
		/// </summary>
		internal System.Windows.Forms.Label lbl_invalide;
		internal System.Windows.Forms.ToolTip ToolTip1;
		internal System.Windows.Forms.Label lbl_temps;
		/// <summary>
		/// Binding source for the configuration data bound to this form.
		/// </summary>
		internal System.Windows.Forms.BindingSource CONFIGORDOV3TSBindingSource;
	}
}
