/*
 * Drives the task-line area of the display-mode form, with up to five lines, each holding three
 * field zones and a colour option. The field codes live in _tab_key_zone_Layer and their labels in
 * the matching text boxes. The picker, clear and swap methods change that state, and the picker
 * and clear methods then call Lignes_Agencer, which re-derives visibility, enabled states and link
 * buttons from it. Zones are found by a "line;field" tag, and codes starting with "METHODE_CALCUL"
 * let the user open frmDetailMethodeCalcul. The file also lays out marker checkboxes from the line
 * count and adds a new display-mode row. The handlers do nothing until _FormulaireCharge is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing.Drawing2D;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using DirectPlanning;
using CheckedListBox = System.Windows.Forms.CheckedListBox;
using DirectPlanning.WinLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailModeAffichage : frmDetailRoot
	{
		#region Declarations

		#region Lignes

		/// <summary>
		/// Rebuilds the line area from the current state, so it must run after any change to keys,
		/// line count or colour checkboxes. The loop always covers the five rows 0 to 4 that the
		/// control arrays hold.
		/// </summary>
		private void Lignes_Agencer()
		{
			// Ends as the top of the last visible line's first zone plus 28 pixels, and stays 0
			// when the line count is 0, so the panel collapses.
			int lPos_Y = 0;

			for (var i = 0; i <= 4; i++)
			{
				if (i < upd_Nb_Ligne_Par_Tache.Value)
				{

					//Affiche les contrôles de la ligne
					_tab_lbl_Layer[i].Visible = true;
					_tab_txt_Zone_Layer[i, 0].Visible = true;
					_tab_txt_Zone_Layer[i, 1].Visible = true;
					_tab_txt_Zone_Layer[i, 2].Visible = true;
					_tab_chk_Couleur_Layer[i].Visible = true;
					_tab_lbl_Couleur_Layer[i].Visible = true;
					_tab_cbo_Couleur_Layer[i].Visible = true;

					if (i > 0)
					{
						// Swap picture i-1 sits between lines i-1 and i, so it shows only when
						// both lines are visible; with 3 lines, pictures 0 and 1 show.
						_tab_pic_Echange[i - 1].Visible = true;

					}

					// Zones fill left to right. Emptying field 0 clears field 1, and the next
					// check then sees field 1 empty and clears field 2, so these two checks must
					// stay in this order.
					if (_tab_key_zone_Layer[i, 0].Length == 0)
					{
						_tab_key_zone_Layer[i, 1] = "";
						_tab_txt_Zone_Layer[i, 1].BoxText = "";
					}

					if (_tab_key_zone_Layer[i, 1].Length == 0)
					{
						_tab_key_zone_Layer[i, 2] = "";
						_tab_txt_Zone_Layer[i, 2].BoxText = "";
					}

					//Cache les flêche gauche des contrôles selon la business
					if (_tab_key_zone_Layer[i, 0].Length > 0)
					{
						_tab_txt_Zone_Layer[i, 1].Enabled = true;
						_tab_txt_Zone_Layer[i, 1].RbtnEnabled = true;
                        _tab_txt_Zone_Layer[i, 1].BoxRoBackColor = Color.LemonChiffon;
					}
					else
					{
						_tab_txt_Zone_Layer[i, 1].Enabled = false;
						_tab_txt_Zone_Layer[i, 1].RbtnEnabled = false;
                        _tab_txt_Zone_Layer[i, 1].BoxRoBackColor = SystemColors.ControlLight;
					}

                    if (_tab_key_zone_Layer[i, 1].Length > 0)
                    {
                        _tab_txt_Zone_Layer[i, 2].Enabled = true;
                        _tab_txt_Zone_Layer[i, 2].RbtnEnabled = true;
                        _tab_txt_Zone_Layer[i, 2].BoxRoBackColor = Color.LemonChiffon;
                    }
                    else
                    {
                        _tab_txt_Zone_Layer[i, 2].Enabled = false;
                        _tab_txt_Zone_Layer[i, 2].RbtnEnabled = false;
                        _tab_txt_Zone_Layer[i, 2].BoxRoBackColor = SystemColors.ControlLight;
                    }

					//Active les flêches droite des contrôles selon la business
					if (_tab_key_zone_Layer[i, 0].Length > 0)
					{
						// The second right button is enabled only on zones that hold a key.
						_tab_txt_Zone_Layer[i, 0].Rbtn2Enabled = true;
					}
					else
					{
						_tab_txt_Zone_Layer[i, 0].Rbtn2Enabled = false;
					}

					if (_tab_key_zone_Layer[i, 1].Length > 0)
					{
						_tab_txt_Zone_Layer[i, 1].Rbtn2Enabled = true;
					}
					else
					{
						_tab_txt_Zone_Layer[i, 1].Rbtn2Enabled = false;
					}

					if (_tab_key_zone_Layer[i, 2].Length > 0)
					{
						_tab_txt_Zone_Layer[i, 2].Rbtn2Enabled = true;
					}
					else
					{
						_tab_txt_Zone_Layer[i, 2].Rbtn2Enabled = false;
					}


					//Active le lien vers la méthode de calcul
					for (int x = 0; x <= 2; x++)
                    {
						// A key with this prefix is a calculation method, and only such zones show
						// the left link button.
						if (_tab_key_zone_Layer[i, x].StartsWith("METHODE_CALCUL"))
                        {
							//Le bouton liens n'est activé que pour une méthode de calcul
							_tab_txt_Zone_Layer[i, x].LbtnVisible = true;
                        }
                        else
                        {
							_tab_txt_Zone_Layer[i, x].LbtnVisible = false;
                        }
					}

					// The && short-circuit means SelectedValue is read only when the colour
					// checkbox is checked.
					if (_tab_chk_Couleur_Layer[i].Checked && _tab_cbo_Couleur_Layer[i].SelectedValue.ToString().StartsWith("METHODE_CALCUL"))
					{
						_tab_cbo_Couleur_Layer[i].LbtnButtonVisible = true;
					}
					else
					{
						_tab_cbo_Couleur_Layer[i].LbtnButtonVisible = false;
					}


					if (_tab_chk_Couleur_Layer[i].Checked)
					{
						_tab_cbo_Couleur_Layer[i].Enabled = true;
					}
					else
					{
						_tab_cbo_Couleur_Layer[i].Enabled = false;
					}

					// Each visible line pushes the panel height to its own bottom, so the last
					// visible line sets it.
					lPos_Y = _tab_txt_Zone_Layer[i, 0].Top + 28;
				}
				else
				{

					//Les lignes sont à cacher
					_tab_lbl_Layer[i].Visible = false;
					_tab_txt_Zone_Layer[i, 0].Visible = false;
					_tab_txt_Zone_Layer[i, 1].Visible = false;
					_tab_txt_Zone_Layer[i, 2].Visible = false;
					_tab_chk_Couleur_Layer[i].Visible = false;
					_tab_lbl_Couleur_Layer[i].Visible = false;
					_tab_cbo_Couleur_Layer[i].Visible = false;

					if (i > 0)
					{
						_tab_pic_Echange[i - 1].Visible = false;
					}

				}
			}

			//Dimensionne le panel imbriquant les lignes
			pan_Tache_Haut.Height = lPos_Y;

			//Empêche le dépassement des spin up/dn dans la zone des marqueurs
			if (upd_Num_Ligne_Alerte.Value > upd_Nb_Ligne_Par_Tache.Value)
			{
				// For example, if the count drops from 4 to 2 while the alert line is 4, the value
				// becomes 2 before the maximum is lowered to 2.
				upd_Num_Ligne_Alerte.Value = upd_Nb_Ligne_Par_Tache.Value;
			}

			if (upd_Num_Ligne_Principale.Value > upd_Nb_Ligne_Par_Tache.Value)
			{
				upd_Num_Ligne_Principale.Value = upd_Nb_Ligne_Par_Tache.Value;
			}

			upd_Num_Ligne_Alerte.Maximum = upd_Nb_Ligne_Par_Tache.Value;
			upd_Num_Ligne_Principale.Maximum = upd_Nb_Ligne_Par_Tache.Value;
		}

		/// <summary>
		/// Opens the field picker for the zone named by the tag, preselecting its current key or
		/// "?" for none. On OK, "?" clears the zone. Any other code is kept only if it matches a
		/// LISTECHAMP row whose id_Style is not zero, so an unknown code leaves the zone unchanged.
		/// The layout is then redone.
		/// </summary>
		private void Lignes_Ouvrir_Picker_Champs(string p_Tag)
		{
			int lIdx_Ligne = 0;
			int lIdx_Champ = 0;

			if (!_FormulaireCharge)
				return;

			frmPickerChamp lFrm_Picker_Champ = new frmPickerChamp(_oBag);

			if (!f_getIndice_Tag_txt_Zone_Layer(p_Tag, out lIdx_Ligne, out lIdx_Champ))
				return;

			lFrm_Picker_Champ.ds_ListeChamps = _ds_ListeChamp;
			lFrm_Picker_Champ._SelectionMultiplePermise = false;
			lFrm_Picker_Champ._Titre = _oLocal.GetText(Asy.Id_Res, "_#1757", "Sélection d'une donnée à afficher");

			// Places the picker at the zone's screen position, 16 pixels in from its right edge.
			Rectangle lRect = _tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].RectangleToScreen(_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].ClientRectangle);
			lRect.X = lRect.X + _tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].Width - 16;

			lFrm_Picker_Champ.Location = lRect.Location;

			if (_tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ].Trim().Length > 0)
			{
				lFrm_Picker_Champ._Code_Choisi = new string[] { _tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ] };
				lFrm_Picker_Champ._Libelle_Choisi = new string[] { _tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].BoxText };
			}
			else
			{
				// "?" is the code the picker uses for an empty choice, shown with the "< Aucun >"
				// label.
				lFrm_Picker_Champ._Code_Choisi = new string[] { "?" };
				lFrm_Picker_Champ._Libelle_Choisi = new string[] { _oLocal.GetText(Asy.Id_Res, "_#1746", "< Aucun >") };
			}

			lFrm_Picker_Champ.Formulaire_Configurer();

			if (lFrm_Picker_Champ.ShowDialog(this) == DialogResult.OK)
			{
				if (string.Compare(lFrm_Picker_Champ._Code_Choisi[0], "?", StringComparison.OrdinalIgnoreCase) == 0)
				{
					_tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ] = "";
					_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].BoxText = "";
					_tab_chk_Couleur_Layer[lIdx_Ligne].Focus();
				}
				else
				{
					// Doubling single quotes escapes them in the DataTable.Select filter, so
					// O'Neil becomes 'O''Neil'.
					dsListeChamp0.LISTECHAMPRow[] lListeRow = (dsListeChamp0.LISTECHAMPRow[])_ds_ListeChamp.LISTECHAMP.Select("FieldName = '" + lFrm_Picker_Champ._Code_Choisi[0].Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
					// id_Style is a string parsed as a double, and a value of 0 rejects the
					// choice.
					if (lListeRow.Length > 0 && double.Parse(lListeRow[0].id_Style) != 0)
					{
						_tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ] = lFrm_Picker_Champ._Code_Choisi[0];
						_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].BoxText = lFrm_Picker_Champ._Libelle_Choisi[0];

						// The upper bound of the second dimension is 2, so focus moves to the next
						// field, or to the colour checkbox after the last field.
						if (lIdx_Champ < _tab_txt_Zone_Layer.GetUpperBound(1))
						{
							_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ + 1].Focus();
						}
						else
						{
							_tab_chk_Couleur_Layer[lIdx_Ligne].Focus();
						}
					}
				}

				Lignes_Agencer();
			}
			else
			{
				_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].Focus();
			}

			lFrm_Picker_Champ.Dispose();
		}

		private bool f_getIndice_Tag_txt_Zone_Layer(string pTag, out int p_IdxLigne, out int p_IdxChamp)
		{
			p_IdxLigne = 0;
			p_IdxChamp = 0;
			
			string[] lSplit = pTag.Split(';');

			if (lSplit.Length != 2)
				return false;

			if (int.TryParse(lSplit[0], out p_IdxLigne) && int.TryParse(lSplit[1], out p_IdxChamp))
				return true;

			return false;
		}

		/// <summary>
		/// Relaying out after the clear also empties the fields to its right through the cascade in
		/// Lignes_Agencer.
		/// </summary>
		private void f_Lignes_Effacer_Champ(string p_Tag)
		{
			int lIdx_Ligne = 0;
			int lIdx_Champ = 0;

			if (!_FormulaireCharge)
				return;

			if (!f_getIndice_Tag_txt_Zone_Layer(p_Tag, out lIdx_Ligne, out lIdx_Champ))
				return;

			_tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ] = "";
			_tab_txt_Zone_Layer[lIdx_Ligne, lIdx_Champ].BoxText = "";

			Lignes_Agencer();
		}

		#endregion

		#region Ouvrir les pickers de champs

		/// <summary>
		/// Overload for a single VSTextBox, which keeps the code in Tag and the label in Value
		/// instead of the arrays. Once the form is loaded, Formulaire_Agencer runs whether the
		/// dialog is confirmed or cancelled.
		/// </summary>
		private void Lignes_Ouvrir_Picker_Champs(ref VSTextBox p_Sender)
		{
			
			if (!_FormulaireCharge)
				return;

			frmPickerChamp lFrm_Picker_Champ = new frmPickerChamp(_oBag);

			lFrm_Picker_Champ.ds_ListeChamps = _ds_ListeChamp;
			lFrm_Picker_Champ._SelectionMultiplePermise = false;
			lFrm_Picker_Champ._Titre = _oLocal.GetText(Asy.Id_Res, "_#1757", "Sélection d'une donnée à afficher");

			Rectangle lRect = p_Sender.RectangleToScreen(p_Sender.ClientRectangle);

			lRect.X = lRect.X + p_Sender.Width - 16;
			lFrm_Picker_Champ.Location = lRect.Location;

			if (p_Sender.Value.ToString().Trim().Length > 0)
			{
				lFrm_Picker_Champ._Code_Choisi = new string[] { p_Sender.Tag.ToString() };
				lFrm_Picker_Champ._Libelle_Choisi = new string[] { p_Sender.Value.ToString() };
			}
			else
			{
				lFrm_Picker_Champ._Code_Choisi = new string[] { "?" };
				lFrm_Picker_Champ._Libelle_Choisi = new string[] { _oLocal.GetText(Asy.Id_Res, "_#1746", "< Aucun >") };
			}

			lFrm_Picker_Champ.Formulaire_Configurer();

			if (lFrm_Picker_Champ.ShowDialog(this) == DialogResult.OK)
			{
				if (string.Compare(lFrm_Picker_Champ._Code_Choisi[0], "?", StringComparison.OrdinalIgnoreCase) == 0)
				{
					p_Sender.Tag = "";
					p_Sender.Value = "";
					p_Sender.Focus();
				}
				else
				{
					dsListeChamp0.LISTECHAMPRow[] lListeRow = (dsListeChamp0.LISTECHAMPRow[])_ds_ListeChamp.LISTECHAMP.Select("FieldName = '" + lFrm_Picker_Champ._Code_Choisi[0].Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
					if (lListeRow.Length > 0 && Double.Parse(lListeRow[0].id_Style) != 0)
					{
						p_Sender.Tag = lFrm_Picker_Champ._Code_Choisi[0];
						p_Sender.Value = lFrm_Picker_Champ._Libelle_Choisi[0];
						// The link button is shown only when the chosen code is a calculation
						// method.
						p_Sender.LbtnVisible = lFrm_Picker_Champ._Code_Choisi[0].StartsWith("METHODE_CALCUL");
						p_Sender.Focus();
					}
				}
			}
			else
			{
				p_Sender.Focus();
			}

			lFrm_Picker_Champ.Dispose();

			Formulaire_Agencer();
		}

		private void f_Lignes_Effacer_Champ(VSTextBox Sender)
		{
			if (!_FormulaireCharge)
				return;

			// Tag, Value and the link button are reset together so the box matches the empty state
			// set by the picker overload.
			Sender.Tag = string.Empty;
			Sender.Value = string.Empty;
			Sender.LbtnVisible = false;
			Formulaire_Agencer();
		}

		#endregion

		#region Echanger 2 Lignes

		/// <summary>
		/// Swaps keys, labels, colour checkbox and colour selection index between two lines, field
		/// by field. It does not call Lignes_Agencer, so the enabled states are not refreshed here.
		/// </summary>
		private void Lignes_Echanger(int p_idx_ligne1, int p_idx_ligne2)
		{
			string lStr;
			bool lBol;
			int lInt;

			for (var x = 0; x <= 2; x++)
			{
				lStr = _tab_key_zone_Layer[p_idx_ligne1, x];
				_tab_key_zone_Layer[p_idx_ligne1, x] = _tab_key_zone_Layer[p_idx_ligne2, x];
				_tab_key_zone_Layer[p_idx_ligne2, x] = lStr;

				lStr = _tab_txt_Zone_Layer[p_idx_ligne1, x].BoxText;
				_tab_txt_Zone_Layer[p_idx_ligne1, x].BoxText = _tab_txt_Zone_Layer[p_idx_ligne2, x].BoxText;
				_tab_txt_Zone_Layer[p_idx_ligne2, x].BoxText = lStr;
			}

			lBol = _tab_chk_Couleur_Layer[p_idx_ligne1].Checked;
			_tab_chk_Couleur_Layer[p_idx_ligne1].Checked = _tab_chk_Couleur_Layer[p_idx_ligne2].Checked;
			_tab_chk_Couleur_Layer[p_idx_ligne2].Checked = lBol;

			lInt = _tab_cbo_Couleur_Layer[p_idx_ligne1].SelectedIndex;
			_tab_cbo_Couleur_Layer[p_idx_ligne1].SelectedIndex = _tab_cbo_Couleur_Layer[p_idx_ligne2].SelectedIndex;
			_tab_cbo_Couleur_Layer[p_idx_ligne2].SelectedIndex = lInt;

		}

		#endregion

		#region Formulaire de la méthode de calcul

		/// <summary>
		/// Opens the calculation-method editor for the code behind a tag. Colour tags read a combo
		/// box's SelectedValue, with type Couleur, and zone tags read the key array, with type
		/// DonneeProgrammable. Codes without the "METHODE_CALCUL" prefix open nothing.
		/// </summary>
		private void Lignes_Ouvrir_Fenetre_Methode_Calcul(String p_Tag)
		{
			int lIdx_Ligne = 0;
			int lIdx_Champ = 0;
			string lStr;
			claZoneDonnee Infozone;
			DirectPlanning.eTypeMethodeCalcul lType;

			if (!_FormulaireCharge)
				return;

			// Colour tags have two characters: "CT" for the task colour, "C" plus a line index for a line
			// colour; a text zone's tag is its line and field, "line;field".
			if (p_Tag.Length != 2 && p_Tag.Length != 3)
				return;

			//le p_Tag peut soit être = '?' soit avoir une longueur b= p_Tag.length == 2
			// le p_Tag est composé soit d'un 'C' en premier charactère et d'un numéro de ligne sinon
			if (p_Tag.StartsWith("C"))
			{

				//il s'agît d'un menu de couleur
				if (p_Tag.Substring(1, 1) == "T")
				{
					//Calcul de la couleur de la tâche
					lStr = cbo_Donnee_Couleur_Tache.SelectedValue.ToString();
				}
				else
				{
					//Calcul d'une Ligne
					lIdx_Ligne = int.Parse(p_Tag.Substring(1, 1));
					lStr = _tab_cbo_Couleur_Layer[lIdx_Ligne].SelectedValue.ToString();
				}

				lType = DirectPlanning.eTypeMethodeCalcul.Couleur;
			}
			else
			{
				//Méthode de calcul d'une couleur, d'un tooltip ou d'un texte
				if (!f_getIndice_Tag_txt_Zone_Layer(p_Tag, out lIdx_Ligne, out lIdx_Champ))
					return;
				lStr = _tab_key_zone_Layer[lIdx_Ligne, lIdx_Champ];
				lType = DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable;
			}

			if (!lStr.StartsWith("METHODE_CALCUL"))
				return;

			// The method id passed to the editor is NumDonnee as parsed by claZoneDonnee.
			Infozone = (new claZoneDonnee(lStr));

			var frm = new frmDetailMethodeCalcul(_oBag, _oPlanning);
			frm.Formulaire_Configurer(eModeSaisie.Modification, lType, (long)Infozone.NumDonnee);
			frm.ShowDialog(this);
			frm.Dispose();

		}

		/// <summary>
		/// Opens the editor directly when the method id and type are already known.
		/// </summary>
		private void f_Affiche_Methode_Calcul(int p_intMethode, DirectPlanning.eTypeMethodeCalcul p_type)
		{
			var frm = new frmDetailMethodeCalcul(_oBag, _oPlanning);

			frm.Formulaire_Configurer(eModeSaisie.Modification, p_type, p_intMethode);
			frm.ShowDialog(this);
			frm.Dispose();
		}

        /// <summary>
        /// Returns 0 for any code that is not a calculation method.
        /// </summary>
        private int f_getIdentifiantMethode(string p_strCode)
		{
			if (p_strCode.StartsWith("METHODE_CALCUL"))
			{
				claZoneDonnee iZone = new claZoneDonnee(p_strCode);
				return iZone.NumDonnee;
			}

			return 0;
		}


		#endregion

		#endregion

		#region Mise à jour - Fiche

		/// <summary>
		/// Hides all ten marker checkboxes and schema markers, then shows labelled markers in
		/// NUM_MARQUEUR order. Markers 1 to 5 are always eligible, and marker n from 6 on needs n-5
		/// to be at most the line count, so with 3 lines markers 6, 7 and 8 show and 9 and 10 stay
		/// hidden.
		/// </summary>
		private void Marqueurs_Agencer()
		{
			int i;
			dsConfigMarqueur0.CONFIG_MARQUEURRow RowMarqueur;

			for (i = 0; i <= 9; i++)
			{
				_tab_chk_VisuMarqueur[i].Visible = false;
				Ctl_SchemaTache.set_MarqueurVisible(i, false);
			}

			foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow tempLoopVar_RowMarqueur in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows))
			{
				RowMarqueur = tempLoopVar_RowMarqueur;
				// Rows marked for deletion are skipped.
				if (RowMarqueur.RowState != DataRowState.Deleted)
				{
					if (!string.IsNullOrEmpty(RowMarqueur.LABEL_MARQUEUR))
					{
						if (RowMarqueur.NUM_MARQUEUR < 6 || RowMarqueur.NUM_MARQUEUR - 5 <= upd_Nb_Ligne_Par_Tache.Value)
						{
							// NUM_MARQUEUR is 1-based, while the checkbox and schema indexes are
							// 0-based.
							_tab_chk_VisuMarqueur[RowMarqueur.NUM_MARQUEUR - 1].Visible = true;
							Ctl_SchemaTache.set_MarqueurVisible(RowMarqueur.NUM_MARQUEUR - 1, true);
						}
					}
				}
			}

			// The spinner's decimal value is rounded to give the schema's line count.
			Ctl_SchemaTache.NbLignes = (int)Math.Round(upd_Nb_Ligne_Par_Tache.Value);
		}

		#endregion

		#region Validation du formulaire

		/// <summary>
		/// The row is created and filled by ModeAffichage_Modifier_Row before it is added, so it
		/// enters the table with its values already set.
		/// </summary>
		private void ModeAffichage_Ajouter_Row()
		{
			_RowModif = _oPlanning.dsModeAffichage.MODE_AFFICHAGE.InitNewRow();
			ModeAffichage_Modifier_Row();
			_oPlanning.dsModeAffichage.MODE_AFFICHAGE.AddMODE_AFFICHAGERow(_RowModif);
		}

		#endregion
	}

}
