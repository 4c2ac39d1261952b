/*
 * Event handlers of the single-calendar form react to the resource code box, the annual and weekly
 * week-type boxes, the grid and the toolbar, mostly handing work to f_ methods of the same form. A
 * change of resource code looks the resource up through claAppGestionRessource.Factory, reloads
 * the calendar control with that resource's calendar code, then redraws the current year. The
 * _blnActionEncours flag stops code changes and cell entries from reloading anything while an
 * action is already running. sDetailSemaineUnique carries the current selection: date range, week
 * and day numbers, codes and a list of selected days without repeats.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierUnique : Form
    {
        #region "Gestion des événements"
        //------------------------------------------------------
        // Gestion des événements du Code Libelle
        //------------------------------------------------------

        private void txt_Calendrier_Changement_Code(object sender, EventArgs e)
        {
            claAppGestionRessource value = null;

            // While an action is running the lookup and reload are skipped, but the year is still
            // redrawn below.
            if (! _blnActionEncours)
            {
                // Factory fills value by reference; when it returns false the box, label and
                // calendar code are all cleared, so the control is reinitialised with no calendar
                // rather than keeping the previous one.
                if ( claAppGestionRessource.Factory(_oPlanning, txt_Calendrier.GetCode(), ref value))
                {
                    // Writes back the code held in the record found, so the box shows the stored
                    // code rather than the raw typed text.
                    txt_Calendrier.SetCode(value.Enregistrement.COD_RESSOURCE);
                    txt_Calendrier.SetLibelle(value.Enregistrement.LIB_RESSOURCE);
                    _oCtrlCalendriers.Code_Calendrier_Unique = value.Enregistrement.COD_CALENDRIER;
                    _oCtrlCalendriers.Initialiser();
                }
                else
                {
                    txt_Calendrier.SetCode(string.Empty);
                    txt_Calendrier.SetLibelle(string.Empty);
                    _oCtrlCalendriers.Code_Calendrier_Unique = string.Empty;
                    _oCtrlCalendriers.Initialiser();
                }
            }

            // Runs in every case, whether the lookup succeeded, failed or was skipped.
            f_Visualiser_Annee(_oAnneeCourante);
        }

        private void txt_Calendrier_Validated(object sender, EventArgs e)
        {
            // Validation passes whatever code the box holds after the change handler, which is
            // empty when the lookup failed.
            f_Action_ChangementCalendrier(txt_Calendrier.GetCode());
        }

        private void txt_Calendrier_NouveauCodeLibellePicker(object sender, EventArgs e)
        {
            txt_Calendrier.Picker = new frmPickerRessource(_oBag, _oPlanning);
            txt_Calendrier.SupprimmeFiltre(-1);
            txt_Calendrier.SupprimmeOption(-1);
        }

        private void txt_Calendrier_Avant_Changement_Code(object sender, VsCodeLibellePicker.eventCancelCodeLibelle e)
        {

        }

        private void txt_Calendrier_Demande_Filtrage(object sender, VsCodeLibellePicker.eventCodeLibelleFiltrage e)
        {

        }

        private void txt_Calendrier_Selection(object sender, EventArgs e)
        {
        }

        private void txt_SemaineAnnuelle_RightButtonClick(object sender, EventArgs e)
        {
            // The annual week type is read for the loaded calendar and the displayed year; the
            // picker may replace the code by reference, and the modification is applied only when
            // it returns true.
            string code = _oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante);

            if (f_Affiche_Picker_Semaine_Type(ref code, 1))
            {
                f_Menu_Modifier_Semaine_Type_Annuelle(code);
            }
        }

        private void txt_SemaineAnnuelle_LeftButtonClick(object sender, EventArgs e)
        {
            f_Action_Detail_Visu_Semaine_Type(_oCtrlCalendriers.getCodeSemaineAnnuelle(_oCtrlCalendriers.Code_Calendrier_Unique, _oAnneeCourante));
        }

        private void pic_SemaineHebomadaire_Efface_Click(object sender, EventArgs e)
        {
            f_Action_Efface_Semaine_Type();
        }

        private void pic_JourType_Modif_Click(object sender, EventArgs e)
        {
            // Moving focus and ending the grid edit commit any pending cell input before
            // f_Rafraichir_Detail recomputes _sDetailSemaineCourante, so the detail reflects what
            // was just typed.
            txt_JourType.Select();
            gri_Calendrier.EndEdit();
            f_Rafraichir_Detail();

            // A value of -1 in either the day or the week number means there is no usable
            // selection, so no editor opens.
            if (_sDetailSemaineCourante.intNumJour == -1 || _sDetailSemaineCourante.intNumSemaines == -1)
            {
                return;
            }

            f_Action_Detail_Ajout_Modif_Horaire_Type(_sDetailSemaineCourante.intNumJour);
        }

        private void txt_SemaineHebdomadaire_RightButtonClick(object sender, EventArgs e)
        {
            f_Action_Detail_Ajout_Modif_Semaine_Hebdomadaire();
        }

        private void btn_CopierVers_Click(object sender, EventArgs e)
        {
            f_Action_Copier_Calendrier_Vers();
        }

        private void pic_Efface_Annuelle_Click(object sender, EventArgs e)
        {
            f_Action_Efface_Semaine_Type_Annuelle();
        }

        private void btn_ts_Actions_Export_ButtonClick(object sender, EventArgs e)
        {
            Action_Exporte(eTypeExportFichier.Excel);
        }

        private void gri_Calendrier_ProcessingStep(object sender, CalreVo.Controls.VSProcessingStepEventArgs e)
        {
            // A stop request from the progress display cancels the grid's processing; otherwise
            // the step percentage is cast to short and shown with the step text.
            if (_oBag.Progression.ArretDemande == true)
            {
                e.Cancel = true;
                return;
            }

            _oBag.Progression.ModifierProgression1((short)e.StepPourcent, e.StepText);
        }

        private void tsb_Legende_Click(object sender, EventArgs e)
        {
            frmPopUpMessage frmLegendeCalendrier = new frmPopUpMessage(string.Empty, _oBag.Local.GetText(Asy.Id_Res, "_#3210", "Légende des couleurs de la grille"), eTypePopUpMessage.Popup);
            Control lblLegendeCalendrierORJourOrange = frmLegendeCalendrier.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3218", "Jour type imposé ou exceptionnel"));
            lblLegendeCalendrierORJourOrange.ForeColor = Color.Black;
            lblLegendeCalendrierORJourOrange.BackColor = Color.White;
            lblLegendeCalendrierORJourOrange.Font = new Font(lblLegendeCalendrierORJourOrange.Font, FontStyle.Bold);
            Control lblLegendeCalendrierJourNoirOrange = frmLegendeCalendrier.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3219", "Jour type hérité de la semaine type hebdomadaire imposée"));
            lblLegendeCalendrierJourNoirOrange.ForeColor = Color.Black;
            lblLegendeCalendrierJourNoirOrange.BackColor = Color.White;
            Control lblLegendeCalendrierJourGris = frmLegendeCalendrier.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3220", "Jour type hérité de la semaine type annuelle"));
            lblLegendeCalendrierJourGris.ForeColor = Color.DarkGray;
            lblLegendeCalendrierJourGris.BackColor = Color.White;
            // The legend sits 2 pixels in from the grid's right edge and 2 below the main toolbar,
            // in form coordinates converted to screen; for example a grid right edge of 800 and a
            // popup width of 300 give X = 498.
            Point p = new Point
            {
                X = gri_Calendrier.Right - frmLegendeCalendrier.Width - 2,
                Y = tsm_Principal.Bottom + 2
            };
            frmLegendeCalendrier.Location = PointToScreen(p);
            frmLegendeCalendrier.TopMost = true;
            frmLegendeCalendrier.Show(this);
        }


        private void gri_Calendrier_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The week detail is recomputed only when no action runs and the calendar control
            // exists.
            if (!_blnActionEncours)
            {
                if (_oCtrlCalendriers != null)
                {
                    f_Affiche_Detail_Semaine_Selection(f_Calcul_Detail_Semaine());
                }
            }
        }
        #endregion
    }

    public class sDetailSemaineUnique
    {
        public DateTime dteDateDebut;
        public DateTime dteDatefin;
        public int intNumSemaines;
        public short intNumJour;
        public string strCodeSemainehebdo;
        public bool blnSelectionMultiple;
        public string strCodeJour;
        public string strTypeJour;
        public claAppGestionJour claJour;
        public claAppGestionSemaine _SemaineHebdo;

        public List<sCopieSemaine> tabJours = new List<sCopieSemaine>();
        /// <summary>
        /// The field initializer has already built a list; the constructor replaces it and then
        /// resets every tracked value through Efface.
        /// </summary>
        public sDetailSemaineUnique() // constructeur
        {
            tabJours = new List<sCopieSemaine>();
            Efface();
        }
        /// <summary>
        /// Puts the object back in the nothing-selected state: week number -1, day 0, empty codes
        /// and dates at DateTime.MinValue.
        /// </summary>
        public void Efface()
        {
            tabJours.Clear();
            dteDateDebut = DateTime.MinValue;
            dteDatefin = DateTime.MinValue;
            intNumSemaines = -1;
            intNumJour = 0;
            blnSelectionMultiple = false;
            strCodeJour = string.Empty;
            strTypeJour = string.Empty;
            strCodeSemainehebdo = string.Empty;
            _SemaineHebdo = null;

        }

        public void Ajoute_Jour(short p_shtJour, DateTime p_date, string p_strCal)
        {
            var jour = new sCopieSemaine();
            jour.dteDateSemaine = p_date;
            jour.strCodeCalendrier = p_strCal;
            jour.shtNumJour = p_shtJour;
            // A day counts as a repeat only when both its day number and its week date match; the
            // same day number with two different week dates gives two entries, and the calendar
            // code is not compared, so a repeat carrying another calendar code is dropped.
            foreach (var item in tabJours)
            {
                if (item.shtNumJour == jour.shtNumJour && item.dteDateSemaine == jour.dteDateSemaine)
                {
                    return;
                }
            }

            tabJours.Add(jour);
        }
    }
}
