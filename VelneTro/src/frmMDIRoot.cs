using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VelneTro
{
    [DesignerGenerated()]
    public partial class frmMDIRoot : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These fields are left unset by the parameterless constructor and in design mode.
        /// </summary>
        protected DirectPlanning.claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        protected DirectPlanning.AppLayer.claAppDonnee _oAppDonnee;
        protected IMainWindow _frmMain;
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            if (disposing && _oAppDonnee is object)
            {
                _oAppDonnee.Dispose();
                _oAppDonnee = null;
            }

            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // frmMDIRoot
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 292);
            ControlBox = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMDIRoot";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.WindowsDefaultBounds;
            WindowState = FormWindowState.Maximized;
            ResumeLayout(false);
        }

        public string MDIType
        {
            get
            {
                return _MDIType;
            }
        }

        protected string _MDIType = "" ;

        // obligatoire pour l'appli shell sinon l'event to args change et ça marche plus
        public frmMDIRoot()
        {
            InitializeComponent();
        }

        public frmMDIRoot(DirectPlanning.claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, string p_MDIType)
        {
            // This call is required by the Designer.
            InitializeComponent();
            // At design time no bag is supplied, so the data layer is not created. The MDI type is
            // still stored.
            if (!DesignMode)
            {
                _oBag = p_oBag;
                _oLocal = p_oBag.Local;
                _oPlanning = p_oPlanning;
                _oAppDonnee = new DirectPlanning.AppLayer.claAppDonnee(_oBag, _oPlanning);
            }

            _MDIType = p_MDIType;
        }

        public virtual bool Formulaire_Configurer()
        {
            // The main window is bound here, not in the constructor, because MdiParent is only
            // known once the child is attached. The parent must implement IMainWindow or the cast
            // throws InvalidCastException.
            _frmMain = (IMainWindow)MdiParent;
            return true;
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

        /// <summary>
        /// The data layer is disposed with the form; the finalizer releases it only if the form
        /// was never disposed.
        /// </summary>
        ~frmMDIRoot()
        {
            if (_oAppDonnee is object)
            {
                _oAppDonnee.Dispose();
            }
            _oAppDonnee = null;
        }
    }
}
