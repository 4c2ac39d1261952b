/*
 * Shows a borderless pick dialog that lists resources in a tree and returns the chosen code and
 * label, optionally writing them into a linked text box. The caller builds it with a claBag, which
 * supplies localized texts, and a ClaAppPlanning, which supplies the resource data. The caller
 * then sets its properties, calls Formulaire_Configurer, adds options or filter controls to the
 * option panel and shows it through the interface. The tree is only built by Codes_Filtrer_Liste,
 * which runs when called directly or when an option is clicked or a filter changes. The checked
 * option chooses between a tree of resource groups and a tree of one activity's resource families.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VB = Microsoft.VisualBasic;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	/// <summary>
	/// Height and Width are hidden behind private new properties and reached from outside only
	/// through the explicit IfrmPickerCodeLib members further down.
	/// </summary>
	[DesignerGenerated()]
	public class frmPickerRessource : Form, IfrmPickerCodeLib
	{
		// Form remplace la méthode Dispose pour nettoyer la liste des composants.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

		internal Button btn_OK;
		internal Panel pan_bas;
		internal Panel pan_Form;
		internal VSDataGridFilterBar grf_ListeCodes;
		internal Button btn_Annuler;
		internal Button btn_Ajouter;
		internal Panel pnl_Options;
		internal Panel pnl_Titre;
		internal Label lbl_Titre;
		internal Label lbl_Vide;
		internal VSTreeView trv_List;

		// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
		// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
		// Ne la modifiez pas en utilisant l'éditeur de code.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPickerRessource));
			btn_OK = new Button();
			btn_OK.Click += new EventHandler(btn_OK_Click);
			pan_bas = new Panel();
			btn_Annuler = new Button();
			btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
			btn_Ajouter = new Button();
			btn_Ajouter.Click += new EventHandler(btn_Ajouter_Click);
			pan_Form = new Panel();
			trv_List = new VSTreeView();
			trv_List.DoubleClick += new EventHandler(trv_List_DoubleClick);
			lbl_Vide = new Label();
            grf_ListeCodes = new VSDataGridFilterBar();
            grf_ListeCodes.FilterChanged += new VSDataGridFilterBar.FilterChangedEventHandler(grf_ListeCodes_FilterChanged);
			pnl_Options = new Panel();
			pnl_Titre = new Panel();
			lbl_Titre = new Label();
			pan_bas.SuspendLayout();
			pan_Form.SuspendLayout();
			pnl_Titre.SuspendLayout();
			SuspendLayout();
			// 
			// btn_OK
			// 
			btn_OK.Anchor = AnchorStyles.Bottom;
			btn_OK.BackColor = SystemColors.Control;
			btn_OK.Cursor = Cursors.Hand;
			btn_OK.FlatStyle = FlatStyle.Flat;
			btn_OK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_OK.ForeColor = SystemColors.ControlText;
			btn_OK.Location = new Point(191, 6);
			btn_OK.Name = "btn_OK";
			btn_OK.Size = new Size(118, 23);
			btn_OK.TabIndex = 25;
			btn_OK.Text = "Finir la sélection";
			btn_OK.UseVisualStyleBackColor = false;
			// 
			// pan_bas
			// 
			pan_bas.BackColor = Color.PaleGoldenrod;
			pan_bas.Controls.Add(btn_Annuler);
			pan_bas.Controls.Add(btn_Ajouter);
			pan_bas.Controls.Add(btn_OK);
			pan_bas.Dock = DockStyle.Bottom;
			pan_bas.Location = new Point(0, 322);
			pan_bas.Name = "pan_bas";
			pan_bas.Size = new Size(435, 32);
			pan_bas.TabIndex = 29;
			// 
			// btn_Annuler
			// 
			btn_Annuler.Anchor = AnchorStyles.Bottom;
			btn_Annuler.BackColor = SystemColors.Control;
			btn_Annuler.Cursor = Cursors.Hand;
			btn_Annuler.FlatStyle = FlatStyle.Flat;
			btn_Annuler.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_Annuler.ForeColor = SystemColors.ControlText;
			btn_Annuler.Location = new Point(315, 6);
			btn_Annuler.Name = "btn_Annuler";
			btn_Annuler.Size = new Size(117, 23);
			btn_Annuler.TabIndex = 25;
			btn_Annuler.Text = "Fermer";
			btn_Annuler.UseVisualStyleBackColor = false;
			// 
			// btn_Ajouter
			// 
			btn_Ajouter.Anchor = AnchorStyles.Bottom;
			btn_Ajouter.BackColor = SystemColors.Control;
			btn_Ajouter.Cursor = Cursors.Hand;
			btn_Ajouter.FlatStyle = FlatStyle.Flat;
			btn_Ajouter.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			btn_Ajouter.ForeColor = SystemColors.ControlText;
			btn_Ajouter.Location = new Point(65, 6);
			btn_Ajouter.Name = "btn_Ajouter";
			btn_Ajouter.Size = new Size(120, 23);
			btn_Ajouter.TabIndex = 25;
			btn_Ajouter.Text = "Ajouter à la sélection";
			btn_Ajouter.UseVisualStyleBackColor = false;
			// 
			// pan_Form
			// 
			pan_Form.BackColor = Color.Bisque;
			pan_Form.BorderStyle = BorderStyle.FixedSingle;
			pan_Form.Controls.Add(trv_List);
			pan_Form.Controls.Add(lbl_Vide);
			pan_Form.Controls.Add(grf_ListeCodes);
			pan_Form.Controls.Add(pnl_Options);
			pan_Form.Controls.Add(pan_bas);
			pan_Form.Controls.Add(pnl_Titre);
			pan_Form.Dock = DockStyle.Fill;
			pan_Form.Location = new Point(0, 0);
			pan_Form.Name = "pan_Form";
			pan_Form.Size = new Size(437, 356);
			pan_Form.TabIndex = 30;
			// 
			// trv_List
			// 
			trv_List.BackColor = Color.LemonChiffon;
			trv_List.Dock = DockStyle.Fill;
			trv_List.Location = new Point(0, 156);
			trv_List.Name = "trv_List";
			trv_List.SelectedNodesList = (List<TreeNode>)resources.GetObject("trv_List.SelectedNodesList");
			trv_List.Size = new Size(435, 166);
			trv_List.TabIndex = 35;
			// 
			// lbl_Vide
			// 
			lbl_Vide.Dock = DockStyle.Fill;
			lbl_Vide.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lbl_Vide.Location = new Point(0, 156);
			lbl_Vide.Name = "lbl_Vide";
			lbl_Vide.Size = new Size(435, 166);
			lbl_Vide.TabIndex = 34;
			lbl_Vide.Text = "Aucun élément trouvé";
			lbl_Vide.TextAlign = ContentAlignment.MiddleCenter;
			lbl_Vide.Visible = false;
			// 
			// grf_ListeCodes
			// 
			grf_ListeCodes.BackColor = Color.PaleGoldenrod;
			grf_ListeCodes.BtnVisible = false;
			grf_ListeCodes.Dock = DockStyle.Top;
			grf_ListeCodes.Location = new Point(0, 129);
			grf_ListeCodes.Name = "grf_ListeCodes";
			grf_ListeCodes.Size = new Size(435, 27);
			grf_ListeCodes.TabIndex = 30;
			grf_ListeCodes.Visible = false;
			// 
			// pnl_Options
			// 
			pnl_Options.AutoSizeMode = AutoSizeMode.GrowOnly;
			pnl_Options.BackColor = Color.PaleGoldenrod;
			pnl_Options.Dock = DockStyle.Top;
			pnl_Options.Location = new Point(0, 29);
			pnl_Options.Name = "pnl_Options";
			pnl_Options.Size = new Size(435, 100);
			pnl_Options.TabIndex = 32;
			// 
			// pnl_Titre
			// 
			pnl_Titre.BackColor = Color.PaleGoldenrod;
			pnl_Titre.Controls.Add(lbl_Titre);
			pnl_Titre.Dock = DockStyle.Top;
			pnl_Titre.Location = new Point(0, 0);
			pnl_Titre.Name = "pnl_Titre";
			pnl_Titre.Size = new Size(435, 29);
			pnl_Titre.TabIndex = 33;
			// 
			// lbl_Titre
			// 
			lbl_Titre.BackColor = Color.Khaki;
			lbl_Titre.Dock = DockStyle.Fill;
			lbl_Titre.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			lbl_Titre.Location = new Point(0, 0);
			lbl_Titre.Name = "lbl_Titre";
			lbl_Titre.Size = new Size(435, 29);
			lbl_Titre.TabIndex = 1;
			lbl_Titre.Text = "Titre";
			lbl_Titre.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// frmPickerCodeLib
			// 
			AutoScaleDimensions = new SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(437, 356);
			Controls.Add(pan_Form);
			FormBorderStyle = FormBorderStyle.None;
			KeyPreview = true;
			Name = "frmPickerRessource";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "frmPickerCodeLib";
			pan_bas.ResumeLayout(false);
			pan_Form.ResumeLayout(false);
			pnl_Titre.ResumeLayout(false);
			Activated += new EventHandler(frmPickerCodeLib_Activated);
			ResumeLayout(false);
		}

		public frmPickerRessource()
		{
			InitializeComponent();
		}

		/// <summary>
		/// When true, the Ajouter button is shown, the buttons read as finish/close, and OK writes
		/// the selection into _TextBox and closes only if that text is accepted.
		/// </summary>
		private bool _SelectionMultiplePermise;

		/// <summary>
		/// When true, group nodes get a "GROUPE_RESSOURCE_" tag and become selectable. Selecting a
		/// group returns its first resource.
		/// </summary>
		private bool _SelectionGroupePermise;

		/// <summary>
		/// When true, the text box receives the chosen labels instead of the chosen codes.
		/// </summary>
		private bool _SelectionLibelle;

		/// <summary>
		/// Target box for the selection; when null, Codes_Remplir_FilterTextBox leaves everything
		/// unchanged and reports success.
		/// </summary>
		public VSTextBox _TextBox;

		/// <summary>
		/// Parallel arrays of chosen codes and labels; the selection code in this form always fills
		/// them with zero or one entry, at the same index.
		/// </summary>
		public string[] _Code_Choisi;
		public string[] _Libelle_Choisi;
		private DataSet _ds_ListeCodes;
		/// <summary>
		/// Set by the Ajouter button; while true and the box is not empty, chosen codes are
		/// appended to the box instead of replacing its text.
		/// </summary>
		public bool _Ajouter;
		private string _Nom_DataTable = "";

		private string _FiltreGrille = "";
		/// <summary>
		/// Stays at -1 until an option is added checked or an option is clicked.
		/// </summary>
		private int _intOptionCourante;

		public int Option_Courante { get { return _intOptionCourante; } }


		private string _Titre_Colonne_Code = "";
		private string _Titre_Colonne_Libelle = "";
		private string _Nom_Colonne_Code = "";
		private string _Nom_Colonne_Libelle = "";
		private int _Largeur_Colonne_Code = 70;
		private ToolTip _ToolTip = new ToolTip();

		private DataView dv_ListeCodes;


		//___________________________________________________________________
		private claBag _oBag;

		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// The bag and planning are stored before InitializeComponent, because localization and
		/// tree filling read them later.
		/// </summary>
		public frmPickerRessource(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;

			// cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();

			// Ajoutez une initialisation quelconque après l'appel InitializeComponent() 
			_ToolTip.AutoPopDelay = 2000;
			// Delays are in milliseconds.
			_ToolTip.InitialDelay = 1000;
			_ToolTip.ReshowDelay = 500;
			_ToolTip.ShowAlways = true;

			_strCodeInitial = string.Empty;
			// -1 means no option has been chosen yet.
			_intOptionCourante = -1;

			_intNbColonneSupplementaires = 0;

			_blnAjoutAutoriser = false;
		}

		private void frmPickerCodeLib_Activated(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Call after setting SelectionMultiplePermise and any column titles, since localization
		/// reads them. The chosen arrays are emptied here, so a cancelled dialog reports no choice.
		/// </summary>
		public void Formulaire_Configurer()
		{
			Formulaire_Localiser();

			btn_Ajouter.Visible = _SelectionMultiplePermise;

			_Code_Choisi = new string[0];
			_Libelle_Choisi = new string[0];

		}

		private void Formulaire_Localiser()
		{
			Text = _oBag.Local.GetText(Asy.Id_Res, "_#2490", "Recherche d'un code");
			// Default localized titles are used only when the caller left the titles empty.
			if (_Titre_Colonne_Code.Length == 0)
				_Titre_Colonne_Code = _oBag.Local.GetText(Asy.Id_Res, "_#2292", "Code");
			if (_Titre_Colonne_Libelle.Length == 0)
				_Titre_Colonne_Libelle = _oBag.Local.GetText(Asy.Id_Res, "_#2491", "Libellé");

			btn_Ajouter.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2828", "Ajouter à la sélection");
			if (_SelectionMultiplePermise)
			{
				btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2829", "Finir la sélection");
				btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
			}
			else
			{
				btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
				btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			}

			lbl_Vide.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2794", "Aucun élément trouvé");
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is true, so the form sees Escape even when a child has focus. Setting
			// DialogResult ends a modal dialog.
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}
		}
		private void Codes_InitGrille()
		{
		}
		private void Codes_ChargerListe()
		{
		}

		private void Codes_SelectLigneActuelle()
		{
		}

		private void Codes_FormatterCellules(object sender, VSFormatCellEventArgs e)
		{
		}

		private void gri_ListeCodes_DoubleClick(object sender, VSCellPositionEventArgs e)
		{
			// A double click on a grid row validates just like the OK button.
			btn_OK_Click(sender, EventArgs.Empty);
		}

		private void gri_ListeCodes_LeftClick(object sender, VSCellPositionEventArgs e)
		{
		}

		private void gri_ListeCodes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				btn_OK_Click(sender, EventArgs.Empty);
			}
		}

		private void grf_ListeCodes_FilterChanged()
		{
			Codes_Filtrer_Liste();
		}

		/// <summary>
		/// Builds a filter string from the option panel and rebuilds the tree. Code/label filter
		/// controls with a non-blank filter are joined with " AND ". The checked radio button's Tag
		/// picks the tree mode, and its stored filter, when not blank, replaces the whole string.
		/// Example: a checked option with Tag 1 and filter "X" calls
		/// Remplit_TreeView_Activite("X").
		/// </summary>
		public void Codes_Filtrer_Liste()
		{
			string strFiltre = string.Empty;
			int intGererTreeview = 0;

			if (_blnGestionFiltreSupplementaire)
			{
				//Cas des controles de filtrage avec code ou libelle
				foreach (Control objControle in pnl_Options.Controls)
				{
					// The type test is exact, so subclasses of these control types are not treated
					// as filters.
					if (objControle.GetType() == typeof(ctlFiltreCodeLibelle))
					{
						if (((ctlFiltreCodeLibelle)objControle).Filtre.Trim().Length > 0)
						{
							if (strFiltre.Trim().Length > 0)
								strFiltre = strFiltre + " AND ";
							strFiltre = strFiltre + " (" + ((ctlFiltreCodeLibelle)objControle).Filtre + ") ";
						}
					}
					//Cas des controles de filtrage Radio bouton
					else if (objControle.GetType() == typeof(RadioButton))
					{
						if (((RadioButton)objControle).Checked)
						{
							// The Tag was set to the option's int code in Ajoute_Option, and
							// _tabFiltreOption holds an entry for that code.
							intGererTreeview = Convert.ToInt32(objControle.Tag);
							if (_tabFiltreOption[Convert.ToInt32(objControle.Tag)].Fitre.Trim().Length > 0)
							{
								if (strFiltre.Trim().Length > 0)
									strFiltre = strFiltre + " AND ";
								strFiltre = _tabFiltreOption[Convert.ToInt32(objControle.Tag)].Fitre;
							}
						}
					}
				}
			}

			// Mode 0 means no option is checked, or there is no option panel handling; it and mode
			// 2 show the group tree. Other values leave the tree as it was, without clearing it.
			switch (intGererTreeview)
			{
				case 0:
				case 2:
					Remplit_TreeView_Machine();
					break;
				case 1:
					Remplit_TreeView_Activite(strFiltre);
					break;
			}
		}

		//Permet de remplir le treeview avec les groupe de ressources et les ressources (issues des DS de WOnly
		private void Remplit_TreeView_Machine()
		{
			TreeNode objNode_Groupe;
			TreeNode objNode_Ressource;

			// Groups come from dsRessource sorted by ORDRE. Each group's resources are selected by
			// the group code, escaped through SqlTools.PrepareString, and are also sorted by
			// ORDRE.
			trv_List.Nodes.Clear();
			foreach (dsRessource0.GROUPE_RESSOURCERow i_Row_Groupe in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " ASC"))
			{

				objNode_Groupe = new TreeNode(i_Row_Groupe.LIB_GROUPE_RESSOURCE);

				if (_SelectionGroupePermise)
				{
					// The prefix lets Codes_Valider_Selection_Simple tell a group apart from a
					// resource, whose tag is its bare code.
					objNode_Groupe.Tag = "GROUPE_RESSOURCE_" + i_Row_Groupe.COD_GROUPE_RESSOURCE;
				}
				else
				{
					objNode_Groupe.Tag = null;
				}

				//Liste des ressources du groupe
				foreach (dsRessource0.RESSOURCERow i_Row_Ressource in _oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(i_Row_Groupe.COD_GROUPE_RESSOURCE, true), _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC"))
				{
					// Node text reads "label   [code]", while the Tag keeps only the code that is
					// returned as the chosen code.
					objNode_Ressource = new TreeNode(i_Row_Ressource.LIB_RESSOURCE + "   [" + i_Row_Ressource.COD_RESSOURCE + "]");
					objNode_Ressource.Tag = i_Row_Ressource.COD_RESSOURCE;
					objNode_Groupe.Nodes.Add(objNode_Ressource);

					// The initial code is matched ignoring case, kana type and width. If several
					// resources match, the last one matched stays selected.
					if (string.Compare(_strCodeInitial ?? "", i_Row_Ressource.COD_RESSOURCE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
						trv_List.SelectedNode = objNode_Ressource;
				}

				// Groups without resources are left out of the tree.
				if (objNode_Groupe.Nodes.Count > 0)
				{
					trv_List.Nodes.Add(objNode_Groupe);
				}
			}
		}

		//Permet de remplir le treeview avec les groupe de ressources et les ressources (issues des DS de WOnly
		private void Remplit_TreeView_Activite(string p_CodeActivite)
		{
			TreeNode objNode_Groupe;
			TreeNode objNode_Ressource;

			int intGroupeID;
			claAppGestionActivite objActivite;
			// Keys are each resource's ORDRE, bumped to the next free value on collision. For
			// example, ORDRE values 5, 5 and 6 get keys 5, 6 and 7, which keeps the load order for
			// ties.
			SortedList<int, claAppGestionRessource> tabTriRessource = new SortedList<int, claAppGestionRessource>();

			// The tree is cleared first, so if the activity fails to load the picker shows an
			// empty tree.
			trv_List.Nodes.Clear();
			objActivite = new claAppGestionActivite(_oBag, _oPlanning);
			if (objActivite.Charger(p_CodeActivite))
			{
				objActivite.Charger_RessourceFamille(true);
				foreach (dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow i_Row_Groupe in objActivite.ActiviteFamille.Enregistrements)
				{

					objNode_Groupe = new TreeNode(i_Row_Groupe.LIB_ACTIVITE_FAMILLE_RESSOURCE);
					// Family nodes have a null tag and are added even when empty, so they can be
					// expanded but never chosen.
					objNode_Groupe.Tag = null;
					trv_List.Nodes.Add(objNode_Groupe);

					intGroupeID = i_Row_Groupe.ID_ACTIVITE_FAMILLE_RESSOURCE;

					//Tri des ressource par ordre
					tabTriRessource.Clear();
					foreach (dsActiviteRessource0.ACTIVITE_RESSOURCERow i_Row_Ressource_Default in objActivite.ActiviteRessource.Enregistrements)
					{
						claAppGestionRessource objRessource;
						if (intGroupeID == i_Row_Ressource_Default.ID_ACTIVITE_FAMILLE_RESSOURCE)
						{
							//Liste des ressources du groupe
							objRessource = null;
							// Resources that the factory cannot build are skipped.
							if (claAppGestionRessource.Factory(_oPlanning, i_Row_Ressource_Default.COD_RESSOURCE, ref objRessource, false) == true)
							{
								int intPosition = objRessource.Enregistrement.ORDRE;
								while (tabTriRessource.ContainsKey(intPosition))
								{
									intPosition++;
								}
								tabTriRessource.Add(intPosition, objRessource);
							}
						}
					}

					foreach (claAppGestionRessource i_Row_Ressource_Defaut in tabTriRessource.Values)
					{
						objNode_Ressource = new TreeNode(i_Row_Ressource_Defaut.Enregistrement.LIB_RESSOURCE + "   [" + i_Row_Ressource_Defaut.Enregistrement.COD_RESSOURCE + "]");
						objNode_Ressource.Tag = i_Row_Ressource_Defaut.Enregistrement.COD_RESSOURCE;
						objNode_Groupe.Nodes.Add(objNode_Ressource);

						if (string.Compare(_strCodeInitial ?? "", i_Row_Ressource_Defaut.Enregistrement.COD_RESSOURCE ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
							trv_List.SelectedNode = objNode_Ressource;

						// The resource is unloaded once its node is built; the node keeps only the
						// strings it needs.
						i_Row_Ressource_Defaut.Decharger();
					}
				}
			}
		}

		private void Codes_Valider_Selection_Simple()
		{

			// A missing node or a null tag, such as a family node or a group when group selection
			// is off, yields empty arrays.
			if (trv_List.SelectedNode == null)
			{
				_Code_Choisi = new string[0];
				_Libelle_Choisi = new string[0];
				return;
			}

			if (trv_List.SelectedNode.Tag == null)
			{
				_Code_Choisi = new string[0];
				_Libelle_Choisi = new string[0];
				return;
			}

			// A group yields its first resource's code and text; an empty group yields nothing.
			if (_SelectionGroupePermise && Conversions.ToBoolean(trv_List.SelectedNode.Tag.ToString().StartsWith("GROUPE_RESSOURCE")))
			{
				if (trv_List.SelectedNode.FirstNode != null)
				{
					_Code_Choisi = new string[1];
					_Libelle_Choisi = new string[1];
					_Code_Choisi[0] = (string)trv_List.SelectedNode.FirstNode.Tag;
					_Libelle_Choisi[0] = trv_List.SelectedNode.FirstNode.Text;
					return;
				}
				else
				{
					_Code_Choisi = new string[0];
					_Libelle_Choisi = new string[0];
					return;
				}
			}
			_Code_Choisi = new string[1];
			_Libelle_Choisi = new string[1];
			_Code_Choisi[0] = (string)trv_List.SelectedNode.Tag;
			// The label is the node text, so it includes the "   [code]" suffix.
			_Libelle_Choisi[0] = trv_List.SelectedNode.Text;
		}

		/// <summary>
		/// Writes the chosen codes or labels into _TextBox and returns false only when the result
		/// exceeds 256 characters, after restoring the previous text.
		/// </summary>
		private bool Codes_Remplir_FilterTextBox()
		{
			string strBackUp;
			string[] intCode;

			int intI;
			int loopTo;


			if (ReferenceEquals(_TextBox, null))
			{
				return true;
			}
			strBackUp = _TextBox.BoxText;
			if (_SelectionLibelle)
			{
				intCode = _Libelle_Choisi;
			}
			else
			{
				intCode = _Code_Choisi;
			}

			// Append mode only applies when the box already has text; otherwise the box is
			// replaced.
			if (_Ajouter && !string.IsNullOrEmpty(_TextBox.BoxText))
			{
				if (intCode.Length > 0)
				{
					foreach (string i_code_Produit in intCode)
					{
						// Codes already in the box, as a whole ';'-separated entry, are skipped.
						// For example, "A;B" plus B and C gives "A;B;C".
						string strCode = i_code_Produit.Trim();
						// Codes already in the box, as a whole ';'-separated entry, are not added
						// again. For example, "A;B" plus B and C gives "A;B;C".
						if (Array.IndexOf(_TextBox.BoxText.Split(';'), strCode) < 0)
							_TextBox.BoxText += ";" + strCode;
					}
				}
			}
			else
			{
				if (intCode.Length == 0)
				{
					_TextBox.BoxText = "";
				}
				else
				{
					_TextBox.BoxText = intCode[0].Trim();

					// Entries are trimmed and joined with ';'. For example, {"A ", " B"} gives
					// "A;B".
					for (intI = 1, loopTo = intCode.GetUpperBound(0); intI <= loopTo; intI++)
						_TextBox.BoxText += ";" + intCode[intI].Trim();

				}
			}

			// The %1 placeholder in the message receives 256.
			if (_TextBox.BoxText.Length > 256)
			{
				_TextBox.BoxText = strBackUp;
				MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#2833", "Le champ ne peut pas contenir plus de %1 caractéres", 256.ToString()));
				return false;
			}
			return true;
		}

		private void Codes_Valider_Selection()
		{
			// In multiple mode, the dialog closes only if the text box accepted the text. In
			// single mode the box is not touched, and the caller reads Code_Choisi and
			// Libelle_Choisi.
			if (_SelectionMultiplePermise)
			{
				Codes_Valider_Selection_Simple();
				if (Codes_Remplir_FilterTextBox())
				{
					DialogResult = DialogResult.OK;
				}
			}
			else
			{
				Codes_Valider_Selection_Simple();
				DialogResult = DialogResult.OK;
			}
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			Codes_Valider_Selection();
		}

		private void btn_Ajouter_Click(object sender, EventArgs e)
		{
			// The dialog stays open, so several picks can be added to the box one after another.
			_Ajouter = true;
			Codes_Valider_Selection_Simple();
			Codes_Remplir_FilterTextBox();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Adds a radio option whose int code is both its Tag and its key in _tabFiltreOption. A
		/// code already used makes SortedList.Add throw before the button is placed. Radio buttons
		/// sharing pnl_Options are mutually exclusive.
		/// </summary>
		public bool Ajoute_Option(int p_intCode, string p_strLabel, bool p_blnEtat, string p_strFiltre = "", string p_strRelationFiltreLier = "", string p_strColonneLier = "", string p_strFiltreLier = "")
		{
			Control objControle;
			sOptionFiltre objFiltre;

			objFiltre = new sOptionFiltre();
			objControle = new RadioButton();
			objControle.Text = p_strLabel;
			objControle.Tag = p_intCode;
			objControle.Dock = DockStyle.Top;

			objFiltre.Fitre = p_strFiltre;
			objFiltre.RelationLier = p_strRelationFiltreLier;
			objFiltre.ColonneLier = p_strColonneLier;
			objFiltre.FiltreLier = p_strFiltreLier;
			_tabFiltreOption.Add(p_intCode, objFiltre);

			pnl_Options.Controls.Add(objControle);
			objControle.Padding = new Padding(4, 0, 0, 0);

			_blnGestionFiltreSupplementaire = true;
			if (p_blnEtat)
			{
				// Recorded when an option is added checked; a click on an option updates it.
				_intOptionCourante = p_intCode;
			}
			((RadioButton)objControle).Checked = p_blnEtat;

			objControle.Click += new EventHandler(Click_Controle);
			objControle.Visible = true;
			// With Dock set to Top, bringing each new control to the front docks it below the
			// earlier ones, so the panel shows controls in the order they were added.
			objControle.BringToFront();

			// The panel is resized after each addition so it fits all of its controls.
			Calcul_Hauteur_Panel(pnl_Options);
			return true;
		}

		public bool Ajoute_Label(string p_strLabel)
		{
			Control objControle = new Label();
			objControle.Text = p_strLabel;
			objControle.Dock = DockStyle.Top;
			((Label)objControle).TextAlign = ContentAlignment.MiddleLeft;

			pnl_Options.Controls.Add(objControle);
			objControle.Visible = true;
			objControle.BringToFront();

			Calcul_Hauteur_Panel(pnl_Options);
			return true;
		}

		/// <summary>
		/// Adds a code/label filter control whose changes rebuild the tree through Change_Filtre.
		/// It also counts one more extra column.
		/// </summary>
		public bool Ajoute_Filtre_Code_Libelle(int p_intCode, string p_strLabel, string p_strNomChampCodeFiltrage, string p_strNomChampLibFiltrage, string p_strLibelleChampCode, string p_strLibelleChampLibelle, string p_strFiltreCodeDefaut = "", string p_strFiltreLibelleDefaut = "", string p_strFiltreOptionnel = "")
		{
			ctlFiltreCodeLibelle objFiltre = new ctlFiltreCodeLibelle(p_intCode, p_strLabel, p_strNomChampCodeFiltrage, p_strNomChampLibFiltrage);
			objFiltre.Dock = DockStyle.Top;
			objFiltre.Code_Filtre = p_strFiltreCodeDefaut;
			objFiltre.Libelle_Filtre = p_strFiltreLibelleDefaut;
			objFiltre.Filtre_Supplementaire = p_strFiltreOptionnel;
			objFiltre.LibelleChampCode = p_strLibelleChampCode;
			objFiltre.LibelleChampLibelle = p_strLibelleChampLibelle;

			pnl_Options.Controls.Add(objFiltre);
			objFiltre.Changement_Filtre += new ctlFiltreCodeLibelle.Changement_FiltreEventHandler(Change_Filtre);
			objFiltre.Visible = true;
			objFiltre.BringToFront();

			Calcul_Hauteur_Panel(pnl_Options);
			_intNbColonneSupplementaires++;
			_blnGestionFiltreSupplementaire = true;
			return true;
		}

		/// <summary>
		/// Sets the panel height to the lowest control bottom plus 3. For example, bottoms of 24
		/// and 48 give a height of 51, and an empty panel gets 3.
		/// </summary>
		private void Calcul_Hauteur_Panel(Panel p_Panel)
		{
			int intBas = 0;

			foreach (Control objControle in p_Panel.Controls)
			{
				if (intBas < objControle.Bottom)
					intBas = objControle.Bottom;
			}
			p_Panel.Height = intBas + 3;
		}

		private void Click_Controle(object sender, EventArgs e)
		{
			// Only option radio buttons use this handler, and their Tag is an int, so the unboxing
			// cast holds.
			_intOptionCourante = (int)((Control)sender).Tag;
			Codes_Filtrer_Liste();
		}

		private void Change_Filtre(int p_intCode)
		{
			Codes_Filtrer_Liste();
		}

		public string[] Code_Choisi
		{
			get
			{
				return _Code_Choisi;
			}
			set
			{
				_Code_Choisi = value;
			}
		}

		public DataSet ds_ListeCodes
		{
			get
			{
				return _ds_ListeCodes;
			}
			set
			{
				_ds_ListeCodes = value;
			}
		}

		public string FiltreGrille
		{
			get
			{
				return _FiltreGrille;
			}
			set
			{
				_FiltreGrille = value;
			}
		}

		public string[] Libelle_Choisi
		{
			get
			{
				return _Libelle_Choisi;
			}
			set
			{
				_Libelle_Choisi = value;
			}
		}
		public Point Location
		{
			get
			{
				return base.Location;
			}
			set
			{
				base.Location = value;
			}
		}

		// PickerCodeLib.Height
		private new int Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		/// <summary>
		/// These interface members reach the form size through the private Height and Width, which
		/// forward to the base Form.
		/// </summary>
		int IfrmPickerCodeLib.Height
		{
			get
			{
				return this.Height;
			}
			set
			{
				this.Height = value;
			}
		}

		// PickerCodeLib.Width
		private new int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		int IfrmPickerCodeLib.Width
		{
			get
			{
				return this.Width;
			}
			set
			{
				this.Width = value;
			}
		}

		public string Nom_Colonne_Code
		{
			get
			{
				return _Nom_Colonne_Code;
			}
			set
			{
				_Nom_Colonne_Code = value;
			}
		}

		public string Nom_Colonne_Libelle
		{
			get
			{
				return _Nom_Colonne_Libelle;
			}
			set
			{
				_Nom_Colonne_Libelle = value;
			}
		}

		public string Nom_DataTable
		{
			get
			{
				return _Nom_DataTable;
			}
			set
			{
				_Nom_DataTable = value;
			}
		}

		public bool Options_Visible
		{
			get
			{
				return this.pnl_Options.Visible;
			}
			set
			{
				this.pnl_Options.Visible = value;
			}
		}

		public DialogResult ShowDialog1(object Owner)
		{
			// Owner is cast to IWin32Window, so a non-null owner of any other type throws
			// InvalidCastException.
			return ShowDialog((IWin32Window)Owner);
		}

		DialogResult IfrmPickerCodeLib.ShowDialog(object Owner)
		{
			return this.ShowDialog1(Owner);
		}

		public string Titre
		{
			get
			{
				return lbl_Titre.Text;
			}
			set
			{
				lbl_Titre.Text = value;
			}
		}

		/// <summary>
		/// Set before the tree is filled; the matching resource node is then preselected.
		/// </summary>
		public string Code_Initial
		{
			get
			{
				return _strCodeInitial;
			}
			set
			{
				_strCodeInitial = value;
			}
		}

		public int Largeur_Colonne_Code
		{
			get
			{
				return _Largeur_Colonne_Code;
			}
			set
			{
				_Largeur_Colonne_Code = value;
			}
		}

		public bool SelectionMultiplePermise
		{
			get
			{
				return _SelectionMultiplePermise;
			}
			set
			{
				_SelectionMultiplePermise = value;
			}
		}

		public bool SelectionGroupePermise
		{
			get
			{
				return _SelectionGroupePermise;
			}
			set
			{
				_SelectionGroupePermise = value;
			}
		}

		public string Titre_Colonne_Code
		{
			get
			{
				return _Titre_Colonne_Code;
			}
			set
			{
				_Titre_Colonne_Code = value;
			}
		}

		public string Titre_Colonne_Libelle
		{
			get
			{
				return _Titre_Colonne_Libelle;
			}
			set
			{
				_Titre_Colonne_Libelle = value;
			}
		}

		public bool SelectionLibelle
		{
			get
			{
				return _SelectionLibelle;
			}
			set
			{
				_SelectionLibelle = value;
			}
		}

		private void trv_List_DoubleClick(object sender, EventArgs e)
		{
			// Only tagged nodes validate, so double-clicking a family, or a group while group
			// selection is off, only toggles it.
			if (trv_List.SelectedNode != null)
			{
				if (trv_List.SelectedNode.Tag != null)
				{
					Codes_Valider_Selection();
				}
			}
		}

		#region gestion filtrage option

		/// <summary>
		/// Fitre holds the filter applied when the option is checked.
		/// </summary>
		private struct sOptionFiltre
		{
			public string Fitre;
			public string RelationLier;
			public string ColonneLier;
			public string FiltreLier;
		}

		/// <summary>
		/// Keyed by option code, which is the radio button's Tag.
		/// </summary>
		private SortedList<int, sOptionFiltre> _tabFiltreOption = new SortedList<int, sOptionFiltre>();
		private bool _FormulaireCharge;
		private string _strCodeInitial;

		private int _intNbColonneSupplementaires;
		private bool _blnAjoutAutoriser;

		public event IfrmPickerCodeLib.Ajoute_ElementEventHandler Ajoute_Element;
		public event IfrmPickerCodeLib.Duplique_ElementEventHandler Duplique_Element;
		public bool Autorise_Ajout
		{
			get
			{
				return _blnAjoutAutoriser;
			}
			set
			{
				_blnAjoutAutoriser = value;
			}
		}

		/// <summary>
		/// Makes the given element the only choice and hides the form with DialogResult OK, which
		/// ends a modal ShowDialog.
		/// </summary>
		public bool Nouvel_Element(string p_strLabel, string p_strCode)
		{
			// The new element replaces any earlier selection.
			_Code_Choisi = new string[] { p_strCode };
			_Libelle_Choisi = new string[] { p_strLabel };

			DialogResult = DialogResult.OK;
			Hide();
			return true;
		}
		#endregion

		/// <summary>
		/// Stays false until an option or a filter control is added. While false,
		/// Codes_Filtrer_Liste skips the panel and builds the group tree.
		/// </summary>
		private bool _blnGestionFiltreSupplementaire;
	}
}
