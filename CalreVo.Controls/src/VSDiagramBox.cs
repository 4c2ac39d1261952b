/*
 * A diagram box built on VS5LabelsBaseBox that keeps counters of its incoming and outgoing links
 * and draws dotted arrow markers for any allowed links that are not drawn. The diagram raises the
 * counters through the Inc methods and sets MaxLinksIn and MaxLinksOut, and it must do both before
 * Draw, because Draw works out the markers from them on every paint. Draw paints the base box
 * first. Then, for any level other than 1, it adds the markers in one of two styles, chosen by the
 * parent diagram's StackExists flag.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CalreVo.Controls
{
	/// <summary>
	/// This class represents a Box inclued in a diagram done with CalreVo.Controls.Diag.cs
	/// </summary>
	public class VSDiagramBox : CalreVo.Controls.VS5LabelsBaseBox
	{
		#region Variables
		private string _Key;
		private int _Id_Box;
		private int _Id_Box_StackHeader;
		private int _Level;
		private int _Symetry;
		private int _LinkBreakHeight;
		private int _AnchorSpacingIn;
		private int _AnchorSpacingOut;
		private int _LinkAnchorIn;
		private int _LinkAnchorOut;
		private int _NbLinksIn;
		private int _NbLinksOut;
		private int _NbStackLinksIn;
		private int _NbStackLinksOut;
		private int _MaxLinksIn;
		private int _MaxLinksOut;
		private System.Drawing.Color _LinkExternColor;
		private int _NbBoxesStack;
		private VSDiagram1 _Diagram;
		#endregion

		/// <summary>
		/// Initializes the VSDiagramBox object
		/// </summary>
		/// <param name="p_Diagram">Parent diagram</param>
		/// <param name="p_Key">Characters String reference</param>
		/// <param name="p_Level">Box's level</param>
		public VSDiagramBox(VSDiagram1 p_Diagram, string p_Key, int p_Level, int p_Id_Box)
		{
			// The counters start at zero and only the Inc methods raise them; no shown code lowers
			// them.
			_Diagram=p_Diagram;
			_Key=p_Key;
			_Id_Box=p_Id_Box;
			_Id_Box_StackHeader=0;
			_Level=p_Level;
			_Symetry=0;
			_LinkBreakHeight=0;
			_LinkAnchorIn=0;
			_LinkAnchorOut=0;
			_NbLinksIn=0;
			_NbLinksOut=0;
			_NbStackLinksIn=0;
			_NbStackLinksOut=0;
			_MaxLinksIn=0;
			_MaxLinksOut=0;
			_LinkExternColor=System.Drawing.Color.Black;
			_NbBoxesStack=0;
		}

		~VSDiagramBox()
		{}

		public string Key 
		{ get{ return _Key;}}

		public int Id_Box 
		{ get{ return _Id_Box;	}	}

		public int Id_Box_StackHeader 
		{ get{ return _Id_Box_StackHeader;	}	
		  set{ _Id_Box_StackHeader=value;	}	}

		public int NbLinksIn
		{ get{ return _NbLinksIn;}}

		public int NbLinksOut
		{ get{ return _NbLinksOut;}}

		public int NbStackLinksIn
		{ get{ return _NbStackLinksIn;}}

		public int NbStackLinksOut
		{ get{ return _NbStackLinksOut;}}

		public int NbBoxesStack
		{ get{ return _NbBoxesStack;}}

		public int MaxLinksIn
		{ 
			get
			{ return _MaxLinksIn;}
			set
			{ _MaxLinksIn=value;}
		}

		public int MaxLinksOut
		{
			get
			{ return _MaxLinksOut;}
			set
			{ _MaxLinksOut=value;}
		}

		public int Symetry
		{ 
			get{ return _Symetry;}
			set{ _Symetry=value;}  
		}
		
		public int LinkBreakHeight
		{ 
			get{ return _LinkBreakHeight;}
			set{ _LinkBreakHeight=value;}  
		}

		public int AnchorSpacingIn
		{ 
			get{ return _AnchorSpacingIn;}
			set{ _AnchorSpacingIn=value;}  
		}

		public int AnchorSpacingOut
		{ 
			get{ return _AnchorSpacingOut;}
			set{ _AnchorSpacingOut=value;}  
		}

		public int LinkAnchorIn
		{
			get{ return _LinkAnchorIn;} 
			set{ _LinkAnchorIn=value;}  
		}

		public int LinkAnchorOut
		{
			get{ return _LinkAnchorOut;}
			set{ _LinkAnchorOut=value;}  
		}

		public int Level
		{
			get{ return _Level;}
		}

		public System.Drawing.Color LinkExternColor
		{ 
			get{ return _LinkExternColor;			}
			set{ _LinkExternColor=value;			}
		}

		private void f_DrawLinkExtern_1Box(System.Drawing.Graphics g)
		{
			System.Drawing.Drawing2D.AdjustableArrowCap LinkArrow;
			System.Drawing.Pen LinkStyle;
			System.Drawing.Point P1,P2;
			int nbin,nbout;
			int _MargeInLR=0,_MargeOutLR=0;
			
			// Allowed links minus those already drawn as normal or stack links; for example
			// MaxLinksIn 5, NbLinksIn 2 and NbStackLinksIn 1 give nbin 2, so an incoming marker is
			// drawn. A zero or negative result means no marker on that side.
			nbin=_MaxLinksIn-_NbLinksIn-_NbStackLinksIn;
			nbout=_MaxLinksOut-_NbLinksOut-_NbStackLinksOut;
			if( (nbin<1) && (nbout<1) )
			{
				return;
			}
			
			LinkArrow = new System.Drawing.Drawing2D.AdjustableArrowCap(4,5);
			LinkStyle =new System.Drawing.Pen(_LinkExternColor,1);
			LinkStyle.CustomEndCap=LinkArrow;
			LinkStyle.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
			
			if(nbin>0)
			{
				// The inset from the box edge uses integer division; Width 120 with NbLinksIn 2
				// gives 120/3 = 40, then 40/2 = 20 pixels.
				_MargeInLR = this.Width / (_NbLinksIn+1)/2;
			}
			if(nbout>0)
			{
				_MargeOutLR = this.Width / (_NbLinksOut+1)/2;
				if (nbin >0 )
				{
					// When both sides have markers, both take the smaller inset so the incoming
					// and outgoing arrows line up on one vertical.
					_MargeInLR = System.Math.Min(_MargeInLR,_MargeOutLR);
					_MargeOutLR = _MargeInLR;
				}
			}
			if(nbin>0)
			{
				// A negative Symetry puts the markers near the left edge, and zero or positive
				// near the right edge. The incoming arrow runs from 20 px above the top edge down
				// to the box, with the arrowhead at the box.
				if (_Symetry<0)
				{
					P1=new System.Drawing.Point(this.X+_MargeInLR,this.Y-20);
					P2=new System.Drawing.Point(this.X+_MargeInLR,this.Y);
				}
				else
				{
					P1=new System.Drawing.Point(this.X+this.Width-_MargeInLR,this.Y-20);
					P2=new System.Drawing.Point(this.X+this.Width-_MargeInLR,this.Y);
				}
				g.DrawLine(LinkStyle,P1,P2);
			}
			if(nbout>0)
			{
				// The outgoing arrow starts at the bottom edge and points 20 px downward, on the
				// same side rule as the incoming one.
				if (_Symetry<0)
				{
					P1=new System.Drawing.Point(this.X+_MargeOutLR,this.Y+this.Height);
					P2=new System.Drawing.Point(this.X+_MargeOutLR,this.Y+this.Height+20);
				}
				else
				{
					P1=new System.Drawing.Point(this.X+this.Width-_MargeOutLR,this.Y+this.Height);
					P2=new System.Drawing.Point(this.X+this.Width-_MargeOutLR,this.Y+this.Height+20);
				}
				g.DrawLine(LinkStyle,P1,P2);
			}
		}

		private void f_DrawLinkExtern_Stack(System.Drawing.Graphics g)
		{
			System.Drawing.Drawing2D.AdjustableArrowCap LinkArrow;
			System.Drawing.Pen LinkStyle;
			System.Drawing.Point[] Points={new System.Drawing.Point(0,0),new System.Drawing.Point(0,0),new System.Drawing.Point(0,0)};
			int nbin,nbout;
			
			nbin=_MaxLinksIn-_NbLinksIn-_NbStackLinksIn;
			nbout=_MaxLinksOut-_NbLinksOut-_NbStackLinksOut;
			if( (nbin<1) && (nbout<1) )
			{
				return;
			}
			
			LinkArrow = new System.Drawing.Drawing2D.AdjustableArrowCap(3,4);
			LinkStyle =new System.Drawing.Pen(_LinkExternColor,1);
			LinkStyle.CustomEndCap=LinkArrow;
			LinkStyle.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
			
			// In stack style the incoming marker is an elbow: from 12 px left of and 3 px above
			// the box, down to half the box height, then right to the left edge.
			if(nbin>0)
			{
				Points[0].X=this.X-12;
				Points[0].Y=this.Y-3;
				Points[1].X=Points[0].X;
				Points[1].Y=this.Y+this.Height/2;
				Points[2].X=this.X;
				Points[2].Y=Points[1].Y;
				g.DrawLines(LinkStyle,Points);
			}
			if(nbout>0)
			{
				// The outgoing elbow leaves the right edge at mid-height, goes 8 px right, then
				// down to 3 px below the bottom.
				Points[0].X=this.Rect.Right;
				Points[0].Y=this.Y+this.Height/2;
				Points[1].X=this.Rect.Right+8;
				Points[1].Y=Points[0].Y;
				Points[2].X=Points[1].X;
				Points[2].Y=this.Rect.Bottom+3;
				g.DrawLines(LinkStyle,Points);
			}
		}

		public override void Draw(System.Drawing.Graphics g)
		{
			base.Draw(g);
			// Level 1 boxes never get external-link markers.
			if(_Level!=1)
			{
				if(_Diagram.StackExists)
				{
					this.f_DrawLinkExtern_Stack(g);
				}
				else
				{
					this.f_DrawLinkExtern_1Box(g);
				}
			}
		}

		/// <summary>
		/// Each call adds one to the count that both marker routines subtract from the matching
		/// maximum.
		/// </summary>
		public void IncLinksIn()
		{
			_NbLinksIn++;
		}

		public void IncLinksOut()
		{
			_NbLinksOut++;
		}

		public void IncStackLinksIn()
		{
			_NbStackLinksIn++;
		}

		public void IncStackLinksOut()
		{
			_NbStackLinksOut++;
		}

		public void IncBoxesStack()
		{
			_NbBoxesStack++;
		}
	}
}
