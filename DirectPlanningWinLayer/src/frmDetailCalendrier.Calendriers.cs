/*
 * Loads one calendar through claAppGestionCalendrier and shows one year at a time, chosen in
 * upd_Annee. For that year it shows the annual standard week and lists in lis_Semaines the Mondays
 * the current filter keeps. The selected item's Monday, kept in _DateVisualisee, drives the right
 * panel through f_Charger_Semaine_Courante. Edits go through the picker dialogs, and
 * f_Fin_Modification then refreshes the panel and the list row and sets _blnActualisePlanning,
 * which OnFormClosed uses to recompute the calendars. _blnCheckEnCours marks changes the form
 * makes itself, so the year and checkbox handlers do not reload or ask the user again.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Détail d'un calendrier : les semaines d'une année (liste de gauche, filtrée), la semaine type
    /// annuelle de l'année, et pour la semaine choisie sa semaine type hebdomadaire et, jour par
    /// jour, le jour type ou l'horaire spécifique imposé (semaine exceptionnelle du calendrier).
    /// Chaque choix est écrit aussitôt dans le calendrier par sa classe de gestion.
    /// </summary>
    public partial class frmDetailCalendrier
    {
        /// <summary>
        /// Holds the loaded calendar and its weeks; every edit is written through it.
        /// </summary>
        private readonly claAppGestionCalendrier _oClasseGestion;
        /// <summary>
        /// Supplies labels and codes of week and day types and the calendar's resource code;
        /// disposed with the form.
        /// </summary>
        private readonly claControleurCalendriers _oControleur;

        public frmDetailCalendrier(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
        {
            // Avant InitializeComponent : les filtres et l'année y lèvent leurs évènements.
            _oClasseGestion = new claAppGestionCalendrier(_oBag, _oPlanning);
            _oControleur = new claControleurCalendriers(_oBag, _oPlanning);
            InitializeComponent();
            _strTitreFenetre = _oLocal.GetText(Asy.Id_Res, "_#0810", "Calendrier");
            // With an empty filter code, the "specific week" and "specific day" filters keep no
            // week at all.
            _strSemaineFiltre = string.Empty;
            _strJourFiltre = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the controller is disposed here; _oClasseGestion is not.
                _oControleur?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public claAppGestionCalendrier ClasseGestion => _oClasseGestion;

        /// <summary>Vrai quand le calendrier a été modifié : le planning est à actualiser.</summary>
        public bool Actualise_Planning => _blnActualisePlanning;

        #region Contrôles

        /// <summary>
        /// Every horaire title label shares lbl_Titre_Horaire_0_Click and every day-type title
        /// label shares lbl_Titre_JourType_0_Click, so one handler serves all seven days.
        /// </summary>
        internal virtual Label lbl_Titre_Horaire_0 { get => _lbl_Titre_Horaire_0; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_0 = claGrilleJours.Lier(_lbl_Titre_Horaire_0, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_1 { get => _lbl_Titre_Horaire_1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_1 = claGrilleJours.Lier(_lbl_Titre_Horaire_1, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_2 { get => _lbl_Titre_Horaire_2; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_2 = claGrilleJours.Lier(_lbl_Titre_Horaire_2, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_3 { get => _lbl_Titre_Horaire_3; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_3 = claGrilleJours.Lier(_lbl_Titre_Horaire_3, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_4 { get => _lbl_Titre_Horaire_4; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_4 = claGrilleJours.Lier(_lbl_Titre_Horaire_4, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_5 { get => _lbl_Titre_Horaire_5; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_5 = claGrilleJours.Lier(_lbl_Titre_Horaire_5, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_Horaire_6 { get => _lbl_Titre_Horaire_6; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_Horaire_6 = claGrilleJours.Lier(_lbl_Titre_Horaire_6, value, lbl_Titre_Horaire_0_Click); }
        internal virtual Label lbl_Titre_JourType_0 { get => _lbl_Titre_JourType_0; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_0 = claGrilleJours.Lier(_lbl_Titre_JourType_0, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_1 { get => _lbl_Titre_JourType_1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_1 = claGrilleJours.Lier(_lbl_Titre_JourType_1, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_2 { get => _lbl_Titre_JourType_2; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_2 = claGrilleJours.Lier(_lbl_Titre_JourType_2, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_3 { get => _lbl_Titre_JourType_3; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_3 = claGrilleJours.Lier(_lbl_Titre_JourType_3, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_4 { get => _lbl_Titre_JourType_4; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_4 = claGrilleJours.Lier(_lbl_Titre_JourType_4, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_5 { get => _lbl_Titre_JourType_5; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_5 = claGrilleJours.Lier(_lbl_Titre_JourType_5, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Titre_JourType_6 { get => _lbl_Titre_JourType_6; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Titre_JourType_6 = claGrilleJours.Lier(_lbl_Titre_JourType_6, value, lbl_Titre_JourType_0_Click); }
        internal virtual Label lbl_Semaine_Type1 { get => _lbl_Semaine_Type1; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Semaine_Type1 = claGrilleJours.Lier(_lbl_Semaine_Type1, value, lbl_Semaine_Type1_Click); }
        internal virtual Label lbl_Type_Semaine { get => _lbl_Type_Semaine; [MethodImpl(MethodImplOptions.Synchronized)] set => _lbl_Type_Semaine = claGrilleJours.Lier(_lbl_Type_Semaine, value, lbl_Type_Semaine_Click); }
        internal virtual VSTextBox txt_Libelle { get => _txt_Libelle; [MethodImpl(MethodImplOptions.Synchronized)] set => _txt_Libelle = value; }

        /// <summary>
        /// The setter detaches the handler from the old box before attaching it to the new one, so
        /// only one box is subscribed at a time; null is accepted on either side.
        /// </summary>
        internal virtual CheckBox chk_SemaineType_Annuelle
        {
            get => _chk_SemaineType_Annuelle;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chk_SemaineType_Annuelle != null)
                    _chk_SemaineType_Annuelle.CheckedChanged -= chk_SemaineType_Annuelle_CheckedChanged;
                _chk_SemaineType_Annuelle = value;
                if (_chk_SemaineType_Annuelle != null)
                    _chk_SemaineType_Annuelle.CheckedChanged += chk_SemaineType_Annuelle_CheckedChanged;
            }
        }

        #endregion

        #region Formulaire

        /// <summary>
        /// Ouvre le calendrier p_strCodeCalendrier dans le mode p_Mode, sur l'année et la semaine de
        /// p_dteDate (aujourd'hui pour DateTime.MinValue). Faux quand il ne peut être ouvert.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, string p_strCodeCalendrier, DateTime p_dteDate)
        {
            // The base setup runs first; if it fails, nothing of the calendar is loaded.
            if (!base.Formulaire_Configurer(p_Mode, p_strCodeCalendrier))
                return false;
            // Read-only mode is passed on before loading, so both helpers already know it when the
            // data is read.
            _oClasseGestion.Lecture_Seule = Mode_Lecture;
            _oControleur.Lecture_Seule = Mode_Lecture;
            // An existing calendar is loaded; otherwise one is created under this code. If both
            // fail, the form is flagged to escape and reports failure.
            if (!_oClasseGestion.Charger(p_strCodeCalendrier) && !_oClasseGestion.Ajouter(p_strCodeCalendrier))
            {
                _Btn_Escape_clic = true;
                return false;
            }
            // Every list item is tagged with a Monday from Lundis and compared with == further
            // down, so this value must be the same day as those tags for the week to be
            // reselected.
            _DateVisualisee = _oClasseGestion.Get1stDayOfWeek(p_dteDate == DateTime.MinValue ? DateTime.Today : p_dteDate);
            txt_Libelle.BoxText = _oClasseGestion.Libelle;
            Formulaire_Localiser();
            // The guard stops upd_Annee_ValueChanged from loading the year. The explicit
            // f_Charger_Annee below loads it exactly once, even when the value did not change and
            // no event fires.
            _blnCheckEnCours = true;
            upd_Annee.Value = _oClasseGestion.GetCalendarYear(_DateVisualisee);
            _blnCheckEnCours = false;
            f_Charger_Annee();
            // Arranged after loading, because the copy button needs the loaded calendar's code.
            Formulaire_Agencer();
            _FormulaireCharge = true;
            return true;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            btn_Copier.Text = _oLocal.GetText(Asy.Id_Res, null, "Copier vers...");
            btn_SemainesType.Text = _oLocal.GetText(Asy.Id_Res, null, "Semaines Types...");
            btn_JoursType.Text = _oLocal.GetText(Asy.Id_Res, null, "Jours Types...");
            txt_Libelle.LabelText = _oLocal.GetText(Asy.Id_Res, null, "Ressource");
            lbl_Annees.Text = _oLocal.GetText(Asy.Id_Res, null, "Année :");
            lbl_Type_Semaine.Text = _oLocal.GetText(Asy.Id_Res, "_#1512", "Semaine type annuelle :");
            lbl_Semaine_Type1.Text = _oLocal.GetText(Asy.Id_Res, null, "Semaine type :");
            lin_Jours.Text = _oLocal.GetText(Asy.Id_Res, null, "Jours travaillés");
            rdo_Filtre_Tout_Voir.Text = _oLocal.GetText(Asy.Id_Res, null, "Voir toutes les semaines");
            rdo_Filtre_Semaine_Diff.Text = _oLocal.GetText(Asy.Id_Res, null, "Voir uniquement les semaines aux horaires différents de ceux de la semaine type annuelle");
            rdo_Filtre_Semaine_Specifique.Text = _oLocal.GetText(Asy.Id_Res, null, "Voir uniquement les semaines utilisant la semaine type : ");
            rdo_Filtre_Jour_Specifique.Text = _oLocal.GetText(Asy.Id_Res, null, "Voir uniquement les semaines utilisant le jour type :");
            btn_ModeSaisie.Text = _oLocal.GetText(Asy.Id_Res, null, "Mode saisie");
            btn_ModeListe.Text = _oLocal.GetText(Asy.Id_Res, null, "Mode liste");
            // Day panels are named with suffix 0 to 6 (Monday first), while f_Libelle_Jour takes 1
            // to 7, hence i + 1.
            for (int i = 0; i <= 6; i++)
            {
                Panel_Droite.Controls["lbl_Jour" + i].Text = f_Libelle_Jour(i + 1) + " :";
                Panel_Droite.Controls["lbl_Titre_JourType_" + i].Text = _oLocal.GetText(Asy.Id_Res, null, "Jour type :");
                Panel_Droite.Controls["lbl_Titre_Horaire_" + i].Text = _oLocal.GetText(Asy.Id_Res, null, "Horaire spécifique :");
            }
            // Columns are cleared first so a second call does not add them twice. The list gets 4
            // fixed columns plus 7 day columns, 11 in all.
            lis_Semaines.Columns.Clear();
            lis_Semaines.Columns.Add(_oLocal.GetText(Asy.Id_Res, null, "Semaine"), 60);
            lis_Semaines.Columns.Add(_oLocal.GetText(Asy.Id_Res, null, "Du"), 75);
            lis_Semaines.Columns.Add(_oLocal.GetText(Asy.Id_Res, null, "Au"), 75);
            lis_Semaines.Columns.Add(_oLocal.GetText(Asy.Id_Res, null, "Semaine type"), 120);
            for (int i = 1; i <= 7; i++)
                lis_Semaines.Columns.Add(f_Libelle_Jour(i), 90);
        }

        protected override void Formulaire_Gestion_Titre()
        {
            // Skipped when called before the localiser exists or before a calendar is loaded.
            // Otherwise %1 is the window title and %2 the calendar's label.
            if (_oLocal == null || !_oClasseGestion.EstCharger)
                return;
            Text = _oLocal.GetText(Asy.Id_Res, null, Mode_Lecture ? "Consultation : %1 < %2 >" : "Modification : %1 < %2 >", _strTitreFenetre, _oClasseGestion.Libelle);
        }

        /// <summary>Ce qui se saisit selon le mode : rien en consultation.</summary>
        protected override void Formulaire_Agencer()
        {
            bool w_blnSaisie = !Mode_Lecture;
            chk_SemaineType_Annuelle.Enabled = w_blnSaisie;
            lbl_Type_Semaine.Enabled = w_blnSaisie;
            txt_Semaines_Type.RbtnEnabled = w_blnSaisie && chk_SemaineType_Annuelle.Checked;
            // Copying is offered only when the calendar has a non-empty resource code.
            btn_Copier.Enabled = w_blnSaisie && _oControleur.get_Code_Ressource_Calendrier(_oClasseGestion.CodeCalendrier).Length > 0;
            // A filter's picker button works only while its radio button is the checked one.
            txt_FiltreSemaineType.RbtnEnabled = rdo_Filtre_Semaine_Specifique.Checked;
            txt_FiltreJoursType.RbtnEnabled = rdo_Filtre_Jour_Specifique.Checked;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Le temps travaillé des calendriers est recalculé sur leurs nouvelles semaines.
            if (_blnActualisePlanning)
                _oPlanning.Reinitialise_Calendriers();
            // The calendars are reset before the base method raises FormClosed.
            base.OnFormClosed(e);
        }

        #endregion

        #region Méthodes locales

        /// <summary>
        /// Takes 1 (Monday) to 7 (Sunday). The key is built from 634 + p_intJour padded to four
        /// digits, so 1 gives "_#0635" with "Lundi" as the fallback. Any value outside 1..7 throws
        /// on the array index.
        /// </summary>
        private string f_Libelle_Jour(int p_intJour)
        {
            string[] w_tabJours = { "Lundi", "Mardi", "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche" };
            return _oLocal.GetText(Asy.Id_Res, "_#" + (634 + p_intJour).ToString("0000"), w_tabJours[p_intJour - 1]);
        }

        /// <summary>
        /// Year shown in upd_Annee, as an int.
        /// </summary>
        private int f_Annee => Convert.ToInt32(upd_Annee.Value);

        private ListViewItem f_getSelectedItem()
        {
            // Lue sur les lignes : la liste d'une fiche pas encore montrée n'a pas de sélection.
            foreach (ListViewItem w_Item in lis_Semaines.Items)
                if (w_Item.Selected)
                    return w_Item;
            // Null when no item is selected, including when the list is empty.
            return null;
        }

        /// <summary>L'année choisie : sa semaine type annuelle, ses semaines, et la semaine visualisée (la première sinon).</summary>
        private void f_Charger_Annee()
        {
            // An empty code means the year has no annual standard week, so the box is shown
            // unticked.
            string w_strAnnuelle = _oClasseGestion.Semaine_Annuelle(f_Annee);
            txt_Semaines_Type.BoxText = _oControleur.get_Libelle_Semaine(w_strAnnuelle);
            // The guard's previous value is restored rather than cleared, so a caller that already
            // holds it, such as the annual checkbox handler, keeps it set.
            bool w_blnCheck = _blnCheckEnCours;
            _blnCheckEnCours = true;
            chk_SemaineType_Annuelle.Checked = w_strAnnuelle.Length > 0;
            _blnCheckEnCours = w_blnCheck;
            txt_Semaines_Type.RbtnEnabled = !Mode_Lecture && chk_SemaineType_Annuelle.Checked;
            f_Charger_Liste_Semaines();
        }

        /// <summary>Semaines de l'année que le filtre garde ; la semaine visualisée reste choisie quand elle y est.</summary>
        private void f_Charger_Liste_Semaines()
        {
            // BeginUpdate and EndUpdate around the rebuild avoid a redraw for every added item.
            lis_Semaines.BeginUpdate();
            lis_Semaines.Items.Clear();
            ListViewItem w_Selection = null;
            foreach (DateTime w_dteLundi in claAppGestionCalendrier.Lundis(f_Annee))
            {
                if (!f_Semaine_Filtree(w_dteLundi))
                    continue;
                short w_intSemaine = 0, w_intAnnee = 0;
                // Only the week number is used; for example, week 5 shows as "05".
                _oClasseGestion.GetWeekOfYear(w_dteLundi, ref w_intSemaine, ref w_intAnnee);
                // The Tag keeps the Monday; f_Charger_Semaine_Courante reads it to know which week
                // to show.
                ListViewItem w_Item = new ListViewItem(w_intSemaine.ToString("00")) { Tag = w_dteLundi };
                w_Item.SubItems.Add(w_dteLundi.ToShortDateString());
                w_Item.SubItems.Add(w_dteLundi.AddDays(6).ToShortDateString());
                // Adds 8 empty subitems, giving 1 + 2 + 8 = 11, one for each column built in
                // Formulaire_Localiser.
                for (int i = 0; i <= 7; i++)
                    w_Item.SubItems.Add(string.Empty);
                // Find positions Semaines on this Monday and Enregistrement is read right after,
                // so these two calls must stay in this order.
                _oClasseGestion.Semaines.Find(w_dteLundi);
                DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow w_Semaine = _oClasseGestion.Semaines.Enregistrement;
                f_Actualise_Liste(w_Item, ref w_Semaine);
                lis_Semaines.Items.Add(w_Item);
                if (w_dteLundi == _DateVisualisee)
                    w_Selection = w_Item;
            }
            lis_Semaines.EndUpdate();
            // When the viewed week is filtered out or absent, the first listed week is selected
            // instead.
            if (w_Selection == null && lis_Semaines.Items.Count > 0)
                w_Selection = lis_Semaines.Items[0];
            if (w_Selection != null)
            {
                w_Selection.Selected = true;
                w_Selection.EnsureVisible();
            }
            // Called directly as well, so the right panel is updated even when the list is empty
            // and nothing is selected.
            f_Charger_Semaine_Courante();
        }

        // Filtre de la liste : toutes, celles qui ont une semaine hebdomadaire ou des jours imposés,
        // celles qui suivent la semaine type choisie, celles dont un jour a le jour type choisi.
        private bool f_Semaine_Filtree(DateTime p_dteLundi)
        {
            // "Different" weeks are those with a week row that is not empty. The Find here also
            // moves the Semaines position as a side effect.
            if (rdo_Filtre_Semaine_Diff.Checked)
                return _oClasseGestion.Semaines.Find(p_dteLundi) && !_oClasseGestion.Semaines.Est_Vide();
            // Compares the standard week that actually applies to this Monday with the chosen
            // filter code.
            if (rdo_Filtre_Semaine_Specifique.Checked)
                return _strSemaineFiltre.Length > 0 && _oClasseGestion.Semaine_Courante(p_dteLundi) == _strSemaineFiltre;
            if (rdo_Filtre_Jour_Specifique.Checked)
            {
                // A week is kept as soon as one of its seven days has the chosen day type, whether
                // imposed or inherited.
                for (int i = 0; i < 7; i++)
                    if (_strJourFiltre.Length > 0 && f_Code_Jour(p_dteLundi.AddDays(i), out _) == _strJourFiltre)
                        return true;
                return false;
            }
            return true;
        }

        // Jour type de p_dteJour : l'imposé (p_blnImpose), sinon celui de la semaine type.
        private string f_Code_Jour(DateTime p_dteJour, out bool p_blnImpose)
        {
            // Only the code is wanted here; the flag telling whether it is a specific schedule is
            // discarded.
            string w_strCode = _oClasseGestion.Jour_Impose(p_dteJour, out _);
            p_blnImpose = w_strCode.Length > 0;
            // An imposed code wins over the standard week's code. An empty result means the day is
            // not worked, which the panel shows as "Non travaillé".
            return p_blnImpose ? w_strCode : _oClasseGestion.Jour_Herite(p_dteJour, out _);
        }

        /// <summary>
        /// Montre la semaine choisie : sa semaine type hebdomadaire, et par jour son jour type (imposé
        /// ou hérité), son horaire spécifique et ses plages horaires.
        /// </summary>
        private void f_Charger_Semaine_Courante()
        {
            ListViewItem w_Item = f_getSelectedItem();
            Panel_Droite.Enabled = w_Item != null;
            if (w_Item == null)
            {
                // With no week selected, the week position is released, the panel is disabled and
                // the title cleared.
                _oClasseGestion.Semaines.Decharger();
                lbl_TitreSemaine.Text = string.Empty;
                return;
            }
            _DateVisualisee = (DateTime)w_Item.Tag;
            _oClasseGestion.Semaines.Find(_DateVisualisee);
            DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow w_Semaine = _oClasseGestion.Semaines.Enregistrement;
            bool w_blnSaisie = !Mode_Lecture;
            lbl_TitreSemaine.Text = _oLocal.GetText(Asy.Id_Res, null, "Semaine %1 : du %2 au %3", w_Item.Text, _DateVisualisee.ToShortDateString(), _DateVisualisee.AddDays(6).ToShortDateString());

            // The weekly standard week counts only when a row exists and its flag is set.
            // Otherwise the label falls back to the annual week shown in txt_Semaines_Type.
            bool w_blnHebdo = w_Semaine != null && w_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE;
            chk_SemaineType1.Checked = w_blnHebdo;
            chk_SemaineType1.Enabled = w_blnSaisie;
            lbl_Semaine_Type1.Enabled = w_blnSaisie;
            btn_Action_SemaineType1.Visible = w_blnHebdo && w_blnSaisie;
            lbl_SemaineType1.Text = w_blnHebdo ? _oControleur.get_Libelle_Semaine(w_Semaine.COD_SEMAINE_TYPE_HEBDO) : txt_Semaines_Type.BoxText;
            lbl_SemaineType1.BackColor = w_blnHebdo ? SystemColors.Window : SystemColors.Control;

            for (int i = 1; i <= 7; i++)
            {
                // Day i is the Monday plus i - 1, so i = 7 is the Sunday.
                DateTime w_dteJour = _DateVisualisee.AddDays(i - 1);
                string w_strCode = f_Code_Jour(w_dteJour, out bool w_blnImpose);
                // Called again only to get the flag saying whether the imposed code is a specific
                // schedule.
                _oClasseGestion.Jour_Impose(w_dteJour, out bool w_blnHoraire);
                // An imposed specific schedule ticks the schedule box, and an imposed day type
                // ticks the day-type box. An inherited day ticks neither, since w_blnImpose is
                // false.
                f_Active_Jour_Horaire(i, w_blnImpose && w_blnHoraire);
                f_Active_Jour_Type(i, w_blnImpose && !w_blnHoraire);
                // Imposed days are drawn on white and inherited ones on the control colour.
                claGrilleJours.Afficher_Jour(Panel_Droite, i, w_blnImpose, w_blnHoraire, w_blnSaisie,
                    w_strCode.Length > 0 ? _oControleur.get_Libelle_Jour(w_strCode) : _oLocal.GetText(Asy.Id_Res, null, "Non travaillé"),
                    w_blnImpose ? Color.White : SystemColors.Control, _oControleur.getJourType(w_strCode));
            }
        }

        private static int f_Jour(object p_Sender)
        {
            // The control's Tag holds its day number, 1 to 7, converted from text or number.
            return Conversions.ToInteger(((Control)p_Sender).Tag);
        }

        // La semaine choisie a sa semaine exceptionnelle active, créée au besoin.
        private bool f_Semaine_Exceptionnelle_Prete()
        {
            DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow w_Semaine = _oClasseGestion.Semaines.Enregistrement;
            // Ready means a week row exists, its exceptional flag is set and its exceptional week
            // type row is linked. Otherwise creating one is attempted, and its result is returned.
            if (w_Semaine != null && w_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE && w_Semaine.SEMAINE_TYPERowBySEMAINE_TYPE_EXCEPTIONNELLE != null)
                return true;
            return f_Creation_Semaine_Exceptionnelle();
        }

        // Après une modification de la semaine choisie : semaine vidée supprimée, jours et liste remontrés.
        private void f_Fin_Modification()
        {
            // When f_Supprime_Semaine_Courante reports false, the panel is reloaded here. The list
            // row is then refreshed from the current record, which may now be null.
            if (!f_Supprime_Semaine_Courante())
                f_Charger_Semaine_Courante();
            DirectPlanning.dsCalendrier.CALENDRIER_SEMAINERow w_Semaine = _oClasseGestion.Semaines.Enregistrement;
            ListViewItem w_Item = f_getSelectedItem();
            if (w_Item != null)
                f_Actualise_Liste(w_Item, ref w_Semaine);
            _blnActualisePlanning = true;
        }

        // Consultation du jour type p_strCode (clic droit).
        private void f_Consulter_Jour_Type(string p_strCode)
        {
            // An empty code (a non-worked day) opens nothing.
            if (p_strCode.Length > 0)
                f_Affiche_Picker_Horaire_Type(p_strCode, false);
        }

        private void f_Mode_Liste(bool p_blnListe)
        {
            // _blnSplitter_Droite records list mode for the double-click. Only the button for the
            // other mode stays enabled.
            _blnSplitter_Droite = p_blnListe;
            Panel_Droite.Visible = !p_blnListe;
            Splitter1.Visible = !p_blnListe;
            Panel_Gauche.Dock = p_blnListe ? DockStyle.Fill : DockStyle.Left;
            btn_ModeListe.Enabled = !p_blnListe;
            btn_ModeSaisie.Enabled = p_blnListe;
        }

        #endregion

        #region Evénements

        private void chk_JourType0_Click(object sender, EventArgs e)
        {
            CheckBox w_chk = (CheckBox)sender;
            int w_intJour = f_Jour(sender);
            // The day type can be chosen only once the exceptional week exists; if it cannot be
            // created, no picker is shown.
            if (w_chk.Checked)
            {
                // Sans jour type choisi, la case se décoche.
                string w_strCode = f_Semaine_Exceptionnelle_Prete() ? f_Affiche_Picker_Jour_Type(string.Empty) : string.Empty;
                if (w_strCode.Length > 0)
                    f_Change_Code_Jour_Type(w_intJour, w_strCode, true);
                else
                    w_chk.Checked = false;
            }
            else if (_oClasseGestion.Semaines.Enregistrement != null)
                f_Change_Code_Jour_Type(w_intJour, string.Empty, true);
            // Runs even when the choice was cancelled, so the panel and the list row are redrawn
            // from the data.
            f_Fin_Modification();
        }

        private void chk_HoraireX0_Click(object sender, EventArgs e)
        {
            CheckBox w_chk = (CheckBox)sender;
            int w_intJour = f_Jour(sender);
            // Same flow as chk_JourType0_Click, but a new specific schedule is picked for this
            // day, and false marks the code as a schedule rather than a day type.
            if (w_chk.Checked)
            {
                // Un nouvel horaire spécifique, propre au jour de la semaine exceptionnelle.
                string w_strCode = f_Semaine_Exceptionnelle_Prete() ? f_Affiche_Picker_Horaire_Type(string.Empty, true, true, w_intJour) : string.Empty;
                if (w_strCode.Length > 0)
                    f_Change_Code_Jour_Type(w_intJour, w_strCode, false);
                else
                    w_chk.Checked = false;
            }
            else if (_oClasseGestion.Semaines.Enregistrement != null)
                f_Change_Code_Jour_Type(w_intJour, string.Empty, false);
            f_Fin_Modification();
        }

        private void btn_Action0_Click(object sender, EventArgs e)
        {
            int w_intJour = f_Jour(sender);
            string w_strCode = Recherche_Code_Jour_Type(w_intJour);
            string w_strNouveau = f_Affiche_Picker_Jour_Type(w_strCode);
            // Rewritten only when a code was chosen and it differs from the current one, so
            // cancelling or choosing the same type changes nothing.
            if (w_strNouveau.Length > 0 && w_strNouveau != w_strCode)
            {
                f_Change_Code_Jour_Type(w_intJour, w_strNouveau, true);
                f_Fin_Modification();
            }
        }

        private void btn_HoraireX0_Click(object sender, EventArgs e)
        {
            int w_intJour = f_Jour(sender);
            // L'horaire du jour est remplacé par un nouveau ; Annuler le laisse.
            string w_strCode = f_Affiche_Picker_Horaire_Type(Recherche_Code_Jour_Type(w_intJour), true, true, w_intJour);
            if (w_strCode.Length > 0)
            {
                f_Change_Code_Jour_Type(w_intJour, w_strCode, false);
                f_Fin_Modification();
            }
        }

        private void chk_JourType_MouseUp(object sender, MouseEventArgs e)
        {
            // Right-click shows the day's effective type, imposed or inherited, read-only.
            if (e.Button == MouseButtons.Right)
                f_Consulter_Jour_Type(f_Code_Jour(_DateVisualisee.AddDays(f_Jour(sender) - 1), out _));
        }

        private void chk_HoraireX0_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                f_Consulter_Jour_Type(f_Code_Jour(_DateVisualisee.AddDays(f_Jour(sender) - 1), out _));
        }

        private void chk_SemaineType1_Click(object sender, EventArgs e)
        {
            if (chk_SemaineType1.Checked)
            {
                // Ticking asks for a weekly standard week. A cancelled choice, or a failure to
                // create the week, unticks the box.
                string w_strCode = f_Affiche_Picker_Semaine_Type(string.Empty, true);
                if (w_strCode.Length == 0 || !f_Creation_Semaine_Standard(w_strCode))
                    chk_SemaineType1.Checked = false;
            }
            else if (_oClasseGestion.Semaines.Enregistrement != null)
            {
                // Unticking clears both the flag and the code on the existing row.
                _oClasseGestion.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = false;
                _oClasseGestion.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = string.Empty;
            }
            f_Fin_Modification();
        }

        /// <summary>Clic droit : la semaine type de la semaine (hebdomadaire, sinon annuelle) en consultation.</summary>
        private void chk_SemaineType1_MouseUp(object sender, MouseEventArgs e)
        {
            // With no standard week applying to the viewed week, the right-click does nothing. The
            // dialog opens only if it could be configured, and it is disposed afterwards.
            string w_strCode = _oClasseGestion.Semaine_Courante(_DateVisualisee);
            if (e.Button != MouseButtons.Right || w_strCode.Length == 0)
                return;
            using (frmDetailSemaineTypeV2 w_frm = new frmDetailSemaineTypeV2(_oBag, _oPlanning, null))
            {
                if (w_frm.Formulaire_Configurer(eModeSaisie.Consultation, w_strCode))
                    w_frm.ShowDialog(this);
            }
        }

        private void btn_Action_SemaineType1_Click(object sender, EventArgs e)
        {
            string w_strCode = _oClasseGestion.Semaine_Hebdo(_DateVisualisee);
            string w_strNouveau = f_Affiche_Picker_Semaine_Type(w_strCode, true);
            // The weekly standard week is replaced only for a new, different code, and only if the
            // standard week could be created.
            if (w_strNouveau.Length > 0 && w_strNouveau != w_strCode && f_Creation_Semaine_Standard(w_strNouveau))
                f_Fin_Modification();
        }

        private void txt_Semaines_Type_RightButtonClick(object sender, EventArgs e)
        {
            string w_strCode = _oClasseGestion.Semaine_Annuelle(f_Annee);
            string w_strNouveau = f_Affiche_Picker_Semaine_Type(w_strCode, false);
            // When the annual week is set, the whole year is reloaded, because every week that
            // inherits from it may now show differently.
            if (w_strNouveau.Length > 0 && w_strNouveau != w_strCode && _oClasseGestion.Definit_Semaine_Annuelle(f_Annee, w_strNouveau))
            {
                _blnActualisePlanning = true;
                f_Charger_Annee();
            }
        }

        /// <summary>Cochée, l'année reçoit une semaine type annuelle (choisie) ; décochée, l'année est retirée du calendrier.</summary>
        private void chk_SemaineType_Annuelle_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes the form makes itself and any change in read-only mode. The guard is
            // held for the whole handler so the resync below does not re-enter it.
            if (_blnCheckEnCours || Mode_Lecture)
                return;
            _blnCheckEnCours = true;
            // Decided from the data, not from the box. Ticking a year without an annual week opens
            // the picker, and unticking a year that has one removes the year.
            bool w_blnAnnuelle = _oClasseGestion.Semaine_Annuelle(f_Annee).Length > 0;
            if (chk_SemaineType_Annuelle.Checked && !w_blnAnnuelle)
                txt_Semaines_Type_RightButtonClick(sender, e);
            else if (!chk_SemaineType_Annuelle.Checked && w_blnAnnuelle && _oClasseGestion.Supprime_Annee(f_Annee))
            {
                _blnActualisePlanning = true;
                f_Charger_Annee();
            }
            // Resyncs the box with the data. For example, if the picker was cancelled, the year
            // still has no annual week and the box is unticked again.
            chk_SemaineType_Annuelle.Checked = _oClasseGestion.Semaine_Annuelle(f_Annee).Length > 0;
            txt_Semaines_Type.RbtnEnabled = chk_SemaineType_Annuelle.Checked;
            _blnCheckEnCours = false;
        }

        private void lis_Semaines_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // A selection change also fires for the item losing the selection; only the newly
            // selected item reloads the panel.
            if (e.IsSelected)
                f_Charger_Semaine_Courante();
        }

        /// <summary>En mode liste, la semaine double-cliquée s'ouvre en saisie.</summary>
        private void lis_Semaines_DoubleClick(object sender, EventArgs e)
        {
            // Acts only in list mode and only when a week is selected.
            if (_blnSplitter_Droite && f_getSelectedItem() != null)
                f_Mode_Liste(false);
        }

        private void upd_Annee_ValueChanged(object sender, EventArgs e)
        {
            // Ignored while the form sets the year itself and before a calendar is loaded.
            if (!_blnCheckEnCours && _oClasseGestion.EstCharger)
                f_Charger_Annee();
        }

        private void btn_ModeListe_Click(object sender, EventArgs e)
        {
            f_Mode_Liste(true);
        }

        private void btn_ModeSaisie_Click(object sender, EventArgs e)
        {
            f_Mode_Liste(false);
        }

        private void rdo_Filtre_Tout_Voir_CheckedChanged(object sender, EventArgs e)
        {
            f_Filtre_Change((RadioButton)sender);
        }

        private void rdo_Filtre_Semaine_Diff_CheckedChanged(object sender, EventArgs e)
        {
            f_Filtre_Change((RadioButton)sender);
        }

        private void rdo_Filtre_Semaine_Specifique_CheckedChanged(object sender, EventArgs e)
        {
            // The picker button follows the radio button before the list is filtered again.
            txt_FiltreSemaineType.RbtnEnabled = rdo_Filtre_Semaine_Specifique.Checked;
            f_Filtre_Change((RadioButton)sender);
        }

        private void rdo_Filtre_Jour_Specifique_CheckedChanged(object sender, EventArgs e)
        {
            txt_FiltreJoursType.RbtnEnabled = rdo_Filtre_Jour_Specifique.Checked;
            f_Filtre_Change((RadioButton)sender);
        }

        // Le filtre coché est appliqué (une fois : le bouton décoché ne recharge pas).
        private void f_Filtre_Change(RadioButton p_rdo)
        {
            if (p_rdo.Checked && _oClasseGestion.EstCharger)
                f_Charger_Liste_Semaines();
        }

        private void txt_FiltreSemaineType_RightButtonClick(object sender, EventArgs e)
        {
            // The picked code becomes the filter; its label is shown, and the list is rebuilt with
            // it.
            _strSemaineFiltre = f_Affiche_Picker_Semaine_Type(_strSemaineFiltre, false);
            txt_FiltreSemaineType.BoxText = _oControleur.get_Libelle_Semaine(_strSemaineFiltre);
            f_Charger_Liste_Semaines();
        }

        private void txt_FiltreJoursType_RightButtonClick(object sender, EventArgs e)
        {
            _strJourFiltre = f_Affiche_Picker_Jour_Type(_strJourFiltre);
            txt_FiltreJoursType.BoxText = _oControleur.get_Libelle_Jour(_strJourFiltre);
            f_Charger_Liste_Semaines();
        }

        /// <summary>Zone vidée : le filtre sur la semaine type est oublié.</summary>
        private void txt_FiltreSemaineType_Validated(object sender, EventArgs e)
        {
            // Acts only when the text was emptied while a filter code was still set, so an
            // unchanged empty box does not reload.
            if (txt_FiltreSemaineType.BoxText.Trim().Length == 0 && _strSemaineFiltre.Length > 0)
            {
                _strSemaineFiltre = string.Empty;
                f_Charger_Liste_Semaines();
            }
        }

        /// <summary>Zone vidée : le filtre sur le jour type est oublié.</summary>
        private void txt_FiltreJoursType_Validated(object sender, EventArgs e)
        {
            if (txt_FiltreJoursType.BoxText.Trim().Length == 0 && _strJourFiltre.Length > 0)
            {
                _strJourFiltre = string.Empty;
                f_Charger_Liste_Semaines();
            }
        }

        private void btn_Copier_Click(object sender, EventArgs e)
        {
            // Copied into a local because the constructor takes the bag by ref.
            claBag w_oBag = _oBag;
            using (frmCopieCalendrier w_frm = new frmCopieCalendrier(ref w_oBag, _oPlanning))
            {
                // The copy is set up with the calendar's resource code and the shown year as a
                // short; if setup fails, nothing is flagged.
                if (!w_frm.Formulaire_Configurer(_oControleur.get_Code_Ressource_Calendrier(_oClasseGestion.CodeCalendrier), (short)f_Annee))
                    return;
                w_frm.ShowDialog(this);
            }
            // Once the dialog has been shown, the planning is flagged for refresh whatever the
            // dialog's result.
            _blnActualisePlanning = true;
        }

        private void btn_SemainesType_Click(object sender, EventArgs e)
        {
            using (frmListeSemainesType w_frm = new frmListeSemainesType(_oBag, _oPlanning))
                f_Gerer_Liste(w_frm, () => w_frm.Actualise_Planning);
        }

        private void btn_JoursType_Click(object sender, EventArgs e)
        {
            using (frmListeJoursTypeV2 w_frm = new frmListeJoursTypeV2(_oBag, _oPlanning))
                f_Gerer_Liste(w_frm, () => w_frm.Actualise_Planning);
        }

        // La liste p_frm (semaines ou jours types) ouverte en gestion ; p_Actualise dit, une fois
        // fermée, si elle a modifié des calendriers. Libellés et jours des types ont pu changer.
        private void f_Gerer_Liste(frmAdvListeRoot p_frm, Func<bool> p_Actualise)
        {
            // Opened to manage types rather than to pick one, in consultation when this calendar
            // is read-only.
            p_frm.Mode_Selection = false;
            p_frm.Formulaire_Initialiser();
            p_frm.Formulaire_Configurer(Mode_Lecture ? eModeSaisie.Consultation : eModeSaisie.Modification);
            p_frm.ShowDialog(this);
            // The OR keeps a refresh already required by earlier edits.
            _blnActualisePlanning |= p_Actualise();
            // The year is reloaded because labels and days of the types may have changed.
            f_Charger_Annee();
        }

        #endregion
    }
}
