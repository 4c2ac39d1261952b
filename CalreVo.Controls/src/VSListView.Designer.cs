namespace CalreVo.Controls
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Resources;
	using System.ComponentModel;
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class resImages
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;
		internal resImages()
		{
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Calrevo.Controls.resImages", typeof(resImages).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		internal static Bitmap cal_calendrier16
		{
			get
			{
				object obj = ResourceManager.GetObject("cal_calendrier16", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Icon Calendar
		{
			get
			{
				object obj = ResourceManager.GetObject("Calendar", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon Check
		{
			get
			{
				object obj = ResourceManager.GetObject("Check", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon Check16_NoBox
		{
			get
			{
				object obj = ResourceManager.GetObject("Check16_NoBox", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon checkbox0
		{
			get
			{
				object obj = ResourceManager.GetObject("checkbox0", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon checkbox1
		{
			get
			{
				object obj = ResourceManager.GetObject("checkbox1", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon checkbox11
		{
			get
			{
				object obj = ResourceManager.GetObject("checkbox11", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon checkbox2
		{
			get
			{
				object obj = ResourceManager.GetObject("checkbox2", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Bitmap clock16
		{
			get
			{
				object obj = ResourceManager.GetObject("clock16", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Bitmap fleche_Selection
		{
			get
			{
				object obj = ResourceManager.GetObject("fleche_Selection", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Icon LeftButtonIcon
		{
			get
			{
				object obj = ResourceManager.GetObject("LeftButtonIcon", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon NoCheck
		{
			get
			{
				object obj = ResourceManager.GetObject("NoCheck", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Bitmap picker
		{
			get
			{
				object obj = ResourceManager.GetObject("picker", resourceCulture);
				return ((Bitmap)(obj));
			}
		}
		internal static Icon ReverseCheck
		{
			get
			{
				object obj = ResourceManager.GetObject("ReverseCheck", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon ReverseCheck16_NoBox
		{
			get
			{
				object obj = ResourceManager.GetObject("ReverseCheck16_NoBox", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon RightButton2Icon
		{
			get
			{
				object obj = ResourceManager.GetObject("RightButton2Icon", resourceCulture);
				return ((Icon)(obj));
			}
		}
		internal static Icon RightButtonIcon
		{
			get
			{
				object obj = ResourceManager.GetObject("RightButtonIcon", resourceCulture);
				return ((Icon)(obj));
			}
		}
	}
}
namespace CalreVo.Controls
{
	using System;
	using System.IO;
	using System.Text;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using ClosedXML.Excel;
	
	public class VSListView : ListView
	{
		private ListViewItem _UniqueItem;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_LBUTTONUP = 0x202;
		
		public VSListView() : base()
		{
			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
		}
		
		///<summary>
		/// Gére le Mousedown sur la ligne est empêche le deselection des items
		/// </summary>
		/// <remarks></remarks>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_LBUTTONDOWN)
			{
				Point p = f_Get_Coordonnees(m);
				ListViewItem item = GetItemAt(p.X, p.Y);
				if (item != null)
				{
					if (item.Selected == true)
					{
						this._UniqueItem = item;
					}
				}
			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				if (this._UniqueItem != null)
				{
					SelectedItems.Clear();
					this._UniqueItem.Selected = true;
					this._UniqueItem = null;
				}
			}
			else if (m.Msg == WM_MOUSEMOVE)
			{
				this._UniqueItem = null;
			}
			base.WndProc(ref m);
		}
		
		private Point f_Get_Coordonnees(Message m)
		{
			Point p = new Point();
			p.X = m.LParam.ToInt32() & 0xFFFF;
			p.Y = (int) ((m.LParam.ToInt32() & unchecked((int) 0xFFFF0000)) >> 16);
			return p;
		}
		
	}
}
namespace CalreVo.Controls
{
	using System;
	using System.ComponentModel;
	
	public class VSCancelEventArgs : System.ComponentModel.CancelEventArgs
	{
		
		private object _Value;
		public VSCancelEventArgs()
		{
		}
		
		public VSCancelEventArgs(bool Cancel, object Value) : base(Cancel)
		{
			_Value = Value;
		}
		public object Value
		{
			get
			{
				return _Value;
			}
		}
	}
}
namespace CalreVo.Controls
{
	using System;
	using System.IO;
	using System.Text;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	
	
	#region CSVStreamWriter
	public class VSCtlCSVStreamWriter
	{
		private string _Path;
		private StreamWriter _oSW;
		private string _Separator;
		
		private CultureInfo _CultureInfo;
		private List<string> _Row;
		
		public string Path
		{
			get
			{
				return _Path;
			}
		}
		
		public string Separator
		{
			get
			{
				return _Separator;
			}
			set
			{
				_Separator = value;
			}
		}
		
		public VSCtlCSVStreamWriter(string p_Path, string p_Separator, bool p_DecimalPointIsComma)
		{
			f_Initialiser(p_Path, p_Separator);
			f_SetCommaAsDecimalPoint(p_DecimalPointIsComma);
		}
		
		public VSCtlCSVStreamWriter(string p_Path, string p_Separator)
		{
			f_Initialiser(p_Path, p_Separator);
			if (p_Separator == ";")
			{
				f_SetCommaAsDecimalPoint(true);
			}
			else
			{
				f_SetCommaAsDecimalPoint(false);
			}
		}
		
		private void f_Initialiser(string p_Path, string p_Separator)
		{
			this._Path = p_Path;
			_Separator = p_Separator;
			_oSW = new StreamWriter(p_Path, false, System.Text.Encoding.UTF8);
			
			_Row = new List<string>();
		}
		
		private void f_SetCommaAsDecimalPoint(bool p_IsComma)
		{
			if (p_IsComma == true)
			{
				_CultureInfo = CultureInfo.CreateSpecificCulture("fr-FR");
			}
			else
			{
				_CultureInfo = CultureInfo.InvariantCulture; // '.' est le séparateur par default 
			}
		}
		
		~VSCtlCSVStreamWriter()
		{
		}
		
		public void AddValue(object Value)
		{
			if (Value is System.DBNull)
			{
				_Row.Add("");
			}
			else if (Value is int | Value is byte | Value is short)
			{
				AddValue(Convert.ToInt32(Value));
			}
			else if (Value is long)
			{
				AddValue(Convert.ToInt64(Value));
			}
			else if (Value is decimal)
			{
				AddValue(Convert.ToDecimal(Value));
			}
			else if (Value is double)
			{
				AddValue(Convert.ToDouble(Value));
			}
			else if (Value is bool)
			{
				AddValue(Convert.ToBoolean(Value));
			}
			else if (Value is DateTime)
			{
				AddValue(Convert.ToDateTime(Value));
			}
			else
			{
				AddValue(Value.ToString());
			}
		}
		
		public void AddValue(int Value)
		{
			_Row.Add(Value.ToString());
		}
		
		public void AddValue(long Value)
		{
			_Row.Add(Value.ToString());
		}
		
		public void AddValue(decimal Value)
		{
			_Row.Add(Value.ToString(_CultureInfo));
		}
		
		public void AddValue(double Value)
		{
			_Row.Add(Value.ToString(_CultureInfo));
		}
		
		public void AddValue(bool Value)
		{
			_Row.Add(Value.ToString());
		}
		
		public void AddValue(DateTime Value)
		{
			AddDate(Value, true);
		}
		
		public void AddDate(DateTime Value, bool p_DateAndTime)
		{
			if (p_DateAndTime == true)
			{
				_Row.Add(Value.ToString("yyyy'-'MM'-'dd HH':'mm':'ss"));
			}
			else
			{
				_Row.Add(Value.ToString("yyyy'-'MM'-'dd"));
			}
		}
		
		public void AddValue(string Value)
		{
			if (Value.Contains(_Separator) || Value.StartsWith("\"") && Value.StartsWith("\""))
			{
				_Row.Add("\"" + Value.Replace("\"", "\"\"") + "\"");
			}
			else
			{
				_Row.Add(Value);
			}
		}
		
		public void NewLine()
		{
			if (_oSW != null)
			{
				if (_Row.Count > 0)
				{
					_oSW.WriteLine(string.Join(_Separator, _Row.ToArray()));
				}
			}
			_Row.Clear();
		}
		
		public void Close()
		{
			if (_Row.Count > 0)
			{
				NewLine();
			}
			
			if (_oSW != null)
			{
				_oSW.Close();
				_oSW.Dispose();
				_oSW = null;
			}
			
		}
	}
	#endregion
}
