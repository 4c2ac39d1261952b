using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public class frmMDIRoot : Form
	{
		System.ComponentModel.IContainer components = null;
		protected claBag _oBag;
		protected CalreVo.Kernel.ClaLocalisation _oLocal;
		protected DirectPlanning.AppLayer.claAppPlanning _oPlanning;
		protected DirectPlanning.AppLayer.claAppDonnee _oAppDonnee;

		protected frmMain _frmMain;
		protected string _MDIType;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components is not null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			//frmMDIRoot
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(557, 292);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMDIRoot";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.StartPosition = FormStartPosition.Manual;
			this.WindowState = FormWindowState.Maximized;
			this.ResumeLayout(false);
		}

		public string MDIType { get { return _MDIType; } }

		public frmMDIRoot()
		{
			_MDIType = "";
			InitializeComponent();
		}

		public frmMDIRoot(ref claBag p_oBag, DirectPlanning.AppLayer.claAppPlanning p_oPlanning, string p_MDIType)
		{
			_MDIType = "";
			InitializeComponent();
			if (!DesignMode)
			{
				_oBag = p_oBag;
				_oLocal = p_oBag.Local;
				_oPlanning = p_oPlanning;
				_oAppDonnee = new DirectPlanning.AppLayer.claAppDonnee(ref _oBag, ref _oPlanning);
			}
			_MDIType = p_MDIType;
		}

		public virtual bool Formulaire_Configurer()
		{
			bool Formulaire_Configurer = default;
			_frmMain = (frmMain)MdiParent;
			Formulaire_Configurer = true;
			return Formulaire_Configurer;
		}

		public virtual void Formulaire_Mettre_A_Jour_Taches_Modifiees(bool p_blnGestionEvidence = true)
		{

		}

		public virtual void Formulaire_Mettre_A_jour_Ensemble_Taches(claModifTache p_ModifTache)
		{

		}

		public DirectPlanning.AppLayer.claAppDonnee Donnees
		{
			get
			{
				return _oAppDonnee;
			}
		}
	}
}
