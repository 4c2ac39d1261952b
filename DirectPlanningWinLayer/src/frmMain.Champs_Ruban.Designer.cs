#nullable disable
namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmMain : System.Windows.Forms.RibbonForm
    {
        internal System.Windows.Forms.RibbonComboBox rbcAccueil_Contexte;
        internal System.Windows.Forms.VSRibbonButton rbtEntites_Entites;
        internal System.Windows.Forms.VSRibbonButton rbtEdition_Etendre_selection;
        internal System.Windows.Forms.VSRibbonButton rbtEntites_DonneesRef;
    }
}
