using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace CalreVo.Controls
{
	//VSImageComboBox extends ComboBox with the ability to display an image in front of each item. The control is owner drawn.
	public class VSImageComboBox : ComboBox
	{
		//Required designer variable.
		private System.ComponentModel.Container components = null;
		//To realize items text
		private StringFormat _ItemFormat;
		//To realize items images
		private ImageList _ImageList;
		//Use to show an image
		private bool _ImageItemVisible;
		private string _Item0Text = "";
		private Color _Item0ForeColor;
		//To realize items image
		private Dictionary<int, int> _tabItemImageIndex = new Dictionary<int, int>();

		//To know method to selection image
		private eItemImageMethodSelection _eItemImageMethodSelection = eItemImageMethodSelection.Standard;
		public VSImageComboBox()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			InitializeProperties();
		}

		//Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			if (_ItemFormat != null) _ItemFormat.Dispose();

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		//Required method for Designer support - do not modify
		//the contents of this method with the code editor.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Component Properties

		#region Images Category

		//The ImageList control to use
		[System.ComponentModel.Category("Images"), System.ComponentModel.Description("Le contrôle ImageList associé.")]
		public ImageList ImageList {
			get { return _ImageList; }
			set {
				//first remove the eventhandler on the ImageList object
				if ((_ImageList != null)) {
					_ImageList.RecreateHandle -= OnImageListHandleRecreated;
				}

				_ImageList = value;

				//then add an eventhandler for the recreate handle event
				if ((_ImageList != null)) {
					_ImageList.RecreateHandle += OnImageListHandleRecreated;
				}

				//and now repaint
				this.Invalidate();
			}
		}

		//Use to show an image
		[System.ComponentModel.Category("Images"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Indique si une image doit être dessinée devant chaque élément.")]
		public bool ImageItemVisible {
			get { return _ImageItemVisible; }
			set {
				_ImageItemVisible = value;
				this.Invalidate();
			}
		}

		#endregion

		#region Box Category


		//Item[0] Text
		[System.ComponentModel.Category("Box"), System.ComponentModel.DefaultValue(false), System.ComponentModel.Description("Indique le texte forcé de l'élément dont ValueMember='0'.")]
		public string Item0Text {
			get { return _Item0Text; }
			set { _Item0Text = value; }
		}

		//Item[0] ForeColor
		[System.ComponentModel.Category("Box"), System.ComponentModel.DefaultValue(""), System.ComponentModel.Description("Indique la couleur du texte de l'élément dont ValueMember='0'.")]
		public Color Item0ForeColor {
			get { return _Item0ForeColor; }
			set { _Item0ForeColor = value; }
		}

		#endregion

		#region Items Category

		#region Items Methods

		//Get Items Image Index
		//It's an indexed property
		public int get_ItemImageIndex(int p_ItemIndex)
		{
			int nIndex = -1;
			// TryGetValue sets nIndex to 0 when the key is missing, so an item with no assigned
			// image reports 0, not -1.
			_tabItemImageIndex.TryGetValue(p_ItemIndex, out nIndex);
			return nIndex;
		}

		//Set Items Image Index
		//It's an indexed property
		public void set_ItemImageIndex(int p_ItemIndex, int value)
		{
			// Keys are item positions, not items, so inserting or removing items shifts which item
			// each stored image belongs to.
			if (_tabItemImageIndex.ContainsKey(p_ItemIndex)) {
				_tabItemImageIndex[p_ItemIndex] = value;
			} else {
				_tabItemImageIndex.Add(p_ItemIndex, value);
			}
			this.Invalidate();
		}
		#endregion


		public eItemImageMethodSelection ItemImageMethodSelection {
			get { return _eItemImageMethodSelection; }
			set {
				_eItemImageMethodSelection = value;
				this.Invalidate();
			}
		}

		#endregion

		#endregion

		#region Private Methods

		//Sets the property values for the component
		private void InitializeProperties()
		{
			// OwnerDrawFixed is what routes painting through OnDrawItem; DropDownList stops typed
			// text from bypassing the drawn items.
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.Sorted = false;
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

            _ItemFormat = new StringFormat();
			_ItemFormat.Alignment = StringAlignment.Near;
			_ItemFormat.LineAlignment = StringAlignment.Center;
			_ItemFormat.Trimming = StringTrimming.EllipsisCharacter;
			_ItemFormat.FormatFlags = StringFormatFlags.NoWrap;
			// Default colour for the row whose ValueMember is "0", kept until Item0ForeColor is
			// set.
			_Item0ForeColor = Color.Blue;
		}

		private int f_DrawImage(System.Drawing.Graphics g, Rectangle ItemBounds, int Index)
		{
			Rectangle ImageBounds = default(Rectangle);

			//no image if out of index
			if ((_ImageList == null || Index < 0 || Index >= _ImageList.Images.Count))
			{
				// Returns 2 so the text still starts two pixels in, the same offset used when
				// images are hidden.
				return 2;
			}

			System.Drawing.Image img = _ImageList.Images[Index];
			
			//set up the position and size of the rect the image will be drawn into
			ImageBounds.X = ItemBounds.X;
			ImageBounds.Y = ItemBounds.Y;
			ImageBounds.Size = img.Size;
			// Growing ItemHeight to the tallest image drawn so far only affects later paints; the
			// item being drawn keeps its current bounds.
			if ((ItemHeight < img.Height)) {
				ItemHeight = img.Height;
			}

			//draw the image
			g.DrawImage(img, ImageBounds);
			// The text starts at the image width plus a two pixel gap, e.g. a 16 pixel image puts
			// the text at x = 18.
			return img.Width + 2; // Return size of Image with space
		}

		private void f_DrawItem(System.Windows.Forms.DrawItemEventArgs e, int TextX)
		{
			Rectangle ItemBounds = default(Rectangle);
			SolidBrush _Brush;

			//set up the bounds into which the text is going to be drawn
			ItemBounds.X = TextX;
			ItemBounds.Y = e.Bounds.Y;
			ItemBounds.Width = e.Bounds.Width - TextX;
			ItemBounds.Height = e.Bounds.Height;

			// With a DataTable source the text is read straight from the row by position, so
			// e.Index must match the row order of the table.
			if (this.DataSource is DataTable) {

                //Couleurs pour les éléments
                if (((DataTable)DataSource).Rows[e.Index][this.ValueMember].ToString() == "0")
                {
					// A background that differs from the control's own means the item is
					// highlighted, so the text is drawn in BackColor to contrast with it.
					if (e.BackColor.Equals(this.BackColor))
					{
						_Brush = new SolidBrush(_Item0ForeColor);
					}
					else
					{
						_Brush = new SolidBrush(this.BackColor);
					}
				} else {
					if (e.BackColor.Equals(this.BackColor))
					{
						_Brush = new SolidBrush(this.ForeColor);
					}
					else
					{
						_Brush = new SolidBrush(this.BackColor);
					}
				}

                //Dessine le texte de chaque éléments de la combo
                if (((DataTable)DataSource).Rows[e.Index][this.ValueMember].ToString() == "0" && _Item0Text.Length > 0)
                {
					e.Graphics.DrawString(_Item0Text, this.Font, _Brush, ItemBounds, _ItemFormat);
				} else {
					e.Graphics.DrawString(((DataTable)DataSource).Rows[e.Index][this.DisplayMember].ToString(), this.Font, _Brush, ItemBounds, _ItemFormat);
				}

			} else {
                //Couleurs pour les éléments
                if (e.BackColor.Equals(this.BackColor))
                {
					_Brush = new SolidBrush(this.ForeColor);
				}
				else
				{
					_Brush = new SolidBrush(this.BackColor);
				}

                // Item
                object Item = this.Items[e.Index];
				string ItemText;

                if (Item.GetType() == typeof(string)) {
					ItemText = (string)Item;
				} else {
					//...the item must be an object, therefore 'late bind' to the
					//display member property and get the actual string that'll
					//be displayed
					PropertyInfo DispMemberInfo = Item.GetType().GetProperty(this.DisplayMember, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
					if (DispMemberInfo != null) {
						ItemText = DispMemberInfo.GetValue(Item, null).ToString();
					} else {
						// The item's own text when it has no public DisplayMember property.
						ItemText = Item.ToString();
					}
				}

                //Dessine le texte de chaque éléments de la combo
                e.Graphics.DrawString(ItemText, this.Font, _Brush, ItemBounds, _ItemFormat);
			}

            if (_Brush != null)
            {
                _Brush.Dispose();
            }
        }
		#endregion

		private void OnImageListHandleRecreated(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}

		/// <summary>
		/// The base resize handling is not called; the control is only repainted.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize(e);
			this.Invalidate();
		}

		#region Events

		#region Draw and Sizing Events

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);

			// Fixed item size; it is used by the measure event, but with OwnerDrawFixed the
			// ItemHeight property sets the row height.
			e.ItemHeight = 30; // DropDown list height
			e.ItemWidth = 200; // DropDown list width
		}

		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			//draw the background color for the item using the ComboBox backcolor
			e.DrawBackground();

            //check if we are dealing with the actual Combobox itself, in
            //which case the index is -1, only the background is drawn
            if (e.Index == -1)
            {
                return;
            }

            int TextX = 0;

            //selects the correct imageindex based on the used method
            if (_ImageItemVisible) {
				switch (_eItemImageMethodSelection) {
					case eItemImageMethodSelection.Standard:
						TextX = f_DrawImage(e.Graphics, e.Bounds, e.Index);
						break;

					default:
						int Index = -1;
						// A missing entry leaves Index at 0, so unmapped items draw the first
						// image rather than none.
						_tabItemImageIndex.TryGetValue(e.Index, out Index);
						TextX = f_DrawImage(e.Graphics, e.Bounds, Index);
						break;
				}
			} else {
				// No image: the text gets the same two pixel margin as an item whose image index
				// is out of range.
				TextX = 2;
			}

			//draw the item
			f_DrawItem(e, TextX);
		}
		#endregion
		#endregion
	}
}
