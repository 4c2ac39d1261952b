/*
 * Shows the log of one import run as a filterable grid of text lines. The constructor fills a
 * combo box with the run folders found under the import log directory, builds the grid columns,
 * and loads the first entry. Each load reads that folder's log file, turns each line into a row
 * flagged for error and warning markers, sets a status box colour, and reapplies the current
 * filter. Changing the selection, the error checkbox or the search text re-runs loading or
 * filtering. The previous and next buttons move through the list and are enabled or disabled after
 * each load.
 */
using System;


using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

using DirectPlanning.AppLayer;
using CalreVo.Controls;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using Drawing = System.Drawing;

namespace DirectPlanning.WinLayer
{
	public partial class frmVisualisationJournal
	{
		/// <summary>
		/// Provides the localised texts through its Local member.
		/// </summary>
		private claBag _oBag;
		/// <summary>
		/// Supplies the root folder of the import logs.
		/// </summary>
		private ClaAppPlanning _oPlanning;
		/// <summary>
		/// Both flags are reset and set by f_Transforme_Journal, then read by Formulaire_Charger to
		/// choose the status colour and text.
		/// </summary>
		private bool _blnErreurDansJournal;
		private bool _blnWarningDansJournal;
		/// <summary>
		/// While true, SelectedIndexChanged does not reload. This stops the combo's first selection
		/// in Formulaire_Initialiser from loading before the grid columns exist.
		/// </summary>
		private bool _blnChargement;

		public frmVisualisationJournal(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			_blnChargement = true;
			// Cet appel est requis par le concepteur.
			InitializeComponent();
			// Ajoutez une initialisation quelconque après l'appel InitializeComponent()
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;

			// Loads the first log once here. The flag is cleared only afterwards, so this is the
			// only load during construction.
			Formulaire_Initialiser();
			_blnChargement = false;
		}

