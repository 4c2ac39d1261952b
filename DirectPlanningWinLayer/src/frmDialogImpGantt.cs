/*
 * Lets the user pick a date range and resource groups or resources, then marks the matching task
 * nodes in the Gantt chart and switches the chart's active filter to marked nodes before closing
 * with OK. The parameterised constructor wires the resource tree to the planning and Gantt objects
 * and localises the texts. Formulaire_Configurer must then be called to apply the planning's date
 * bounds and to turn on the cross-checks between the two date boxes, which rely on
 * _FormulaireCharge. The dialog prints nothing itself; the caller reads DialogResult and prints
 * from the Gantt form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    partial class frmDialogImpGantt : Form
    {
        //Formulaire pour les accès localisés
        private claBag _oBag;
        private ClaLocalisation _oLocal;
        private DirectPlanning.AppLayer.claAppPlanning _oPlanning;
        /// <summary>
        /// Stays false until Formulaire_Configurer runs, so the date Validated handlers skip their
        /// start/end check before then.
        /// </summary>
        private bool _FormulaireCharge;
        private ToolTip _ToolTip;
        /// <summary>
        /// The Gantt form whose nodes the OK handler marks and whose active node filter it
        /// replaces.
        /// </summary>
        private frmGanttXGantt _obj_Gantt;
        /// <summary>
        /// Chooses between the preview title and the print title in Formulaire_Localiser.
        /// </summary>
        private bool _Apercu;

        /// <summary>
        /// Builds the controls only; the bag, localisation, planning and Gantt fields stay unset
        /// and no texts are localised.
        /// </summary>
        public frmDialogImpGantt()
        {
            _FormulaireCharge = false;
            _ToolTip = new ToolTip();
            _Apercu = false;

            InitializeComponent();
        }

        public frmDialogImpGantt(claBag p_oBag, ref DirectPlanning.AppLayer.claAppPlanning p_planning, ref frmGanttXGantt p_obj_Gantt, bool p_Apercu)
        {
            _FormulaireCharge = false;
            _ToolTip = new ToolTip();
            _Apercu = false;
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_planning;
            _obj_Gantt = p_obj_Gantt;
            _Apercu = p_Apercu;

            // Must run before tvw_Ressource is used, since InitializeComponent creates that
            // control.
            InitializeComponent();
            tvw_Ressource.oPlanning = _oPlanning;
            tvw_Ressource.obj_Gantt = _obj_Gantt;
            tvw_Ressource.Filtrer_Ressources = true;
            Formulaire_Localiser();
        }

        /// <summary>
        /// Each bound is applied only when the active display's matching time-filter flag is set;
        /// otherwise the date boxes keep their existing limits.
        /// </summary>
        public void Formulaire_Configurer()
        {
            tvw_Ressource.PorteeRessource = ePorteeRessource.DOSSIER_COURANT;
            _FormulaireCharge = true;

            //gestion min /max date
            if (_obj_Gantt.FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT)
            {
                dat_DateDebut.MinDate = _obj_Gantt.FormStatus.DateDebutPlanning;
                dat_DateFIn.MinDate = _obj_Gantt.FormStatus.DateDebutPlanning;
            }
            if (_obj_Gantt.FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES)
            {
                dat_DateDebut.MaxDate = _obj_Gantt.FormStatus.DateFinPlanning;
                dat_DateFIn.MaxDate = _obj_Gantt.FormStatus.DateFinPlanning;
            }
        }

        private void Formulaire_Localiser()
        {
            if (_Apercu)
                Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0286", "Aperçu avant impression…");
            else
            {
                Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0287", "Impression");
            }
            lbl_Imprimer.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2014", "Imprimer le planning");
            dat_DateDebut.LabelText = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3142", "Du :");
            dat_DateFIn.LabelText = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#3141", "Au :");
            tvw_Ressource.grp_Choix.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2700", "Aperçu par");
            tvw_Ressource.opt_Global.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0939", "Global");
            btn_OK.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0681", "Annuler");
            btn_Configurer.Text = _oLocal.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2015", "Configurer") + "...";
        }

        /// <summary>
        /// The designer sets KeyPreview, so these keys reach the form even when a child control has
        /// focus; Escape closes with Abort rather than Cancel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Abort;
            else if (e.KeyCode == Keys.Enter)
                this.btn_OK_Click(this.btn_OK, new EventArgs());
        }

        /// <summary>
        /// Appends an overlap test for the chosen range: a task is kept if it ends on or after the
        /// start date and begins on or before the end date. For example, "COD='A'" becomes "COD='A'
        /// AND &lt;end column&gt; &gt;= &lt;start&gt; AND &lt;start column&gt; &lt;= &lt;end&gt;".
        /// </summary>
        private string f_AjoutFiltreDates(string p_filtreExistant)
        {
            if (!string.IsNullOrEmpty(p_filtreExistant))
                p_filtreExistant += " AND ";
            p_filtreExistant += _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " >= " + SqlTools.PrepareDateTime(dat_DateDebut.BoxDate);

            // After the first append the string is never empty here, so this always adds " AND ".
            if (!string.IsNullOrEmpty(p_filtreExistant))
                p_filtreExistant += " AND ";
            p_filtreExistant += _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " <= " + SqlTools.PrepareDateTime(dat_DateFIn.BoxDate);

            return p_filtreExistant;
        }

        /// <summary>
        /// When the end date falls before the start date, the end date is reset to its own MaxDate.
        /// </summary>
        private void dat_DateDebut_Validated(object sender, System.EventArgs e)
        {
            if (_FormulaireCharge)
                if (DateTime.Compare(dat_DateFIn.BoxDate, dat_DateDebut.BoxDate) < 0)
                {
                    MessageBox.Show("La date de fin doit être supérieure à la date de début", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dat_DateFIn.BoxDate = dat_DateFIn.MaxDate;
                }
        }

        /// <summary>
        /// When the end date falls before the start date, the start date is reset to its own
        /// MinDate.
        /// </summary>
        private void dat_DateFIn_Validated(object sender, System.EventArgs e)
        {
            if ((_FormulaireCharge))
                if ((DateTime.Compare(dat_DateFIn.BoxDate, dat_DateDebut.BoxDate) < 0))
                {
                    MessageBox.Show("La date de début doit être inférieure à la date de fin", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dat_DateDebut.BoxDate = dat_DateDebut.MinDate;
                }
        }

        /// <summary>
        /// Marks nodes for every selected group or resource in turn, and marks from earlier
        /// selections are not cleared here. If neither the group option nor the resource option is
        /// checked, nothing is marked, the Gantt filter is left unchanged, and the dialog still
        /// closes with OK.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            VcNode node = null;
            dsTache1.TACHERow[] rowsTache;
            dsTache1.TACHERow rowTache;
            string flt = string.Empty;
            if (tvw_Ressource.opt_GroupeRessource.Checked)
            {
                foreach (object item in tvw_Ressource.Groupe_SelectedList)
                {
                    string str = Conversions.ToString(item);
                    flt = _oPlanning.dsTache.TACHE.COD_GROUPE_RESSOURCEColumn.ColumnName + "=" + SqlTools.PrepareString(str, true);
                    flt = f_AjoutFiltreDates(flt);
                    // Runs a DataTable filter expression over the in-memory task rows, including
                    // rows that have been added but not yet saved.
                    rowsTache = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(flt, "", DataViewRowState.CurrentRows | DataViewRowState.Added);
                    foreach (dsTache1.TACHERow row in rowsTache)
                    {
                        rowTache = row;
                        node = _obj_Gantt.Gantt.GetNodeByID(rowTache.ID_TACHE);
                        // A task with no node in the Gantt returns nothing and is skipped.
                        if (!Microsoft.VisualBasic.Information.IsNothing(node))
                            _obj_Gantt.Marquer_Noeud(ref node, true);
                    }
                }
                _obj_Gantt.Gantt.ActiveNodeFilter = _obj_Gantt.Gantt.FilterCollection.MarkedNodesFilter;
            }
            else if (tvw_Ressource.opt_Ressource.Checked)
            {
                foreach (object item in tvw_Ressource.Ressource_SelectedList)
                {
                    string str = Conversions.ToString(item);
                    flt = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + "=" + SqlTools.PrepareString(str, true);
                    flt = f_AjoutFiltreDates(flt);
                    rowsTache = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(flt, "", DataViewRowState.CurrentRows | DataViewRowState.Added);
                    foreach (dsTache1.TACHERow row in rowsTache)
                    {
                        rowTache = row;
                        node = _obj_Gantt.Gantt.GetNodeByID(rowTache.ID_TACHE);
                        if (!Microsoft.VisualBasic.Information.IsNothing(node))
                            _obj_Gantt.Marquer_Noeud(ref node, true);
                    }
                }
                _obj_Gantt.Gantt.ActiveNodeFilter = _obj_Gantt.Gantt.FilterCollection.MarkedNodesFilter;
            }
            //plus qu'à lancer l'impression depuis le gantt
            DialogResult = DialogResult.OK;
        }

        private void btn_Annuler_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Opens the Gantt's page setup while this dialog stays open.
        /// </summary>
        private void btn_Configurer_Click(object sender, System.EventArgs e)
        {
            _obj_Gantt.Gantt.ShowPageSetupDialog();
        }
    }
}
