/*
 * A user control that pairs a syntax-highlighted script editor with a read-only result pane and a
 * tree explorer of library objects, variables, functions and VB keywords. SetAssembly loads a
 * script library from an assembly and adds its members to the explorer. Every explorer leaf added
 * with autocompletion also becomes an autocomplete item, so BuildAutoCompletePopupMenu is meant to
 * run after SetAssembly and SetLanguageVB have collected the items. SetLanguageVB reads the
 * library's function list, so a library must be set first. Double-clicking or dragging a leaf
 * inserts its text into the editor, and the Text property sets the baseline that change detection
 * compares against.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using FastColoredTextBoxNS;
using CalreVo.Kernel;

namespace Calrevo.Controls
{
	public partial class VSScriptEditor : UserControl
	{
		#region "Variables locales"

		/// <summary>
		/// Created by BuildAutoCompletePopupMenu and null until that call.
		/// </summary>
		private AutocompleteMenu _popupMenu;
		/// <summary>
		/// Filled by f_AddExplorerObject and by the VB snippets, and emptied by ClearLibrary.
		/// </summary>
		private List<AutocompleteItem> _AutoCompleteItems;

		/// <summary>
		/// Field/value pairs handed to the library in SetAssembly, so filters must be added before
		/// that call to take effect.
		/// </summary>
		private Dictionary<string, object> _Filters;
		/// <summary>
		/// Recorded by SetAssembly and reused by ClearLibrary when it creates an empty library.
		/// </summary>
		private int _ScriptType;

		/// <summary>
		/// Baseline text from the last Text assignment; txt_Editor_TextChangedDelayed compares the
		/// editor against it.
		/// </summary>
		private string _OriginText;
		/// <summary>
		/// Set once the editor first differs from the baseline, and cleared only by the Text
		/// setter.
		/// </summary>
		private bool _IsChanged;

		private VSScriptLibrary _Library;

		/// <summary>
		/// Root nodes recreated by f_InitExplorer; the library build adds objects, variables and
		/// functions under them.
		/// </summary>
		private TreeNode _Node_Racine_Objects;
		private TreeNode _Node_Racine_Functions;
		private TreeNode _Node_Racine_Variables;

		/// <summary>
		/// Set to the tree view's name when a drag starts there; txt_Editor_DragDrop accepts a drop
		/// only when it matches.
		/// </summary>
		private string _DragObjectName;

		private ClaLocalisation _oLocal;
		/// <summary>
		/// Keeps the resource file to one load, on the first SetAssembly call that names one.
		/// </summary>
		private bool _blnLocalCharge;

		#endregion

		#region "***** Constructeurs *****"

		/// <summary>
		/// InitializeComponent must run first, because the visibility setters and f_InitExplorer
		/// use the designer controls.
		/// </summary>
		public VSScriptEditor()
		{
			InitializeComponent();

			_oLocal = new ClaLocalisation();
			_blnLocalCharge = false;

			_AutoCompleteItems = new List<AutocompleteItem>();
			_Filters = new Dictionary<string, object>();

			txt_Editor.Text = string.Empty;
			txt_Result.Text = string.Empty;
			_OriginText = string.Empty;

			ExplorerVisible = true;
			ResultVisible = false;

			_IsChanged = false;

			f_InitExplorer();

		}

		#endregion

		#region "***** Propriétés *****"

		/// <summary>
		/// Setting the text also resets the baseline, the change flag and the undo history, so
		/// loading a script does not count as an edit.
		/// </summary>
		public override string Text
		{
			get { return txt_Editor.Text; }
			set {
				txt_Editor.Text = value;
				_OriginText = value;
				_IsChanged = false;
				txt_Editor.ClearUndo();
			}
		}
		
		public string ResultText
		{
			get { return txt_Result.Text; }
			set { txt_Result.Text = value; }
		}

		/// <summary>
		/// Splits on Environment.NewLine; on Windows "a\r\nb" gives ["a","b"], and an empty pane
		/// gives one empty element.
		/// </summary>
		public string[] ResultTextArray
		{
			get { return txt_Result.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None); }
			set { txt_Result.Text = string.Join(Environment.NewLine, value); }
		}

		public string SelectedText
		{
			get { return txt_Editor.SelectedText; }
		}

		public VSScriptLibrary Library
		{
			get { return _Library; }
			set { _Library = value; }
		}
		
		public bool ResultVisible
		{
			get { return !split_Left.Panel2Collapsed; }
			set
			{
				split_Left.Panel2Collapsed = !value;
			}
		}

		public bool ExplorerVisible
		{
			get { return !split_Main.Panel2Collapsed; }
			set
			{
				split_Main.Panel2Collapsed = !value;
			}
		}

		/// <summary>
		/// When true, the explorer pane keeps its width while the control is resized.
		/// </summary>
		public bool FixRightPanel
		{
			get { return split_Main.FixedPanel != FixedPanel.None; }
			set
			{
				if (value)
					split_Main.FixedPanel = FixedPanel.Panel2;
				else
					split_Main.FixedPanel = FixedPanel.None;
			}
		}

		public int MinimumRightPaneSize
		{
			get { return split_Main.Panel2MinSize; }
			set { split_Main.Panel2MinSize = value; }
		}

		public int SplitterDistance
		{
			get { return split_Main.SplitterDistance; }
			set { split_Main.SplitterDistance = value; }
		}
		
		/// <summary>
		/// Also collapses the explorer when true and shows it again when false, overriding any
		/// earlier ExplorerVisible value.
		/// </summary>
		public bool ReadOnly
		{
			get { return txt_Editor.ReadOnly; }
			set
			{ 
				txt_Editor.ReadOnly = value;
				split_Main.Panel2Collapsed = value;
			}
		}

		public bool IsChanged
		{
			get { return _IsChanged; }
		}

		public string Langue
		{
			get { return _oLocal.Language; }
			set { _oLocal.Language = value; }
		}

		#endregion

		#region "***** Evènements *****"

		/// <summary>
		/// Raised through OnTextChanged the first time the editor differs from the last value given
		/// to Text; assigning Text again rearms it.
		/// </summary>
		[Browsable(true)]
		[Description("Se déclenche 1 seule fois au premier changement du texte.")]
		public event EventHandler<EventArgs> TextChanged;

		/// <summary>
		/// Raises this class's event and then the base one, so handlers subscribed through the
		/// Control event also run.
		/// </summary>
		protected override void OnTextChanged(EventArgs args)
		{
			if (TextChanged != null)
				TextChanged(this, args);

			base.OnTextChanged(EventArgs.Empty);
		}

		#endregion

		#region "***** Méthodes publiques *****"

		/// <summary>
		/// Leaves the baseline and the change flag untouched, so later edits are still compared
		/// with the last Text value.
		/// </summary>
		public void Clear()
		{
			txt_Editor.Clear();
			txt_Result.Clear();
		}

		/// <summary>
		/// Replaces the library with an empty one for the last script type, drops the filters and
		/// autocomplete items, and rebuilds the explorer. Images added through AddImage, other than
		/// the four defaults, are lost.
		/// </summary>
		public void ClearLibrary()
		{
			_Library = new VSScriptLibrary(_ScriptType);
			_Filters = new Dictionary<string, object>();
			_AutoCompleteItems.Clear();
			f_InitExplorer();
		}


		/// <summary>
		/// A duplicate field is ignored, so the first value given for a field is kept.
		/// </summary>
		public void AddFilter(string p_field, Object p_value)
		{
			if (!_Filters.ContainsKey(p_field))
				_Filters.Add(p_field, p_value);
		}

		public void AddImage(string p_Key, Image p_Image)
		{
			if (!iml_Treeview.Images.ContainsKey(p_Key))
				iml_Treeview.Images.Add(p_Key, p_Image);
		}

		/// <summary>
		/// Inserts at the caret, replacing any selection, and does nothing when the editor is
		/// read-only.
		/// </summary>
		public void InsertText(string p_Text) {
			if (ReadOnly)
				return;

			int _position = txt_Editor.SelectionStart;

			txt_Editor.InsertText(p_Text);
			txt_Editor.Focus();
		}

		/// <summary>
		/// Sizes the list to the widest item label measured in the editor font, with a floor of 100
		/// pixels, then subtracts 50. A longest label of 180 px gives 130, and an empty item list
		/// gives 50. Each call attaches a new menu to the editor.
		/// </summary>
		public void BuildAutoCompletePopupMenu()
		{
			int _MaxWidth = 100;
			Graphics _graphic = txt_Editor.CreateGraphics();
			int _tmpVar = 0;
			foreach (AutocompleteItem _item in _AutoCompleteItems)
			{
				_tmpVar = Size.Round(_graphic.MeasureString(_item.ToString().Trim(), txt_Editor.Font)).Width;
				if (_tmpVar > _MaxWidth)
					_MaxWidth = _tmpVar;
			}
			// On enlève 50 pixels plutôt que de resizer à chaque display
			_MaxWidth -= 50;

			_popupMenu = new AutocompleteMenu(txt_Editor);
			_popupMenu.Items.MaximumSize = new Size(_MaxWidth, 300);
			_popupMenu.Items.Width = _MaxWidth;

			// Letters, digits, underscores, parentheses and dots count as part of the fragment, so
			// text like "client.orders(3).i" reaches Compare whole.
			_popupMenu.SearchPattern = @"[\w\(\)\.]";
		    _popupMenu.Items.SetAutocompleteItems(_AutoCompleteItems);
			_popupMenu.Items.ImageList = this.iml_Treeview;
			_popupMenu.AllowTabKey = true;

			_graphic.Dispose();
		}

		/// <summary>
		/// Needs _Library to be set, since it reads GetFunctionsList. Clears existing styles,
		/// installs the custom highlighter and rehighlights the whole text at once, then adds a
		/// Visual Basic group whose keywords and the snippets below become autocomplete items.
		/// </summary>
		public void SetLanguageVB()
		{
			txt_Editor.ClearStylesBuffer();
			txt_Editor.Range.ClearStyle(StyleIndex.All);
			var _SyntaxHighlighter = new ScriptSyntaxHighlighter(txt_Editor);
			_SyntaxHighlighter.FunctionsList = _Library.GetFunctionsList();

			txt_Editor.SyntaxHighlighter = _SyntaxHighlighter;
			txt_Editor.Language = Language.VB;
			txt_Editor.OnSyntaxHighlight(new TextChangedEventArgs(txt_Editor.Range));

			string _nl = Environment.NewLine;
			// In each snippet, ^ marks where the caret lands after insertion.
			string[] _snippetsArray = {
				  "If ^ Then" + _nl + _nl + "End If"
				, "If ^ Then" + _nl + _nl + "Else" + _nl + _nl + "End If"
				, "For ?^ = ? To ?" + _nl + _nl + "Next"
				, "For ?^ = ? To ? Step ?" + _nl + _nl + "Next"
				, "For Each ?^ As ? In ?" + _nl + _nl + "Next"
				, "Do While ?^" + _nl + _nl + "Loop"
				, "Do Until ?^" + _nl + _nl + "Loop"
				, "Do" + _nl + "^" + _nl + "Loop While ?"
				, "Do" + _nl + "^" + _nl + "Loop Until ?"
				, "Select Case ?^" + _nl + "Case ?" + _nl + "Case ?" + _nl + "Case Else" + _nl + "End Select" };
			AddImage("VB", Images.VB_16x16);
			TreeNode _node_VB = f_AddExplorerGroup("Visual Basic", "Visual Basic", "VB");
			foreach (string _keyword in _SyntaxHighlighter.ScriptVB_Keywords)
				f_AddExplorerObject(_keyword, _keyword, "VB", _node_VB, true);

			// Uses the "snippet" image added by f_InitExplorer; IndexOfKey yields -1 if that key
			// is missing.
			int _imageIndex = iml_Treeview.Images.IndexOfKey("snippet");
			foreach (var _text in _snippetsArray)
			{
				_AutoCompleteItems.Add(new SnippetAutocompleteItem(_text) { ImageIndex = _imageIndex });
			}

		}

		/// <summary>
		/// The script type is stored even when the file is missing or fails to load, and in those
		/// cases the method returns quietly, leaving the previous library in place. On success,
		/// nodes are added to the existing roots without clearing them.
		/// </summary>
		public void SetAssembly(string p_Assembly_Path, int p_IdType, string p_strFichierRessource = "")
		{
			_ScriptType = p_IdType;
			if (!File.Exists(p_Assembly_Path))
				return;

			Assembly _script_assembly;
			try
			{
				_script_assembly = Assembly.LoadFrom(p_Assembly_Path);
			}
			catch (Exception)
			{
				return;
			}

			_Library = new VSScriptLibrary(p_IdType);
			_Library.Filters = _Filters;

			_Library.LoadAssembly(_script_assembly);

			// On charge le fichier de ressources (localisation)
			if (!string.IsNullOrWhiteSpace(p_strFichierRessource) && _blnLocalCharge == false)
			{
				Assembly[] _tabAssembly = new Assembly[1] { _script_assembly };

				// The resource is registered under index 0, the index that f_BuildExplorer_Object
				// passes to GetText.
				_oLocal.AddRessource(0, p_strFichierRessource, _script_assembly.GetName().Name, _tabAssembly);
				_blnLocalCharge = true;
			}

			f_BuildExplorer_Library();
		}

		/// <summary>
		/// Cette fonction précompile les scripts pour les requêtes de navigation.
		/// Elle permet d'interpréter par exemple l'ensemble du script comme ayant l'arborescence
		/// (itération 0)
		/// (itération 1)
		/// (itération 2), la (itération 2) étant celle de l'arbo où l'on se trouve.
		/// Ceci afin d'identifier cette iération en C# bien que VB ne connaisse pas la branche source lors de cette requête.
		/// </summary>
		public string GetPrecompiledCode()
		{
			// le traitement de précompilation prend en paramètre l'ensemble du code et retourne le code modifié directement dans la propriété Precompiled_Code.
			var _precompiler = new VSScriptPrecompiler(this);
			_precompiler.Precompile();
			return _precompiler.Precompiled_Code;
		}

		#endregion

		/// <summary>
		/// Only visible top-level objects of element VSTYPE_DONNEE go under the Objects root, while
		/// every variable and function is added.
		/// </summary>
		private void f_BuildExplorer_Library()
		{
			foreach (var _obj in _Library.Objects.Where(a => a.Element == eVSScriptElement.VSTYPE_DONNEE && a.Visible))
				f_BuildExplorer_Object(_Node_Racine_Objects, _obj, string.Empty);

			foreach (var _var in _Library.Variables)
				f_BuildExplorer_Variable(_var);

			foreach (var _fct in _Library.Functions)
				f_BuildExplorer_Function(_fct);
		}
	
		/// <summary>
		/// Builds the explorer subtree and keys recursively. VSTYPE_DONNEE and USED_IN items start
		/// a new key, and other items append to the accumulated one. A Node item is not
		/// autocompleted and does not pass its key down. For example, type "Client" with child
		/// "Orders" (ArrayLength 0) and grandchild "Id" yields "Client.Orders().Id", but a Node
		/// "Group" under Client gives its child "Name" the key "Client.Name".
		/// </summary>
		private void f_BuildExplorer_Object(TreeNode p_Node_Parent, VSScriptObject p_Item, string p_Cle_Cumulee)
		{
			TreeNode _Node;
			string _strValue;

			// -1 means a plain member; every other length gets the "()" suffix.
			if (p_Item.ArrayLength == -1)
				_strValue = p_Item.Name;
			else if (p_Item.ArrayLength == 0)
				_strValue = p_Item.Name + "()";
			else
				_strValue = p_Item.Name + "()";

			string _cle;
			if (p_Item.Element == eVSScriptElement.Node)
			{
				_cle = p_Cle_Cumulee + "." + _strValue;
				_Node = f_AddExplorerObject(_cle, _strValue, "db", p_Node_Parent, false);

				if (!string.IsNullOrWhiteSpace(p_Item.Description))
					_Node.ToolTipText = _oLocal.GetText(0, p_Item.Code_Localisation, p_Item.Description);
			}
			else if (p_Item.Element == eVSScriptElement.VSTYPE_DONNEE)
			{
				_cle = _strValue;
				_Node = f_AddExplorerObject(_cle, _strValue, "db", p_Node_Parent, true);

				p_Cle_Cumulee = _cle;

				if (!string.IsNullOrWhiteSpace(p_Item.Description))
					_Node.ToolTipText = _oLocal.GetText(0, p_Item.Code_Localisation, p_Item.Description);
			}
			else if (p_Item.Element == eVSScriptElement.USED_IN)
			{
				_cle = _strValue;
				_Node = f_AddExplorerObject(_cle, _strValue, "fonction", p_Node_Parent, true);

				p_Cle_Cumulee = _cle;

				if (!string.IsNullOrWhiteSpace(p_Item.Description))
					_Node.ToolTipText = _oLocal.GetText(0, p_Item.Code_Localisation, p_Item.Description);
				// A replacement code stored in Tag is what f_InsertText inserts instead of the
				// key.
				if (!string.IsNullOrWhiteSpace(p_Item.Code_Remplacement))
					_Node.Tag = p_Item.Code_Remplacement;
			}
			else
			{
				_cle = p_Cle_Cumulee + "." + _strValue;
				_Node = f_AddExplorerObject(_cle, _strValue, "db", p_Node_Parent, true);

				p_Cle_Cumulee = _cle;

				if (!string.IsNullOrWhiteSpace(p_Item.Description))
					_Node.ToolTipText = _oLocal.GetText(0, p_Item.Code_Localisation, p_Item.Description);
				if (!string.IsNullOrWhiteSpace(p_Item.Code_Remplacement))
					_Node.Tag = p_Item.Code_Remplacement;

			}

			// Recursion covers only visible children, sorted by Order.
			foreach (VSScriptObject _item in p_Item.SubItems.Where(a=> a.Visible).OrderBy(b=> b.Order))
				f_BuildExplorer_Object(_Node, _item, p_Cle_Cumulee);
		}

		private void f_BuildExplorer_Variable(VSScriptVariable p_item)
		{
			f_AddExplorerObject(p_item.Name, p_item.Name, "var", _Node_Racine_Variables, true);
		}

		private void f_BuildExplorer_Function(VSScriptFunction p_item)
		{
			// The template is the key, so it is both the inserted text and the autocomplete text,
			// while the tree shows the name.
			f_AddExplorerObject(p_item.Template, p_item.Name, "fonction", _Node_Racine_Functions, true);
		}

		/// <summary>
		/// Clears the image list, re-adds the four image keys that every node type uses, and
		/// recreates the three roots in an empty tree.
		/// </summary>
		private void f_InitExplorer()
		{
			iml_Treeview.Images.Clear();
			AddImage("db", Images.data_16x16);
			AddImage("snippet", Images.snippet_16x16);
			AddImage("var", Images.variable_16x16);
			AddImage("fonction", Images.function_16x16);


			tvw_Explorer.Nodes.Clear();
			_Node_Racine_Objects = f_AddExplorerGroup("Objets", "Objets", "db");
			_Node_Racine_Variables = f_AddExplorerGroup("Var", "Variables", "var");
			_Node_Racine_Functions = f_AddExplorerGroup("Fonctions", "Fonctions", "fonction");
		}

		/// <summary>
		/// Groups are top-level nodes, shown without an image when the key is not in the image
		/// list.
		/// </summary>
		private TreeNode f_AddExplorerGroup(string p_Key, string p_Text, string p_ImageKey)
		{
			TreeNode _Node;
			if (iml_Treeview.Images.ContainsKey(p_ImageKey)) {
				_Node = tvw_Explorer.Nodes.Add(p_Key, p_Text, p_ImageKey, p_ImageKey);
			}
			else
				_Node = tvw_Explorer.Nodes.Add(p_Key, p_Text);
			return _Node;
		}

		/// <summary>
		/// A null parent adds the node at top level. Child nodes take the editor font. When
		/// p_AutoCompletion is set, the key becomes an autocomplete item with the node's image
		/// index, or -1 if it has no image.
		/// </summary>
		private TreeNode f_AddExplorerObject(string p_Key, string p_Text, string p_ImageKey, TreeNode p_ParentNode, bool p_AutoCompletion)
		{
			TreeNodeCollection _ParentCollection;
			if (p_ParentNode == null)
				_ParentCollection = tvw_Explorer.Nodes;
			else
				_ParentCollection = p_ParentNode.Nodes;

			TreeNode _Node;
			int _ImageIndex;
			if (iml_Treeview.Images.ContainsKey(p_ImageKey))
			{
				_Node = _ParentCollection.Add(p_Key, p_Text, p_ImageKey, p_ImageKey);
				_ImageIndex = iml_Treeview.Images.IndexOfKey(p_ImageKey);
			}
			else
			{
				_Node = _ParentCollection.Add(p_Key, p_Text);
				_ImageIndex = -1;
			}

			if (p_ParentNode != null)
				_Node.NodeFont = txt_Editor.Font;

			if (p_AutoCompletion)
				_AutoCompleteItems.Add(new ScriptEditorAutocompleteItem(p_Key) { ImageIndex = _ImageIndex });

			return _Node;
		}

		/// <summary>
		/// Inserts the node's Tag when it is a string, otherwise its key. If the text has "(", the
		/// caret moves just past the first one: "Sum()" inserted at position 10 leaves the caret at
		/// 10+3+1 = 14, between the parentheses.
		/// </summary>
		private void f_InsertText(TreeNode p_Node)
		{
			if (ReadOnly)
				return;

			string _value;
			if (p_Node.Tag != null && p_Node.Tag is string)
				_value = (p_Node.Tag as string);
			else
				_value = p_Node.Name;

			int _position = txt_Editor.SelectionStart;
			txt_Editor.InsertText(_value);
			txt_Editor.Focus();

			// Si la fonction contient une paramétrisation avec des parenthèses,
			// on place le curseur juste à l'intérieur de la paire
			if (_value.Contains("("))
			{
				txt_Editor.SelectionStart = _position + _value.IndexOf("(") + 1;
			}
		}

		#region "***** Evènements de l'UserControl *****"

		/// <summary>
		/// Keeps the splitter at least two thirds of the control width and never moves it left: at
		/// 610 pixels wide the distance becomes at least 402.
		/// </summary>
		private void split_Main_Resize(object sender, EventArgs e)
		{
			split_Main.SplitterDistance =
				Math.Max(split_Main.SplitterDistance, (int)(this.Width * 0.66));
		}
		
		private void tvw_Explorer_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Drags start only with the left button and only from leaves under a parent, so roots and
		/// nodes with children cannot be dragged.
		/// </summary>
		private void tvw_Explorer_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (MouseButtons == MouseButtons.Left)
			{
				TreeNode _Node = (TreeNode)e.Item;
				if (_Node.Parent != null && _Node.Nodes.Count == 0)
				{
					_DragObjectName = tvw_Explorer.Name;
					DoDragDrop(e.Item, DragDropEffects.Move);
				}
			}
		}

		private void tvw_Explorer_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Parent != null && e.Node.Nodes.Count == 0)
				f_InsertText(e.Node);
		}

		private void txt_Editor_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
				e.Effect = DragDropEffects.Move;
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void txt_Editor_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// The caret is moved to the drop point before f_InsertText runs, so the text lands where
		/// it was dropped.
		/// </summary>
		private void txt_Editor_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true) && _DragObjectName == tvw_Explorer.Name && 
				e.Effect == DragDropEffects.Move)
			{
				TreeNode _DragNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");

				Point _point = txt_Editor.PointToClient(new Point(e.X, e.Y));
				txt_Editor.SelectionStart = txt_Editor.PointToPosition(_point);

				f_InsertText(_DragNode);

			}
		}
		
		/// <summary>
		/// Once the flag is set, later changes skip the full-text comparison until Text is assigned
		/// again.
		/// </summary>
		private void txt_Editor_TextChangedDelayed(object sender, TextChangedEventArgs e)
		{
			if (!_IsChanged && txt_Editor.Text != _OriginText)
			{
				_IsChanged = true;
				OnTextChanged(new EventArgs());
			}
		}

		#endregion


		#region "Classes complémentaires"

		/// <summary>
		/// Splits the key at its last dot: "Client.Orders().Id" gives "Client.Orders()" and "Id". A
		/// key without a dot keeps only the first part, with the last part null. The menu shows the
		/// last part when there is one.
		/// </summary>
		public class ScriptEditorAutocompleteItem : MethodAutocompleteItem
		{
			string _firstPart;
			string _lastPart;

			string _firstPart_fragment;

			#region "***** Constructeur *****"

			public ScriptEditorAutocompleteItem(string text) : base(text)
			{
				int i = text.LastIndexOf('.');
				if (i < 0)
				{
					_firstPart = text;
				}
				else
				{
					_firstPart = text.Substring(0, i);
					_lastPart = text.Substring(i + 1);
				}

				_firstPart_fragment = _firstPart;
			}

			#endregion

			/// <summary>
			/// Lower-cases the fragment and empties non-empty parentheses, so "client.orders(3).i"
			/// becomes "client.orders().i". Without a dot, only dotless items whose name starts
			/// with the fragment are shown. With a dot, the prefix must equal the item's first part
			/// exactly, ignoring case, and the item's last part must start with the rest.
			/// </summary>
			public override CompareResult Compare(string p_fragmentText)
			{
				int _firstarentesis = 0;
				int _lastarentesis = 0;

				_firstPart_fragment = _firstPart;

				string _workingText = p_fragmentText.ToLower();
				bool _blnRemplacementParam = false;
				_firstarentesis = _workingText.IndexOf('(');
				while (_firstarentesis > -1)
				{
					_lastarentesis = _workingText.IndexOf(')', _firstarentesis);
					// An unclosed parenthesis stops the stripping, leaving the remaining text as
					// typed.
					if (_lastarentesis == -1)
					{
						break;
					}

					// Empty pairs such as "()" are left alone; the search then resumes after the
					// current "(".
					if (_lastarentesis > _firstarentesis + 1)
					{
						// Bizarre, il a aussi dans les arguments de la fonction
						// Du coup il invalide systématiquement
						_workingText = _workingText.Substring(0, _firstarentesis + 1) + _workingText.Substring(_lastarentesis);
						_blnRemplacementParam = true;
					}

					_firstarentesis = _workingText.IndexOf('(', _firstarentesis + 1);
				}

				int i = _workingText.LastIndexOf('.');
				if (i < 0)
				{
					if (_firstPart.ToLower().StartsWith(_workingText) && string.IsNullOrEmpty(_lastPart))
						return CompareResult.Visible;
				}
				else
				{
					// Il y a un remplacement de paramètre, il ne faut en tenir compte;
					// on prend donc le dernier '.' lors du split, qui correspond aux propriétés /méthodes
					// (on ne permet pas les fonctions en paramètres !)
					if (_blnRemplacementParam)
					{
						// Keeps the arguments as typed for the replacement, so
						// "Client.Orders(3).I" is completed as "Client.Orders(3).Id".
						int _lastpoint = p_fragmentText.LastIndexOf('.');
						if (_lastpoint > -1)
						{
							_firstPart_fragment = p_fragmentText.Substring(0, _lastpoint);
						}

					}
					string _firstPart_fragText = _workingText.Substring(0, i);
					string _lastPart_fragText = _workingText.Substring(i + 1);

					if (_firstPart.ToLower() != _firstPart_fragText)
						return CompareResult.Hidden;

					if (_lastPart != null && _lastPart.ToLower().StartsWith(_lastPart_fragText))
						return CompareResult.Visible;
				}

				return CompareResult.Hidden;
			}

			/// <summary>
			/// Depends on the prefix stored by the most recent Compare call.
			/// </summary>
			public override string GetTextForReplace()
			{
				if (_lastPart == null)
					return _firstPart_fragment;
				return _firstPart_fragment + "." + _lastPart;
			}

			public override string ToString()
			{
				if (_lastPart == null)
					return _firstPart;
				return _lastPart;
			}

		}

		/// <summary>
		/// Runs the standard VB highlighting, then reapplies the keyword style with its own keyword
		/// list and marks library function names in bold blue.
		/// </summary>
		public class ScriptSyntaxHighlighter : SyntaxHighlighter
		{

			#region "***** Membres *****"

			private Regex _FunctionsRegex;
			private Style _FunctionsStyle;
			private List<string> _FunctionsList;
			
			private Regex _ScriptVB_Regex;
			private List<string> _ScriptVB_KeywordsList;

			private SolidBrush _FunctionBrush;

			#endregion

			#region "***** Constructeurs / Destructeurs *****"

			public ScriptSyntaxHighlighter(FastColoredTextBox p_Editor) : base(p_Editor)
			{
				string[] _VBWords = { "And", "AndAlso", "As", "Boolean", "Byte", "Case", "Catch", "CBool", "CByte", "CChar", "CDate", "CDbl", "CDec", "Char", "CInt", "CLng", "Const", "Continue", "CStr", "CType", "Date", "Decimal", "Dim", "DirectCast", "Do", "Do Until", "Do While", "Double", "Else", "ElseIf", "End If", "End Select", "Enum", "False", "Finally", "For", "For Each", "GetType", "If", "In", "Integer", "Is", "IsNot", "Long", "Loop", "Loop Until", "Loop While", "Mod", "New", "Next", "Not", "Nothing", "Object", "Of", "Or", "OrElse", "ReDim", "REM", "Resume", "Return", "Select", "Short", "Single", "Step", "String", "Structure", "Then", "To", "True", "Try", "TryCast", "TypeOf", "When", "With", "Xor" };
				_ScriptVB_KeywordsList = _VBWords.ToList();

				// Whole-word alternation matched without regard to case; multi-word entries such
				// as "End If" match only with a single space.
				string _VBPattern = @"\b(" + string.Join("|", _ScriptVB_KeywordsList) + @")\b";
				_ScriptVB_Regex = new Regex(_VBPattern, RegexOptions.IgnoreCase | RegexCompiledOption);
			}

			/// <summary>
			/// Releases the function style and brush created by the FunctionsList setter.
			/// </summary>
			~ScriptSyntaxHighlighter()
			{
				_FunctionsRegex = null;
				if (_FunctionsStyle != null)
					_FunctionsStyle.Dispose();

				if (_FunctionBrush != null)
					_FunctionBrush.Dispose();
			}

			#endregion

			#region "***** Propriétés *****"

			/// <summary>
			/// Builds a case-sensitive whole-word regex from the names, and each assignment creates
			/// a new brush and style.
			/// </summary>
			public List<string> FunctionsList
			{
				set { 
					_FunctionsList = value;

					string _FunctionsPattern = @"\b(" + string.Join("|", _FunctionsList) + @")\b";
					_FunctionsRegex = new Regex(_FunctionsPattern, RegexOptions.None);

					_FunctionBrush = new SolidBrush(Color.Blue);
					_FunctionsStyle = new TextStyle(_FunctionBrush, null, FontStyle.Bold);
				}
				get { return _FunctionsList; }
			}

			/// <summary>
			/// SetLanguageVB reads this list to fill the Visual Basic explorer group.
			/// </summary>
			public List<string> ScriptVB_Keywords
			{
				set { _ScriptVB_KeywordsList = value; }
				get { return _ScriptVB_KeywordsList; }
			}

			#endregion

			/// <summary>
			/// Clears and reapplies KeywordStyle after the base pass, so only the words in this
			/// class's own list stay styled as keywords. Function names are styled last, and only
			/// once FunctionsList has been set.
			/// </summary>
			public override void VBSyntaxHighlight(Range range)
			{
				base.VBSyntaxHighlight(range);

				range.ClearStyle(KeywordStyle);
				range.SetStyle(KeywordStyle, _ScriptVB_Regex);

				if (_FunctionsRegex != null)
					range.SetStyle(_FunctionsStyle, _FunctionsRegex);
			}

		}

		#endregion

	} // class VSScriptEditor
}
