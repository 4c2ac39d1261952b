/*
 * Refreshes the single-calendar form's detail panel from the current selection and opens the
 * pickers and list dialogs used to edit week types, day types and schedules. f_Actualise_Detail
 * reads _sDetailSemaineCourante and _oCtrlCalendriers to fill the labels, colour the week-type and
 * day-type boxes and rebuild the per-faction schedule controls, then applies the read-only and
 * time-scale restrictions. Each picker shows a modal dialog and hands the chosen code back through
 * a ref parameter only when the user confirms. The list dialogs merge the calendars, weeks and
 * dates they changed into the controller's tracking lists. f_Action_Detail_Efface_Jour_Type clears
 * the day type of every selected day, then refreshes the grid cells and the detail.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.InteropServices;
using DirectPlanning;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	public partial class frmCalendrierUnique : System.Windows.Forms.Form
	{
        /// <summary>
        /// Blocks run in a fixed order and later ones override earlier ones: labels, weekly
        /// week-type box, day-type box, button availability, schedule controls, then the read-only
        /// and time-scale restrictions, which always win because they come last.
        /// </summary>
        private void f_Actualise_Detail()
        {
            // Suspend layouting of the panels
            pan_Detail.SuspendLayout();
            // Layout of the three panels stays suspended while controls are disposed, added and
            // restyled, and is resumed at the end so the panels are laid out once.
            pan_Detail_Semaines.SuspendLayout();
            pan_Detail_Jours.SuspendLayout();
            int intLeft = 0;

            if (_oCtrlCalendriers == null)
                return;

            // With no annual week type for this calendar and year, the selection is flagged as
            // multiple and the message says the detail is unavailable; otherwise the
            // multiple-selection wording is prepared. Either text shows only when no day detail is
            // loaded.
            if (_oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante).Trim().Length == 0)
            {
                _sDetailSemaineCourante.blnSelectionMultiple = true;
                lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3195", "Le détail de la semaine n'est pas disponible.");
            }
            else
                lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3102", "Le détail de la semaine n'est pas disponible pour sélection multiple.");

            // A start date of DateTime.MinValue means several weeks are selected, so no week
            // number or dates can be shown.
            if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                lbl_Periode_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3076", " pour la semaine %1 du %2 au %3", _sDetailSemaineCourante.intNumSemaines.ToString(), _sDetailSemaineCourante.dteDateDebut.ToString(), _sDetailSemaineCourante.dteDatefin.ToString());
            else
                lbl_Periode_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3110", "Plusieurs semaines sélectionnées");

            // A positive day number names one day of the week, and its date is the week start plus
            // the day number minus one.
            if (_sDetailSemaineCourante.intNumJour > 0)
            {
                // Example: day number 3 with a known start shows the start date plus two days.
                if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                    lbl_Nom_Jour.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3111", " pour le %1 %2 ", f_getLibelleJour(_sDetailSemaineCourante.intNumJour), _sDetailSemaineCourante.dteDateDebut.AddDays(_sDetailSemaineCourante.intNumJour - 1).ToString());
                else
                    lbl_Nom_Jour.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3112", " pour le %1 ", f_getLibelleJour(_sDetailSemaineCourante.intNumJour));
            }
            else if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                lbl_Nom_Jour.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3112", " pour le %1 ", _sDetailSemaineCourante.dteDateDebut.AddDays(_sDetailSemaineCourante.intNumJour - 1).ToString());
            else
                lbl_Nom_Jour.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3113", "Plusieurs jours sélectionnés");

            // A week or day number of -1 means there is no single week or day, so the day label
            // and the icon to change the day type are hidden.
            if (_sDetailSemaineCourante.intNumSemaines == -1 || _sDetailSemaineCourante.intNumJour == -1)
            {
                pic_JourType_Modif.Visible = false;
                lbl_Nom_Jour.Visible = false;
            }
            else
            {
                pic_JourType_Modif.Visible = true;
                lbl_Nom_Jour.Visible = true;
            }

            txt_SemaineHebdomadaire.RbtnEnabled = true;
            // The weekly code has three states. Empty means the week inherits the annual week
            // type, shown dark grey on white with no erase icon. "-1" means several different
            // weekly types are selected, so the left picker button is off. Any other code is a
            // weekly type set on the week, shown on a lemon background, and can be erased.
            if (string.IsNullOrWhiteSpace(_sDetailSemaineCourante.strCodeSemainehebdo))
            {
                txt_SemaineHebdomadaire.BoxText = _oCtrlCalendriers.getLibSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante);
                txt_SemaineHebdomadaire.BoxRoForeColor = Color.DarkGray;
                txt_SemaineHebdomadaire.BoxRoBackColor = Color.White;
                txt_SemaineHebdomadaire.LbtnEnabled = true;
                pic_SemaineHebomadaire_Efface.Visible = false;
            }
            else if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemainehebdo, "-1", CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) == 0)
            {
                txt_SemaineHebdomadaire.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3074", "Plusieurs semaines types sélectionnées");
                txt_SemaineHebdomadaire.LbtnEnabled = false;
                txt_SemaineHebdomadaire.BoxRoForeColor = Color.DarkGray;
                txt_SemaineHebdomadaire.BoxRoBackColor = Color.White;
                pic_SemaineHebomadaire_Efface.Visible = true;
            }
            else
            {
                txt_SemaineHebdomadaire.BoxText = _oCtrlCalendriers.get_Libelle_Semaine(_sDetailSemaineCourante.strCodeSemainehebdo);
                txt_SemaineHebdomadaire.LbtnEnabled = true;
                txt_SemaineHebdomadaire.BoxRoForeColor = Color.Black;
                txt_SemaineHebdomadaire.BoxRoBackColor = Color.LemonChiffon;
                pic_SemaineHebomadaire_Efface.Visible = true;
            }
            // With neither a weekly nor an annual week type there is nothing to pick from, so the
            // left buttons of both the week box and the day box are disabled.
            if (string.IsNullOrWhiteSpace(_sDetailSemaineCourante.strCodeSemainehebdo) && string.IsNullOrWhiteSpace(_oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante)))
            {
                txt_SemaineHebdomadaire.LbtnEnabled = false;
                txt_JourType.LbtnEnabled = false;
            }

            txt_JourType.RbtnEnabled = true;
            // A day code of "-1" means several days are selected and is handled by the else
            // branch; any other code shows that day type's label.
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeJour, "-1", CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) != 0)
            {
                txt_JourType.BoxText = _oCtrlCalendriers.get_Libelle_Jour(_sDetailSemaineCourante.strCodeJour);
                txt_JourType.LbtnEnabled = true;
                txt_JourType.Font = new Font(txt_JourType.Font, FontStyle.Regular);
                pic_JourType_Efface.Visible = true;
                // Colours follow strTypeJour, compared without regard to case. The erase icon
                // stays visible for "-1", "F" and "FH" and is hidden for "S", "SH", "I" and "IH",
                // while F and FH also switch the box to bold. A null or unknown type matches no
                // case and leaves the colours set by an earlier call.
                switch ((_sDetailSemaineCourante.strTypeJour))
                {
                    case string t when string.Compare(t, "-1", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.WhiteSmoke;
                            txt_JourType.BoxRoForeColor = Color.Black;
                            break;
                        }

                    case string t when string.Compare(t, "S", ignoreCase: true) == 0:
                    case string t2 when string.Compare(t2, "SH", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.White;
                            txt_JourType.BoxRoForeColor = Color.DarkGray;
                            pic_JourType_Efface.Visible = false;
                            break;
                        }

                    case string t when string.Compare(t, "I", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.LemonChiffon;
                            txt_JourType.BoxRoForeColor = Color.Black;
                            pic_JourType_Efface.Visible = false;
                            break;
                        }

                    case string t when string.Compare(t, "IH", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.MistyRose;
                            txt_JourType.BoxRoForeColor = Color.Black;
                            pic_JourType_Efface.Visible = false;
                            break;
                        }

                    case string t when string.Compare(t, "F", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.LemonChiffon;
                            // An "F" day is lemon unless the loaded day is in the holiday
                            // category, in which case it turns misty rose.
                            if (_sDetailSemaineCourante.claJour != null && _sDetailSemaineCourante.claJour.EstCharger && _sDetailSemaineCourante.claJour.Enregistrement.CATEGORIE_JOUR_TYPE == (short)eJourType.Ferie)
                                txt_JourType.BoxRoBackColor = Color.MistyRose;
                            txt_JourType.BoxRoForeColor = Color.Black;
                            txt_JourType.Font = new Font(txt_JourType.Font, FontStyle.Bold);
                            break;
                        }

                    case string t when string.Compare(t, "FH", ignoreCase: true) == 0:
                        {
                            txt_JourType.BoxRoBackColor = Color.MistyRose;
                            if (_sDetailSemaineCourante.claJour != null && _sDetailSemaineCourante.claJour.EstCharger && _sDetailSemaineCourante.claJour.Enregistrement.CATEGORIE_JOUR_TYPE == (short)eJourType.Ferie)
                                txt_JourType.BoxRoBackColor = Color.MistyRose;
                            txt_JourType.BoxRoForeColor = Color.Black;
                            txt_JourType.Font = new Font(txt_JourType.Font, FontStyle.Bold);
                            break;
                        }
                }

                // A loaded day whose code is JT_FERIE cannot be changed here: erase, modify and
                // the right button are all turned off. A loaded day without a code, or a day that
                // is not loaded, cannot be erased.
                if (_sDetailSemaineCourante.claJour != null && _sDetailSemaineCourante.claJour.EstCharger)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.claJour.CODE_JOUR_TYPE, "JT_FERIE", CompareOptions.IgnoreKanaType | CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth) == 0)
                    {
                        pic_JourType_Efface.Visible = false;
                        pic_JourType_Modif.Visible = false;
                        txt_JourType.RbtnEnabled = false;
                    }
                    else if (string.IsNullOrWhiteSpace(_sDetailSemaineCourante.claJour.CODE_JOUR_TYPE))
                    {
                        pic_JourType_Efface.Visible = false;
                    }
                }
                else
                {
                    pic_JourType_Efface.Visible = false;
                }
            }
            else
            {
                txt_JourType.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3113", "Plusieurs jours sélectionnés");
                txt_JourType.BoxRoBackColor = Color.White;
                txt_JourType.BoxRoForeColor = Color.Black;
                pic_JourType_Efface.Visible = false;
                txt_JourType.LbtnEnabled = false;
                txt_JourType.Font = new Font(txt_JourType.Font, FontStyle.Regular);
            }
            // An empty box has nothing to open, so its left button is off whatever was set above.
            if (string.IsNullOrWhiteSpace(txt_JourType.BoxText))
                txt_JourType.LbtnEnabled = false;
            // With neither a weekly week object nor a week-type text, neither the day type nor the
            // week type can be edited from this panel.
            if (_sDetailSemaineCourante._SemaineHebdo == null && string.IsNullOrWhiteSpace(txt_SemaineHebdomadaire.BoxText))
            {
                txt_JourType.RbtnEnabled = false;
                pic_JourType_Modif.Visible = false;
                txt_SemaineHebdomadaire.RbtnEnabled = false;
            }

            // Schedule controls from the previous selection are disposed by the names given below.
            // This removes them from the panel, so controls do not pile up on each refresh.
            if (pan_Detail_Jours.Controls.ContainsKey("Jour"))
                pan_Detail_Jours.Controls["Jour"].Dispose();
            if (pan_Detail_Jours.Controls.ContainsKey("Matin"))
                pan_Detail_Jours.Controls["Matin"].Dispose();
            if (pan_Detail_Jours.Controls.ContainsKey("ApresMidi"))
                pan_Detail_Jours.Controls["ApresMidi"].Dispose();
            if (pan_Detail_Jours.Controls.ContainsKey("Nuit"))
                pan_Detail_Jours.Controls["Nuit"].Dispose();

            lbl_JourNonTravaille.Visible = false;
            // Only a loaded day gets schedule controls. It shows one full-day control when that
            // faction is active, the not-worked label when no faction is active, and otherwise one
            // control per active morning, afternoon and night faction.
            if (_sDetailSemaineCourante.claJour != null && _sDetailSemaineCourante.claJour.EstCharger)
            {
                if (_sDetailSemaineCourante.claJour.FLAG_FACTION_JOUR_ACTIVE)
                {
                    var oDetailJourTypeScroll = new ctlDetailJourTypeScroll();
                    oDetailJourTypeScroll.Name = "Jour";
                    oDetailJourTypeScroll.nbPausesVisible = 2;
                    oDetailJourTypeScroll.Controle_Configurer(_oBag, _oPlanning, _sDetailSemaineCourante.claJour.get_Details_Jour(eFaction.Jour));
                    pan_Detail_Jours.Controls.Add(oDetailJourTypeScroll);
                    oDetailJourTypeScroll.BackColor = Color.White;
                    oDetailJourTypeScroll.Visible = true;
                    oDetailJourTypeScroll.BringToFront();
                    oDetailJourTypeScroll.ReadOnly = true;
                }
                // aucune faction active
                else if (!_sDetailSemaineCourante.claJour.FLAG_FACTION_MATIN_ACTIVE && !_sDetailSemaineCourante.claJour.FLAG_FACTION_APRESMIDI_ACTIVE && !_sDetailSemaineCourante.claJour.FLAG_FACTION_NUIT_ACTIVE)
                {
                    lbl_JourNonTravaille.Visible = true;
                }
                else
                {
                    if (_sDetailSemaineCourante.claJour.FLAG_FACTION_MATIN_ACTIVE)
                    {
                        var oDetailJourTypeScrollMatin = new ctlDetailJourTypeScroll();
                        oDetailJourTypeScrollMatin.Name = "Matin";
                        // intLeft places the faction controls side by side. It only grows when a
                        // control was configured and added, so a failed faction leaves no gap.
                        // Example: a 250-wide morning puts the afternoon at 250, and a 240-wide
                        // afternoon then puts night at 490.
                        oDetailJourTypeScrollMatin.Left = intLeft;
                        oDetailJourTypeScrollMatin.nbPausesVisible = 2;
                        if (oDetailJourTypeScrollMatin.Controle_Configurer(_oBag, _oPlanning, _sDetailSemaineCourante.claJour.get_Details_Jour(eFaction.Matin)))
                        {
                            pan_Detail_Jours.Controls.Add(oDetailJourTypeScrollMatin);
                            oDetailJourTypeScrollMatin.BackColor = Color.White;
                            oDetailJourTypeScrollMatin.Visible = true;
                            oDetailJourTypeScrollMatin.BringToFront();
                            oDetailJourTypeScrollMatin.ReadOnly = true;
                            intLeft += oDetailJourTypeScrollMatin.Width;
                        }
                    }
                    if (_sDetailSemaineCourante.claJour.FLAG_FACTION_APRESMIDI_ACTIVE)
                    {
                        var oDetailJourTypeScrollAprèsmidi = new ctlDetailJourTypeScroll();
                        oDetailJourTypeScrollAprèsmidi.Name = "ApresMidi";
                        oDetailJourTypeScrollAprèsmidi.Left = intLeft;
                        oDetailJourTypeScrollAprèsmidi.nbPausesVisible = 2;
                        if (oDetailJourTypeScrollAprèsmidi.Controle_Configurer(_oBag, _oPlanning, _sDetailSemaineCourante.claJour.get_Details_Jour(eFaction.ApresMidi)))
                        {
                            pan_Detail_Jours.Controls.Add(oDetailJourTypeScrollAprèsmidi);
                            oDetailJourTypeScrollAprèsmidi.BackColor = Color.White;
                            oDetailJourTypeScrollAprèsmidi.Visible = true;
                            oDetailJourTypeScrollAprèsmidi.BringToFront();
                            oDetailJourTypeScrollAprèsmidi.ReadOnly = true;
                            intLeft += oDetailJourTypeScrollAprèsmidi.Width;
                        }
                    }
                    if (_sDetailSemaineCourante.claJour.FLAG_FACTION_NUIT_ACTIVE)
                    {
                        var oDetailJourTypeScrollNuit = new ctlDetailJourTypeScroll();
                        oDetailJourTypeScrollNuit.Name = "Nuit";
                        oDetailJourTypeScrollNuit.Left = intLeft;
                        oDetailJourTypeScrollNuit.nbPausesVisible = 2;
                        if (oDetailJourTypeScrollNuit.Controle_Configurer(_oBag, _oPlanning, _sDetailSemaineCourante.claJour.get_Details_Jour(eFaction.Nuit)))
                        {
                            pan_Detail_Jours.Controls.Add(oDetailJourTypeScrollNuit);
                            oDetailJourTypeScrollNuit.BackColor = Color.White;
                            oDetailJourTypeScrollNuit.Visible = true;
                            oDetailJourTypeScrollNuit.ReadOnly = true;
                            oDetailJourTypeScrollNuit.BringToFront();
                        }
                    }
                }
                // The multiple-selection message is visible exactly when no day detail is loaded.
                lbl_Selection_Multiple.Visible = false;
            }
            else
                lbl_Selection_Multiple.Visible = true;

            // Read-only mode removes every editing control. Time-scale mode only blocks day-type
            // editing and leaves the week type editable.
            if (_oCtrlCalendriers.Lecture_Seule)
            {
                txt_JourType.RbtnEnabled = false;
                txt_SemaineHebdomadaire.RbtnEnabled = false;
                pic_SemaineHebomadaire_Efface.Visible = false;
                pic_JourType_Efface.Visible = false;
                pic_JourType_Modif.Visible = false;
            }
            else if (_blnEchelleDeTemps)
            {
                txt_JourType.RbtnEnabled = false;
                pic_JourType_Efface.Visible = false;
                pic_JourType_Modif.Visible = false;
            }

            // ResumeLayout(true) applies the layout deferred since the start of the method.
            pan_Detail.ResumeLayout(true);
            pan_Detail_Semaines.ResumeLayout(true);
            pan_Detail_Jours.ResumeLayout(true);
        }

        /// <summary>
        /// Opens the day-type list in selection mode with p_strCode preselected. Only when the
        /// dialog closes with OK does it write the chosen code back and return true; on cancel the
        /// code is left untouched.
        /// </summary>
        private bool f_Affiche_Picker_Jour_Type(ref string p_strCode)
        {
            var oListeJours = new frmListeJoursTypeV2(_oBag, _oPlanning);
            oListeJours.Mode_Selection = true;
            oListeJours.Formulaire_Initialiser();
            oListeJours.Affiche_Ferie = false;
            oListeJours.Formulaire_Configurer(eModeSaisie.Consultation);
            oListeJours.Code_Jour_Selectionner = p_strCode;
            oListeJours.StartPosition = FormStartPosition.Manual;
            // The dialog is placed 15 pixels right of the cursor with its bottom edge at the
            // cursor height. Example: a cursor at (800, 600) and a 400-high dialog give Left 815
            // and Top 200.
            oListeJours.Left = MousePosition.X + 15;
            oListeJours.Top = Convert.ToInt32(MousePosition.Y - oListeJours.Height);
            if (oListeJours.ShowDialog(this) == DialogResult.OK)
            {
                p_strCode = oListeJours.Code_Jour_Selectionner;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same contract as the day picker, for week types, but the dialog opens centred on the
        /// screen.
        /// </summary>
        private bool f_Affiche_Picker_Semaine_Type(ref string p_strCode, int p_intPosition = -1)
        {
            var oListeSemaines = new frmListeSemainesType(_oBag, _oPlanning);
            oListeSemaines.Mode_Selection = true;
            oListeSemaines.Formulaire_Initialiser();
            oListeSemaines.Formulaire_Configurer(eModeSaisie.Consultation);
            oListeSemaines.Code_Semaine_Selectionner = p_strCode;
            oListeSemaines.StartPosition = FormStartPosition.CenterScreen;
            if (oListeSemaines.ShowDialog(this) == DialogResult.OK)
            {
                p_strCode = oListeSemaines.Code_Semaine_Selectionner;
                return true;
            }
            return false;
        }

        /// <summary>
        /// In add mode the schedule dialog gets three inputs: the standard week code of the unique
        /// calendar at the week start, the Horaires category, and the date of the day being added.
        /// Otherwise it opens p_strCode for modification. Returns false on cancel and true on OK.
        /// </summary>
        private bool f_Affiche_Picker_Horaire_Type(ref string p_strCode, bool p_blnNouveau, int p_intNumJour = 0)
        {
            var oHoraires = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
            if (p_blnNouveau)
            {
                var oCtrlSEMAINE_TYPE = new claAppGestionSemaine(_oBag, _oPlanning);
                oHoraires.CodeSemaine = oCtrlSEMAINE_TYPE.GetCodeSemaine(eSemaineType.Standard, _oCtrlCalendriers.Code_Calendrier_Unique, _sDetailSemaineCourante.dteDateDebut);
                // The helper controller is only needed for that code lookup and is unloaded right
                // after.
                oCtrlSEMAINE_TYPE.Decharger();
                oHoraires.Categorie = eJourType.Horaires;
                // Example: day number 3 adds a schedule for the week start plus two days.
                oHoraires.OptionAjout = _sDetailSemaineCourante.dteDateDebut.AddDays(p_intNumJour - 1);
                oHoraires.Formulaire_Configurer(eModeSaisie.Ajout, p_strCode);
            }
            else
                oHoraires.Formulaire_Configurer(eModeSaisie.Modification, p_strCode);

            oHoraires.StartPosition = FormStartPosition.Manual;
            oHoraires.Left = MousePosition.X + 15;
            oHoraires.Top = Convert.ToInt32(MousePosition.Y - oHoraires.Height);

            oHoraires.Categorie = eJourType.Horaires;
            // FitFormInScreen takes a ref Form, so the dialog goes through a Form variable and is
            // cast back afterwards.
            var argp_Form = (Form)oHoraires;
            FitFormInScreen(ref argp_Form);
            oHoraires = (frmDetailJourTypeV2)argp_Form;
            if (oHoraires.ShowDialog(this) == DialogResult.OK)
            {
                // un nouvel enregistrement a été crée
                if (oHoraires.ClasseGestion != null)
                {
                    // When the dialog produced a record, its category is forced to Horaires before
                    // saving and its code becomes the result. With no record the method still
                    // returns true and leaves the code unchanged.
                    oHoraires.ClasseGestion.Enregistrement.CATEGORIE_JOUR_TYPE = (short)eJourType.Horaires;
                    oHoraires.ClasseGestion.Enregistrer();
                    p_strCode = oHoraires.ClasseGestion.Enregistrement.COD_JOUR_TYPE;
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Moves a form so it stays within the working area. _DesktopSize is the working area of
        /// the screen holding the form and _DesktopMaxSize is that of the primary screen. Each axis
        /// is handled for three positions: left of or above the origin, beyond the primary area, or
        /// inside it.
        /// </summary>
        private void FitFormInScreen(ref Form p_Form)
        {

            // renvoi la zone de travail, c.à.d. l'écran "physique" moins la barre de tâche
            var _DesktopSize = Screen.GetWorkingArea(p_Form);


            // Récupère l'écran étendu
            var _DesktopMaxSize = SystemInformation.WorkingArea;

            // Left plus Width above zero means the form straddles the left edge, and it is then
            // moved fully to its left. Example: Left -100 and Width 300 give Left -300. Beyond the
            // primary width, the right edge is limited to the primary width plus the current
            // width. Otherwise it is limited to the current area: with a 1920-wide area, Left 1800
            // and Width 400 become Left 1520.
            if (p_Form.Left < 0)
            {
                // la gauche du form est plus petit que l'écran principal mais plus grand que l'écran étendu. On affiche alors le form à droite de l'écran principal pour le rendre visible
                // sinon on l'affiche à gauche en dehors de l'écran principal
                if (_DesktopSize.Width + p_Form.Left + p_Form.Width > _DesktopSize.Width)
                    p_Form.Left = 0 - p_Form.Width;
            }
            else if (p_Form.Left > _DesktopMaxSize.Width)
            {
                // la gauche du form est positif et plus grand que l'écran physique, on utilise alors l'écran étendu standard
                if (p_Form.Left + p_Form.Width > _DesktopMaxSize.Width + _DesktopSize.Width)
                    p_Form.Left = _DesktopMaxSize.Width + _DesktopSize.Width - p_Form.Width;
            }
            else
            {
                // Aucun écran étendu
                if (p_Form.Left + p_Form.Width > _DesktopSize.Width)
                    p_Form.Left = _DesktopSize.Width - p_Form.Width;
            }

            // A form above the origin is moved to the higher of minus its height and the working
            // area top. Example: Top -50, Height 300 and an area top of 0 give Top 0.
            if (p_Form.Top < 0)
            {
                p_Form.Top = Math.Max(0 - p_Form.Height, _DesktopSize.Top);
            }
            else if (p_Form.Top > _DesktopMaxSize.Height)
            {
                // Past the primary height, the bottom is limited to the primary height plus the
                // current area height.
                if (p_Form.Top + p_Form.Height > _DesktopMaxSize.Height + _DesktopSize.Height)
                    p_Form.Top = _DesktopMaxSize.Height + _DesktopSize.Height - p_Form.Height;
            }
            else
            {
                // Example: a 1040-high area with Top 900 and Height 300 gives 1200 > 1040, so Top
                // becomes 740.
                if (p_Form.Top + p_Form.Height > _DesktopSize.Height)
                    p_Form.Top = _DesktopSize.Height - p_Form.Height;
            }

        }

        /// <summary>
        /// Shows the day-type list modally. It is editable only when the planning is in neither
        /// consultation nor restricted mode and the user is an administrator by access level or by
        /// Administrateur_DirectGestion role; otherwise it opens read-only. Afterwards the method
        /// reloads the list if the dialog asks for it and merges the dialog's modified calendars,
        /// weeks and dates into the controller. It then refreshes the grid and disposes the dialog.
        /// </summary>
        private void Action_Afficher_Jours_Type()
        {
            var oListe = new frmListeJoursTypeV2(_oBag, _oPlanning);

            oListe.Mode_Selection = false;
            oListe.Formulaire_Initialiser();
            // The non-short-circuit & evaluates the user checks even when the planning is in
            // consultation or restricted mode, and the result is the same as with &&.
            if (!(frmMain.DefInstance.Planning_Consultation | frmMain.DefInstance.Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur_DirectGestion)))
                oListe.Formulaire_Configurer(eModeSaisie.Modification);
            else
                oListe.Formulaire_Configurer(eModeSaisie.Consultation);
            oListe.ShowDialog(this);
            if (oListe.Actualise_Planning)
            {
                _blnActualisePlanning = true;
                f_Actualiser_Liste();
            }

            // Calendars and weeks are added only if absent, so opening the dialog repeatedly never
            // creates duplicates.
            foreach (string lig in oListe.ListeCalendriersModifies)
            {
                if (!_oCtrlCalendriers.ListeCalendrierModifies.Contains(lig))
                    _oCtrlCalendriers.ListeCalendrierModifies.Add(lig);
            }

            foreach (string lig in oListe.ListeSemainesModifiees)
            {
                if (!_oCtrlCalendriers.ListeSemainesModifiees.Contains(lig))
                    _oCtrlCalendriers.ListeSemainesModifiees.Add(lig);
            }

            // Date lists are merged per calendar. A calendar not yet tracked takes the dialog's
            // own list object, and an existing one gains only the missing dates. Example: stored
            // A:[d1] and dialog A:[d1, d2] give A:[d1, d2].
            foreach (string lig in oListe.ListeDatesCalendrierModifiees.Keys)
            {
                List<DateTime> lstDates = oListe.ListeDatesCalendrierModifiees[lig];
                List<DateTime> lstCalendriers = null;

                if (!_oCtrlCalendriers.ListeDatesCalendrierModifies.TryGetValue(lig, out lstCalendriers))
                {
                    lstCalendriers = lstDates;
                    _oCtrlCalendriers.ListeDatesCalendrierModifies.Add(lig, lstCalendriers);
                }
                else
                {
                    foreach (DateTime oDate in lstDates)
                    {
                        if (!lstCalendriers.Contains(oDate))
                            lstCalendriers.Add(oDate);
                    }
                }
            }
            gri_Calendrier.Refresh();
            // The dialog is disposed only after all its lists have been read.
            oListe.Dispose();
            oListe = null;
        }

        /// <summary>
        /// Same flow as Action_Afficher_Jours_Type for the week-type list, with the same access
        /// rule and the same merge of modified calendars, weeks and dates.
        /// </summary>
        private void Action_Afficher_Semaines_Type()
        {
            var oListe = new frmListeSemainesType(_oBag, _oPlanning);
            oListe.Mode_Selection = false;
            oListe.Formulaire_Initialiser();
            if (!(frmMain.DefInstance.Planning_Consultation | frmMain.DefInstance.Planning_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Administrateur_DirectGestion)))
                oListe.Formulaire_Configurer(eModeSaisie.Modification);
            else
                oListe.Formulaire_Configurer(eModeSaisie.Consultation);
            oListe.ShowDialog(this);
            if (oListe.Actualise_Planning)
            {
                _blnActualisePlanning = true;
                f_Actualiser_Liste();
            }

            foreach (string lig in oListe.ListeCalendriersModifies)
            {
                if (!_oCtrlCalendriers.ListeCalendrierModifies.Contains(lig))
                    _oCtrlCalendriers.ListeCalendrierModifies.Add(lig);
            }

            foreach (string lig in oListe.ListeSemainesModifiees)
            {
                if (!_oCtrlCalendriers.ListeSemainesModifiees.Contains(lig))
                    _oCtrlCalendriers.ListeSemainesModifiees.Add(lig);
            }

            foreach (string lig in oListe.ListeDatesCalendrierModifiees.Keys)
            {
                List<DateTime> lstDates = oListe.ListeDatesCalendrierModifiees[lig];
                List<DateTime> lstCalendriers = null;

                if (!_oCtrlCalendriers.ListeDatesCalendrierModifies.TryGetValue(lig, out lstCalendriers))
                {
                    lstCalendriers = lstDates;
                    _oCtrlCalendriers.ListeDatesCalendrierModifies.Add(lig, lstCalendriers);
                }
                else
                {
                    foreach (DateTime oDate in lstDates)
                    {
                        if (!lstCalendriers.Contains(oDate))
                            lstCalendriers.Add(oDate);
                    }
                }
            }
            gri_Calendrier.Refresh();
            oListe.Dispose();
            oListe = null;
        }

        /// <summary>
        /// Clears the day type of every day in tabJours for the unique calendar and redraws each
        /// affected cell, then refreshes the detail once at the end. It always returns true, and
        /// with no selected day only the detail is refreshed.
        /// </summary>
        private bool f_Action_Detail_Efface_Jour_Type(int p_IntNumJour)
        {
            foreach (sCopieSemaine lig in _sDetailSemaineCourante.tabJours)
            {
                _oCtrlCalendriers.set_Jour_Type(_oCtrlCalendriers.Code_Calendrier_Unique, lig.dteDateSemaine, lig.shtNumJour, string.Empty, true, false);
                // Each day owns three grid columns, starting at column 6: the column is (day - 1)
                // * 3 + 6, so day 3 maps to column 12. The row comes from the week date.
                f_Actualise_Cellule((lig.shtNumJour - 1) * 3 + 6, f_getLigneDate(lig.dteDateSemaine));
                _blnActualisePlanning = true;
            }
            f_Rafraichir_Detail();
            return true;
        }
    }
}
