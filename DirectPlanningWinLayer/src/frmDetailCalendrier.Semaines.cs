/*
 * Manages the week part of the calendar detail form. For the week picked in lis_Semaines, it links
 * the week to a weekly week type and an exceptional week type, sets the day type of each day,
 * opens modal pickers next to the cursor, and rewrites the list row. ClasseGestion.Semaines holds
 * the current week record that most methods share. Methods read the exceptional week-type row when
 * FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE is set, otherwise the weekly one. Creation methods add the
 * week record if it is missing, then set flags and codes, then call Valider before Enregistrer,
 * then refresh the row through f_Actualise_Liste. Label click handlers toggle their matching
 * checkboxes.
 */
using System;
using System.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using System.Runtime.CompilerServices;





namespace DirectPlanning.WinLayer
{
	public partial class frmDetailCalendrier : frmAdvDetailRoot
	{
		#region Méthodes Locales

		/// <summary>
		/// Assigns day type p_strCodeJour to day p_intJour through Semaines.Definit_Jour. It first
		/// shows the active week type in lbl_SemaineType1, with control colour for an exceptional
		/// week and window colour for a weekly one. Afterwards it closes the edit on the week
		/// record and reloads the current week. It then sets _blnActualisePlanning so the planning
		/// is redrawn.
		/// </summary>
		private void f_Change_Code_Jour_Type(int p_intJour, string p_strCodeJour, bool p_blnJour)
		{
			string strOldCode = string.Empty;

			if (ClasseGestion.Semaines.EstCharger == true)
			{
				if (ClasseGestion.Semaines.Enregistrement != null)
				{
					DirectPlanning.dsCalendrier.SEMAINE_TYPERow oSemaine = null;
					if (ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == true)
					{
						oSemaine = ClasseGestion.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE;
						lbl_SemaineType1.Text = this.txt_Semaines_Type.BoxText;
						lbl_SemaineType1.BackColor = System.Drawing.SystemColors.Control;
					}
					else
					{
						oSemaine = ClasseGestion.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_HEBDO;
						lbl_SemaineType1.Text = oSemaine.LIB_SEMAINE_TYPE;
						lbl_SemaineType1.BackColor = System.Drawing.SystemColors.Window;
					}

					
					// The column name comes from the 1-based day number: day 3 reads
					// "J3_COD_JOUR_TYPE". Its Length is read through late binding, so an empty
					// code leaves strOldCode empty.
					if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(oSemaine["J" + Conversions.ToString(p_intJour) + "_COD_JOUR_TYPE"], null, "Length", new object[0], null, null, null), 0, true))
					{
						strOldCode = Conversions.ToString(oSemaine["J" + Conversions.ToString(p_intJour) + "_COD_JOUR_TYPE"]);
					}
				}
			}

			
			ClasseGestion.Semaines.Definit_Jour(p_intJour, p_blnJour, p_strCodeJour);
			ClasseGestion.Semaines.Enregistrement.EndEdit();

