using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailCalendrier : frmAdvDetailRoot
    {
        public virtual System.Windows.Forms.Button btn_HoraireX6
        {
            get => _btn_HoraireX6;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX6 != null)
                {
                    _btn_HoraireX6.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX6 = value;
                
                if (_btn_HoraireX6 != null)
                {
                    _btn_HoraireX6.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX5
        {
            get => _btn_HoraireX5;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX5 != null)
                {
                    _btn_HoraireX5.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX5 = value;
                
                if (_btn_HoraireX5 != null)
                {
                    _btn_HoraireX5.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX4
        {
            get => _btn_HoraireX4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX4 != null)
                {
                    _btn_HoraireX4.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX4 = value;
                
                if (_btn_HoraireX4 != null)
                {
                    _btn_HoraireX4.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX3
        {
            get => _btn_HoraireX3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX3 != null)
                {
                    _btn_HoraireX3.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX3 = value;
                
                if (_btn_HoraireX3 != null)
                {
                    _btn_HoraireX3.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX2
        {
            get => _btn_HoraireX2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX2 != null)
                {
                    _btn_HoraireX2.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX2 = value;
                
                if (_btn_HoraireX2 != null)
                {
                    _btn_HoraireX2.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX1
        {
            get => _btn_HoraireX1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX1 != null)
                {
                    _btn_HoraireX1.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX1 = value;
                
                if (_btn_HoraireX1 != null)
                {
                    _btn_HoraireX1.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_HoraireX0
        {
            get => _btn_HoraireX0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_HoraireX0_ClickEventHandler = new global::System.EventHandler(btn_HoraireX0_Click);

                if (_btn_HoraireX0 != null)
                {
                    _btn_HoraireX0.Click -= _Btn_HoraireX0_ClickEventHandler;
                }

                _btn_HoraireX0 = value;
                
                if (_btn_HoraireX0 != null)
                {
                    _btn_HoraireX0.Click += _Btn_HoraireX0_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Jour6
        {
            get => _lbl_Jour6;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour6 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour5
        {
            get => _lbl_Jour5;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour5 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour4
        {
            get => _lbl_Jour4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour3
        {
            get => _lbl_Jour3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour2
        {
            get => _lbl_Jour2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour1
        {
            get => _lbl_Jour1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Jour0
        {
            get => _lbl_Jour0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Jour0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_TitreSemaine
        {
            get => _lbl_TitreSemaine;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_TitreSemaine = value;
        }

        public virtual System.Windows.Forms.Button btn_Action6
        {
            get => _btn_Action6;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action6 != null)
                {
                    _btn_Action6.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action6 = value;
                
                if (_btn_Action6 != null)
                {
                    _btn_Action6.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action5
        {
            get => _btn_Action5;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action5 != null)
                {
                    _btn_Action5.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action5 = value;
                
                if (_btn_Action5 != null)
                {
                    _btn_Action5.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action4
        {
            get => _btn_Action4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action4 != null)
                {
                    _btn_Action4.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action4 = value;
                
                if (_btn_Action4 != null)
                {
                    _btn_Action4.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action3
        {
            get => _btn_Action3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action3 != null)
                {
                    _btn_Action3.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action3 = value;
                
                if (_btn_Action3 != null)
                {
                    _btn_Action3.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action2
        {
            get => _btn_Action2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action2 != null)
                {
                    _btn_Action2.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action2 = value;
                
                if (_btn_Action2 != null)
                {
                    _btn_Action2.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action1
        {
            get => _btn_Action1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action1 != null)
                {
                    _btn_Action1.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action1 = value;
                
                if (_btn_Action1 != null)
                {
                    _btn_Action1.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action0
        {
            get => _btn_Action0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action0_ClickEventHandler = new global::System.EventHandler(btn_Action0_Click);

                if (_btn_Action0 != null)
                {
                    _btn_Action0.Click -= _Btn_Action0_ClickEventHandler;
                }

                _btn_Action0 = value;
                
                if (_btn_Action0 != null)
                {
                    _btn_Action0.Click += _Btn_Action0_ClickEventHandler;
                }
            }
        }

        public virtual System.Windows.Forms.Button btn_Action_SemaineType1
        {
            get => _btn_Action_SemaineType1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Action_SemaineType1_ClickEventHandler = new global::System.EventHandler(btn_Action_SemaineType1_Click);

                if (_btn_Action_SemaineType1 != null)
                {
                    _btn_Action_SemaineType1.Click -= _Btn_Action_SemaineType1_ClickEventHandler;
                }

                _btn_Action_SemaineType1 = value;
                
                if (_btn_Action_SemaineType1 != null)
                {
                    _btn_Action_SemaineType1.Click += _Btn_Action_SemaineType1_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Plage6_4
        {
            get => _lbl_Plage6_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage6_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage6_3
        {
            get => _lbl_Plage6_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage6_3 = value;
        }

        internal virtual System.Windows.Forms.Button btn_Copier
        {
            get => _btn_Copier;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_Copier_ClickEventHandler = new global::System.EventHandler(btn_Copier_Click);

                if (_btn_Copier != null)
                {
                    _btn_Copier.Click -= _Btn_Copier_ClickEventHandler;
                }

                _btn_Copier = value;
                
                if (_btn_Copier != null)
                {
                    _btn_Copier.Click += _Btn_Copier_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_SemainesType
        {
            get => _btn_SemainesType;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_SemainesType_ClickEventHandler = new global::System.EventHandler(btn_SemainesType_Click);

                if (_btn_SemainesType != null)
                {
                    _btn_SemainesType.Click -= _Btn_SemainesType_ClickEventHandler;
                }

                _btn_SemainesType = value;
                
                if (_btn_SemainesType != null)
                {
                    _btn_SemainesType.Click += _Btn_SemainesType_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Button btn_JoursType
        {
            get => _btn_JoursType;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var _Btn_JoursType_ClickEventHandler = new global::System.EventHandler(btn_JoursType_Click);

                if (_btn_JoursType != null)
                {
                    _btn_JoursType.Click -= _Btn_JoursType_ClickEventHandler;
                }

                _btn_JoursType = value;
                
                if (_btn_JoursType != null)
                {
                    _btn_JoursType.Click += _Btn_JoursType_ClickEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label lbl_Plage6_2
        {
            get => _lbl_Plage6_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage6_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage6_1
        {
            get => _lbl_Plage6_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage6_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage6_0
        {
            get => _lbl_Plage6_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage6_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage5_4
        {
            get => _lbl_Plage5_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage5_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage5_3
        {
            get => _lbl_Plage5_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage5_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage5_2
        {
            get => _lbl_Plage5_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage5_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage5_1
        {
            get => _lbl_Plage5_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage5_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage5_0
        {
            get => _lbl_Plage5_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage5_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage4_4
        {
            get => _lbl_Plage4_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage4_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage4_3
        {
            get => _lbl_Plage4_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage4_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage4_2
        {
            get => _lbl_Plage4_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage4_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage4_1
        {
            get => _lbl_Plage4_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage4_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage4_0
        {
            get => _lbl_Plage4_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage4_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage3_4
        {
            get => _lbl_Plage3_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage3_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage3_3
        {
            get => _lbl_Plage3_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage3_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage3_2
        {
            get => _lbl_Plage3_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage3_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage3_1
        {
            get => _lbl_Plage3_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage3_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage3_0
        {
            get => _lbl_Plage3_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage3_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage2_4
        {
            get => _lbl_Plage2_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage2_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage2_3
        {
            get => _lbl_Plage2_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage2_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage2_2
        {
            get => _lbl_Plage2_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage2_2 = value;
        }

        internal virtual System.Windows.Forms.Panel Panel_Droite
        {
            get => _Panel_Droite;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _Panel_Droite = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage2_1
        {
            get => _lbl_Plage2_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage2_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage2_0
        {
            get => _lbl_Plage2_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage2_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage1_4
        {
            get => _lbl_Plage1_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage1_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage1_3
        {
            get => _lbl_Plage1_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage1_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage1_2
        {
            get => _lbl_Plage1_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage1_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage1_1
        {
            get => _lbl_Plage1_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage1_1 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage1_0
        {
            get => _lbl_Plage1_0;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage1_0 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage0_4
        {
            get => _lbl_Plage0_4;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage0_4 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage0_3
        {
            get => _lbl_Plage0_3;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage0_3 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage0_2
        {
            get => _lbl_Plage0_2;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage0_2 = value;
        }

        internal virtual System.Windows.Forms.Label lbl_Plage0_1
        {
            get => _lbl_Plage0_1;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set => _lbl_Plage0_1 = value;
        }
    }
}