		#region Fonctions
		/// <summary>
		/// Initialisation du formulaire
		/// </summary>
		private void Formulaire_Initialiser()
		{
			Formulaire_Localiser();
			Formulaire_Charger_Liste_Repertoire();
			// An empty list leaves SelectedKey null, and Formulaire_Charger then loads nothing.
			if (cbo_Liste_Imports.Items.Count > 0)
				cbo_Liste_Imports.SelectedIndex = 0;
			// Columns must be added before Formulaire_Charger, because the cell formatting reads
			// the Error and Warning cells by index 0 and 1.
			Formulaire_Initialise_Grille();
			Formulaire_Charger();
		}
		/// <summary>
		/// Localisation du formulaire
		/// </summary>
		private void Formulaire_Localiser()
		{
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4037", "Visualiser les journaux d'import", new string[] {});
			cbo_Liste_Imports.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4038", "Import du :", new string[] {});
			chk_Erreurs.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4039", "Voir uniquement les lignes en erreur ou avertissement", new string[] {});
			txt_Erreurs.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#4040", "Erreurs détectées lors de l\'import", new string[] {});
			txt_Recherche.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#4041", "Rechercher", new string[] {});
			btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer", new string[] {});
			btn_Voir_Fichiers.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4042", "Voir les fichiers d\'import", new string[] {});
		}
		/// <summary>
		/// Chargement de la liste des repertoires disponibles pour les logs d'import
		/// </summary>
		private void Formulaire_Charger_Liste_Repertoire()
		{
			// Accepts only folder names made of four digits, a dot, two digits, a dot, two digits,
			// a hyphen, two digits, a dot and two digits. Any other subfolder of Histo is ignored.
			Regex rxpJournal = new Regex("^([0-9]{4})\\.[0-9]{2}\\.[0-9]{2}\\-[0-9]{2}\\.[0-9]{2}$");
			string strDossierImport = _oPlanning.Dossier_Journaux_Import;
			if (Directory.Exists(strDossierImport))
			{
				// With no Histo subfolder the list stays empty, and no error text is shown.
				var arrDossiers = Directory.Exists(Path.Combine(strDossierImport, "Histo")) ? Directory.GetDirectories(Path.Combine(strDossierImport, "Histo")) : Array.Empty<string>();
				Array.Sort(arrDossiers);
				int i;
				// Walks the sorted array from its end, so the combo lists names in reverse sort
				// order. Index 0, selected at start, is the last name in sort order.
				for (i = arrDossiers.Length - 1; i >= 0; i += -1)
				{
					string strNomRepertoire;
					// Strips the parent path and separator, leaving only the folder's own name,
					// which is both the display text and the regex input.
					strNomRepertoire = arrDossiers[i].Replace(Path.GetDirectoryName(arrDossiers[i]) + Conversions.ToChar(Path.DirectorySeparatorChar).ToString(), "");
					if (rxpJournal.IsMatch(strNomRepertoire))
						cbo_Liste_Imports.AddKey(strNomRepertoire, arrDossiers[i]);
				}
			}
			else
				txt_Erreurs.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4043", "Le répertoire d\'import n\'est pas accessible", new string[] {});
		}
		/// <summary>
		/// Initialisation grille
		/// </summary>
		private void Formulaire_Initialise_Grille()
		{
			var oDtgTexte = new VsDataGridViewTextBoxColumn();
			oDtgTexte.Name = "Error";
			oDtgTexte.DataPropertyName = "Error";
			oDtgTexte.AutoSizeWidth = false;
			oDtgTexte.Visible = false;
			// Hidden helper columns. They exist only so the formatting can read the flags.
			oDtgTexte.Width = oDtgTexte.MinimumWidth; // hidden column: a width below MinimumWidth is refused
			dtgJournal.Columns.Add(oDtgTexte);

			oDtgTexte = new VsDataGridViewTextBoxColumn();
			oDtgTexte.Name = "Warning";
			oDtgTexte.DataPropertyName = "Warning";
			oDtgTexte.AutoSizeWidth = false;
			oDtgTexte.Visible = false;
			oDtgTexte.Width = oDtgTexte.MinimumWidth; // hidden column: a width below MinimumWidth is refused
			dtgJournal.Columns.Add(oDtgTexte);

			oDtgTexte = new VsDataGridViewTextBoxColumn();
			oDtgTexte.Name = "Lignes";
			oDtgTexte.DataPropertyName = "Lignes";
			oDtgTexte.AutoSizeWidth = true;
			oDtgTexte.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			// Reading Handle creates the window handle if needed. The column is kept almost as
			// wide as the screen's working area, 50 pixels narrower.
			oDtgTexte.MinimumWidth = System.Windows.Forms.Screen.FromHandle(Handle).WorkingArea.Width - 50;
			dtgJournal.Columns.Add(oDtgTexte);
		}
		/// <summary>
		/// Chargement du journal sélectionné
		/// </summary>
		private void Formulaire_Charger()
		{
			SuspendLayout();
			Cursor = Cursors.WaitCursor;
			dtgJournal.SuspendLayout();
			dtgJournal.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedHeaders;
			try
			{
				if (cbo_Liste_Imports.SelectedKey is not null)
				{
					// The log name is built from the displayed folder name: for an item X the file
					// is Journal.X.Log inside the folder stored as the key.
					string strPath = Path.Combine((string)cbo_Liste_Imports.SelectedKey, "Journal." + cbo_Liste_Imports.SelectedItem.ToString() + ".Log");
					if (File.Exists(strPath))
					{
						string strJournal = File.ReadAllText(strPath);
						dtgJournal.Datasource = f_Transforme_Journal(strJournal);
						// Errors take priority over warnings, and warnings over success. The
						// colours match those used for the grid rows.
						if (_blnErreurDansJournal)
						{
							txt_Erreurs.BoxBackColor = Drawing.Color.FromArgb(241, 156, 153);
							txt_Erreurs.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4040", "Erreurs détectées lors de l\'import", new string[] {});
						}
						else if (_blnWarningDansJournal)
						{
							txt_Erreurs.BoxBackColor = Drawing.Color.FromArgb(255, 255, 51);
							txt_Erreurs.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4044", "Avertissements détectés lors de l\'import", new string[] {});
						}
						else
						{
							txt_Erreurs.BoxBackColor = Drawing.Color.FromArgb(153, 255, 153);
							txt_Erreurs.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4045", "Import réalisé avec succès", new string[] {});
						}
						// Reapplies the checkbox and search filter to the newly bound data.
						f_Filtrer_Lignes();
					}
					else
					{
						MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4053", "Le fichier de log < %1 > n\'existe pas", new string[] { "Journal." + cbo_Liste_Imports.SelectedItem.ToString() + ".Log" }), _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention", new string[] {}), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dtgJournal.Datasource = null;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while reading or binding clears the grid. The layout code below
				// still runs, so the navigation buttons stay consistent.
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4059", "Erreur lors de la lecture du fichier de log < %1 >.%/%2", new string[] { "Journal." + cbo_Liste_Imports.SelectedItem.ToString() + ".Log", ex.Message }), _oBag.Local.GetText(Asy.Id_Res, "_#0712", "Erreur", new string[] {}), MessageBoxButtons.OK, MessageBoxIcon.Error);
				dtgJournal.Datasource = null;
			}
			// Called on every path, including when nothing is selected.
			f_Agencer_Formulaire();
			dtgJournal.ResumeLayout(true);
			ResumeLayout(true);
			Cursor = Cursors.Default;
			dtgJournal.Refresh();
		}

		/// <summary>
		/// Transforme le fichier texte du journal d'import en table de donnés pour mettre l'affichage sous forme tableau
		/// </summary>
		private DataTable f_Transforme_Journal(string p_strJournal)
		{
			string[] arrLignes = p_strJournal.Split(Environment.NewLine.ToCharArray());
			_blnErreurDansJournal = false;
			_blnWarningDansJournal = false;
			var dtbJournal = f_Initialise_DataTable();
			foreach (string strLigne in arrLignes)
			{
				DataRow drwLigne;
				drwLigne = dtbJournal.NewRow();

				// A line containing "->>>" also contains "->>", so it is flagged as both an error
				// and a warning.
				if (strLigne.Contains("->>>"))
				{
					drwLigne["Error"] = "O";
					_blnErreurDansJournal = true;
				}
				else
					drwLigne["Error"] = "N";
				if (strLigne.Contains("->>"))
				{
					drwLigne["Warning"] = "O";
					_blnWarningDansJournal = true;
				}
				else
					drwLigne["Warning"] = "N";

				drwLigne["Lignes"] = strLigne;
				dtbJournal.Rows.Add(drwLigne);
			}
			return dtbJournal;
		}

		/// <summary>
		/// Initialisation de la Table de données
		/// </summary>
		private DataTable f_Initialise_DataTable()
		{
			var dtbJournal = new DataTable("Journal");
			dtbJournal.Columns.Add("Error");
			dtbJournal.Columns.Add("Warning");
			dtbJournal.Columns.Add("Lignes");
			return dtbJournal;
		}
		/// <summary>
		/// Ouverture de la fenetre de visualisation des fichiers d'import
		/// </summary>
		private void f_Afficher_Fichiers()
		{
			using (var oForm = new frmVisualiserFichierImport(_oBag, _oPlanning))
			{
				string? strRetour;
				if (cbo_Liste_Imports.SelectedKey is not null)
				{
					strRetour = (string)cbo_Liste_Imports.SelectedKey;
					Cursor = Cursors.WaitCursor;
					// The second form is filled before it is shown, under a wait cursor. The using
					// block disposes it after the dialog closes.
					oForm.Formulaire_Initialiser(strRetour);
					Cursor = Cursors.Default;
					oForm.ShowDialog(this);
				}
			}
		}

		/// <summary>
		/// Agencement du formulaire
		/// </summary>
		private void f_Agencer_Formulaire()
		{
			// With the list in reverse sort order, the previous button is disabled on index 0 and
			// the next button on the last index. This keeps the index changes in the click
			// handlers within range.
			if (cbo_Liste_Imports.SelectedIndex > 0)
				btn_Precedent.Enabled = true;
			else
				btn_Precedent.Enabled = false;
			if (cbo_Liste_Imports.SelectedIndex < cbo_Liste_Imports.Items.Count - 1)
				btn_Suivant.Enabled = true;
			else
				btn_Suivant.Enabled = false;
		}

		/// <summary>
		/// Filtrage des lignes en erreur ou warning suivant l'état de la checkbox
		/// </summary>
		private void f_Filter_Lignes_Erreur_Warning()
		{
			f_Filtrer_Lignes();
		}

		/// <summary>
		/// Filtrage des lignes du dataGridView en fonction du contexte
		/// </summary>
		private void f_Filtrer_Lignes()
		{
			string strFiltre = string.Empty;
			Cursor = Cursors.WaitCursor;
			if (chk_Erreurs.Checked)
			{
				// Error and Warning hold "O" or "N", as written by f_Transforme_Journal.
				strFiltre = "Error = 'O' OR Warning = 'O'";
			}

			if (!string.IsNullOrWhiteSpace((string)txt_Recherche.Value))
			{
				if (!string.IsNullOrWhiteSpace(strFiltre))
					strFiltre += " AND ";
				// Wraps the escaped text in LIKE wildcards. With the checkbox checked and the
				// search a*b, the filter is "Error = 'O' OR Warning = 'O' AND Lignes LIKE
				// '*a[*]b*'". An empty string clears the filter.
				strFiltre += "Lignes LIKE '*" + f_Echapper_Filtre(txt_Recherche.Value?.ToString() ?? string.Empty) + "*'";
			}
			dtgJournal.SetFilter(strFiltre);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Protection des caractères spéciaux du texte recherché dans le filtre
		/// </summary>
		private static string f_Echapper_Filtre(string p_strTexte)
		{
			var sbTexte = new System.Text.StringBuilder();
			foreach (char chrCaractere in p_strTexte)
			{
				// Wildcard and bracket characters are put in brackets so they match literally, and
				// a quote is doubled to stay inside the string literal. For example, it's 50%
				// becomes it''s 50[%].
				if (chrCaractere == '*' || chrCaractere == '%' || chrCaractere == '[' || chrCaractere == ']')
					sbTexte.Append('[').Append(chrCaractere).Append(']');
				else if (chrCaractere == '\'')
					sbTexte.Append("''");
				else
					sbTexte.Append(chrCaractere);
			}
			return sbTexte.ToString();
		}

		/// <summary>
		/// Ouverture du dossier correspondant à l'import
		/// </summary>
		private void f_Ouvrir_Dossier_Import()
		{
			// Opens the selected run folder through the shell.
			if (cbo_Liste_Imports.SelectedKey is not null)
				System.Diagnostics.Process.Start((string)cbo_Liste_Imports.SelectedKey);
		}
		#endregion

		#region Gestion des evenements
		/// <summary>
		/// Modification des couleurs dans le datagridView en fonction des codes erreurs
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dtgJournal_CellFormating(object sender, VSDataGridViewCellFormatEventArg e)
		{
			if (e.RowIndex >= 0)
			{
				// Cell 1 is Warning and cell 0 is Error, in the order the columns were added. The
				// error test runs second, so an error line ends up red even though it is also
				// flagged as a warning.
				if (string.Compare(dtgJournal.Rows[e.RowIndex].Cells[1].Value.ToString(), "O", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
				{
					e.CellStyle.BackColor = Drawing.Color.FromArgb(255, 255, 51);
				}
				if (string.Compare(dtgJournal.Rows[e.RowIndex].Cells[0].Value.ToString(), "O", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
				{
					e.CellStyle.BackColor = Drawing.Color.FromArgb(241, 156, 153);
				}
			}
		}

		private void dtgJournal_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
		}

		private void cbo_Liste_Imports_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Runs Formulaire_Charger for user changes and for the previous and next buttons,
			// which only change SelectedIndex.
			if (!_blnChargement)
				Formulaire_Charger();
		}

		private void btn_Fermer_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btn_Voir_Fichiers_Click(object sender, EventArgs e)
		{
			f_Afficher_Fichiers();
		}
		private void chk_Erreurs_CheckedChanged(object sender, EventArgs e)
		{
			f_Filter_Lignes_Erreur_Warning();
		}
		#endregion

		private void cbo_Liste_Imports_LeftButtonClick(object sender, EventArgs e)
		{
			f_Ouvrir_Dossier_Import();
		}

		private void txt_Recherche_Validated(object sender, EventArgs e)
		{
			// Filtering runs when the search box loses focus and passes validation, not on each
			// keystroke.
			f_Filtrer_Lignes();
		}

		private void frmVisualisationJournal_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set on the form, so Escape closes it even when a child control has
			// focus.
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void frmVisualisationJournal_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void frmVisualisationJournal_Load(object sender, EventArgs e)
		{
		}
		private void btn_Suivant_Click(object sender, EventArgs e)
		{
			// Triggers SelectedIndexChanged and so a full reload. The button is enabled only when
			// a next index exists.
			cbo_Liste_Imports.SelectedIndex = cbo_Liste_Imports.SelectedIndex + 1;
		}

		private void btn_Precedent_Click(object sender, EventArgs e)
		{
			cbo_Liste_Imports.SelectedIndex = cbo_Liste_Imports.SelectedIndex - 1;
		}
	}
}
