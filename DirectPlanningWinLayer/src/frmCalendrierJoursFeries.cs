/*
 * Manages public holidays for a chosen year and country, and applies them to resource calendars.
 * The country combo lists one entry per Pays_Jours_Feries value plus a custom entry. An entry
 * keyed "year-code" loads its day list from a definition stored in SysRegistre; a plain code loads
 * it from an XML file under the startup folder. Either way the list goes through _xmlClaCalendrier
 * into the DataTable _dtSource, which is bound to gri_Liste. Formulaire_Configurer must run after
 * construction and before any other use, because it creates _dtSource and, unless one was injected
 * through ControleurCalendrier, the calendar controller. The action buttons write the ticked dates
 * into the ticked resources' calendars through claControleurCalendriers.set_Ferie. Customization
 * mode (_blnEnModification) lets the user edit the list and save it back to the registry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using System.Xml;
using CalreVo.Controls;
using DirectPlanning.WinLayer.My.Resources;

using System.IO;
using System.Linq;

namespace DirectPlanning.WinLayer
{
    internal partial class frmCalendrierJoursFeries : Form
	{
		
		/// <summary>
		/// Stores the context objects and resets the selection and mode state. Nothing data-related
		/// is built here: the grid table, the controller and the country list wait for
		/// Formulaire_Configurer.
		/// </summary>
		public frmCalendrierJoursFeries(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
		{
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _strCurPays = string.Empty;
            _intMaxKeyGroupe = -1;
            _lstMachineSelectionnee = new List<string>();
            _ModeSaisie = eModeSaisie.Consultation;

            InitializeComponent();
            // Runs after InitializeComponent, because it writes into the controls, and after _oBag
            // is assigned, because every label is fetched through _oBag.Local.
            Formulaire_Localiser();
            // Starts in consultation mode; tsb_Personaliser switches to customization, and saving,
            // cancelling or deleting a customization switch back.
            _blnEnModification = false;
            _blnControleurExterne = false;
		}

        /// <summary>
        /// True once at least one set_Ferie call has been made from the add, remove or remove-all
        /// actions. Nothing in this form clears it, so a caller can read it after the dialog closes
        /// to decide whether to refresh the planning.
        /// </summary>
        public bool Actualise_Planning
        {
            get
            {
                return _blnActualisePlanning;
            }
        }

        /// <summary>
        /// Reads straight from the controller, so it throws if read before Formulaire_Configurer
        /// has run or ControleurCalendrier has been set.
        /// </summary>
        public List<string> GetListeCalendriersModifies
        {
            get
            {
                return _oCtrlCalendrier.ListeCalendrierModifies;
            }
        }

        public List<string> GetListeSemainesModifiees
        {
            get
            {
                return _oCtrlCalendrier.ListeSemainesModifiees;
            }
        }

        /// <summary>
        /// The current in-memory definition: header, groups and days. f_Changement_Selection_Pays
        /// replaces it on every reload, and XMLDeserialise replaces it on every load, so references
        /// to an older instance go stale.
        /// </summary>
        private claXMLCalendrier _xmlClaCalendrier = new claXMLCalendrier();

        /// <summary>
        /// Replaces the grid content with the days of the chosen XML file. The dialog's
        /// InitialDirectory is not set here, so the path passed is in practice FileName, which
        /// OpenFileDialog returns as a full path. The completion message is shown once the load
        /// returns.
        /// </summary>
        private void tsb_Import_Xml_Click(object sender, EventArgs e)
        {
            var DialogueImport = new OpenFileDialog();
            DialogueImport.Filter = _oBag.Local.GetText(Asy.Id_Res, "_#3239", "Fichiers XML (*.xml) | *.XML");
            if (DialogueImport.ShowDialog(this) == DialogResult.OK)
            {
                f_Chargement_Fichier_Jours(DialogueImport.InitialDirectory + DialogueImport.FileName);
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4");
            }
        }
        
        /// <summary>
        /// The grid rows and the header are first copied into _xmlClaCalendrier, then serialized
        /// and written. The confirmation message appears only when f_Enregistre_Fichier reports
        /// success.
        /// </summary>
        private void tsb_Export_XML_Click(object sender, EventArgs e)
        {
            // DefaultExt and AddExtension make a name typed without an extension end in .XML.
            FileDialog DialogueExport = new SaveFileDialog();
            DialogueExport.DefaultExt = ".XML";
            DialogueExport.AddExtension = true;
            DialogueExport.Filter = _oBag.Local.GetText(Asy.Id_Res, "_#3239", "Fichiers XML (*.xml) | *.XML");
            if (DialogueExport.ShowDialog(this) == DialogResult.OK)
            {
                f_Enregistre_Donnee_XML();
                if (f_Enregistre_Fichier(DialogueExport.InitialDirectory + DialogueExport.FileName, f_Serialiser_XML()))
                {
                    MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4");
                }
            }
        }

        /// <summary>
        /// Either supplied from outside through ControleurCalendrier or created by
        /// Formulaire_Configurer when still null; every calendar read and write in this form goes
        /// through it.
        /// </summary>
        private claControleurCalendriers _oCtrlCalendrier;

        /// <summary>
        /// To take effect, this must be assigned before Formulaire_Configurer; that method only
        /// creates its own controller when this field is still null.
        /// </summary>
        public claControleurCalendriers ControleurCalendrier
        {
            get
            {
                return _oCtrlCalendrier;
            }
            set
            {
                _oCtrlCalendrier = value;
                // Records that the controller came from outside; Formulaire_Configurer resets this
                // to false only on the branch where it builds its own.
                _blnControleurExterne = true;
            }
        }

        private claBag _oBag;
        private AppLayer.ClaAppPlanning _oPlanning;
        private eModeSaisie _ModeSaisie;
        /// <summary>
        /// The year whose data is displayed. Compared with the year text box so that Enter or
        /// validation reload only when the number actually changed; also sets the range of the
        /// remove-all action.
        /// </summary>
        private int _oAnneeCourante;
        private bool _blnActualisePlanning = false;
        /// <summary>
        /// Guard against re-entry. While it is set, f_Changement_Selection_Pays skips loading when
        /// the country combo is refilled, and the tree and check box handlers skip syncing each
        /// other.
        /// </summary>
        private bool _blnActionEnCours = false;

        private string _strCurPays;

        private eModeSaisie _eModeSaisie;

        /// <summary>
        /// The table behind gri_Liste. Its column order (Id, Select, Date, Libelle, Id_Groupe,
        /// Groupe) fixes grid cell indexes, so Cells[2] is the Date column.
        /// </summary>
        private DataTable _dtSource;
        private DataColumn _colId;
        private DataColumn _colSelect;
        private DataColumn _colDate;
        private DataColumn _colLibelle;
        private DataColumn _colId_Groupe;
        private DataColumn _colGroupe;

        private int _intMaxKeyGroupe;
        private bool _blnControleurExterne;

        /// <summary>
        /// Builds everything in a fixed order. First comes the controller, then the year
        /// (p_DateVisu, or today's date from SysRegistre when the default MinValue is passed). Then
        /// the grid table, which must exist before any load touches _dtSource. Then the resource
        /// tree, the country list and the first load. Finally it sets the title colours and removes
        /// the file buttons.
        /// </summary>
        public void Formulaire_Configurer(eModeSaisie p_ModeSaisie, DateTime p_DateVisu = default(DateTime))
        {
            if (_oCtrlCalendrier == null)
            {
                _oCtrlCalendrier = new claControleurCalendriers(_oBag, _oPlanning);
                _oCtrlCalendrier.Calendrier_Unique = false;
                _oCtrlCalendrier.Initialiser();
                _blnControleurExterne = false;
            }
            cbo_Pays.DisplayMember = "Affichage";
            cbo_Pays.ValueMember = "Valeur";
            if (p_DateVisu == DateTime.MinValue)
            {
                // GetDateNow is asked twice; both calls give the year shown in the box and the
                // year stored as current.
                txt_Annee.Text = _oPlanning.SysRegistre.GetDateNow(false).Year.ToString();
                _oAnneeCourante = _oPlanning.SysRegistre.GetDateNow(false).Year;
            }
            else
            {
                txt_Annee.Text = p_DateVisu.Year.ToString();
                _oAnneeCourante = p_DateVisu.Year;
            }
            // Only Ajout and Modification enable tsb_Personaliser in Formulaire_Agencer;
            // Consultation leaves the list read-only.
            _ModeSaisie = p_ModeSaisie;
            // Must come before f_Visualiser_Annee, whose load path clears and fills _dtSource.
            f_Configurer_Grille();
            // Fills the tree before the last line of the method force-checks every resource node.
            Remplit_TreeView_Machine();

            // Reads the last chosen country code, which f_Changement_Selection_Pays saves after
            // every load; the result is upper-cased so it matches the combo keys.
            string strPays = _oPlanning.SysRegistre.f_Get_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.CHARGEMENT, "pays_selectionner", false, true).ToString().ToUpper();
            if (string.IsNullOrEmpty(strPays))
            {
                // With nothing saved, the UI language code stands in for a country code.
                strPays = _oBag.Local.Language.ToUpper();
            }
            // Language "EN" has no country key of its own, so it maps to "GB"; for example, an
            // English UI with no saved choice selects the GB entry.
            if (string.Compare(strPays.ToUpper(), "EN", true) == 0) strPays = "GB";

            // Refills the country combo for the year in the box and loads the entry at the
            // previous index.
            f_Visualiser_Annee(_oPlanning.SysRegistre.GetDateNow(false).Year);
            Formulaire_Agencer();
            // Matches only plain codes: a customized entry carries a "year-code" key and is not
            // found here, but f_Charger_Pays has already selected it by its prefixed form.
            for (int cpt = 0; cpt <= cbo_Pays.Items.Count - 1; cpt++)
            {
                if ((string)((cboItem)cbo_Pays.Items[cpt]).Valeur == strPays)
                {
                    cbo_Pays.SelectedIndex = cpt;
                    break;
                }
            }
            // Loads the list for whatever entry is now selected, even when the loop found no
            // match.
            f_Changement_Selection_Pays();
            // Starts with every resource calendar ticked.
            f_Force_Selection_Machines(true);
            lbl_Titre_Actions.BackColor = Color.FromArgb(214, 228, 244);
            lbl_Titre_Jours.BackColor = Color.FromArgb(214, 228, 244);
            lbl_Titre_Ressources.BackColor = Color.FromArgb(214, 228, 244);
            // The file buttons are taken off the form; f_Changement_Selection_Pays still sets
            // their Visible property, which then has no on-screen effect.
            Controls.Remove(btn_AddFichier);
            Controls.Remove(btn_ModFichier);
            Controls.Remove(btn_SupFichier);
        }

        /// <summary>
        /// Each text comes from the resource table under its key, with the French literal used as
        /// the fallback.
        /// </summary>
        public void Formulaire_Localiser()
        {
            btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
            btn_Ajouter.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3011", "Ajouter les jours fériés sélectionnés");
            btn_Supprimer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3012", "Supprimer les jours fériés sélectionnés");
            btn_Tout_Supprimer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3013", "Supprimer tous les jours fériés");
            chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1080", "Tous les calendriers");
            lbl_Titre_Actions.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3014", "Sélectionner une action");
            lbl_Titre_Jours.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3015", "Sélectionner des jours fériés");
            lbl_Annee.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1473", "Année :");
            cbo_Pays.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3189", "Pays :");
            lbl_Titre_Ressources.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3201", "Sélectionner les calendriers");
            cbo_Groupe.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3042", "Groupe");
            lbl_Fichier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1586", "Fichier");
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3018", "Gestion des jours fériés");
            tsb_Import.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3019", "Imports");
            tsb_Export.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3020", "Exports");
            tsb_Personaliser.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3021", "Personnaliser cette liste");
            tsb_Import_CSV.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3022", "Import d'un fichier texte avec séparateur <;> (.CSV)");
            tsb_Import_Xml.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3023", "Import d'un fichier de définition Direct Planning (.XML)");
            tsb_Import_ICS.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3024", "Import d'un fichier de définition Standard ICAL (.ICS)");
            tsb_Export_CSV.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3025", "Export vers un fichier texte avec séparateur <;> (.CSV)");
            tsb_Export_XML.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3026", "Export vers un fichier de définition Direct Planning (.XML)");
            tsb_Export_ICS.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3027", "Export vers un fichier de définition Standard ICAL (.ICS)");
            tsb_Ajouter.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            tsb_Modifier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier");
            tsb_Supprimer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer");
            btn_Supprimer_Liste.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3028", "Supprimer cette liste personnalisée");
            btn_Enregistrer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1081", "Enregistrer");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>
        /// Switches the screen between browsing and list editing. In edit mode only the list tools
        /// and the save/cancel bar are active. The year, country, resources, actions and close
        /// controls are locked, so the list being edited cannot be swapped out underneath. Browsing
        /// reverses each setting.
        /// </summary>
        public void Formulaire_Agencer()
        {
            switch (_ModeSaisie)
            {
                case eModeSaisie.Consultation:
                    tsb_Personaliser.Enabled = false;
                    break;
                case eModeSaisie.Ajout:
                case eModeSaisie.Modification:
                    tsb_Personaliser.Enabled = true;
                    break;
            }
            tsb_Ajouter.Visible = _blnEnModification;
            tsb_Modifier.Visible = _blnEnModification;
            tsb_Supprimer.Visible = _blnEnModification;
            tsb_Import.Visible = _blnEnModification;
            tsb_Export.Visible = _blnEnModification;
            // Personaliser is the way into edit mode, so it is hidden once there; Annuler and
            // Enregistrer in pnl_Jour_Bas are the ways out.
            tsb_Personaliser.Visible = !_blnEnModification;
            cbo_Pays.Enabled = !_blnEnModification;
            txt_Annee.ReadOnly = _blnEnModification;
            btn_Annee_Prec.Enabled = !_blnEnModification;
            btn_Annee_Suiv.Enabled = !_blnEnModification;
            pnl_Jour_Bas.Visible = _blnEnModification;
            pnl_Actions.Enabled = !_blnEnModification;
            pnl_Ressources.Enabled = !_blnEnModification;
            btn_Fermer.Enabled = !_blnEnModification;
            // A '-' in the key marks a customized "year-code" entry, the only kind that can be
            // deleted to restore the default list.
            if (cbo_Pays.SelectedItem != null)
            {
                if (((cboItem)cbo_Pays.SelectedItem).Valeur.ToString().Contains("-"))
                {
                    btn_Supprimer_Liste.Visible = true;
                }
                else
                {
                    btn_Supprimer_Liste.Visible = false;
                }
            }
        }

        /// <summary>
        /// Lets digit keys from the top row and the keypad through, plus Backspace and the left and
        /// right arrows. Every other key is suppressed. Enter is the exception: it reloads when the
        /// typed year parses and differs from _oAnneeCourante, for example typing 2025 while 2024
        /// is shown.
        /// </summary>
        private void txt_Annee_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
            {
                if (e.KeyCode == Keys.Enter)
                {
                    int intAnnee;
                    if (int.TryParse(txt_Annee.Text, out intAnnee) && _oAnneeCourante != intAnnee)
                    {
                        f_Visualiser_Annee(intAnnee);
                    }
                }
                else if (e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Blocks leaving the box for text that does not parse or is 1990 or lower: "1990" keeps
        /// focus, "1991" is accepted.
        /// </summary>
        private void txt_Annee_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool blnAnnuler = false;
            int intAnnee;
            if (int.TryParse(txt_Annee.Text, out intAnnee))
            {
                if (intAnnee <= 1990)
                {
                    blnAnnuler = true;
                }
            }
            else
            {
                blnAnnuler = true;
            }
            e.Cancel = blnAnnuler;
        }

        /// <summary>
        /// Raised only after Validating passed, so int.Parse cannot fail here; an unchanged year
        /// triggers no reload.
        /// </summary>
        private void txt_Annee_Validated(object sender, EventArgs e)
        {
            if (_oAnneeCourante != int.Parse(txt_Annee.Text))
            {
                f_Visualiser_Annee(int.Parse(txt_Annee.Text));
            }
        }

        /// <summary>
        /// Steps the year down by one and reloads the combo and the list for it.
        /// </summary>
        private void btn_Annee_Prec_Click(object sender, EventArgs e)
        {
            txt_Annee.Text = (int.Parse(txt_Annee.Text) - 1).ToString();
            f_Visualiser_Annee(int.Parse(txt_Annee.Text));
            f_Changement_Selection_Pays();
        }

        /// <summary>
        /// Refills the country combo for the year in the text box. The guard flag keeps the
        /// SelectedIndex changes made during the refill from loading anything. The earlier index is
        /// then restored, which lines up because f_Charger_Pays always adds one item per enum value
        /// plus one custom item. The entry at that index may switch between a plain and a
        /// customized key for the new year.
        /// </summary>
        private void f_Visualiser_Annee(int p_Annee)
        {
            _blnActionEnCours = true;
            int intIndex = cbo_Pays.SelectedIndex;
            f_Charger_Pays();
            _blnActionEnCours = false;
            if (intIndex != -1)
            {
                cbo_Pays.SelectedIndex = intIndex;
            }
            f_Changement_Selection_Pays();
            // Stores the year from the text box, the same source f_Charger_Pays used for its keys.
            _oAnneeCourante = int.Parse(txt_Annee.Text);
        }

        /// <summary>
        /// Gives every new table row an Id when none is set or it is 0: 1 for an empty table,
        /// otherwise the current maximum plus one, so Ids 1, 2 and 5 give 6. Rows built from a
        /// loaded definition overwrite this with their stored Id afterwards.
        /// </summary>
        private void tablenewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (e.Row[_colId.ColumnName] is DBNull || (int)e.Row[_colId.ColumnName] == 0)
            {
                if (_dtSource.Rows.Count > 0)
                {
                    e.Row[_colId.ColumnName] = _dtSource.Compute("Max(" + _colId.ColumnName + ")+1", "");
                    return;
                }
                e.Row[_colId.ColumnName] = 1;
            }
        }

        private void cbo_Jours_Langues_SelectedIndexChanged(object sender, EventArgs e)
        {
            f_Changement_Selection_Pays();
        }

		/// <summary>
		/// Snapshots the ticked resources first, because the action loops over
		/// _lstMachineSelectionnee and not over the tree.
		/// </summary>
		private void btn_Ajouter_Click( object sender, EventArgs e)
		{
			f_Enregistre_Selection();
			f_Action_Ajouter_Jours();
        }


        /// <summary>
        /// Same order as adding: selection snapshot first, then the confirmed removal.
        /// </summary>
        private void btn_Supprimer_Click(object sender, EventArgs e)
		{
			f_Enregistre_Selection();
			f_Action_Supprimer_Jours();
		}

		/// <summary>
		/// Selection snapshot first; the action then clears every holiday of the current year,
		/// whatever the list shows.
		/// </summary>
		private void btn_Tout_Supprimer_Click(object sender, EventArgs e)
		{
			f_Enregistre_Selection();
			f_Action_Tout_Supprimer_Jours();
        }

        /// <summary>
        /// Removes the file of the current entry; a missing file or an empty path from an empty
        /// selection leaves nothing to delete.
        /// </summary>
        private void f_Suppression_Fichier_Jour()
        {
            string strNomFichier = f_getNomFichierCourant();

            if (System.IO.File.Exists(strNomFichier))
            {
                System.IO.File.Delete(strNomFichier);
            }
        }

        /// <summary>
        /// Writes the current list to the current entry's file. The header is updated from the
        /// combo and the year, and the days are rebuilt from the grid rows. The file content is the
        /// serialized _xmlClaCalendrier. Every row must carry non-null Id, group, select, date and
        /// label values for the casts to succeed.
        /// </summary>
        private void f_Creation_Fichier_Jour()
        {
            XmlDocument xml = f_Creation_Fichier_Vide();

            _xmlClaCalendrier.Entete.IntAnnee = _oAnneeCourante;
            _xmlClaCalendrier.Entete.StrDesignation = ((cboItem) cbo_Pays.SelectedItem).Affichage;
            _xmlClaCalendrier.Entete.StrPays = (string) ((cboItem) cbo_Pays.SelectedItem).Valeur;
            XmlNode xmlElement = f_Recherche_Noeud(xml, "Groups");
            foreach (int Key in _xmlClaCalendrier.get_Groupes().Keys)
            {
                f_Add_Group(xml, xmlElement, Key.ToString(), _xmlClaCalendrier.get_Groupes()[Key]);
            }
            xmlElement = f_Recherche_Noeud(xml, "Days");
            foreach (DataRow dr in _dtSource.Rows)
            {
                f_Add_Jour(xml, xmlElement, (int)dr[_colId.ColumnName], (string)dr[_colLibelle.ColumnName], (DateTime)dr[_colDate.ColumnName], (bool)dr[_colSelect.ColumnName], dr[_colId_Groupe.ColumnName].ToString());
            }
            // Clears the day list before refilling it from the table, so days deleted in the grid
            // do not survive in the written file.
            _xmlClaCalendrier.Liste_Jours.Clear();
            foreach (DataRow dr in _dtSource.Rows)
            {
                claXMLCalendrierJourFerie xmlJOur = new claXMLCalendrierJourFerie();
                xmlJOur.Id = (int)dr[_colId.ColumnName];
                xmlJOur.Id_Group = (int)dr[_colId_Groupe.ColumnName];
                xmlJOur.Checked = (bool)dr[_colSelect.ColumnName];
                xmlJOur.Date = (DateTime) dr[_colDate.ColumnName];
                xmlJOur.Designation = (string) dr[_colLibelle.ColumnName];
                _xmlClaCalendrier.Add_Jour((int) dr[_colId.ColumnName], xmlJOur);
            }

            string nomFichier = f_getNomFichierCourant();
            f_Enregistre_Fichier(nomFichier, f_Serialiser_XML());

        }

        /// <summary>
        /// Maps the selected entry to its file path, dropping the year prefix of a customized key:
        /// "2024-FR" with 2024 in the box gives the FR file of 2024. Returns an empty string when
        /// nothing is selected.
        /// </summary>
        private string f_getNomFichierCourant()
        {
            if (cbo_Pays.SelectedItem != null)
            {
                if (((string)((cboItem) cbo_Pays.SelectedItem).Valeur).Contains("-"))
                {
                    return f_getNomFichier(((string)((cboItem) cbo_Pays.SelectedItem).Valeur).Split('-')[1], int.Parse(txt_Annee.Text));
                }               

                return f_getNomFichier(((string) ((cboItem) cbo_Pays.SelectedItem).Valeur), int.Parse(txt_Annee.Text));
            }

            return string.Empty;
        }

        /// <summary>
        /// Example: year 2024 and code "FR" give
        /// StartupPath\Xml\Holidays\2024\Holidays_FR_2024.xml.
        /// </summary>
        private string f_getNomFichier(string p_strCodePays, int p_intAnnee)
        {
            // Builds the path only; the year folder is not created, so a write into a missing
            // folder fails and f_Enregistre_Fichier returns false.
            return Application.StartupPath + @"\Xml\Holidays\"  + p_intAnnee.ToString() + @"\Holidays_" + p_strCodePays + @"_" + p_intAnnee + @".xml";
        }

        /// <summary>
        /// Deletes any existing file and writes the data as new text. Any exception, such as a
        /// missing folder or a locked file, becomes a false return, which callers use to decide
        /// whether to confirm success.
        /// </summary>
        private bool f_Enregistre_Fichier(string p_strNomFichier, string p_sData)
        {
            try 
            {
                if (File.Exists(p_strNomFichier))
                {
                    File.Delete(p_strNomFichier);
                }

                StreamWriter sw = File.CreateText(p_strNomFichier);
                sw.Write(p_sData);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string both when the current entry's file is absent and when reading it
        /// throws.
        /// </summary>
        private string f_Lit_Fichier(string p_strNomFichier)
        {
            string strFichier = string.Empty;
            try
            {
                if (File.Exists(f_getNomFichierCourant()))
                {                    
                    StreamReader sr = File.OpenText(f_getNomFichierCourant());
                    strFichier = sr.ReadToEnd();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
            return strFichier;
        }

        /// <summary>
        /// Rows are cleared before the existence test, so a missing file leaves an empty grid.
        /// Otherwise the text is deserialized into _xmlClaCalendrier and then copied into the
        /// table.
        /// </summary>
        private void f_Chargement_Fichier_Jours(string p_sFichier)
        {
            _dtSource.Rows.Clear();

            if (File.Exists(p_sFichier) == false)
            {
                return;
            }

            StreamReader sr = File.OpenText(p_sFichier);
            string strXML = sr.ReadToEnd();
            sr.Close();

            // An empty file leaves _xmlClaCalendrier as it was; text that fails to deserialize
            // resets it to an empty calendar.
            XMLDeserialise(strXML);

            f_Chargement_Xml_Jours();
        }

        
        /// <summary>
        /// The registry key is the full "year-code" key of a customized entry. A missing or empty
        /// value leaves the fresh, empty calendar made by f_Changement_Selection_Pays, so the grid
        /// ends up with no days.
        /// </summary>
        private void f_Chargement_Registre_Jours(string p_cle)
        {
            XmlDocument xml = new XmlDocument();
            string strSerialise = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.PAYS_DEFINITIONS, p_cle));

            XMLDeserialise(strSerialise);

            f_Chargement_Xml_Jours();
        }

        /// <summary>
        /// Copies every day of _xmlClaCalendrier into the table, after making sure the three
        /// default groups exist when none were loaded. The group label comes from Liste_Groupes by
        /// the day's group id, so every day's group must be defined.
        /// </summary>
        private void f_Chargement_Xml_Jours()
        {
            if (_xmlClaCalendrier != null)
            {
                f_Charger_Groupes();
                foreach (claXMLCalendrierJourFerie Jour in _xmlClaCalendrier.Liste_Jours)
                {
                    DataRow dr = _dtSource.NewRow();
                    dr[_colId.ColumnName] = Jour.Id;                 
                    dr[_colLibelle.ColumnName] = Jour.Designation;
                    dr[_colDate.ColumnName] = Jour.Date;
                    dr[_colSelect.ColumnName] = Jour.Checked;                    
                    dr[_colId_Groupe.ColumnName] = Jour.Id_Group;
                    dr[_colGroupe.ColumnName] = _xmlClaCalendrier.Liste_Groupes[(int)dr[_colId_Groupe.ColumnName]].StrLibelle;

                    _dtSource.Rows.Add(dr);
                }                
            }

            // Puts the current cell on the Date column (index 2), because the Id column at index 0
            // is hidden, then selects the first row.
            if (gri_Liste.Rows.Count > 0)
            {
                gri_Liste.CurrentCell = gri_Liste.Rows[0].Cells[2];
                gri_Liste.RowSelectionAdd(0);
            }

        }

        /// <summary>
        /// Reads a holiday XmlDocument directly: the Description attributes, each Group (skipped
        /// when its Id does not parse), and each Day. Names are matched without regard to case. Day
        /// values go through int, DateTime and bool Parse, which throw on malformed text. A day's
        /// group must already be registered, so Groups must precede Days in the document.
        /// </summary>
        private void f_Chargement_Xml_Jours(XmlDocument p_Xml)
        {
            string strAttribute = string.Empty;
            string strValue = string.Empty;
            int intYear = 0;
            bool blnFin = false;

            foreach (XmlNode xml in p_Xml.ChildNodes)
            {
                if (string.Compare(xml.Name, "Holidays", true) == 0)
                {
                    foreach (XmlNode xml1 in xml.ChildNodes)
                    {
                        if (string.Compare(xml1.Name, "Description", true) == 0)
                        {
                            foreach (XmlNode xml2 in xml1.Attributes)
                            {
                                if (string.Compare(xml2.Name, "Country", true) == 0) strAttribute = xml2.InnerText;
                                if (string.Compare(xml2.Name, "Designation", true) == 0) strAttribute = xml2.InnerText;
                                // An unparsable Year stops reading the remaining Description
                                // attributes; the Groups and Days sections are still read.
                                if (string.Compare(xml2.Name, "Year", true) == 0 && int.TryParse(xml2.InnerText, out intYear) == false)
                                {
                                    blnFin = true;
                                    break;
                                }
                                if (blnFin) break;
                            }
                        }
                        else if (string.Compare(xml1.Name, "Groups", true) == 0)
                        {
                            foreach (XmlNode xml2 in xml1.ChildNodes)
                            {
                                int intKey = -1;
                                string strValeur = string.Empty;
                                if (string.Compare(xml2.Name, "Group", true) == 0)
                                {
                                    foreach (XmlAttribute xml3 in xml2.Attributes)
                                    {
                                        if (string.Compare(xml3.Name, "Id", true) == 0)
                                        {
                                            if (int.TryParse(xml3.InnerText, out intKey) == false) break;
                                        }
                                        if (string.Compare(xml3.Name, "Designation", true) == 0)
                                        {
                                            strValeur = xml3.InnerText;
                                        }
                                    }
                                    if (intKey != -1)
                                    {
                                        _xmlClaCalendrier.Add_Groupe(intKey, strValeur);
                                    }
                                }
                            }
                        }
                        else if (string.Compare(xml1.Name, "Days", true) == 0)
                        {
                            foreach (XmlNode xml2 in xml1.ChildNodes)
                            {
                                if (string.Compare(xml2.Name, "Day", true) == 0)
                                {
                                    DataRow dr = _dtSource.NewRow();
                                    foreach (XmlAttribute xml3 in xml2.Attributes)
                                    {
                                        if (string.Compare(xml3.Name, "Id", true) == 0)
                                        {
                                            dr[_colId.ColumnName] = int.Parse(xml3.InnerText);                                             
                                        }
                                        if (string.Compare(xml3.Name, "Designation", true) == 0) dr[_colLibelle.ColumnName] = xml3.InnerText;
                                        if (string.Compare(xml3.Name, "Date", true) == 0) dr[_colDate.ColumnName] = DateTime.Parse(xml3.InnerText);
                                        if (string.Compare(xml3.Name, "Checked", true) == 0) dr[_colSelect.ColumnName] = bool.Parse(xml3.InnerText);
                                        if (string.Compare(xml3.Name, "Group", true) == 0)
                                        {
                                            dr[_colId_Groupe.ColumnName] = int.Parse(xml3.InnerText);
                                            dr[_colGroupe.ColumnName] = _xmlClaCalendrier.Liste_Groupes[(int)dr[_colId_Groupe.ColumnName]].StrLibelle;
                                        }
                                    }

                                    _dtSource.Rows.Add(dr);
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Copies the screen state into _xmlClaCalendrier before serializing. The header comes from
        /// the selected country and the current year. Groups are rebuilt from the cbo_Groupe items,
        /// whose Valeur must be an int. Days are rebuilt from the table rows.
        /// </summary>
        private void f_Enregistre_Donnee_XML()
        {
            _xmlClaCalendrier.Entete.IntAnnee = _oAnneeCourante;
            _xmlClaCalendrier.Entete.StrDesignation = ((cboItem)cbo_Pays.SelectedItem).Affichage;
            _xmlClaCalendrier.Entete.StrPays = (string)((cboItem)cbo_Pays.SelectedItem).Valeur;
            _xmlClaCalendrier.Liste_Groupes.Clear();
            foreach (cboItem uneligne in cbo_Groupe.Items)
            {
                _xmlClaCalendrier.Add_Groupe((int)uneligne.Valeur, uneligne.Affichage);
            }

            _xmlClaCalendrier.Liste_Jours.Clear();
            foreach (DataRow dr in _dtSource.Rows)
            {
                claXMLCalendrierJourFerie xmlJour = new claXMLCalendrierJourFerie();
                xmlJour.Id = (int) dr[_colId.ColumnName];
                xmlJour.Id_Group = (int)dr[_colId_Groupe.ColumnName];
                xmlJour.Checked = (bool) dr[_colSelect.ColumnName];
                xmlJour.Date = (DateTime) dr[_colDate.ColumnName];                 
                xmlJour.Designation = (string) dr[_colLibelle.ColumnName];
                _xmlClaCalendrier.Add_Jour((int) dr[_colId.ColumnName], xmlJour);
            }
        }

        /// <summary>
        /// Saves the edited list into the registry under a "year-code" key. A plain entry gets the
        /// current year as prefix, so 2024 and "FR" give "2024-FR"; an already customized entry
        /// keeps its key. After the next combo refill, that key is what marks the entry as
        /// customized.
        /// </summary>
        private void f_Enregistre_Personnalisation()
        {
            string strName;
            if (!((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString().Contains("-"))
            {
                strName = _oAnneeCourante.ToString() + "-" + ((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString();
            }
            else
            {
                strName = ((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString();
            }

            f_Enregistre_Donnee_XML();
            string strSerialise = XMLSerialise();
            _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.PAYS_DEFINITIONS, strName, strSerialise);
        }

        /// <summary>
        /// After confirmation, blanks the stored definition instead of removing the key.
        /// f_Charger_Pays treats a value that is empty after Trim as not customized, so the entry
        /// returns to its plain key and its file-based list. The screen then leaves edit mode,
        /// refills the combo at the same index and reloads.
        /// </summary>
        private void f_Action_Supprimer_Personnalisation()
        {
            string strCle = ((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString();
            string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3191", "Voulez-vous supprimer cette liste personnalisée de jours fériés et restaurer la liste par défaut ?");
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            if (MessageBox.Show(strMessage, "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.PAYS_DEFINITIONS, strCle, string.Empty);
                _blnEnModification = false;
                Formulaire_Agencer();
                int idx = cbo_Pays.SelectedIndex;
                f_Charger_Pays();
                cbo_Pays.SelectedIndex = idx;
                f_Changement_Selection_Pays();
            }
        }

        /// <summary>
        /// Returns an empty string when serialization throws; export then writes an empty file.
        /// </summary>
        private string f_Serialiser_XML()
        {
            claXmlStream xmlEngine = new claXmlStream();
            string strData = string.Empty;

            try
            {
                strData = xmlEngine.Serialiser(_xmlClaCalendrier);
            }
            catch (Exception ex)
            {
            }
            return strData;
        }

        /// <summary>
        /// Deserializes into a fresh claXMLCalendrier passed by reference as object, then casts the
        /// result back.
        /// </summary>
        private claXMLCalendrier f_Derialiser_XML(string p_sData)
        {
            claXmlStream xmlEngine = new claXmlStream();
            object oJours = new claXMLCalendrier();
            xmlEngine.Deserialiser(p_sData, ref oJours);
            return (claXMLCalendrier)oJours;
        }

        /// <summary>
        /// Rewrites an existing holiday document in place. The Days section is always rebuilt from
        /// the table. The Description attributes and the Groups section are rewritten only when
        /// p_blnComplet is set. The country code is the part after '-', so a complete rewrite
        /// expects a customized "year-code" key.
        /// </summary>
        private void f_Enregistre_Xml_Jours(ref XmlDocument p_xml, bool p_blnComplet)
        {
            foreach (XmlNode xml in p_xml.ChildNodes)
            {
                if (string.Compare(xml.Name, "Description", true) == 0)
                {
                    if (p_blnComplet)
                    {
                        foreach (XmlNode xml2 in xml.Attributes)
                        {
                            if (string.Compare(xml2.Name, "Country", true) == 0)
                            {
                                string strCode = ((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString();
                                strCode = strCode.Split('-')[1];
                                xml2.InnerText = strCode;
                            }
                            if (string.Compare(xml2.Name, "Designation", true) == 0)
                            {
                                xml2.InnerText = ((cboItem)cbo_Pays.SelectedItem).Affichage;
                            }
                            if (string.Compare(xml2.Name, "Year", true) == 0)
                            {
                                xml2.InnerText = txt_Annee.Text;
                            }
                        }
                    }
                }
                else if (string.Compare(xml.Name, "Groups", true) == 0)
                {
                    if (p_blnComplet)
                    {
                        xml.RemoveAll();
                        foreach (int key in _xmlClaCalendrier.get_Groupes().Keys)
                        {
                            f_Add_Group(p_xml, xml, key.ToString(), _xmlClaCalendrier.get_Groupes()[key]);
                        }
                    }
                }
                else if (string.Compare(xml.Name, "Days", true) == 0)
                {
                    xml.RemoveAll();
                    foreach (DataRow dr in _dtSource.Rows)
                    {
                        f_Add_Jour(p_xml, xml, (int)dr[_colId.ColumnName], (string)dr[_colLibelle.ColumnName], (DateTime)dr[_colDate.ColumnName], (bool)dr[_colSelect.ColumnName], (string)dr[_colGroupe.ColumnName]);
                    }
                }
            }
        }

        /// <summary>
        /// Appends &lt;Group Id=".." Designation=".."/&gt; under the given node; Id is written as
        /// passed.
        /// </summary>
        private void f_Add_Group(XmlDocument p_xml, XmlNode p_xmlElement, string Id, string Libelle)
        {
            XmlNode xml = p_xml.CreateNode(XmlNodeType.Element, "Group", "");
            XmlNode xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Id", "");
            xml2.InnerText = Id;
            xml.Attributes.Append((XmlAttribute)xml2);
            xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Designation", "");
            xml2.InnerText = Libelle;
            xml.Attributes.Append((XmlAttribute)xml2);
            p_xmlElement.AppendChild(xml);
        }

        /// <summary>
        /// Appends one Day element with Id, Designation, ISO date, Checked and Group attributes.
        /// Checked is bool.ToString ("True"/"False"), which bool.Parse reads back when the document
        /// is loaded.
        /// </summary>
        private void f_Add_Jour(XmlDocument p_xml, XmlNode p_xmlElement, int p_Name, string p_Libelle, DateTime p_Date, bool p_Check, string p_Group)
        {
            XmlNode xml = p_xml.CreateNode(XmlNodeType.Element, "Day", "");
            XmlNode xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Id", "");
            xml2.InnerText = p_Name.ToString();
            xml.Attributes.Append((XmlAttribute)xml2);
            xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Designation", "");
            xml2.InnerText = p_Libelle;
            xml.Attributes.Append((XmlAttribute)xml2);
            xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Date", "");
            xml2.InnerText = DateTimeTools.DateTimeToISO(p_Date);
            xml.Attributes.Append((XmlAttribute)xml2);
            xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Checked", "");
            xml2.InnerText = p_Check.ToString();
            xml.Attributes.Append((XmlAttribute)xml2);
            xml2 = p_xml.CreateNode(XmlNodeType.Attribute, "Group", "");
            xml2.InnerText = p_Group;
            xml.Attributes.Append((XmlAttribute)xml2);
            p_xmlElement.AppendChild(xml);
        }

        
        /// <summary>
        /// Creates the table and binds it to the grid. Ids are filled in by tablenewRow, and only
        /// the Select toggle is editable in place. The grid is sorted by date, so its row indexes
        /// differ from table order; deletion therefore goes from grid row to Id to table row.
        /// </summary>
        private void f_Configurer_Grille()
        {
            _dtSource = new DataTable("Jours");
            _colId = _dtSource.Columns.Add("Id", typeof(int));
            _colSelect = _dtSource.Columns.Add("Select", typeof(bool));
            _colDate = _dtSource.Columns.Add("Date", typeof(DateTime));
            _colLibelle = _dtSource.Columns.Add("Libelle", typeof(string));
            _colId_Groupe = _dtSource.Columns.Add("Id_Groupe", typeof(int));
            _colGroupe = _dtSource.Columns.Add("Groupe", typeof(string));

            _dtSource.TableNewRow += new DataTableNewRowEventHandler(tablenewRow);
            gri_Liste.Datasource = _dtSource;
            gri_Liste.DataMember = "Jours";
            gri_Liste.RowHeadersVisible = false;
            gri_Liste.ReadOnly = false;
            VSDataGridViewColumn uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3038", "Id"), _colId.ColumnName, eTextBoxColumnType.Integer, 60, false);
            uncolumn.Selectable = false;
            uncolumn.Visible = false;
            uncolumn.ReadOnly = false;
            // Select is a toggle column that edits on selection, so one click flips the tick.
            uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3039", "Sél."), _colSelect.ColumnName, eTextBoxColumnType.Boolean, eDataGridViewTypeSaisie.Bascule, 30, false);
            uncolumn.EditOnSelect = true;
            uncolumn.Bascule = true;
            uncolumn.ReadOnly = false;
            uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0932", "Date"), _colDate.ColumnName, eTextBoxColumnType.Date, eDataGridViewTypeSaisie.Standard, 110, true);
            gri_Liste.Sort(uncolumn, System.ComponentModel.ListSortDirection.Ascending);
            // The label column fills the remaining width and cannot be edited in the grid; labels
            // change only through the detail dialog.
            uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), _colLibelle.ColumnName, eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 100, true);
            uncolumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            uncolumn.ReadOnly = true;
            uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3041", "Id Groupe"), _colId_Groupe.ColumnName, eTextBoxColumnType.Integer, eDataGridViewTypeSaisie.Standard, 70, true);
            uncolumn.Visible = false;
            uncolumn = gri_Liste.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#3042", "Groupe"), _colGroupe.ColumnName, eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 70, true);
            // AddColumn names a column by its caption; this screen reads the cells by the field they show.
            foreach (VSDataGridViewColumn w_Colonne in gri_Liste.Columns)
                w_Colonne.Name = w_Colonne.DataPropertyName;
            gri_Liste.AllowGridManageCopyPasteCut = true;            
        }

        private void f_Charger_Grille()
        {
        }

        /// <summary>
        /// Adds the default groups 0, 1 and 2 only when the definition has none;
        /// gri_Liste_CellFormating colours rows by these same ids.
        /// </summary>
        private void f_Charger_Groupes()
        {
            if (_xmlClaCalendrier.Liste_Groupes.Count == 0)
            {
                _xmlClaCalendrier.Add_Groupe(0, _oBag.Local.GetText(Asy.Id_Res, "_#3029", "Officiel"));
                _xmlClaCalendrier.Add_Groupe(1, _oBag.Local.GetText(Asy.Id_Res, "_#3030", "Partiel"));
                _xmlClaCalendrier.Add_Groupe(2, _oBag.Local.GetText(Asy.Id_Res, "_#3190", "Non officiel"));
            }
        }

        /// <summary>
        /// Rebuilds the country list for the year in the text box. Each enum value becomes one item
        /// whose key is its default code. When the registry holds a non-blank definition for
        /// "year-code", the key becomes "year-code" and the label gets the customized suffix; for
        /// example, 2024 with a stored FR list gives key "2024-FR". A final custom-country item
        /// follows the same rule.
        /// </summary>
        private void f_Charger_Pays()
        {
            cbo_Pays.Items.Clear();

            int intTypePays;
            string strLabelPays;
            string strKeyPays;
					
            foreach (int intTypePaysTemp in Enum.GetValues(typeof(Pays_Jours_Feries)))
            {
                intTypePays = intTypePaysTemp;
                strLabelPays = claEnumAcces.GetDescription((Pays_Jours_Feries)intTypePays);
                strKeyPays = claEnumAcces.GetTypeValeurDefaut((Pays_Jours_Feries)intTypePays).Value.ToString();
                if ((Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.PAYS_DEFINITIONS, txt_Annee.Text + "-" + strKeyPays ))).Trim().Length > 0)
                {
                    cbo_Pays.Items.Add(new cboItem(strLabelPays + _oBag.Local.GetText(Asy.Id_Res, "_#3043", " (Personnalisé)"), txt_Annee.Text + "-" + strKeyPays));
                }
                else
                {
                    cbo_Pays.Items.Add(new cboItem(strLabelPays, strKeyPays));
                }
            }            

            if ((Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.PAYS_DEFINITIONS, txt_Annee.Text + "-" + "CUSTOM"))).Trim().Length > 0)
            {
                cbo_Pays.Items.Add(new cboItem(_oBag.Local.GetText(Asy.Id_Res, "_#3044", "Autre pays") + _oBag.Local.GetText(Asy.Id_Res, "_#3043", " (Personnalisé)"), txt_Annee.Text + "-CUSTOM"));
            }
            else 
            {
                cbo_Pays.Items.Add(new cboItem(_oBag.Local.GetText(Asy.Id_Res, "_#3044", "Autre pays"), "CUSTOM"));
            }

            // Preselects the last chosen country, or the UI language with "EN" mapped to "GB";
            // either a plain key or its year-prefixed form matches.
            string cult = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.CHARGEMENT, "pays_selectionner"));
            if (string.IsNullOrEmpty(cult))
            {
                cult = _oBag.Local.Language;
            }
            if (string.Compare(cult.ToUpper(), "EN", true) == 0) cult = "GB";

            for (int cpt = 0; cpt <= cbo_Pays.Items.Count - 1; cpt++)
            {
                if (((string)((cboItem)cbo_Pays.Items[cpt] ).Valeur).ToString() == cult || ((string)((cboItem) cbo_Pays.Items[cpt]).Valeur).ToString() == txt_Annee.Text + "-" + cult)
                {
                    // Setting SelectedIndex raises cbo_Pays_SelectedIndexChanged and so a reload,
                    // unless the caller has set _blnActionEnCours.
                    cbo_Pays.SelectedIndex = cpt;
                    break;
                }
            }
        }

        private claAppGestionFeriesAnneePays _claFerie;

        private XmlDocument _xmlDoc;

		/// <summary>
		/// True while the day list is being customized; read by Formulaire_Agencer and by the grid
		/// edit, delete and double-click paths.
		/// </summary>
		private bool _blnEnModification;

        /// <summary>
        /// Keeps "all calendars" in step with the tree. Unchecking any node clears it. Checking a
        /// node sets it once every top-level node is checked. The guard stops the check box handler
        /// from re-forcing every node while this handler changes the box.
        /// </summary>
        private void trv_List_AfterCheck(object sender, TreeViewEventArgs e)
        {
            bool blnToutSelectionne = true;

            if (_blnActionEnCours) return;
            _blnActionEnCours = true;
            if (!trv_List.IsNodeChecked(e.Node))
            {
                if (chk_ToutesMachines.Checked == true)
                {
                    chk_ToutesMachines.Checked = false;
                }
            }
            else
            {
                foreach (TreeNode tvnNode in trv_List.Nodes)
                {                    
                    if (!trv_List.IsNodeChecked(tvnNode))
                    {
                        blnToutSelectionne = false;
                        break;
                    }
                }
                if (blnToutSelectionne == true)
                {
                    chk_ToutesMachines.Checked = true;
                }
            }
            _blnActionEnCours = false;
        }

        /// <summary>
        /// Ticks or unticks every resource node. It is skipped when the change comes from
        /// trv_List_AfterCheck, so a single uncheck is not spread to the whole tree.
        /// </summary>
        private void chk_ToutesMachines_CheckedChanged(object sender, EventArgs e)
        {
            if (!_blnActionEnCours)
            {
                if (chk_ToutesMachines.Checked)
                {
                    f_Force_Selection_Machines();
                }
                else
                {
                    f_Force_Selection_Machines(false);
                }
            }
        }

        private List<string> _lstMachineSelectionnee = new List<string>();

        private bool _blnToutSelectionner;

        /// <summary>
        /// Snapshots which resources the next action will touch. With "all calendars" ticked, every
        /// resource is included even if its node is unchecked.
        /// </summary>
        private void f_Enregistre_Selection()
        {
            _lstMachineSelectionnee.Clear();
            _blnToutSelectionner = chk_ToutesMachines.Checked;
            f_ParcoursNode();
        }

        /// <summary>
        /// Only second-level nodes carrying a resource code in Tag are considered; group nodes have
        /// a null Tag and are skipped.
        /// </summary>
        private void f_ParcoursNode()
        {
            foreach (TreeNode oNode in trv_List.Nodes)
            {
                foreach (TreeNode oNodeChils in oNode.Nodes)
                {
                    if (oNodeChils.Tag != null)
                    {
                        if (trv_List.IsNodeChecked(oNodeChils) | _blnToutSelectionner)
                        {
                            _lstMachineSelectionnee.Add((string)oNodeChils.Tag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True checks and false unchecks every resource node; group nodes are left for the tree
        /// control to handle.
        /// </summary>
        private void f_Force_Selection_Machines(bool p_blnForce = true)
        {
            foreach (TreeNode oNode in trv_List.Nodes)
            {
                foreach (TreeNode oNodeChils in oNode.Nodes)
                {
                    if (oNodeChils.Tag != null)
                    {
                        if (p_blnForce) 
                        {
                            trv_List.CheckNode(oNodeChils);
                        }
                        else
                        {
                            trv_List.UncheckNode(oNodeChils);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills the tree with one node per resource group and, under each, one node per resource.
        /// Both are ordered by the ORDRE column. The resource label is "LIB   [COD]" and the code
        /// is kept in Tag for f_ParcoursNode. All nodes start checked.
        /// </summary>
        private void Remplit_TreeView_Machine()
        {
             trv_List.Nodes.Clear();

            dsRessource0.GROUPE_RESSOURCERow drGroupe;
            dsRessource0.RESSOURCERow drRessource;

            TreeNode nodGroupe;
            TreeNode nodRessource;
            foreach (DataRow dr in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
            {
                drGroupe = (dsRessource0.GROUPE_RESSOURCERow)dr;
                nodGroupe = new TreeNode(drGroupe.LIB_GROUPE_RESSOURCE);
				nodGroupe.Tag = null;
				nodGroupe.Checked = true;
                trv_List.Nodes.Add(nodGroupe);

                // The group code is quoted through SqlTools.PrepareString before it is put into
                // the Select filter.
                foreach (DataRow drRes in _oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(drGroupe.COD_GROUPE_RESSOURCE, true), _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    drRessource = (dsRessource0.RESSOURCERow)drRes;
                    nodRessource = new TreeNode(drRessource.LIB_RESSOURCE + "   [" + drRessource.COD_RESSOURCE + "]");
					nodRessource.Tag = drRessource.COD_RESSOURCE;
					nodRessource.Checked = true;
                    nodGroupe.Nodes.Add(nodRessource);
                }
            }
        }

        /// <summary>
        /// Computes Easter Sunday arithmetically, with f encoding month times 31 plus day minus 1.
        /// For 2024: a=10, b=20, c=24, d=4, e=5, f=123, so month 123/31=3 and day 123%31+1=31,
        /// giving 31 March 2024.
        /// </summary>
        private DateTime f_Calcul_Paques(int annee)
        {
            int mois = 0;
            int jour = 0;
            int a = (annee % 19);
            int b = (annee / 100);
            int c = (annee % 100);
            int d = ((19 * a + b - (b / 4) - (((b - (b + 8) / 25) + 1) / 3) + 15) % 30);
            int e = (32 + 2 * (b % 4 + c / 4) - d - (c % 4)) % 7;
            int f = d + e - (7 * ((a + 11 * d + 22 * e) / 451)) + 114;

            mois = f / 31;
            jour = f % 31 + 1;
            return new DateTime(annee, mois, jour);
        }

        /// <summary>
        /// Marks each ticked date as a holiday in the calendar of each snapshotted resource, which
        /// means resources × ticked rows calls to set_Ferie. Any call raises the refresh flag.
        /// </summary>
        private void f_Action_Ajouter_Jours()
        {
            string strRessource;
            DateTime dtJour;
            foreach (string res in _lstMachineSelectionnee)
            {
                foreach (DataRow dr in _dtSource.Rows)
                {
                    if ((bool)dr[_colSelect.ColumnName])
                    {
                        strRessource = res;
                        dtJour = (DateTime)dr[_colDate.ColumnName];
                        _oCtrlCalendrier.set_Ferie(_oCtrlCalendrier.get_Calendrier_Ressource(strRessource), dtJour , true);
                        _blnActualisePlanning = true;
                    }
                }
            }
            MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The mirror of adding, behind a confirmation: each ticked date is unmarked in every
        /// snapshotted resource's calendar.
        /// </summary>
        private void f_Action_Supprimer_Jours()
        {
            DialogResult diag = MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3154", "Etes-vous sûr de vouloir supprimer ces jours fériés pour les calendriers sélectionnés ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (diag == DialogResult.Yes)
            {
                string strRessource;
                DateTime dtJour;
                foreach (string res in _lstMachineSelectionnee)
                {
                    foreach (DataRow dr in _dtSource.Rows)
                    {
                        if ((bool)dr[_colSelect.ColumnName])
                        {
                            strRessource = res;
                            dtJour = (DateTime)dr[_colDate.ColumnName];
                            _oCtrlCalendrier.set_Ferie(_oCtrlCalendrier.get_Calendrier_Ressource(strRessource), dtJour, false);
                            _blnActualisePlanning = true;
                        }
                    }
                }
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Walks every day of the current year, from 1 January up to but excluding 1 January of the
        /// next year (366 days for 2024). It clears a day only when its type code is JT_FERIE,
        /// compared without regard to case. Ticked rows play no part here.
        /// </summary>
        private void f_Action_Tout_Supprimer_Jours()
        {
            DateTime dtFin = new DateTime(_oAnneeCourante + 1, 1, 1);
            DateTime dtJour = new DateTime(_oAnneeCourante, 1, 1);

            DialogResult diag = MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3155", "Etes-vous sûr de vouloir supprimer tous les jours fériés pour les calendriers sélectionnés ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (diag == DialogResult.Yes)
            {
                while (dtJour < dtFin)
                {
                    foreach (string strRessource in _lstMachineSelectionnee)
                    {
                        string strCode = _oCtrlCalendrier.get_Calendrier_Ressource(strRessource);
                        string strCodeType = string.Empty;
                        string sHoraire = "";
                        string sModeFermeture = "";
                        _oCtrlCalendrier.get_Jour_Calendrier(strCode, dtJour, ref strCodeType, ref sHoraire, ref sModeFermeture);
                        if (string.Compare(strCodeType, "JT_FERIE", true) == 0)
                        {
                            _oCtrlCalendrier.set_Ferie(strCode, dtJour ,false);
                            _blnActualisePlanning = true;
                        }
                    }
                    dtJour = dtJour.AddDays(1);
                }
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// After confirmation, writes the current list to the entry's file and refills the country
        /// combo.
        /// </summary>
        private void f_Action_Ajouter_Fichier()
        {
            string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3981", "Confirmez-vous la création du fichier de définition des jours pour le pays < %1 > ?", ((cboItem) cbo_Pays.SelectedItem).Affichage);
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            if (MessageBox.Show(this, strMessage , "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                f_Creation_Fichier_Jour();
                f_Charger_Pays();
            }
        }

        /// <summary>
        /// After confirmation, rewrites the current entry's file from the grid.
        /// </summary>
        private void f_Action_Modifier_Fichier()
        {
            string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3982", "Confirmez-vous la Modification du fichier de définition des jours pour le pays < %1 > ?", ((cboItem) cbo_Pays.SelectedItem).Affichage);
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            if (MessageBox.Show(this, strMessage, "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                f_Creation_Fichier_Jour();
            }
        }

        /// <summary>
        /// After confirmation, deletes the current entry's file and refills the country combo.
        /// </summary>
        private void f_Action_Supprimer_Fichier()
        {
            string strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3982", "Confirmez-vous la Modification du fichier de définition des jours pour le pays < %1 > ?", ((cboItem) cbo_Pays.SelectedItem).Affichage );
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            if (MessageBox.Show(this, strMessage, "DirectPlanning : " + strTitre , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                f_Suppression_Fichier_Jour();
                f_Charger_Pays();
            }
        }

        /// <summary>
        /// Deletes the selected grid rows from the table, only in edit mode and after confirmation.
        /// The singular or plural message follows the selection count. Grid indexes are processed
        /// from highest to lowest and each is mapped to its table row by Id, because the grid is
        /// sorted by date. Rows added and never accepted are removed outright by Delete.
        /// </summary>
        private void f_Action_Supprimer_Jour_Liste()
        {
            if (!_blnEnModification)
            {
                return;
            }
            if (gri_Liste.CurrentSelectionRows == null) return;

            string strNbLigne;
            if (gri_Liste.CurrentSelectionRows.Count == 1)
            {
                strNbLigne = _oBag.Local.GetText(Asy.Id_Res, "_#3192", "Confirmez-vous la suppression du jour férié sélectionné ?");
            }
            else
            {
                strNbLigne = _oBag.Local.GetText(Asy.Id_Res, "_#3202", "Confirmez-vous la suppression des jours fériés sélectionnés ?");
            }
            string strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#1411", "Confirmation");
            if (MessageBox.Show(this, strNbLigne, "DirectPlanning : " + strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                List<int> intLigne = new List<int>();
                intLigne.AddRange(gri_Liste.CurrentSelectionRows.Values);
                intLigne.Sort();
                intLigne.Reverse();
                foreach (int IntLigneDel in intLigne)
                {
                    if (gri_Liste.RowCount > IntLigneDel)
                    {
                        if ((DataRowView)gri_Liste.Rows[IntLigneDel].DataBoundItem != null)
                        {
                            int intId = (int)((DataRowView)gri_Liste.Rows[IntLigneDel].DataBoundItem)[_colId.ColumnName];
                            DataRow[] dr = _dtSource.Select(_colId.ColumnName + " = " + intId);
                            if (dr != null && dr.Length == 1)
                            {
                                dr[0].Delete();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the detail dialog with the current groups and year. On OK it adds a row whose Id
        /// comes from tablenewRow and whose group label comes from Liste_Groupes. It then selects
        /// every grid row with the same date and label, which the sort may have moved.
        /// </summary>
        private void f_Action_Ajouter_Jour_Liste()
        {
            frm_DetailJourFerie detailjourFerie = new frm_DetailJourFerie(_oBag, _oPlanning);
            detailjourFerie.Liste_Groupe = _xmlClaCalendrier.get_Groupes();
            detailjourFerie.Formulaire_Configurer(eModeSaisie.Ajout, _oAnneeCourante);
            if (detailjourFerie.ShowDialog(this) == DialogResult.OK)
            {
                DataRow dr = _dtSource.NewRow();
                dr[_colLibelle.ColumnName] = detailjourFerie.Libelle;
                dr[_colId_Groupe.ColumnName] = detailjourFerie.Groupe;
                dr[_colGroupe.ColumnName] = _xmlClaCalendrier.Liste_Groupes[detailjourFerie.Groupe].StrLibelle;
                dr[_colDate.ColumnName] = detailjourFerie.Date;
                dr[_colSelect.ColumnName] = detailjourFerie.Checked;
                _dtSource.Rows.Add(dr);
                gri_Liste.Focus();

                foreach (DataGridViewRow row in gri_Liste.Rows)
                {
                    if ((DateTime)row.Cells[_colDate.ColumnName].Value == (DateTime)dr[_colDate.ColumnName] && (string)row.Cells[_colLibelle.ColumnName].Value == (string)dr[_colLibelle.ColumnName])
                    {
                        gri_Liste.RowSelectionChange(row.Index);
                    }
                }
                gri_Liste.Refresh();
            }
            detailjourFerie.Dispose();
            detailjourFerie = null;
        }

        /// <summary>
        /// Edits the first selected row in place through the detail dialog, refreshing the group
        /// label from the chosen group id. Whether or not the dialog is confirmed, the current row
        /// is reselected. Nothing happens without a selection.
        /// </summary>
        private void f_Action_Modifier_Jour_Liste()
        {
            frm_DetailJourFerie detailjourFerie = new frm_DetailJourFerie(_oBag, _oPlanning);
            this.SuspendLayout();

            if (gri_Liste.SelectedRows != null && gri_Liste.SelectedRows.Count > 0)
            {
                detailjourFerie.Liste_Groupe = _xmlClaCalendrier.get_Groupes();

                DataRow dr = ((DataRowView)gri_Liste.SelectedRows[0].DataBoundItem).Row;
                detailjourFerie.Libelle = (string)dr[_colLibelle.ColumnName];
                detailjourFerie.Groupe = (int)dr[_colId_Groupe.ColumnName];
                detailjourFerie.Date = (DateTime)dr[_colDate.ColumnName];
                detailjourFerie.Checked = (bool)dr[_colSelect.ColumnName];
                detailjourFerie.Formulaire_Configurer(eModeSaisie.Modification, _oAnneeCourante);

                if (detailjourFerie.ShowDialog(this) == DialogResult.OK)
                {
                    dr[_colLibelle.ColumnName] = detailjourFerie.Libelle;
                    dr[_colId_Groupe.ColumnName] = detailjourFerie.Groupe;
                    dr[_colGroupe.ColumnName] = _xmlClaCalendrier.Liste_Groupes[detailjourFerie.Groupe].StrLibelle;
                    dr[_colDate.ColumnName] = detailjourFerie.Date;
                    dr[_colSelect.ColumnName] = detailjourFerie.Checked;
                }
                gri_Liste.RefreshEdit();
                gri_Liste.Focus();
                int lastindex = gri_Liste.CurrentRow.Index;
                gri_Liste.ClearSelection();
                gri_Liste.RowSelectionAdd(lastindex);
                gri_Liste.Refresh();
            }
            this.ResumeLayout(true);
            detailjourFerie.Dispose();
            detailjourFerie = null;
        }

        /// <summary>
        /// The one place the day list is loaded. It starts from a fresh calendar and an empty
        /// table. A customized key is loaded from the registry, and the bare code is saved as the
        /// last country: "2024-FR" with 2024 in the box stores "FR". A plain key is loaded from its
        /// file and stored as is. While _blnActionEnCours is set, the table stays empty and only
        /// the default groups are added.
        /// </summary>
        private void f_Changement_Selection_Pays()
        {

            string entree = string.Empty;
            string fichier = f_getNomFichierCourant();
            _xmlClaCalendrier = new claXMLCalendrier();
            _dtSource.Rows.Clear();

            if ((cboItem) cbo_Pays.SelectedItem != null )
            {
                if (!_blnActionEnCours)
                {
                    if (((string)((cboItem) cbo_Pays.SelectedItem).Valeur).Contains("-"))
                    {
                        f_Chargement_Registre_Jours(((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString());
                        _oPlanning.SysRegistre.f_Set_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.CHARGEMENT, "pays_selectionner", ((string)((cboItem)cbo_Pays.SelectedItem).Valeur).ToString().Replace(txt_Annee.Text + "-", string.Empty), false);
                        btn_Supprimer_Liste.Visible = true;
                        btn_Enregistrer.Visible = true;
                    }
                    else
                    {
                        f_Chargement_Fichier_Jours(fichier);
                        btn_Supprimer_Liste.Visible = false;
                        _oPlanning.SysRegistre.f_Set_Valeur_Registre(eChapitreSysRegistre.ID_APPLI, eSousChapitreSysRegistre_Jours_Feries.CHARGEMENT, "pays_selectionner", ((string)((cboItem)cbo_Pays.SelectedItem).Valeur).ToString(), false);
                    }
                }
                // Runs even when loading was skipped, so the definition always has groups before a
                // day is added.
                f_Charger_Groupes();
            }
            btn_AddFichier.Visible = false;
            btn_ModFichier.Visible = true;
            btn_SupFichier.Visible = true;
            btn_AddGroupe.Visible = false;
            btn_ModGroupe.Visible = false;
            btn_SupGroup.Visible = false;
            cbo_Groupe.Visible = false;
            lbl_Fichier.Visible = false;
        }

        /// <summary>
        /// Steps the year up by one and reloads the combo and the list for it.
        /// </summary>
        private void btn_Annee_Suiv_Click(object sender, EventArgs e)
        {
            txt_Annee.Text = (int.Parse(txt_Annee.Text) + 1).ToString();
            f_Visualiser_Annee(int.Parse(txt_Annee.Text));
            f_Changement_Selection_Pays();
        }

        #region manipulation fichier xml
        /// <summary>
        /// Empty input leaves _xmlClaCalendrier untouched. A deserialization error replaces it with
        /// an empty calendar, so the grid shows no days rather than a partial list.
        /// </summary>
        private void XMLDeserialise(string p_strSerialisation)
        {
            claXmlStream xmlEngine = new claXmlStream();
            if (p_strSerialisation.Length > 0)
            {
                try
                {
                    object oCalendrier = _xmlClaCalendrier;
                    xmlEngine.Deserialiser(p_strSerialisation, ref oCalendrier);
                    _xmlClaCalendrier = (claXMLCalendrier)oCalendrier;
                }
                catch (Exception ex)
                {
                    _xmlClaCalendrier = new claXMLCalendrier();
                }
            }
        }

        /// <summary>
        /// An error gives an empty string; saved to the registry, that reads back as "not
        /// customized" in f_Charger_Pays.
        /// </summary>
        private string XMLSerialise()
        {
            claXmlStream xmlEngine = new claXmlStream();
            try
            {
                return xmlEngine.Serialiser(_xmlClaCalendrier);
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }
        #endregion

        #region Methodes pour gestion des fichiers XML tempo
         
        /// <summary>
        /// Writes a fixed list of eleven French holidays for the given year, all in group 0 and
        /// ticked. The movable dates derive from Easter: Monday +1, Ascension +39, Pentecost Monday
        /// +50. For 2024 (Easter 31 March) these are 1 April, 9 May and 20 May. The year folder is
        /// created before Holidays_French.xml is saved.
        /// </summary>
        private void f_Creation_FichierJour_Francais(int p_intAnnee)
        {
            XmlDocument xml;
            XmlNode xmlChild;
            XmlNode xmlElement;
            XmlNode xmlAttribut;
            DateTime dtPaques = f_Calcul_Paques(p_intAnnee);
            xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            // Création de l'élément racine    
            xmlChild = xml.CreateNode(XmlNodeType.Element, "Holidays", "");
            xml.AppendChild(xmlChild);                    
            XmlNode xml3 = xml.CreateNode(XmlNodeType.Element, "Declarations", "");
            xmlChild.AppendChild(xml3);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Country","");
            xmlAttribut.InnerText = "France";
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Designation", "");
            xmlAttribut.InnerText = "Jours fériés français";
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Year", "");
            xmlAttribut.InnerText = p_intAnnee.ToString();
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);

            xmlElement = xml.CreateNode(XmlNodeType.Element, "Groups", "");
            xmlChild.AppendChild(xmlElement);

            xmlElement = xml.CreateNode(XmlNodeType.Element, "Days", "");
            xmlChild.AppendChild(xmlElement);
            f_Add_Jour(xml, xmlElement, 1, "Le Jour de l'an", new DateTime(p_intAnnee, 1, 1), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 2, "Le lundi de Pâques", dtPaques.AddDays(1), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 3, "La fête du Travail", new DateTime(p_intAnnee, 5, 1), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 4, "Fête de la Victoire 1945", new DateTime(p_intAnnee, 5, 8), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 5, "L'Ascension", dtPaques.AddDays(39), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 6, "Le lundi de Pentecôte", dtPaques.AddDays(50), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 7, "La fête nationale", new DateTime(p_intAnnee, 7, 14), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 8, "L'Assomption", new DateTime(p_intAnnee, 8, 15), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 9, "La Toussaint", new DateTime(p_intAnnee, 11, 1), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 10, "L'Armistice 1918", new DateTime(p_intAnnee, 11, 11), true, 0.ToString());
            f_Add_Jour(xml, xmlElement, 11, "Noël", new DateTime(p_intAnnee, 12, 25), true, 0.ToString());

            // création du répertoire
            System.IO.Directory.CreateDirectory(Application.StartupPath + @"\Xml\Holidays\" + p_intAnnee.ToString());
            //  enregistrement du fichier
            xml.Save(Application.StartupPath + @"\Xml\Holidays\" + p_intAnnee.ToString() + @"\Holidays_French.xml");
        }

        private void cbo_Jours_Langues_RightButtonClick(object sender, EventArgs e)
        {
			f_Action_Modifier_Fichier();
		}

        #endregion
		
		#region Control AccessDef

		/// <summary>
		/// Enters edit mode; the list on screen becomes the working copy until Enregistrer or
		/// Annuler.
		/// </summary>
		private void tsb_Personaliser_Click(object sender, EventArgs e)
		{
			_blnEnModification = true;
			Formulaire_Agencer();
		}

		/// <summary>
		/// Same path as the Delete key and the context menu entry, including the edit-mode check
		/// and the confirmation.
		/// </summary>
		private void tsb_Supprimer_Click(object sender, EventArgs e)
		{
			f_Action_Supprimer_Jour_Liste();
		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			f_Action_Annuler();
		}

		/// <summary>
		/// Discards unsaved edits. The current entry's file is reloaded, edit mode is left, and
		/// then f_Changement_Selection_Pays reloads again from the registry or the file, so the
		/// grid shows the stored list. Layout is suspended until all steps are done.
		/// </summary>
		private void f_Action_Annuler()
		{
			base.SuspendLayout();
			_dtSource.Rows.Clear();
			f_Chargement_Fichier_Jours(f_getNomFichierCourant());
			_blnEnModification = false;
			Formulaire_Agencer();
			f_Changement_Selection_Pays();
			base.ResumeLayout(true);
		}

		/// <summary>
		/// Saves the list to the registry and leaves edit mode. The combo is refilled so the entry
		/// picks up its "year-code" key and customized label, and the saved list is reloaded. The
		/// index is restored because item positions do not change between refills.
		/// </summary>
		private void btn_Enregistrer_Click(object sender, EventArgs e)
		{
			f_Enregistre_Personnalisation();
			_blnEnModification = false;
			Formulaire_Agencer();
			int idx = cbo_Pays.SelectedIndex;
			f_Charger_Pays();
			cbo_Pays.SelectedIndex = idx;
			f_Changement_Selection_Pays();
		}

		/// <summary>
		/// Same dialog path as the context menu's Nouveau entry.
		/// </summary>
		private void tsb_Ajouter_Click(object sender, EventArgs e)
		{
			f_Action_Ajouter_Jour_Liste();
		}

		private void tsb_Modifier_Click(object sender, EventArgs e)
		{
			f_Action_Modifier_Jour_Liste();
		}

		/// <summary>
		/// Only shown for customized entries, per Formulaire_Agencer and
		/// f_Changement_Selection_Pays.
		/// </summary>
		private void btn_Supprimer_Liste_Click(object sender, EventArgs e)
		{
			f_Action_Supprimer_Personnalisation();
		}
		
		#endregion

		/// <summary>
		/// Goes through f_Action_Annuler first, so unsaved list edits are dropped before the form
		/// closes; calendar changes already applied stay applied.
		/// </summary>
		private void btn_Fermer_Click(object sender, EventArgs e)
		{
			f_Action_Annuler();
			Close();
		}

		/// <summary>
		/// Colours rows by group id: 0 light yellow, 1 light blue, 2 white. Other ids and DBNull
		/// keep the default style.
		/// </summary>
		private void gri_Liste_CellFormating(object sender, VSDataGridViewCellFormatEventArg e)
		{
			if (e!= null && e.RowIndex >= 0)
			{
				if (gri_Liste.Rows[e.RowIndex].Cells[_colId_Groupe.ColumnName].Value is DBNull == false)
				{
					switch (int.Parse(gri_Liste.Rows[e.RowIndex].Cells[_colId_Groupe.ColumnName].Value.ToString()))
					{
						case 0:
							e.CellStyle.BackColor = Color.FromArgb(255, 255, 186);
							break;
						case 1:
							e.CellStyle.BackColor = Color.FromArgb(214, 228, 244);
							break;
						case 2:
							e.CellStyle.BackColor = Color.White;
							break;
					}
				}				
			}
		}

		/// <summary>
		/// Rebuilds the menu on every opening. Scanning the selected rows decides which entries
		/// appear: Cocher when any row is unticked and Décocher when any is ticked, so a mix shows
		/// both. New, Modify and Delete appear only on a row in edit mode, with Modify enabled for
		/// exactly one selected row.
		/// </summary>
		private void gri_Liste_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
		{
			bool blnCoche = false;
			bool blnDecoche = false;
			e.ContextMenu.Items.Clear();

			if (gri_Liste.CurrentSelectionRows != null)
			{
				foreach(int ligne in gri_Liste.CurrentSelectionRows.Values)
				{
					if ((bool)gri_Liste.Rows[ligne].Cells[_colSelect.ColumnName].Value)
					{
						blnDecoche = true;
					}
					else
					{
						blnCoche = true;
					}
				}
			}

			if (e.RowIndex >= 0 & _blnEnModification)
			{
				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#0606", "Nouveau"), Images.calendrier_creer16, (c, __) => { f_Action_Ajouter_Jour_Liste(); });
				var oMenu = (ToolStripMenuItem)e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1401", "Modifier"), Images.calendrier_modifier16, (c, __) => { f_Action_Modifier_Jour_Liste(); });
				if (gri_Liste.CurrentSelectionRows != null && gri_Liste.CurrentSelectionRows.Count == 1)
				{
					oMenu.Enabled = true;
				}
				else
				{
					oMenu.Enabled = false;
				}

				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#1169", "Supprimer"), Images.calendrier_supprimer16, (c, __) => { f_Action_Supprimer_Jour_Liste(); });
				if (blnDecoche | blnCoche)
				{
					e.ContextMenu.Items.Add("-");
				}
			}
			if (blnCoche == true)
			{
				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3203", "Cocher"), null, f_Cocher);
			}
			if (blnDecoche == true)
			{
				e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3204", "Décocher"), null, f_DeCocher);
			}
			e.ContextMenu.Items.Add("-");
			e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#3205", "Tout sélectionner"), null, f_Tout_Selectionner);
		}

		/// <summary>
		/// Ticks every selected row through the grid cells, which write through to the bound table;
		/// available in both modes.
		/// </summary>
		private void f_Cocher(object sender, EventArgs e)
		{
			if(gri_Liste.CurrentSelectionRows != null)
			{
				foreach (int ligne in gri_Liste.CurrentSelectionRows.Values)
				{
					gri_Liste.Rows[ligne].Cells[_colSelect.ColumnName].Value = true;
				}
			}
		}

		/// <summary>
		/// Unticks every selected row; the counterpart of f_Cocher.
		/// </summary>
		private void f_DeCocher(object sender, EventArgs e)
		{
			if (gri_Liste.CurrentSelectionRows != null)
			{
				foreach (int ligne in gri_Liste.CurrentSelectionRows.Values)
				{
					gri_Liste.Rows[ligne].Cells[_colSelect.ColumnName].Value = false;
				}
			}
		}

		private void f_Tout_Selectionner(object sender, EventArgs e)
		{
			gri_Liste.SelectAllRows();
		}

		/// <summary>
		/// In edit mode a double-click opens the editor. Otherwise it flips the row's tick, so the
		/// user can choose days for the calendar actions.
		/// </summary>
		private void gri_Liste_DoubleClick(object sender, VSCellPositionEventArgs e)
		{
			if (_blnEnModification)
			{
				f_Action_Modifier_Jour_Liste();
				return;
			}
			gri_Liste.Rows[e.Row].Cells[_colSelect.ColumnName].Value = !(bool)gri_Liste.Rows[e.Row].Cells[_colSelect.ColumnName].Value;
		}

		/// <summary>
		/// Every index change reloads, unless _blnActionEnCours is set during a refill.
		/// </summary>
		private void cbo_Pays_SelectedIndexChanged(object sender, EventArgs e)
		{
			f_Changement_Selection_Pays();
		}

        #region  Gestion Fichier 
        /// <summary>
        /// Builds an empty holiday document: a Holidays root with a header carrying the selected
        /// key (year prefix included for customized entries), label and year text, plus empty
        /// Groups and Days sections.
        /// </summary>
        private System.Xml.XmlDocument f_Creation_Fichier_Vide()
        {
            XmlDocument xml;
            XmlNode xmlChild;
            XmlNode xmlElement;
            XmlNode xmlAttribut;
            xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

            // Création de l'élément racine    
            xmlChild = xml.CreateNode(XmlNodeType.Element, "Holidays", "");
            xml.AppendChild(xmlChild);
            XmlNode xml3 = xml.CreateNode(XmlNodeType.Element, "Declarations", "");
            xmlChild.AppendChild(xml3);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Country","");
            xmlAttribut.InnerText = ((string)((cboItem) cbo_Pays.SelectedItem).Valeur).ToString();
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Designation","");
            xmlAttribut.InnerText = ((cboItem) cbo_Pays.SelectedItem).Affichage;
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);
            xmlAttribut = xml.CreateNode(XmlNodeType.Attribute, "Year", "");
            xmlAttribut.InnerText = txt_Annee.Text;
            xml3.Attributes.Append((XmlAttribute)xmlAttribut);

            xmlElement = xml.CreateNode(XmlNodeType.Element, "Groups", "");
            xmlChild.AppendChild(xmlElement);

            xmlElement = xml.CreateNode(XmlNodeType.Element, "Days", "");
            xmlChild.AppendChild(xmlElement);
            return xml;
        }

        /// <summary>
        /// Returns the first child of the Holidays root whose name matches without regard to case,
        /// or null when there is none.
        /// </summary>
        private XmlNode f_Recherche_Noeud(XmlDocument p_xml, string p_strNom)
        {
            foreach (XmlNode xml1 in p_xml.ChildNodes)
            {
                if (string.Compare(xml1.Name, "Holidays", true) == 0)
                {
                    foreach (XmlNode xml2 in xml1.ChildNodes)
                    {
                        if (string.Compare(xml2.Name ?? "", p_strNom ?? "", true) == 0)
                        {
                            return xml2;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Modify on the toolbar works on one row, so it is disabled while several rows are
        /// selected.
        /// </summary>
        private void gri_Liste_SelectionChanged(object sender, EventArgs e)
        {
            if (gri_Liste.CurrentSelectionType == eDataGridViewTypeSelection.Ligne)
            {
                if (gri_Liste.CurrentSelectionRows.Count > 1)
                {
                    tsb_Modifier.Enabled = false;
                }
                else
                {
                    tsb_Modifier.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Ctrl+A selects every row. Delete goes through the same edit-mode and confirmation checks
        /// as the toolbar. Every key is then marked as handled.
        /// </summary>
        private void gri_Liste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                gri_Liste.SelectAllRows();
            }
            if (e.KeyCode == Keys.Delete)
            {
                f_Action_Supprimer_Jour_Liste();
            }
            e.Handled = true;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form from any control. It sets a Cancel result
        /// and hides the form without running f_Action_Annuler, unlike Fermer.
        /// </summary>
        private void frmCalendrierJoursFeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Hide();
            }
        }
    }
}
