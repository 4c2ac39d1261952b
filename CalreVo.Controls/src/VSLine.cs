using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	/// <summary>
	/// Description résumée de VSLine.
	/// </summary>
	public class VSLine : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label _lbl_Text;
		private System.Windows.Forms.Orientation _Orientation;
		private System.Drawing.Pen _Stylo = new System.Drawing.Pen(System.Drawing.Color.Black);
		private int _Epaisseur = 1;
		private VSLine_STYLE _Style = VSLine_STYLE.VSLine_SUNKENHORIZ;
		
		#region "Constructeur"

		public VSLine()
		{
			// Cet appel est requis par le Concepteur de composants Windows.Forms.
			InitializeComponent();

			this.TabStop=false;
			this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw,true);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Composant Concepteur
		internal virtual System.Windows.Forms.Label lbl_Text
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return _lbl_Text;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lbl_Text = value;
			}
		}

		// REMARQUE : la procédure suivante est requise par le Concepteur de composants Windows.Forms
		// Elle peut être modifiée en utilisant le Concepteur de composants Windows.Forms.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this._lbl_Text = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//lbl_Text
			//
			this._lbl_Text.Anchor = AnchorStyles.Left;
			this._lbl_Text.AutoSize = true;
			this._lbl_Text.Name = "_lbl_Text";
			this._lbl_Text.Size = new System.Drawing.Size(33, 13);
			this._lbl_Text.TabIndex = 0;
			this._lbl_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//VSLine
			//
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this._lbl_Text});
			this.Name = "VSLine";
			this.ResumeLayout(false);
		}

		#endregion

		#region "Propriétés"
		/// <summary>
		/// Modifie ou retourne l'ébaisseur du trait
		/// </summary>
		/// <value>Epaisseur du trait ( > 0 )</value>
		[System.ComponentModel.DefaultValue(1),
		System.ComponentModel.Description("Epaisseur de la ligne"),
		System.ComponentModel.Category("Ligne")]
		public int Epaisseur
		{
			get
			{
				return _Epaisseur;
			}
			set
			{
				_Epaisseur = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Modifie ou retourne le style de trait
		/// </summary>
		/// <value>Style du trait. Le style peut être la couleur du texte définie pour le composant VSLine ou bien une couleur 3D</value>
		[System.ComponentModel.DefaultValue(typeof(CalreVo.Controls.VSLine.VSLine_STYLE), "VSLine_SUNKENHORIZ"),
		System.ComponentModel.Description("Style"),
		System.ComponentModel.Category("Ligne")]
		public CalreVo.Controls.VSLine.VSLine_STYLE Style
		{
			get
			{
				return _Style;
			}
			set
			{
				_Style = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Modifie ou retourne l'orientation de la ligne : horizontale ou verticale.
		/// </summary>
		/// <value>Horizontal : la ligne est horizontale, Vertical : la ligne est verticale</value>
		[System.ComponentModel.DefaultValue(typeof(System.Windows.Forms.Orientation), "Horizontal"),
		System.ComponentModel.Description("Orientation"),
		System.ComponentModel.Category("Ligne")]
		public System.Windows.Forms.Orientation Orientation
		{
			get
			{
				return _Orientation;
			}
			set
			{
				_Orientation = value;
				this.Invalidate();
			}
		}

		#endregion "Propriétés"


		[System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.DefaultValue("")]
		public override string Text
		{
			get
			{
				return lbl_Text.Text ;
			}
			set
			{
				lbl_Text.Text = value;
				this.Invalidate();
			}
		}	//end Text


		protected override void OnPaint(System.Windows.Forms.PaintEventArgs p_pe)
		{
			base.OnPaint(p_pe);

			// Il faut gérer l'orientation :
			// - lbl_Text.Visible
			// - lbl_Text.Top
			//
			// Attention au dock !!!
			// Si le dock vaut None on teste this.width et this.height
			// Sinon on teste this.width et this.height moins this.Padding
			short dc;
			int w;
			int h;
			// When docked, the right and bottom padding are kept clear of the line.
			if(this.Dock == System.Windows.Forms.DockStyle.None)
			{
				w = this.Width;
				h = this.Height;
			}
			else
			{
				w = this.Width - this.Padding.Right;
				h = this.Height - this.Padding.Bottom;
			}
			// The caption is shown only for horizontal lines.
			this.lbl_Text.Visible = (this._Orientation == System.Windows.Forms.Orientation.Horizontal);
            this.lbl_Text.Top = ((this.Height / 2) - (this.lbl_Text.Height / 2));
			this._Stylo.Width = this._Epaisseur;
			// A 3D line is a white highlight drawn first, then a darker line offset by dc pixels
			// over it.
			if (this._Style == VSLine_STYLE.VSLine_SUNKENHORIZ | this._Style == VSLine_STYLE.Color3D) {
				this._Stylo.Color = System.Drawing.Color.White;
                // The highlight offset is 1 pixel for widths below 3 and 2 pixels otherwise.
                dc = (this._Epaisseur < 3 ? (short)1 : (short)2);
				if (this._Orientation == System.Windows.Forms.Orientation.Horizontal) {
					// The horizontal line starts after the caption so text and line do not
					// overlap.
					p_pe.Graphics.DrawLine(this._Stylo, (this.lbl_Text.Width + 2), (this.Height/2) + dc, w, (this.Height/2) + dc);
				} else {
					p_pe.Graphics.DrawLine(this._Stylo, (this.Width / 2) + dc, 2, (this.Width/2)+dc, (h));
				}

				// VSLine_SUNKENHORIZ uses dark gray for the main line; Color3D uses the control ForeColor.
				if (this._Style == VSLine_STYLE.VSLine_SUNKENHORIZ) {
					this._Stylo.Color = System.Drawing.Color.DarkGray;
				} else {
					this._Stylo.Color = this.ForeColor;
				}
				if (this._Orientation == System.Windows.Forms.Orientation.Horizontal) {
					p_pe.Graphics.DrawLine(this._Stylo, this.lbl_Text.Width, this.Height / 2, w-2, this.Height/2);
				} else {
					p_pe.Graphics.DrawLine(this._Stylo,this.Width/2,0,this.Width/2,h-2);
				}
			} else
			{
				this._Stylo.Color = this.ForeColor;
				if (this._Orientation == System.Windows.Forms.Orientation.Horizontal) {
					p_pe.Graphics.DrawLine(this._Stylo, this.lbl_Text.Width, this.Height/2, w, this.Height/2);
				} else {
					p_pe.Graphics.DrawLine(this._Stylo, this.Width/2, 0, this.Width/2, h);
				}
			}
		}
		
		public enum VSLine_STYLE : byte
		{
			/// <summary>
			/// Full coloured line
			/// </summary>
			SingleLine = 0,
			/// <summary>
			/// 3D Coloured line
			/// </summary>
			Color3D = 1,
			/// <summary>
			/// 3D Gray line
			/// </summary>
			VSLine_SUNKENHORIZ = 2
		}
	}
}
