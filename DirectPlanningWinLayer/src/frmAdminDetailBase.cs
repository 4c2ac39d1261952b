/*
 * Drives an administration window for one planning database, showing its details, session history,
 * file and table sizes, and maintenance actions. The caller builds the form with a bag and then
 * calls Formulaire_Configurer, which stores the admin object and fills every tab. Each tab reads
 * its data from that admin object into a DataSet, wraps it in a DataView and binds the grid to the
 * view. Maintenance buttons call the admin object and then refresh the fields and buttons they
 * change. Printing goes through one PrintDocument whose page handler prints the statistics tab or
 * the tables grid, depending on the selected tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmAdminDetailBase
    {
        private claBag _oBag;                               //Objet : Bag applicatif
        private ClaLocalisation _oLocal;                    //Objet : classe Localisation
        private AppLayer.claAppAdminBase _oBaseAdmin;       //Objet : Base d'administration en cours
        private claWinPrint _Win_Print;                     //Objet : Méthodes d'impressions

        /// <summary>
        /// Session rows use a typed DataSet, so the grid's join columns can reach the session type
        /// and user tables through relations. The file and table lists use untyped DataSets that
        /// the admin object fills by reference.
        /// </summary>
        private dsSysSession ds_ListeSession;
        private DataSet ds_ListeTable;
        private DataSet ds_ListeFichier;
        /// <summary>
        /// The views are created again on each load, and the grids bind to them, so a grid row
        /// index is an index into the view, in its sorted and filtered order.
        /// </summary>
        private DataView dv_ListeSession;
        private DataView dv_ListeTable;
        private DataView dv_ListeFichier;

        private bool _flag_Base_ouverte;       //Indique si la base de données sélectionnée est le planning courant

        private VSCtlManager _oVSCtlManager = new VSCtlManager();    //Fixer les propriétés des contrôles CalreVo

        // Gestion des événements en cours pour éviter le lancement des événements Validating pendant le chargement du formulaire
        private bool _FormulaireCharge = false;
        /// <summary>
        /// Guards ong_ListeX_Resize against re-entry, because resizing one page from inside that
        /// handler raises Resize on the other pages, which share the same handler.
        /// </summary>
        private bool _FormulaireResize = false;

        /// <summary>
        /// This constructor sets neither the bag nor the localisation object, and it skips
        /// Formulaire_Localiser, so the designer texts stay in place.
        /// </summary>
        public frmAdminDetailBase()
        {
            //Cet appel est requis par le Concepteur Windows Forms.
            InitializeComponent();
            Formulaire_Initialiser();
            // The designer has already attached PrintPage to this object. The setter detaches the
            // handler from the old value and attaches it to the new one, so assigning the same
            // object still leaves exactly one subscription.
            PrintDocument1 = _PrintDocument1;
        }

        public frmAdminDetailBase(claBag p_oBag)
        {
            // The bag and its localisation object must be stored before Formulaire_Localiser,
            // which reads _oLocal for every caption.
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;

            //Cet appel est requis par le Concepteur Windows Forms.
            InitializeComponent();
            Formulaire_Initialiser();
            Formulaire_Localiser();
            PrintDocument1 = _PrintDocument1;
        }

        public void Formulaire_Initialiser()
        {
        }

        public void Formulaire_Localiser()
        {
            // Each GetText call takes a resource key and a French fallback text, and its result
            // replaces the designer placeholder.
            ong_general.Text = _oLocal.GetText(Asy.Id_Res, "_#1540", "Général");
            ong_sessions.Text = _oLocal.GetText(Asy.Id_Res, "_#2326", "Sessions");
            ong_infosbase.Text = _oLocal.GetText(Asy.Id_Res, "_#2327", "Infos base");
            ong_infosTables.Text = _oLocal.GetText(Asy.Id_Res, "_#2328", "Infos tables");
            ong_maintenance.Text = _oLocal.GetText(Asy.Id_Res, "_#2329", "Maintenance");

            grp_InfoBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2303", "Informations sur la base");
            grp_Verrou.Text = _oLocal.GetText(Asy.Id_Res, "_#2330", "Verrou d'accès à la base");

            txt_NomBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2305", "Nom de la base");
            txt_DescriptionBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2306", "Description de la base");
            txt_VersionBase.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2307", "Version de la base");
            txt_Verrou.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2308", "Verrou d'accès");
            txt_DateVerrou.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2331", "Date du verrou");
            txt_UserVerrou.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2332", "Auteur du verrou");

            lbl_ModeEmploi.Text = _oLocal.GetText(Asy.Id_Res, "_#2333", "Cliquez sur la case à cocher pour activer le bouton situé à sa droite.");
            lbl_SupprLock.Text = _oLocal.GetText(Asy.Id_Res, "_#2334", "Utilisé suite à une anomalie où le verrou d'accès n'aurait pas été supprimé automatiquement.");
            lbl_PurgeHisto.Text = _oLocal.GetText(Asy.Id_Res, "_#2335", "Epurer l'historique des sessions.");
            lbl_CompacterBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2336", "Compactage de la base de données.");

            txt_InfoSize.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2337", "Taille base");
            lbl_Fichiers.Text = _oLocal.GetText(Asy.Id_Res, "_#2338", "Fichiers");
            txt_InfoReserved.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2339", "Alloué");
            txt_InfoUnallocated.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2340", "Non alloué");
            txt_InfoSize_Data.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2341", "Données");
            txt_InfoSize_Index.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2342", "Index");
            txt_InfoUnused.LabelText = _oLocal.GetText(Asy.Id_Res, "_#2343", "Non utilisé");

            btn_SupprLock.Text = _oLocal.GetText(Asy.Id_Res, "_#2344", "Supprimer le verrou d'accès");
            btn_EpurerSessions.Text = _oLocal.GetText(Asy.Id_Res, "_#2345", "Epurer la base");
            btn_CompacterBase.Text = _oLocal.GetText(Asy.Id_Res, "_#2346", "Compacter la base");
            btn_StatsImprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#0691", "Imprimer");

            btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
            pop_ts_ModifierSession.Text = _oLocal.GetText(Asy.Id_Res, "_#2347", "Consulter une session");
        }

        /// <summary>
        /// Must be called once after construction and before the form is shown. It sets the admin
        /// object that every later method reads.
        /// </summary>
        public bool Formulaire_Configurer(AppLayer.claAppAdminBase p_oBaseAdmin, bool p_flag_Base_ouverte)
        {
            _oBaseAdmin = p_oBaseAdmin;
            _flag_Base_ouverte = p_flag_Base_ouverte;

            // The %1 in the title text is replaced by the database file path, the same path that
            // fills txt_NomBase.
            this.Text = _oLocal.GetText(Asy.Id_Res, "_#2348", "Administration de la base %1", _oBaseAdmin.FileInfo.FilePath);

            Base_Afficher_Info();

            // The grids are styled before loading. Session_Init_Grille also creates
            // ds_ListeSession, which Session_Charger_liste then fills, so this order is required.
            Session_Init_Grille();
            Fichier_Init_Grille();
            Table_Init_Grille();

            // The print helper is created before any print button can be used, and it wraps the
            // same PrintDocument whose PrintPage is handled here.
            _Win_Print = new claWinPrint(_oBag, PrintDocument1);

            Session_Charger_liste();
            Fichier_Charger_liste();
            Table_Charger_liste();
            Base_Charger_Infos_base();
            Formulaire_Agencer_Maintenance();

            // The flag is set last, so the click, validation and double-click handlers ignore
            // events raised while the lists are loading.
            _FormulaireCharge = true;

            // This method always returns true.
            return true;
        }

        /// <summary>
        /// Unchecking both boxes raises their CheckedChanged handlers, which disable btn_SupprLock
        /// and btn_Maintenance. Each call therefore leaves those two buttons disabled until the
        /// user ticks a box again.
        /// </summary>
        private void Formulaire_Agencer_Maintenance()
        {
            chk_SupprLock.Checked = false;
            chk_Maintenance.Checked = false;

            // When the selected database is the open planning, every maintenance control is
            // disabled and the warning asks the user to close the planning first.
            if (_flag_Base_ouverte)
            {
                lbl_Warning.Text = _oLocal.GetText(Asy.Id_Res, "_#2349", "Veuillez fermer le planning pour accèder aux fonctions de maintenance.");
                chk_SupprLock.Enabled = false;
                chk_Maintenance.Enabled = false;
                btn_EpurerSessions.Enabled = false;
                btn_CompacterBase.Enabled = false;
            }
            else
            {
                lbl_Warning.Text = _oLocal.GetText(Asy.Id_Res, "_#2350", "Attention ! Les fonctions de maintenance ci-dessous sont à utiliser avec une extrème prudence et seulement par un administrateur confirmé.");
                // When the database is not open, the two checkboxes follow the admin object's own
                // permission flags, while purge and compaction are always enabled.
                chk_SupprLock.Enabled = _oBaseAdmin.SupprLock_Possible;
                chk_Maintenance.Enabled = _oBaseAdmin.Maintenance_Possible;
                btn_EpurerSessions.Enabled = true;
                btn_CompacterBase.Enabled = true;
            }

            // The maintenance button and label are worded after the current state, so one button
            // either puts the database into maintenance or returns it to service.
            if (_oBaseAdmin.En_Maintenance)
            {
                btn_Maintenance.Text = _oLocal.GetText(Asy.Id_Res, "_#2351", "Mettre la base en service");
                lbl_Maintenance.Text = _oLocal.GetText(Asy.Id_Res, "_#2352", "Pour autoriser l'accès au planning");
            }
            else
            {
                btn_Maintenance.Text = _oLocal.GetText(Asy.Id_Res, "_#2353", "Basculer la base en maintenance");
                lbl_Maintenance.Text = _oLocal.GetText(Asy.Id_Res, "_#2354", "Pour empêcher tout accès au planning. Aucun verrou ne doit être présent.");
            }
        }

        /// <summary>
        /// The status bar shows a row count only while the sessions tab is selected, and it is
        /// blank on every other tab.
        /// </summary>
        private void Formulaire_afficher_statut()
        {
            if (Ongr_Admin.SelectedTab == ong_sessions)
            {
                // The count comes from the view, so it reflects the error filter. The 1000 test
                // below uses the unfiltered table.
                bar_Statut.Text = _oLocal.GetText(Asy.Id_Res, "_#2355", "%1 enregistrements", dv_ListeSession.Count.ToString());
                // The note about a read limit is added only when the table holds exactly 1000
                // rows. A table with 999 rows, or 20 rows after filtering, shows no note.
                if (ds_ListeSession.SYS_SESSION.Rows.Count == 1000)
                {
                    bar_Statut.Text += "  (" + _oLocal.GetText(Asy.Id_Res, "_#2356", "Lecture limitée à %1 enregistrements !", 1000.ToString()) + ")";
                }
            }
            else
            {
                bar_Statut.Text = "";
            }
        }

        private void SetWaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
        }

        private void SetDefaultCursor()
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape before the focused control.
        /// Setting DialogResult ends a modal display of the form.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void ong_ListeX_Resize(object sender, EventArgs e)
        {
            // Setting the other pages' sizes raises their Resize events back into this handler.
            // The flag makes those nested calls return at once.
            if (!_FormulaireResize)
            {
                _FormulaireResize = true;

                // Every tab page is given the size of the page that was resized, and the sender is
                // cast to TabPage for that.
                ong_general.Size = ((TabPage)sender).Size;
                ong_sessions.Size = ((TabPage)sender).Size;
                ong_maintenance.Size = ((TabPage)sender).Size;
                ong_infosbase.Size = ((TabPage)sender).Size;
                ong_infosTables.Size = ((TabPage)sender).Size;

                // The autosize columns are recalculated for the new width before the grids are
                // repainted.
                gri_ListeSession.CalcAutosize();
                gri_ListeTables.CalcAutosize();
                gri_ListeFichiers.CalcAutosize();

                gri_ListeSession.Refresh();
                gri_ListeTables.Refresh();
                gri_ListeFichiers.Refresh();

                _FormulaireResize = false;
            }
        }

        private void Ongr_Admin_Click(object sender, EventArgs e)
        {
            // Tab clicks are ignored until Formulaire_Configurer has finished. After that, each
            // click updates the status text for the newly selected tab.
            if (_FormulaireCharge)
            {
                Formulaire_afficher_statut();
                gri_ListeSession.Refresh();
                gri_ListeTables.Refresh();
                gri_ListeFichiers.Refresh();
            }
        }

        //Affiche les informations de la base
        private void Base_Afficher_Info()
        {
            // The fields are filled from properties of the admin object. Base_Supprimer_Verrous
            // and Base_Basculer_Maintenance call this again so the lock fields show the new state.
            txt_NomBase.BoxText = _oBaseAdmin.FileInfo.FilePath;
            txt_DescriptionBase.BoxText = _oBaseAdmin.FileInfo.Nom_Courant;
            txt_VersionBase.BoxText = _oBaseAdmin.Version_Base;
            txt_Verrou.BoxText = _oBaseAdmin.Lib_Lock;
            txt_DateVerrou.BoxText = _oBaseAdmin.Date_Lock;
            txt_UserVerrou.BoxText = _oBaseAdmin.User_Lock;
        }

        //Affiche les informations de taille de la base
        private void Base_Charger_Infos_base()
        {
            DataSet ds = new DataSet();
            DataRow dr;

            // A fresh DataSet is filled on each call, and only the first row of its first table is
            // read.
            _oBaseAdmin.Fill_Infos_Base(ds);

            // If there is no table or no row, the method returns and the size boxes keep their
            // previous text.
            if (ds.Tables.Count == 0) return;
            if (ds.Tables[0].Rows.Count == 0) return;

            dr = ds.Tables[0].Rows[0];

            // Each box gets the column value as a string, and the Decimal box type formats it with
            // thousands separators and the Ko unit.
            txt_InfoSize.BoxText = dr["size_base"].ToString();
            txt_InfoUnallocated.BoxText = dr["unallocated_base"].ToString();
            txt_InfoReserved.BoxText = dr["reserved"].ToString();
            txt_InfoSize_Data.BoxText = dr["size_data"].ToString();
            txt_InfoSize_Index.BoxText = dr["size_index"].ToString();
            txt_InfoUnused.BoxText = dr["unused"].ToString();
        }

        public void Base_Supprimer_Verrous()
        {
            // The lock is removed only after the user answers Yes. Answering No returns with
            // nothing changed.
            if (MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2324", "ATTENTION ! Etes-vous certain de vouloir supprimer le verrou sur cette base ?!"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            // On failure, no refresh and no message follow here. On success, the lock fields are
            // refreshed and the buttons are rearranged.
            if (_oBaseAdmin.Supprimer_Verrou())
            {
                Base_Afficher_Info();
                Formulaire_Agencer_Maintenance();
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2325", "Le verrou a été supprimé avec succès."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public void Base_Basculer_Maintenance()
        {
            // Only the results -1 (back in service) and 1 (now in maintenance) refresh the form
            // and show a message. Any other result leaves the form as it is, with no message.
            switch (_oBaseAdmin.Basculer_Maintenance())
            {
                case -1:
                    Base_Afficher_Info();
                    Formulaire_Agencer_Maintenance();
                    MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2357", "La base de données est maintenant en service."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    Base_Afficher_Info();
                    Formulaire_Agencer_Maintenance();
                    MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2358", "La base de données a été mise en maintenance."), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
        }

        private void Base_Compacter()
        {
            // The wait cursor is set before the call so that it shows during the operation. A
            // success message is shown only when the admin object returns true.
            Cursor = Cursors.WaitCursor;
            if (_oBaseAdmin.ShrinkBase_and_Reorganize_Or_rebuild_All_Indexes(_oBaseAdmin.FileInfo.FilePath))
            {
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2359", "La compression et réorganisation de la base %1 s'est terminée avec succès.", _oBaseAdmin.FileInfo.FilePath), _oLocal.GetText(Asy.Id_Res, "_#2360", "Compactage de la base"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
        }

        private void Fichier_Init_Grille()
        {
            // Builds a five-column table style. All columns share one CellFormat handler, which
            // applies the grid's row brushes.
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            VSDataGridTextBoxColumn[] ColStyle = new VSDataGridTextBoxColumn[5];

            for (int i = 0; i <= 4; i++)
            {
                ColStyle[i] = new VSDataGridTextBoxColumn(i);
                ColStyle[i].CellFormat += Fichier_FormatterCellules;
            }

            gri_ListeFichiers.CaptionText = _oLocal.GetText(Asy.Id_Res, "_#2364", "Fichiers physiques");
            // The style is added to the grid before its columns are filled in. It applies only
            // when the bound table is named datainfo, the same mapping name the tables grid uses.
            gri_ListeFichiers.TableStyles.Add(TableStyle);
            TableStyle.GridColumnStyles.AddRange(ColStyle);

            TableStyle.GridLineStyle = DataGridLineStyle.None;
            TableStyle.HeaderForeColor = SystemColors.ControlText;
            TableStyle.MappingName = "datainfo";
            TableStyle.ReadOnly = true;
            TableStyle.RowHeadersVisible = false;
            TableStyle.AllowSorting = true;
            TableStyle.AlternatingBackColor = Color.Cyan;

            ColStyle[0].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2365", "Nom Fichier");
            ColStyle[0].MappingName = "name";
            ColStyle[0].Width = 150;
            ColStyle[0].Autosize = true;

            ColStyle[1].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0086", "Type");
            ColStyle[1].MappingName = "type";
            ColStyle[1].Width = 60;

            ColStyle[2].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2366", "Taille fichier (Ko)");
            ColStyle[2].MappingName = "size_base";
            ColStyle[2].Width = 90;
            ColStyle[2].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[2].TextAlignment = StringAlignment.Far;
            ColStyle[2].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[2].ThousandsVisible = true;

            ColStyle[3].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2367", "Taille maxi (Ko)");
            ColStyle[3].MappingName = "size_max";
            ColStyle[3].Width = 90;
            ColStyle[3].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[3].TextAlignment = StringAlignment.Far;
            // A zero maximum size is hidden, while a zero file size stays visible.
            ColStyle[3].ZeroValue = eTextBoxZero.ZeroYesHide;
            ColStyle[3].ThousandsVisible = true;

            ColStyle[4].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2368", "Incrément");
            ColStyle[4].MappingName = "increment";
            ColStyle[4].Width = 90;

            gri_ListeFichiers.CalcAutosize();
        }

        private void Fichier_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_ListeFichiers.SetRowBrushes(e);
        }

        private void Fichier_Charger_liste()
        {
            int t = 0;
            int l = 0;

            dv_ListeFichier = new DataView();
            // ds_ListeFichier is passed by reference, so the admin object supplies or replaces the
            // DataSet that this method then reads.
            _oBaseAdmin.Fill_Liste_Fichier(ref ds_ListeFichier);

            // If no table was returned, the method returns before binding. The Data and Log totals
            // then keep their previous values.
            if (ds_ListeFichier.Tables.Count == 0)
            {
                return;
            }

            dv_ListeFichier.Table = ds_ListeFichier.Tables[0];
            gri_ListeFichiers.DataSource = dv_ListeFichier;
            gri_ListeFichiers.DataMember = "";

            Fichier_Filtrer_Liste();

            // Sums size_base by file type: types starting with "data" go to the data total, types
            // starting with "log" go to the log total, and any other type is skipped.
            foreach (DataRow dr in ds_ListeFichier.Tables[0].Rows)
            {
                if (dr["type"].ToString().StartsWith("data"))
                {
                    // The total is rounded after each addition. For sizes 1024.4 and 2048.7, t
                    // becomes round(1024.4) = 1024, then round(3072.7) = 3073. Math.Round sends
                    // halves to the even integer.
                    t = (int)Math.Round(t + Convert.ToDouble(dr["size_base"]));
                }
                else if (dr["type"].ToString().StartsWith("log"))
                {
                    l = (int)Math.Round(l + Convert.ToDouble(dr["size_base"]));
                }
            }

            txt_InfoFileData.BoxText = t.ToString();
            txt_InfoFileLog.BoxText = l.ToString();
        }

        private void Fichier_Filtrer_Liste()
        {
            // The view is sorted by file name, and the first row is selected when the list is not
            // empty.
            dv_ListeFichier.Sort = "name";
            if (dv_ListeFichier.Count > 0)
            {
                gri_ListeFichiers.Select(0);
            }
        }

        private void Session_Init_Grille()
        {
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            VSDataGridTextBoxColumn[] ColStyle = new VSDataGridTextBoxColumn[13];

            // The typed DataSet is created here and kept for the life of the form. The two join
            // columns are built against its TYPE_SESSION and SYS_USER tables.
            ds_ListeSession = new dsSysSession();
            for (int i = 0; i <= 12; i++)
            {
                switch (i)
                {
                    case 1:
                        // Column 1 shows the session type label through the
                        // TYPE_SESSION_SYS_SESSION relation instead of the raw type_session value.
                        ColStyle[i] = new VSDataGridJoinTextBoxColumn(i, "TYPE_SESSION_SYS_SESSION", ds_ListeSession.TYPE_SESSION.LIB_TYPE_SESSIONColumn);
                        break;
                    case 2:
                        // Column 2 shows the user's full name through the SYS_USER_SYS_SESSION
                        // relation instead of the raw id_user.
                        ColStyle[i] = new VSDataGridJoinTextBoxColumn(i, "SYS_USER_SYS_SESSION", ds_ListeSession.SYS_USER.NOM_PRENOM_USERColumn);
                        break;
                    default:
                        ColStyle[i] = new VSDataGridTextBoxColumn(i);
                        break;
                }
                ColStyle[i].CellFormat += Session_FormatterCellules;
            }

            gri_ListeSession.CaptionText = _oLocal.GetText(Asy.Id_Res, "_#2369", "Historique des sessions sur le planning");
            gri_ListeSession.TableStyles.Add(TableStyle);
            TableStyle.GridColumnStyles.AddRange(ColStyle);

            //Le TableStyle associé à la DataTable SYS_SESSION
            TableStyle.GridLineStyle = DataGridLineStyle.None;
            TableStyle.HeaderForeColor = SystemColors.ControlText;
            // The style applies only to a bound table named sys_session, the SYS_SESSION table of
            // the typed DataSet.
            TableStyle.MappingName = "sys_session";
            TableStyle.ReadOnly = true;
            TableStyle.RowHeadersVisible = false;
            TableStyle.AllowSorting = true;
            TableStyle.AlternatingBackColor = Color.Cyan;

            //Le ColStyle pour la colonne IdSession
            ColStyle[0].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2846", "N°");
            ColStyle[0].MappingName = "id_Session";
            ColStyle[0].Width = 45;
            ColStyle[0].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[0].TextAlignment = StringAlignment.Far;

            //Le ColStyle pour la colonne type_session
            ColStyle[1].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0086", "Type");
            ColStyle[1].MappingName = "type_session";
            ColStyle[1].Width = 80;

            //Le ColStyle pour la colonne id_User
            ColStyle[2].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1817", "Utilisateur");
            ColStyle[2].MappingName = "id_user";
            ColStyle[2].Width = 80;

            //Le ColStyle pour la colonne machine_name
            ColStyle[3].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#1327", "Machine");
            ColStyle[3].MappingName = "machine_name";
            ColStyle[3].Width = 80;

            //Le ColStyle pour la colonne flag_session_terminee
            ColStyle[4].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2370", "Terminée");
            ColStyle[4].MappingName = "flag_session_terminee";
            ColStyle[4].Width = 50;
            ColStyle[4].ColumnType = eTextBoxColumnType.Boolean;

            //Le ColStyle pour la colonne DateDebut
            ColStyle[5].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0644", "Début");
            ColStyle[5].MappingName = "date_debut";
            ColStyle[5].Width = 110;
            ColStyle[5].ColumnType = eTextBoxColumnType.DateTime;
            // All date columns use the same fixed year-month-day format, with hours, minutes and
            // seconds.
            ColStyle[5].Format = "yyyy-MM-dd HH:mm:ss";

            //Le ColStyle pour la colonne date_derniere_sauvegarde
            ColStyle[6].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2371", "Dernière sauvegarde");
            ColStyle[6].MappingName = "date_derniere_sauvegarde";
            ColStyle[6].Width = 110;
            ColStyle[6].ColumnType = eTextBoxColumnType.DateTime;
            ColStyle[6].Format = "yyyy-MM-dd HH:mm:ss";

            //Le ColStyle pour la colonne nb_sauvegardes
            ColStyle[7].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3288", "Nb. sauvegardes");
            ColStyle[7].MappingName = "nb_sauvegardes";
            ColStyle[7].Width = 110;
            ColStyle[7].ColumnType = eTextBoxColumnType.Decimal;

            //Le ColStyle pour la colonne date_dernier_import
            ColStyle[8].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2372", "Dernier import");
            ColStyle[8].MappingName = "date_dernier_import";
            ColStyle[8].Width = 110;
            ColStyle[8].ColumnType = eTextBoxColumnType.DateTime;
            ColStyle[8].Format = "yyyy-MM-dd HH:mm:ss";

            //Le ColStyle pour la colonne nb_imports
            ColStyle[9].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#3289", "Nb. imports");
            ColStyle[9].MappingName = "nb_imports";
            ColStyle[9].Width = 110;
            ColStyle[9].ColumnType = eTextBoxColumnType.Decimal;

            //Le ColStyle pour la colonne date_fin
            ColStyle[10].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0645", "Fin");
            ColStyle[10].MappingName = "date_fin";
            ColStyle[10].Width = 110;
            ColStyle[10].ColumnType = eTextBoxColumnType.DateTime;
            ColStyle[10].Format = "yyyy-MM-dd HH:mm:ss";

            //Le ColStyle pour la colonne flag_session_terminee_en_erreur
            ColStyle[11].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#0184", "Erreur");
            ColStyle[11].MappingName = "flag_session_terminee_en_erreur";
            ColStyle[11].Width = 50;
            ColStyle[11].ColumnType = eTextBoxColumnType.Boolean;

            //Le ColStyle pour la colonne message_erreur
            ColStyle[12].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2373", "Message d'erreur");
            ColStyle[12].MappingName = "message_erreur";
            ColStyle[12].Width = 60;
            // The error message column starts at 60 pixels and is then widened by CalcAutosize,
            // along with the other autosize columns.
            ColStyle[12].Autosize = true;

            gri_ListeSession.CalcAutosize();
        }

        private void Session_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_ListeSession.SetRowBrushes(e);
        }

        private void gri_ListeSession_DoubleClick(object sender, VSCellPositionEventArgs e)
        {
            // Double-clicks are ignored while the form is still loading.
            if (_FormulaireCharge)
            {
                Form f = this;
                Session_Modifier(ref f);
            }
        }

        private void Session_Charger_liste()
        {
            // The start date is taken as the box holds it. An empty end date is replaced by today
            // at midnight.
            DateTime dteDebut = dat_FiltreSessionDebut.BoxDate;
            DateTime dteFin;

            if (dat_FiltreSessionFin.IsNullDate())
            {
                dteFin = DateTime.Today;
            }
            else
            {
                dteFin = dat_FiltreSessionFin.BoxDate;
            }

            // The session id comes from the numeric filter box, converted to Int32, and the admin
            // object fills ds_ListeSession with the matching sessions.
            _oBaseAdmin.Fill_Liste_Session(ds_ListeSession, Convert.ToInt32(txt_FiltreSessionId.Value), dteDebut, dteFin);

            // A new view is bound after each fill, and then the error filter and the sort are
            // applied again.
            dv_ListeSession = new DataView();
            dv_ListeSession.Table = ds_ListeSession.SYS_SESSION;
            gri_ListeSession.DataSource = dv_ListeSession;
            gri_ListeSession.DataMember = "";
            Session_Filtrer_Liste();
        }

        private void Session_Filtrer_Liste()
        {
            // The filter stays empty, so all rows are shown, unless the errors-only box is
            // checked.
            string sFiltre = "";

            if (chk_FiltreSessionErreur.Checked)
            {
                SqlTools.addAnd(ref sFiltre, "flag_session_terminee_en_erreur=true");
            }

            try
            {
                // Case-insensitive comparison is set on the table before the filter is assigned.
                // If assigning the filter throws, the filter is cleared and a generic error box is
                // shown.
                dv_ListeSession.Table.CaseSensitive = false;
                dv_ListeSession.RowFilter = sFiltre;
            }
            catch (Exception)
            {
                dv_ListeSession.RowFilter = "";
                MessageBox.Show(this, "Internal error !", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Sorts by highest session id first, then selects the first row so that a row is
            // current for Session_Modifier.
            dv_ListeSession.Sort = "id_Session desc";

            if (dv_ListeSession.Count > 0)
            {
                gri_ListeSession.Select(0);
            }

            Formulaire_afficher_statut();
        }

        public void Session_Modifier(ref Form p_ParentForm)
        {
            DataRow drCurrent;
            frmAdminDetailSession oBase;

            // Returns when no row is current, for example when the list is empty.
            if (gri_ListeSession.CurrentRowIndex == -1) return;

            // The grid is bound to the view, so the current index reads the row in sorted and
            // filtered order.
            drCurrent = dv_ListeSession[gri_ListeSession.CurrentRowIndex].Row;

            oBase = new frmAdminDetailSession(_oBag);
            oBase.StartPosition = FormStartPosition.CenterParent;
            // The detail form receives the whole session DataSet and the selected id. It is shown
            // only if it configures itself successfully, and it is disposed on both paths.
            if (oBase.Formulaire_Configurer(ds_ListeSession, ((dsSysSession.SYS_SESSIONRow)drCurrent).ID_SESSION))
            {
                oBase.ShowDialog(p_ParentForm);
            }

            oBase.Dispose();
        }

        private void Session_Epurer()
        {
            frmEpurerMois dlg = new frmEpurerMois(_oBag);
            int nbRec = 0;
            DateTime dteCurrent;

            dlg.Text = _oLocal.GetText(Asy.Id_Res, "_#2374", "Epuration de l'historique des sessions");
            dlg.StartPosition = FormStartPosition.CenterParent;
            // The dialog gets a prompt text and the value 2. It returns the number of months of
            // history to keep in NbMois.
            dlg.Formulaire_Configurer(_oLocal.GetText(Asy.Id_Res, "_#2375", "Nombre de mois d'historique de session à conserver :"), 2);

            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                dlg.Dispose();
                return;
            }

            // Zero months means nothing is purged. Like a cancel, it returns after disposing the
            // dialog.
            if (dlg.NbMois == 0)
            {
                dlg.Dispose();
                return;
            }

            // The cutoff is today at midnight minus NbMois months. With NbMois = 3, the cutoff is
            // three months before today, and the value passes to Epurer_Sessions.
            dteCurrent = DateTime.Today.AddMonths(dlg.NbMois * -1);
            dlg.Dispose();

            // The purge returns a row count, which is shown to the user, and the session list is
            // then reloaded to reflect the deletions.
            nbRec = _oBaseAdmin.Epurer_Sessions(dteCurrent);

            MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#2376", "%1 enregistrements ont été supprimés de la table sys_session", nbRec.ToString()), _oLocal.GetText(Asy.Id_Res, "_#2374", "Epuration de l'historique des sessions"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            Session_Charger_liste();
        }

        private void Table_Init_Grille()
        {
            DataGridTableStyle TableStyle = new DataGridTableStyle();
            // Builds a six-column style for the tables grid, with the same datainfo mapping name
            // and shared row-brush formatting as the files grid.
            VSDataGridTextBoxColumn[] ColStyle = new VSDataGridTextBoxColumn[6];

            for (int i = 0; i <= 5; i++)
            {
                ColStyle[i] = new VSDataGridTextBoxColumn(i);
                ColStyle[i].CellFormat += Table_FormatterCellules;
            }

            gri_ListeTables.CaptionText = _oLocal.GetText(Asy.Id_Res, "_#2377", "Tables");
            gri_ListeTables.TableStyles.Add(TableStyle);
            TableStyle.GridColumnStyles.AddRange(ColStyle);

            TableStyle.GridLineStyle = DataGridLineStyle.None;
            TableStyle.HeaderForeColor = SystemColors.ControlText;
            TableStyle.MappingName = "datainfo";
            TableStyle.ReadOnly = true;
            TableStyle.RowHeadersVisible = false;
            TableStyle.AllowSorting = true;
            TableStyle.AlternatingBackColor = Color.Cyan;

            ColStyle[0].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2378", "Nom table");
            ColStyle[0].MappingName = "name";
            ColStyle[0].Width = 140;
            ColStyle[0].Autosize = true;

            ColStyle[1].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2379", "Nombre enregistrements");
            ColStyle[1].MappingName = "rows";
            ColStyle[1].Width = 140;
            ColStyle[1].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[1].TextAlignment = StringAlignment.Far;
            ColStyle[1].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[1].Autosize = true;

            ColStyle[2].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2380", "Espace alloué (Ko)");
            ColStyle[2].MappingName = "reserved";
            ColStyle[2].Width = 120;
            ColStyle[2].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[2].TextAlignment = StringAlignment.Far;
            ColStyle[2].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[2].ThousandsVisible = true;

            ColStyle[3].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2381", "Taille données (Ko)");
            ColStyle[3].MappingName = "size_data";
            ColStyle[3].Width = 120;
            ColStyle[3].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[3].TextAlignment = StringAlignment.Far;
            ColStyle[3].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[3].ThousandsVisible = true;

            ColStyle[4].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2382", "Taille index (Ko)");
            ColStyle[4].MappingName = "size_index";
            ColStyle[4].Width = 120;
            ColStyle[4].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[4].TextAlignment = StringAlignment.Far;
            ColStyle[4].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[4].ThousandsVisible = true;

            ColStyle[5].HeaderText = _oLocal.GetText(Asy.Id_Res, "_#2383", "Espace inutilisé (Ko)");
            ColStyle[5].MappingName = "unused";
            ColStyle[5].Width = 120;
            ColStyle[5].ColumnType = eTextBoxColumnType.Decimal;
            ColStyle[5].TextAlignment = StringAlignment.Far;
            ColStyle[5].ZeroValue = eTextBoxZero.ZeroYes;
            ColStyle[5].ThousandsVisible = true;

            gri_ListeTables.CalcAutosize();
        }

        private void Table_FormatterCellules(object sender, VSFormatCellEventArgs e)
        {
            gri_ListeTables.SetRowBrushes(e);
        }

        private void Table_Charger_liste()
        {
            dv_ListeTable = new DataView();
            // ds_ListeTable is passed by reference and filled by the admin object. With no table,
            // the grid stays unbound.
            _oBaseAdmin.Fill_Liste_Table(ref ds_ListeTable);

            if (ds_ListeTable.Tables.Count == 0)
            {
                return;
            }

            dv_ListeTable.Table = ds_ListeTable.Tables[0];
            gri_ListeTables.DataSource = dv_ListeTable;
            gri_ListeTables.DataMember = "";

            Table_Filtrer_Liste();
        }

        private void Table_Filtrer_Liste()
        {
            string sFiltre = "";

            // Returns early with no table, because dv_ListeTable has no Table set and the filter
            // below would use it.
            if (ds_ListeTable.Tables.Count == 0)
            {
                return;
            }

            try
            {
                dv_ListeTable.Table.CaseSensitive = false;
                // The filter string is always empty here, so every table row is shown, sorted by
                // name, with the first row selected.
                dv_ListeTable.RowFilter = sFiltre;
            }
            catch (Exception)
            {
                dv_ListeTable.RowFilter = "";
                MessageBox.Show(this, "Internal error !", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dv_ListeTable.Sort = "name";

            if (dv_ListeTable.Count > 0)
            {
                gri_ListeTables.Select(0);
            }
        }

        /// <summary>
        /// Runs for each printed page. The page content depends on the tab that is selected when
        /// printing.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page starts with NewPage on the print helper and ends with its footer. A tab
            // other than the two info tabs gets only the footer.
            _Win_Print.NewPage();

            if (Ongr_Admin.SelectedTab == ong_infosbase)
            {
                Impression_Stats(e);
            }
            else if (Ongr_Admin.SelectedTab == ong_infosTables)
            {
                gri_ListeTables.PrintPage(e);
            }

            _Win_Print.Imprimer_bas_page(e, false);
        }

        private void Impression_Stats(System.Drawing.Printing.PrintPageEventArgs e)
        {
            Point Decal;

            Decal = new Point();

            _Win_Print.Imprimer_Titre(e, ong_infosbase.Text);

            // The offset moves the controls so that txt_InfoSize starts at the left margin and
            // txt_InfoSize_Data sits 50 below the top margin. With the designer positions (Left 8,
            // Top 16) and margins at 100, the offset is (92, 134).
            Decal.X = e.MarginBounds.X - txt_InfoSize.Left;
            Decal.Y = e.MarginBounds.Y - txt_InfoSize_Data.Top + 50;

            // Every data box on the info tab is printed at its screen position plus the offset,
            // and the files grid is then printed from y = 300.
            _oVSCtlManager.Imprimer_Controles_DataBox(e, ong_infosbase.Controls, Decal);

            gri_ListeFichiers.PrintFrame(e, new Point(Decal.X, 300), 20);
        }

        private void chk_SupprLock_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox guards its button. The button is enabled only while the box is ticked.
            btn_SupprLock.Enabled = chk_SupprLock.Checked;
        }

        private void chk_Maintenance_CheckedChanged(object sender, EventArgs e)
        {
            btn_Maintenance.Enabled = chk_Maintenance.Checked;
        }

        private void chk_FiltreSessionErreur_Click(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                Session_Filtrer_Liste();
            }
        }

        private void dat_FiltreSessionDebut_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                // Runs only when both dates are set. If the end is earlier than the new start, the
                // end is moved up to the start.
                if (!(dat_FiltreSessionDebut.IsNullDate() | dat_FiltreSessionFin.IsNullDate()))
                {
                    if (dat_FiltreSessionFin.BoxDate < dat_FiltreSessionDebut.BoxDate)
                    {
                        // For example, a start of the 10th and an end of the 5th moves the end to
                        // the 10th. Only the box that was not edited changes.
                        dat_FiltreSessionFin.BoxDate = dat_FiltreSessionDebut.BoxDate;
                    }
                }
            }
        }

        private void dat_FiltreSessionFin_Validated(object sender, EventArgs e)
        {
            if (_FormulaireCharge)
            {
                // The mirror rule: if the new end is earlier than the start, the start is moved
                // back to the end.
                if (!(dat_FiltreSessionDebut.IsNullDate() | dat_FiltreSessionFin.IsNullDate()))
                {
                    if (dat_FiltreSessionFin.BoxDate < dat_FiltreSessionDebut.BoxDate)
                    {
                        dat_FiltreSessionDebut.BoxDate = dat_FiltreSessionFin.BoxDate;
                    }
                }
            }
        }

        private void pop_ts_modifierSession_Click(object sender, EventArgs e)
        {
            // Session_Modifier takes the parent form by reference, so a local variable holding
            // this form is passed.
            Form f = this;
            Session_Modifier(ref f);
        }

        private void btn_SupprLock_Click(object sender, EventArgs e)
        {
            Base_Supprimer_Verrous();
        }

        private void btn_Maintenance_Click(object sender, EventArgs e)
        {
            Base_Basculer_Maintenance();
        }

        private void btn_EpurerSessions_Click(object sender, EventArgs e)
        {
            Session_Epurer();
        }

        private void btn_CompacterBase_Click(object sender, EventArgs e)
        {
            Base_Compacter();
        }

        private void btn_RechercherSession_Click(object sender, EventArgs e)
        {
            Session_Charger_liste();
        }

        private void btn_InitRechercherSession_Click(object sender, EventArgs e)
        {
            // Only the session id filter is cleared before reloading. The date range and the error
            // checkbox keep their values.
            txt_FiltreSessionId.BoxText = "";
            Session_Charger_liste();
        }

        private void bar_Sessions_Click(object sender, ToolBarButtonClickEventArgs e)
        {
            // Only the first toolbar button opens the selected session. Clicks on any other index
            // are ignored.
            if (bar_Session.Buttons.IndexOf(e.Button) == 0)
            {
                Form f = this;
                Session_Modifier(ref f);
            }
        }

        private void btn_Fermer_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_StatsImprimer_Click(object sender, EventArgs e)
        {
            // Both print buttons open the same preview. PrintPage picks the content from the
            // selected tab, statistics or tables.
            _Win_Print.Ouvrir_Apercu();
        }

        private void btn_TablesImprimer_Click(object sender, EventArgs e)
        {
            _Win_Print.Ouvrir_Apercu();
        }
    }
}
