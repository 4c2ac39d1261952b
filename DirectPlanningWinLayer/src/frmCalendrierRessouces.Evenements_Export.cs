/*
 * Event handlers for a yearly calendar grid form: the toolbar (export, print, copy/paste, filters,
 * year navigation), the grid's own events and the detail panel buttons. Export runs from
 * Formulaire_Configurer_Export, which builds a dropdown item per visible export type; each item's
 * Tag carries its enum value, which f_Exporte reads and passes through Action_Exporte to
 * Grille_Exporter_Fichier. The flag _blnActionEncours is shared by the grid handlers so that
 * values written by code do not re-run the change and selection logic. The detail buttons call
 * gri_Calendrier.EndEdit and f_Rafraichir_Detail before acting, so that they work on the committed
 * cell value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer;

public partial class frmCalendrierRessouces : Form
{
	private void txt_Jour_LeftButtonClick(object sender, EventArgs e)
	{
		// Tag must hold a boxed int day-type code; the dynamic cast is resolved at run time and
		// throws if Tag holds anything else.
		f_Action_Detail_Visu_Jour_Type((int)((dynamic)sender).Tag);
	}

	private void txt_Semaine_Hebdo_RightButtonClick(object sender, EventArgs e)
	{
		// EndEdit commits the cell being typed into, so CellValueChanged stores it before the
		// detail is refreshed and the weekly-week editor opens.
		gri_Calendrier.EndEdit();
		f_Rafraichir_Detail();
		f_Action_Detail_Ajout_Modif_Semaine_Hebdomadaire();
	}

	private void txt_Semaine_Annuelle_LeftButtonClick(object sender, EventArgs e)
	{
		gri_Calendrier.EndEdit();
		f_Rafraichir_Detail();
		// The annual week type is shown only when its code is non-blank and differs from "-1"
		// (compared under the current culture, ignoring case, kana type and width); otherwise the
		// click does nothing.
		if (_sDetailSemaineCourante.strCodeSemaineAnnuelle.Trim().Length > 0 && CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemaineAnnuelle, "-1", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
		{
			f_Action_Detail_Visu_Semaine_Type(_sDetailSemaineCourante.strCodeSemaineAnnuelle);
		}
	}

	private void txt_Semaine_Annuelle_RightButtonClick(object sender, EventArgs e)
	{
		gri_Calendrier.EndEdit();
		f_Rafraichir_Detail();
		f_Action_Detail_Ajout_Modif_Semaine_Annuelle();
	}

	private void txt_Semaine_Hebdo_LeftButtonClick(object sender, EventArgs e)
	{
		gri_Calendrier.EndEdit();
		f_Rafraichir_Detail();
		// The weekly code is used only when it is non-blank, does not start with "CA" and is not
		// "-1"; in every other case the week type of the annual week record is shown instead, so a
		// code beginning with "CA" opens the annual week type.
		if (_sDetailSemaineCourante.strCodeSemaineHebdo.Trim().Length > 0 && !_sDetailSemaineCourante.strCodeSemaineHebdo.StartsWith("CA") && CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemaineHebdo, "-1", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
		{
			f_Action_Detail_Visu_Semaine_Type(_sDetailSemaineCourante.strCodeSemaineHebdo);
		}
		else
		{
			f_Action_Detail_Visu_Semaine_Type(_sDetailSemaineCourante.SemaineAnnuelle.Enregistrement.COD_SEMAINE_TYPE);
		}
	}

	private void Formulaire_Configurer_Export()
	{
		// Each enum value whose Visible attribute is set gets one dropdown item; its label comes
		// from the localizer using the source id parsed as an int, so a non-numeric source
		// attribute makes int.Parse throw.
		foreach (eTypeExportFichier id_Export in Enum.GetValues(typeof(eTypeExportFichier)))
		{
			if (claEnumAcces.GetAttribut_Visible(id_Export))
			{
				string description = claEnumAcces.GetDescription(id_Export);
				string codeLocalisation = claEnumAcces.GetCodeLocalisation(id_Export);
				string sourceLocalisation = claEnumAcces.GetSourceLocalisation(id_Export, 0.ToString());
				string imageCritere = claEnumAcces.GetImageCritere(id_Export);
				// The image is looked up by name in the resource set, and the item's click is
				// wired to f_Exporte, which reads the Tag set just below.
				ToolStripItem toolStripItem = btn_ts_Actions_Export.DropDownItems.Add(_oBag.Local.GetText(int.Parse(sourceLocalisation), codeLocalisation, description), (Image)DirectPlanning.WinLayer.My.Resources.Images.ResourceManager.GetObject(imageCritere), f_Exporte);
				toolStripItem.Name = id_Export.ToString();
				toolStripItem.ToolTipText = toolStripItem.Text;
				toolStripItem.Tag = id_Export;
			}
		}
		// Index 0 requires that at least one visible export type was added above. Its label and
		// icon are then replaced according to the OpenOffice setting, where a value of 1 selects
		// OpenOffice and any other value selects Excel.
		if ((int)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AXE_OpenOfficeUtilise) == 1)
		{
			ToolStripItem toolStripItem2 = btn_ts_Actions_Export.DropDownItems[0];
			toolStripItem2.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
			toolStripItem2.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
			toolStripItem2.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_OpenOfficeCalc16;
		}
		else
		{
			ToolStripItem toolStripItem3 = btn_ts_Actions_Export.DropDownItems[0];
			toolStripItem3.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
			toolStripItem3.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
			toolStripItem3.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_Excel16;
		}
		// Copies the first item's text, tooltip and image onto the main split button, so the
		// button shows the spreadsheet entry.
		Action_Exporter(eTypeExportFichier.Excel, btn_ts_Actions_Export.DropDownItems[0]);
	}

	private void f_Exporte(object sender, EventArgs e)
	{
		if (sender != null)
		{
			// The Tag set in Formulaire_Configurer_Export is cast back to the export type; a null
			// sender is ignored.
			Action_Exporte((eTypeExportFichier)((dynamic)sender).Tag);
		}
	}

	private void Action_Exporte(eTypeExportFichier p_typeExport)
	{
		// The grid title carries the displayed year, for example "Vue générale des calendriers
		// pour l'année 2024.", so the exported sheet gets the same heading as the printout.
		gri_Calendrier.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3208", "Vue générale des calendriers pour l'année %1.", _oAnneeCourante.ToString());
		gri_Calendrier.SubTitle = string.Empty;
		_oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
		_oBag.Progression.AfficherBoutonAnnuler = true;
		// Progress is started here and started again inside Grille_Exporter_Fichier. Any exception
		// from Stop is swallowed, so a failing progress window never hides the export result.
		_oBag.Progression.Start();
		Grille_Exporter_Fichier(p_typeExport);
		try
		{
			_oBag.Progression.Stop();
		}
		catch
		{
		}
	}

	private void Grille_Exporter_Fichier(eTypeExportFichier p_eType)
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		bool blnExportOk = false;
		string attribut_Source = claEnumAcces.GetAttribut_Source(p_eType);
		string description = claEnumAcces.GetDescription(p_eType);
		string codeLocalisation = claEnumAcces.GetCodeLocalisation(p_eType);
		saveFileDialog.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");
		string strNomExport = _oBag.Local.GetText(Asy.Id_Res, "_#3209", "Export calendrier %1", _oAnneeCourante.ToString());
		// For year 2024 the base name is "Export calendrier 2024" converted to a file name. The
		// Excel type appends "_" plus the current timestamp so that repeated exports do not
		// collide; every other type uses the base name plus the extension from the Source
		// attribute.
		saveFileDialog.FileName = ((p_eType != eTypeExportFichier.Excel) ? (FileTools.Convert_String_to_FileName(strNomExport) + "." + attribut_Source) : (FileTools.Convert_String_to_FileName(strNomExport) + "_" + DateTimeTools.NowToFileNameString() + "." + attribut_Source));
		saveFileDialog.DefaultExt = attribut_Source;
		// The filter has two entries, the localized type with "*.ext" and "Tous les fichiers
		// (*.*)"; FilterIndex 1 preselects the first one.
		saveFileDialog.Filter = _oBag.Local.GetText(Asy.Id_Res, codeLocalisation, description) + "|*." + attribut_Source + "|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
		saveFileDialog.FilterIndex = 1;
		saveFileDialog.RestoreDirectory = true;
		// The Excel type short-circuits the test and never shows the dialog; its file goes
		// straight into the user's Personal (Documents) folder.
		if (p_eType == eTypeExportFichier.Excel || saveFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			// The progress title reads XLSX for XLSX, XLS for Excel and CSV for every other type.
			switch (p_eType)
			{
			case eTypeExportFichier.XLSX:
				_oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "XLSX");
				break;
			case eTypeExportFichier.Excel:
				_oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "XLS");
				break;
			default:
				_oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "CSV");
				break;
			}
			_oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
			_oBag.Progression.AfficherBoutonAnnuler = true;
			_oBag.Progression.Start();
			try
			{
				// The three CSV types differ only in their separator: semicolon for CsvFR, comma
				// for CsvEN and a tab character. Unknown types leave blnExportOk false, so nothing
				// is opened afterwards.
				switch (p_eType)
				{
				case eTypeExportFichier.Excel:
					blnExportOk = gri_Calendrier.ExportOpenXML(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), saveFileDialog.FileName));
					break;
				case eTypeExportFichier.XLSX:
					blnExportOk = gri_Calendrier.ExportOpenXML(saveFileDialog.FileName);
					break;
				case eTypeExportFichier.CsvFR:
					blnExportOk = gri_Calendrier.ExportCSV(saveFileDialog.FileName, ";");
					break;
				case eTypeExportFichier.CsvEN:
					blnExportOk = gri_Calendrier.ExportCSV(saveFileDialog.FileName, ",");
					break;
				case eTypeExportFichier.CSV_Separateur_Tabulation:
					blnExportOk = gri_Calendrier.ExportCSV(saveFileDialog.FileName, '\t'.ToString());
					break;
				default:
					blnExportOk = false;
					break;
				}
			}
			catch (Exception ex)
			{
				// A thrown export error is reported in a message box; blnExportOk stays false, so
				// no file or folder is opened.
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1310", "Echec à l'enregistrement du fichier : %1", Environment.NewLine + ex.Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			try
			{
				_oBag.Progression.Stop();
			}
			catch
			{
			}
			// DoEvents lets the form repaint after the progress window closes, before the file is
			// launched or the next message box appears.
			Application.DoEvents();
			if (blnExportOk)
			{
				// After an Excel export the file itself is launched through the shell from
				// Documents. After the other types the user is asked, and Yes opens the folder of
				// the chosen file.
				if (p_eType == eTypeExportFichier.Excel)
				{
					Process.Start(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), saveFileDialog.FileName));
				}
				else if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4052", "Le fichier d'export a été créé avec succès.%/Désirez-vous ouvrir le répertoire d'export ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					Process.Start(Path.GetDirectoryName(saveFileDialog.FileName));
				}
			}
		}
	}

	private void Grille_Exporter_Tableur()
	{
		// The same setting value of 1 chooses OpenOffice both for the progress title and for the
		// actual export call below.
		if ((int)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AXE_OpenOfficeUtilise) == 1)
		{
			_oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "OpenOffice");
		}
		else
		{
			_oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "Excel");
		}
		_oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
		_oBag.Progression.AfficherBoutonAnnuler = true;
		_oBag.Progression.Start();
		if ((int)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.AXE_OpenOfficeUtilise) == 1)
		{
			gri_Calendrier.ExportOpenOffice();
		}
		else
		{
			gri_Calendrier.ExportExcel();
		}
		try
		{
			_oBag.Progression.Stop();
		}
		catch
		{
		}
	}

	private void Action_Exporter(eTypeExportFichier p_Id_Export, ToolStripItem p_Item)
	{
		// The dropdown is closed first. A null item leaves the button's text, tooltip and image
		// unchanged.
		btn_ts_Actions_Export.HideDropDown();
		if (p_Item != null)
		{
			btn_ts_Actions_Export.Text = p_Item.Text;
			btn_ts_Actions_Export.ToolTipText = p_Item.ToolTipText;
			btn_ts_Actions_Export.Image = p_Item.Image;
		}
	}

	private void btn_Fermer_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void txt_Annee_KeyDown(object sender, KeyEventArgs e)
	{
		// Codes 48–57 are the top-row digit keys and 96–105 the numeric keypad digits, so digits
		// always pass through. Enter reloads the year, Back, Left and Right pass through, and
		// every other key is suppressed.
		if (((int)e.KeyCode < 48 || (int)e.KeyCode > 57) && ((int)e.KeyCode < 96 || (int)e.KeyCode > 105))
		{
			if (e.KeyCode == Keys.Return)
			{
				// Typing 2025 while 2024 is shown loads 2025. Text that does not parse as a short,
				// or that equals the current year, does nothing.
				if (short.TryParse(txt_Annee.Text, out var anneeSaisie) && _oAnneeCourante != anneeSaisie)
				{
					f_Visualiser_Annee(anneeSaisie);
				}
			}
			else if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
			}
		}
	}

	private void txt_Annee_Validating(object sender, CancelEventArgs e)
	{
		bool cancel = false;
		// Validation fails for text that is not an int or that is 1990 or lower, so "1990" keeps
		// focus in the box and "1991" is accepted.
		if (int.TryParse(txt_Annee.Text, out var annee))
		{
			if (annee <= 1990)
			{
				cancel = true;
			}
		}
		else
		{
			cancel = true;
		}
		e.Cancel = cancel;
	}

	private void txt_Annee_Validated(object sender, EventArgs e)
	{
		// Runs only after Validating accepted the text, and reloads only when the year actually
		// changed.
		if (_oAnneeCourante != short.Parse(txt_Annee.Text))
		{
			f_Visualiser_Annee(short.Parse(txt_Annee.Text));
		}
	}

	private void btn_Affiche_Masque_Detail_Click(object sender, EventArgs e)
	{
		if (pan_Detail_Jours.Visible)
		{
			f_Afficher_Detail(false);
		}
		else
		{
			f_Afficher_Detail(true);
		}
	}

	private void btn_Annee_Suiv_Click(object sender, EventArgs e)
	{
		// The text box is updated before loading, so the box and the displayed year stay in step;
		// short.Parse throws if the box holds non-numeric text.
		txt_Annee.Text = (short.Parse(txt_Annee.Text) + 1).ToString();
		f_Visualiser_Annee(short.Parse(txt_Annee.Text));
	}

	private void btn_Annee_Prec_Click(object sender, EventArgs e)
	{
		txt_Annee.Text = (short.Parse(txt_Annee.Text) - 1).ToString();
		f_Visualiser_Annee(short.Parse(txt_Annee.Text));
	}

	private void tsb_Selection_Periode_Click(object sender, EventArgs e)
	{
		// The selection dialog is created once and reused, so its filter state survives between
		// openings.
		if (_frmSelectionSemaine == null)
		{
			_frmSelectionSemaine = new frmSelectionSemaine(_oBag);
		}
		// Places the popup under the toolbar button: the toolbar bounds are converted to screen
		// coordinates, shifted by the button's X + 5 and Y + 4, then moved down by the button
		// height.
		Rectangle rectZone = RectangleToScreen(tsm_Principal.Bounds);
		rectZone.X += tsb_Selection_Periode.Bounds.X + 5;
		rectZone.Y += tsb_Selection_Periode.Bounds.Y + 4;
		_frmSelectionSemaine.Location = new Point(rectZone.X, rectZone.Y + tsb_Selection_Periode.Height);
		// The week dialog is reconfigured on every opening with the current year, whereas the
		// machine dialog below is configured only when it is first created.
		_frmSelectionSemaine.Annee = short.Parse(txt_Annee.Text);
		_frmSelectionSemaine.Formulaire_Configurer();
		_frmSelectionSemaine.ShowDialog(this);
		if (_frmSelectionSemaine.DialogResult == DialogResult.OK)
		{
			// An active filter is flagged by the alert icon on the button, and the list is
			// refreshed only when the dialog returns OK.
			if (_frmSelectionSemaine.FiltreActif)
			{
				tsb_Selection_Periode.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_importer_alerte16;
			}
			else
			{
				tsb_Selection_Periode.Image = null;
			}
			f_Actualiser_Liste();
		}
	}

	private void tsb_Selection_Machine_Click(object sender, EventArgs e)
	{
		bool blnNouveau = false;
		if (_frmSelectionMachine == null)
		{
			// blnNouveau limits Formulaire_Configurer to the first creation, so later openings
			// keep the machine selection the user made.
			_frmSelectionMachine = new frmSelectionMachine(_oBag, _oPlanning);
			blnNouveau = true;
		}
		Rectangle rectZone = RectangleToScreen(tsm_Principal.Bounds);
		rectZone.X += tsb_Selection_Machine.Bounds.X + 5;
		rectZone.Y += tsb_Selection_Machine.Bounds.Y + 4;
		_frmSelectionMachine.Location = new Point(rectZone.X, rectZone.Y + tsb_Selection_Machine.Height);
		if (blnNouveau)
		{
			_frmSelectionMachine.Formulaire_Configurer();
		}
		_frmSelectionMachine.ShowDialog(this);
		if (_frmSelectionMachine.DialogResult == DialogResult.OK)
		{
			if (_frmSelectionMachine.FiltreActif)
			{
				tsb_Selection_Machine.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_importer_alerte16;
			}
			else
			{
				tsb_Selection_Machine.Image = null;
			}
			f_Actualiser_Liste();
		}
	}

	private void tsb_Imprimer_Click(object sender, EventArgs e)
	{
		Grille_Configurer_impression();
		// Titles and print settings are applied by Grille_Configurer_impression before forcing
		// landscape; this button prints directly, while Aperçu opens a preview with the adjustment
		// panel.
		_WinPrint.PageSettings.Landscape = true;
		_WinPrint.Impression_Directe();
	}

	private void tsb_Apercu_Click(object sender, EventArgs e)
	{
		Grille_Configurer_impression();
		_WinPrint.AdjustmentVisible = true;
		_WinPrint.PageSettings.Landscape = true;
		_WinPrint.Ouvrir_Apercu();
	}

	private void tsb_Export_Click(object sender, EventArgs e)
	{
		// Exports straight to Excel without progress display and without checking the OpenOffice
		// setting.
		gri_Calendrier.ExportExcel();
	}

	private void tsb_Copier_Click(object sender, EventArgs e)
	{
		f_Copier_Selection();
	}

	private void tsb_Coller_Click(object sender, EventArgs e)
	{
		f_Coller_Element();
	}

	private void tsb_Effacer_Click(object sender, EventArgs e)
	{
		f_Efface_Contenu();
	}

	private void tsb_Jours_Type_Click(object sender, EventArgs e)
	{
		// The detail panel is refreshed after switching to the day types or week types view so it
		// matches the current selection.
		Action_Afficher_Jours_Type();
		f_Rafraichir_Detail();
	}

	private void tsb_Semaines_Type_Click(object sender, EventArgs e)
	{
		Action_Afficher_Semaines_Type();
		f_Rafraichir_Detail();
	}

	private void gri_Calendrier_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
	{
		// Editing is refused in a column with no week code (null or blank) and whenever the
		// calendar controller is read-only.
		sTagCalendrier tagColonne = f_getColonneTag(e.ColumnIndex);
		if (tagColonne.strCodeSem == null || tagColonne.strCodeSem.Trim().Length == 0 || _oCtrlCalendriers.Lecture_Seule)
		{
			e.Cancel = true;
		}
	}

	private void gri_Calendrier_UserQueryCopy(object sender, EventArgs e)
	{
		// Copy and paste from the grid are ignored in read-only mode.
		if (!_oCtrlCalendriers.Lecture_Seule)
		{
			f_Copier_Selection();
		}
	}

	private void gri_Calendrier_UserQueryPaste(object sender, EventArgs e)
	{
		if (!_oCtrlCalendriers.Lecture_Seule)
		{
			f_Coller_Element();
		}
	}

	private void gri_Calendrier_UserQueryRedo(object sender, EventArgs e)
	{
	}

	private void gri_Calendrier_UserQueryUndo(object sender, EventArgs e)
	{
	}

	private void gri_Calendrier_CellFormating(object sender, VSDataGridViewCellFormatEventArg e)
	{
		dsCalendrier.SEMAINE_TYPERow rowSemaineType = null;
		sTagCalendrier tagColonne = f_getColonneTag(e.ColumnIndex);
		DateTime dateLigne = f_getDateLigne(e.RowIndex);
		// Columns without a resource code keep the default style.
		if (tagColonne.strCodeRes.Trim().Length == 0)
		{
			return;
		}
		string sEMAINE_TYPE_Exceptionnel = string.Empty;
		string strStatut = string.Empty;
		// The exceptional week code and the status for this calendar and row date are returned
		// through the two ref strings.
		_oCtrlCalendriers.getStatutSemaine(tagColonne.strCodeCal, dateLigne, ref sEMAINE_TYPE_Exceptionnel, ref strStatut);
		// Selected cells only get bold text for a non-blank status, so the selection colours are
		// kept.
		if (gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
		{
			if (strStatut.Trim().Length > 0)
			{
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
			}
		}
		else
		{
			if (strStatut.Trim().Length > 0)
			{
				e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
			}
			// An exceptional week's colour overrides the column's normal week colour. COULEUR is
			// an ARGB int; a value with alpha 0, for example 0x00FF0000, is made opaque red so the
			// cell is not drawn transparent.
			if (sEMAINE_TYPE_Exceptionnel.Trim().Length > 0)
			{
				rowSemaineType = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(sEMAINE_TYPE_Exceptionnel);
				e.CellStyle.BackColor = Color.FromArgb(rowSemaineType.COULEUR);
				if (e.CellStyle.BackColor.A == 0)
				{
					e.CellStyle.BackColor = Color.FromArgb(255, e.CellStyle.BackColor);
				}
			}
			else
			{
				rowSemaineType = _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(tagColonne.strCodeSem);
				if (rowSemaineType != null)
				{
					e.CellStyle.BackColor = Color.FromArgb(rowSemaineType.COULEUR);
					if (e.CellStyle.BackColor.A == 0)
					{
						e.CellStyle.BackColor = Color.FromArgb(255, e.CellStyle.BackColor);
					}
				}
				// Without a status the text is greyed, marking a week that only follows the
				// default week type.
				if (strStatut.Trim().Length == 0)
				{
					e.CellStyle.ForeColor = Color.Gray;
				}
			}
		}
	}

	private void gri_Calendrier_CellHeaderFormating(object sender, VSDataGridViewRowHeaderCellFormatEventArg e)
	{
		// In header columns 0–2, the row whose date equals the first day of the current week
		// (taken from SysRegistre) is drawn in red.
		if (e.ColumnIndex >= 0 && e.ColumnIndex < 3 && f_getDateLigne(e.RowIndex) == DateTimeTools.GetFirstDayOfWeek(_oPlanning.SysRegistre.GetDateNow(false)))
		{
			e.CellStyle.ForeColor = Color.Red;
		}
	}

	private void gri_Calendrier_CellValueChanged(object sender, DataGridViewCellEventArgs e)
	{
		// Writing cell values below raises CellValueChanged again; _blnActionEncours makes that
		// nested call return at once.
		if (_blnActionEncours || e.RowIndex < 0 || e.ColumnIndex < 0)
		{
			return;
		}
		// The value the user typed is a week code. When it matches a loaded week, the cell is
		// given the week's label and the code is kept in the next column, which must exist.
		string strCodeSemaine = gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
		_blnActionEncours = true;
		claAppGestionSemaine oSemaine = _oCtrlCalendriers.getSemaineType(strCodeSemaine);
		if (oSemaine != null && oSemaine.EstCharger)
		{
			gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = oSemaine.Enregistrement.LIB_SEMAINE_TYPE;
			gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = strCodeSemaine;
			gri_Calendrier.InvalidateCell(gri_Calendrier.Rows[e.RowIndex].Cells[e.ColumnIndex + 1]);
			string strCodeCal = f_getColonneTag(e.ColumnIndex).strCodeCal;
			DateTime dateLigne = f_getDateLigne(e.RowIndex);
			// Stores the weekly assignment for this calendar and date, and marks the planning as
			// needing a refresh.
			_oCtrlCalendriers.set_Semaine_Hebdomadaire(strCodeCal, dateLigne, strCodeSemaine);
			_blnActualisePlanning = true;
		}
		_blnActionEncours = false;
	}

	private void gri_Calendrier_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
	{
		// The menu is rebuilt on each opening, and the clicked row and column are remembered for
		// the menu actions that run later.
		e.ContextMenu.Items.Clear();
		_intCurrentColumnLocation = e.ColumnIndex;
		_intCurrentRowLocation = e.RowIndex;
		switch (gri_Calendrier.CurrentSelectionType)
		{
		case eDataGridViewTypeSelection.Cellule:
			f_Ajoute_Menu_Cellule(e.ContextMenu);
			break;
		case eDataGridViewTypeSelection.Ligne:
			f_Ajoute_Menu_Ligne(e.ContextMenu);
			break;
		case eDataGridViewTypeSelection.Colonne:
			f_Ajoute_Menu_Colonne(e.ContextMenu);
			break;
		}
	}

	private void gri_Calendrier_SelectionChanged(object sender, EventArgs e)
	{
		// Skipped while code is writing cells, so those writes do not recompute the detail panel.
		if (!_blnActionEncours)
		{
			f_Affiche_Detail_Semaine_Selection(f_Calcul_Detail_Semaine());
			gri_Calendrier.Invalidate(invalidateChildren: true);
		}
	}

	private void f_Affiche_Donnees()
	{
		try
		{
			// Shows the calendar dataset in a table viewer; any exception is swallowed.
			frmTableViewer frmViewer = new frmTableViewer();
			frmViewer.Ajouter_Dataset(_oPlanning.dsCalendrier, "");
			frmViewer.Formulaire_Configurer();
			frmViewer.ShowDialog(this);
			frmViewer.Dispose();
		}
		catch
		{
		}
	}

	private void Form_KeyUp(object sender, KeyEventArgs e)
	{
		// Ctrl+Alt+F12 opens the viewer only when _oBag exists and its IdentifiantFct equals 2.
		if (e.Control && e.Alt && e.KeyCode == Keys.F12 && _oBag != null && _oBag.IdentifiantFct == 2)
		{
			f_Affiche_Donnees();
		}
	}

	private void Grille_Configurer_impression()
	{
		gri_Calendrier.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3208", "Vue générale des calendriers pour l'année %1.", _oAnneeCourante.ToString());
		gri_Calendrier.SubTitle = string.Empty;
		VSDataGridView oGrille = gri_Calendrier;
		// No break column is set and no break or report sums are printed, so the printout shows
		// the plain grid; the sum labels are still localized.
		oGrille.BreakMappingName = "";
		oGrille.BreakSumPrinted = false;
		oGrille.ReportSumPrinted = false;
		oGrille.BreakSumText = _oBag.Local.GetText(Asy.Id_Res, "_#0988", "Sous-total");
		oGrille.ReportSumText = _oBag.Local.GetText(Asy.Id_Res, "_#0989", "Total général");
	}
}
