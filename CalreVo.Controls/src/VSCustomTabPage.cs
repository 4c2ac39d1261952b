using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Tab page whose state and custom colour are read by the parent when it repaints; hiding is
    /// only reported to the container through VisibilityChange.
    /// </summary>
    public class VSCustomTabPage : TabPage
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        public VSCustomTabPage(System.ComponentModel.IContainer container)
            : this()
        {
            if (container != null) {
                // Registering with the container makes the page disposed along with it.
                container.Add(this);
            }
        }

        public enum eTabState
        {
            Normal = 0,
            Information = 1,
            Warning = 2,
            Alert = 3
        }
        private eTabState _TabState;

        public delegate void VisibilityChangeEventHandler(object sender, bool p_blnVisible);
        public event VisibilityChangeEventHandler VisibilityChange;

        private bool _blnVisible = true;
        private int _shtOriginalIndex = -1;
        private int _intCouleurSpecifique = -1;
        private int _intVisibleWidth = -1;

        // Surcharges de propriétés

        public eTabState TabState
        {
            get
            {
                return _TabState;
            }
            set
            {
                _TabState = value;
                // Refreshing the parent repaints the tab strip with the new state; with no parent
                // there is nothing to repaint yet.
                if (Parent != null)
                    Parent.Refresh();
            }
        }

        /// <summary>
        /// This hides TabPage.Visible, so setting it never hides the page itself; a
        /// VisibilityChange handler must act on it.
        /// </summary>
        public new bool Visible
        {
            get
            {
                return _blnVisible;
            }
            set
            {
                // The event is raised only on an actual change, so repeated assignments of the
                // same value stay silent.
                if (_blnVisible != value) {
                    _blnVisible = value;

                    // The width is captured only on the first hide, while it is still -1.
                    if (_intVisibleWidth == -1 && !value)
                        _intVisibleWidth = Width;

                    if (VisibilityChange != null)
                        VisibilityChange(this, value);
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OriginalIndex
        {
            get
            {
                // -1 means no index has been recorded yet.
                return _shtOriginalIndex;
            }
            set
            {
                _shtOriginalIndex = value;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color CouleurSpecifique
        {
            get
            {
                // The colour is kept as an ARGB integer; the initial -1 reads back as opaque
                // white.
                return Color.FromArgb(this._intCouleurSpecifique);
            }
            set
            {
                this._intCouleurSpecifique = value.ToArgb();
                if (Parent != null)
                    Parent.Refresh();
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public VSCustomTabPage()
            : base()
        {

            //Cet appel est requis par le Concepteur Windows Form.
            InitializeComponent();
        }

        //La méthode substituée Dispose sert à nettoyer la liste des composants.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            } finally {
                // The finally block lets base cleanup run even if disposing the components throws.
                base.Dispose(disposing);
            }
        }

        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
						this.components = new System.ComponentModel.Container();
        }
    }
}
