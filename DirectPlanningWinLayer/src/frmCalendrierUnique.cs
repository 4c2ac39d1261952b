/*
 * Holds the control fields of a Windows Forms window built around a toolbar, a VSDataGridView
 * grid, detail and legend panels, year navigation buttons and a PrintDocument. It also keeps
 * private state shared by the form's other parts: helper objects, two child forms, the grid's
 * current column and row indexes, and several boolean flags. Dispose releases the components
 * container before the base Form disposes itself.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierUnique : Form
    {
        /// <summary>
        /// Releases the components container only on an explicit dispose, then always hands off to
        /// Form.Dispose so the form's window handle and child controls are released.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // When disposing is false, the call comes from the finalizer path, so the managed
                // container is left alone; the null check covers a form whose container was never
                // created.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Placed in finally so the base cleanup still runs even if components.Dispose
                // throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Null until something assigns it, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;

        internal Panel pan_Haut;

        internal ToolStrip tsm_Principal;

        internal VSDataGridView gri_Calendrier;

        internal Panel pan_Detail;

        internal Panel pan_Detail_Jours;

        internal Panel pan_Detail_Semaines;

        internal PictureBox pic_JourType_Efface;

        internal Label lbl_Periode_Calendrier;

        internal Label lbl_Nom_Jour;

        internal VSTextBox txt_JourType;

        internal VSTextBox txt_SemaineHebdomadaire;

        internal Button btn_Affiche_Masque_Detail;

        internal Panel pan_Legende_Exception;

        internal Label lbl_Legende_Exception;

        internal Panel pan_Legende_Impose;

        internal Label lbl_Legende_Impose;

        internal Panel pan_Legende_Herite;

        internal Label lbl_Legende_Herite;

        internal Panel pan_Bas;

        internal ToolStripDropDownButton tsb_Selection_Periode;

        internal ToolStripButton tsb_Semaines_Type;

        internal ToolStripButton tsb_Jours_Type;

        internal ToolStripButton tsb_Effacer;

        internal ToolStripButton tsb_Coller;

        internal ToolStripButton tsb_Copier;

        internal ToolStripButton tsb_Export;

        internal ToolStripButton tsb_Imprimer;

        internal ToolStripButton tsb_Apercu;

        internal Button btn_Fermer;

        internal Panel pan_Annee;

        internal Button btn_Annee_Suiv;

        internal Label lbl_Annee;

        internal TextBox txt_Annee;

        internal Button btn_Annee_Prec;

        internal Label lbl_Legende;

        internal Panel pan_Selection_Multiple;

        internal Label lbl_Selection_Multiple;

        internal PrintDocument PrintDocument1;

        internal VSTextBox txt_SemaineAnnuelle;

        internal VsCodeLibellePicker txt_Calendrier;

        internal PictureBox pic_JourType_Modif;

        internal PictureBox pic_SemaineHebomadaire_Efface;

        internal Button btn_CopierVers;

        internal VSTextBox txt_Echelle;

        internal Label lbl_JourNonTravaille;

        internal Panel pan_Echelle_Temps;

        internal Label lbl_Echelle_Temps;

        internal ToolStripSeparator tss_Separateur2;

        internal ToolStripSeparator tss_Separateur1;

        internal ToolStripSplitButton btn_ts_Actions_Export;

        internal PictureBox pic_Efface_Annuelle;

        internal ToolStripButton tsb_Legende;

        private claBag _oBag;

        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;

        private claControleurCalendriers _oCtrlCalendriers;

        private bool _blnAfficheDetail;

        private bool _blnEchelleDeTemps;

        private short _oAnneeCourante;

        private frmSelectionSemaine _frmSelectionSemaine;

        private frmSelectionMachine _frmSelectionMachine;

        private sDetailSemaineUnique _sDetailSemaineCourante;

        private sOptionsCopie _OptionsCopieCourante;

        /// <summary>
        /// Together with _intCurrentRowLocation, this holds a grid cell position as integer
        /// indexes; both start at 0 until assigned.
        /// </summary>
        private int _intCurrentColumnLocation;

        private int _intCurrentRowLocation;

        private bool _blnActionEncours;

        private bool _blnActualisePlanning;

        private claWinPrint _WinPrint;

        /// <summary>
        /// The explicit 0 matches the default int value, so leaving these initializers out would
        /// not change the starting state.
        /// </summary>
        private int _intRowVisu = 0;
        private int _intRowToDay = 0;
        /// <summary>
        /// Not initialized here, so it holds DateTime.MinValue until it is first assigned.
        /// </summary>
        private DateTime _dteVisualisation;
    }
}
