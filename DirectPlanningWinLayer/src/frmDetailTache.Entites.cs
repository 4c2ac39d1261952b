/*
 * Handles the complementary-information panel of the task detail form: the pickers in flp_Entites
 * choose what the parameter zones in flp_Parametres edit, and those zones write their values back
 * to it. The pickers store the choice in _TypeSelectionCourante (0 for the task itself, 1 for a
 * linked entity, 2 for process information) and the number in _intSelectionCourante.
 * Change_Valeur_Parametre writes each edited value to that target, starts the recalculation of
 * methods and refreshes the zones computed by a function. ValidateChildren runs the planning-type
 * and tab-specific validations before the base validation. The other handlers open entity dialogs,
 * build picker filters, and queue display refreshes in _intActualiseRaison and
 * _strActualiseReference.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using CommunityToolkit.Mvvm.Messaging.Messages;
using Microsoft.VisualBasic;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailTache : frmAdvDetailRoot
	{
        #region Procédures internet liées aux entitées et paramètres
        /// <summary>
        /// Called when a parametrable zone's value changes; the control that raised the event is
        /// the sender. The current selection type decides where the value goes: the task's
        /// ClasseGestion, an entity loaded through claAppGestionEntite.Factory, or a process
        /// information entry.
        /// </summary>
        private void Change_Valeur_Parametre(System.Object sender, EventArgs e)
		{
			ctlSaisieZoneParametrable oCtlParam;
			string strCode;

			claAppGestionEntite oEntite = null;
            bool requireUiRefresh = false;

			Cursor = Cursors.WaitCursor;
			oCtlParam = (ctlSaisieZoneParametrable) sender;
            sElementSource selement = new sElementSource();

            // Stays true while the change is being handled, and is reset at the end of the method.
            _blnModificationData = true;


            if (_TypeSelectionCourante == 0)
			{
				// Acts only if a value is already stored or the control's text is not empty, so
				// clearing a zone that is already empty writes nothing.
				if ((ClasseGestion.get_Objet_Parametre(oCtlParam.Numero_Zone) != null) || !string.IsNullOrEmpty(oCtlParam.ToString()))
				{
					if (ClasseGestion.get_Objet_Parametre(oCtlParam.Numero_Zone) != oCtlParam.Valeur)
					{
						// If the task rejects the value, the control is set back to the stored
						// value; the recalculation below still runs.
						if (!ClasseGestion.set_Parametre(oCtlParam.Numero_Zone, oCtlParam.Valeur))
						{
							oCtlParam.Valeur = ClasseGestion.get_Objet_Parametre(oCtlParam.Numero_Zone);
						}

						// Describes the source of the change for Lance_Recalcul_Methodes: a task
						// zone, given by its zone number, with NumSource -1 and no zone name.
						selement.eTypeSource = eTypeElementSource.eTSTache;
						selement.Nom_Zone = "";
						selement.NumSource = -1;
						selement.Num_Zone_ZP = oCtlParam.Numero_Zone;
						ClasseGestion.Lance_Recalcul_Methodes(selement);

						// Zones 1 to 10 whose parameter type, read through claTypeParamComplexe,
						// has NumFonction > 0 get Actualise so they show the recalculated values.
						// For example, if zone 4's type gives NumFonction 2, the control with
						// Numero_Zone 4 is refreshed.
						for (int iIndex = 1; iIndex <= 10; iIndex++)
						{
							if (new claTypeParamComplexe((long)ClasseGestion.get_Type_Parametre(iIndex)).NumFonction > 0)
							{
								foreach (Control oCtlCurrent in flp_Parametres.Controls)
								{
									// GetType() must match exactly, so controls of types derived
									// from ctlSaisieZoneParametrable are not matched.
									if (oCtlCurrent.GetType() == typeof(ctlSaisieZoneParametrable))
									{
										if (((ctlSaisieZoneParametrable) oCtlCurrent).Numero_Zone == iIndex)
										{
											((ctlSaisieZoneParametrable) oCtlCurrent).Actualise();
										}
									}
								}
							}
						}


						requireUiRefresh = true;
					}
				}
			}
			else if (_TypeSelectionCourante == 1)
			{
				// The entity code is the one the task holds for the selected entity number; the
				// entity record is loaded from that number and code.
				strCode = ClasseGestion.get_Code_Entite(_intSelectionCourante);
                if (claAppGestionEntite.Factory(_oPlanning, _intSelectionCourante, strCode, ref oEntite, false))
				{
					// The message handler stays subscribed only while the entity is being edited,
					// and is removed at the end of the branch.
					oEntite.Message_Court += _oGestion_Message_Court;

					selement.eTypeSource = eTypeElementSource.eTSEntite;
					selement.Nom_Zone = "";
					selement.NumSource = _intSelectionCourante;
					selement.Num_Zone_ZP = oCtlParam.Numero_Zone;

                    // Compares the stored text with the control's text using the current culture,
                    // ignoring case, kana type and width; null is treated as empty. When they
                    // differ, a refresh for this entity is queued.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(oEntite.Enregistrement.get_DONNEE_PARAM(oCtlParam.Numero_Zone) ?? "", oCtlParam.ToString() ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
					{
						_blnActualiseAffichage = true;
						// Each Resize grows the array by two but fills only the last slot. From
						// length 0 the array becomes length 2: slot 1 gets reason 1 and slot 0
						// keeps its default. The reference has the form number-code, for example
						// "3-ABC".
						Array.Resize(ref _intActualiseRaison, _intActualiseRaison.Length + 1 + 1);
						_intActualiseRaison[_intActualiseRaison.Length - 1] = 1;
						Array.Resize(ref _strActualiseReference, _strActualiseReference.Length + 1 + 1);
						_strActualiseReference[_strActualiseReference.Length - 1] = _intSelectionCourante + "-" + strCode;
					}

                    // For date zones, any date at or before DATE_NULLE is stored as null instead
                    // of as a date.
                    if (oCtlParam.Type == eNumTypeZone.etzNullableDatePicker || oCtlParam.Type == eNumTypeZone.etzDatePicker)
                    {
                    	if ((DateTime)oCtlParam.Valeur > claGlobalInfo.DATE_NULLE)
                    	{
                    		oEntite.set_Parametre(oCtlParam.Numero_Zone, oCtlParam.Valeur);
                    	}
                    	else
                    	{
                    		oEntite.set_Parametre(oCtlParam.Numero_Zone, null);
                    	}
                    }
                    else
                    oEntite.set_Parametre(oCtlParam.Numero_Zone, oCtlParam.Valeur);

                    // The entity is flagged as changed before validation, so the flag is set even
                    // when Valider fails.
                    if (oEntite.EstModifie)
					{
						_blnModificationEntite = true;
					}

					int iNumResult = -1;
					// The entity is saved only when it passes validation and has changes; a failed
					// validation shows Dernier_Message under a localized title.
					if (oEntite.Valider(ref iNumResult))
					{
						if (oEntite.EstModifie)
						{
							oEntite.Enregistrer();
							_blnActualiseAffichage = true;
							Array.Resize(ref _intActualiseRaison, _intActualiseRaison.Length + 1 + 1);
							_intActualiseRaison[_intActualiseRaison.Length - 1] = 1;
							Array.Resize(ref _strActualiseReference, _strActualiseReference.Length + 1 + 1);
							_strActualiseReference[_strActualiseReference.Length - 1] = _intSelectionCourante + "-" + strCode;
							ClasseGestion.Lance_Recalcul_Methodes(selement);

							for (int iIndex = 1; iIndex <= 10; iIndex++)
							{
								if (new claTypeParamComplexe((long)oEntite.getConfiguration().get_Type_Parametre(iIndex)).NumFonction > 0)
								{
									foreach (Control oCtlCurrent in flp_Parametres.Controls)
									{
										if (oCtlCurrent.GetType() == typeof(ctlSaisieZoneParametrable))
										{
											if (((ctlSaisieZoneParametrable) oCtlCurrent).Numero_Zone == iIndex)
											{
												((ctlSaisieZoneParametrable) oCtlCurrent).Actualise();
												// Invalidates the whole parameter panel each time a
												// matching zone is refreshed.
												flp_Parametres.Invalidate(true);
											}
										}
									}
								}
							}
							requireUiRefresh = true;
						}
					}
					else
					{
						MessageBox.Show(this, oEntite.Dernier_Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#1813", "Erreur lors de l'enregistrement de l'entité", System.Array.Empty<string>()));
					}
					oEntite.Message_Court -= _oGestion_Message_Court;
				}
			}
			else if (_TypeSelectionCourante == 2) // Information Processus
			{

                // The process number is cast to short for Ajouter; the other calls use the int
                // selection.
                claAppGestionTacheInformationProcess oProcess;
                short numeroProcess = (short)_intSelectionCourante;
				// si l'information n'existe pas je l'ajoute
				if (!ClasseGestion.InformationsProcess.InformationExiste(_intSelectionCourante))
					if (!ClasseGestion.InformationsProcess.Ajouter(numeroProcess))
						return;

                selement.eTypeSource = eTypeElementSource.eTSProcess;
				selement.Nom_Zone = "";
				selement.NumSource = _intSelectionCourante;
				selement.Num_Zone_ZP = oCtlParam.Numero_Zone;

				// Read after the existence check above, which adds the entry if it is missing.
				oProcess = ClasseGestion.InformationsProcess.get_Information(_intSelectionCourante);

				oProcess.Message_Court += _oGestion_Message_Court;

				// The value is written only when the information is loaded. The recalculation and
				// the function-zone refresh below run either way, using the process's own
				// parameter types.
				if (oProcess != null && oProcess.EstCharger)
				{
					if (oCtlParam.Type == eNumTypeZone.etzNullableDatePicker || oCtlParam.Type == eNumTypeZone.etzDatePicker)
					{
						if ((DateTime)oCtlParam.Valeur > claGlobalInfo.DATE_NULLE)
						{
							oProcess.set_Donnee_Param(oCtlParam.Numero_Zone, oCtlParam.Valeur);
						}
						else
						{
							oProcess.set_Donnee_Param(oCtlParam.Numero_Zone,null);
						}
					}
					else
						oProcess.set_Donnee_Param(oCtlParam.Numero_Zone, oCtlParam.Valeur);
					
					requireUiRefresh = true;
				}
				oProcess.Message_Court -= _oGestion_Message_Court;
				
				ClasseGestion.Lance_Recalcul_Methodes(selement);

				for (int iIndex = 1; iIndex <= 10; iIndex++)
				{
					if (new claTypeParamComplexe((long)oProcess.get_Type_Parametre(iIndex)).NumFonction > 0)
					{
						foreach (Control oCtlCurrent in flp_Parametres.Controls)
						{
							if (oCtlCurrent.GetType() == typeof(ctlSaisieZoneParametrable))
							{
								if (((ctlSaisieZoneParametrable) oCtlCurrent).Numero_Zone == iIndex)
								{
									((ctlSaisieZoneParametrable) oCtlCurrent).Actualise();
								}
							}
						}
					}
				}
			}

            // mise à jour des infos containers
            if (_ctlTicketTache != null && requireUiRefresh && !_blnValidationEnCours && !_blnFormClosing)
            {
                // Skipped during validation because ValidateChildren refreshes the ticket itself;
                // also skipped when the form is closing or nothing was applied.
                _ctlTicketTache.Actualise_Affichage();
                (_ctlTicketTache).Invalidate();
                (_ctlTicketTache).Refresh();
            }


            

            // mise à jour de la zone de saisie
            oCtlParam.Invalidate(true);
			// Redraws the edited zone, which may have been set back to the stored value above.
			oCtlParam.Refresh();

			Cursor = Cursors.Default;
			_blnModificationData = false;
		}

		

		/// <summary>
		/// Guarded against re-entry by _blnValidationEnCours. Validates the planning-type detail
		/// control, then the active tab's control, then the base form's visible, selectable direct
		/// children. It then refreshes the ticket and the form. Only the base validation's result
		/// is returned.
		/// </summary>
		public override bool ValidateChildren()
		{
			if (_blnValidationEnCours)
			{
				return true;
			}

			Cursor = Cursors.WaitCursor;

            _blnValidationEnCours = true;
            bool retOk;
			// Reset to eTANone here; the value it holds after the child validations decides the
			// refresh at the end.
			_etypeActualisation = eTypeActualisation.eTANone;

			// The cast follows the planning type; a planning type not listed here skips this step.
			switch (_oPlanning.Type_Planning)
			{
				case eTypePlanning.eOrdonnancement:
					((ctlDetailTacheIndustrie) _ctlDetailTache).ValidateChildren();
					break;
				case eTypePlanning.eMixte:
					((ctlDetailTacheProjet) _ctlDetailTache).ValidateChildren();
					break;
                case eTypePlanning.Service:
                    ((ctlDetailTacheService)_ctlDetailTache).ValidateChildren();
                    break;
            }

			
            // _curTab indexes the current tab. Tab names are matched ignoring case, kana type and
            // width; tab_Informations needs no extra step here.
            TabPage oOnglet = ctl_Onglets.TabPages[_curTab];
			if (oOnglet != null)
			{
				if ((CultureInfo.CurrentCulture.CompareInfo.Compare(oOnglet.Name, "tab_Alertes", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					_ctlDetailTacheAlertes.ValidateChildren();
				}
				else if ((CultureInfo.CurrentCulture.CompareInfo.Compare(oOnglet.Name, "tab_Informations", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
				}
				else if ((CultureInfo.CurrentCulture.CompareInfo.Compare(oOnglet.Name, "tab_Realise", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0))
				{
					switch (_oPlanning.Type_Planning)
					{
						case eTypePlanning.eOrdonnancement:
							((ctlDetailTacheQuantiteIndustrie) _ctlDetailQuantite).ValidateChildren(ValidationConstraints.Visible | ValidationConstraints.Selectable | ValidationConstraints.ImmediateChildren);
							break;
						case eTypePlanning.eMixte:
							((ctlDetailTacheQuantiteProjet) _ctlDetailQuantite).ValidateChildren(ValidationConstraints.Visible | ValidationConstraints.Selectable | ValidationConstraints.ImmediateChildren);
							break;
                        // Service plannings use the project quantity control.
                        case eTypePlanning.Service: 
                            ((ctlDetailTacheQuantiteProjet)_ctlDetailQuantite).ValidateChildren(ValidationConstraints.Visible | ValidationConstraints.Selectable | ValidationConstraints.ImmediateChildren);
							break;
					}
				}
			}

			// Restricted to visible, selectable direct children; the results of the child
			// validations above are not combined into this one.
			retOk = base.ValidateChildren(ValidationConstraints.Visible | ValidationConstraints.Selectable | ValidationConstraints.ImmediateChildren);
			_ctlTicketTache.Actualise_Affichage();

			_blnValidationEnCours = false;
            Formulaire_Actualise_Affichage(_etypeActualisation);

            Cursor = Cursors.Default;
			return retOk;
		}
		#endregion

		#region Interface création sélection entité
		/// <summary>
		/// Picker click handler; the picker's Tag holds the entity number. Tag 0 selects the task
		/// itself (type 0), a label-only picker selects process information (type 2), and any other
		/// picker selects an entity (type 1). Nothing happens until the form is loaded, while it is
		/// closing, or when the same target is clicked again.
		/// </summary>
		private void f_Selection_Entite(System.Object sender, EventArgs e)
		{
			int iNumEntite = (int) ((VsCodeLibellePicker) sender).Tag;
			int TmpTypeSelection;

			if (iNumEntite == 0)
			{
				TmpTypeSelection = 0;
			}
			else if (((VsCodeLibellePicker) sender).LibelleSeul)
			{
				TmpTypeSelection = 2;
			}
			else
			{
				TmpTypeSelection = 1;
			}

			

			if (_FormulaireCharge && !_blnFormClosing)
			{
                if (_intSelectionCourante != iNumEntite || TmpTypeSelection != _TypeSelectionCourante)
				{
					if (!f_Enregistre_Valeurs_Entite())
					{
						MessageBox.Show(this, "Erreur lors de l'enregistrement des valeurs des informations complémentaire", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// Re-checks the previously selected picker by its control name:
						// ENTITE_TACHE, ENTITE_n or INFORMATION_n.
						if (_intSelectionCourante == 0)
						{
							((VsCodeLibellePicker) flp_Entites.Controls["ENTITE_TACHE"]).SetCheck();
						}
						else if (_TypeSelectionCourante == 1)
						{
							((VsCodeLibellePicker) flp_Entites.Controls["ENTITE_" + _intSelectionCourante]).SetCheck();
						}
						else
						{
							((VsCodeLibellePicker) flp_Entites.Controls["INFORMATION_" + _intSelectionCourante]).SetCheck();
						}
					}

					if (iNumEntite == 0)
					{
						f_Tache_Affiche_Informations();
						_TypeSelectionCourante = 0;
					}
					else if (((VsCodeLibellePicker) sender).LibelleSeul)
					{
						_TypeSelectionCourante = 2;

						// The panel is read-only in consultation mode. Otherwise it is editable
						// for administrators, or for tracers when modification is not restricted,
						// and read-only for everyone else.
						if (_ModeSaisie == eModeSaisie.Consultation)
						{
							f_Process_Affiche_Informations(iNumEntite, true);
						}
						else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces((eNiveauAccesUtilisateur.eNivAcces_Administrateur)) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) & !(_ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte)))
						{
							f_Process_Affiche_Informations(iNumEntite, false);
						}
						else
						{
							f_Process_Affiche_Informations(iNumEntite, true);
						}
					}
					else
					{
						_TypeSelectionCourante = 1;
						if (_ModeSaisie == eModeSaisie.Consultation)
						{
							f_Entite_Affiche_Informations(iNumEntite, true);
						}
						else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) & !(_ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte)))
						{
							f_Entite_Affiche_Informations(iNumEntite, false);
						}
						else
						{
							f_Entite_Affiche_Informations(iNumEntite, true);
						}
					}
					_intSelectionCourante = iNumEntite;
					// Both the number and the type of the selection are saved in the user's window
					// preferences.
					_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DETAIL_TACHE_SEL_ENTITE, iNumEntite);
					_oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Fenêtres, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DETAIL_TACHE_SEL_TYPE_ENTITE, _TypeSelectionCourante);
				}
			}
		}

        /// <summary>
        /// Always returns true. f_Selection_Entite treats false as a failed save: it shows an error
        /// and re-checks the previous picker.
        /// </summary>
        private bool f_Enregistre_Valeurs_Entite()
        {
			return true;
        }
		#endregion

		#region Interface évenementiel et demande de création sur liaison
		private void f_Entite_GotFocus(System.Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Opens the detail dialog for the entity code shown in the picker. The dialog's mode
		/// follows the same access rule as the panel, and link changes are disabled in it. It then
		/// reloads the entity to update the labels of its parent pickers and of the picker itself.
		/// </summary>
		private void f_Affiche_Code_Entite(System.Object sender, VsCodeLibellePicker.eventCodeLibelle e)
		{
			// A blank or space-only code opens nothing.
			if (e.Code.Trim().Length > 0)
			{
                frmDetailEntite oEcran = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());
                oEcran.Active_Modification_Liaisons = false;

				if (_ModeSaisie == eModeSaisie.Consultation)
				{
					oEcran.Formulaire_Configurer(eModeSaisie.Consultation, (int)((VsCodeLibellePicker)sender).Tag, e.Code);
				}
				else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) & !(_ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte)))
				{
					oEcran.Formulaire_Configurer(eModeSaisie.Modification, (int)((VsCodeLibellePicker)sender).Tag, e.Code);
				}
				else
				{
					oEcran.Formulaire_Configurer(eModeSaisie.Consultation, (int)((VsCodeLibellePicker)sender).Tag, e.Code);
				}

				// On OK the panel is shown again and a refresh is queued with the reference
				// number-code. The change flag is set only outside consultation mode.
				if (oEcran.ShowDialog(this) == DialogResult.OK)
				{
					if (_ModeSaisie == eModeSaisie.Consultation)
					{
						f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, true);
					}
					else
					{
						if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) & !(_ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte)))
						{
							f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, false);
						}
						else
						{
							f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, true);
						}
						_blnModificationEntite = true;
					}
					_blnActualiseAffichage = true;
					Array.Resize(ref _intActualiseRaison, _intActualiseRaison.Length + 1 + 1);
					_intActualiseRaison[_intActualiseRaison.Length - 1] = 1;
					Array.Resize(ref _strActualiseReference, _strActualiseReference.Length + 1 + 1);
					_strActualiseReference[_strActualiseReference.Length - 1] = ((VsCodeLibellePicker) sender).Tag + "-" + e.Code;
				}

				string strLib = string.Empty;
				claAppGestionEntite oEntite = null;
				if (claAppGestionEntite.Factory(_oPlanning,(int)((VsCodeLibellePicker)sender).Tag, e.Code, ref oEntite, false))
				{
					// Loops over the lower entity numbers; for Tag 4, these are 1 to 3. Each
					// active link sets picker ENTITE_n's label to the entity's SUP_LIB_ENTITE_n.
					// The switch covers links 1 to 9.
					for (int iSplit = 1, loopTo = (int)((VsCodeLibellePicker)sender).Tag - 1; iSplit <= loopTo; iSplit++)
					{
						if (oEntite.getConfiguration().get_Liaison_Active(iSplit))
						{
							switch (iSplit)
							{
								case 1:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_1;
										break;
									}

								case 2:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_2;
										break;
									}

								case 3:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_3;
										break;
									}

								case 4:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_4;
										break;
									}

								case 5:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_5;
										break;
									}

								case 6:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_6;
										break;
									}

								case 7:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_7;
										break;
									}

								case 8:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_8;
										break;
									}

								case 9:
									{
										strLib = oEntite.Enregistrement.SUP_LIB_ENTITE_9;
										break;
									}
							}
							// Looking up a control key that does not exist in ControlCollection
							// returns null, so a missing picker is skipped.
							VsCodeLibellePicker oCtlCodeLib = (VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + iSplit];
							if (oCtlCodeLib != null)
							{
								oCtlCodeLib.BorderStyle = BorderStyle.FixedSingle;
								oCtlCodeLib.SetLibelle(strLib);
							}
						}
					}
					VsCodeLibellePicker oCtlCodeLibX = (VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + ((VsCodeLibellePicker) sender).Tag];
					if (oCtlCodeLibX != null)
					{
						oCtlCodeLibX.BorderStyle = BorderStyle.FixedSingle;
						oCtlCodeLibX.SetLibelle(oEntite.Enregistrement.LIB_ENTITE);
					}
				}

				oEcran.Dispose();
				oEcran = null;
			}
		}

		/// <summary>
		/// Opens the creation dialog for entity number p_Num_Entite and returns true, with the new
		/// code and label, only when the dialog ends with OK.
		/// </summary>
		private bool f_Affiche_Nouvelle_Entite(ref string p_strCode, ref string p_strLib, int p_Num_Entite)
		{
			frmDetailEntite oEcran = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());
			claAppGestionConfigEntite oConfig = null;
			bool blRet = false;

			if (p_Num_Entite > 1)
			{
				// Pre-fills the nearest lower link that is active and for which the task holds a
				// code. With p_Num_Entite 3, if link 2 is active but has no code and link 1 is
				// active with code X, the dialog gets X and number 1.
				int iSplit = p_Num_Entite - 1;
                if (claAppGestionConfigEntite.Factory(_oPlanning,p_Num_Entite, ref oConfig, false))
				{
					while (iSplit >= 1)
					{
						if (oConfig.get_Liaison_Active(iSplit) && ClasseGestion.get_Code_Entite(iSplit).Trim().Length > 0)
						{
							oEcran.Cod_Liaison_Force = ClasseGestion.get_Code_Entite(iSplit);
							oEcran.Num_Liaison_Force = iSplit;
							break;
						}
						iSplit -= 1;
					}
				}
			}

			oEcran.Masque_Suivant = true;
            if (oEcran.Formulaire_Configurer(eModeSaisie.Ajout, p_Num_Entite, null))
			{
                if (oEcran.ShowDialog(this) == DialogResult.OK)
				{
					p_strCode = oEcran.ClasseGestion.Code;
					p_strLib = oEcran.ClasseGestion.Libelle;
					blRet = true;
				}
				// After the dialog closes, the entity is saved if it passes validation, whatever
				// the dialog result was, and is then unloaded.
				int iRes = -1;
                if (oEcran.ClasseGestion.Valider(ref iRes))
                {
                    oEcran.ClasseGestion.Enregistrer();
                }
                oEcran.ClasseGestion.Decharger();
			}
			else
			{
                // If the dialog cannot be configured, the entity is cancelled instead.
                oEcran.ClasseGestion.Annuler();
			}

			oEcran.Dispose();
			oEcran = null;

			return blRet;
		}

		/// <summary>
		/// Positions the entities on the picker's new code and shows the panel under the usual
		/// access rule. The ticket is redrawn unless an action is in progress.
		/// </summary>
		private void f_Changement_Code_Entite(System.Object sender, EventArgs e)
		{
			f_Positionne_Entites((int)((VsCodeLibellePicker)sender).Tag, ((VsCodeLibellePicker) sender).GetCode());

			if (_ModeSaisie == eModeSaisie.Consultation)
			{
				f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, true);
			}
			else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ePUTraceur) & !(_ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte)))
			{
				f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, false);
			}
			else
			{
				f_Entite_Affiche_Informations((int)((VsCodeLibellePicker)sender).Tag, true);
			}

			if (!_blnActionEnCours && _ctlTicketTache != null)
			{
				_ctlTicketTache.Actualise_Affichage();
				(_ctlTicketTache).Invalidate();
				(_ctlTicketTache).Refresh();
			}
		}

		/// <summary>
		/// Builds the filters of an entity picker before it searches. The list is kept to its own
		/// entity number, and a filter is added for each lower-numbered picker whose link is active
		/// in this entity's configuration.
		/// </summary>
		private void f_Demande_Filtrage_Entite(System.Object sender, VsCodeLibellePicker.eventCodeLibelleFiltrage e)
		{
			int iNumEntiteInf = (int) ((VsCodeLibellePicker) sender).Tag;
			claAppGestionConfigEntite oConfigPere = null;
			claAppGestionConfigEntite oConfigCourant = null;

            VsCodeLibellePicker oCtlCodeLib = (VsCodeLibellePicker) sender;
			oCtlCodeLib.BorderStyle = BorderStyle.FixedSingle;

            if (CultureInfo.CurrentCulture.CompareInfo.Compare(oCtlCodeLib.Table, "ENTITE", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
			{
				// Clears the existing filters and options before rebuilding them.
				oCtlCodeLib.Filtre_Permanent = "NUM_ENTITE = " + ((VsCodeLibellePicker)sender).Tag.ToString();
				oCtlCodeLib.SupprimmeFiltre(-1);
				oCtlCodeLib.SupprimmeOption(-1);
                if (!claAppGestionConfigEntite.Factory(_oPlanning,((int)((VsCodeLibellePicker)sender).Tag), ref oConfigCourant, false))
				{
					return;
				}

				// Every control in flp_Entites must be a VsCodeLibellePicker, or this loop's cast
				// throws.
				foreach (VsCodeLibellePicker oCtlCodeLibLib in flp_Entites.Controls)
				{
					if (!oCtlCodeLibLib.LibelleSeul)
					{
						// Skips the task picker (Tag 0) and any picker whose configuration cannot
						// be loaded.
						if ((int) oCtlCodeLibLib.Tag < (int) ((VsCodeLibellePicker)sender).Tag && (int) oCtlCodeLibLib.Tag != 0 && claAppGestionConfigEntite.Factory(_oPlanning,((int)oCtlCodeLibLib.Tag), ref oConfigPere, false) && (oConfigCourant.get_Liaison_Active(((int) oCtlCodeLibLib.Tag))))
						{
                            // The code and label column names come from the first link columns,
                            // with the parent picker's number passed to Replace_Format_LastInt.
                            string strColLiaisonCode = _oPlanning.dsEntite.ENTITE.COD_ENTITE_LIEE_1Column.ColumnName.Replace_Format_LastInt(oCtlCodeLibLib.Tag.ToString());
                            string strColLiaisonLib = _oPlanning.dsEntite.ENTITE.SUP_LIB_ENTITE_1Column.ColumnName.Replace_Format_LastInt(oCtlCodeLibLib.Tag.ToString());
                            oCtlCodeLib.Ajoute_Filtre_Code_Libelle(((int) oCtlCodeLibLib.Tag), oCtlCodeLibLib.Label_Texte, strColLiaisonCode, strColLiaisonLib, oConfigPere.Enregistrement.LABEL_COD_ENTITE, oConfigPere.Enregistrement.LABEL_LIB_ENTITE, oCtlCodeLibLib.GetCode(), oCtlCodeLibLib.GetLibelle(), "");
						}
					}
				}
			}
		}

		/// <summary>
		/// Same link pre-fill as f_Affiche_Nouvelle_Entite, but opens the dialog in duplication
		/// mode using p_strCode as the source. Returns true, with the new code and label, only on
		/// OK.
		/// </summary>
		private bool f_Duplique_Nouvelle_Entite(ref string p_strCode, ref string p_strLib, int p_Num_Entite)
		{
			frmDetailEntite oEcran = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());
			claAppGestionConfigEntite oConfig = null;
			bool blRet = false;

			if (p_Num_Entite > 1)
			{
				int iSplit = p_Num_Entite - 1;
                if (claAppGestionConfigEntite.Factory(_oPlanning,p_Num_Entite, ref oConfig, false))
				{
					while (iSplit >= 1)
					{
						if (oConfig.get_Liaison_Active(iSplit) && ClasseGestion.get_Code_Entite(iSplit).Trim().Length > 0)
						{
							oEcran.Cod_Liaison_Force = ClasseGestion.get_Code_Entite(iSplit);
							oEcran.Num_Liaison_Force = iSplit;
							break;
						}
						iSplit -= 1;
					}
				}
			}

			oEcran.Masque_Suivant = true;
            if (oEcran.Formulaire_Configurer(eModeSaisie.Duplication, p_Num_Entite, p_strCode))
			{
				if (oEcran.ShowDialog(this) == DialogResult.OK)
				{
					p_strCode = oEcran.ClasseGestion.Code;
					p_strLib = oEcran.ClasseGestion.Libelle;
					blRet = true;
				}
                // Annuler is called even after OK; nothing is saved from this form.
                oEcran.ClasseGestion.Annuler();
			}
			else
			{
                oEcran.ClasseGestion.Annuler();
			}

			oEcran.Dispose();
			oEcran = null;

			return blRet;
		}
		#endregion
	}
}
