/*
 * Dialog that collects a date range and a set of resources or resource groups before the Gantt is
 * printed or previewed, and applies that choice to the Gantt by marking nodes. The constructor
 * stores the shared bag, planning and Gantt form, passes them to the resource tree and localises
 * the texts. Formulaire_Configurer must then be called to set the date bounds and switch on the
 * start/end checks. On OK, each selected code becomes a DataTable filter joined to a date-overlap
 * clause, the matching task rows are looked up as Gantt nodes and marked, and the Gantt is
 * switched to its marked-nodes filter.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using Microsoft.VisualBasic;
using CalreVo.Kernel;
using NETRONIC.XGantt;
using System.Linq;
namespace VelneTro
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class frmDialogImpGantt : System.Windows.Forms.Form
    {

        #region "EVENEMENTS FORMULAIRE"
        internal System.Windows.Forms.Panel pan_bas;
        internal System.Windows.Forms.Button btn_Annuler;
        internal System.Windows.Forms.Button btn_OK;
        internal System.Windows.Forms.Label lbl_Imprimer;
        internal CalreVo.Controls.VSDateTimeBox dat_DateDebut;
        internal CalreVo.Controls.VSDateTimeBox dat_DateFIn;
        internal System.Windows.Forms.Button btn_Configurer;
        /// <summary>
        /// Supplies the group/resource option buttons and the selected code lists that btn_OK_Click
        /// reads.
        /// </summary>
        internal global::DirectPlanning.WinLayer.ctlRessourceTreeView tvw_Ressource;
        //FIN VAR
        #endregion

        private DirectPlanning.claBag _oBag;
        private CalreVo.Kernel.ClaLocalisation _oLocal;
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// Stays false until Formulaire_Configurer runs, so the Validated handlers do not compare
        /// dates before the bounds are set.
        /// </summary>
        private bool _FormulaireCharge = false;
        /// <summary>
        /// Gantt form whose nodes are marked and whose active filter is replaced on OK.
        /// </summary>
        private global::VelneTro.frmGanttXGantt _obj_Gantt;
        /// <summary>
        /// Only chooses the window title in Formulaire_Localiser.
        /// </summary>
        private bool _Apercu;

        //DEB UC13355
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the designer components
            // throws.
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;
        //REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        //Elle peut être modifiée en utilisant le Concepteur Windows Form.
        //Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogImpGantt));
            pan_bas = new Panel();
            btn_Configurer = new System.Windows.Forms.Button();
            btn_Configurer.Click += new EventHandler(btn_Configurer_Click);
            btn_Annuler = new System.Windows.Forms.Button();
            btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
            btn_OK = new System.Windows.Forms.Button();
            btn_OK.Click += new EventHandler(btn_OK_Click);
            lbl_Imprimer = new System.Windows.Forms.Label();
            dat_DateDebut = new CalreVo.Controls.VSDateTimeBox();
            dat_DateDebut.Validated += new EventHandler(dat_DateDebut_Validated);
            dat_DateFIn = new CalreVo.Controls.VSDateTimeBox();
            dat_DateFIn.Validated += new EventHandler(dat_DateFIn_Validated);
            tvw_Ressource = new global::DirectPlanning.WinLayer.ctlRessourceTreeView();
            pan_bas.SuspendLayout();
            SuspendLayout();
            //
            //pan_bas
            //
            pan_bas.BackColor = System.Drawing.SystemColors.Control;
            pan_bas.Controls.Add(btn_Configurer);
            pan_bas.Controls.Add(btn_Annuler);
            pan_bas.Controls.Add(btn_OK);
            pan_bas.Dock = DockStyle.Bottom;
            pan_bas.Location = new Point(0, 451);
            pan_bas.Name = "pan_bas";
            pan_bas.Size = new Size(436, 33);
            pan_bas.TabIndex = 12;
            //
            //btn_Configurer
            //
            btn_Configurer.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Configurer.BackColor = System.Drawing.SystemColors.Control;
            btn_Configurer.Cursor = Cursors.Hand;
            btn_Configurer.FlatStyle = FlatStyle.System;
            btn_Configurer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            btn_Configurer.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Configurer.Location = new Point(3, 7);
            btn_Configurer.Name = "btn_Configurer";
            btn_Configurer.Size = new Size(98, 23);
            btn_Configurer.TabIndex = 0;
            btn_Configurer.Text = "xxx";
            btn_Configurer.UseVisualStyleBackColor = false;
            //
            //btn_Annuler
            //
            btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Annuler.BackColor = System.Drawing.SystemColors.Control;
            btn_Annuler.Cursor = Cursors.Hand;
            btn_Annuler.FlatStyle = FlatStyle.System;
            btn_Annuler.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            btn_Annuler.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_Annuler.Location = new Point(333, 7);
            btn_Annuler.Name = "btn_Annuler";
            btn_Annuler.Size = new Size(98, 23);
            btn_Annuler.TabIndex = 2;
            btn_Annuler.Text = "xxx";
            btn_Annuler.UseVisualStyleBackColor = false;
            //
            //btn_OK
            //
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.BackColor = System.Drawing.SystemColors.Control;
            btn_OK.Cursor = Cursors.Hand;
            btn_OK.FlatStyle = FlatStyle.System;
            btn_OK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            btn_OK.ForeColor = System.Drawing.SystemColors.ControlText;
            btn_OK.Location = new Point(229, 7);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(98, 23);
            btn_OK.TabIndex = 1;
            btn_OK.Text = "xxx";
            btn_OK.UseVisualStyleBackColor = false;
            //
            //lbl_Imprimer
            //
            lbl_Imprimer.AutoSize = true;
            lbl_Imprimer.Location = new Point(12, 21);
            lbl_Imprimer.Name = "lbl_Imprimer";
            lbl_Imprimer.Size = new Size(22, 13);
            lbl_Imprimer.TabIndex = 0;
            lbl_Imprimer.Text = "xxx";
            //
            //dat_DateDebut
            //
            dat_DateDebut.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dat_DateDebut.Creneau = 30;
            dat_DateDebut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            dat_DateDebut.LabelText = "xxx";
            dat_DateDebut.LabelUnderLine = false;
            dat_DateDebut.Location = new Point(13, 52);
            dat_DateDebut.Margin = new Padding(5, 3, 3, 3);
            dat_DateDebut.Name = "dat_DateDebut";
            dat_DateDebut.Size = new Size(195, 20);
            dat_DateDebut.TabIndex = 1;
            dat_DateDebut.TimeBtnVisible = true;
            //
            //dat_DateFIn
            //
            dat_DateFIn.BoxDataType = CalreVo.Controls.eDateTimeBoxDataType.DateTime;
            dat_DateFIn.Creneau = 30;
            dat_DateFIn.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            dat_DateFIn.LabelText = "xxx";
            dat_DateFIn.LabelUnderLine = false;
            dat_DateFIn.Location = new Point(230, 52);
            dat_DateFIn.Margin = new Padding(5, 3, 3, 3);
            dat_DateFIn.Name = "dat_DateFIn";
            dat_DateFIn.Size = new Size(190, 20);
            dat_DateFIn.TabIndex = 2;
            dat_DateFIn.TimeBtnVisible = true;
            //
            //tvw_Ressource
            //
            tvw_Ressource.Groupe_ReducedList = (System.Collections.ArrayList)resources.GetObject("tvw_Ressource.Groupe_ReducedList");
            tvw_Ressource.Groupe_SelectedList = (System.Collections.ArrayList)resources.GetObject("tvw_Ressource.Groupe_SelectedList");
            tvw_Ressource.Libelle_Option_Groupe_Ressource = "";
            tvw_Ressource.Libelle_Option_Ressource = "";
            tvw_Ressource.Location = new Point(18, 93);
            tvw_Ressource.Name = "tvw_Ressource";
            tvw_Ressource.PorteeRessource = DirectPlanning.ePorteeRessource.Global;
            tvw_Ressource.Ressource_ReducedList = (System.Collections.ArrayList)resources.GetObject("tvw_Ressource.Ressource_ReducedList");
            tvw_Ressource.Ressource_SelectedList = (System.Collections.ArrayList)resources.GetObject("tvw_Ressource.Ressource_SelectedList");
            tvw_Ressource.Size = new Size(402, 341);
            tvw_Ressource.TabIndex = 13;
            //
            //frmDialogImpGantt
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(436, 484);
            Controls.Add(tvw_Ressource);
            Controls.Add(dat_DateDebut);
            Controls.Add(dat_DateFIn);
            Controls.Add(lbl_Imprimer);
            Controls.Add(pan_bas);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmDialogImpGantt";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmDialogImpGantt";
            pan_bas.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        //FIN UC13355
        #region "PROPRIETES"
        public DateTime DateDebut
        {
            // Reads and writes go straight to the start date control, so the property always
            // matches what is on screen.
            get
            {
                return this.dat_DateDebut.BoxDate;
            }
            set
            {
                this.dat_DateDebut.BoxDate = value;
            }
        }
        public DateTime DateFin
        {
            get
            {
                return this.dat_DateFIn.BoxDate;
            }
            set
            {
                this.dat_DateFIn.BoxDate = value;
            }
        }
        #endregion

        private ToolTip _ToolTip = new ToolTip();

        #region "CONSTRUCTEUR"
        /// <summary>
        /// Builds the controls only: no planning, Gantt or localisation is wired, so the texts keep
        /// the designer placeholders.
        /// </summary>
        public frmDialogImpGantt()
        {
            //Obligatoire pour charger les données des différentes langues
            InitializeComponent();
        }
        #endregion

        #region "INIT"
        /// <summary>
        /// The fields are assigned before InitializeComponent, but the tree view settings and
        /// localisation come after it, because those controls do not exist until it has run. The
        /// ref parameters are only read.
        /// </summary>
        public frmDialogImpGantt(DirectPlanning.claBag p_oBag, ref DirectPlanning.AppLayer.ClaAppPlanning p_planning, ref frmGanttXGantt p_obj_Gantt, bool p_Apercu)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local ;
            _oPlanning = p_planning;
            _obj_Gantt = p_obj_Gantt;
            _Apercu = p_Apercu;
            //Obligatoire pour charger les données des différentes langues
            InitializeComponent();
            tvw_Ressource.oPlanning = _oPlanning;
            tvw_Ressource.obj_Gantt = _obj_Gantt;
            tvw_Ressource.Filtrer_Ressources = true;
            this.Formulaire_Localiser();
        }
        /// <summary>
        /// Call this after construction and before showing the dialog, because it enables the date
        /// checks.
        /// </summary>
        public void Formulaire_Configurer()
        {
            tvw_Ressource.PorteeRessource = DirectPlanning.ePorteeRessource.Global;
            _FormulaireCharge = true;
            // The lower bound comes from the planning start only when the active display filters
            // out earlier dates. Otherwise the controls keep their own MinDate.
            if (_obj_Gantt.FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT)
            {
                this.dat_DateDebut.MinDate = _obj_Gantt.FormStatus.DateDebutPlanning;
                this.dat_DateFIn.MinDate = _obj_Gantt.FormStatus.DateDebutPlanning;
            }
            // The same applies to the upper bound: it is set only when later dates are filtered
            // out.
            if (_obj_Gantt.FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES)
            {
                this.dat_DateDebut.MaxDate = _obj_Gantt.FormStatus.DateFinPlanning;
                this.dat_DateFIn.MaxDate = _obj_Gantt.FormStatus.DateFinPlanning;
            }
        }
        #endregion

        #region "TRADUCTION"
        /// <summary>
        /// Each GetText call passes a text key together with the French text to use by default.
        /// </summary>
        private void Formulaire_Localiser()
        {
            if (_Apercu)
            {
                this.Text = _oLocal.GetText(0, "_#0286", "Aperçu avant impression…");
            }
            else
            {
                this.Text = _oLocal.GetText(0, "_#0287", "Impression");
            }

            this.lbl_Imprimer.Text = _oLocal.GetText(0, "_#2014", "Imprimer le planning");
            this.dat_DateDebut.LabelText = _oLocal.GetText(0, "_#3142", "Du :");
            this.dat_DateFIn.LabelText = _oLocal.GetText(0, "_#3141", "Au :");
            this.tvw_Ressource.grp_Choix.Text = _oLocal.GetText(0, "_#2700", "Aperçu par");
            this.tvw_Ressource.opt_Global.Text = _oLocal.GetText(0, "_#0939", "Global");
            this.btn_OK.Text = _oLocal.GetText(0, "_#1026", "OK");
            this.btn_Annuler.Text = _oLocal.GetText(0, "_#0681", "Annuler");
            this.btn_Configurer.Text = _oLocal.GetText(0, "_#2015", "Configurer") + "...";
        }

        #endregion


        #region "EvenementsDelegues"

        #region "OnKeyDown"
        /// <summary>
        /// KeyPreview is enabled in InitializeComponent, so these keys reach the form even when a
        /// child control has focus. Escape gives Abort, not Cancel.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Escape))
            {
                this.DialogResult = DialogResult.Abort;
                return;
            }
            else if ((e.KeyCode == System.Windows.Forms.Keys.Return))
            {
                // Enter runs exactly the same marking as a click on OK.
                btn_OK_Click(this.btn_OK, new EventArgs());
            }
        }
        #endregion

        /// <summary>
        /// Adds a date-overlap clause, so a task is kept when it ends on or after the start date
        /// and begins on or before the end date. For example, a filter "COD_RESSOURCE=&lt;code&gt;"
        /// becomes "COD_RESSOURCE=&lt;code&gt; AND DATE_FIN_TACHE &gt;= &lt;start&gt; AND
        /// DATE_DEBUT_TACHE &lt;= &lt;end&gt;".
        /// </summary>
        private string f_AjoutFiltreDates(string p_filtreExistant)
        {
            if (!string.IsNullOrEmpty(p_filtreExistant))
            {
                p_filtreExistant += " AND ";
            }
            p_filtreExistant += _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " >= " + dat_DateDebut.BoxDate.PrepareDateTime();
            // The string is never empty at this point, so AND is always added before the second
            // clause.
            if (!string.IsNullOrEmpty(p_filtreExistant))
            {
                p_filtreExistant += " AND ";
            }
            p_filtreExistant += _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " <= " + dat_DateFIn.BoxDate.PrepareDateTime();
            return p_filtreExistant;
        }
        private void dat_DateDebut_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                if (dat_DateFIn.BoxDate < dat_DateDebut.BoxDate)
                {
                    // The message is fixed French text, not taken from _oLocal.
                    MessageBox.Show("La date de fin doit être supérieure à la date de début", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // When the start date passes the end date, the end date is moved to its upper
                    // bound instead of the start date being changed.
                    dat_DateFIn.BoxDate = dat_DateFIn.MaxDate;
                }
            }

        }
        private void dat_DateFIn_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                if (dat_DateFIn.BoxDate < dat_DateDebut.BoxDate)
                {
                    MessageBox.Show("La date de début doit être inférieure à la date de fin", "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Here the start date is moved to its lower bound, so the field just edited
                    // keeps its value.
                    dat_DateDebut.BoxDate = dat_DateDebut.MinDate;
                }
            }

        }

        /// <summary>
        /// Only the group option or the resource option triggers marking. With any other option,
        /// nothing is marked, the Gantt filter is left as it was, and the dialog still returns OK.
        /// Marks are added across all selected codes, and this method never clears existing marks.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {

            VcNode oNoeud;
            string p_filtre = string.Empty;
            DirectPlanning.dsTache1.TACHERow dr_tache;

            if (this.tvw_Ressource.opt_GroupeRessource.Checked)
            {
                foreach (string p_codeGroupe in tvw_Ressource.Groupe_SelectedList)
                {
                    p_filtre = _oPlanning.dsTache.TACHE.COD_GROUPE_RESSOURCEColumn.ColumnName + "=" + p_codeGroupe.PrepareString(true);
                    p_filtre = f_AjoutFiltreDates(p_filtre);
                    // CurrentRows leaves out deleted rows. The untyped DataRow results are cast to
                    // the typed task rows.
                    DirectPlanning.dsTache1.TACHERow[] dr_taches = _oPlanning.dsTache.TACHE.Select(p_filtre, "", System.Data.DataViewRowState.CurrentRows).Cast<DirectPlanning.dsTache1.TACHERow>().ToArray();
                    foreach (DirectPlanning.dsTache1.TACHERow dr in dr_taches)
                    {
                        dr_tache = dr;
                        oNoeud = _obj_Gantt.Gantt.GetNodeByID(dr_tache.ID_TACHE);
                        // A task with no node in the Gantt is skipped.
                        if (oNoeud != null)
                        {
                            _obj_Gantt.Marquer_Noeud(oNoeud, true);
                        }
                    }
                }
                // The filter is switched once, after all codes are processed, so the Gantt then
                // shows only marked nodes.
                _obj_Gantt.Gantt.ActiveNodeFilter = _obj_Gantt.Gantt.FilterCollection.MarkedNodesFilter;
            }
            else if (this.tvw_Ressource.opt_Ressource.Checked)
            {
                foreach (string p_codeRessource in tvw_Ressource.Ressource_SelectedList)
                {
                    p_filtre = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + "=" + p_codeRessource.PrepareString(true);
                    p_filtre = f_AjoutFiltreDates(p_filtre);
                    DirectPlanning.dsTache1.TACHERow[] dr_taches = _oPlanning.dsTache.TACHE.Select(p_filtre, "", System.Data.DataViewRowState.CurrentRows).Cast<DirectPlanning.dsTache1.TACHERow>().ToArray();
                    foreach (DirectPlanning.dsTache1.TACHERow dr in dr_taches)
                    {
                        dr_tache = dr;
                        oNoeud = _obj_Gantt.Gantt.GetNodeByID(dr_tache.ID_TACHE);
                        if (oNoeud != null)
                        {
                            _obj_Gantt.Marquer_Noeud(oNoeud, true);
                        }
                    }
                }
                _obj_Gantt.Gantt.ActiveNodeFilter = _obj_Gantt.Gantt.FilterCollection.MarkedNodesFilter;
            }

            // Setting DialogResult closes the dialog when it is shown modally.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void btn_Configurer_Click(object sender, EventArgs e)
        {
            // Opens the Gantt's page setup and leaves this dialog open.
            _obj_Gantt.Gantt.ShowPageSetupDialog();
        }
        #endregion



    }
}
