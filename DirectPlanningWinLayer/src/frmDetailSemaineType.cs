/*
 * Declares the private fields of one part of a partial form class derived from frmAdvDetailRoot:
 * seven numbered sets of buttons, labels and check boxes indexed 0 to 6, a grid of Plage labels,
 * fourteen title labels, a text box, a line, and two state fields. Only field declarations appear
 * here, so this part defines no method, event handler or call order. The
 * Microsoft.VisualBasic.CompilerServices import supplies the DesignerGenerated attribute placed on
 * the class.
 */
using Microsoft.VisualBasic.CompilerServices;

using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class frmDetailSemaineType : frmAdvDetailRoot
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// _btn_JoursType is the only button without an index; every other button belongs to the
        /// HoraireX or Action series, each numbered 0 to 6.
        /// </summary>
        private Button _btn_JoursType;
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
        /// <summary>
        /// _lbl_Plage0_0 sits apart from the rest of its row but completes the Plage grid: the
        /// first digit runs 0 to 6 and the second 0 to 4, giving 35 labels.
        /// </summary>
        private Label _lbl_Plage0_0;
        private CheckBox _chk_HoraireX0;
        private Label _lbl_Jour0;
        private Button _btn_Action6;
        private Button _btn_Action5;
        private Button _btn_Action4;
        private Button _btn_Action3;
        private Button _btn_Action2;
        private Button _btn_Action1;
        private Button _btn_Action0;
        private Label _lbl_Plage6_4;
        private Label _lbl_Plage6_3;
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
        private CheckBox _chk_JourType5;
        private CheckBox _chk_JourType6;
        private CheckBox _chk_JourType4;
        private CheckBox _chk_JourType3;
        private CheckBox _chk_JourType2;
        private CheckBox _chk_JourType1;
        /// <summary>
        /// _lin_Haut and _txt_Libelle are the only fields typed from CalreVo.Controls, and neither
        /// carries an index.
        /// </summary>
        private CalreVo.Controls.VSLine _lin_Haut;
        private Label _lbl_JourType0;
        private CheckBox _chk_JourType0;
        private CheckBox _chk_HoraireX1;
        private CheckBox _chk_HoraireX2;
        private CheckBox _chk_HoraireX3;
        private CheckBox _chk_HoraireX4;
        private CheckBox _chk_HoraireX5;
        private CheckBox _chk_HoraireX6;
        /// <summary>
        /// The title labels form two series of seven, JourType and Horaire, declared interleaved
        /// rather than in index order.
        /// </summary>
        private Label _lbl_Titre_JourType_0;
        private Label _lbl_Titre_Horaire_0;
        private Label _lbl_Titre_JourType_1;
        private Label _lbl_Titre_JourType_2;
        private Label _lbl_Titre_Horaire_1;
        private Label _lbl_Titre_Horaire_2;
        private Label _lbl_Titre_JourType_3;
        private Label _lbl_Titre_Horaire_3;
        private Label _lbl_Titre_JourType_4;
        private Label _lbl_Titre_Horaire_4;
        private Label _lbl_Titre_JourType_5;
        private Label _lbl_Titre_Horaire_5;
        private Label _lbl_Titre_JourType_6;
        private Label _lbl_Titre_Horaire_6;
        private CalreVo.Controls.VSTextBox _txt_Libelle;
        /// <summary>
        /// Has no initializer, so it holds zero until something assigns it.
        /// </summary>
        private int _intCategorie;
        /// <summary>
        /// Starts false explicitly; this part only declares the flag and never reads or sets it.
        /// </summary>
        private bool _blnCheckEnCours = false;
    }
}
