using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheNavigationListeTachesSeparateur : System.Windows.Forms.UserControl
	{
		#region Constructeurs
		public ctlDetailTacheNavigationListeTachesSeparateur() : base()
		{

			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			Label1 = _Label1;
			// Drops the underscore so the control name matches the Label1 property.
			_Label1.Name = "Label1";
		}

		#endregion

	}
}
