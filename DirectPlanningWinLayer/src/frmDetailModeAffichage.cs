/*
 * Holds the state of a detail form, derived from frmDetailRoot, that works on one MODE_AFFICHAGE
 * row of dsModeAffichage0.
 */
using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailModeAffichage : frmDetailRoot
	{

		private dsModeAffichage0.MODE_AFFICHAGERow _RowModif;
		private bool _CombosCharges = false;
		private bool _MarqueursActivables = false;
		private AppLayer.claAppModeAffichage _AppModeAffichage;
		/// <summary>
		/// Created along with the form, so it is never null when the form's code runs.
		/// </summary>
		private dsListeChamp0 _ds_ListeChamp = new dsListeChamp0();
		private ArrayList _Ressource_SelectedList_Origine;
		private ArrayList _Groupe_SelectedList_Origine;
		private const int COEFF_1_VAL = 6;
		private const double COEFF_2_VAL = 89.25;
		private const int COEFF_G1_VAL = 360;
		private const int COEFF_G2_VAL = 8640;
		/// <summary>
		/// Starts true, unlike the two flags above, which start false.
		/// </summary>
		private bool _blnCheckChange = true;

	}
}
