namespace Calrevo.Controls
{
	partial class VSScriptEditor
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSScriptEditor));
			this.split_Main = new System.Windows.Forms.SplitContainer();
			this.split_Left = new System.Windows.Forms.SplitContainer();
			this.txt_Editor = new FastColoredTextBoxNS.FastColoredTextBox();
			this.txt_Result = new FastColoredTextBoxNS.FastColoredTextBox();
			this.tvw_Explorer = new System.Windows.Forms.TreeView();
			this.iml_Treeview = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			((System.ComponentModel.ISupportInitialize)(this.split_Main)).BeginInit();
			this.split_Main.Panel1.SuspendLayout();
			this.split_Main.Panel2.SuspendLayout();
			this.split_Main.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.split_Left)).BeginInit();
			this.split_Left.Panel1.SuspendLayout();
			this.split_Left.Panel2.SuspendLayout();
			this.split_Left.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Editor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Result)).BeginInit();
			this.SuspendLayout();
			// 
			// split_Main
			// 
			this.split_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.split_Main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.split_Main.Location = new System.Drawing.Point(0, 0);
			this.split_Main.Name = "split_Main";
			// 
			// split_Main.Panel1
			// 
			this.split_Main.Panel1.Controls.Add(this.split_Left);
			this.split_Main.Panel1MinSize = 100;
			// 
			// split_Main.Panel2
			// 
			this.split_Main.Panel2.Controls.Add(this.tvw_Explorer);
			this.split_Main.Panel2MinSize = 100;
			this.split_Main.Size = new System.Drawing.Size(610, 411);
			this.split_Main.SplitterDistance = 365;
			this.split_Main.SplitterWidth = 6;
			this.split_Main.TabIndex = 0;
			this.split_Main.Resize += new System.EventHandler(this.split_Main_Resize);
			// 
			// split_Left
			// 
			this.split_Left.Dock = System.Windows.Forms.DockStyle.Fill;
			this.split_Left.Location = new System.Drawing.Point(0, 0);
			this.split_Left.Name = "split_Left";
			this.split_Left.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// split_Left.Panel1
			// 
			this.split_Left.Panel1.Controls.Add(this.txt_Editor);
			this.split_Left.Panel1MinSize = 100;
			// 
			// split_Left.Panel2
			// 
			this.split_Left.Panel2.Controls.Add(this.txt_Result);
			this.split_Left.Size = new System.Drawing.Size(365, 411);
			this.split_Left.SplitterDistance = 269;
			this.split_Left.SplitterWidth = 6;
			this.split_Left.TabIndex = 1;
			// 
			// txt_Editor
			// 
			this.txt_Editor.AutoCompleteBracketsList = new char[] { '(', ')', '{', '}', '[', ']', '"', '"', '\'', '\'' };
			this.txt_Editor.AutoIndentCharsPatterns = "\n^\\s*[\\w\\.\\(\\)]+\\s*(?<range>=)\\s*(?<range>.+)\n";
			this.txt_Editor.AutoScrollMinSize = new System.Drawing.Size(0, 15);
			this.txt_Editor.BackBrush = null;
			this.txt_Editor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_Editor.CharHeight = 15;
			this.txt_Editor.CharWidth = 7;
			this.txt_Editor.CommentPrefix = "'";
			this.txt_Editor.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txt_Editor.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
			this.txt_Editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_Editor.Font = new System.Drawing.Font("Consolas", 9.75F);
			this.txt_Editor.IsReplaceMode = false;
			this.txt_Editor.LeftBracket = '(';
			this.txt_Editor.Location = new System.Drawing.Point(0, 0);
			this.txt_Editor.Name = "txt_Editor";
			this.txt_Editor.Paddings = new System.Windows.Forms.Padding(0);
			this.txt_Editor.RightBracket = ')';
			this.txt_Editor.SelectionColor = System.Drawing.Color.FromArgb(60, 0, 0, 255);
			this.txt_Editor.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("txt_Editor.ServiceColors")));
			this.txt_Editor.Size = new System.Drawing.Size(365, 269);
			this.txt_Editor.TabIndex = 0;
			this.txt_Editor.Text = "fastColoredTextBox1";
			this.txt_Editor.WordWrap = true;
			this.txt_Editor.Zoom = 100;
			this.txt_Editor.DragDrop += new System.Windows.Forms.DragEventHandler(this.txt_Editor_DragDrop);
			this.txt_Editor.DragEnter += new System.Windows.Forms.DragEventHandler(this.txt_Editor_DragEnter);
			this.txt_Editor.DragOver += new System.Windows.Forms.DragEventHandler(this.txt_Editor_DragOver);
			this.txt_Editor.TextChangedDelayed += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.txt_Editor_TextChangedDelayed);
			// 
			// txt_Result
			// 
			this.txt_Result.AutoCompleteBracketsList = new char[] { '(', ')', '{', '}', '[', ']', '"', '"', '\'', '\'' };
			this.txt_Result.AutoIndentCharsPatterns = "\n^\\s*[\\w\\.\\(\\)]+\\s*(?<range>=)\\s*(?<range>.+)\n";
			this.txt_Result.AutoScrollMinSize = new System.Drawing.Size(0, 15);
			this.txt_Result.BackBrush = null;
			this.txt_Result.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txt_Result.CharHeight = 15;
			this.txt_Result.CharWidth = 7;
			this.txt_Result.CommentPrefix = "'";
			this.txt_Result.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.txt_Result.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
			this.txt_Result.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txt_Result.Font = new System.Drawing.Font("Consolas", 9.75F);
			this.txt_Result.IsReplaceMode = false;
			this.txt_Result.LeftBracket = '(';
			this.txt_Result.Location = new System.Drawing.Point(0, 0);
			this.txt_Result.Name = "txt_Result";
			this.txt_Result.Paddings = new System.Windows.Forms.Padding(0);
			this.txt_Result.ReadOnly = true;
			this.txt_Result.RightBracket = ')';
			this.txt_Result.SelectionColor = System.Drawing.Color.FromArgb(60, 0, 0, 255);
			this.txt_Result.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("txt_Result.ServiceColors")));
			this.txt_Result.ShowLineNumbers = false;
			this.txt_Result.Size = new System.Drawing.Size(365, 136);
			this.txt_Result.TabIndex = 1;
			this.txt_Result.Text = "fastColoredTextBox2";
			this.txt_Result.WordWrap = true;
			this.txt_Result.Zoom = 100;
			// 
			// tvw_Explorer
			// 
			this.tvw_Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvw_Explorer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tvw_Explorer.ImageIndex = 0;
			this.tvw_Explorer.ImageList = this.iml_Treeview;
			this.tvw_Explorer.Location = new System.Drawing.Point(0, 0);
			this.tvw_Explorer.Name = "tvw_Explorer";
			this.tvw_Explorer.SelectedImageIndex = 0;
			this.tvw_Explorer.ShowLines = false;
			this.tvw_Explorer.ShowNodeToolTips = true;
			this.tvw_Explorer.Size = new System.Drawing.Size(239, 411);
			this.tvw_Explorer.TabIndex = 1;
			this.tvw_Explorer.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvw_Explorer_ItemDrag);
			this.tvw_Explorer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvw_Explorer_NodeMouseDoubleClick);
			this.tvw_Explorer.DragOver += new System.Windows.Forms.DragEventHandler(this.tvw_Explorer_DragOver);
			// 
			// iml_Treeview
			// 
			this.iml_Treeview.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.iml_Treeview.ImageSize = new System.Drawing.Size(16, 16);
			this.iml_Treeview.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 411);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(610, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Text = "bar_Status";
			// 
			// VSScriptEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.split_Main);
			this.Controls.Add(this.statusStrip1);
			this.Name = "VSScriptEditor";
			this.Size = new System.Drawing.Size(610, 433);
			this.split_Main.Panel1.ResumeLayout(false);
			this.split_Main.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.split_Main)).EndInit();
			this.split_Main.ResumeLayout(false);
			this.split_Left.Panel1.ResumeLayout(false);
			this.split_Left.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.split_Left)).EndInit();
			this.split_Left.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txt_Editor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Result)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.SplitContainer split_Main;
		private System.Windows.Forms.TreeView tvw_Explorer;
		private FastColoredTextBoxNS.FastColoredTextBox txt_Editor;
		private System.Windows.Forms.ImageList iml_Treeview;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.SplitContainer split_Left;
		private FastColoredTextBoxNS.FastColoredTextBox txt_Result;
	}
}
