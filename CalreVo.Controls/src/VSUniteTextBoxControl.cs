/*
 * Declares the context menu strip field kept by the unit text box control.
 */
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSUniteTextBox : System.Windows.Forms.UserControl
    {
        #region implementation proprietes, evenements, methodes

        private ContextMenuStrip _cms_Box;

        #endregion
    }
}
