/*
 * Runs batch edits over resource calendars. The user ticks resources in a two-level group/resource
 * tree, picks one of six add-or-delete actions, and may pick a week type or day type and a date
 * range. Execute then visits each ticked resource's calendar through claControleurCalendriers.
 * f_GetCalendrierSuivant is the cursor for every action: its first call snapshots the tree's
 * ticks, and each call after that moves to the next resource that has a calendar code. Failures
 * are gathered in _strRapport and shown in a final report dialog. The shared flag
 * _blnActionEnCours stops the tree and the "all" checkbox from feeding changes back into each
 * other.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierTraitementLot : Form
    {

        /// <summary>
        /// Shared context passed in by the caller; Formulaire_Localiser and every report message
        /// read localized text from its Local property, so it must be set before those run.
        /// </summary>
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// State of the "all calendars" box when the last run began, recorded by
        /// f_Enregistre_Selection; f_Annuler uses it to choose between ticking everything and
        /// restoring _lstMachineSelectionnee.
        /// </summary>
        private bool _blnToutSelectionner;
        /// <summary>
        /// Resource codes that were ticked when the current run began, in tree order. Both the run
        /// order and the resource names in the report come from this list.
        /// </summary>
        private List<string> _lstMachineSelectionnee;
        /// <summary>
        /// Index into _lstMachineSelectionnee of the resource being processed. Report lines read it
        /// to name the resource whose calendar just failed.
        /// </summary>
        private int _intPosCur = 0;
        /// <summary>
        /// Re-entry guard: while true, trv_List_AfterCheck and chk_ToutesMachines_CheckedChanged
        /// ignore check changes made by code, so a bulk tick or untick does not set off a chain of
        /// events.
        /// </summary>
        private bool _blnActionEnCours;
        private claControleurCalendriers _octrlCalendrier;
        /// <summary>
        /// True when the argument is a week type (the two weekly actions and annual modify), false
        /// for day-type actions. It decides which picker opens, which viewer opens, and whether
        /// date changes go into the week range or the day range.
        /// </summary>
        private bool _blnSelectionSemaineType;
        /// <summary>
        /// Code of the week type or day type chosen in the picker. It is cleared each time the
        /// action changes, and it is empty for the delete actions.
        /// </summary>
        private string _strCodeCourant;
        /// <summary>
        /// Set to true on the first Execute click, whatever the result, so the caller knows the
        /// planning must be refreshed.
        /// </summary>
        private bool _blnActualisePlanning;
        /// <summary>
        /// Last week range used by the weekly actions. It starts as the current week (first day
        /// plus 6 days), and the start date handler then keeps it on whole weeks.
        /// </summary>
        private DateTime _dteDebutSem, _dteFinSem;
        /// <summary>
        /// Last day range used by the day-type actions, time of day stripped. It starts as today to
        /// today.
        /// </summary>
        private DateTime _dteDebutJour, _dteFinJour;
        /// <summary>
        /// Year the annual actions work on, read from txt_Annee by f_getAnnee at the start of each
        /// Execute.
        /// </summary>
        private short _oAnneeCourante;

        /// <summary>
        /// Failure lines gathered during one Execute. It is reset at the start of each click and
        /// shown only if the action returns false.
        /// </summary>
        private string _strRapport;

        /// <summary>
        /// The caller must also call Formulaire_Configurer after construction; that call ticks the
        /// first action and fills the argument panel.
        /// </summary>
        public frmCalendrierTraitementLot(claBag p_oBag, ClaAppPlanning p_oPlanning) : base()
        {
            // The controls must exist before the fields below are used by Formulaire_Initialiser
            // and Formulaire_Localiser.
            InitializeComponent();
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _blnToutSelectionner = true;
            _lstMachineSelectionnee = new List<string>();
            // The controller keeps the lists of modified calendars, dates and weeks that the
            // public properties below return once the dialog closes.
            _octrlCalendrier = new claControleurCalendriers(_oBag, _oPlanning);
            _strCodeCourant = string.Empty;
            _blnActualisePlanning = false;
            // Initialise comes before Localise because Localise overwrites the checkbox label set
            // on the controls that Initialise has just prepared.
            Formulaire_Initialiser();
            Formulaire_Localiser();
        }

        /// <summary>
        /// Calendar codes changed during this session, read from the controller so the caller can
        /// refresh only those.
        /// </summary>
        public List<string> ListeCalendriersModifies
        {
            get
            {
                return _octrlCalendrier.ListeCalendrierModifies;
            }
        }
        /// <summary>
        /// Modified dates per calendar, as collected by the controller.
        /// </summary>
        public Dictionary<string, List<DateTime>> GetListeDateModifiees
        {
            get 
            {
                return _octrlCalendrier.ListeDatesCalendrierModifies;
            }
        }

        public List<string> ListeSemainesModifies
        {
            get 
            {
                return _octrlCalendrier.ListeSemainesModifiees;
            }
        }

        /// <summary>
        /// Tells the caller whether Execute was clicked at least once.
        /// </summary>
        public bool Actualise_Planning
        {
            get 
            {
                return _blnActualisePlanning;
            }
        }

    #region "Formulaire"

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this override even when a child control
        /// has focus.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The Cancel result makes OnFormClosing run f_Annuler when Close is called next.
                DialogResult = DialogResult.Cancel;
                // ValidateChildren runs pending Validated handlers, such as the date boxes'
                // handlers, before the form closes.
                ValidateChildren();
                Close();
            }
        }

        /// <summary>
        /// Sets the year to the current year and ticks the first action. Ticking it raises
        /// CheckedChanged, and f_Action_Change then sets the argument panel. The controller is
        /// reset so earlier change lists are dropped. Always returns true.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode)
        {

            txt_Annee.Text = _oPlanning.SysRegistre.GetDateNow(false).Year.ToString();
            rdo_Action_Modif_Annuelle.Checked = true;
            txt_Selection.LbtnEnabled = false;
            txt_Selection.BoxText = string.Empty;
            _octrlCalendrier.Initialiser();
            return true;
        }
        /// <summary>
        /// The guard stays on during setup, so ticking "all" and filling the tree do not trigger
        /// the check handlers. f_Force_Selection_Machines then ticks every resource node
        /// explicitly.
        /// </summary>
        private void Formulaire_Initialiser()
        {
            _blnActionEnCours = true;

            chk_ToutesMachines.Checked = true;

            Remplit_TreeView_Machine();

            f_Force_Selection_Machines();

            // The week range starts on the first day of the current week as given by DateTimeTools
            // and covers 7 days, so _dteFinSem = start + 6.
            _dteDebutSem = DateTimeTools.GetFirstDayOfWeek(_oPlanning.SysRegistre.GetDateNow(false));
            _dteFinSem = _dteDebutSem.AddDays(6);

            _dteDebutJour = _oPlanning.SysRegistre.GetDateNow(false);
            _dteFinJour = _oPlanning.SysRegistre.GetDateNow(false);

            _dteDebutJour = DateSeule(_dteDebutJour);
            _dteFinJour = DateSeule(_dteFinJour);

            // These colours replace the designer's green and orange header backgrounds.
            lbl_Liste_Actions.BackColor = Color.FromArgb(214, 228, 244);
            lbl_Liste_Argument.BackColor = Color.FromArgb(214, 228, 244);
            lbl_Liste_Machine.BackColor = Color.FromArgb(214, 228, 244);
            lbl_Information_Argument.BackColor = Color.FromArgb(214, 228, 244);

            _blnActionEnCours = false;
        }

        /// <summary>
        /// Drops the time part. For example, a value at 14:30 on some day becomes midnight of that
        /// same day, so ranges compare by date only.
        /// </summary>
        private DateTime DateSeule(DateTime p_DteSource)
        {
            return new DateTime(p_DteSource.Year, p_DteSource.Month, p_DteSource.Day);
        }

        private void Formulaire_Localiser()
        {
            lbl_Liste_Actions.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3078", "2. Sélectionner une action", Array.Empty<string>());
            lbl_Liste_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3079", "3. Sélectionner un argument", Array.Empty<string>());
            lbl_Liste_Machine.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3080", "1. Sélectionner les calendriers", Array.Empty<string>());
            rdo_Action_Modif_Annuelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1459", "Modifier une semaine type annuelle", Array.Empty<string>());
            rdo_Action_Modif_Hebdomadaire.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1460", "Modifier une semaine type hebdomadaire", Array.Empty<string>());
            rdo_Action_Modif_Jour_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1461", "Modifier un jour type", Array.Empty<string>());
            rdo_Action_Supprime_Annuelle.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3081", "Supprimer le calendrier pour cette année.", Array.Empty<string>());
            rdo_Action_Supprime_Hebdomadaire.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3082", "Supprimer une semaine type hebdomadaire.", Array.Empty<string>());
            rdo_Action_Supprime_Jour_Type.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3083", "Supprimer un jour type", Array.Empty<string>());
            chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1080", "Tous les calendriers", Array.Empty<string>());
            btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer", Array.Empty<string>());
            lbl_Periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3084", "Sélectionner la période d'application :", Array.Empty<string>());
            dat_debut.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0084", "du", Array.Empty<string>());
            dat_fin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0085", "au", Array.Empty<string>());
            lbl_Annee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1473", "Année :", Array.Empty<string>());
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#3085", "Traitement des calendriers par lot", Array.Empty<string>());
        }

        /// <summary>
        /// f_Annuler runs only when the result is Cancel (Escape sets it). It restores the tree
        /// ticks to the snapshot taken at the last run.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
                f_Annuler();

            base.OnFormClosing(e);
        }
        #endregion

        #region "Action demandés"

        /// <summary>
        /// Set while dat_debut_ValueChanged is running, so any nested call returns without
        /// repeating the adjustment.
        /// </summary>
        bool _dat_debut_ValueChanged_w_stopEvent = false;
        /// <summary>
        /// Wired to the start box's Validated event. For weekly actions it pulls the start date
        /// back to the Monday of its week, then clamps the end so it is never before the start,
        /// stores the result in the week or day range, and refreshes the week label.
        /// </summary>
        private void dat_debut_ValueChanged(object sender, EventArgs e)
        {

            if (!_dat_debut_ValueChanged_w_stopEvent)
            {
                _dat_debut_ValueChanged_w_stopEvent = true;

                // A Monday is left unchanged. Each other day moves back to its Monday, for example
                // a Thursday by 3 days and a Sunday by 6.
                if (rdo_Action_Modif_Hebdomadaire.Checked || rdo_Action_Supprime_Hebdomadaire.Checked)
                {
                    switch (dat_debut.BoxDate.DayOfWeek)
                    {
                        case DayOfWeek.Tuesday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-1);
                                break;
                            }

                        case DayOfWeek.Wednesday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-2);
                                break;
                            }

                        case DayOfWeek.Thursday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-3);
                                break;
                            }

                        case DayOfWeek.Friday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-4);
                                break;
                            }

                        case DayOfWeek.Saturday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-5);
                                break;
                            }

                        case DayOfWeek.Sunday:
                            {
                                dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-6);
                                break;
                            }
                    }
                }

                // Pushes the end forward so the range never runs backwards.
                if (dat_debut.BoxDate > dat_fin.BoxDate)
                {
                    dat_fin.BoxDate = dat_debut.BoxDate;
                }

                // The stored range is the one f_Action_Change reloads when the user switches back
                // to an action of this kind.
                if (_blnSelectionSemaineType)
                {
                    _dteDebutSem = DateSeule(dat_debut.BoxDate);
                }
                else
                {
                    _dteDebutJour = DateSeule(dat_debut.BoxDate);
                }

                lbl_Dtedebut.Text = f_Numero_Semaine(dat_debut.BoxDate);

                _dat_debut_ValueChanged_w_stopEvent = false;
            }
        }

        /// <summary>
        /// Set while dat_fin_ValueChanged is running, so any nested call returns without repeating
        /// the adjustment.
        /// </summary>
        bool _dat_fin_ValueChanged_w_stopEvent = false;
        /// <summary>
        /// Mirrors the start handler. For weekly actions the end moves forward to the Sunday of its
        /// week, then the start is pulled back if it is now after the end.
        /// </summary>
        private void dat_fin_ValueChanged(object sender, EventArgs e)
        {
            if (!_dat_fin_ValueChanged_w_stopEvent)
            {

                _dat_fin_ValueChanged_w_stopEvent = true;

                if (rdo_Action_Modif_Hebdomadaire.Checked || rdo_Action_Supprime_Hebdomadaire.Checked)
                {
                    // A Sunday is left unchanged. A Tuesday moves on 5 days and a Saturday 1 day.
                    // A Monday moves on 6 days to the Sunday of that same week.
                    switch (dat_fin.BoxDate.DayOfWeek)
                    {
                        case DayOfWeek.Tuesday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(5);
                                break;
                            }

                        case DayOfWeek.Wednesday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(4);
                                break;
                            }

                        case DayOfWeek.Thursday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(3);
                                break;
                            }

                        case DayOfWeek.Friday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(2);
                                break;
                            }

                        case DayOfWeek.Saturday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(1);
                                break;
                            }

                        case DayOfWeek.Monday:
                            {
                                dat_fin.BoxDate = dat_fin.BoxDate.AddDays(6);
                                break;
                            }
                    }
                }

                if (dat_fin.BoxDate < dat_debut.BoxDate)
                {
                    dat_debut.BoxDate = dat_fin.BoxDate;
                }

                if (_blnSelectionSemaineType)
                {
                    _dteFinSem = DateSeule(dat_fin.BoxDate);
                }
                else
                {
                    _dteFinJour = DateSeule(dat_fin.BoxDate);
                }

                lbl_Dtefin.Text = f_Numero_Semaine(dat_fin.BoxDate);

                _dat_fin_ValueChanged_w_stopEvent = false;
            }
        }

        /// <summary>
        /// Week number under the rule "the first week has at least four days and starts on Monday",
        /// using the current culture's calendar. It is padded to two digits (week 5 gives "05") and
        /// placed into the localized label.
        /// </summary>
        private string f_Numero_Semaine(DateTime p_Date)
        {
            int v_intNumSem = Application.CurrentCulture.Calendar.GetWeekOfYear(p_Date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            return _oBag.Local.GetText(Asy.Id_Res, "_#2946", "Sem. %1", new[] { v_intNumSem.ToString("00") });
        }

        /// <summary>
        /// All six action radios share this handler. CheckedChanged fires for the radio that loses
        /// its tick as well as the one that gains it, so the Checked test makes f_Action_Change run
        /// once per switch.
        /// </summary>
        private void rdo_Action_Ajoute_Annuelle_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                f_Action_Change();
        }

        /// <summary>
        /// Keeps "all calendars" in step with the tree. Unticking any node clears it. Ticking a
        /// node sets it only when every top-level group node reports checked.
        /// </summary>
        private void trv_List_AfterCheck(object sender, TreeViewEventArgs e)
        {
            bool v_blnChecked = true;
            if (_blnActionEnCours)
            {
                return;
            }

            // The guard stops the checkbox change below from calling f_Force_Selection_Machines,
            // which would tick or untick the whole tree. With it, clearing "all" leaves the other
            // nodes as they are.
            _blnActionEnCours = true;

            if (!trv_List.IsNodeChecked(e.Node))
            {
                if (chk_ToutesMachines.Checked)
                {
                    chk_ToutesMachines.Checked = false;
                }
            }
            else
            {
                // Only the top-level nodes are tested, because the tri-state tree reports a group
                // as checked only when its content is.
                foreach (TreeNode n in trv_List.Nodes)
                {
                    if (!trv_List.IsNodeChecked(n))
                    {
                        v_blnChecked = false;
                        break;
                    }
                }
                if (v_blnChecked)
                {
                    chk_ToutesMachines.Checked = true;
                }
            }
            _blnActionEnCours = false;
        }

        /// <summary>
        /// A user click on "all calendars" ticks or unticks every resource node. When code changes
        /// the box, the guard is already set and nothing happens.
        /// </summary>
        private void chk_ToutesMachines_CheckedChanged(object sender, EventArgs e)
        {
            if (!_blnActionEnCours)
            {
                if (chk_ToutesMachines.Checked)
                {
                    f_Force_Selection_Machines(true);
                }
                else
                {
                    f_Force_Selection_Machines(false);
                }
            }
        }

        /// <summary>
        /// Restores the tree to the snapshot taken when the last run began. If "all" was ticked
        /// then, everything is ticked again. Otherwise everything is unticked, and the recorded
        /// codes are ticked again, or the whole tree if none were recorded.
        /// </summary>
        private void f_Annuler()
        {
            DialogResult = DialogResult.Cancel;
            _blnActionEnCours = true;

            if (_blnToutSelectionner)
            {
                chk_ToutesMachines.Checked = true;
                f_Force_Selection_Machines();
                // The list is cleared after ticking everything because with "all" on, the tree
                // alone describes the selection.
                _lstMachineSelectionnee.Clear();
            }
            else
            {
                f_Force_Selection_Machines(false);

                if (_lstMachineSelectionnee.Count == 0)
                {
                    f_Force_Selection_Machines(true);
                }
                else
                {
                    // Each code ticks the first resource node whose Tag matches it. v_blnStop then
                    // ends the group loop, so the search for that code stops at the first hit.
                    foreach (string v_oCode in _lstMachineSelectionnee)
                    {
                        bool v_blnStop = false;

                        foreach (TreeNode n in trv_List.Nodes)
                        {
                            foreach (TreeNode v_oNode in n.Nodes)
                            {
                                if (v_oNode.Tag.ToString() == v_oCode)
                                {
                                    trv_List.CheckNode(v_oNode);
                                    v_blnStop = true;
                                    break;
                                }
                            }
                            if (v_blnStop)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            _blnActionEnCours = false;
        }

        /// <summary>
        /// Builds the two-level tree from the resource dataset. Groups come in ORDRE order, and
        /// under each group its resources in ORDRE order. Deleted rows are left out by CurrentRows.
        /// Group nodes have a null Tag and resource nodes carry COD_RESSOURCE, and that null Tag is
        /// how every other tree walk in this form tells resources from groups.
        /// </summary>
        private void Remplit_TreeView_Machine()
        {
            trv_List.Nodes.Clear();

            TreeNode v_oNode, v_oNode2;
            foreach (DataRow v_oRow in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
            {
                dsRessource0.GROUPE_RESSOURCERow v_oRow2 = (dsRessource0.GROUPE_RESSOURCERow)v_oRow;
                v_oNode = new TreeNode(v_oRow2.LIB_GROUPE_RESSOURCE);
                v_oNode.Tag = null;
                v_oNode.Checked = true;
                trv_List.Nodes.Add(v_oNode);

                // The group code is quoted by SqlTools.PrepareString before it is placed in the
                // DataTable filter expression.
                foreach (dsRessource0.RESSOURCERow v_oRow3 in _oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(v_oRow2.COD_GROUPE_RESSOURCE, true), _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    // The label shows the resource name and its code in brackets. Logic never
                    // parses it; it uses the Tag.
                    v_oNode2 = new TreeNode(v_oRow3.LIB_RESSOURCE + "   [" + v_oRow3.COD_RESSOURCE + "]");
                    v_oNode2.Tag = v_oRow3.COD_RESSOURCE;
                    v_oNode2.Checked = true;
                    v_oNode.Nodes.Add(v_oNode2);
                }
            }
        }

        /// <summary>
        /// Snapshot taken at the start of each run. The list is cleared first, so repeated runs do
        /// not collect duplicates.
        /// </summary>
        private void f_Enregistre_Selection()
        {
            _lstMachineSelectionnee.Clear();
            _blnToutSelectionner = chk_ToutesMachines.Checked;
            f_ParcoursNode();
        }

        /// <summary>
        /// Ticks (default) or unticks every resource node. Group nodes are not touched directly,
        /// and any group state follows from the tri-state control.
        /// </summary>
        private void f_Force_Selection_Machines(bool p_blnForce = true)
        {
            foreach (TreeNode n in trv_List.Nodes)
            {
                foreach (TreeNode v_oNode in n.Nodes)
                {
                    if (v_oNode.Tag is not null)
                    {
                        if (p_blnForce)
                        {
                            trv_List.CheckNode(v_oNode);
                        }
                        else
                        {
                            trv_List.UncheckNode(v_oNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the codes of ticked resource nodes in tree order, which is the order the actions
        /// process them.
        /// </summary>
        private void f_ParcoursNode()
        {
            foreach (TreeNode n in trv_List.Nodes)
            {
                foreach (TreeNode v_oNode in n.Nodes)
                {
                    if (v_oNode.Tag is not null)
                    {
                        if (trv_List.IsNodeChecked(v_oNode))
                        {
                            _lstMachineSelectionnee.Add(v_oNode.Tag.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the year box as an integer and writes back the next year; for example 2024
        /// becomes 2025.
        /// </summary>
        private void btn_Annee_Suiv_Click(object sender, EventArgs e)
        {
            txt_Annee.Text = (int.Parse(txt_Annee.Text) + 1).ToString();
        }

        /// <summary>
        /// Lets through only the top-row digit keys (codes 48 to 57), the keypad digits (96 to
        /// 105), Enter and Backspace. Every other key, Delete and the arrows included, is
        /// swallowed.
        /// </summary>
        private void txt_Annee_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)e.KeyCode < 48 || (int)e.KeyCode > 57)
            {
                if ((int)e.KeyCode < 96 || (int)e.KeyCode > 105)
                {
                    if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Back)
                    {
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                }
            }
        }

        /// <summary>
        /// Rejects text that is not an integer and any year up to 1990, so 1991 is the lowest year
        /// accepted. A cancelled Validating keeps focus in the box.
        /// </summary>
        private void txt_Annee_Validating(object sender, CancelEventArgs e)
        {
            bool v_blnCancel = false;
            if (int.TryParse(txt_Annee.Text, out int v_intAnnee))
            {
                if (v_intAnnee <= 1990)
                {
                    v_blnCancel = true;
                }
            }
            else
            {
                v_blnCancel = true;
            }
            e.Cancel = v_blnCancel;
        }

        private void btn_Annee_Prec_Click(object sender, EventArgs e)
        {
            // Same parsing as the next-year button, one year back.
            txt_Annee.Text = (int.Parse(txt_Annee.Text) - 1).ToString();
        }

        /// <summary>
        /// Sets up the argument panel for the ticked action. The chosen code is always cleared, so
        /// a week type picked for one action cannot carry over to a day-type action.
        /// </summary>
        private void f_Action_Change()
        {

            _strCodeCourant = string.Empty;
            txt_Selection.BoxText = string.Empty;

            // Annual modify needs a week type but no dates, so Execute stays disabled until the
            // picker returns a code.
            if (rdo_Action_Modif_Annuelle.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3086", "Vous avez choisi d'appliquer une semaine type annuelle à la sélection de calendriers.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1447", "Appliquer cette modification", Array.Empty<string>());
                pnl_Periode.Visible = false;
                lbl_Selection.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3087", "Sélectionner la semaine type annuelle à appliquer", Array.Empty<string>());
                _blnSelectionSemaineType = true;
                pnl_Selection.Visible = true;
                btn_Execute.Enabled = false;
            }
            else if (rdo_Action_Modif_Hebdomadaire.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3088", "Vous avez choisi d'appliquer une semaine type hebdomadaire à la sélection de calendriers.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1447", "Appliquer cette modification", Array.Empty<string>());
                _blnSelectionSemaineType = true;
                dat_debut.BoxDate = _dteDebutSem;
                dat_fin.BoxDate = _dteFinSem;
                pnl_Periode.Visible = true;
                lbl_Selection.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3089", "Sélectionner la semaine type hebdomadaire à appliquer", Array.Empty<string>());
                pnl_Selection.Visible = true;
                btn_Execute.Enabled = false;
            }
            else if (rdo_Action_Modif_Jour_Type.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3090", "Vous avez choisi d'imposer un jour type à la sélection de calendriers.%/Les jours fériés ne sont pas affectés.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1447", "Appliquer cette modification", Array.Empty<string>());
                _blnSelectionSemaineType = false;
                dat_debut.BoxDate = _dteDebutJour;
                dat_fin.BoxDate = _dteFinJour;
                pnl_Periode.Visible = true;
                lbl_Selection.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3091", "Sélectionner le jour type à appliquer", Array.Empty<string>());
                pnl_Selection.Visible = true;
                btn_Execute.Enabled = false;
            }
            else if (rdo_Action_Supprime_Annuelle.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3092", "Vous avez choisi de supprimer les semaines type annuelles sur la sélection de calendriers.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3093", "Appliquer cette suppression", Array.Empty<string>());
                pnl_Periode.Visible = false;
                pnl_Selection.Visible = false;
                btn_Execute.Enabled = true;
            }
            else if (rdo_Action_Supprime_Hebdomadaire.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3094", "Vous avez choisi de supprimer les semaines type hebdomadaires sur la sélection de calendriers.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3093", "Appliquer cette suppression", Array.Empty<string>());
                _blnSelectionSemaineType = true;
                dat_debut.BoxDate = _dteDebutSem;
                dat_fin.BoxDate = _dteFinSem;
                pnl_Periode.Visible = true;
                pnl_Selection.Visible = false;
                btn_Execute.Enabled = true;
            }
            else if (rdo_Action_Supprime_Jour_Type.Checked)
            {
                lbl_Information_Argument.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3095", "Vous avez choisi de supprimer les jours type et les horaires exceptionnels sur la sélection de calendriers.%/Les jours fériés ne sont pas affectés.", Array.Empty<string>());
                btn_Execute.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3093", "Appliquer cette suppression", Array.Empty<string>());
                pnl_Periode.Visible = true;
                _blnSelectionSemaineType = false;
                dat_debut.BoxDate = _dteDebutJour;
                dat_fin.BoxDate = _dteFinJour;
                pnl_Selection.Visible = false;
                btn_Execute.Enabled = true;
            }

            // Both week labels are refreshed here, because assigning BoxDate above does not go
            // through the Validated handlers that normally set them.
            lbl_Dtedebut.Text = f_Numero_Semaine(dat_debut.BoxDate);
            lbl_Dtefin.Text = f_Numero_Semaine(dat_fin.BoxDate);
        }

        /// <summary>
        /// Left button of the selection box. It is enabled only once a code has been chosen, and it
        /// opens a read-only view of that day type or week type.
        /// </summary>
        private void txt_Selection_LeftButtonClick(object sender, EventArgs e)
        {
            if (!_blnSelectionSemaineType)
            {
                f_Action_Detail_Visu_Jour_Type(_strCodeCourant);
            }
            else
            {
                f_Action_Detail_Visu_Semaine_Type(_strCodeCourant);
            }
        }

        /// <summary>
        /// The dialog is shown only if it accepts the code. It is disposed in both cases, because
        /// ShowDialog does not dispose a form.
        /// </summary>
        private void f_Action_Detail_Visu_Jour_Type(string p_strCodeJour)
        {
            frmDetailJourTypeV2 v_oDlg = new frmDetailJourTypeV2(_oBag, _oPlanning, null);
            if (v_oDlg.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeJour))
            {
                v_oDlg.ShowDialog(this);
            }
            v_oDlg.Dispose();
            v_oDlg = null;
        }

        private void f_Action_Detail_Visu_Semaine_Type(string p_strCodeSemaine)
        {
            frmDetailSemaineTypeV2 v_oDlg = new frmDetailSemaineTypeV2(_oBag, _oPlanning, null);
            if (v_oDlg.Formulaire_Configurer(eModeSaisie.Consultation, p_strCodeSemaine))
            {
                v_oDlg.ShowDialog(this);
            }
            v_oDlg.Dispose();
            v_oDlg = null;
        }

        /// <summary>
        /// Right button: opens the matching picker, with the current code passed so it can be
        /// preselected. On OK, a non-blank code fills the box with its label from the controller
        /// and enables viewing and Execute. A blank code clears the box and disables both. On
        /// Cancel nothing changes.
        /// </summary>
        private void txt_Selection_RightButtonClick(object sender, EventArgs e)
        {
            string v_strLibelle = string.Empty;


            if (_blnSelectionSemaineType)
            {
                if (f_Affiche_Picker_Semaine_Type(ref _strCodeCourant))
                {
                    if (_strCodeCourant.Trim().Length > 0)
                    {
                        v_strLibelle = _octrlCalendrier.get_Libelle_Semaine(_strCodeCourant);

                        txt_Selection.BoxText = v_strLibelle;
                        txt_Selection.LbtnEnabled = true;
                        btn_Execute.Enabled = true;
                    }
                    else
                    {
                        txt_Selection.BoxText = string.Empty;
                        txt_Selection.LbtnEnabled = false;
                        btn_Execute.Enabled = false;
                    }
                }
            }
            else
            {
                if (f_Affiche_Picker_Jour_Type(ref _strCodeCourant))
                {
                    if (_strCodeCourant.Trim().Length > 0)
                    {
                        v_strLibelle = _octrlCalendrier.get_Libelle_Jour(_strCodeCourant);

                        txt_Selection.BoxText = v_strLibelle;
                        txt_Selection.LbtnEnabled = true;
                        btn_Execute.Enabled = true;
                    }
                    else
                    {
                        txt_Selection.BoxText = string.Empty;
                        txt_Selection.LbtnEnabled = false;
                        btn_Execute.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the day-type list in selection mode with public holidays hidden. Initialise must
        /// run before Configure, and the preselected code is set after both. On OK the chosen code
        /// is written back through the ref parameter.
        /// </summary>
        private bool f_Affiche_Picker_Jour_Type(ref string p_strCode)
        {
            frmListeJoursTypeV2 v_oDlg = new frmListeJoursTypeV2(_oBag, _oPlanning);
            v_oDlg.Mode_Selection = true;
            v_oDlg.Affiche_Ferie = false;
            v_oDlg.Formulaire_Initialiser();
            v_oDlg.Formulaire_Configurer(eModeSaisie.Consultation);
            v_oDlg.Code_Jour_Selectionner = p_strCode;
            // Centres the picker on the mouse pointer and places it 15 pixels below it. For
            // example, a pointer at X 800 with a 400-pixel dialog gives Left 600.
            v_oDlg.StartPosition = FormStartPosition.Manual;
            v_oDlg.Left = (int)Math.Round((double)(Control.MousePosition.X - (v_oDlg.Width / 2d)));
            v_oDlg.Top = Convert.ToInt32(Control.MousePosition.Y) + 15;
            if (v_oDlg.ShowDialog(this) == DialogResult.OK)
            {
                p_strCode = v_oDlg.Code_Jour_Selectionner;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as the day-type picker, using the week-type list.
        /// </summary>
        private bool f_Affiche_Picker_Semaine_Type(ref string p_strCode)
        {
            frmListeSemainesType v_oDlg = new frmListeSemainesType(_oBag, _oPlanning);
            v_oDlg.Mode_Selection = true;
            v_oDlg.Formulaire_Initialiser();
            v_oDlg.Formulaire_Configurer(eModeSaisie.Consultation);
            v_oDlg.Code_Semaine_Selectionner = p_strCode;
            v_oDlg.StartPosition = FormStartPosition.Manual;
            v_oDlg.Left = (int)Math.Round((double)(Control.MousePosition.X - (v_oDlg.Width / 2d)));
            v_oDlg.Top = Convert.ToInt32(Control.MousePosition.Y) + 15;
            if (v_oDlg.ShowDialog(this) == DialogResult.OK)
            {
                p_strCode = v_oDlg.Code_Semaine_Selectionner;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the ticked action over the ticked resources. A false result shows the gathered
        /// failures. A true result shows a success message.
        /// </summary>
        private void btn_Execute_Click(object sender, EventArgs e)
        {

            // Set before any work so the caller refreshes even when every resource fails.
            _blnActualisePlanning = true;
            bool v_blnFin = false;
            _strRapport = string.Empty;

            // The year is read only here. A non-numeric box leaves _oAnneeCourante at 0, because
            // TryParse writes the default value when it fails.
            f_getAnnee();

            if (rdo_Action_Modif_Annuelle.Checked)
            {
                v_blnFin = f_Action_Modif_Annuelle();
            }
            else if (rdo_Action_Modif_Hebdomadaire.Checked)
            {
                v_blnFin = f_Action_Modif_Hebdomadaire();
            }
            else if (rdo_Action_Modif_Jour_Type.Checked)
            {
                v_blnFin = f_Action_Modif_Jour_Type();
            }
            else if (rdo_Action_Supprime_Annuelle.Checked)
            {
                v_blnFin = f_Action_Supp_Annuelle();
            }
            else if (rdo_Action_Supprime_Hebdomadaire.Checked)
            {
                v_blnFin = f_Action_Supp_Hebdomadaire();
            }
            else if (rdo_Action_Supprime_Jour_Type.Checked)
            {
                v_blnFin = f_Action_Supp_Jour_Type();
            }

            if(!v_blnFin)
            {
                f_AfficheRapport();
                return;
            }

            MessageBox.Show(this,
                _oBag.Local.GetText(Asy.Id_Res, "_#3096", "Opération terminée.", Array.Empty<string>()),
                    _oBag.Local.GetText(Asy.Id_Res, "_#3196", "Opération réussie", Array.Empty<string>()),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

        }

        /// <summary>
        /// Applies the chosen annual week type to each selected calendar for _oAnneeCourante. Each
        /// failure adds a report line, and the loop still goes on to the remaining calendars.
        /// </summary>
        private bool f_Action_Modif_Annuelle()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strSemAnnuelle = _strCodeCourant;
            bool v_blnFin = true;

            // The first call, with v_blnStart true, takes the snapshot and returns the first
            // calendar. Each later call moves to the next one, and the loop ends when the list is
            // used up.
            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                if (!_octrlCalendrier.set_Semaine_Annuelle(v_strCodeCalendrier, _oAnneeCourante, v_strSemAnnuelle))
                {
                    // _intPosCur still points at the resource whose calendar just failed, so the
                    // report names the right one.
                    _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3097", "Impossible d'affecter la semaine annuelle %1 sur '%2' pour l'année %3.%/", new[] { txt_Selection.BoxText, _lstMachineSelectionnee[_intPosCur], _oAnneeCourante.ToString() });
                    v_blnFin = false;
                }
            }

            return v_blnFin;
        }

        /// <summary>
        /// Clears the annual week for the year on each selected calendar and reports each one it
        /// cannot clear.
        /// </summary>
        private bool f_Action_Supp_Annuelle()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strSemAnnuelle = _strCodeCourant;
            bool v_blnFin = true;

            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                if (!_octrlCalendrier.Efface_Semaine_Annuelle(v_strCodeCalendrier, _oAnneeCourante))
                {
                    _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3098", "Impossible de supprimer l'année %2 sur '%1'.%/", new[] { _lstMachineSelectionnee[_intPosCur], _oAnneeCourante.ToString() });
                    v_blnFin = false;
                }
            }
            return v_blnFin;
        }

        /// <summary>
        /// Sets the chosen weekly type on each week of the range for every calendar. d starts on
        /// the range's Monday and steps 7 days while it is before the end. For example, a range of
        /// Monday to the Sunday 13 days later runs for start and start+7, which is two weeks.
        /// </summary>
        private bool f_Action_Modif_Hebdomadaire()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strSemTypeHebdo = _strCodeCourant;
            bool v_blnFin = true;


            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                for (DateTime d = _dteDebutSem; d < _dteFinSem; d = d.AddDays(7))
                {
                        if (!_octrlCalendrier.set_Semaine_Hebdomadaire(v_strCodeCalendrier, d, v_strSemTypeHebdo))
                        {
                            // The failure message depends on whether the calendar has an annual
                            // week code for the year. With one, the weekly update itself failed.
                            // Without one, the report says that calendar has no calendar for that
                            // year.
                            if (!string.IsNullOrEmpty(_octrlCalendrier.getCodeSemaineAnnuelle(v_strCodeCalendrier, _oAnneeCourante)))
                            {
                                _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3939", "Impossible de modifier la semaine hebdomadaire  à la date du %2 sur '%1'.%/", new[] { _lstMachineSelectionnee[_intPosCur], d.ToString() });
                            }
                            else
                            {
                                _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3940", "Le calendrier de '%1' sur l'année %2 n'existe pas.%/", new[] { _lstMachineSelectionnee[_intPosCur], _oAnneeCourante.ToString() });
                            }
                            v_blnFin = false;
                        }
                }
            }
            return v_blnFin;
        }

        /// <summary>
        /// Clears the weekly type for each week of the range on every calendar. The controller's
        /// result is not checked, so this action always reports success.
        /// </summary>
        private bool f_Action_Supp_Hebdomadaire()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strSemTypeHebdo = _strCodeCourant;
            bool v_blnFin = true;


            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                for (DateTime d = _dteDebutSem; d < _dteFinSem; d = d.AddDays(7))
                {
                    _octrlCalendrier.Efface_Semaine_Hebdomadaire(v_strCodeCalendrier, d);
                }
            }
            return v_blnFin;
        }

        /// <summary>
        /// Sets the chosen day type on every day from _dteDebutJour to _dteFinJour inclusive,
        /// because the bound is the end plus one day. A range where start equals end runs once per
        /// calendar.
        /// </summary>
        private bool f_Action_Modif_Jour_Type()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strJourType = _strCodeCourant;
            bool v_blnFin = true;
            DateTime v_dteDebSem;
            int v_intJourNum;


            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                for (DateTime d = _dteDebutJour; d < _dteFinJour.AddDays(1); d = d.AddDays(1))
                {
                    // The controller addresses a day by its week's first day plus a number
                    // starting at 1. The week's first day gets 1, and a day two days after it gets
                    // 3.
                    v_dteDebSem = DateTimeTools.GetFirstDayOfWeek(d);
                    v_intJourNum = (int)d.Subtract(v_dteDebSem).TotalDays + 1;
                    if (!_octrlCalendrier.set_Jour_Type(v_strCodeCalendrier, v_dteDebSem, v_intJourNum, v_strJourType, false, false))
                    {
                        _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3099", "Impossible d'affecter le jour type '%1' sur '%2' à la date du %3.%/", new[] { v_strJourType, _lstMachineSelectionnee[_intPosCur], d.ToString() });
                        v_blnFin = false;
                    }
                }
            }
            return v_blnFin;
        }

        /// <summary>
        /// Same day walk as the day-type modify. Clearing is done by calling set_Jour_Type with an
        /// empty type code.
        /// </summary>
        private bool f_Action_Supp_Jour_Type()
        {
            bool v_blnStart = true;
            string v_strCodeCalendrier = string.Empty;
            string v_strJourType = _strCodeCourant; 
            bool v_blnFin = true;
            DateTime v_dteDebSem;
            int v_intJourNum;


            while (f_GetCalendrierSuivant(ref v_strCodeCalendrier, v_blnStart))
            {
                v_blnStart = false;
                for (DateTime d = _dteDebutJour; d < _dteFinJour.AddDays(1); d = d.AddDays(1))
                {
                    v_dteDebSem = DateTimeTools.GetFirstDayOfWeek(d);
                    v_intJourNum = (int)d.Subtract(v_dteDebSem).TotalDays + 1;
                    if (!_octrlCalendrier.set_Jour_Type(v_strCodeCalendrier, v_dteDebSem, v_intJourNum, string.Empty, false, false))
                    {
                        _strRapport = _strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#3100", "Impossible de supprimer le jour type '%1' à la date du %2.%/", new[] { _lstMachineSelectionnee[_intPosCur], d.ToString() });
                        v_blnFin = false;
                    }
                }
            }
            return v_blnFin;
        }

        /// <summary>
        /// Reads the year into a short for the annual calls.
        /// </summary>
        private void f_getAnnee()
        {
            short.TryParse(txt_Annee.Text, out _oAnneeCourante);
        }

        /// <summary>
        /// Shows a fixed heading followed by the gathered failure lines in a modal report, then
        /// disposes it.
        /// </summary>
        private void f_AfficheRapport()
        {
            frmRapportFinal v_oDlg = new frmRapportFinal(ref _oBag);
            v_oDlg.Message = _oBag.Local.GetText(Asy.Id_Res, "_#1485", "Les ressources suivantes n'ont pas pu être mises à jour totalement", Array.Empty<string>()) + " : ";
            v_oDlg.Rapport = _strRapport;
            v_oDlg.ShowDialog(this);
            v_oDlg.Dispose();
        }

    #endregion

        /// <summary>
        /// Closes without setting a result itself, so any change already applied by Execute stays
        /// in place.
        /// </summary>
        private void btn_Fermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is a cursor over the selected resources. A true p_blnStart records the current tree
        /// selection and restarts at index 0; otherwise the index advances. Resources with no
        /// calendar code through claAppGestionRessource.Factory are skipped, and it returns true
        /// when the resource at _intPosCur resolves to a non-blank calendar code.
        /// </summary>
        private bool f_GetCalendrierSuivant(ref string p_strCodeCalendrier, bool p_blnStart)
        {
            claAppGestionRessource v_ctrlAppCalendrier = null;
            // The code is reset on every call so that a resource that gets skipped never carries
            // over the previous calendar code.
            p_strCodeCalendrier = string.Empty;

            if (p_blnStart)
            {
                _intPosCur = 0;
                f_Enregistre_Selection();
            }
            else
            {
                _intPosCur++;
            }
            // Ends the walk once the index passes the last recorded resource. An empty selection
            // ends it on the first call.
            if (_lstMachineSelectionnee.Count <= _intPosCur)
            {
                return false;
            }

            string v_strCodRessource = _lstMachineSelectionnee[_intPosCur];
            // If Factory fails, the code stays empty and the resource is skipped below.
            if (claAppGestionRessource.Factory(_oPlanning, v_strCodRessource, ref v_ctrlAppCalendrier, false))
            {
                p_strCodeCalendrier = v_ctrlAppCalendrier.Enregistrement.COD_CALENDRIER;
            }

            if (p_strCodeCalendrier.Trim().Length == 0)
            {
                // Moves past resources with no calendar by recursion. For example, with three
                // resources where the second has no calendar, the first call returns index 0, the
                // next reaches 1 and recurses to 2, and the one after that finds 3 ≥ 3 and returns
                // false.
                return f_GetCalendrierSuivant(ref p_strCodeCalendrier, false);
            }
            return true;
        }
    }
}
