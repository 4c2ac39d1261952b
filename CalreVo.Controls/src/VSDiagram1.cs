/*
 * Draws a layered diagram of boxes joined by links: one central box, boxes above and below it on
 * two or three levels, and optional stacks of extra boxes piled on a header box for each relation.
 * Callers set NbLevels and SetMaxRelation, then add the central box, the other boxes and the links
 * through the Add methods. Those methods file everything in four sorted lists keyed by text and
 * mark the layout stale. The next paint or Print runs f_SetBounds, which sizes and centers the
 * control, places the boxes level by level in key order, and then hands over to a link-routing
 * method that fixes anchor and bend points. Mouse presses hit-test level boxes, stack boxes and
 * links in that order, update the selection and raise the click events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace CalreVo.Controls
{
   public class VSDiagram1 : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Handler for DiagramClick. It carries no sender or arguments, so subscribers learn only
      /// that a press landed outside every box and link, or that ClickInDiagram was called.
      /// </summary>
      public delegate void DiagramClickEventHandler();

      /// <summary>
      /// Component container created in InitializeComponent and disposed in Dispose; nothing else
      /// in this class adds to it.
      /// </summary>
      private IContainer components;

      /// <summary>
      /// Lines of text in the central box and in every other box. f_SetBounds turns each count into
      /// a pixel height of lines * (Font.Height + 2) + 3.
      /// </summary>
      private int _CentralBoxLines;
      private int _BoxLines;
      private int _BoxWidth;
      /// <summary>
      /// Gap between boxes on the widest level only; narrower levels spread their boxes evenly
      /// across the control instead (see f_SetBounds).
      /// </summary>
      private int _BoxSpacing;
      private StringAlignment _BoxTextAlignment;
      private int _LevelSpacing;
      private int _StackSpacing;
      private int _VerticalMargin;
      private int _HorizontalMargin;
      private int _BoxTopMargin;
      private Color _BoxBackColor;
      private Color _BoxBorderColor;
      private Color _LinkColor;
      private Color _LinkExternColor;
      private Color _LinkLabelBackColor;
      private Color _LinkLabelForeColor;
      private Color _LinkLabelBorderColor;
      private bool _LinkLabelVisible;
      private int _LinkLabelWidth;
      private int _LinkLabelHeight;
      private bool _LinkLabelOnArrow;
      private bool _LinkSelectable;
      /// <summary>
      /// Extra vertical room added to each gap between levels and to every bend height when links
      /// are routed.
      /// </summary>
      private int _ArrowHeight;
      private ImageList _ImageList;

      /// <summary>
      /// Number of levels, 2 or 3. The central box sits on level NbLevels - 2, so level 0 with two
      /// levels and level 1 with three. Top boxes are level 0 and bottom boxes are level NbLevels -
      /// 1.
      /// </summary>
      private int _NbLevels;
      /// <summary>
      /// Pixel height of one box on each level, rebuilt by f_SetBounds; null until the first
      /// layout.
      /// </summary>
      private int[] _BoxHeight;
      /// <summary>
      /// Layout-valid flag. Geometry setters and every Add method clear it, and OnPaint and Print
      /// rerun f_SetBounds while it is false.
      /// </summary>
      private bool _BoundsOK;

      /// <summary>
      /// Id of the central box, or -1 while none exists; link methods return null until it is set.
      /// </summary>
      private int _Id_CentralBox;

      private bool _StackExists;

      /// <summary>
      /// Indexed by relation id from 0 to _Max_Relation. Each slot holds the id of the box that
      /// heads the top or bottom stack for that relation, and 0 means no header yet. SetMaxRelation
      /// sizes these arrays.
      /// </summary>
      private int[] _StackTopHeader;
      private int[] _StackBottomHeader;

      /// <summary>
      /// Highest relation id the header arrays are sized for. At -1 every relation id of 0 or more
      /// is treated as unstacked.
      /// </summary>
      private int _Max_Relation;

      /// <summary>
      /// Level boxes, keyed by f_Format_Key_Box. Enumeration follows key order, which sets
      /// left-to-right placement in f_SetBounds, anchor order in link routing and hit-test
      /// priority. Ids therefore order as text, not as numbers.
      /// </summary>
      private SortedList _Boxes = new SortedList();
      /// <summary>
      /// Boxes piled over or under a header box. They are positioned from their header and are not
      /// counted among the level boxes.
      /// </summary>
      private SortedList _StackBoxes = new SortedList();
      /// <summary>
      /// Links that are drawn and hit-tested, keyed by f_Format_Key_Link. _StackLinks holds the
      /// links to stacked boxes, and apart from f_AddStackLink only GetLink reads it.
      /// </summary>
      private SortedList _Links = new SortedList();
      private SortedList _StackLinks = new SortedList();

      /// <summary>
      /// Hidden on every mouse press.
      /// </summary>
      private ToolTip _ToolTip = new ToolTip();

      public VSDiagram1()
      {
         InitializeComponent();
         InitializeProperties();
      }

      protected override void Dispose(bool disposing)
      {
         // Only owned components are released, and only on an explicit Dispose, not during
         // finalization.
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      [System.Diagnostics.DebuggerStepThrough()]
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      /// <summary>
      /// Sets every default to the value declared in the matching DefaultValue attribute below, so
      /// designer-serialized values and runtime defaults agree.
      /// </summary>
      private void InitializeProperties()
      {
         // With user painting, AllPaintingInWmPaint and DoubleBuffer, OnPaint is the only drawing
         // path and each paint is rendered off-screen before it reaches the screen.
         this.SetStyle(ControlStyles.UserPaint |
                       ControlStyles.AllPaintingInWmPaint |
                       ControlStyles.DoubleBuffer, true);

         _NbLevels = 3;
         _CentralBoxLines = 3;
         _BoxLines = 3;
         _BoxWidth = 150;
         _BoxSpacing = 30;
         _LevelSpacing = 50;
         _StackSpacing = 2;
         _VerticalMargin = 50;
         _HorizontalMargin = 50;
         _BoxTextAlignment = StringAlignment.Near;
         _BoxBackColor = Color.White;
         _BoxBorderColor = Color.Black;
         _LinkColor = Color.Black;
         _LinkLabelForeColor = Color.Black;
         _LinkLabelBackColor = Color.White;
         _LinkLabelBorderColor = Color.White;
         _LinkLabelVisible = true;
         _LinkLabelWidth = 30;
         _LinkLabelHeight = 18;
         _LinkLabelOnArrow = false;
         _LinkSelectable = true;
         _ArrowHeight = 0;
         _ImageList = null;

         _StackExists = false;

         // No layout exists yet and no central box, so the first paint runs f_SetBounds.
         _BoundsOK = false;
         _Id_CentralBox = -1;

         // With _Max_Relation at -1 and empty header arrays, stack requests are filed as plain
         // boxes until SetMaxRelation is called.
         _Max_Relation = -1;

         _StackTopHeader = new int[0];
         _StackBottomHeader = new int[0];
      }

      ~VSDiagram1()
      {
      }

      /// <summary>
      /// Values other than 2 or 3 are ignored without error. Existing boxes keep the level numbers
      /// they were given when added, while f_SetBounds sizes its per-level arrays from this value.
      /// </summary>
      [Category("Diagram"), DefaultValue(3), Description("Nombre de niveaux (2 ou 3).")]
      public int NbLevels
      {
         get
         {
            return _NbLevels;
         }

         set
         {
            if (value >= 2 && value <= 3)
            {
               _NbLevels = value;
               _BoundsOK = false;
            }
         }
      }

      /// <summary>
      /// Setters that change geometry only clear _BoundsOK and do not repaint, so the new value
      /// shows at the next paint or Print.
      /// </summary>
      [Category("Diagram"), DefaultValue(30), Description("Espacement horizontal minimal entre 2 boites.")]
      public int BoxSpacing
      {
         get
         {
            return _BoxSpacing;
         }

         set
         {
            _BoxSpacing = value;
            _BoundsOK = false;
         }
      }

      [Category("Diagram"), DefaultValue(50), Description("Espacement vertical entre 2 niveaux.")]
      public int LevelSpacing
      {
         get
         {
            return _LevelSpacing;
         }

         set
         {
            _LevelSpacing = value;
            _BoundsOK = false;
         }
      }

      [Category("Diagram"), DefaultValue(0), Description("Hauteur des flêches (les liens entre 'LevelSpacing' et les boites).")]
      public int ArrowHeight
      {
         get
         {
            return _ArrowHeight;
         }

         set
         {
            _ArrowHeight = value;
         }
      }

      [Category("Diagram"), DefaultValue(2), Description("Espacement vertical entre 2 boites empilées.")]
      public int StackSpacing
      {
         get
         {
            return _StackSpacing;
         }

         set
         {
            _StackSpacing = value;
         }
      }

      [Category("Diagram"), DefaultValue(50), Description("Marge en haut et en bas du diagramme.")]
      public int VerticalMargin
      {
         get
         {
            return _VerticalMargin;
         }

         set
         {
            _VerticalMargin = value;
            _BoundsOK = false;
         }
      }

      [Category("Diagram"), DefaultValue(50), Description("Marge à gauche et à droite du diagramme.")]
      public int HorizontalMargin
      {
         get
         {
            return _HorizontalMargin;
         }

         set
         {
            _HorizontalMargin = value;
            _BoundsOK = false;
         }
      }

      [Category("Diagram"), DefaultValue(typeof(ImageList), null), Description("Le contrôle ImageList associé.")]
      public ImageList ImageList
      {
         get
         {
            return _ImageList;
         }

         set
         {
            _ImageList = value;
         }
      }

      /// <summary>
      /// Accepts 1 to 5 and ignores anything else. The single &amp; evaluates both comparisons,
      /// which gives the same result as &amp;&amp; here.
      /// </summary>
      [Category("Box"), DefaultValue(3), Description("Nombre de lignes de textes dans la boite centrale.")]
      public int CentralBoxLines
      {
         get
         {
            return _CentralBoxLines;
         }

         set
         {
            if (value > 0 & value < 6)
            {
               _CentralBoxLines = value;
               _BoundsOK = false;
            }
         }
      }

      [Category("Box"), DefaultValue(3), Description("Nombre de lignes de textes dans les boites périphériques.")]
      public int BoxLines
      {
         get
         {
            return _BoxLines;
         }

         set
         {
            if (value > 0 & value < 6)
            {
               _BoxLines = value;
               _BoundsOK = false;
            }
         }
      }

      /// <summary>
      /// Returns the internal array itself, indexed by level, and null before the first layout.
      /// Writes through it last until the next f_SetBounds.
      /// </summary>
      [Browsable(false)]
      public int[] BoxHeight
      {
         get
         {
            return _BoxHeight;
         }
      }

      [Category("Box"), DefaultValue(150), Description("Largeur d'une boite.")]
      public int BoxWidth
      {
         get
         {
            return _BoxWidth;
         }

         set
         {
            _BoxWidth = value;
            _BoundsOK = false;
         }
      }

      [Category("Box"), DefaultValue(typeof(Color), "White"), Description("Couleur de fond des boites.")]
      public Color BoxBackColor
      {
         get
         {
            return _BoxBackColor;
         }

         set
         {
            _BoxBackColor = value;
         }
      }

      [Category("Box"), DefaultValue(typeof(Color), "Black"), Description("Couleur de bordure des boites.")]
      public Color BoxBorderColor
      {
         get
         {
            return _BoxBorderColor;
         }

         set
         {
            _BoxBorderColor = value;
         }
      }

      [Category("Box"), DefaultValue(typeof(StringAlignment), "Near"), Description("Alignement des lignes de texte dans les boites.")]
      public StringAlignment BoxTextAlignment
      {
         get
         {
            return _BoxTextAlignment;
         }

         set
         {
            _BoxTextAlignment = value;
         }
      }

      [Category("Link"), DefaultValue(30), Description("Largeur d'une étiquette de lien.")]
      public int LinkLabelWidth
      {
         get
         {
            return _LinkLabelWidth;
         }

         set
         {
            _LinkLabelWidth = value;
         }
      }

      [Category("Link"), DefaultValue(18), Description("Hauteur d'une étiquette de lien.")]
      public int LinkLabelHeight
      {
         get
         {
            return _LinkLabelHeight;
         }

         set
         {
            _LinkLabelHeight = value;
         }
      }

      [Category("Link"), DefaultValue(true), Description("Indique si les étiquettes de lien sont visibles.")]
      public bool LinkLabelVisible
      {
         get
         {
            return _LinkLabelVisible;
         }

         set
         {
            _LinkLabelVisible = value;
         }
      }

      [Category("Link"), DefaultValue(false), Description("Indique si les étiquettes sont affichées par dessus les flêches.")]
      public bool LinkLabelOnArrow
      {
         get
         {
            return _LinkLabelOnArrow;
         }

         set
         {
            _LinkLabelOnArrow = value;
         }
      }

      [Category("Link"), DefaultValue(typeof(Color), "Black"), Description("Couleur de texte des étiquettes de lien.")]
      public Color LinkLabelForeColor
      {
         get
         {
            return _LinkLabelForeColor;
         }

         set
         {
            _LinkLabelForeColor = value;
         }
      }

      [Category("Link"), DefaultValue(typeof(Color), "White"), Description("Couleur de fond des étiquettes de lien.")]
      public Color LinkLabelBackColor
      {
         get
         {
            return _LinkLabelBackColor;
         }

         set
         {
            _LinkLabelBackColor = value;
         }
      }

      [Category("Link"), DefaultValue(typeof(Color), "White"), Description("Couleur de bordure des étiquettes de lien.")]
      public Color LinkLabelBorderColor
      {
         get
         {
            return _LinkLabelBorderColor;
         }

         set
         {
            _LinkLabelBorderColor = value;
         }
      }

      [Category("Link"), DefaultValue(true), Description("Indique si les liens sont sélectionnables.")]
      public bool LinkSelectable
      {
         get
         {
            return _LinkSelectable;
         }

         set
         {
            _LinkSelectable = value;
         }
      }

      /// <summary>
      /// Read-only; f_AddStackBox sets it to true once a stack box has been added.
      /// </summary>
      public bool StackExists
      {
         get
         {
            return _StackExists;
         }
      }

      /// <summary>
      /// Recomputes the whole layout: per-level box heights, the control's size and its position in
      /// the parent, each box rectangle with its symmetry, bend height and anchor spacing, the
      /// stack box rectangles, and finally the link points. Routing comes last because it reads the
      /// values set here.
      /// </summary>
      private void f_SetBounds()
      {
         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();

         _BoxHeight = new int[_NbLevels];

         VSDiagramBox __Box;
         VSDiagramBox __StackBox;

         int __x;
         int __Max_Nb = 0;
         int __Top;

         // Per-level scratch arrays: box count, gap, bend step, next left edge, deepest stack, top
         // y, running symmetry, and whether the count is even.
         int[] __BoxesLevel = new int[_NbLevels];
         int[] __d = new int[_NbLevels];
         int[] __BreakHeight = new int[_NbLevels];
         int[] __GetLeft = new int[_NbLevels];
         int[] __LevelMaxBoxesStack = new int[_NbLevels];

         int[] __LevelTop = new int[_NbLevels];
         int[] __Symetry = new int[_NbLevels];
         bool[] __LevelBoxesEven = new bool[_NbLevels];
         int __BoxesStackMaxHeight;

         for (int i = 0, loopTo = _NbLevels - 1; i <= loopTo; i++)
         {
            __BoxesLevel[i] = 0;
            __LevelMaxBoxesStack[i] = 0;

            __d[i] = 0;
            __BreakHeight[i] = 0;
            __LevelTop[i] = 0;
            __GetLeft[i] = 0;
            __LevelBoxesEven[i] = false;
            __Symetry[i] = 0;
         }

         __Max_Nb = 0;
         __BoxesStackMaxHeight = 0;

         // The central line count goes to the central level, which is 0 with two levels and 1 with
         // three. Example: Font.Height 13 and 3 lines give 3 * 15 + 3 = 48 pixels.
         if (_NbLevels == 2)
         {
            _BoxHeight[0] = _CentralBoxLines * (this.Font.Height + 2) + 3;
            _BoxHeight[1] = _BoxLines * (this.Font.Height + 2) + 3;
         }
         else
         {
            _BoxHeight[0] = _BoxLines * (this.Font.Height + 2) + 3;
            _BoxHeight[1] = _CentralBoxLines * (this.Font.Height + 2) + 3;
            _BoxHeight[2] = _BoxLines * (this.Font.Height + 2) + 3;
         }

         // Counts boxes per level and records the deepest stack on each level. Only level boxes
         // are counted; stack boxes show up through their header's NbBoxesStack.
         while (__Enum.MoveNext())
         {
            __Box = (VSDiagramBox)__Enum.Value;
            __BoxesLevel[__Box.Level]++;
            if (__Box.NbBoxesStack > __LevelMaxBoxesStack[__Box.Level])
               __LevelMaxBoxesStack[__Box.Level] = __Box.NbBoxesStack;
         }

         for (int i = 0, loopTo1 = _NbLevels - 1; i <= loopTo1; i++)
         {
            if (__BoxesLevel[i] > __Max_Nb)
               __Max_Nb = __BoxesLevel[i];

            // Even test: a count of 3 gives 1.5 from the double division against 1 from the
            // integer division, so it is odd; 4 gives 2 and 2, so it is even.
            if (__BoxesLevel[i] / 2d == __BoxesLevel[i] / 2)
               __LevelBoxesEven[i] = true;

            // Each level adds its box height plus room for its deepest stack. With height 48,
            // StackSpacing 2 and a stack of 2, that is 48 + 50 * 2 = 148.
            __BoxesStackMaxHeight += _BoxHeight[i] + (_BoxHeight[i] + _StackSpacing) * __LevelMaxBoxesStack[i];
         }

         // Example with three levels of height 48, no stacks, LevelSpacing 50, ArrowHeight 0 and
         // margin 50: 144 + 2 * 50 + 100 = 344.
         this.Height = __BoxesStackMaxHeight + (_NbLevels - 1) * (_LevelSpacing + _ArrowHeight) + 2 * _VerticalMargin;

         // Width comes from the widest level. Four boxes of 150 with spacing 30 and margins of 50
         // give 600 + 90 + 100 = 790. With no boxes, only the two margins remain.
         if (__Max_Nb == 0)
            this.Width = 2 * _HorizontalMargin;
         else
            this.Width = __Max_Nb * _BoxWidth + (__Max_Nb - 1) * _BoxSpacing + 2 * _HorizontalMargin;

         // Centers the control in its parent when the parent is larger, otherwise pins it to the
         // left or top edge.
         if (this.Parent != null)
         {
            if (this.Parent.Width > this.Width)
               this.Left = (this.Parent.Width - this.Width) / 2;
            else
               this.Left = 0;

            if (this.Parent.Height > this.Height)
               this.Top = (this.Parent.Height - this.Height) / 2;
            else
               this.Top = 0;
         }

         // Level 0 stacks grow upward, so the first level starts below the room its deepest stack
         // needs.
         __Top = _VerticalMargin + (_BoxHeight[0] + _StackSpacing) * __LevelMaxBoxesStack[0];

         for (int i = 0, loopTo2 = _NbLevels - 1; i <= loopTo2; i++)
         {
            // The widest level uses BoxSpacing and the margin. Other levels split the leftover
            // width into equal gaps that include both edges: width 790 with two boxes gives (790 -
            // 300) / 3 = 163, so the boxes start at 163 and 476. An empty level divides by 1.
            if (__BoxesLevel[i] == __Max_Nb)
            {
               __d[i] = _BoxSpacing;
               __GetLeft[i] = _HorizontalMargin;
            }
            else
            {
               __d[i] = (this.Width - __BoxesLevel[i] * _BoxWidth) / (__BoxesLevel[i] + 1);
               __GetLeft[i] = __d[i];
            }

            __LevelTop[i] = __Top;
            // Symmetry starts at minus half the count and rises across the level: 4 boxes get -2,
            // -1, 1, 2 and 3 boxes get -1, 0, 1, so only an odd level has a middle box at 0. The
            // bend step divides LevelSpacing by half the count plus one, e.g. 50 / 3 = 16 for four
            // boxes.
            __Symetry[i] = __BoxesLevel[i] / 2 * -1;
            __BreakHeight[i] = _LevelSpacing / (__BoxesLevel[i] / 2 + 1);

            // The next level begins after this row of boxes, the level gap and the arrow room.
            __Top += _BoxHeight[i] + _LevelSpacing + _ArrowHeight;
         }

         // Second pass in the same key order; boxes on a level are placed left to right as they
         // are enumerated.
         __Enum.Reset();

         while (__Enum.MoveNext())
         {
            __Box = (VSDiagramBox)__Enum.Value;
            __Box.Rect = new Rectangle(__GetLeft[__Box.Level], __LevelTop[__Box.Level], _BoxWidth, _BoxHeight[__Box.Level]);
            __Box.Symetry = __Symetry[__Box.Level];
            // The bend height uses the running symmetry, so outer boxes bend further from their
            // box than inner ones. With step 16 and four boxes this gives 32, 16, 16, 32, and a
            // box at symmetry 0 gets 0.
            __Box.LinkBreakHeight = __BreakHeight[__Box.Level] * Math.Abs(__Symetry[__Box.Level]);
            // Anchors are spread evenly along the box edge: 150 pixels with two incoming links
            // gives spacing 50, so the anchors sit at 50 and 100. Resetting LinkAnchorIn and
            // LinkAnchorOut here lets routing advance them afresh on each layout.
            __Box.AnchorSpacingIn = _BoxWidth / (__Box.NbLinksIn + 1);
            __Box.AnchorSpacingOut = _BoxWidth / (__Box.NbLinksOut + 1);
            __Box.LinkAnchorIn = __Box.AnchorSpacingIn;
            __Box.LinkAnchorOut = __Box.AnchorSpacingOut;

            __EnumStack.Reset();

            // Over a level 0 header, stack boxes go upward one box height plus StackSpacing at a
            // time. On other levels they go downward from the header's bottom edge.
            if (__Box.Level == 0)
            {
               __Top = __Box.Rect.Top - _BoxHeight[__Box.Level] - _StackSpacing;
               __x = -_BoxHeight[__Box.Level] - _StackSpacing;
            }
            else
            {
               __Top = __Box.Rect.Bottom + _StackSpacing;
               __x = _BoxHeight[__Box.Level] + _StackSpacing;
            }

            // The whole stack list is scanned for every header, matching members by
            // Id_Box_StackHeader. Members share the header's column because its left edge is
            // advanced only after this loop.
            while (__EnumStack.MoveNext())
            {
               __StackBox = (VSDiagramBox)__EnumStack.Value;
               if (__StackBox.Id_Box_StackHeader == __Box.Id_Box)
               {
                  __StackBox.Rect = new Rectangle(__GetLeft[__Box.Level], __Top, _BoxWidth, _BoxHeight[__Box.Level]);
                  __Top += __x;
               }
            }

            __GetLeft[__Box.Level] += _BoxWidth + __d[__Box.Level];

            if (__Symetry[__Box.Level] == -1)
            {
               if (__LevelBoxesEven[__Box.Level])
                  __Symetry[__Box.Level] = 1;
               else
                  __Symetry[__Box.Level] = 0;
            }
            else
            {
               __Symetry[__Box.Level] += 1;
            }
         }

         // Routing reads the Symetry, bend heights and anchor positions just set, so it must
         // follow the placement loop.
         if (_NbLevels == 2)
            f_SetLocationLinks_2_Levels();
         else
            f_SetLocationLinks_3_Levels();

         _BoundsOK = true;
      }

      /// <summary>
      /// Links added through AddBottomLink run from the central box on level 0 down to a bottom
      /// box. Anchor1 sits on the first box's bottom edge and Anchor2 on the second box's top edge,
      /// each at that box's next anchor offset.
      /// </summary>
      private void f_SetLocationLinks_2_Levels()
      {
         VSDiagramBox __Box1;
         VSDiagramBox __Box2;
         VSDiagramLink __Link;

         IDictionaryEnumerator __Enum = _Links.GetEnumerator();

         while (__Enum.MoveNext())
         {
            __Link = (VSDiagramLink)__Enum.Value;
            __Box1 = (VSDiagramBox)_Boxes[__Link.Key_Box1];
            __Box2 = (VSDiagramBox)_Boxes[__Link.Key_Box2];

            __Link.Anchor1 = new Point(__Box1.X + __Box1.LinkAnchorOut, __Box1.Y + _BoxHeight[__Box1.Level]);
            __Link.Anchor2 = new Point(__Box2.X + __Box2.LinkAnchorIn, __Box2.Y);

            // A bottom box at symmetry 0 is the middle one, so the link drops straight: Anchor2
            // takes Anchor1's x, and both break points equal the anchors.
            if (__Box2.Symetry == 0)
            {
               __Link.Anchor2 = new Point(__Link.Anchor1.X, __Link.Anchor2.Y);
               __Link.Break1 = __Link.Anchor1;
               __Link.Break2 = __Link.Anchor2;
            }
            else
            {
               // Other links bend at a shared y set LinkBreakHeight plus ArrowHeight above the
               // bottom box. With Y 300, bend 32 and no arrow, both break points sit at y 268.
               int __BreakHeight = __Box2.Y - __Box2.LinkBreakHeight - _ArrowHeight;
               __Link.Break1 = new Point(__Link.Anchor1.X, __BreakHeight);
               __Link.Break2 = new Point(__Link.Anchor2.X, __BreakHeight);
            }

            // Advances each box's anchor so its next link in key order attaches further right.
            __Box1.LinkAnchorOut += __Box1.AnchorSpacingOut;
            __Box2.LinkAnchorIn += __Box2.AnchorSpacingIn;
         }
      }

      /// <summary>
      /// Top links run from a level 0 box into the central box, and bottom links run from the
      /// central box to level 2. Anchors start as in the two-level case.
      /// </summary>
      private void f_SetLocationLinks_3_Levels()
      {
         VSDiagramBox __Box1;
         VSDiagramBox __Box2;
         VSDiagramLink __Link;

         IDictionaryEnumerator __Enum = _Links.GetEnumerator();

         while (__Enum.MoveNext())
         {
            __Link = (VSDiagramLink)__Enum.Value;
            __Box1 = (VSDiagramBox)_Boxes[__Link.Key_Box1];
            __Box2 = (VSDiagramBox)_Boxes[__Link.Key_Box2];

            __Link.Anchor1 = new Point(__Box1.X + __Box1.LinkAnchorOut, __Box1.Y + _BoxHeight[__Box1.Level]);
            __Link.Anchor2 = new Point(__Box2.X + __Box2.LinkAnchorIn, __Box2.Y);

            // A middle top box links straight down. Its own anchor moves to the central box's
            // incoming anchor x, not the other way round, so the central box keeps its evenly
            // spread anchors.
            if (__Box1.Symetry == 0 & __Box1.Level == 0)
            {
               __Link.Anchor1 = new Point(__Link.Anchor2.X, __Link.Anchor1.Y);
               __Link.Break1 = __Link.Anchor1;
               __Link.Break2 = __Link.Anchor2;
            }
            else if (__Box2.Symetry == 0 & __Box2.Level == 2)
            {
               __Link.Anchor2 = new Point(__Link.Anchor1.X, __Link.Anchor2.Y);
               __Link.Break1 = __Link.Anchor1;
               __Link.Break2 = __Link.Anchor2;
            }
            else
            {
               int __BreakHeight;

               // Top links bend below the top box and bottom links above the bottom box, each
               // offset by that outer box's bend height plus ArrowHeight.
               if (__Box1.Level == 0)
                  __BreakHeight = __Box1.Y + _BoxHeight[__Box1.Level] + __Box1.LinkBreakHeight + _ArrowHeight;
               else
                  __BreakHeight = __Box2.Y - __Box2.LinkBreakHeight - _ArrowHeight;

               __Link.Break1 = new Point(__Link.Anchor1.X, __BreakHeight);
               __Link.Break2 = new Point(__Link.Anchor2.X, __BreakHeight);
            }

            __Box1.LinkAnchorOut += __Box1.AnchorSpacingOut;
            __Box2.LinkAnchorIn += __Box2.AnchorSpacingIn;
         }
      }

      /// <summary>
      /// Clears the selection on level boxes, stack boxes and drawn links, but not on _StackLinks.
      /// Callers repaint afterwards.
      /// </summary>
      private void f_UnSelectAll()
      {
         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();
         IDictionaryEnumerator __EnumLinks = _Links.GetEnumerator();

         while (__Enum.MoveNext())
            ((VSDiagramBox)__Enum.Value).Selected = false;

         while (__EnumStack.MoveNext())
            ((VSDiagramBox)__EnumStack.Value).Selected = false;

         while (__EnumLinks.MoveNext())
            ((VSDiagramLink)__EnumLinks.Value).Selected = false;
      }

      /// <summary>
      /// The key is level-relation-box id, and format "0" writes the integers plainly, so level 1,
      /// relation 0, box 42 gives "1-0-42". Relation 0 is used for the central box and for boxes
      /// added without a relation.
      /// </summary>
      private string f_Format_Key_Box(int p_Level, int p_Id_Relation, int p_Id_Box)
      {
         return p_Level.ToString(0.ToString()) + "-" + p_Id_Relation.ToString(0.ToString()) + "-" + p_Id_Box.ToString();
      }

      /// <summary>
      /// A link touching the central box reuses the other box's key, so only one such link is kept
      /// per outer box key; a top link from "0-3-7" is stored as "0-3-7". Any other pair joins both
      /// keys with a slash.
      /// </summary>
      private string f_Format_Key_Link(int p_Id_Box1, int p_Id_Box2, string p_Key_Box1, string p_Key_Box2)
      {
         if (p_Id_Box1 == _Id_CentralBox)
            return p_Key_Box2;
         else if (p_Id_Box2 == _Id_CentralBox)
            return p_Key_Box1;
         else
            return p_Key_Box1 + "/" + p_Key_Box2;
      }

      /// <summary>
      /// Creates a level box with the control's current font, fore color and back color, plus the
      /// box colors and alignment. It returns null and changes nothing when the key already exists.
      /// </summary>
      private VSDiagramBox f_AddBox(int p_Level, int p_Id_Relation, int p_Id_Box, bool p_IsCentralBox)
      {
         string __Key = f_Format_Key_Box(p_Level, p_Id_Relation, p_Id_Box);

         if (_Boxes.ContainsKey(__Key))
            return null;

         VSDiagramBox __Box = new VSDiagramBox(this, __Key, p_Level, p_Id_Box);

         __Box.Font = this.Font;
         __Box.Width = _BoxWidth;
         __Box.ForeColor = this.ForeColor;
         __Box.BackColor = _BoxBackColor;
         __Box.ContainerBackColor = this.BackColor;
         __Box.BorderColor = _BoxBorderColor;

         __Box.TextLines = p_IsCentralBox ? _CentralBoxLines : _BoxLines;
         __Box.TextAlignment = _BoxTextAlignment;

         _Boxes.Add(__Key, __Box);
         _BoundsOK = false;

         return __Box;
      }

      /// <summary>
      /// Adds a box to the stack headed by p_Id_Box_StackHeader on the same level and relation.
      /// Returns null if this key is already stacked or if the header is not a level box. Raising
      /// the header's stack count makes f_SetBounds reserve height for it.
      /// </summary>
      private VSDiagramBox f_AddStackBox(int p_Level, int p_Id_Relation, int p_Id_Box, int p_Id_Box_StackHeader)
      {
         string __Key = f_Format_Key_Box(p_Level, p_Id_Relation, p_Id_Box);

         if (_StackBoxes.ContainsKey(__Key))
            return null;

         string __Key_StackHeader = f_Format_Key_Box(p_Level, p_Id_Relation, p_Id_Box_StackHeader);

         if (!_Boxes.ContainsKey(__Key_StackHeader))
            return null;

         VSDiagramBox __Box = new VSDiagramBox(this, __Key, p_Level, p_Id_Box);

         __Box.Id_Box_StackHeader = p_Id_Box_StackHeader;

         __Box.Font = this.Font;
         __Box.Width = _BoxWidth;
         __Box.ForeColor = this.ForeColor;
         __Box.BackColor = _BoxBackColor;
         __Box.ContainerBackColor = this.BackColor;
         __Box.BorderColor = _BoxBorderColor;

         __Box.TextLines = _BoxLines;
         __Box.TextAlignment = _BoxTextAlignment;

         _StackBoxes.Add(__Key, __Box);
         ((VSDiagramBox)_Boxes[__Key_StackHeader]).IncBoxesStack();

         _StackExists = true;

         _BoundsOK = false;

         return __Box;
      }

      /// <summary>
      /// The end that carries the relation is the outer box, and the central end uses relation 0,
      /// matching how AddCentralBox keyed it. Both boxes must already exist and the link key must
      /// be new, otherwise null is returned.
      /// </summary>
      public VSDiagramLink f_AddLink(int p_Id_Link, int p_Level1, int p_Id_Box1, int p_Level2, int p_Id_Box2, int p_Id_Relation, bool p_IsTopLink)
      {
         string __Key, __Key_Box1, __Key_Box2;

         if (p_IsTopLink)
         {
            __Key_Box1 = f_Format_Key_Box(p_Level1, p_Id_Relation, p_Id_Box1);
            __Key_Box2 = f_Format_Key_Box(p_Level2, 0, p_Id_Box2);
         }
         else
         {
            __Key_Box1 = f_Format_Key_Box(p_Level1, 0, p_Id_Box1);
            __Key_Box2 = f_Format_Key_Box(p_Level2, p_Id_Relation, p_Id_Box2);
         }

         if (!(_Boxes.ContainsKey(__Key_Box1.ToString()) & _Boxes.ContainsKey(__Key_Box2.ToString())))
            return null;

         __Key = f_Format_Key_Link(p_Id_Box1, p_Id_Box2, __Key_Box1, __Key_Box2);

         if (_Links.ContainsKey(__Key))
            return null;

         VSDiagramLink __Link = new VSDiagramLink(this, __Key, p_Id_Link);

         __Link.Id_Box1 = p_Id_Box1;
         __Link.Id_Box2 = p_Id_Box2;
         __Link.Key_Box1 = __Key_Box1;
         __Link.Key_Box2 = __Key_Box2;
         __Link.LinkColor = Color.Black;
         __Link.IsTopLink = p_IsTopLink;

         // These per-box link counts set the anchor spacing in f_SetBounds.
         _Links.Add(__Key, __Link);
         ((VSDiagramBox)_Boxes[__Key_Box1]).IncLinksOut();
         ((VSDiagramBox)_Boxes[__Key_Box2]).IncLinksIn();

         _BoundsOK = false;

         return __Link;
      }

      /// <summary>
      /// Unlike f_AddLink, it does not require either box to exist. It stores the link and raises
      /// the stack link counters on whichever list holds each end, checking level boxes first.
      /// </summary>
      public VSDiagramLink f_AddStackLink(int p_Id_Link, int p_Level1, int p_Id_Box1, int p_Level2, int p_Id_Box2, int p_Id_Relation, bool p_IsTopLink)
      {
         string __Key, __Key_Box1, __Key_Box2;

         if (p_IsTopLink)
         {
            __Key_Box1 = f_Format_Key_Box(p_Level1, p_Id_Relation, p_Id_Box1);
            __Key_Box2 = f_Format_Key_Box(p_Level2, 0, p_Id_Box2);
         }
         else
         {
            __Key_Box1 = f_Format_Key_Box(p_Level1, 0, p_Id_Box1);
            __Key_Box2 = f_Format_Key_Box(p_Level2, p_Id_Relation, p_Id_Box2);
         }

         __Key = f_Format_Key_Link(p_Id_Box1, p_Id_Box2, __Key_Box1, __Key_Box2);

         if (_StackLinks.ContainsKey(__Key))
            return null;

         VSDiagramLink __Link = new VSDiagramLink(this, __Key, p_Id_Link);

         __Link.Id_Box1 = p_Id_Box1;
         __Link.Id_Box2 = p_Id_Box2;
         __Link.Key_Box1 = __Key_Box1;
         __Link.Key_Box2 = __Key_Box2;
         __Link.LinkColor = Color.Black;
         __Link.IsTopLink = p_IsTopLink;

         _StackLinks.Add(__Key, __Link);

         if (_Boxes.ContainsKey(__Key_Box1.ToString()))
            ((VSDiagramBox)_Boxes[__Key_Box1]).IncStackLinksOut();
         else if (_StackBoxes.ContainsKey(__Key_Box1.ToString()))
            ((VSDiagramBox)_StackBoxes[__Key_Box1]).IncStackLinksOut();

         if (_Boxes.ContainsKey(__Key_Box2.ToString()))
            ((VSDiagramBox)_Boxes[__Key_Box2]).IncStackLinksIn();
         else if (_StackBoxes.ContainsKey(__Key_Box2.ToString()))
            ((VSDiagramBox)_StackBoxes[__Key_Box2]).IncStackLinksIn();

         _BoundsOK = false;

         return __Link;
      }

      /// <summary>
      /// Sizes both header tables for relation ids 0 through p_Max_Relation, all empty. It replaces
      /// any earlier tables, so headers recorded before are forgotten; call it before adding stack
      /// boxes.
      /// </summary>
      public void SetMaxRelation(int p_Max_Relation)
      {
         _Max_Relation = p_Max_Relation;
         _StackTopHeader = new int[p_Max_Relation + 1];
         _StackBottomHeader = new int[p_Max_Relation + 1];

         for (int i = 0, loopTo = p_Max_Relation; i <= loopTo; i++)
         {
            _StackTopHeader[i] = 0;
            _StackBottomHeader[i] = 0;
         }
      }

      /// <summary>
      /// Only one central box is allowed, so a second call returns null. The id is recorded only
      /// when the add succeeds.
      /// </summary>
      public VSDiagramBox AddCentralBox(int Id_Box)
      {
         if (_Id_CentralBox > -1)
            return null;

         VSDiagramBox __Box = f_AddBox(_NbLevels - 2, 0, Id_Box, true);

         if (__Box != null)
            _Id_CentralBox = Id_Box;

         return __Box;
      }

      public VSDiagramBox AddTopBox(int Id_Box)
      {
         return f_AddBox(0, 0, Id_Box, false);
      }

      /// <summary>
      /// Relations above _Max_Relation are not stacked. Otherwise the first box for a relation
      /// becomes the header, a normal level 0 box, and later boxes go onto its stack. Because an
      /// empty slot holds 0, a header with box id 0 leaves the slot looking empty and the next box
      /// becomes another header.
      /// </summary>
      public VSDiagramBox AddTopStackBox(int Id_Box, int Id_Relation)
      {
         if (Id_Relation > _Max_Relation)
            return f_AddBox(0, Id_Relation, Id_Box, false);
         else if (_StackTopHeader[Id_Relation] == 0)
         {
            _StackTopHeader[Id_Relation] = Id_Box;
            return f_AddBox(0, Id_Relation, Id_Box, false);
         }
         else
            return f_AddStackBox(0, Id_Relation, Id_Box, _StackTopHeader[Id_Relation]);
      }

      public VSDiagramBox AddBottomBox(int Id_Box)
      {
         return f_AddBox(_NbLevels - 1, 0, Id_Box, false);
      }

      /// <summary>
      /// Same scheme as AddTopStackBox, on the bottom level and with the bottom header table.
      /// </summary>
      public VSDiagramBox AddBottomStackBox(int Id_Box, int Id_Relation)
      {
         if (Id_Relation > _Max_Relation)
            return f_AddBox(_NbLevels - 1, Id_Relation, Id_Box, false);
         else if (_StackBottomHeader[Id_Relation] == 0)
         {
            _StackBottomHeader[Id_Relation] = Id_Box;
            return f_AddBox(_NbLevels - 1, Id_Relation, Id_Box, false);
         }
         else
            return f_AddStackBox(_NbLevels - 1, Id_Relation, Id_Box, _StackBottomHeader[Id_Relation]);
      }

      /// <summary>
      /// Needs a central box and three levels. It links a level 0 box, keyed with Id_Relation, to
      /// the central box.
      /// </summary>
      public VSDiagramLink AddTopLink(int Id_Link, int Id_Box, int Id_Relation)
      {
         if (_Id_CentralBox == -1)
            return null;

         if (_NbLevels < 3)
            return null;

         return f_AddLink(Id_Link, 0, Id_Box, 1, _Id_CentralBox, Id_Relation, true);
      }

      /// <summary>
      /// Only the header's link, or any link for an unstacked relation, becomes a drawn link; links
      /// to other stack members go to _StackLinks.
      /// </summary>
      public VSDiagramLink AddTopStackLink(int Id_Link, int Id_Box, int Id_Relation)
      {
         if (_Id_CentralBox == -1)
            return null;

         if (_NbLevels < 3)
            return null;

         if (Id_Relation > _Max_Relation)
            return f_AddLink(Id_Link, 0, Id_Box, 1, _Id_CentralBox, Id_Relation, true);
         else if (_StackTopHeader[Id_Relation] == Id_Box)
            return f_AddLink(Id_Link, 0, Id_Box, 1, _Id_CentralBox, Id_Relation, true);
         else
            return f_AddStackLink(Id_Link, 0, Id_Box, 1, _Id_CentralBox, Id_Relation, true);
      }

      /// <summary>
      /// Works with two or three levels, linking the central level NbLevels - 2 to the bottom
      /// level.
      /// </summary>
      public VSDiagramLink AddBottomLink(int Id_Link, int Id_Box, int Id_Relation)
      {
         if (_Id_CentralBox == -1)
            return null;

         return f_AddLink(Id_Link, _NbLevels - 2, _Id_CentralBox, _NbLevels - 1, Id_Box, Id_Relation, false);
      }

      public VSDiagramLink AddBottomStackLink(int Id_Link, int Id_Box, int Id_Relation)
      {
         if (_Id_CentralBox == -1)
            return null;

         if (Id_Relation > _Max_Relation)
            return f_AddLink(Id_Link, _NbLevels - 2, _Id_CentralBox, _NbLevels - 1, Id_Box, Id_Relation, false);
         else if (_StackBottomHeader[Id_Relation] == Id_Box)
            return f_AddLink(Id_Link, _NbLevels - 2, _Id_CentralBox, _NbLevels - 1, Id_Box, Id_Relation, false);
         else
         {
            // The stack link is created, but null is returned whether it was added or rejected.
            f_AddStackLink(Id_Link, _NbLevels - 2, _Id_CentralBox, _NbLevels - 1, Id_Box, Id_Relation, false);
            return null;
         }
      }

      /// <summary>
      /// Swaps in new empty lists rather than clearing the old ones, and resets the central box and
      /// relation tables, so SetMaxRelation is needed again before boxes can be stacked.
      /// </summary>
      public void Clear()
      {
         _Boxes = new SortedList();
         _StackBoxes = new SortedList();
         _Links = new SortedList();
         _StackLinks = new SortedList();
         _Id_CentralBox = -1;
         _BoundsOK = false;
         _Max_Relation = -1;
         _StackTopHeader = new int[0];
         _StackBottomHeader = new int[0];
         this.Invalidate();
      }

      public void UnSelectAll()
      {
         f_UnSelectAll();
         this.Invalidate();
      }

      /// <summary>
      /// Level boxes are searched before stack boxes, so a key present in both resolves to the
      /// level box.
      /// </summary>
      public VSDiagramBox GetBox(string p_Key)
      {
         if (_Boxes.Contains(p_Key))
            return (VSDiagramBox)_Boxes[p_Key];
         else if (_StackBoxes.Contains(p_Key))
            return (VSDiagramBox)_StackBoxes[p_Key];
         else
            return null;
      }

      public VSDiagramLink GetLink(string p_Key)
      {
         if (_Links.Contains(p_Key))
            return (VSDiagramLink)_Links[p_Key];
         else if (_StackLinks.Contains(p_Key))
            return (VSDiagramLink)_StackLinks[p_Key];
         else
            return null;
      }

      /// <summary>
      /// Returns the first selected box in key order, level boxes before stack boxes. The flag is
      /// needed because __Box still holds the last box visited when none is selected.
      /// </summary>
      public VSDiagramBox GetBoxSelected()
      {
         VSDiagramBox __Box = null;

         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();

         bool __Found = false;

         while (__Enum.MoveNext())
         {
            __Box = (VSDiagramBox)__Enum.Value;

            if (__Box.Selected)
            {
               __Found = true;
               break;
            }
         }

         if (!__Found)
            while (__EnumStack.MoveNext())
            {
               __Box = (VSDiagramBox)__EnumStack.Value;

               if (__Box.Selected)
               {
                  __Found = true;
                  break;
               }
            }

         if (__Found)
            return __Box;
         else
            return null;
      }

      /// <summary>
      /// Searches only the drawn links.
      /// </summary>
      public VSDiagramLink GetLinkSelected()
      {
         VSDiagramLink __Link = null;

         IDictionaryEnumerator __Enum = _Links.GetEnumerator();

         bool __Found = false;

         while (__Enum.MoveNext())
         {
            __Link = (VSDiagramLink)__Enum.Value;

            if (__Link.Selected)
            {
               __Found = true;
               break;
            }
         }

         if (__Found)
            return __Link;
         else
            return null;
      }

      /// <summary>
      /// Does what a press on empty space does: clears the selection, repaints and raises
      /// DiagramClick.
      /// </summary>
      public void ClickInDiagram()
      {
         f_UnSelectAll();
         this.Invalidate();
         if (DiagramClick != null)
            DiagramClick();
      }

      /// <summary>
      /// Draws onto any Graphics in the same order as OnPaint: level boxes, stack boxes, then links
      /// on top. Layout is brought up to date first; f_SetBounds changes only values inside the
      /// lists, so enumerators taken before it remain usable.
      /// </summary>
      public void Print(Graphics g)
      {
         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();
         IDictionaryEnumerator __EnumLinks = _Links.GetEnumerator();

         if (!_BoundsOK)
            f_SetBounds();

         while (__Enum.MoveNext())
            ((VSDiagramBox)__Enum.Value).Draw(g);

         while (__EnumStack.MoveNext())
            ((VSDiagramBox)__EnumStack.Value).Draw(g);

         while (__EnumLinks.MoveNext())
            ((VSDiagramLink)__EnumLinks.Value).Draw(g);
      }

      /// <summary>
      /// BoxClick and LinkClick fire on single presses, and the double-click events on the second
      /// press of a double click; OnMouseDown raises all of them.
      /// </summary>
      public event DiagramClickEventHandler DiagramClick;
      public event VSDiagramBoxClicEventHandler BoxClick;
      public event VSDiagramLinkClicEventHandler LinkClick;
      public event VSDiagramBoxClicEventHandler BoxDoubleClick;
      public event VSDiagramLinkClicEventHandler LinkDoubleClick;

      /// <summary>
      /// Lays out on demand, then draws; stack links are not drawn here.
      /// </summary>
      protected override void OnPaint(PaintEventArgs pe)
      {
         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();
         IDictionaryEnumerator __EnumLinks = _Links.GetEnumerator();

         if (!_BoundsOK)
            f_SetBounds();

         while (__Enum.MoveNext())
            ((VSDiagramBox)__Enum.Value).Draw(pe.Graphics);

         while (__EnumStack.MoveNext())
            ((VSDiagramBox)__EnumStack.Value).Draw(pe.Graphics);

         while (__EnumLinks.MoveNext())
            ((VSDiagramLink)__EnumLinks.Value).Draw(pe.Graphics);
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         IDictionaryEnumerator __Enum = _Boxes.GetEnumerator();
         IDictionaryEnumerator __EnumStack = _StackBoxes.GetEnumerator();
         IDictionaryEnumerator __EnumLinks = _Links.GetEnumerator();

         VSDiagramBox __Box;
         VSDiagramLink __Link;
         bool __IsHit = false;

         base.OnMouseDown(e);

         _ToolTip.Hide(this);

         // In design mode the press only hides the tooltip.
         if (this.DesignMode)
            return;

         // Only a first press clears the selection. The second press of a double click keeps the
         // box selected by the first and just raises the double-click event.
         if (e.Clicks == 1)
            f_UnSelectAll();

         // The first hit wins, in key order: level boxes, then stack boxes, then links. A box hit
         // ends the search, so links under it are never tested.
         while (__Enum.MoveNext())
         {
            __Box = (VSDiagramBox)__Enum.Value;

            if (__Box.Rect.Contains(e.X, e.Y))
            {
               if (e.Clicks == 2)
               {
                  if (BoxDoubleClick != null)
                     BoxDoubleClick(this, new VSDiagramBoxClicEventArgs(__Box, e.Button, e.Location));
               }
               else
               {
                  __Box.Selected = true;
                  this.Invalidate();
                  f_Afficher_ToolTip(__Box);
                  if (BoxClick != null)
                     BoxClick(this, new VSDiagramBoxClicEventArgs(__Box, e.Button, e.Location));
               }

               __IsHit = true;
               break;
            }
         }

         if (__IsHit)
            return;

         while (__EnumStack.MoveNext())
         {
            __Box = (VSDiagramBox)__EnumStack.Value;

            if (__Box.Rect.Contains(e.X, e.Y))
            {
               if (e.Clicks == 2)
               {
                  if (BoxDoubleClick != null)
                     BoxDoubleClick(this, new VSDiagramBoxClicEventArgs(__Box, e.Button, e.Location));
               }
               else
               {
                  __Box.Selected = true;
                  this.Invalidate();
                  f_Afficher_ToolTip(__Box);
                  if (BoxClick != null)
                     BoxClick(this, new VSDiagramBoxClicEventArgs(__Box, e.Button, e.Location));
               }

               __IsHit = true;
               break;
            }
         }

         if (__IsHit)
            return;

         while (__EnumLinks.MoveNext())
         {
            __Link = (VSDiagramLink)__EnumLinks.Value;

            if (__Link.Contains(e.X, e.Y))
            {
               // A hit on a link that is not selectable still counts as a hit, so the press is
               // absorbed without selecting the link or raising DiagramClick.
               if (__Link.Selectable)
               {
                  if (e.Clicks == 2)
                  {
                     if (LinkDoubleClick != null)
                        LinkDoubleClick(this, new VSDiagramLinkClicEventArgs(__Link, e.Button, e.Location));
                  }
                  else
                  {
                     __Link.Selected = true;
                     this.Invalidate();
                     if (LinkClick != null)
                        LinkClick(this, new VSDiagramLinkClicEventArgs(__Link, e.Button, e.Location));
                  }
               }

               __IsHit = true;
               break;
            }
         }

         // A miss repaints to show the cleared selection and raises DiagramClick.
         if (!__IsHit)
         {
            this.Invalidate();
            if (DiagramClick != null)
               DiagramClick();
         }
      }

      private void f_Afficher_ToolTip(VSDiagramBox p_Box)
      {
      }
   }
}
