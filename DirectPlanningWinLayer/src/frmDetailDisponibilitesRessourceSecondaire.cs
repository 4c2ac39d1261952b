/*
 * Shows and edits the availability calendar of one secondary resource in a grid. Each row is a
 * faction time slot (faction, start and end in minutes), and each day of the period adds a group
 * of five columns: one visible value column plus hidden modified, min, max and default columns. A
 * caller constructs the form and calls Formulaire_Configurer to set the mode, resource,
 * save-on-exit flag and interval, which loads the dataset through claControleurDisponibilitesRS;
 * the Shown event then builds the columns and binds the grid. Edits, pastes and deletions become
 * lists of time ranges that are passed to the controller, whose Actualiser event rebinds the grid.
 * All loads share one suspended-layout flag, so nested calls resume layout only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;

using DirectPlanning.WinLayer.My.Resources;
using System.Linq;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailDisponibilitesRessourceSecondaire : Form
    {
        /// <summary>
        /// Longest period, in months, that f_controle_delta_date accepts between a start and an end
        /// date.
        /// </summary>
        private const int _intDeltaMoisGlissant = 6;

        /// <summary>
        /// Shared application context: localisation (Local), user settings, the progress window and
        /// print configuration all come from it.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Planning context; gives the current date and the faction colours through SysRegistre.
        /// </summary>
        private AppLayer.ClaAppPlanning _oPlanning;

        // Déclaration variables locales
        private int _idRessourceSecondaire;

        /// <summary>
        /// Mode de saisie de la ressource secondaire
        /// </summary>
        private eModeSaisie _ModeSaise;

        /// <summary>
        /// Controlleur de gestion des calendriers des ressource secondaires
        /// </summary>
        private claControleurDisponibilitesRS _oCtrlDisponibiliteRS;
        #region Objet winprint
        /// <summary>
        /// objet print du formulaire
        /// </summary>
        private claWinPrint _WinPrint;
        #endregion
        #region attribut grille
        /// <summary>
        /// Index de la column de la faction
        /// </summary>
        private int _intNumColNumFaction;
        /// <summary>
        /// Index de la column du début de l'intervalle
        /// </summary>
        private int _intNumColDebutInterval;
        /// <summary>
        /// Index de la column de la fin de l'intervalle
        /// </summary>
        private int _intNumColFinInterval;
        #endregion
        /// <summary>
        /// Interval currently used to load data. It starts at Interval60 in the constructor, is set
        /// by f_Select_Interval, and is returned by f_getValeurInterval and InterVal_Saisie.
        /// </summary>
        private eTypeInterval _eIntervalLastSelected;
        /// <summary>
        /// Last start and end dates applied. They let f_changement_date_boxdate detect a real
        /// change, and they are the base from which the arrow buttons move one month.
        /// </summary>
        private DateTime _dteLastDebutPeriode;
        private DateTime _dteLastFinPeriode;
        /// <summary>
        /// Palette that f_getColor uses to map a non-zero availability value to a colour.
        /// </summary>
        private claPaletteDP _oPalette;

        /// <summary>
        /// When true, confirming or closing saves through the controller; when false, OK only
        /// validates and closes, and the close box asks nothing.
        /// </summary>
        private bool _blnEnregistrementSortie;
        /// <summary>
        /// Set while an OK or Cancel click is running, so the Closing handler can tell those closes
        /// from one made with the close box.
        /// </summary>
        private bool _btnOKCLick;
        private bool _btnCancelClick;

        /// <summary>
        /// Current layout suspension state, owned by f_Suspend_Formulaire; it only changes there.
        /// </summary>
        private bool _blnSuspendu;

        /// <summary>
        /// Accès à l'intervale choisi par l'utilisateur pour la saise des disponibilités
        /// </summary>
        /// <returns></returns>
        public eTypeInterval InterVal_Saisie { get { return f_getValeurInterval(); } }
        /// <summary>
        /// Creates the controller bound to the bag and planning. It applies the initial display
        /// settings and localisation, and prepares printing on the designer's PrintDocument1.
        /// </summary>
        public frmDetailDisponibilitesRessourceSecondaire(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
        {
            // Must run first, because every following step writes to controls created here.
            InitializeComponent();
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            // _oBag and _oPlanning must already be set here: the controller takes them, and
            // Formulaire_Initialiser reads _oBag.Local while building the interval menu.
            _oCtrlDisponibiliteRS = new claControleurDisponibilitesRS(_oBag, _oPlanning);
            Formulaire_Initialiser();
            Formulaire_Localiser();

            _WinPrint = new claWinPrint(_oBag, PrintDocument1);

            _oPalette = new claPaletteDP();
            // When the controller raises Actualiser, the dataset is reloaded for the current
            // period and interval and bound to the grid again.
            _oCtrlDisponibiliteRS.Actualiser += f_Actualiser_Grille;
            // Default interval used until Formulaire_Configurer selects one.
            _eIntervalLastSelected = eTypeInterval.Interval60;
            _blnEnregistrementSortie = true;
        }


        /// <summary>
        /// Formulaire généré pour modifier le calendrier de la/les ressource(s) sélectionnée(s)
        /// </summary>
        /// <param name="p_Mode">specifie si la fiche est en mode saisie ou en mode lecture seule</param>
        /// <param name="p_claRessourceSecondaire">indique la ressource à traiter</param>
        /// <param name="p_dteVisu">indique le periode à visualiser </param>
        public void Formulaire_Configurer(eModeSaisie p_Mode
                                                       , claAppGestionRessourceSecondaire p_claRessourceSecondaire
                                                       , bool p_blnEnregistrement
                                                       , eTypeInterval p_IntervalVisu
                                                       , DateTime p_dteVisu = default)
        {
            // Order matters. The controller is initialised with the resource before any load, and
            // the interval is selected before Charger_Dataset reads it through
            // f_getValeurInterval. Only the dataset is loaded here; the grid columns are built
            // later in Formulaire_Charger_Donnees from the Shown event.
            _ModeSaise = p_Mode;
            // Returns true only if this call actually suspended the form, so the resume at the end
            // runs only for the caller that suspended.
            var _wasSuspendu_SR = f_Suspend_Formulaire(true);
            // With no date given (the default value equals DateTime.MinValue), the view starts
            // from today's date taken from the planning registry.
            if (p_dteVisu == DateTime.MinValue)
                p_dteVisu = _oPlanning.SysRegistre.GetDateNow(false);
            _blnEnregistrementSortie = p_blnEnregistrement;
            // The period covers the whole calendar month of p_dteVisu. For a date in February of a
            // leap year: first = the 1st, and the 1st plus one month minus one day = the 29th.
            dte_Debut_Periode.BoxDate = new DateTime(p_dteVisu.Year, p_dteVisu.Month, 1);
            dte_Fin_Periode.BoxDate = new DateTime(p_dteVisu.Year, p_dteVisu.Month, 1).AddMonths(1).AddDays(-1);
            // Remember the applied period so the date-box handlers can ignore validations that do
            // not change the start date.
            _dteLastDebutPeriode = dte_Debut_Periode.BoxDate;
            _dteLastFinPeriode = dte_Fin_Periode.BoxDate;
            txt_LibRS.Value = p_claRessourceSecondaire.Libelle;
            _oCtrlDisponibiliteRS.Initialise(p_claRessourceSecondaire);

            // The menu is rebuilt from the enum before selecting, so f_Select_Interval can find an
            // item whose Tag equals p_IntervalVisu. If no item matches, the previous interval
            // stays.
            f_Charger_Intervals();
            f_Select_Interval(p_IntervalVisu);

            _oCtrlDisponibiliteRS.Charger_Dataset(dte_Debut_Periode.BoxDate, dte_Fin_Periode.BoxDate, f_getValeurInterval());
            // Runs after the controller is initialised, because the export item labels depend only
            // on settings; Formulaire_Agencer then applies the mode-specific button layout.
            Formulaire_Configurer_Export();
            Formulaire_Agencer();
            if (_wasSuspendu_SR)
                f_Suspend_Formulaire(false);
        }

        /// <summary>
        /// Initialise l'affichage du formulaire
        /// </summary>
        public void Formulaire_Initialiser()
        {
            // The form always opens maximized; the grid docks to fill the space between the top
            // and bottom panels.
            this.WindowState = FormWindowState.Maximized;

            tsm_Principal.BackColor = System.Drawing.Color.FromArgb(214, 228, 244);

            // Builds the interval drop-down once at construction. Formulaire_Configurer clears and
            // rebuilds it.
            f_Charger_Intervals();
        }
        /// <summary>
        /// Reloads the dataset for the dates in the two boxes and the current interval, then
        /// rebuilds all grid columns and binds them. Columns depend on the period, so any date or
        /// interval change goes through here.
        /// </summary>
        public void Formulaire_Charger_Donnees()
        {
            // Nested call: Formulaire_Grille_Initialiser also calls f_Suspend_Formulaire(true),
            // gets false because the form is already suspended, and leaves the resume to this
            // method.
            var _wasSuspendu_SR = f_Suspend_Formulaire(true);
            _oCtrlDisponibiliteRS.Charger_Dataset(dte_Debut_Periode.BoxDate, dte_Fin_Periode.BoxDate, f_getValeurInterval());
            Formulaire_Grille_Initialiser();
            if (_wasSuspendu_SR)
                f_Suspend_Formulaire(false);
        }
        /// <summary>
        /// Localiser les libellés suivant la langues de l'utilisateur
        /// </summary>
        public void Formulaire_Localiser()
        {
            // Each GetText call takes the resource id, the text key, and the French text used when
            // no translation is found.
            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4203", "Calendrier des disponibilités de la ressource");

            tsb_Selection_Interval.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4204", "Intervalle de saisie");
            tsb_Apercu.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#0683", "Aperçu avant impression");
            tsb_Coller.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3048", "Coller les éléments copiés");
            tsb_Copier.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3049", "Copier la sélection courante");
            tsb_Effacer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3050", "Effacer la sélection courante");
            btn_ts_Actions_Export.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3051", "Exporter la grille de données");
            tsb_Imprimer.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3052", "Imprimer la grille de données");
            tsb_Legende.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#3206", "Légende de la grille");

            lbl_chargement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1534", "Chargement en cours...");
            lbl_filtre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4205", "Période du calendrier");
            lbl_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4206", "Disponibilités");

            lbl_periode_du.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4207", "Période : du");
            lbl_periode_au.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3958", "au");
            txt_LibRS.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0503", "Ressource");

            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3643", "Enregistrer et fermer");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }
        /// <summary>
        /// Ajuste la disposition des éléments du formulaire
        /// </summary>
        public void Formulaire_Agencer()
        {
            // on agence le formulaire selon les 3 modes de saisie
            if (_ModeSaise == eModeSaisie.Consultation)
            {
                // la grille est inaccessible
                gri_Disponibilites.Enabled = false;
                // seul le btn cancel sert à refermer la fiche
                btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
                btn_OK.Visible = false;
            }
            else if (_blnEnregistrementSortie == false)
            {
                btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
                btn_OK.Width = btn_Annuler.Width;
                btn_OK.Left = btn_Annuler.Left;
                btn_Annuler.Visible = false;
            }
        }
        /// <summary>
        /// Ajoute, pour chaque extension d'enregistrement autorisé la façon d'enregistrer le fichier en local
        /// </summary>
        private void Formulaire_Configurer_Export()
        {
            // Adds one drop-down item per export type marked visible. The item Tag holds the enum
            // value that f_Exporte reads back when the item is clicked.
            ToolStripItem _Item;
            foreach (eTypeExportFichier eType in Enum.GetValues(typeof(eTypeExportFichier)))
            {
                if (claEnumAcces.GetAttribut_Visible(eType))
                {
                    string _strDesc = claEnumAcces.GetDescription(eType);
                    string _strIdResTxt = claEnumAcces.GetCodeLocalisation(eType);
                    // "0" is the fallback resource id used when the enum value has no localisation
                    // source; it is then parsed with int.Parse for GetText.
                    string _strIdRes = claEnumAcces.GetSourceLocalisation(eType, 0.ToString());
                    string _strImg = claEnumAcces.GetImageCritere(eType);
                    _Item = btn_ts_Actions_Export.DropDownItems.Add(_oBag.Local.GetText(int.Parse(_strIdRes), _strIdResTxt, _strDesc), (Image)Images.ResourceManager.GetObject(_strImg), f_Exporte);
                    _Item.Name = eType.ToString();
                    _Item.ToolTipText = _Item.Text;
                    _Item.Tag = eType;
                }
            }
            // The user's spreadsheet choice decides the label and icon of the spreadsheet export
            // entry.
            int _intTypeExportExcel = (int)(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.CHOIX_TABLEUR));

            // The entry at index 1 is relabelled as OpenOffice or Excel. This relies on the
            // visible export type at index 1 being the spreadsheet one, and it throws if fewer
            // than two types are visible.
            _Item = btn_ts_Actions_Export.DropDownItems[1];
            if (_intTypeExportExcel == (int)(eTypeTableurExport.OpenOffice))
            {
                _Item.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
                _Item.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
                _Item.Image = Images.fichier_OpenOfficeCalc16;
            }
            else
            {
                _Item.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
                _Item.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
                _Item.Image = Images.fichier_Excel16;
            }
            // Copies that entry's text, tooltip and image onto the split button face; clicking the
            // face itself runs btn_ts_Actions_Export_Click.
            Action_Exporter(eTypeExportFichier.XLSX, _Item);
        }
        /// <summary>
        /// Click handler shared by all export drop-down items; the item's Tag gives the export
        /// type.
        /// </summary>
        private void f_Exporte(object sender, EventArgs e)
        {
            if (sender is object)
            {
                Action_Exporte((eTypeExportFichier)((ToolStripItem)sender).Tag);
            }
        }
        /// <summary>
        /// Traitement lors de l'export de la grille dans le type de fichier choisi
        /// </summary>
        private void Action_Exporte(eTypeExportFichier p_typeExport)
        {
            // Title and subtitle are read by the grid export, so they are set before every export.
            gri_Disponibilites.Title = _oBag.Local.GetText(Asy.Id_Res, "_#4208", "Disponibilités détaillées « %1 » ", _oCtrlDisponibiliteRS.Ressource_Secondaire.Libelle);
            gri_Disponibilites.SubTitle = _oBag.Local.GetText(Asy.Id_Res, "_#4209", "Période entre %1 et %2.", dte_Debut_Periode.BoxDate.ToShortDateString(), dte_Fin_Periode.BoxDate.ToShortDateString());
            Grille_Exporter_Fichier(p_typeExport);
        }
        /// <summary>
        /// Traitement lors du choix d'un type d'export pour pouvoir l'utiliser comme type par défaut
        /// </summary>
        private void Action_Exporter(eTypeExportFichier p_Id_Export, ToolStripItem p_Item)
        {
            // Closes the drop-down. The chosen item's look becomes the default shown on the split
            // button face.
            btn_ts_Actions_Export.HideDropDown();
            if (p_Item is object)
            {
                btn_ts_Actions_Export.Text = p_Item.Text;
                btn_ts_Actions_Export.ToolTipText = p_Item.ToolTipText;
                btn_ts_Actions_Export.Image = p_Item.Image;
            }
        }
        /// <summary>
        /// Affiche la boite de dialogue d'enregistrement sur disque et gère la configuration de l'enregistrement du rapport
        /// </summary>
        /// <param name="p_eType"></param>
        private void Grille_Exporter_Fichier(eTypeExportFichier p_eType)
        {

            // Builds the default file name and filter, asks for a path (except for Excel), shows
            // progress while the grid writes the file, and then offers to open the result.
            string _strTitre;
            SaveFileDialog _fenetre_Enregistrement = new SaveFileDialog();
            string _strIdResText, _strExt, _strDesc;
            bool _blnReporting = false;

            // Fonction d'enregistrement de la définition du fichier Excel
            _strExt = claEnumAcces.GetAttribut_Source(p_eType);
            _strDesc = claEnumAcces.GetDescription(p_eType);
            _strIdResText = claEnumAcces.GetCodeLocalisation(p_eType);
            _fenetre_Enregistrement.Title = _oBag.Local.GetText(Asy.Id_Res, "_#3144", "Exporter dans un fichier");
            _strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#4210", "Export des disponibilitées de %1 pour la période du %2 au %3", _oCtrlDisponibiliteRS.Ressource_Secondaire.Libelle, dte_Debut_Periode.BoxDate.ToShortDateString(), dte_Fin_Periode.BoxDate.ToShortDateString());
            // Only the Excel export adds a timestamp to the file name. That keeps repeated exports
            // from reusing a name, since no dialog is shown for that type.
            if (p_eType == eTypeExportFichier.Excel)
            {
                _fenetre_Enregistrement.FileName = FileTools.Convert_String_to_FileName(_strTitre) + "_" + DateTimeTools.NowToFileNameString() + "." + _strExt;
            }
            else
            {
                _fenetre_Enregistrement.FileName = FileTools.Convert_String_to_FileName(_strTitre) + "." + _strExt;
            }
            _fenetre_Enregistrement.DefaultExt = _strExt;
            // Filter format is "label|*.ext|All files (*.*)|*.*", so FilterIndex 1 selects the
            // type's own extension.
            _fenetre_Enregistrement.Filter = _oBag.Local.GetText(Asy.Id_Res, _strIdResText, _strDesc) + "|*." + _strExt + "|" + _oBag.Local.GetText(Asy.Id_Res, "_#1309", "Tous les fichiers") + " (*.*)|*.*";
            _fenetre_Enregistrement.FilterIndex = 1;
            _fenetre_Enregistrement.RestoreDirectory = true;
            // Excel skips the dialog and writes straight into the user's Personal folder. For any
            // other type, cancelling returns before the progress window starts.
            if (p_eType != eTypeExportFichier.Excel)
            {
                if (_fenetre_Enregistrement.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // Progress title: XLSX and Excel have their own labels; every other type is shown as
            // CSV.
            switch (p_eType)
            {
                case eTypeExportFichier.XLSX:
                    {
                        _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "XLSX");
                        break;
                    }
                case eTypeExportFichier.Excel:
                    {
                        _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "XLS");
                        break;
                    }
                default:
                    {
                        _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "CSV");
                        break;
                    }
            }
            _oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            _oBag.Progression.Start();
            // Zero values are left out of exported cells. The setting stays on the grid after the
            // export.
            gri_Disponibilites.ExportZeroValueVisible = false;


            try
            {
                // For Excel, Path.Combine places the bare generated name in the Personal folder.
                // The other types use the full path chosen in the dialog. The three CSV variants
                // differ only in separator: semicolon, comma or tab.
                switch (p_eType)
                {
                    case eTypeExportFichier.Excel:
                        {
                            _blnReporting = gri_Disponibilites.ExportOpenXML(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), _fenetre_Enregistrement.FileName));
                            break;
                        }
                    case eTypeExportFichier.XLSX:
                        {
                            _blnReporting = gri_Disponibilites.ExportOpenXML(_fenetre_Enregistrement.FileName);
                            break;
                        }
                    case eTypeExportFichier.CsvFR:
                        {
                            _blnReporting = gri_Disponibilites.ExportCSV(_fenetre_Enregistrement.FileName, ";");
                            break;
                        }
                    case eTypeExportFichier.CsvEN:
                        {
                            _blnReporting = gri_Disponibilites.ExportCSV(_fenetre_Enregistrement.FileName, ",");
                            break;
                        }
                    case eTypeExportFichier.CSV_Separateur_Tabulation:
                        {
                            _blnReporting = gri_Disponibilites.ExportCSV(_fenetre_Enregistrement.FileName, System.Convert.ToString('\t'));
                            break;
                        }

                    default:
                        {
                            // An unknown type writes nothing and leaves _blnReporting false, so no
                            // follow-up prompt appears.
                            _blnReporting = false;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // A failed write only shows a warning. _blnReporting keeps its previous value,
                // false, so the open prompt is skipped.
                MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1310", "Echec à l'enregistrement du fichier : %1", Environment.NewLine + ex.Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            try
            {
                // Exceptions from stopping the progress window are ignored, so the export result
                // is still reported.
                _oBag.Progression.Stop();
            }
            catch (Exception ex)
            {
            }
            // Processes pending window messages before the result dialog or the file opening.
            Application.DoEvents();

            if (_blnReporting)
            {
                // The Excel file is opened directly. For other types the user is asked whether to
                // open the folder that contains the file.
                if (p_eType == eTypeExportFichier.Excel)
                {
                    Process.Start(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), _fenetre_Enregistrement.FileName));
                }
                else if (MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#4052", "Le fichier d'export a été créé avec succès.%/Désirez-vous ouvrir le répertoire d'export ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Process.Start(System.IO.Path.GetDirectoryName(_fenetre_Enregistrement.FileName));
                }
            }
        }
        /// <summary>
        /// Méthode pour générer l'export de la grille au format Excel
        /// </summary> 
        private void Grille_Exporter_Tableur()
        {
            // Spreadsheet export that follows the user's tableur setting: it sets a dated report
            // caption on the grid, calls the matching grid export, then reports completion. It
            // does not check the result.
            if ((int)(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.CHOIX_TABLEUR)) == (int)(eTypeTableurExport.OpenOffice))
            {
                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "OpenOffice");
            }
            else
            {
                _oBag.Progression.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1673", "Export %1 de la liste", "Excel");
            }

            _oBag.Progression.EtatText = _oBag.Local.GetText(Asy.Id_Res, "_#0914", "Etat");
            _oBag.Progression.AfficherBoutonAnnuler = true;
            _oBag.Progression.Start();
            gri_Disponibilites.Date_Rapport = _oBag.Local.GetText(Asy.Id_Res, "_#4054", "Export du %1 à %2", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString());
            if ((int)(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.CHOIX_TABLEUR)) == (int)(eTypeTableurExport.OpenOffice))
            {
                gri_Disponibilites.ExportOpenOffice();
            }
            else
            {
                gri_Disponibilites.ExportExcel();
            }
            try
            {
                _oBag.Progression.Stop();
            }
            catch (Exception ex)
            {
            }
            MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3153", "Traitement terminé"), "DirectPlanning 4");
        }





        /// <summary>
        /// Charger la grille des Faction
        /// </summary>
        public void Formulaire_Grille_Initialiser()
        {
            // Rebuilds the grid from scratch for the current period. The formatting and selection
            // handlers assume this layout: columns 0 to 2 are Faction, De and A; column 3 is
            // hidden Num_Faction; then each day adds five columns in this order: value, -Mod,
            // -Min, -Max, -Def. A day's value column is therefore at 4 + 5 × dayIndex.
            gri_Disponibilites.Columns.Clear();
            gri_Disponibilites.Datasource = null; // Reseter la datasource, sinon les datacolumns déjà créés ne fonctionneront pas
            // The controller's DataSource must hold a table named Calendriers; the columns bind to
            // it by DataPropertyName.
            gri_Disponibilites.DataMember = "Calendriers";
            gri_Disponibilites.AllowUserToOrderColumns = false;
            // Cell selection, column selection on click and right-click selection allow
            // rectangular selections over days and slots, which f_getPlages turns into time
            // ranges.
            gri_Disponibilites.SelectionMode = DataGridViewSelectionMode.CellSelect;
            gri_Disponibilites.ReadOnly = false;
            gri_Disponibilites.ActivateColumnSelectionOnClick = true;
            gri_Disponibilites.AutomaticSelectionOnRightClick = true;
            // The grid's own copy/paste handling is off here; pasted values reach the controller
            // through gri_Disponibilites_CollerTerminer.
            gri_Disponibilites.AllowGridManageCopyPasteCut = false;

            VSDataGridViewColumn l_Col;
            l_Col = gri_Disponibilites.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0083", "Faction"), "Faction", eTextBoxColumnType.String, 70);
            l_Col.TextAlignment = StringAlignment.Center;
            l_Col.Frozen = true;
            l_Col.CellTemplate.Style.BackColor = Color.LightSalmon;
            l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_Col = gri_Disponibilites.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#0242", "De"), "De", eTextBoxColumnType.MinTimeSpan, 80);
            l_Col.TextAlignment = StringAlignment.Near;
            l_Col.Frozen = true;
            l_Col.CellTemplate.Style.BackColor = Color.LightSalmon;
            l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_Col.ExportVisible = true;
            // De and A hold minute counts. f_getPlage converts them with TimeSpan.FromMinutes, and
            // the export writes them as HH:mm.
            l_Col.GetHeaderCell.Style.Format = "hh':'mm";
            l_Col.ExportFormat = "HH:mm";
            // Stored so the handlers can read a row's start and end minutes without knowing the
            // column positions.
            _intNumColDebutInterval = l_Col.Index;

            l_Col = gri_Disponibilites.AddHeaderColumn(_oBag.Local.GetText(Asy.Id_Res, "_#4211", "A"), "A", eTextBoxColumnType.MinTimeSpan, 80);
            l_Col.TextAlignment = StringAlignment.Near;
            l_Col.Frozen = true;
            l_Col.CellTemplate.Style.BackColor = Color.LightSalmon;
            l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
            l_Col.GetHeaderCell.Style.Format = "hh':'mm";
            l_Col.ExportFormat = "HH:mm";
            _intNumColFinInterval = l_Col.Index;


            DateTime _dteDebut = dte_Debut_Periode.BoxDate;
            DateTime _dteFin = dte_Fin_Periode.BoxDate;

            // Hidden faction number; its value drives the header colours and the faction borders.
            l_Col = gri_Disponibilites.AddColumn("Num_Faction", "Num_Faction", eTextBoxColumnType.Integer, eDataGridViewTypeSaisie.Standard, 100, true, null);
            l_Col.TextAlignment = StringAlignment.Center;
            l_Col.Visible = false;
            l_Col.ExportVisible = false;
            _intNumColNumFaction = l_Col.Index;


            // do/while adds at least one day even when the end date is before the start. Each day
            // gets its own group: a number from 1 with the weekday abbreviation as header.
            int _intGroup = 1;
            do
            {
                gri_Disponibilites.AddGroup(_intGroup.ToString(), _dteDebut.Date.ToString("ddd"));
                // The DataPropertyName is the day's Ticks. CellFormating and f_getPlages use
                // long.Parse to turn it back into the date, so this name must stay a plain number
                // for value columns.
                l_Col = gri_Disponibilites.AddColumn(_dteDebut.Date.ToString("dd'/'MM"), _dteDebut.Date.Ticks.ToString(), eTextBoxColumnType.Decimal, eDataGridViewTypeSaisie.ListeChoix, 50, false, null, _intGroup); // DataColumn
                l_Col.FillWeight = 1.0f;
                l_Col.TextAlignment = StringAlignment.Center;
                l_Col.AllowUserInput = false;
                l_Col.Selectable = true;
                l_Col.Visible = true;
                l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                l_Col.ExportVisible = true;
                l_Col.DecimalDigits = 2;
                // Today's column header is drawn in red.
                if (_dteDebut.Date == _oPlanning.SysRegistre.GetDateNow(false).Date)
                {
                    l_Col.HeaderCell.Style.ForeColor = Color.Red;
                }

                //Col_Modif
                l_Col = gri_Disponibilites.AddColumn(_dteDebut.Date.ToString("dd'/'MM"), _dteDebut.Date.Ticks.ToString() + "-Mod", eTextBoxColumnType.Boolean, eDataGridViewTypeSaisie.ListeChoix, 1, true, null, _intGroup); // DataColumn
                l_Col.FillWeight = 11.0f;
                l_Col.AllowUserInput = false;
                l_Col.Selectable = false;
                l_Col.Visible = false;
                l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                l_Col.ExportVisible = false;

                // Col_Min
                l_Col = gri_Disponibilites.AddColumn(_dteDebut.Date.ToString("dd'/'MM"), _dteDebut.Date.Ticks.ToString() + "-Min", eTextBoxColumnType.Decimal, eDataGridViewTypeSaisie.ListeChoix, 1, true, null, _intGroup); // DataColumn
                l_Col.FillWeight = 1.0f;
                l_Col.AllowUserInput = false;
                l_Col.Selectable = false;
                l_Col.Visible = false;
                l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                l_Col.ExportVisible = false;

                // Col_Max
                l_Col = gri_Disponibilites.AddColumn(_dteDebut.Date.ToString("dd'/'MM"), _dteDebut.Date.Ticks.ToString() + "-Max", eTextBoxColumnType.Decimal, eDataGridViewTypeSaisie.ListeChoix, 1, true, null, _intGroup); // DataColumn
                l_Col.FillWeight = 1.0f;
                l_Col.AllowUserInput = false;
                l_Col.Selectable = false;
                l_Col.Visible = false;
                l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                l_Col.ExportVisible = false;

                // Col_Def
                l_Col = gri_Disponibilites.AddColumn(_dteDebut.Date.ToString("dd'/'MM"), _dteDebut.Date.Ticks.ToString() + "-Def", eTextBoxColumnType.Decimal, eDataGridViewTypeSaisie.ListeChoix, 1, true, null, _intGroup); // DataColumn
                l_Col.FillWeight = 1.0f;
                l_Col.AllowUserInput = false;
                l_Col.Selectable = false;
                l_Col.Visible = false;
                l_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
                l_Col.ExportVisible = false;


                _dteDebut = _dteDebut.AddDays(1);
                _intGroup += 1;
            }
            while (_dteDebut <= _dteFin);
            // on active les infobulles
            gri_Disponibilites.ShowCellToolTips = true;
            // The designer sets AllCells. It is turned off here before binding, so rows are not
            // measured again for every cell.
            gri_Disponibilites.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

            // on récupère les données pour remplir la grille
            var wasSuspended = f_Suspend_Formulaire(true);
            // Binding triggers the formatting events for the new columns. The first row's first
            // day (column 4) is then selected so the form opens with a cell ready for input.
            gri_Disponibilites.Datasource = _oCtrlDisponibiliteRS.DataSource;
            // Selectionner la premiere ligne quand le formulaire est chargé
            if (gri_Disponibilites.Rows.Count > 0)
                gri_Disponibilites.CellSelectionAdd(0, 4);
            if (wasSuspended)
                f_Suspend_Formulaire(false);
        }


        /// <summary>
        /// Méthode permettant d'enregistrer les modifications et de sortir du formulaire
        /// </summary>
        private void Formulaire_Saisie_Enregister()
        {
            // The form closes only when the controller validates. On a failed validation it stays
            // open and the OK flag is reset, so a later close-box close prompts normally.
            if (_oCtrlDisponibiliteRS.Valider())
            {
                if (_blnEnregistrementSortie)
                    _oCtrlDisponibiliteRS.Enregistrer();
                this.Close();
            }
            // Reset after Close, so the Closing handler has already seen the flag set during this
            // close.
            _btnOKCLick = false;
        }
        /// <summary>
        /// Méthode permettant d'annuler les modifications et de sortir du formulaire
        /// </summary>
        /// <returns>True si le formulaire est bien passer en mode annuler, False sinon (action laissée à l'utilisateur, ne pas annuler le formulaire)</returns>
        private bool Formulaire_Saisie_Annuler(bool p_blnConfirmer = true)
        {
            // Defaults to Yes. When no confirmation is requested or nothing was modified, the
            // method saves without asking and returns true.
            DialogResult _Resultat = DialogResult.Yes;
            if (p_blnConfirmer == true && _oCtrlDisponibiliteRS.EstModifier == true)
            {
                string _Titre = _oBag.Local.GetText(Asy.Id_Res, "_#4212", "Confirmations de modifications");
                string _Message = _oBag.Local.GetText(Asy.Id_Res, "_#4213", "Voulez-vous enregistrer les modifications faites sur les disponibilités ?");
                _Resultat = MessageBox.Show(this, _Message, _Titre, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            }
            // No discards the changes, Yes saves them, and Cancel returns false so the caller
            // keeps the form open.
            if (_Resultat == DialogResult.No)
            {
                _oCtrlDisponibiliteRS.Annuler();
            }
            else if (_Resultat == DialogResult.Yes)
            {
                _oCtrlDisponibiliteRS.Enregistrer();
            }
            else if (_Resultat == DialogResult.Cancel)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Sélectionne l'intervale de saisie à utiliser. Les données seront récupérée à raison de cette valeur
        /// </summary>
        /// <param name="p_TypeInterval"></param>
        private void f_Select_Interval(eTypeInterval p_TypeInterval)
        {
            // Looks for the menu item tagged with the requested interval, highlights it, and puts
            // its localised label into the button caption. The interval is recorded only when an
            // item matches.
            foreach (ToolStripItem _Item in tsb_Selection_Interval.DropDownItems)
            {
                if ((eTypeInterval)_Item.Tag == p_TypeInterval)
                {
                    _Item.Select();
                    var _eType = (eTypeInterval)Enum.ToObject(typeof(eTypeInterval), p_TypeInterval);
                    string _strDesc = claEnumAcces.GetDescription(_eType);
                    string _strIdResTxt = claEnumAcces.GetCodeLocalisation(_eType);
                    // The library's own resource id is the fallback when the enum value has no
                    // localisation source.
                    string _strIdRes = claEnumAcces.GetSourceLocalisation(_eType, My.Resources.Resources.ID_RES.ToString());
                    string _strLibText = _oBag.Local.GetText(int.Parse(_strIdRes), _strIdResTxt, _strDesc);
                    tsb_Selection_Interval.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4214", "Intervalle de saisie : %1", _strLibText);
                    _eIntervalLastSelected = p_TypeInterval;
                    break;
                }
            }
        }
        /// <summary>
        /// charger la liste des différents intervals de saisie possible
        /// </summary>
        private void f_Charger_Intervals()
        {
            // Cleared first, so rebuilding (called from Formulaire_Initialiser and again from
            // Formulaire_Configurer) never duplicates items. Each item's Tag is the boxed enum
            // value compared in f_Select_Interval and the click handler.
            tsb_Selection_Interval.DropDownItems.Clear();
            eTypeInterval _eType;
            foreach (var _el in Enum.GetValues(typeof(eTypeInterval)))
            {
                _eType = (eTypeInterval)Enum.ToObject(typeof(eTypeInterval), _el);
                string _strDesc = claEnumAcces.GetDescription(_eType);
                string _strIdResTxt = claEnumAcces.GetCodeLocalisation(_eType);
                string _strIdRes = claEnumAcces.GetSourceLocalisation(_eType, My.Resources.Resources.ID_RES.ToString());
                string _strLibText = _oBag.Local.GetText(int.Parse(_strIdRes), _strIdResTxt, _strDesc);
                tsb_Selection_Interval.DropDownItems.Add(_strLibText).Tag = _el;
                // Rewritten on every pass, so after the loop the caption shows the last enum value
                // until f_Select_Interval sets the real one.
                tsb_Selection_Interval.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4214", "Intervalle de saisie : %1", _strLibText);
            }
        }


        /// <summary>
        /// Colours the Faction, De and A cells (columns 0 to 2) by the row's hidden faction number,
        /// using the planning registry's colour for each faction.
        /// </summary>
        private void gri_Disponibilites_CellHeaderFormating(object sender, CalreVo.Controls.VSDataGridViewRowHeaderCellFormatEventArg e)
        {
            if (e.ColumnIndex >= 0 & e.ColumnIndex < 3)
            {
                switch ((eFaction)gri_Disponibilites.Rows[e.RowIndex].Cells[_intNumColNumFaction].Value)
                {
                    case eFaction.Jour:
                        {

                            e.CellStyle.BackColor = _oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Jour;
                            break;
                        }
                    case eFaction.Matin:
                        {

                            e.CellStyle.BackColor = _oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Matin;
                            break;
                        }
                    case eFaction.ApresMidi:
                        {

                            e.CellStyle.BackColor = _oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Apres_Midi;
                            break;
                        }

                    case eFaction.Nuit:
                        {

                            e.CellStyle.BackColor = _oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Nuit;
                            break;
                        }
                }
                // Bottom Border des factions
                if (e.RowIndex >= 1)
                {
                    if ((int)gri_Disponibilites.Rows[e.RowIndex - 1].Cells[_intNumColNumFaction].Value != (int)gri_Disponibilites.Rows[e.RowIndex].Cells[_intNumColNumFaction].Value || (int)gri_Disponibilites.Rows[e.RowIndex].Cells[_intNumColDebutInterval].Value != (int)gri_Disponibilites.Rows[e.RowIndex - 1].Cells[_intNumColFinInterval].Value)
                    {
                        // meilleure méthode pour gérer l'ajouts et le retirrait de style de bordure. 
                        e.Cell.Border |= Border3DSide.Top;
                        e.Cell.BorderColor = Color.Gray;
                    }
                }
            }
        }
        /// <summary>
        /// Formats only the visible value column of each day, (index − 4) divisible by 5 (4, 9, 14
        /// ...). The hidden companions are read at fixed offsets: +1 the modified flag, +2 min, +3
        /// max, +4 default.
        /// </summary>
        private void gri_Disponibilites_CellFormating(object sender, CalreVo.Controls.VSDataGridViewCellFormatEventArg e)
        {

            string _strToolbarText = string.Empty;
            try
            {
                // Any exception while formatting is written to the console and ignored, so one bad
                // cell does not stop the grid from drawing.
                if (e.ColumnIndex > 3 && (e.ColumnIndex - 4) % 5 == 0)
                {
                    // d'abord on traite le cas ou il n'y a pas à afficher de valeurs
                    if (!(bool)gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value)
                    {
                        e.CellStyle.ForeColor = Color.Gray;
                        e.CellStyle.BackColor = Color.White;
                    }
                    else if (Convert.ToDouble(gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value) != -1)
                    {
                        // on commence par mettre la font en Bold
                        e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                        // Si les valeurs min et max ou deferdant de la valeur defaut on le signal avec le caractère *
                        if (!Equals(gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value, gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value) || !Equals(gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value, gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value))
                        {
                            _strToolbarText += "(*)";
                        }
                        gri_Disponibilites.get_Rows(e.RowIndex).Cells(e.ColumnIndex).TexteComplement = _strToolbarText;
                        _strToolbarText = _oBag.Local.GetText(Asy.Id_Res, "_#4215", "Il existe plusieurs valeurs de disponibilités dans cette plage : %/");
                        _strToolbarText += _oBag.Local.GetText(Asy.Id_Res, "_#4216", "Valeur par défaut sur cette période %1 %/", (string)gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value);
                        _strToolbarText += _oBag.Local.GetText(Asy.Id_Res, "_#4217", "Valeur minimale sur cette période %1 %/", (string)gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        _strToolbarText += _oBag.Local.GetText(Asy.Id_Res, "_#4218", "Valeur maximale sur cette période %1 %/", (string)gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value);
                        gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = _strToolbarText;
                        // on ajoute le dégradé sur la couleur de la cellule
                        gri_Disponibilites.get_Rows(e.RowIndex).Cells(e.ColumnIndex).GradiantColor = PastelliserCouleur(f_getColor((int)Convert.ToDouble(gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value)), 0.25);
                    }
                    else
                    {
                        // sinon on la ressource a une disponibilité constante sur la plage de dispo que l'on colore.
                        e.CellStyle.Font = new Font(e.CellStyle.Font, FontStyle.Bold);
                        e.CellStyle.BackColor = PastelliserCouleur(f_getColor((int)Convert.ToDouble(gri_Disponibilites.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)), 0.25);
                    }
                    // The value column's DataPropertyName is the day's Ticks, so the column date
                    // is rebuilt here to find the start of each week.
                    var dtColumn = new DateTime(long.Parse(gri_Disponibilites.Columns[e.ColumnIndex].DataPropertyName));
                    // A left border separates weeks; it is drawn before the culture's first day of
                    // the week.
                    if (dtColumn.DayOfWeek == System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
                    {
                        // meilleure méthode pour gérer l'ajouts et le retirrait de style de bordure.
                        e.Cell.Border |= Border3DSide.Left;
                        e.Cell.BorderColor = Color.Gray;
                    }

                    // Bottom Border des factions
                    if (e.RowIndex >= 1)
                    {
                        if ((int)gri_Disponibilites.Rows[e.RowIndex - 1].Cells[_intNumColNumFaction].Value != (int)gri_Disponibilites.Rows[e.RowIndex].Cells[_intNumColNumFaction].Value || (int)gri_Disponibilites.Rows[e.RowIndex].Cells[_intNumColDebutInterval].Value != (int)gri_Disponibilites.Rows[e.RowIndex - 1].Cells[_intNumColFinInterval].Value)
                        {
                            // meilleure méthode pour gérer l'ajouts et le retirrait de style de bordure. 
                            e.Cell.Border |= Border3DSide.Top;
                            e.Cell.BorderColor = Color.Gray;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.StackTrace);
            }
        }
        /// <summary>
        /// Obtenir la couleur en fonction de la disponibilité de la ressource
        /// </summary>
        /// <param name="p_intValeur">valeur de la disponibilité de la ressource</param>
        /// <returns>la couleur en fonction de la valeur de la disponibilité de la ressource</returns>
        private Color f_getColor(int p_intValeur)
        {
            if (p_intValeur == 0)
                return Color.White;
            return _oPalette.GetCouleur(p_intValeur);
        }
        /// <summary>
        /// Méthode permettant de génerer un nuanciers de couleurs à partir d'une couleur
        /// </summary>
        /// <param name="baseColor">la couleur de base pour le nuancier</param>
        /// <param name="numShades">le nombre de nuaces souhaitées</param>
        /// <returns></returns>
        private List<Color> GenerateShades(Color baseColor, int numShades)
        {
            List<Color> shades = new List<Color>();

            int r = baseColor.R;
            int g = baseColor.G;
            int b = baseColor.B;

            int deltaR = (int)Math.Round((double)(255 - r) / numShades);
            int deltaG = (int)Math.Round((double)(255 - g) / numShades);
            int deltaB = (int)Math.Round((double)(255 - b) / numShades);

            for (int i = 0; i <= numShades - 1; i++)
            {
                int shadedR = Math.Min(255, r + i * deltaR);
                int shadedG = Math.Min(255, g + i * deltaG);
                int shadedB = Math.Min(255, b + i * deltaB);

                shades.Add(Color.FromArgb(shadedR, shadedG, shadedB));
            }

            return shades;
        }
        /// <summary>
        /// Blends a colour with white; facteur is the share kept from the colour and is clamped to
        /// 0..1. With 0.25, a channel of 0 becomes round(191.25) = 191, and a channel of 200
        /// becomes round(241.25) = 241. A factor of 1 keeps the colour; 0 gives white.
        /// </summary>
        public Color PastelliserCouleur(Color couleur, double facteur)
        {
            if (facteur < 0.0)
                facteur = 0.0;
            if (facteur > 1.0)
                facteur = 1.0;

            int r = (int)Math.Round(couleur.R * facteur + 255 * (1 - facteur));
            int g = (int)Math.Round(couleur.G * facteur + 255 * (1 - facteur));
            int b = (int)Math.Round(couleur.B * facteur + 255 * (1 - facteur));
            return Color.FromArgb(r, g, b);
        }
        private void gri_Disponibilites_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// With no modifier keys, a digit key from the top row or the numpad starts editing the
        /// current cell, already filled with that digit. Any other key returns at once, so the grid
        /// handles it as usual.
        /// </summary>
        private void gri_Disponibilites_KeyDown(object sender, KeyEventArgs e)
        {
            object intValue = null;
            if (e.Control == false & e.Shift == false & e.Alt == false)
            {
                if (e.KeyCode >= Keys.D0 & e.KeyCode <= Keys.D9 || e.KeyCode >= Keys.NumPad0 & e.KeyCode <= Keys.NumPad9)
                {
                    intValue = f_getKeyValue(e.KeyCode);
                }
                else
                {
                    return;
                }
                // After BeginEdit the editing control is cast to VSTextBox. The caret goes after
                // the first character, and everything after it is selected; for a single-digit
                // text the selection length is 0.
                gri_Disponibilites.BeginEdit(true);
                ((VSTextBox)gri_Disponibilites.EditingControl).BoxText = intValue.ToString();
                if (intValue != null)
                {
                    ((VSTextBox)gri_Disponibilites.EditingControl).SelectionStart = 1;
                    ((VSTextBox)gri_Disponibilites.EditingControl).SelectionLength = Math.Max(((VSTextBox)gri_Disponibilites.EditingControl).Text.Length - 1, 0);
                }
            }
        }
        /// <summary>
        /// Digit keys have consecutive codes, so the digit is the offset from D0 or NumPad0.
        /// Example: Keys.D7 → 7, Keys.NumPad3 → 3. Other keys give null.
        /// </summary>
        private int? f_getKeyValue(Keys p_key)
        {
            if (p_key >= Keys.D0 & p_key <= Keys.D9)
            {
                return (int)p_key - (int)Keys.D0;
            }
            else if (p_key >= Keys.NumPad0 & p_key <= Keys.NumPad9)
            {
                return (int)p_key - (int)Keys.NumPad0;
            }
            return null;
        }
        private eTypeInterval f_getValeurInterval()
        {
            return _eIntervalLastSelected;
        }
        /// <summary>
        /// génère la liste des plages de disponibilités pour une ressource 
        /// en fonction des cellules sélectionnées dans la grille.
        /// Method to generate the availability ranges for a resource based on the cells selected in the resource grid
        /// </summary>
        /// <returns>La liste des plages de disponibilité de la ressource sélectionnée</returns>
        private List<PlagesRSDisponibilite> f_getPlages()
        {
            List<PlagesRSDisponibilite> _plages = new();
            Dictionary<DateTime, List<PlagesRSDisponibilite>> _DicPlages = new();

            foreach (VsDataGridViewCell selectedCell in gri_Disponibilites.SelectedCells)
            {
                // On ignore les cellules ou la colonne finit par "-Mod"
                if (gri_Disponibilites.Columns[selectedCell.ColumnIndex].DataPropertyName.EndsWith("-Mod"))
                {
                    continue;
                }

                DateTime _dtCol = new DateTime(long.Parse(gri_Disponibilites.Columns[selectedCell.ColumnIndex].DataPropertyName));
                if (!_DicPlages.ContainsKey(_dtCol))
                {
                    _DicPlages.Add(_dtCol, new List<PlagesRSDisponibilite>());
                }

                if (_DicPlages[_dtCol].Count == 0)
                {
                    // The first range of a day is stored as is; later ones are merged into that
                    // day's list.
                    _DicPlages[_dtCol].Add(f_getPlage(_dtCol, selectedCell.RowIndex));
                }
                else
                {
                    f_Ajoute_Plage(_DicPlages[_dtCol], f_getPlage(_dtCol, selectedCell.RowIndex));
                }
            }
            // Days come out in the order they were first met in the selection.
            foreach (List<PlagesRSDisponibilite> item in _DicPlages.Values)
                _plages.AddRange(item);

            return _plages;

        }
        /// <summary>
        /// génère la liste des plages de disponibilités pour une ressource 
        /// en fonction des cellules sélectionnées dans la grille.
        ///  Method to generate the availability ranges for a resource based on the cells selected in the ressource grid
        /// </summary>
        /// <param name="p_cells">les cellules sélectionnées dans une grille </param>
        /// <returns>La liste des plages de disponibilité de la ressource sélectionnée</returns>
        private List<PlagesRSDisponibilite> f_getPlages(DataGridViewCellCollection p_cells)
        {
            List<PlagesRSDisponibilite> _plages = new();
            Dictionary<DateTime, List<PlagesRSDisponibilite>> _DicPlages = new();

            foreach (VsDataGridViewCell selectedCell in p_cells)
            {
                f_getPlage(selectedCell, _DicPlages);
            }
            foreach (List<PlagesRSDisponibilite> item in _DicPlages.Values)
                _plages.AddRange(item);
            return _plages;
        }
        /// <summary>
        /// Méthode permettant de renvoyer la liste des différentes plages de disponibilités d'une ressource
        /// </summary>
        /// <param name="p_Cell"></param>
        /// <param name="p_DicPlages"></param>
        /// <returns></returns>
        private bool f_getPlage(VsDataGridViewCell p_Cell, Dictionary<DateTime, List<PlagesRSDisponibilite>> p_DicPlages)
        {
            if ((p_Cell.ColumnIndex - 4) % 5 == 0)
            {
                DateTime _dtCol = new DateTime(long.Parse(gri_Disponibilites.Columns[p_Cell.ColumnIndex].DataPropertyName));
                if (!p_DicPlages.ContainsKey(_dtCol))
                {
                    p_DicPlages.Add(_dtCol, new List<PlagesRSDisponibilite>());
                }

                if (p_DicPlages[_dtCol].Count == 0)
                {
                    p_DicPlages[_dtCol].Add(f_getPlage(_dtCol, p_Cell.RowIndex));
                }
                else
                {
                    f_Ajoute_Plage(p_DicPlages[_dtCol], f_getPlage(_dtCol, p_Cell.RowIndex));
                }
            }
            return true;
        }
        /// <summary>
        /// Retourner la plage d'une ressource en fonction de la ligne et de la date
        /// </summary>
        /// <param name="p_date">la date des disponibilités</param>
        /// <param name="p_intRow">l'index de la ligne pour la plage horaire</param>
        /// <returns>la plage (date de debut et date de fin) des disponibilités</returns>
        private PlagesRSDisponibilite f_getPlage(DateTime p_date, int p_intRow)
        {
            PlagesRSDisponibilite _plage = new();
            if (p_intRow >= 0)
            {
                TimeSpan _ts;
                _ts = TimeSpan.FromMinutes(Convert.ToDouble(gri_Disponibilites.Rows[p_intRow].Cells[_intNumColDebutInterval].Value));
                _plage.DateDebut = p_date.Date.Add(_ts);
                _ts = TimeSpan.FromMinutes(Convert.ToDouble(gri_Disponibilites.Rows[p_intRow].Cells[_intNumColFinInterval].Value));
                _plage.DateFin = p_date.Date.Add(_ts);
            }
            return _plage;
        }

        /// <summary>
        /// Méthode permettant de savoir fusionner deux plages de disponibilité les unes avec les autres et de savoir si les plages font des réservations.
        /// </summary>
        /// <param name="p_Liste"></param>
        /// <param name="p_plage"></param>
        private void f_Ajoute_Plage(List<PlagesRSDisponibilite> p_Liste, PlagesRSDisponibilite p_plage)
        {

            bool _blnAjoute = false; ;
            // on essaye de concatener les plages entre elles ainsi que la plage complète
            foreach (var l_plage in p_Liste)
            {

                if (l_plage.DateDebut == p_plage.DateFin)
                {
                    l_plage.DateDebut = p_plage.DateDebut;
                    _blnAjoute = true;
                }
                else if (l_plage.DateFin == p_plage.DateDebut)
                {
                    l_plage.DateFin = p_plage.DateFin;
                    _blnAjoute = true;
                }
                else if (l_plage.DateDebut < p_plage.DateDebut & l_plage.DateFin > p_plage.DateFin)
                {
                    _blnAjoute = true;
                }
            }

            if (!_blnAjoute)
                p_Liste.Add(p_plage);
            // on essaye de concatener les plages entre elles 
            var l_ListeAsupprimer = new List<PlagesRSDisponibilite>();
            for (int i = 0, loopTo = p_Liste.Count - 2; i <= loopTo; i++)
            {
                var l_plage1 = p_Liste[i];
                var l_plage2 = p_Liste[i + 1];
                if (l_plage1.DateFin == l_plage2.DateDebut)
                {
                    l_plage1.DateFin = l_plage2.DateFin;
                    l_ListeAsupprimer.Add(l_plage2);
                }
            }
            foreach (var l_plage in l_ListeAsupprimer)
                p_Liste.Remove(l_plage);
        }

        /// <summary>
        /// Handler for the controller's Actualiser event. It reloads the dataset for the current
        /// period and interval and rebinds it without rebuilding columns, so the existing column
        /// layout must still match the period.
        /// </summary>
        private void f_Actualiser_Grille(object sender, EventArgs e)
        {
            // On indique à l'utilisateur que le processus est en cours d'exécution. On précise au formulaire de ne pas prendre en compte les actions de l'utilisateur et de postposer les resize et les redraw
            Cursor = Cursors.WaitCursor;
            SuspendLayout();
            gri_Disponibilites.SuspendLayout();
            _oCtrlDisponibiliteRS.Charger_Dataset(dte_Debut_Periode.BoxDate, dte_Fin_Periode.BoxDate, f_getValeurInterval());
            gri_Disponibilites.Datasource = _oCtrlDisponibiliteRS.DataSource;

            // Le calcul du rapport est terminé. On reprend le mode de fonctionnement normal du formulaire.
            gri_Disponibilites.ResumeLayout();
            ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The flag is set before saving, so the Close done inside Formulaire_Saisie_Enregister
        /// does not trigger the close-box prompt.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            _btnOKCLick = true;
            Formulaire_Saisie_Enregister();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            // The flag is set only while the controller discards the changes; it is cleared again
            // before Close.
            _btnCancelClick = true;
            _oCtrlDisponibiliteRS.Annuler();
            _btnCancelClick = false;
            this.Close();
        }

        /// <summary>
        /// Sets the print titles, then opens a landscape preview with scale adjustment available.
        /// </summary>
        private void tsb_Apercu_Click(object sender, EventArgs e)
        {
            Grille_Configurer_impression();
            _WinPrint.PageSettings.Landscape = true;
            _WinPrint.AdjustmentVisible = true;
            _WinPrint.Ouvrir_Apercu();
        }
        private void tsb_Effacer_Click(object sender, EventArgs e)
        {
            f_Supprimer_selection();
        }

        /// <summary>
        /// The preview reuses the export title and subtitle. Break and report totals are off, and
        /// only their labels are localised.
        /// </summary>
        private void Grille_Configurer_impression()
        {
            gri_Disponibilites.Title = _oBag.Local.GetText(Asy.Id_Res, "_#4208", "Disponibilités détaillées « %1 » ", _oCtrlDisponibiliteRS.Ressource_Secondaire.Libelle);
            gri_Disponibilites.SubTitle = _oBag.Local.GetText(Asy.Id_Res, "_#4209", "Période entre %1 et %2.", dte_Debut_Periode.BoxDate.ToShortDateString(), dte_Fin_Periode.BoxDate.ToShortDateString());
            {
                var withBlock = gri_Disponibilites;
                withBlock.BreakMappingName = "";
                withBlock.BreakSumPrinted = false;
                withBlock.ReportSumPrinted = false;
                withBlock.BreakSumText = _oBag.Local.GetText(Asy.Id_Res, "_#0988", "Sous-total");
                withBlock.ReportSumText = _oBag.Local.GetText(Asy.Id_Res, "_#0989", "Total général");
            }
        }
        /// <summary>
        /// Each printed page scales the whole grid, using its total column width and row height, to
        /// fit the page, then prints the footer.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            _WinPrint.NewPage();
            _WinPrint.Ajuster_Echelle_Impression(e, gri_Disponibilites.AllColumnsWidth, gri_Disponibilites.AllRowsHeight);
            gri_Disponibilites.PrintPage(e, _WinPrint.PrintScale);
            _WinPrint.Imprimer_bas_page(e, false);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form before the grid.
        /// </summary>
        private void frmDetailDisponibilitesRessourceSecondaire_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        // le tableur est en cours de d'edition
                        if (gri_Disponibilites.EditingControl is object)
                        {
                            gri_Disponibilites.CancelEdit();
                        }
                        else if (Formulaire_Saisie_Annuler())
                        {
                            this.Close();
                        }

                        break;
                    }

                // Delete removes the availabilities in the selected ranges. Handled stops the grid
                // from processing the key as well.
                case Keys.Delete:
                    {
                        _oCtrlDisponibiliteRS.Supprime_Disponibilites(f_getPlages());
                        gri_Disponibilites.Refresh();
                        e.Handled = true;
                        break;
                    }

            }
        }

        /// <summary>
        /// Clicking the current interval does nothing. A different one is recorded on the resource
        /// and triggers a full reload, because the rows depend on the interval.
        /// </summary>
        private void tsb_Selection_Interval_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_eIntervalLastSelected != (eTypeInterval)e.ClickedItem.Tag)
            {
                f_Select_Interval((eTypeInterval)e.ClickedItem.Tag);
                _oCtrlDisponibiliteRS.Ressource_Secondaire.Interval_Saisie = (eTypeInterval)e.ClickedItem.Tag;
                Formulaire_Charger_Donnees();
            }
        }

        /// <summary>
        /// Replaces the grid's default context menu. Modify is always offered; Delete only when the
        /// controller finds existing availabilities in the selected ranges.
        /// </summary>
        private void gri_Disponibilites_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
        {
            e.ContextMenu.Items.Clear();

            var Modif = _oCtrlDisponibiliteRS.Existe_Disponibilites(f_getPlages());
            e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#4219", "Modifier la sélection"), (Image)Images.ResourceManager.GetObject("data_modifier16"), (object _, EventArgs __) => f_Modifier_selection());
            if (Modif)
            {
                e.ContextMenu.Items.Add(_oBag.Local.GetText(Asy.Id_Res, "_#4220", "Supprimer la sélection"), (Image)Images.ResourceManager.GetObject("data_supprimer16"), (object _, EventArgs __) => f_Supprimer_selection());
            }
        }

        // controler que la période ne dépasse pas le nombre de mois glissants autorisé
        private bool f_controle_delta_date(DateTime p_dteDebut, DateTime p_dteFin)
        {
            bool _ret = true;
            if (p_dteDebut <= global::DirectPlanning.claGlobalInfo.DATE_NULLE || p_dteFin <= global::DirectPlanning.claGlobalInfo.DATE_NULLE)
            {
                _ret = false;
            }

            if (p_dteDebut.AddMonths(_intDeltaMoisGlissant) < p_dteFin || p_dteFin < p_dteDebut)
            {
                _ret = false;
            }

            return _ret;
        }

        /// <summary>
        /// Opens the editor on the current cell; the value entered reaches the controller through
        /// DataModified.
        /// </summary>
        private void f_Modifier_selection()
        {
            gri_Disponibilites.BeginEdit(true);
        }

        private void f_Supprimer_selection()
        {
            // The current cell is captured before the deletion so it can be selected again
            // afterwards.
            VsDataGridViewCell currentCell = (VsDataGridViewCell)gri_Disponibilites.CurrentCell;
            _oCtrlDisponibiliteRS.Supprime_Disponibilites(f_getPlages());
            // la selection s'affiche bizarrement   
            gri_Disponibilites.CellSelectionAdd(currentCell.RowIndex, currentCell.ColumnIndex);
        }
        private void frmDetailDisponibilitesRessourceSecondaire_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releasing the controller reference at close leaves any later use of it from this
            // form as a null access.
            this._oCtrlDisponibiliteRS = null;
        }

        /// <summary>
        /// Keeps the current cell inside the selection, then enables Effacer when at least one
        /// selected cell has its neighbouring column (the day's -Mod flag) set to true.
        /// </summary>
        private void gri_Disponibilites_SelectionChanged(object sender, EventArgs e)
        {
            var blnFound = false;
            // voir si la cellueUne case de la colonne sélectionnée est en lecture seule
            if (gri_Disponibilites.CurrentCell != null && !gri_Disponibilites.SelectedCells.Contains(gri_Disponibilites.CurrentCell))
                gri_Disponibilites.CellSelectionAdd(gri_Disponibilites.CurrentCell.RowIndex, gri_Disponibilites.CurrentCell.ColumnIndex);
            foreach (DataGridViewCell cell in gri_Disponibilites.SelectedCells)
            {
                if ((bool)(gri_Disponibilites.Rows[cell.RowIndex].Cells[cell.ColumnIndex + 1].Value) == true)
                {
                    blnFound = true;
                }
            }
            tsb_Effacer.Enabled = blnFound;

        }

        /// <summary>
        /// est-ce que le formulaire est en mode chargement?
        /// </summary>
        /// <param name="p_blnChargement"></param>
        private void f_chargement(bool p_blnChargement)
        {
            // Shows the loading panel in place of the grid while loading, and the reverse
            // afterwards.
            gri_Disponibilites.Visible = !p_blnChargement;
            pnl_chargement.Visible = p_blnChargement;
            lbl_chargement.Visible = p_blnChargement;
        }
        /// <summary>
        /// Moves the period one month back or forward from the last applied start. The end is
        /// always recomputed as start + 1 month − 1 day, so a start on the 15th gives an end on the
        /// 14th of the next month.
        /// </summary>
        private void f_changement_date_fleche(bool p_suivant)
        {
            if (p_suivant) { 
                _dteLastDebutPeriode = _dteLastDebutPeriode.AddMonths(1);
                _dteLastFinPeriode = _dteLastDebutPeriode.AddMonths(1).AddDays(-1);
                // The remembered start is updated before the date box, so a validation raised by
                // setting the box finds no change and returns early.
                dte_Fin_Periode.BoxDate = _dteLastFinPeriode;
                dte_Debut_Periode.BoxDate = _dteLastDebutPeriode;
            } else {
                _dteLastDebutPeriode = _dteLastDebutPeriode.AddMonths( -1);
                _dteLastFinPeriode = _dteLastDebutPeriode.AddMonths(1).AddDays(-1);
                dte_Fin_Periode.BoxDate = _dteLastFinPeriode;
                dte_Debut_Periode.BoxDate = _dteLastDebutPeriode;
            }
            Formulaire_Charger_Donnees();
            this.ActiveControl = dte_Debut_Periode;
            dte_Debut_Periode.Focus();
        }

        /// <summary>
        /// Leave and Validated both call this. The early return makes the second call a no-op, so
        /// data is loaded only once per real change.
        /// </summary>
        private void f_changement_date_boxdate()
        {
            if (_dteLastDebutPeriode == dte_Debut_Periode.BoxDate)
            {
                return;
            }
            _dteLastDebutPeriode = dte_Debut_Periode.BoxDate;
            // The end follows one month after the new start. Example: start on the 31st before a
            // 30-day month → AddMonths clamps to the 30th, and the end is the 29th.
            _dteLastFinPeriode = _dteLastDebutPeriode.AddMonths(1).AddDays(-1);
            dte_Fin_Periode.BoxDate = _dteLastFinPeriode;

            Formulaire_Charger_Donnees();
            this.ActiveControl = dte_Debut_Periode;
            dte_Debut_Periode.Focus();
        }

        /// <summary>
        /// An edited value is applied to every range in the current selection, not only to the
        /// edited cell, using the current interval.
        /// </summary>
        private void gri_Disponibilites_DataModified(object sender, VSDataGridViewCellModifiedEventArg e)
        {
            var _wasSuspendu_SR = f_Suspend_Formulaire(true);
            _oCtrlDisponibiliteRS.Modifie_Disponibilites(f_getPlages(), Convert.ToDouble(e.Value), InterVal_Saisie);
            // Re-selects the edited cell after the controller update.
            gri_Disponibilites.CellSelectionAdd(e.RowIndex, e.ColumnIndex);
            if (_wasSuspendu_SR)
                f_Suspend_Formulaire(false);
        }

        /// <summary>
        /// Pasted cells are handled one by one. Each value applies only to the range of its own
        /// cell, and cells outside value columns give an empty list.
        /// </summary>
        private void gri_Disponibilites_CollerTerminer(object Sender, vsDataGridViewPasted List)
        {
            var _wasSuspendu_SR = f_Suspend_Formulaire(true);
            foreach (sDataGridViewPaste l_Paste in List.Liste)
            {
                VsDataGridViewCell _Cell = gri_Disponibilites.get_Rows(l_Paste.Row).Cells(l_Paste.Column);
                Dictionary<DateTime, List<PlagesRSDisponibilite>> _DicPlages = new();
                List<PlagesRSDisponibilite> _Plages = new();
                f_getPlage(_Cell, _DicPlages);
                foreach (var items in _DicPlages.Values)
                    _Plages.AddRange(items);
                _oCtrlDisponibiliteRS.Modifie_Disponibilites(_Plages, Convert.ToDouble(l_Paste.Value), InterVal_Saisie);
            }
            if (_wasSuspendu_SR)
                f_Suspend_Formulaire(false);
        }

        /// <summary>
        /// Methode permettant de suspendre le formulaire pour ne pas avoir d'impact sur le chargement.
        /// </summary>
        /// <param name="p_blnSuspend"></param>
        private bool f_Suspend_Formulaire(bool p_blnSuspend)
        {

            if (_blnSuspendu != p_blnSuspend)
            {
                _blnSuspendu = p_blnSuspend;
                if (p_blnSuspend == true)
                {
                    Cursor = Cursors.WaitCursor;
                    SuspendLayout();
                    gri_Disponibilites.SuspendLayout();

                }
                else
                {
                    // Le calcul du rapport est terminé. On reprend le mode de fonctionnement normal du formulaire.
                    gri_Disponibilites.ResumeLayout(false);
                    ResumeLayout();
                    Cursor = Cursors.Default;
                    gri_Disponibilites.Refresh();
                }
                return true;
            }
            return false;
        }

        private void btn_prec_Click(object sender, EventArgs e)
        {
            f_changement_date_fleche(false);
        }

        private void btn_suiv_Click(object sender, EventArgs e)
        {
            f_changement_date_fleche(true);
        }

        private void gri_Disponibilites_DataMemberChanged(object sender, EventArgs e)
        {
        }

        private void dte_Debut_Periode_Validated(object sender, EventArgs e)
        {
            f_changement_date_boxdate();
        }

        /// <summary>
        /// Leaving the box forces validation before checking the date, so a typed value is applied
        /// even without a Validated event.
        /// </summary>
        private void dte_Debut_Periode_Leave(object sender, EventArgs e)
        {
            dte_Debut_Periode.Validate();
            f_changement_date_boxdate();
        }

        /// <summary>
        /// Clicking the face of the split button, not an item, always exports as Excel.
        /// </summary>
        private void btn_ts_Actions_Export_Click(object sender, EventArgs e)
        {
            Action_Exporte(eTypeExportFichier.Excel);
        }

        /// <summary>
        /// Handles closes that were not started by OK or Cancel, such as the close box. When saving
        /// on exit is on, the user is asked, and Cancel in the prompt keeps the form open.
        /// </summary>
        private void frmDetailDisponibilitesRessourceSecondaire_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // le formulaire a été clos par la croix
            if (!_btnOKCLick & !_btnCancelClick)
            {
                if (_blnEnregistrementSortie)
                {
                    if (!Formulaire_Saisie_Annuler())
                        e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The grid is built only once the form is shown, after Formulaire_Configurer has loaded
        /// the dataset.
        /// </summary>
        private void frmDetailDisponibilitesRessourceSecondaire_Shown(object sender, EventArgs e)
        {
            Formulaire_Charger_Donnees();
        }

        /// <summary>
        /// Opens a modal table viewer on the controller's raw dataset; any error is ignored.
        /// </summary>
        private void f_Affiche_Donnees()
        {
            try
            {
                var Fenetre_Detail = new CalreVo.Kernel.frmTableViewer();
                Fenetre_Detail.Ajouter_Dataset(_oCtrlDisponibiliteRS.DataSource, "");
                Fenetre_Detail.Formulaire_Configurer();
                Fenetre_Detail.ShowDialog(this);
                Fenetre_Detail.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Ctrl+Alt+F12 opens the raw data viewer.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.Control && e.Alt && e.KeyCode == Keys.F12)
            {
                f_Affiche_Donnees();
            }
        }
    }
}
