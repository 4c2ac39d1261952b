using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailCalendrier : frmAdvDetailRoot
    {
        internal virtual System.Windows.Forms.Label lbl_JourType6
        {
            get
            {
                return _lbl_JourType6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType6 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType5
        {
            get
            {
                return _lbl_JourType5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType5 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType4
        {
            get
            {
                return _lbl_JourType4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType4 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType3
        {
            get
            {
                return _lbl_JourType3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType2
        {
            get
            {
                return _lbl_JourType2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType1
        {
            get
            {
                return _lbl_JourType1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Plage0_0
        {
            get
            {
                return _lbl_Plage0_0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_Plage0_0 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lbl_JourType0
        {
            get
            {
                return _lbl_JourType0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_JourType0 = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType5
        {
            get
            {
                return _chk_JourType5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType5 != null)
                {
                    _chk_JourType5.Click -= obj0;
                    _chk_JourType5.MouseUp -= obj1;
                }

                _chk_JourType5 = value;
                if (_chk_JourType5 != null)
                {
                    _chk_JourType5.Click += obj0;
                    _chk_JourType5.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType6
        {
            get
            {
                return _chk_JourType6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType6 != null)
                {
                    _chk_JourType6.Click -= obj0;
                    _chk_JourType6.MouseUp -= obj1;
                }

                _chk_JourType6 = value;
                if (_chk_JourType6 != null)
                {
                    _chk_JourType6.Click += obj0;
                    _chk_JourType6.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType4
        {
            get
            {
                return _chk_JourType4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType4 != null)
                {
                    _chk_JourType4.Click -= obj0;
                    _chk_JourType4.MouseUp -= obj1;
                }

                _chk_JourType4 = value;
                if (_chk_JourType4 != null)
                {
                    _chk_JourType4.Click += obj0;
                    _chk_JourType4.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType3
        {
            get
            {
                return _chk_JourType3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType3 != null)
                {
                    _chk_JourType3.Click -= obj0;
                    _chk_JourType3.MouseUp -= obj1;
                }

                _chk_JourType3 = value;
                if (_chk_JourType3 != null)
                {
                    _chk_JourType3.Click += obj0;
                    _chk_JourType3.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType2
        {
            get
            {
                return _chk_JourType2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType2 != null)
                {
                    _chk_JourType2.Click -= obj0;
                    _chk_JourType2.MouseUp -= obj1;
                }

                _chk_JourType2 = value;
                if (_chk_JourType2 != null)
                {
                    _chk_JourType2.Click += obj0;
                    _chk_JourType2.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType1
        {
            get
            {
                return _chk_JourType1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType1 != null)
                {
                    _chk_JourType1.Click -= obj0;
                    _chk_JourType1.MouseUp -= obj1;
                }

                _chk_JourType1 = value;
                if (_chk_JourType1 != null)
                {
                    _chk_JourType1.Click += obj0;
                    _chk_JourType1.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_JourType0
        {
            get
            {
                return _chk_JourType0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_JourType0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_JourType_MouseUp);
                if (_chk_JourType0 != null)
                {
                    _chk_JourType0.Click -= obj0;
                    _chk_JourType0.MouseUp -= obj1;
                }

                _chk_JourType0 = value;
                if (_chk_JourType0 != null)
                {
                    _chk_JourType0.Click += obj0;
                    _chk_JourType0.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_SemaineType1
        {
            get
            {
                return _lbl_SemaineType1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_SemaineType1 = value;
            }
        }

        internal virtual VSLine lin_Jours
        {
            get
            {
                return _lin_Jours;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lin_Jours = value;
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_SemaineType1
        {
            get
            {
                return _chk_SemaineType1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_SemaineType1_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_SemaineType1_MouseUp);
                if (_chk_SemaineType1 != null)
                {
                    _chk_SemaineType1.Click -= obj0;
                    _chk_SemaineType1.MouseUp -= obj1;
                }

                _chk_SemaineType1 = value;
                if (_chk_SemaineType1 != null)
                {
                    _chk_SemaineType1.Click += obj0;
                    _chk_SemaineType1.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX0
        {
            get
            {
                return _chk_HoraireX0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX0 != null)
                {
                    _chk_HoraireX0.Click -= obj0;
                    _chk_HoraireX0.MouseUp -= obj1;
                }

                _chk_HoraireX0 = value;
                if (_chk_HoraireX0 != null)
                {
                    _chk_HoraireX0.Click += obj0;
                    _chk_HoraireX0.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX1
        {
            get
            {
                return _chk_HoraireX1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX1 != null)
                {
                    _chk_HoraireX1.Click -= obj0;
                    _chk_HoraireX1.MouseUp -= obj1;
                }

                _chk_HoraireX1 = value;
                if (_chk_HoraireX1 != null)
                {
                    _chk_HoraireX1.Click += obj0;
                    _chk_HoraireX1.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX2
        {
            get
            {
                return _chk_HoraireX2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX2 != null)
                {
                    _chk_HoraireX2.Click -= obj0;
                    _chk_HoraireX2.MouseUp -= obj1;
                }

                _chk_HoraireX2 = value;
                if (_chk_HoraireX2 != null)
                {
                    _chk_HoraireX2.Click += obj0;
                    _chk_HoraireX2.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX3
        {
            get
            {
                return _chk_HoraireX3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX3 != null)
                {
                    _chk_HoraireX3.Click -= obj0;
                    _chk_HoraireX3.MouseUp -= obj1;
                }

                _chk_HoraireX3 = value;
                if (_chk_HoraireX3 != null)
                {
                    _chk_HoraireX3.Click += obj0;
                    _chk_HoraireX3.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX4
        {
            get
            {
                return _chk_HoraireX4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX4 != null)
                {
                    _chk_HoraireX4.Click -= obj0;
                    _chk_HoraireX4.MouseUp -= obj1;
                }

                _chk_HoraireX4 = value;
                if (_chk_HoraireX4 != null)
                {
                    _chk_HoraireX4.Click += obj0;
                    _chk_HoraireX4.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX6
        {
            get
            {
                return _chk_HoraireX6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX6 != null)
                {
                    _chk_HoraireX6.Click -= obj0;
                    _chk_HoraireX6.MouseUp -= obj1;
                }

                _chk_HoraireX6 = value;
                if (_chk_HoraireX6 != null)
                {
                    _chk_HoraireX6.Click += obj0;
                    _chk_HoraireX6.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox chk_HoraireX5
        {
            get
            {
                return _chk_HoraireX5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(chk_HoraireX0_Click);
                MouseEventHandler obj1 = new MouseEventHandler(chk_HoraireX0_MouseUp);
                if (_chk_HoraireX5 != null)
                {
                    _chk_HoraireX5.Click -= obj0;
                    _chk_HoraireX5.MouseUp -= obj1;
                }

                _chk_HoraireX5 = value;
                if (_chk_HoraireX5 != null)
                {
                    _chk_HoraireX5.Click += obj0;
                    _chk_HoraireX5.MouseUp += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Annees
        {
            get
            {
                return _lbl_Annees;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lbl_Annees = value;
            }
        }

        internal virtual Splitter Splitter1
        {
            get
            {
                return _Splitter1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Splitter1 = value;
            }
        }

        internal virtual System.Windows.Forms.ListView lis_Semaines
        {
            get
            {
                return _lis_Semaines;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ListViewItemSelectionChangedEventHandler obj0 = new ListViewItemSelectionChangedEventHandler(lis_Semaines_ItemSelectionChanged);
                var obj1 = new EventHandler(lis_Semaines_DoubleClick);
                if (_lis_Semaines != null)
                {
                    _lis_Semaines.ItemSelectionChanged -= obj0;
                    _lis_Semaines.DoubleClick -= obj1;
                }

                _lis_Semaines = value;
                if (_lis_Semaines != null)
                {
                    _lis_Semaines.ItemSelectionChanged += obj0;
                    _lis_Semaines.DoubleClick += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.Panel Panel_Gauche
        {
            get
            {
                return _Panel_Gauche;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel_Gauche = value;
            }
        }

        internal virtual System.Windows.Forms.Panel Panel_Haut
        {
            get
            {
                return _Panel_Haut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Panel_Haut = value;
            }
        }

        internal virtual System.Windows.Forms.NumericUpDown upd_Annee
        {
            get
            {
                return _upd_Annee;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(upd_Annee_ValueChanged);
                if (_upd_Annee != null)
                {
                    _upd_Annee.ValueChanged -= obj0;
                }

                _upd_Annee = value;
                if (_upd_Annee != null)
                {
                    _upd_Annee.ValueChanged += obj0;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_ModeSaisie
        {
            get
            {
                return _btn_ModeSaisie;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(btn_ModeSaisie_Click);
                if (_btn_ModeSaisie != null)
                {
                    _btn_ModeSaisie.Click -= obj0;
                }

                _btn_ModeSaisie = value;
                if (_btn_ModeSaisie != null)
                {
                    _btn_ModeSaisie.Click += obj0;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_ModeListe
        {
            get
            {
                return _btn_ModeListe;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(btn_ModeListe_Click);
                if (_btn_ModeListe != null)
                {
                    _btn_ModeListe.Click -= obj0;
                }

                _btn_ModeListe = value;
                if (_btn_ModeListe != null)
                {
                    _btn_ModeListe.Click += obj0;
                }
            }
        }

        internal virtual VSTextBox txt_FiltreSemaineType
        {
            get
            {
                return _txt_FiltreSemaineType;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(txt_FiltreSemaineType_RightButtonClick);
                EventHandler obj1 = new EventHandler(txt_FiltreSemaineType_Validated);
                if (_txt_FiltreSemaineType != null)
                {
                    _txt_FiltreSemaineType.RightButtonClick -= obj0;
                    _txt_FiltreSemaineType.Validated -= obj1;
                }

                _txt_FiltreSemaineType = value;
                if (_txt_FiltreSemaineType != null)
                {
                    _txt_FiltreSemaineType.RightButtonClick += obj0;
                    _txt_FiltreSemaineType.Validated += obj1;
                }
            }
        }

        internal virtual VSTextBox txt_FiltreJoursType
        {
            get
            {
                return _txt_FiltreJoursType;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj0 = new EventHandler(txt_FiltreJoursType_RightButtonClick);
                EventHandler obj1 = new EventHandler(txt_FiltreJoursType_Validated);
                if (_txt_FiltreJoursType != null)
                {
                    _txt_FiltreJoursType.RightButtonClick -= obj0;
                    _txt_FiltreJoursType.Validated -= obj1;
                }

                _txt_FiltreJoursType = value;
                if (_txt_FiltreJoursType != null)
                {
                    _txt_FiltreJoursType.RightButtonClick += obj0;
                    _txt_FiltreJoursType.Validated += obj1;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rdo_Filtre_Jour_Specifique
        {
            get
            {
                return _rdo_Filtre_Jour_Specifique;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(rdo_Filtre_Jour_Specifique_CheckedChanged);
                if (_rdo_Filtre_Jour_Specifique != null)
                {
                    _rdo_Filtre_Jour_Specifique.CheckedChanged -= obj0;
                }

                _rdo_Filtre_Jour_Specifique = value;
                if (_rdo_Filtre_Jour_Specifique != null)
                {
                    _rdo_Filtre_Jour_Specifique.CheckedChanged += obj0;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rdo_Filtre_Semaine_Specifique
        {
            get
            {
                return _rdo_Filtre_Semaine_Specifique;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(rdo_Filtre_Semaine_Specifique_CheckedChanged);
                if (_rdo_Filtre_Semaine_Specifique != null)
                {
                    _rdo_Filtre_Semaine_Specifique.CheckedChanged -= obj0;
                }

                _rdo_Filtre_Semaine_Specifique = value;
                if (_rdo_Filtre_Semaine_Specifique != null)
                {
                    _rdo_Filtre_Semaine_Specifique.CheckedChanged += obj0;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rdo_Filtre_Semaine_Diff
        {
            get
            {
                return _rdo_Filtre_Semaine_Diff;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(rdo_Filtre_Semaine_Diff_CheckedChanged);
                if (_rdo_Filtre_Semaine_Diff != null)
                {
                    _rdo_Filtre_Semaine_Diff.CheckedChanged -= obj0;
                }

                _rdo_Filtre_Semaine_Diff = value;
                if (_rdo_Filtre_Semaine_Diff != null)
                {
                    _rdo_Filtre_Semaine_Diff.CheckedChanged += obj0;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton rdo_Filtre_Tout_Voir
        {
            get
            {
                return _rdo_Filtre_Tout_Voir;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(rdo_Filtre_Tout_Voir_CheckedChanged);
                if (_rdo_Filtre_Tout_Voir != null)
                {
                    _rdo_Filtre_Tout_Voir.CheckedChanged -= obj0;
                }

                _rdo_Filtre_Tout_Voir = value;
                if (_rdo_Filtre_Tout_Voir != null)
                {
                    _rdo_Filtre_Tout_Voir.CheckedChanged += obj0;
                }
            }
        }

        internal virtual VSLine lin_Haut
        {
            get
            {
                return _lin_Haut;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lin_Haut = value;
            }
        }

        internal virtual VSTextBox txt_Semaines_Type
        {
            get
            {
                return _txt_Semaines_Type;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var obj0 = new EventHandler(txt_Semaines_Type_RightButtonClick);
                if (_txt_Semaines_Type != null)
                {
                    _txt_Semaines_Type.RightButtonClick -= obj0;
                }

                _txt_Semaines_Type = value;
                if (_txt_Semaines_Type != null)
                {
                    _txt_Semaines_Type.RightButtonClick += obj0;
                }
            }
        }
    }
}
