/*
 * A link between two diagram boxes: the caller sets two anchor points and two break points, and
 * Draw paints the link, its label and an optional image. If both anchors share an X, the link is
 * one straight segment and the break points are ignored. Otherwise it is the polyline Anchor1,
 * Break1, Break2, Anchor2. Each Draw also rebuilds up to three hit rectangles, and Contains tests
 * against those, so hit testing reflects the last paint. Two EventArgs classes at the end carry a
 * clicked box or link with the mouse button and location.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
	/// <summary>
	/// This class represents a Link inclued in a diagram done with CalreVo.Controls.Diag.cs
	/// </summary>
	public class VSDiagramLink
	{
		#region Variables
		private string _Key;
		private int _Id_Link;
		private int _Id_Box1;
		private int _Id_Box2;
		private string _Key_Box1;
		private string _Key_Box2;
		private System.Drawing.Point _Anchor1;
		private System.Drawing.Point _Anchor2;
		private System.Drawing.Point _Break1;
		private System.Drawing.Point _Break2;
		private bool _Selectable;
		private bool _Selected;
		private bool _LabelVisible;
		private int _LabelImageIndex;
		private int _LabelWidth;
		private bool _IsTopLink;
		private int _Level;
		CalreVo.Controls.VS5LabelsBaseBox _Label;
		/// <summary>
		/// Hit-test strips for the first, middle and last segments; f_DrawLink rewrites them on
		/// every draw.
		/// </summary>
		System.Drawing.Rectangle[] _RectClic= new System.Drawing.Rectangle[3];
		System.Drawing.Color _LinkColor;
		bool _LabelOnArrow;
		bool _Reverse;
		VSDiagram1 _Diagram;
		System.Drawing.Image _Image;
		#endregion

		#region Constructeur/Destructeur

		public VSDiagramLink(VSDiagram1 p_Diagram,string p_Key,int p_Id_Link)
		{
			_Diagram=p_Diagram;
			_Key=p_Key;
			_Id_Link=p_Id_Link;
			_IsTopLink=false;
			_Anchor1=new System.Drawing.Point();
			_Anchor2=new System.Drawing.Point();
			_Break1=new System.Drawing.Point();
			_Break2=new System.Drawing.Point();
			// Selectable, LabelOnArrow and the label colours are copied from the diagram at
			// construction, so later changes to those diagram values do not reach this link.
			_Selectable=p_Diagram.LinkSelectable;
			_Selected=false;
			_Reverse=false;
			_LinkColor=System.Drawing.Color.Black;
			_LabelVisible=true;
			_LabelImageIndex=-1;
			_LabelWidth=0;
			_LabelOnArrow=p_Diagram.LinkLabelOnArrow;
			_Label=new CalreVo.Controls.VS5LabelsBaseBox();
			// The label has a single text line; LabelText reads and writes that line at index 0.
			_Label.TextLines=1;
			_Label.Font=p_Diagram.Font;
			_Label.BackColor=p_Diagram.LinkLabelBackColor;
			_Label.BorderColor=p_Diagram.LinkLabelBorderColor;
			_Label.ForeColor=p_Diagram.LinkLabelForeColor;
			_Label.ContainerBackColor=p_Diagram.BackColor;
			_Label.TextAlignment=System.Drawing.StringAlignment.Center;
			_Image=null;
			_RectClic[0]=new System.Drawing.Rectangle();
			_RectClic[1]=new System.Drawing.Rectangle();
			_RectClic[2]=new System.Drawing.Rectangle();
		}

		~VSDiagramLink()
		{}
		#endregion
		#region Propriétés

		public string Key 
		{ get{ return _Key;}}

		public int Id_Link 
		{ 
			get{ return _Id_Link;}
		}

		public int Level 
		{ 
			get{ return _Level;}
		}

		public int Id_Box1 
		{
			set{ _Id_Box1=value;}
			get{ return _Id_Box1;}
		}

		public int Id_Box2
		{
			set{ _Id_Box2=value;}
			get{ return _Id_Box2;}
		}

		public string Key_Box1
		{
			set{ _Key_Box1=value;}
			get{ return _Key_Box1;}
		}

		public string Key_Box2
		{
			set{ _Key_Box2=value;}
			get{ return _Key_Box2;}
		}

		public System.Drawing.Point Anchor1
		{
			get{ return _Anchor1;       }
			set{ _Anchor1=value;}
		}

		public System.Drawing.Point Anchor2
		{
			get{ return _Anchor2;}
			set{ _Anchor2=value;}
		}

		public System.Drawing.Point Break1
		{
			get{ return _Break1;}
			set{ _Break1=value;}
		}

		public System.Drawing.Point Break2
		{
			get{ return _Break2;}
			set{ _Break2=value;}
		}

		public bool Selectable
		{
			get{ return _Selectable;}
			set{ _Selectable=value;}
		}
	
		/// <summary>
		/// Setting Selected also sets the label's Selected flag, so the two stay in step.
		/// </summary>
		public bool Selected 
		{
			get{ return _Selected;}
			set
			{
				_Selected=value;
				_Label.Selected=value;
			}
		}

		public bool Reverse
		{
			set{ _Reverse=value;}
			get{ return _Reverse;}
		}

		public string LabelText
		{
			set
			{ 
				 	_Label.set_Text( 0, value);
			}
			get
			{
				return _Label.get_Text( 0);
			}
		}

		public System.Drawing.Color LinkColor
		{
			get{ return _LinkColor;}
			set{ _LinkColor=value;}
		}

		public System.Drawing.Color ContainerBackColor
		{
			get{ return _Label.ContainerBackColor;}
			set{ _Label.ContainerBackColor=value;}
		}

		public System.Drawing.Color LabelBackColor
		{
			get{ return _Label.BackColor;}
			set{ _Label.BackColor=value;}
		}

		public System.Drawing.Color LabelForeColor
		{
			get{ return _Label.ForeColor;}
			set{ _Label.ForeColor=value;}
		}

		public System.Drawing.Color LabelBorderColor
		{
			get{ return _Label.BorderColor;}
			set{ _Label.BorderColor=value;}
		}

		public bool LabelVisible
		{ 
			get{ return _LabelVisible;}
			set{ _LabelVisible=value;}
		}

		public bool LabelOnArrow
		{
			get{ return _LabelOnArrow;}
			set{ _LabelOnArrow=value;}
		}

		public bool IsTopLink
		{
			get{ return _IsTopLink;}
			set{ _IsTopLink=value;}
		}

		public int LabelImageIndex
		{
			get{ return _LabelImageIndex;}
			set{ _LabelImageIndex=value;}
		}

		/// <summary>
		/// A value of 0 or less means the diagram's default is used: LinkLabelWidth for a label on
		/// the break line, BoxWidth for a label on the arrow.
		/// </summary>
		public int LabelWith
		{
			get{ return _LabelWidth;}
			set{ _LabelWidth=value;}
		}
		#endregion

		#region Methodes
		private void f_DrawLink(System.Drawing.Graphics g)
		{
			System.Drawing.SolidBrush BackGReference;
			System.Drawing.Pen LinkStyle;
			System.Drawing.Drawing2D.AdjustableArrowCap LinkArrow;
			
			LinkArrow = new System.Drawing.Drawing2D.AdjustableArrowCap(4,5);
			LinkStyle =new System.Drawing.Pen(_LinkColor,1);
			// Reverse moves the arrowhead from the Anchor2 end to the Anchor1 end; the points are
			// drawn in the same order either way.
			if (_Reverse)
			{
				LinkStyle.CustomStartCap=LinkArrow;
			}
			else
			{
				LinkStyle.CustomEndCap=LinkArrow;
			}
			if(_Anchor1.X==_Anchor2.X)
			{
				g.DrawLine(LinkStyle,_Anchor1,_Anchor2);
			}
			else
			{
				g.DrawLines(LinkStyle,new System.Drawing.Point[4] {_Anchor1,_Break1,_Break2,_Anchor2});
			}
			LinkStyle.Dispose();

			// A selected link gets a filled 7x7 square centred on each anchor, from X-3 to X+3.
			if(_Selected)
			{
				System.Drawing.Rectangle aRect=new System.Drawing.Rectangle();
				BackGReference=new System.Drawing.SolidBrush(_LinkColor);
				aRect.X=_Anchor1.X-3;
				aRect.Y=_Anchor1.Y-3;
				aRect.Width=7;
				aRect.Height=7;
				g.FillRectangle(BackGReference,aRect);
				aRect.X=_Anchor2.X-3;
				aRect.Y=_Anchor2.Y-3;
				g.FillRectangle(BackGReference,aRect);
				BackGReference.Dispose();
			}
			// Each strip is 4 px thick around its segment. Anchors (100,50) and (160,120) with
			// breaks (100,80) and (160,80) give (98,50,4,30), (98,78,64,4) and (158,80,4,40).
			// Heights are taken as end Y minus start Y, so a strip only covers its segment when
			// the link runs downward.
			if(_Anchor1.X==_Anchor2.X)
			{
				_RectClic[0]=new System.Drawing.Rectangle(_Anchor1.X-2,_Anchor1.Y,4,_Anchor2.Y-_Anchor1.Y);
				// The unused strips are emptied so those from an earlier bent layout can no longer
				// match a click.
				_RectClic[1]=new System.Drawing.Rectangle(0,0,0,0);
				_RectClic[2]=new System.Drawing.Rectangle(0,0,0,0);
			}
			else
			{
				_RectClic[0]=new System.Drawing.Rectangle(_Anchor1.X-2,_Anchor1.Y,4,_Break1.Y-_Anchor1.Y);
				// The horizontal strip starts at the smaller break X so its width stays positive
				// in either direction.
				if(_Break1.X<_Break2.X)
				{
					_RectClic[1]=new System.Drawing.Rectangle(_Break1.X-2,_Break1.Y-2,_Break2.X-Break1.X+4,4);
				}
				else
				{
					_RectClic[1]=new System.Drawing.Rectangle(_Break2.X-2,_Break2.Y-2,_Break1.X-Break2.X+4,4);
				}
				_RectClic[2]=new System.Drawing.Rectangle(_Break2.X-2,_Break2.Y,4,_Anchor2.Y-_Break2.Y);
			}
		}

		private void f_DrawLabel_OnBreakLine(System.Drawing.Graphics g)
		{
			ref VS5LabelsBaseBox lblx= ref _Label;
			lblx.Height = _Diagram.LinkLabelHeight;
			if(_LabelWidth>0)
			{
				lblx.Width = _LabelWidth;
			}
			else
			{
				lblx.Width = _Diagram.LinkLabelWidth;
			}
			// On a straight link the label is centred on the line; anchors at Y 50 and 130 with a
			// label height of 20 give Y = 50 + (80 - 20)/2 = 80. On a bent link it is centred on
			// the horizontal break segment.
			if (_Anchor1.X==_Anchor2.X)
			{
				lblx.X=_Anchor1.X - (lblx.Width / 2);
				lblx.Y=_Anchor1.Y + ((_Anchor2.Y-_Anchor1.Y-lblx.Height) / 2);
			}
			else
			{
				lblx.X = _Break1.X + ((_Break2.X-_Break1.X-lblx.Width) / 2);
				lblx.Y = _Break1.Y - (lblx.Height / 2);
			}
			
			lblx.Draw( g);
		}

		private void f_DrawLabel_OnArrow(System.Drawing.Graphics g)
		{
			ref VS5LabelsBaseBox lblx=ref _Label;
			lblx.Height = _Diagram.LinkLabelHeight;
			if(_LabelWidth>0)
				lblx.Width = _LabelWidth;
			else
				lblx.Width = _Diagram.BoxWidth;
			
			// For a top link the label's bottom edge sits ArrowHeight below Anchor1; otherwise its
			// top sits ArrowHeight above Anchor2.
			if (_IsTopLink)
			{
				lblx.X=_Anchor1.X - (lblx.Width / 2);
				lblx.Y=_Anchor1.Y + 
					_Diagram.ArrowHeight - 
					lblx.Height;
			}
			else
			{
				lblx.X = _Anchor2.X - (lblx.Width / 2);
				lblx.Y = _Anchor2.Y - 
					_Diagram.ArrowHeight;
			}
			lblx.Draw(g);
		}

		private void f_DrawImage(System.Drawing.Graphics g)
		{
			int h;
			System.Drawing.Point Origine;

			// h is the vertical gap that centres the image in the label, and it is reused as the
			// left inset; a label 24 px high with a 16 px image gives h = 4. Only the upper bound
			// of the index is checked here, because Draw calls this only when the index is above
			// -1.
			h = (_Label.Rect.Height - _Diagram.ImageList.ImageSize.Height) / 2;
			Origine = new System.Drawing.Point(_Label.Rect.Location.X+h,_Label.Rect.Location.Y+h);

			if (this._LabelImageIndex < _Diagram.ImageList.Images.Count)
				g.DrawImage(_Diagram.ImageList.Images[this._LabelImageIndex], Origine);
		}
	
		public void Draw(System.Drawing.Graphics g)
		{
			f_DrawLink(g);
			// The alignment and left margin must be set before the label is drawn, so that the
			// text starts after the image width plus 2 px.
			if (this._LabelImageIndex > -1 && _Diagram.ImageList!=null)
			{
				_Label.TextAlignment=System.Drawing.StringAlignment.Near;
				_Label.LeftMargin = _Diagram.ImageList.ImageSize.Width+2;
			} 
			else
				_Label.TextAlignment=System.Drawing.StringAlignment.Center;
			if(_LabelVisible)
			{
				if ( _LabelOnArrow )
				{	
					f_DrawLabel_OnArrow(g);
				} 
				else
				{
					f_DrawLabel_OnBreakLine(g);
				}
			}
			// The image is drawn after the label so it appears on top of it. When the label is
			// hidden, the image uses the label rectangle from its last placement.
			if (this._LabelImageIndex > -1 && _Diagram.ImageList!=null)
			{	
				f_DrawImage(g);
			}
		}

		/// <summary>
		/// The label rectangle is tested even when LabelVisible is false. Before the first Draw,
		/// the strips are empty rectangles and match nothing.
		/// </summary>
		public bool Contains(int X,int Y)
		{
			for(int i=0;i<=2;i++)
			{
				if(_RectClic[i].Contains(X,Y))
				{
					return true;
				}
			}
			return _Label.Rect.Contains(X,Y);
		}
		#endregion
	}

	/// <summary>
	/// Read-only carrier for a box click; X and Y are shortcuts into Location.
	/// </summary>
	public class VSDiagramBoxClicEventArgs : System.EventArgs 
	{
		private VSDiagramBox  _Box;
		private System.Windows.Forms.MouseButtons _MouseButton;
		private System.Drawing.Point _Location;

		public VSDiagramBoxClicEventArgs(VSDiagramBox Box,System.Windows.Forms.MouseButtons MouseButton,System.Drawing.Point Location) 
		{
			_Box=Box;
			_MouseButton=MouseButton;
			_Location=Location;
		} 

		public VSDiagramBox Box
		{
			get{ return _Box;}
		}

		public System.Windows.Forms.MouseButtons MouseButton
		{
			get{ return _MouseButton;}
		}

		public System.Drawing.Point Location
		{
			get{ return _Location;}
		}

		public int X
		{
			get{ return _Location.X;}
		}

		public int Y
		{
			get{ return _Location.Y;}
		}
	}

	/// <summary>
	/// Read-only carrier for a link click, with the same shape as the box version.
	/// </summary>
	public class VSDiagramLinkClicEventArgs : System.EventArgs 
	{
		private VSDiagramLink _Link;
		private System.Windows.Forms.MouseButtons _MouseButton;
		private System.Drawing.Point _Location;

		public VSDiagramLinkClicEventArgs(VSDiagramLink Link,System.Windows.Forms.MouseButtons MouseButton,System.Drawing.Point Location) 
		{
			_Link=Link;
			_MouseButton=MouseButton;
			_Location=Location;
		} 

		public VSDiagramLink Link
		{
			get{ return _Link;}
		}

		public System.Windows.Forms.MouseButtons MouseButton
		{
			get{ return _MouseButton;}
		}

		public System.Drawing.Point Location
		{
			get{ return _Location;}
		}

		public int X
		{
			get{ return _Location.X;}
		}

		public int Y
		{
			get{ return _Location.Y;}
		}
	}
}
