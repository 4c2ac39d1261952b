/*
 * Declares the fields of a designer-generated Windows Forms detail form that derives from
 * frmAdvDetailRoot. Most fields are controls arranged in parallel sets of seven, indexed 0 to 6,
 * so one index picks the matching member from each set. The _lbl_Plage labels add a second index
 * from 0 to 4. The last six fields hold form state rather than controls.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DirectPlanning;
using CalreVo.Controls;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	[DesignerGenerated()]
	public partial class frmDetailCalendrier : frmAdvDetailRoot
	{
		// Fields
		private IContainer components;
		/// <summary>
		/// The seven _btn_HoraireX buttons share their 0 to 6 index with the _lbl_Jour,
		/// _btn_Action, _lbl_JourType, _chk_JourType, _chk_HoraireX and title label sets. Code that
		/// walks one set by index can reach the partner controls by the same number.
		/// </summary>
		private Button _btn_HoraireX6;
		private Button _btn_HoraireX5;
		private Button _btn_HoraireX4;
		private Button _btn_HoraireX3;
		private Button _btn_HoraireX2;
		private Button _btn_HoraireX1;
		private Button _btn_HoraireX0;
		private Label _lbl_Jour6;
		private Label _lbl_Jour5;
		private Label _lbl_Jour4;
		private Label _lbl_Jour3;
		private Label _lbl_Jour2;
		private Label _lbl_Jour1;
		private Label _lbl_Jour0;
		private Label _lbl_TitreSemaine;
		private Button _btn_Action6;
		private Button _btn_Action5;
		private Button _btn_Action4;
		private Button _btn_Action3;
		private Button _btn_Action2;
		private Button _btn_Action1;
		private Button _btn_Action0;
		private Button _btn_Action_SemaineType1;
		/// <summary>
		/// The _lbl_Plage labels are named with a first index from 0 to 6 and a second from 0 to 4,
		/// giving 35 labels. Their declaration order is not sorted, so locate them by name rather
		/// than by position here.
		/// </summary>
		private Label _lbl_Plage6_4;
		private Label _lbl_Plage6_3;
		private Button _btn_Copier;
		private Button _btn_SemainesType;
		private Button _btn_JoursType;
		private Label _lbl_Plage6_2;
		private Label _lbl_Plage6_1;
		private Label _lbl_Plage6_0;
		private Label _lbl_Plage5_4;
		private Label _lbl_Plage5_3;
		private Label _lbl_Plage5_2;
		private Label _lbl_Plage5_1;
		private Label _lbl_Plage5_0;
		private Label _lbl_Plage4_4;
		private Label _lbl_Plage4_3;
		private Label _lbl_Plage4_2;
		private Label _lbl_Plage4_1;
		private Label _lbl_Plage4_0;
		private Label _lbl_Plage3_4;
		private Label _lbl_Plage3_3;
		private Label _lbl_Plage3_2;
		private Label _lbl_Plage3_1;
		private Label _lbl_Plage3_0;
		private Label _lbl_Plage2_4;
		private Label _lbl_Plage2_3;
		private Label _lbl_Plage2_2;
		private Panel _Panel_Droite;
		private Label _lbl_Plage2_1;
		private Label _lbl_Plage2_0;
		private Label _lbl_Plage1_4;
		private Label _lbl_Plage1_3;
		private Label _lbl_Plage1_2;
		private Label _lbl_Plage1_1;
		private Label _lbl_Plage1_0;
		private Label _lbl_Plage0_4;
		private Label _lbl_Plage0_3;
		private Label _lbl_Plage0_2;
		private Label _lbl_Plage0_1;
		private Label _lbl_JourType6;
		private Label _lbl_JourType5;
		private Label _lbl_JourType4;
		private Label _lbl_JourType3;
		private Label _lbl_JourType2;
		private Label _lbl_JourType1;
		private Label _lbl_Plage0_0;
		private Label _lbl_JourType0;
		private CheckBox _chk_JourType5;
		private CheckBox _chk_JourType6;
		private CheckBox _chk_JourType4;
		private CheckBox _chk_JourType3;
		private CheckBox _chk_JourType2;
		private CheckBox _chk_JourType1;
		private CheckBox _chk_JourType0;
		private Label _lbl_SemaineType1;
		private VSLine _lin_Jours;
		private CheckBox _chk_SemaineType1;
		private CheckBox _chk_HoraireX0;
		private CheckBox _chk_HoraireX1;
		private CheckBox _chk_HoraireX2;
		private CheckBox _chk_HoraireX3;
		private CheckBox _chk_HoraireX4;
		private CheckBox _chk_HoraireX6;
		private CheckBox _chk_HoraireX5;
		private Label _lbl_Annees;
		private Splitter _Splitter1;
		private ListView _lis_Semaines;
		private Panel _Panel_Gauche;
		private Panel _Panel_Haut;
		/// <summary>
		/// NumericUpDown exposes Value as a decimal, so reading a whole year from _upd_Annee needs
		/// a conversion to an integer type.
		/// </summary>
		private NumericUpDown _upd_Annee;
		private Button _btn_ModeSaisie;
		private Button _btn_ModeListe;
		private VSTextBox _txt_FiltreSemaineType;
		private VSTextBox _txt_FiltreJoursType;
		/// <summary>
		/// In Windows Forms, radio buttons that share a parent container are mutually exclusive.
		/// When these four filter choices sit in the same container, checking one unchecks the
		/// others.
		/// </summary>
		private RadioButton _rdo_Filtre_Jour_Specifique;
		private RadioButton _rdo_Filtre_Semaine_Specifique;
		private RadioButton _rdo_Filtre_Semaine_Diff;
		private RadioButton _rdo_Filtre_Tout_Voir;
		private VSLine _lin_Haut;
		private VSTextBox _txt_Semaines_Type;
		private VSTextBox _txt_Libelle;
		private CheckBox _chk_SemaineType_Annuelle;
		private Label _lbl_Titre_Horaire_6;
		private Label _lbl_Titre_Horaire_5;
		private Label _lbl_Titre_Horaire_4;
		private Label _lbl_Titre_Horaire_3;
		private Label _lbl_Titre_Horaire_2;
		private Label _lbl_Titre_Horaire_1;
		private Label _lbl_Titre_Horaire_0;
		private Label _lbl_Titre_JourType_6;
		private Label _lbl_Titre_JourType_5;
		private Label _lbl_Titre_JourType_4;
		private Label _lbl_Titre_JourType_3;
		private Label _lbl_Titre_JourType_2;
		private Label _lbl_Titre_JourType_1;
		private Label _lbl_Titre_JourType_0;
		private Label _lbl_Semaine_Type1;
		private Label _lbl_Type_Semaine;

		/// <summary>
		/// These state fields start at their language defaults: false for the bool flags, null for
		/// _strSemaineFiltre and _strJourFiltre, and DateTime.MinValue for _DateVisualisee. Any
		/// code that reads them before assignment sees those values.
		/// </summary>
		private bool _blnSplitter_Droite;
		private bool _blnCheckEnCours;
		private string _strSemaineFiltre;
		private string _strJourFiltre;
		private bool _blnActualisePlanning;
		private DateTime _DateVisualisee;
	}
}
