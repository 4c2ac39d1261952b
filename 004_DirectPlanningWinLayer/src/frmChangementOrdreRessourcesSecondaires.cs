using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Component.VSTranslation;
using DirectPlanning.AppLayer;
using System.Windows.Forms.VisualStyles;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class frmChangementOrdreRessourcesSecondaires : Form, IFormulaireDP
    {
        public frmChangementOrdreRessourcesSecondaires()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Calls InitializeComponent itself because it does not chain to the parameterless
        /// constructor; controls are null until then.
        /// </summary>
        public frmChangementOrdreRessourcesSecondaires(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            InitializeComponent();
        }
    }
}
