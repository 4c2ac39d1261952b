/*
 * Handles events of the resource calendar form and defines sDetailSemaine, which holds what the
 * current grid selection covers. Printing scales the whole grid to the page before drawing it,
 * then prints the footer. Long grid processing reports progress and stops when the user asks. The
 * legend popup shows one sample line per grid style. Entering a cell recomputes and shows the
 * selection detail, except while an action is running. sDetailSemaine is reset with Efface and
 * filled week by week through AjouteSemaine, which refuses duplicates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierRessouces : System.Windows.Forms.Form
    {
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The page is started first. The scale is then computed from the full grid width and
            // height, so the grid drawn with PrintScale fits the page, and the footer comes last.
            _WinPrint.NewPage();
            _WinPrint.Ajuster_Echelle_Impression(e, gri_Calendrier.AllColumnsWidth, gri_Calendrier.AllRowsHeight);
            gri_Calendrier.PrintPage(e, _WinPrint.PrintScale);
            _WinPrint.Imprimer_bas_page(e, false);
        }

        /// <summary>
        /// L'utilisateur a cliqué sur le bouton d'effacement des semaines annuelles imposées des ressources
        /// </summary>
        private void pic_Efface_Semaine_Annuelle_Click(System.Object sender, System.EventArgs e)
        {
            f_Action_Efface_Semaine_Annuelle();
        }

        /// <summary>
        /// L'utilisateur a cliqué sur l'export dans Excel des semaines de la grille
        /// </summary>
        private void btn_ts_Actions_Export_ButtonClick(System.Object sender, System.EventArgs e)
        {
            Action_Exporte(eTypeExportFichier.Excel);
        }

        /// <summary>
        /// Permet de saisir les jours fériés / chomés
        /// </summary>
        private void tsb_Jour_Feries_Click(System.Object sender, System.EventArgs e)
        {
            this.f_Action_Jour_Feries();
        }//tsb_Jour_Feries_Click

        private void gri_Calendrier_ProcessingStep(object sender, VSProcessingStepEventArgs e)
        {
            // A stop request is checked before each progress update. Setting Cancel tells the grid
            // to abandon its processing, so no further step is reported.
            if (_oBag.Progression.ArretDemande)
            {
                e.Cancel = true;
                return;
            }

            _oBag.Progression.ModifierProgression1((short)e.StepPourcent, e.StepText);
        }

        /// <summary>
        /// Affiche la légende des couleurs de la grille
        /// </summary>
        private void tsb_Legende_Click(object sender, System.EventArgs e)
        {
            // Each label below is styled like the grid marking it describes, so the popup doubles
            // as a colour sample: bold black, plain black, or dark grey on white.
            var popUpMessage = new frmPopUpMessage(string.Empty, _oBag.Local.GetText(Asy.Id_Res, "_#3210", "Légende des couleurs de la grille", Array.Empty<string>()), eTypePopUpMessage.Popup);

            //--- Marque jour type exceptionnel
            var label1 = (Control)popUpMessage.AddText(this._oBag.Local.GetText(Asy.Id_Res, "_#3211", "Semaine type contenant un jour type imposé ou exceptionnel", Array.Empty<string>()), segoeHeader: false, blocID: -1);
            label1.ForeColor = Color.Black;
            label1.BackColor = Color.White;
            label1.Font = new Font(label1.Font, FontStyle.Bold);

            //--- Semaine type imposée
            var label2 = (Control)popUpMessage.AddText(this._oBag.Local.GetText(Asy.Id_Res, "_#3212", "Semaine type hebdomadaire imposée", Array.Empty<string>()), segoeHeader: false, blocID: -1);
            label2.ForeColor = Color.Black;
            label2.BackColor = Color.White;

            //--- Semaine hertied de la semaine type annuelle
            var label3 = (Control)popUpMessage.AddText(this._oBag.Local.GetText(Asy.Id_Res, "_#3213", "Semaine type héritée de la semaine type annuelle", Array.Empty<string>()), segoeHeader: false, blocID: -1);
            label3.ForeColor = Color.DarkGray;
            label3.BackColor = Color.White;

            //-------- Affichage du message
            Point pt = new Point();
            // The right edge is aligned 2 pixels inside the grid's right edge and the top sits
            // just below the main toolbar, both in form coordinates. They are then converted to
            // screen coordinates for the separate popup window. Example: grid right 900 and popup
            // width 300 give X 598.
            pt.X = this.gri_Calendrier.Right - popUpMessage.Width - 2;
            pt.Y = this.tsm_Principal.Bottom + 2;
            popUpMessage.Location = this.PointToScreen(pt);
            popUpMessage.TopMost = true;
            popUpMessage.Show(this);
        }

        private void gri_Calendrier_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        private void gri_Calendrier_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // While an action is in progress the detail is not recomputed, so cell moves made by
            // the action itself do not rebuild the detail panel.
            if (!_blnActionEncours)
            {
                this.f_Affiche_Detail_Semaine_Selection(this.f_Calcul_Detail_Semaine());
            }
        }

    }

    /// <summary>
    /// Describes the current selection: resource, date range, week number, the annual, weekly and
    /// exceptional week types, and every selected (week date, calendar) pair in tabSemaines.
    /// </summary>
    public class sDetailSemaine
    {
        public string strCodeRessource;
        public string strLibRessource;
        public DateTime dteDateDebut, dteDatefin;
        public int intNumSemaines;
        public string strCodeSemaineAnnuelle;
        public string strLibSemaineAnnuelle;
        public string strCodeSemaineHebdo;
        public string strLibSemaineHebdo;
        public claAppGestionSemaine SemaineExcep;
        public claAppGestionSemaine SemaineHebdo;
        public claAppGestionSemaine SemaineAnnuelle;
        public bool blnSelectionMultiple;
        public List<sCopieSemaine> tabSemaines;
        public bool blnAfficheDetailJours;

        /// <summary>
        /// The list must exist before Efface runs, because Efface clears it.
        /// </summary>
        public sDetailSemaine()
        {
            this.tabSemaines = new List<sCopieSemaine>();
            this.Efface();
            return;
        }

        public void Efface()
        {
            strCodeRessource = string.Empty;
            strLibRessource = string.Empty;
            strCodeSemaineAnnuelle = string.Empty;
            strLibSemaineAnnuelle = string.Empty;
            strCodeSemaineHebdo = string.Empty;
            strLibSemaineHebdo = string.Empty;
            SemaineHebdo = null;
            SemaineAnnuelle = null;
            SemaineExcep = null;
            blnSelectionMultiple = false;
            // Reset values mean no selection: week number -1, start at DateTime.MinValue and end
            // at DateTime.MaxValue.
            intNumSemaines = -1;
            dteDateDebut = DateTime.MinValue;
            dteDatefin = DateTime.MaxValue;
            blnAfficheDetailJours = true;
            this.tabSemaines.Clear();
            return;
        }

        /// <summary>
        /// Adds a (week date, calendar code) pair unless the same date with an equal code is
        /// already stored. Codes compare by current culture, ignoring case, kana type and width,
        /// and null counts as empty. Example: with (D, "abc") stored, (D, "ABC") is ignored and (D,
        /// "xyz") is added.
        /// </summary>
        public void AjouteSemaine(DateTime p_date, string p_strCal)
        {
            sCopieSemaine sCopie = new sCopieSemaine();
            sCopie.dteDateSemaine = p_date;
            sCopie.strCodeCalendrier = p_strCal;
            foreach (var semaine in tabSemaines)
            {
                if (semaine.dteDateSemaine == sCopie.dteDateSemaine)
                {
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare((semaine.strCodeCalendrier ?? ""), sCopie.strCodeCalendrier ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        return;
                }
            }

            this.tabSemaines.Add(sCopie);
        }
    }
}
