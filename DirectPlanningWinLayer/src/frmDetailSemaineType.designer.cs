using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailSemaineType : DirectPlanning.WinLayer.frmAdvDetailRoot
	{
		
		internal virtual Button btn_JoursType
		{
			get
			{
				return _btn_JoursType;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_JoursType_Click;
				var button = _btn_JoursType;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_JoursType = value;
				button = _btn_JoursType;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX6
		{
			get
			{
				return _btn_HoraireX6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX6;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX6 = value;
				button = _btn_HoraireX6;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX5
		{
			get
			{
				return _btn_HoraireX5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX5;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX5 = value;
				button = _btn_HoraireX5;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX4
		{
			get
			{
				return _btn_HoraireX4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX4;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX4 = value;
				button = _btn_HoraireX4;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX3
		{
			get
			{
				return _btn_HoraireX3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX3;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX3 = value;
				button = _btn_HoraireX3;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX2
		{
			get
			{
				return _btn_HoraireX2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX2;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX2 = value;
				button = _btn_HoraireX2;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX1
		{
			get
			{
				return _btn_HoraireX1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX1;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX1 = value;
				button = _btn_HoraireX1;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_HoraireX0
		{
			get
			{
				return _btn_HoraireX0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_HoraireX0_Click;
				var button = _btn_HoraireX0;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_HoraireX0 = value;
				button = _btn_HoraireX0;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		internal virtual Label lbl_Jour6
		{
			get
			{
				return _lbl_Jour6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour6 = value;
			}
		}
		
		internal virtual Label lbl_Jour5
		{
			get
			{
				return _lbl_Jour5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour5 = value;
			}
		}
		
		internal virtual Label lbl_Jour4
		{
			get
			{
				return _lbl_Jour4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour4 = value;
			}
		}
		
		internal virtual Label lbl_Jour3
		{
			get
			{
				return _lbl_Jour3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour3 = value;
			}
		}
		
		internal virtual Label lbl_Jour2
		{
			get
			{
				return _lbl_Jour2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour2 = value;
			}
		}
		
		internal virtual Label lbl_Jour1
		{
			get
			{
				return _lbl_Jour1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour1 = value;
			}
		}
		
		internal virtual Label lbl_Plage0_0
		{
			get
			{
				return _lbl_Plage0_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage0_0 = value;
			}
		}
		
		internal virtual CheckBox chk_HoraireX0
		{
			get
			{
				return _chk_HoraireX0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				MouseEventHandler mouseEventHandler = chk_HoraireX0_MouseUp;
				EventHandler eventHandler = chk_Horaire_CheckedChanged;
				var checkBox = _chk_HoraireX0;
				if (checkBox != null)
				{
					checkBox.MouseUp -= mouseEventHandler;
					checkBox.CheckedChanged -= eventHandler;
				}
				_chk_HoraireX0 = value;
				checkBox = _chk_HoraireX0;
				if (checkBox != null)
				{
					checkBox.MouseUp += mouseEventHandler;
					checkBox.CheckedChanged += eventHandler;
				}
			}
		}
		
		internal virtual Label lbl_Jour0
		{
			get
			{
				return _lbl_Jour0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Jour0 = value;
			}
		}
		
		public virtual Button btn_Action6
		{
			get
			{
				return _btn_Action6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action6;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action6 = value;
				button = _btn_Action6;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action5
		{
			get
			{
				return _btn_Action5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action5;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action5 = value;
				button = _btn_Action5;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action4
		{
			get
			{
				return _btn_Action4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action4;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action4 = value;
				button = _btn_Action4;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action3
		{
			get
			{
				return _btn_Action3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action3;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action3 = value;
				button = _btn_Action3;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action2
		{
			get
			{
				return _btn_Action2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action2;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action2 = value;
				button = _btn_Action2;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action1
		{
			get
			{
				return _btn_Action1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action1;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action1 = value;
				button = _btn_Action1;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		public virtual Button btn_Action0
		{
			get
			{
				return _btn_Action0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				EventHandler eventHandler = btn_Action0_Click;
				var button = _btn_Action0;
				if (button != null)
				{
					button.Click -= eventHandler;
				}
				_btn_Action0 = value;
				button = _btn_Action0;
				if (button != null)
				{
					button.Click += eventHandler;
				}
			}
		}
		
		internal virtual Label lbl_Plage6_4
		{
			get
			{
				return _lbl_Plage6_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage6_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage6_3
		{
			get
			{
				return _lbl_Plage6_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage6_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage6_2
		{
			get
			{
				return _lbl_Plage6_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage6_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage6_1
		{
			get
			{
				return _lbl_Plage6_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage6_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage6_0
		{
			get
			{
				return _lbl_Plage6_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage6_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage5_4
		{
			get
			{
				return _lbl_Plage5_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage5_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage5_3
		{
			get
			{
				return _lbl_Plage5_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage5_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage5_2
		{
			get
			{
				return _lbl_Plage5_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage5_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage5_1
		{
			get
			{
				return _lbl_Plage5_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage5_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage5_0
		{
			get
			{
				return _lbl_Plage5_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage5_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage4_4
		{
			get
			{
				return _lbl_Plage4_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage4_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage4_3
		{
			get
			{
				return _lbl_Plage4_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage4_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage4_2
		{
			get
			{
				return _lbl_Plage4_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage4_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage4_1
		{
			get
			{
				return _lbl_Plage4_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage4_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage4_0
		{
			get
			{
				return _lbl_Plage4_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage4_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage3_4
		{
			get
			{
				return _lbl_Plage3_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage3_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage3_3
		{
			get
			{
				return _lbl_Plage3_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage3_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage3_2
		{
			get
			{
				return _lbl_Plage3_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage3_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage3_1
		{
			get
			{
				return _lbl_Plage3_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage3_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage3_0
		{
			get
			{
				return _lbl_Plage3_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage3_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage2_4
		{
			get
			{
				return _lbl_Plage2_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage2_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage2_3
		{
			get
			{
				return _lbl_Plage2_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage2_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage2_2
		{
			get
			{
				return _lbl_Plage2_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage2_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage2_1
		{
			get
			{
				return _lbl_Plage2_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage2_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage2_0
		{
			get
			{
				return _lbl_Plage2_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage2_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage1_4
		{
			get
			{
				return _lbl_Plage1_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage1_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage1_3
		{
			get
			{
				return _lbl_Plage1_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage1_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage1_2
		{
			get
			{
				return _lbl_Plage1_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage1_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage1_1
		{
			get
			{
				return _lbl_Plage1_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage1_1 = value;
			}
		}
		
		internal virtual Label lbl_Plage1_0
		{
			get
			{
				return _lbl_Plage1_0;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage1_0 = value;
			}
		}
		
		internal virtual Label lbl_Plage0_4
		{
			get
			{
				return _lbl_Plage0_4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage0_4 = value;
			}
		}
		
		internal virtual Label lbl_Plage0_3
		{
			get
			{
				return _lbl_Plage0_3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage0_3 = value;
			}
		}
		
		internal virtual Label lbl_Plage0_2
		{
			get
			{
				return _lbl_Plage0_2;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage0_2 = value;
			}
		}
		
		internal virtual Label lbl_Plage0_1
		{
			get
			{
				return _lbl_Plage0_1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_Plage0_1 = value;
			}
		}
		
		internal virtual Label lbl_JourType6
		{
			get
			{
				return _lbl_JourType6;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_JourType6 = value;
			}
		}
		
		internal virtual Label lbl_JourType5
		{
			get
			{
				return _lbl_JourType5;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_JourType5 = value;
			}
		}
		
		internal virtual Label lbl_JourType4
		{
			get
			{
				return _lbl_JourType4;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_JourType4 = value;
			}
		}
		
		internal virtual Label lbl_JourType3
		{
			get
			{
				return _lbl_JourType3;
			}
			[MethodImpl(MethodImplOptions.Synchronized)] set
			{
				_lbl_JourType3 = value;
			}
		}
	}
}