			f_Charger_Semaine_Courante();
			_blnActualisePlanning = true;
		}

		/// <summary>
		/// Returns the day-type code of day p_intJour from the exceptional week type when that is
		/// active, otherwise from the weekly one. It returns an empty string when the weeks are not
		/// loaded, there is no week record, or the code is empty.
		/// </summary>
		private string Recherche_Code_Jour_Type(int p_intJour)
		{
			string strOldCode = string.Empty;

			if (ClasseGestion.Semaines.EstCharger == true)
			{
				if (ClasseGestion.Semaines.Enregistrement != null)
				{
					DirectPlanning.dsCalendrier.SEMAINE_TYPERow oSemaine = null;
					if (ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == true)
        			{
        				oSemaine = ClasseGestion.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE;
        			}
        			else
        			{
        				oSemaine = ClasseGestion.Semaines.Enregistrement.SEMAINE_TYPERowBySEMAINE_TYPE_HEBDO;
        			}

        			if (Operators.ConditionalCompareObjectGreater(NewLateBinding.LateGet(oSemaine["J" + Conversions.ToString(p_intJour) + "_COD_JOUR_TYPE"], null, "Length", new object[0], null, null, null), 0, true))
        			{
						 strOldCode = Conversions.ToString(oSemaine["J" + Conversions.ToString(p_intJour) + "_COD_JOUR_TYPE"]);
					 }
				}
			}

			return strOldCode;
		}

		/// <summary>
		/// Opens the day-type list in selection mode with p_strCode preselected. It returns the
		/// chosen code on OK, and p_strCode unchanged on any other result.
		/// </summary>
		private string f_Affiche_Picker_Jour_Type(string p_strCode)
		{
			DirectPlanning.WinLayer.frmListeJoursTypeV2 frmSelection = new DirectPlanning.WinLayer.frmListeJoursTypeV2(_oBag, _oPlanning);

			frmSelection.Mode_Selection = true;
			frmSelection.Formulaire_Initialiser();
			frmSelection.Formulaire_Configurer(eModeSaisie.Consultation);
			frmSelection.Code_Jour_Selectionner = p_strCode;
			frmSelection.StartPosition = FormStartPosition.Manual;
			frmSelection.Left = checked(System.Windows.Forms.Control.MousePosition.X + 15);
			// Centres the dialog vertically on the cursor, 15 pixels to its right: with the cursor
			// at Y 400 and a height of 300, Top becomes 250.
			frmSelection.Top = System.Convert.ToInt32(System.Windows.Forms.Control.MousePosition.Y - frmSelection.Height/2.0);

			
			if (frmSelection.ShowDialog(this) == DialogResult.OK)
			{
				return frmSelection.Code_Jour_Selectionner;
			}
			else
			{
				return p_strCode;
			}

		}

		/// <summary>
		/// Opens the week-type list in selection mode with p_strCode preselected. It returns the
		/// chosen code on OK, otherwise p_strCode. Only when p_blnPositionDroite is true is the
		/// dialog placed beside the cursor; otherwise its own start position applies.
		/// </summary>
		private string f_Affiche_Picker_Semaine_Type(string p_strCode, bool p_blnPositionDroite)
		{
			DirectPlanning.WinLayer.frmListeSemainesType frmSelection = new DirectPlanning.WinLayer.frmListeSemainesType(_oBag, _oPlanning);

			frmSelection.Mode_Selection = true;
			frmSelection.Formulaire_Initialiser();
			frmSelection.Formulaire_Configurer(eModeSaisie.Consultation);
			frmSelection.Code_Semaine_Selectionner = p_strCode;
			if (p_blnPositionDroite == true)
			{
				frmSelection.StartPosition = FormStartPosition.Manual;
				frmSelection.Left = checked(System.Windows.Forms.Control.MousePosition.X + 15);
				frmSelection.Top = System.Convert.ToInt32(System.Windows.Forms.Control.MousePosition.Y - frmSelection.Height/2.0);
			}

			
			if (frmSelection.ShowDialog(this) == DialogResult.OK)
			{
				return frmSelection.Code_Semaine_Selectionner;
			}
			else
			{
				return p_strCode;
			}

		}

		/// <summary>
		/// Opens the day-type detail form. With p_blnNouveau it adds a new exceptional day type
		/// tied to the current exceptional week; otherwise it shows p_strCode read-only. On OK it
		/// saves the record and returns its code. On cancel it returns an empty string when
		/// p_blnControle is set, otherwise p_strCode.
		/// </summary>
		private string f_Affiche_Picker_Horaire_Type(string p_strCode, bool p_blnNouveau, bool p_blnControle = false, int p_intNumJour = 0)
		{
            // The ref locals alias the form's own _oBag and _oPlanning fields. A null parent list
            // form is passed to the detail form.
            ref DirectPlanning.claBag Bag = ref _oBag;
            ref DirectPlanning.AppLayer.ClaAppPlanning Planning = ref _oPlanning;
            frmAdvListeRoot frmMere = null;
            var frmDetail = new DirectPlanning.WinLayer.frmDetailJourTypeV2(Bag, Planning, frmMere);

			if (p_blnNouveau == true)
			{
				frmDetail.CodeSemaine = ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE;
				frmDetail.Categorie = DirectPlanning.eJourType.Exceptionnel;
				// The new day type is dated from the week start: p_intNumJour 1 gives
				// DATE_DEBUT_SEMAINE, and p_intNumJour 3 gives the start plus 2 days.
				frmDetail.OptionAjout = ClasseGestion.Semaines.Enregistrement.DATE_DEBUT_SEMAINE.AddDays(checked(p_intNumJour - 1));
				frmDetail.Formulaire_Configurer(eModeSaisie.Ajout, p_strCode);

				System.Windows.Forms.Label lbl_Control = null;
				int index0 = 1;
				do
				{
					lbl_Control = (System.Windows.Forms.Label)(Panel_Droite.Controls["lbl_Plage" + Conversions.ToString(checked(p_intNumJour - 1)) + "_" + Conversions.ToString(checked(index0 - 1))]);
					if (lbl_Control != null)
					{
						if (lbl_Control.Text.Trim().Length > 0)
						{

						}
					}

					index0 = checked(index0 + 1);
				}
				while (index0 <= 5);
			}
			else
			{
				frmDetail.Formulaire_Configurer(eModeSaisie.Consultation, p_strCode);
			}

			frmDetail.StartPosition = FormStartPosition.Manual;
			frmDetail.Left = checked(System.Windows.Forms.Control.MousePosition.X + 15);
			frmDetail.Top = System.Convert.ToInt32(System.Windows.Forms.Control.MousePosition.Y - frmDetail.Height/2.0);
			// The category is set after Formulaire_Configurer and in both modes, so the dialog
			// always opens as exceptional.
			frmDetail.Categorie = DirectPlanning.eJourType.Exceptionnel;
			if (frmDetail.ShowDialog(this) == DialogResult.OK)
			{
				if (frmDetail.ClasseGestion != null)
				{
					// The category is forced to exceptional before Enregistrer, so the saved day
					// type is exceptional whatever was edited in the dialog.
					frmDetail.ClasseGestion.Enregistrement.CATEGORIE_JOUR_TYPE = (short)(DirectPlanning.eJourType.Exceptionnel);
					frmDetail.ClasseGestion.Enregistrer();
					return frmDetail.ClasseGestion.Enregistrement.COD_JOUR_TYPE;
				}
			}
			else
			{
				if (p_blnControle == true)
				{
					return string.Empty;
				}
			}

			return p_strCode;
		}

		/// <summary>
		/// Switches day p_intJour to day-type mode. Panel controls are named with a 0-based suffix,
		/// so day 1 uses lbl_JourType0, chk_JourType0 and so on. Activating checks the day-type
		/// box, unchecks the schedule box and whitens the label, which keeps the two modes
		/// exclusive. Deactivating only greys the label and hides btn_Action, leaving both boxes as
		/// they were.
		/// </summary>
		private void f_Active_Jour_Type(int p_intJour, bool p_blnActif)
		{
			System.Windows.Forms.Label lbl = (System.Windows.Forms.Label)(Panel_Droite.Controls["lbl_JourType" + Conversions.ToString(checked(p_intJour - 1))]);
			CheckBox chk_Category = (CheckBox)Panel_Droite.Controls["chk_JourType" + Conversions.ToString(checked(p_intJour - 1))];
			CheckBox chk_Horaire = (CheckBox)Panel_Droite.Controls["chk_HoraireX" + Conversions.ToString(checked(p_intJour - 1))];
			Panel_Droite.Controls["btn_Action" + Conversions.ToString(checked(p_intJour - 1))].Visible = p_blnActif;

			if (p_blnActif == true)
			{
				chk_Category.Checked = p_blnActif;
				chk_Horaire.Checked = !p_blnActif;
				lbl.BackColor = Color.White;
			}
			else
			{
				lbl.BackColor = System.Drawing.SystemColors.Control;
			}

		}

		/// <summary>
		/// Mirrors f_Active_Jour_Type for schedule mode, showing or hiding btn_HoraireX. Activating
		/// swaps the two checkboxes but leaves the label colour unchanged. Deactivating greys the
		/// label.
		/// </summary>
		private void f_Active_Jour_Horaire(int p_intJour, bool p_blnActif)
		{
			System.Windows.Forms.Label lbl = (System.Windows.Forms.Label)(Panel_Droite.Controls["lbl_JourType" + Conversions.ToString(checked(p_intJour - 1))]);
			CheckBox chk_Category = (CheckBox)Panel_Droite.Controls["chk_JourType" + Conversions.ToString(checked(p_intJour - 1))];
			CheckBox chk_Horaire = (CheckBox)Panel_Droite.Controls["chk_HoraireX" + Conversions.ToString(checked(p_intJour - 1))];
			Panel_Droite.Controls["btn_HoraireX" + Conversions.ToString(checked(p_intJour - 1))].Visible = p_blnActif;

			if (p_blnActif == true)
			{
				chk_Category.Checked = !p_blnActif;
				chk_Horaire.Checked = p_blnActif;
			}
			else
			{
				lbl.BackColor = System.Drawing.SystemColors.Control;
			}

		}

		/// <summary>
		/// Creates or reloads the exceptional week type for the selected week, whose date is read
		/// from the list item's Tag, and links the week record to it. It returns false when nothing
		/// is selected or any add or save fails.
		/// </summary>
		private bool f_Creation_Semaine_Exceptionnelle()
		{
			DateTime dtmTemp;
			string strCodeSemaine;
			DirectPlanning.claAppGestionSemaine oClasseGestion = new DirectPlanning.claAppGestionSemaine(_oBag, _oPlanning);

			if (lis_Semaines.SelectedItems.Count > 0)
			{
				dtmTemp = Conversions.ToDate(f_getSelectedItem().Tag);

				if (ClasseGestion.Semaines.Enregistrement == null)
				{
					if (ClasseGestion.Semaines.Ajouter(ClasseGestion.CodeCalendrier, dtmTemp) == false)
						return false;
				}

				// A separate gestion object handles the week-type record, while
				// ClasseGestion.Semaines keeps the calendar's week record. The week type is saved
				// before the week record refers to its code.
				strCodeSemaine = oClasseGestion.GetCodeSemaine(eSemaineType.Exceptionnelle, ClasseGestion.CodeCalendrier, dtmTemp);

				if (oClasseGestion.Charger(strCodeSemaine) == false)
				{
					if (oClasseGestion.Ajouter(strCodeSemaine, eSemaineType.Exceptionnelle) == false)
					{
						ClasseGestion.Semaines.Decharger();
						return false;
					}
				}

				int intRetour = -1;
				oClasseGestion.Valider(ref intRetour);

				if (oClasseGestion.Enregistrer() == false)
				{
					oClasseGestion.Decharger();
					ClasseGestion.Semaines.Decharger();
					return false;
				}
				
				// The link is made only after the week type has been saved, so COD_SEMAINE_TYPE
				// holds the stored code.
				ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
				ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = oClasseGestion.Enregistrement.COD_SEMAINE_TYPE;

				intRetour = -1;
				ClasseGestion.Semaines.Valider(ref intRetour);

				if (ClasseGestion.Semaines.Enregistrer() == false)
				{
					oClasseGestion.Decharger();
					return false;
				}
				else
				{
					oClasseGestion.Decharger();
					System.Windows.Forms.ListViewItem oItem = f_getSelectedItem();
					DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow drwSemaine = ClasseGestion.Semaines.Enregistrement;
					f_Actualise_Liste(oItem, ref drwSemaine);
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Deletes an exceptional week type with messages turned off. An empty or blank p_strCode
		/// falls back to the current week's COD_SEMAINE_EXCEPTIONNELLE. It returns false only when
		/// the code cannot be loaded.
		/// </summary>
		private bool f_Suppression_Semaine_Exceptionnelle(string p_strCode = "")
		{
			DirectPlanning.claAppGestionSemaine oClasseGestion = new DirectPlanning.claAppGestionSemaine(_oBag, _oPlanning);
			oClasseGestion.Active_Evenement_Message = false;
			string strCode;

			if (p_strCode.Trim().Length == 0)
				strCode = ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE;
			else
			{
				strCode = p_strCode;
			}

			if (oClasseGestion.Charger(strCode))
			{
				oClasseGestion.Supprimer();
				oClasseGestion.Decharger();
				oClasseGestion = null;
			}
			else
			{
				oClasseGestion = null;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Rewrites the list row for a week record. Sub-item 3 gets the weekly type's label when
		/// that type is active. Sub-items 4 to 10 get the day-type labels of days 1 to 7, taken
		/// only from the active exceptional week and only for days with a non-empty code; every
		/// other cell is cleared. A null record clears all eight cells. The item needs at least 11
		/// sub-items.
		/// </summary>
		private void f_Actualise_Liste(System.Windows.Forms.ListViewItem p_Item, ref DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow p_Enregistrement)
		{
			DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow drw = p_Enregistrement;
			if ((drw != null))
			{
				DirectPlanning.dsCalendrier.SEMAINE_TYPERow drwZ1;
				DirectPlanning.dsCalendrier.SEMAINE_TYPERow drwZ2;
				if (drw.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == true)
					drwZ2 = drw.SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE;
				else
				{
					drwZ2 = null;
				}

				if (drw.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE == true)
				{
					drwZ1 = drw.SEMAINE_TYPERowBySEMAINE_TYPE_HEBDO;
					p_Item.SubItems[3].Text = drwZ1.LIB_SEMAINE_TYPE;
				}
				else
				{
					drwZ1 = null;
					p_Item.SubItems[3].Text = "";
				}

				int index = 1;
				DirectPlanning.dsCalendrier.SEMAINE_TYPERow drwZ;
				do
				{
					// Day 2, for example, reads column J2_COD_JOUR_TYPE, follows relation
					// JOUR_TYPE_SEMAINE_TYPE_J2 to the parent day type, and writes sub-item 5.
					if (drwZ2 != null && drwZ2["J" + Conversions.ToString(index) + "_COD_JOUR_TYPE"].ToString().Trim().Length > 0)	// Semaine Exceptionnelle
					{
						drwZ = drwZ2;

						 var JOURTYPERows = ((DirectPlanning.dsCalendrier.JOUR_TYPERow[])(drwZ.GetParentRows("JOUR_TYPE_SEMAINE_TYPE_J" + Conversions.ToString(index))));
						 if (JOURTYPERows != null)
						 {
							 if (JOURTYPERows.Length > 0)
								p_Item.SubItems[3 + index].Text = JOURTYPERows[0].LIB_JOUR_TYPE;
						 	else
						 	{
								p_Item.SubItems[3 + index].Text = "";
						 	}
						 }
						 else
						 {
							p_Item.SubItems[3 + index].Text = "";
						 }
					}
					else
					{
						p_Item.SubItems[3 + index].Text = "";
					}

					index = checked(index + 1);
				}
				while (index <= 7);
			}
			else
			{
				p_Item.SubItems[3].Text = "";

				int index = 1;
				do
				{
					p_Item.SubItems[3 + index].Text = "";
					index = checked(index + 1);
				}
				while (index <= 7);
			}
		}

		/// <summary>
		/// Links the selected week to weekly week type p_strCodeSemaine. It adds the week record
		/// first if there is none, then validates, saves and refreshes the list row. It returns
		/// false when nothing is selected or the add or save fails.
		/// </summary>
		private bool f_Creation_Semaine_Standard(string p_strCodeSemaine)
		{
			if (lis_Semaines.SelectedItems.Count > 0)
			{
				var dtmTemp = Conversions.ToDate(f_getSelectedItem().Tag);
				
				if (ClasseGestion.Semaines.Enregistrement == null)
				{
					if (ClasseGestion.Semaines.Ajouter(ClasseGestion.CodeCalendrier, dtmTemp) == false)
					{
						return false;
					}
				}

				ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
				ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = p_strCodeSemaine;

				int intRetour = -1;
				ClasseGestion.Semaines.Valider(ref intRetour);

				if (ClasseGestion.Semaines.Enregistrer() == false)
				{
					return false;
				}
				else
				{
					System.Windows.Forms.ListViewItem oItem = f_getSelectedItem();
					DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow drwSemaine = ClasseGestion.Semaines.Enregistrement;
					f_Actualise_Liste(oItem, ref drwSemaine);
					return true;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Removes the current week's links and, when nothing is left, the week record itself. It
		/// returns true only when the week record was deleted.
		/// </summary>
		private bool f_Supprime_Semaine_Courante()
		{
			bool blnSupprime;
			bool blnControle;
			DirectPlanning.claAppGestionSemaine oClasseGestion = new DirectPlanning.claAppGestionSemaine(_oBag, _oPlanning);

			blnSupprime = false;
			blnControle = true;

			oClasseGestion.Active_Evenement_Message = false;

			if (ClasseGestion.Semaines.Enregistrement != null)
			{
				if (ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == true)
				{

				// The exceptional week type is deleted only if, over the seven days (suffixes 0 to
				// 6), no day-type or schedule checkbox is checked.
				for (int index = 0; index <= 6; index++)
				{
					if (((CheckBox)Panel_Droite.Controls["chk_JourType" + Conversions.ToString(index)]).Checked == true)
					{
						blnControle = false;
						break;
					}

					if (((CheckBox)Panel_Droite.Controls["chk_HoraireX" + Conversions.ToString(index)]).Checked == true)
					{
						blnControle = false;
						break;
					}
				}

				if (blnControle == true)
				{
					if (oClasseGestion.Charger(ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE) == true)
					{
						int intRetour = -1;
						oClasseGestion.Valider(ref intRetour);

						if (oClasseGestion.Supprimer() == true)
						{
							// The flag and code are cleared only after Supprimer succeeds, so a
							// failed delete keeps the week linked.
							ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = false;
							ClasseGestion.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = string.Empty;

							intRetour = -1;
							ClasseGestion.Semaines.Valider(ref intRetour);
							ClasseGestion.Semaines.Enregistrer();
						}
					}

					oClasseGestion.Decharger();
				}

				}

				// The week record is deleted only when neither flag is active, so a week still
				// linked to a weekly type is kept.
				if (ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE == false && ClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE == false)
					blnSupprime = true;



				if (blnSupprime == true)
				{
					ClasseGestion.Semaines.Supprimer();
					f_Charger_Semaine_Courante();

					System.Windows.Forms.ListViewItem oItem = f_getSelectedItem();
					DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow drwSemaine = null;
					// Passing a null record clears every cell of the selected row.
					f_Actualise_Liste(oItem, ref drwSemaine);
				}

			}

			return blnSupprime;
		}


		#endregion
		
		#region Evénement
		
		/// <summary>
		/// Setting Checked in code does not raise Click in Windows Forms. So after toggling the
		/// box, the handler calls chk_SemaineType1_Click itself.
		/// </summary>
		private void lbl_Semaine_Type1_Click(System.Object sender, System.EventArgs e)
		{
			if (chk_SemaineType1.Enabled == true)
			{
				chk_SemaineType1.Checked = !chk_SemaineType1.Checked;
				chk_SemaineType1_Click(sender, e);
			}

		}

		private void lbl_Titre_JourType_0_Click(System.Object sender, System.EventArgs e)
		{
			// Shared by the day labels: the label's Tag gives the day suffix, so a Tag of 2 finds
			// chk_JourType2. That box is passed as sender to chk_JourType0_Click.
			CheckBox chk_JourType = (CheckBox)NewLateBinding.LateGet(Panel_Droite.Controls, null, "Item", new object[]{Operators.ConcatenateObject("chk_JourType", ((System.Windows.Forms.Label)sender).Tag)}, null, null, null);
			if (chk_JourType.Enabled == true)
			{
				chk_JourType.Checked = !chk_JourType.Checked;
				chk_JourType0_Click(chk_JourType, e);
			}
			
		}

		private void lbl_Titre_Horaire_0_Click(System.Object sender, System.EventArgs e)
		{
			// Same pattern for the schedule boxes: the Tag picks the matching chk_HoraireX, and
			// chk_HoraireX0_Click is called with it as sender.
			CheckBox chk_Horaire = (CheckBox)NewLateBinding.LateGet(Panel_Droite.Controls, null, "Item", new object[]{Operators.ConcatenateObject("chk_HoraireX", ((System.Windows.Forms.Label)sender).Tag)}, null, null, null);
			if (chk_Horaire.Enabled == true)
			{
				chk_Horaire.Checked = !chk_Horaire.Checked;
				chk_HoraireX0_Click(chk_Horaire, e);
			}
		}

		/// <summary>
		/// Only toggles the annual week-type box; no click handler is called, unlike the other
		/// label handlers.
		/// </summary>
		private void lbl_Type_Semaine_Click(System.Object sender, System.EventArgs e)
		{
			if (chk_SemaineType_Annuelle.Enabled == true)
				chk_SemaineType_Annuelle.Checked = !chk_SemaineType_Annuelle.Checked;
		}

		#endregion

	}
}
