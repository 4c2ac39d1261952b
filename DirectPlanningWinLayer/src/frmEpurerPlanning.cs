using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Epuration du planning : enlève les tâches terminées avant une date (avec leurs liens et
    /// leurs lignes, par leur classe de gestion) et les semaines des calendriers finies avant
    /// cette date. Actualiser_Planning dit à l'appelant que le planning a changé ;
    /// Epuration_Calendriers, que les calendriers sont à recharger.
    /// </summary>
    public class frmEpurerPlanning : Form
    {
        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;

        internal Label lbl_Titre;
        internal DateTimePicker dtp_Date;
        internal VSCheckBox chk_Taches;
        internal VSCheckBox chk_Calendriers;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmEpurerPlanning(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            Formulaire_Localiser();
        }

        private void InitializeComponent()
        {
            lbl_Titre = new Label { Location = new Point(12, 12), Size = new Size(260, 20), Name = "lbl_Titre" };
            dtp_Date = new DateTimePicker { Location = new Point(280, 10), Size = new Size(130, 20), Name = "dtp_Date", Format = DateTimePickerFormat.Short };
            chk_Taches = new VSCheckBox { Location = new Point(12, 42), Size = new Size(400, 20), Name = "chk_Taches", Checked = true };
            chk_Calendriers = new VSCheckBox { Location = new Point(12, 68), Size = new Size(400, 20), Name = "chk_Calendriers" };
            btn_OK = new Button { Location = new Point(154, 102), Size = new Size(175, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(335, 102), Size = new Size(75, 23), Name = "btn_Annuler", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Titre, dtp_Date, chk_Taches, chk_Calendriers, btn_OK, btn_Annuler });
            CancelButton = btn_Annuler;
            ClientSize = new Size(422, 137);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmEpurerPlanning";
            ResumeLayout(false);
        }

        /// <summary>Vrai après une épuration qui a enlevé au moins une tâche ou une semaine.</summary>
        public bool Actualiser_Planning { get; private set; }

        /// <summary>Vrai après une épuration qui a enlevé des semaines de calendrier.</summary>
        public bool Epuration_Calendriers { get; private set; }

        /// <summary>Date limite : ce qui finit avant elle est enlevé.</summary>
        public DateTime Date_Limite
        {
            get { return dtp_Date.Value.Date; }
            set { dtp_Date.Value = value.Date; }
        }

        private void Formulaire_Localiser()
        {
            Text = _oLocal.GetText(Asy.Id_Res, "_#2634", "Epuration");
            lbl_Titre.Text = _oLocal.GetText(Asy.Id_Res, "_#0932", "Date") + " :";
            chk_Taches.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1607", "Inclure les tâches terminées");
            chk_Calendriers.LabelText = _oLocal.GetText(Asy.Id_Res, "_#0599", "Calendriers");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1050", "Lancer l'épuration");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>La date limite part du premier jour du mois d'il y a trois mois (date du jour du planning).</summary>
        public bool Formulaire_Configurer()
        {
            DateTime w_dteJour = _oPlanning.SysRegistre.GetDateNow();
            Date_Limite = new DateTime(w_dteJour.Year, w_dteJour.Month, 1).AddMonths(-3);
            Actualiser_Planning = false;
            Epuration_Calendriers = false;
            return true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                int w_NbTaches = chk_Taches.Checked ? Epurer_Taches(Date_Limite) : 0;
                int w_NbSemaines = chk_Calendriers.Checked ? Epurer_Calendriers(Date_Limite) : 0;
                Epuration_Calendriers = w_NbSemaines > 0;
                Actualiser_Planning = w_NbTaches > 0 || w_NbSemaines > 0;
                _oBag.AjouterJournal("Epuration du planning avant le " + Date_Limite.ToShortDateString() + " : " + w_NbTaches + " tâche(s), " + w_NbSemaines + " semaine(s) de calendrier");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Enlève les tâches terminées avant p_dteLimite ; rend leur nombre.</summary>
        public int Epurer_Taches(DateTime p_dteLimite)
        {
            var w_lstIds = new List<long>();
            foreach (dsTache1.TACHERow w_Tache in _oPlanning.dsTache.TACHE.Select("FLAG_TACHE_TERMINEE = true", "", DataViewRowState.CurrentRows))
                if (!w_Tache.IsNull("DATE_FIN_TACHE") && w_Tache.DATE_FIN_TACHE < p_dteLimite)
                    w_lstIds.Add(w_Tache.ID_TACHE);
            int w_Nb = 0;
            claAppGestionTache w_oTache = null;
            foreach (long w_Id in w_lstIds)
            {
                if (claAppGestionTache.Factory(_oPlanning, w_Id, ref w_oTache) && w_oTache.Supprimer() && w_oTache.Enregistrer())
                    w_Nb++;
            }
            return w_Nb;
        }

        /// <summary>Enlève les semaines des calendriers finies avant p_dteLimite ; rend leur nombre.</summary>
        public int Epurer_Calendriers(DateTime p_dteLimite)
        {
            int w_Nb = 0;
            foreach (DataRow w_Semaine in _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select("", "", DataViewRowState.CurrentRows))
            {
                if (Convert.ToDateTime(w_Semaine["DATE_DEBUT_SEMAINE"]).AddDays(7) <= p_dteLimite)
                {
                    w_Semaine.Delete();
                    w_Nb++;
                }
            }
            return w_Nb;
        }
    }
}
