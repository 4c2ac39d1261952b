/*
 * Declares the controls of a Windows Forms window and the private fields that hold its working
 * state. The window has a calendar grid, a detail area with seven day text boxes (each with a
 * label and a pair of picture boxes), weekly and annual week boxes, legend panels, year navigation
 * buttons and a toolbar with copy, paste, clear, print and preview buttons. Dispose releases the
 * designer's component container first and then the base form.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class frmCalendrierRessouces : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required by the Winform Designer
		/// </summary>
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even if disposing the container throws, so
			// the form and its child controls are still released.
			try
			{
				// The container is disposed only on the explicit Dispose path, where disposing is
				// true. The null check skips it when no component was ever added to the container.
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

		/// <summary>
		/// These control references are internal rather than private, so other classes in the same
		/// assembly can reach the form's controls directly.
		/// </summary>
		internal Panel pan_Haut;
		internal ToolStrip tsm_Principal;
		internal VSDataGridView gri_Calendrier;
		internal Panel pan_Detail;
		internal Panel pan_Detail_Jours;
		/// <summary>
		/// The picture boxes come in Efface and Modif pairs for each day number from 1 to 7,
		/// matching txt_Jour_n and lbl_Jour_n below.
		/// </summary>
		internal PictureBox pic_Jour_7_Efface;
		internal PictureBox pic_Jour_6_Efface;
		internal PictureBox pic_Jour_5_Efface;
		internal PictureBox pic_Jour_7_Modif;
		internal PictureBox pic_Jour_6_Modif;
		internal PictureBox pic_Jour_5_Modif;
		internal PictureBox pic_Jour_4_Efface;
		internal PictureBox pic_Jour_3_Efface;
		internal PictureBox pic_Jour_2_Efface;
		internal PictureBox pic_Jour_1_Efface;
		internal PictureBox pic_Jour_4_Modif;
		internal PictureBox pic_Jour_3_Modif;
		internal PictureBox pic_Jour_2_Modif;
		internal PictureBox pic_Jour_1_Modif;
		internal VSTextBox txt_Jour_7;
		internal VSTextBox txt_Jour_6;
		internal VSTextBox txt_Jour_5;
		internal VSTextBox txt_Jour_4;
		internal VSTextBox txt_Jour_3;
		internal VSTextBox txt_Jour_2;
		internal VSTextBox txt_Jour_1;
		internal Panel pan_Detail_Semaines;
		internal PictureBox pic_Semaine_Hebdo_Efface;
		internal Label lbl_Periode_Calendrier;
		internal Label lbl_Nom_Calendrier;
		internal VSTextBox txt_Semaine_Hebdo;
		internal VSTextBox txt_Semaine_Annuelle;
		internal Button btn_Affiche_Masque_Detail;
		internal Panel pan_Legende_Exception;
		internal Label lbl_Legende_Exception;
		internal Panel pan_Legende_Impose;
		internal Label lbl_Legende_Impose;
		internal Panel pan_Legende_Herite;
		internal Label lbl_Legende_Herite;
		internal Panel pan_Bas;
		internal ToolStripDropDownButton tsb_Selection_Periode;
		internal ToolStripDropDownButton tsb_Selection_Machine;
		internal ToolStripButton tsb_Semaines_Type;
		internal ToolStripButton tsb_Jours_Type;
		internal ToolStripButton tsb_Effacer;
		internal ToolStripButton tsb_Coller;
		internal ToolStripButton tsb_Copier;
		internal ToolStripButton tsb_Imprimer;
		internal ToolStripButton tsb_Apercu;
		internal Button btn_Fermer;
		internal Panel pan_Annee;
		internal Button btn_Annee_Suiv;
		internal Label lbl_Annee;
		internal TextBox txt_Annee;
		internal Button btn_Annee_Prec;
		internal Label lbl_Legende;
		internal Panel pan_Selection_Multiple;
		internal Label lbl_Selection_Multiple;
		internal Label lbl_Jour_7;
		internal Label lbl_Jour_6;
		internal Label lbl_Jour_5;
		internal Label lbl_Jour_4;
		internal Label lbl_Jour_3;
		internal Label lbl_Jour_2;
		internal Label lbl_Jour_1;
		internal System.Drawing.Printing.PrintDocument PrintDocument1;
		internal VSTextBox txt_Alerte;
		internal ToolStripSeparator tss_Separateur2;
		internal ToolStripSeparator tss_Separateur1;
		internal ToolStripSplitButton btn_ts_Actions_Export;
		internal PictureBox pic_Efface_Semaine_Annuelle;
		internal ToolStripButton tsb_Jour_Feries;
		internal ToolStripButton tsb_Legende;

		/// <summary>
		/// The fields from here on are private. Dispose above does not release any of them
		/// directly, including the two selection forms.
		/// </summary>
		private claBag _oBag;
		private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
		private claControleurCalendriers _oCtrlCalendriers;
		private bool _blnAfficheDetail;
		private bool _blnEchelleDeTemps;
		/// <summary>
		/// The year is stored as a short, so it must stay within the Int16 range of at most 32767.
		/// </summary>
		private short _oAnneeCourante;
		private frmSelectionSemaine _frmSelectionSemaine;
		private frmSelectionMachine _frmSelectionMachine;
		private sDetailSemaine _sDetailSemaineCourante;
		private sOptionsCopie _OptionsCopieCourante;
		/// <summary>
		/// These two fields store a grid position as a column and row index pair.
		/// </summary>
		private int _intCurrentColumnLocation;
		private int _intCurrentRowLocation;
		private bool _blnActionEncours;
		private bool _blnActualisePlanning;
		private claWinPrint _WinPrint;
		private int _intRowToDay;
		private bool _blnSuspendu;
	}
}
