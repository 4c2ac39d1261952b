/*
 * Builds and maintains two in-memory DataTables of task alerts for a planning: a header list with
 * one row per task that has open alerts, and a detail list of the individual alerts of chosen
 * tasks. Alerts are read from the planning's TACHE_ALERTES table sorted by task ID. They pass
 * through the registry alert options, the controller's class, family, state and special filters
 * (EstFiltrer) and the gantt display's section and resource visibility, and are then grouped per
 * task. Charger_Liste rebuilds the header table, Actualise_Liste patches one task's row, and
 * Charger_Detail fills the detail table; Charger_Liste and Charger_Detail each create a new
 * DataView over their table. The acknowledgment methods save through an alert collection, queue
 * the task as modified on the planning and raise Actualise_Grille. The column schema must exist
 * before any load, and the constructor sets it up through Configure_Datas.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using VelneTro;
using DirectPlanning;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// The constructor stores the bag and planning for the controller's lifetime. Decharger and
    /// Dispose clear those references; after that, NbTachesEnAlerte returns 0 and Charger_Liste
    /// stops at its planning check before reading any alert.
    /// </summary>
    public class claControleurListeAlertes : IDisposable
    {
        #region Membre

        #region Contexte
        /// <summary>
        /// Bag passed to every alert collection factory call and used for localized fallback text
        /// in Charger_Detail.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Planning whose task dataset, system registry, user collection and modified-task list the
        /// loading and acknowledgment methods read or write; it is null after Decharger or Dispose.
        /// </summary>
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Task manager handed to GetLibAlerte_Tache when alert labels are built; it stays null
        /// unless a caller sets it through TacheGestion.
        /// </summary>
        private claAppGestionTache _oTacheGestion;
        #endregion

        #region Actions
        /// <summary>
        /// Alert collection most recently built by Factory in an acknowledgment method or in
        /// Charger_Detail. Each such call overwrites it, and Charger_Detail reads it for the label,
        /// family and class texts of the task currently being processed.
        /// </summary>
        claAppGestionTacheAlertesCollection _oclaAppTacheAlertes = null;
        #endregion


        #region Datas

        #region Datagrids

       
        #region Contexte

        #region Flag
        /// <summary>
        /// Nature d'ouverture : Lecture seule ou non 
        /// </summary>
        private bool _blnLectureSeule;

        /// <summary>
        /// Flag état de filtre d'affichage 
        /// </summary>
        private bool _blnFiltre;

        /// <summary>
        /// Flag afficage tache unique
        /// </summary>
        private bool _blnTacheUnique;

        #endregion

        #region Controles

        private ToolStrip _ctlFiltre;

        #endregion
        #endregion

        #region DataSet
        /// <summary>
        /// Tableaux de données associé aux datagrids Entête
        /// </summary>
        private DataTable _dtListeAlertes;

        /// <summary>
        /// Tableaux de données associé aux datagrids Contenu
        /// </summary>
        private DataTable _dtDetailAlertes;

        /// <summary>
        /// Header view sorted by DATE_DEBUT, replaced by a new DataView at the end of every
        /// Charger_Liste call; it is null until the first load, so DataViewListe can return null.
        /// </summary>
        private System.Data.DataView _dvListeAlertes;
        /// <summary>
        /// Detail view sorted by ID_ALERTE, replaced at the end of each Charger_Detail call that
        /// processes every requested task; it is null before the first such call.
        /// </summary>
        private System.Data.DataView _dvDetailAlertes;
        #endregion

        #region Filtre

        /// <summary>
        /// Filtre : alertes de toutes classes
        /// </summary>
        private bool _blnToutesClasses;

        /// <summary>
        /// Filtre : classes visibles
        /// </summary>
        private eClasse_Alerte _eClasseVisible;

        /// <summary>
        /// Filtre : erreurs visibles
        /// </summary>
        private bool _blnErreurVisible;

        /// <summary>
        /// Filtre : notifications visibles
        /// </summary>
        private bool _blnNotfificationVisible;

        /// <summary>
        /// Filtre : alertes de toutes familles
        /// </summary>
        private bool _blnToutesFamilles;

        /// <summary>
        /// Filtre : familles visibles
        /// </summary>
        private List<eFamille_Alerte> _eFamilleVisible;

        /// <summary>
        /// Filtre : alertes de tous êtats
        /// </summary>
        private bool _blnTousEtats;

        /// <summary>
        /// Filtre : état de l'alerte visible
        /// </summary>
        private int _eEtatVisible;

        /// <summary>
        /// Filtre à appliquer : liste spécifique
        /// </summary>
        private bool _blnDetail;

        /// <summary>
        /// Flag dataconfig
        /// </summary>
        private bool _blnDataConfiguree;
        
        /// <summary>
        ///  Filtre spécial sur les alertes
        /// </summary>
        private eFiltre_Special_ALerte  _eFiltreSpecial;
        #endregion

        #region Sous-ensemble de données
        /// <summary>
        /// Flag état des tâches supprimées
        /// </summary>
        private bool _blnSupprimeeExclue;

        /// <summary>
        /// Flag état des tâches cycles exclus du périmètre
        /// </summary>
        private bool _blnCycleExclue;

        /// <summary>
        /// Flag date limite
        /// </summary>
        private bool _blnDateLimite;


        /// <summary>
        /// Date limite
        /// </summary>
        private DateTime _dteDateLimite;
        #endregion

        #region Colonnes
        /// <summary>
        /// Colonne de sélection pour traitement par lot
        /// </summary>
        private DataColumn _colL_SELECT;

        /// <summary>
        /// Colonne Identifiant de la tache (externe)
        /// </summary>
        private DataColumn _colL_ID;

        /// <summary>
        /// Colonne Date début de la tache
        /// </summary>
        private DataColumn _colL_DATE_DEBUT;

        /// <summary>
        /// Colonne libelle de la tache
        /// </summary>
        private DataColumn _colL_LIB;

        /// <summary>
        /// Colonne Résumé de l'alerte
        /// </summary>
        private DataColumn _colL_ALERTE;

        /// <summary>
        /// Colonne compteur des alertes exitantes
        /// </summary>
        private DataColumn _colL_NB_ALERTES;

        /// <summary>
        /// Colonne compteur pour modif
        /// </summary>
        private DataColumn _colL_MAJ;

        /// <summary>
        /// Colonne compteur
        /// </summary>
        private DataColumn _colL_COMPTEUR;

        /// <summary>
        /// Colonne Couleur
        /// </summary>
        private DataColumn _colL_Couleur;


        /// <summary>
        /// Colonne identifiant Alerte
        /// </summary>
        private DataColumn _colD_ID_ALERTE;

        /// <summary>
        /// Colonne identifiant Tache associé
        /// </summary>
        private DataColumn _colD_ID_TACHE;

        /// <summary>
        /// Colonne identifiant métier de l'alerte
        /// </summary>
        private DataColumn _colD_NUM_ALERTE;

        /// <summary>
        /// Colonne statut Acquitté
        /// </summary>
        private DataColumn _colD_ACK;

        /// <summary>
        /// Colonne statut Acquitté permanent
        /// </summary>
        private DataColumn _colD_ACK_PERM;

        /// <summary>
        /// Colonne détail Alerte
        /// </summary>
        private DataColumn _colD_Alerte;

        /// <summary>
        /// Colonne identifiant Source
        /// </summary>
        private DataColumn _colD_Id_Source;

        /// <summary>
        /// Colonne détail Source
        /// </summary>
        private DataColumn _colD_Source;

        /// <summary>
        /// Colonne détail classe
        /// </summary>
        private DataColumn _colD_Classe;

        /// <summary>
        /// Colonne détail date de création
        /// </summary>
        private DataColumn _colD_Date;

        /// <summary>
        /// Colonne détail date acquittement
        /// </summary>
        private DataColumn _colD_dte_ACK;

        /// <summary>
        /// Colonne détail user acquittement
        /// </summary>
        private DataColumn _colD_user_ACK;

        /// <summary>
        /// Colonne détail Couleur
        /// </summary>
        private DataColumn _colD_Couleur;

        #endregion

        #endregion

        #endregion
        #endregion

        #region Initialisation
        /// <summary>
        /// Starts with every filter open: all states, all families, all classes, an empty family
        /// list and no special filter. The header table is created here because Configure_Datas
        /// adds its columns to this existing instance, whereas the detail table is created inside
        /// Configure_Datas.
        /// </summary>
        public claControleurListeAlertes(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            //Init Membre
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;

            //Init Datatables
            _dtListeAlertes = new DataTable("ALERTES_TACHES");

            _blnTousEtats = true;
            _blnToutesFamilles = true;
            _blnToutesClasses = true;
            _eFamilleVisible = new List<eFamille_Alerte>();
            _eFiltreSpecial = eFiltre_Special_ALerte.Aucun;

            _oTacheGestion = null;


            // Runs once per instance. The flag it sets turns later calls into no-ops, and
            // Charger_Liste and Actualise_Liste return early while that flag is false.
            Configure_Datas();
        }
        #endregion
        #region Méthodes
        #region OVERRIDES  

        /// <summary>
        ///  Méthode déclenchée lors de la fermeture de l'objet 
        /// </summary>
        public void Decharger()
        {
            // Releases the controller. It drops the bag and planning, disposes both tables and
            // both views, and forgets the cached collection and task manager. Unlike Dispose, it
            // also disposes the data objects. After this call, NbTachesEnAlerte returns 0 and
            // Charger_Liste stops at its planning check.
            _oBag = null;
            _oPlanning = null;

            // Each disposal is null-checked; the views in particular stay null until Charger_Liste
            // or Charger_Detail has run.
            if (_dtDetailAlertes != null)
            {
                _dtDetailAlertes.Dispose();
            }

            if (_dtListeAlertes != null)
            {
                _dtListeAlertes.Dispose();
            }

            if (_dvDetailAlertes != null)
            {
                _dvDetailAlertes.Dispose();
            }

            if (_dvListeAlertes != null)
            {
                _dvListeAlertes.Dispose();
            }

            _oclaAppTacheAlertes = null;
            _oTacheGestion = null;
        }

        /// <summary>
        /// Compte le nombre de tâche en erreur
        /// </summary>
        public int NbTachesEnAlerte()
        {
            // Counts the distinct tasks that have at least one active, unacknowledged alert
            // passing the registry options, EstFiltrer and the display's task visibility. It
            // returns 0 when no planning is open or when FormStatus or its active display is
            // missing. GetListeAlertes loads the list only when this count is nonzero.
            int Acc_Nb_TachesEnAlerte = 0;
            // ID of the last task counted; it is compared with each row so that a task is counted
            // once.
            long Acc_IdTachePrec = 0;


            #region ########--Traitement...

            if ((_oPlanning == null) || (!_oPlanning.Est_Ouvert))
                return 0;

            //Gestion des options d'affichage
            bool l_SupprimeeExclue = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.SUPPRIMEES_EXCLUES);
            // These registry reads, together with the one just above, fill locals, so the count
            // uses current settings even before Charger_Liste has copied them into the fields.
            // EstFiltrer, called below, still reads the fields, so its own finished-task and
            // date-limit tests depend on the last Charger_Liste. The casts expect a bool and a
            // DateTime from the registry.
            bool l_CycleExclue = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS);
            bool l_DateLimite = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE);
            DateTime l_dteDateLimite = (DateTime)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE_DATE);
            

            // Selects only active alerts, sorted by ID_TACHE so that every alert of a task is
            // adjacent for the counting below; CurrentRows leaves out deleted rows.
            var TACHE_ALERTESRow = (dsTache1.TACHE_ALERTESRow[])(_oPlanning.dsTache.TACHE_ALERTES).Select(_oPlanning.dsTache.TACHE_ALERTES.FLAG_ACTIVEColumn.ColumnName + " = 1", _oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);

            // Pour intégrer le fiultrage de section, on récupère le mode affichage actif
            if (FormStatus == null || FormStatus.AffichageActif == null) return 0;
            // Visible sections and resources are fetched once, before the loop, and reused by the
            // visibility check for every task.
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] w_Section = FormStatus.AffichageActif.GetSectionsVisible();
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] w_Ressource = FormStatus.AffichageActif.GetRessourcesVisible();

            foreach (var w_row in TACHE_ALERTESRow)
            {
                if (w_row == null)
                    continue;
                // A failure on one alert row is swallowed and only skips that row. The previous
                // task ID is not updated for that row.
                try
                {
                    // Local function that captures the current row together with the section and
                    // resource arrays; it is called only after the cheaper filters have passed.
                    bool localTache_Est_Visible()
                    {
                        var argw_Tache = w_row.TACHERow;
                        return FormStatus.Tache_Est_Visible(argw_Tache, w_Section, w_Ressource);
                    }

                    #region Filtrage
                    //traitement des alertes acquittées
                    if (w_row.FLAG_ALERTE_ACQUITTEE || w_row.FLAG_ALERTE_ACQUITTEE_PERMANENT)
                        continue;
                    #region Comptage
                    // Rows arrive sorted by ID_TACHE, so all alerts of one task are adjacent. A
                    // task is counted at most once, on its first alert that passes every filter.
                    // The previous ID is stored only when an alert passes, so when an alert
                    // is filtered out, the task's later alerts are still examined. Example: task 7
                    // with alert A acknowledged, B filtered and C passing is counted.
                    if ((Acc_IdTachePrec != w_row.ID_TACHE) && (!(w_row.RowState == DataRowState.Deleted || w_row.RowState == DataRowState.Detached)))
                    {
                        //traitement des tâches supprimées
                        if ((l_SupprimeeExclue == true) && (w_row.TACHERow.FLAG_TACHE_TERMINEE))
                            continue;

                        //traitement des tâches en date limite
                        if ((l_DateLimite == true) && (w_row.TACHERow.DATE_FIN_TACHE <= l_dteDateLimite))
                            continue;

                        //traitement des groupes cycles 
                        if ((l_CycleExclue == true) && (w_row.NUM_ALERTE == 201))
                            continue;

                        //Traiter les filtres
                        if (EstFiltrer(w_row))
                            continue;

                        //Vérifie filtre affichage
                        if (FormStatus != null)
                        {
                            // Here visibility is always checked against the fetched arrays,
                            // whereas Charger_Liste checks it only when the display restricts
                            // tasks.
                            if (!localTache_Est_Visible())
                                continue;
                        }

                        // The task ID is recorded only here, once the alert has passed every
                        // filter; rejected alerts leave the previous ID unchanged.
                        Acc_IdTachePrec = w_row.ID_TACHE;
                        Acc_Nb_TachesEnAlerte++;
                    }
                    #endregion
                    #endregion

                }
                catch
                {
                    // Erreur inconnue
                }
            }
            #endregion


            return Acc_Nb_TachesEnAlerte;
        }

        // Acquittement d'une alerte : p_Acquitter true pour acquittement, false pour la mise à jour suite à la correction de l'erreur
        public void AcquitterAlerte(long p_IdTache, long p_IdAlerte, bool p_Permanent, bool p_Acquitter)
        {
            // Acknowledges one alert of one task, or updates it when p_Acquitter is false. The
            // change is saved only when Valider succeeds. Whenever Factory returns a collection,
            // the task is queued as modified on the planning and Actualise_Grille is raised,
            // whether or not the save happened.
            claAppHistorique oclaAppHisto = new claAppHistorique();

            // The collection is rebuilt from the planning for this task on every call and cached
            // in _oclaAppTacheAlertes; a null result turns the whole method into a no-op.
            _oclaAppTacheAlertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_IdTache);
            if (_oclaAppTacheAlertes != null)
            {
                _oclaAppTacheAlertes.AcquitterAlerte(p_IdAlerte, p_Permanent, p_Acquitter);

                // Valider reports its error code through this ref argument. The code is not
                // examined here; only the boolean result decides whether Enregistrer runs.
                int vErreur = -1;
                if (_oclaAppTacheAlertes.Valider(ref vErreur))
                {
                    _oclaAppTacheAlertes.Enregistrer();
                }

                //ajouter la tache aux taches modifiés du Planning 
                claModifTache oChClaModifTache = new claModifTache(p_IdTache);
                // Marks the modification as alert-related before adding it to the planning's
                // ColModifTache; each call adds one new entry.
                oChClaModifTache.ModifAlerte = true;
                _oPlanning.ColModifTache.Add(oChClaModifTache);
                if (Actualise_Grille != null)
                    Actualise_Grille(this, p_IdTache);
            }
        }

        // Acquittement de toutes les alertes
        public void AcquitterAlertes(long p_IdTache, bool p_Permanent, bool p_Acquitter)
        {
            // Follows the same flow as AcquitterAlerte for every alert of the task. Valider and
            // Enregistrer run after each alert rather than once at the end. The task is queued as
            // modified, and Actualise_Grille is raised once, after the loop.
            _oclaAppTacheAlertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_IdTache);
            if (_oclaAppTacheAlertes != null)
            {
                foreach (claAppGestionTacheAlerte oAlertes in _oclaAppTacheAlertes)
                {
                    _oclaAppTacheAlertes.AcquitterAlerte(oAlertes.Identifiant, p_Permanent, p_Acquitter);

                    int vErreur = -1;
                    if (_oclaAppTacheAlertes.Valider(ref vErreur))
                    {
                        _oclaAppTacheAlertes.Enregistrer();
                    }
                }
                //ajouter la tache aux taches modifiés du Planning 
                claModifTache oChClaModifTache = new claModifTache(p_IdTache);
                oChClaModifTache.ModifAlerte = true;
                _oPlanning.ColModifTache.Add(oChClaModifTache);
                if (Actualise_Grille != null)
                    Actualise_Grille(this, p_IdTache);
            }
        }


        /// <summary>
        /// Sélectionne une ou toutes les alertes d'une liste d'alerte.
        /// </summary>
        public void SelectionnerTout(bool p_blnSelectAll)
        {
            // Writes the batch-selection flag into every header row. DataViewListe shows the
            // change at once because it is built over the same table.
            foreach (DataRow row in _dtListeAlertes.Rows)
                row[_colL_SELECT.ColumnName] = p_blnSelectAll;
        }

        /// <summary>
        /// Sets the SELECT flag only on header rows whose ID equals p_IdTache. The int argument is
        /// widened for the comparison with the Int64 ID column, and when no row matches, the table
        /// is unchanged.
        /// </summary>
        public void Selectionner(int p_IdTache, bool p_blnSelectAll)
        {
            foreach (DataRow row in _dtListeAlertes.Rows)
            {
                // Convert.ToInt64 would throw on a DBNull ID, but Charger_Liste and
                // Actualise_Liste set the ID of every row before adding it to the table.
                long idtche = Convert.ToInt64(row[_colL_ID.ColumnName]);
                if (p_IdTache == idtche)
                    row[_colL_SELECT.ColumnName] = p_blnSelectAll;
            }
        }

        /// <summary>
        /// Configure le jeu de données qui sera associé aux grids
        /// </summary>
        public void Configure_Datas()
        {
            // Creates the column schema of both tables once; the flag makes repeated calls return
            // immediately. The column fields assigned here are what every other method uses to
            // address cells by name.
            if (_blnDataConfiguree) return;

            DataColumn[] pk = new DataColumn[2];

            // Header columns hold the selection flag, task ID, start date, task label, alert text,
            // the collection's alert total, an update flag, a counter of listed alerts and a
            // colour code.
            _colL_SELECT = _dtListeAlertes.Columns.Add("SELECT", typeof(System.Boolean));
            _colL_ID = _dtListeAlertes.Columns.Add("ID", typeof(System.Int64));
            pk[1] = _colL_ID;
            _colL_DATE_DEBUT = _dtListeAlertes.Columns.Add("DATE_DEBUT", typeof(System.DateTime));
            _colL_LIB = _dtListeAlertes.Columns.Add("LIB", typeof(System.String));
            _colL_ALERTE = _dtListeAlertes.Columns.Add("ALERTE", typeof(System.String));
            _colL_NB_ALERTES = _dtListeAlertes.Columns.Add("NB_ALERTES", typeof(System.Int32));
            _colL_MAJ = _dtListeAlertes.Columns.Add("MAJ", typeof(System.Boolean));
            // The third argument is an empty expression, so these columns hold plain data rather
            // than computed values.
            _colL_COMPTEUR = _dtListeAlertes.Columns.Add("COMPTEUR", typeof(System.Int32), "");
            _colL_Couleur = _dtListeAlertes.Columns.Add("Couleur", typeof(System.Int32), "");


            _dtListeAlertes.PrimaryKey = pk;

            //Datatable contenu
            _dtDetailAlertes = new DataTable("ALERTES_TACHES");

            // Detail table with one row per alert; it carries the same table name as the header
            // table.
            pk = new DataColumn[2];
            _colD_ID_ALERTE = _dtDetailAlertes.Columns.Add("ID_ALERTE", typeof(System.Int64), "");
            pk[1] = _colD_ID_ALERTE;
            _colD_ID_TACHE = _dtDetailAlertes.Columns.Add("ID_TACHE", typeof(System.Int64), "");
            _colD_NUM_ALERTE = _dtDetailAlertes.Columns.Add("NUM_ALERTE", typeof(System.Int16), "");
            _colD_ACK = _dtDetailAlertes.Columns.Add("ACK", typeof(System.Boolean), "");
            _colD_ACK_PERM = _dtDetailAlertes.Columns.Add("ACK_PERM", typeof(System.Boolean), "");
            _colD_Alerte = _dtDetailAlertes.Columns.Add("Alerte", typeof(System.String), "");
            _colD_Id_Source = _dtDetailAlertes.Columns.Add("Id_Source", typeof(System.Int32), "");
            _colD_Source = _dtDetailAlertes.Columns.Add("Source", typeof(System.String), "");
            _colD_Classe = _dtDetailAlertes.Columns.Add("Classe", typeof(System.String), "");
            _colD_Date = _dtDetailAlertes.Columns.Add("Date", typeof(System.DateTime), "");
            _colD_dte_ACK = _dtDetailAlertes.Columns.Add("dte_ACK", typeof(System.DateTime), "");
            _colD_user_ACK = _dtDetailAlertes.Columns.Add("user_ACK", typeof(System.String), "");
            _colD_Couleur = _dtDetailAlertes.Columns.Add("Couleur", typeof(System.Int32), "");



            _dtDetailAlertes.PrimaryKey = pk;


            // The flag is set last, once both schemas exist.
            _blnDataConfiguree = true;
        }

        /// <summary>
        /// Looks at all current alert rows of the task, active or not. It returns false as soon as
        /// one row passes EstFiltrer(row), and true when every row is hidden, which includes a task
        /// with no alert rows. It returns false when the planning has no task dataset.
        /// </summary>
        public bool EstFiltrer(long p_IdTache)
        {

            bool blnEstFiltrer = true;

            //Pas de données associés
            if (_oPlanning.dsTache == null)
                return false;


            // The long task ID is concatenated into the filter expression; without a sort argument
            // the rows come back in table order.
            foreach (var w_row in (dsTache1.TACHE_ALERTESRow[])(_oPlanning.dsTache.TACHE_ALERTES).Select(_oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName + " = " + p_IdTache.ToString(), "", DataViewRowState.CurrentRows))
            {
                // Once a passing row is found, the result is fixed to false, although the loop
                // still visits the remaining rows.
                if (!EstFiltrer(w_row))
                    blnEstFiltrer = false;
            }

            return blnEstFiltrer;
        }

        /// <summary>
        /// Decides whether one alert row is hidden. Missing, inactive or orphaned rows are hidden
        /// at once. Otherwise the class, family and state filters can each set the result, the
        /// special filter is tried only if nothing has hidden the row yet, and the finished-task
        /// and date-limit options are applied last. Those two options come from fields that only
        /// Charger_Liste loads from the registry, so before the first load they are false.
        /// </summary>
        public bool EstFiltrer(dsTache1.TACHE_ALERTESRow p_Row)
        {
            bool EstFiltrer = false;

            #region Traitements
            #region Filtrage
            if (p_Row == null)
                return true;

            // Inactive alerts are hidden here, whatever the other filters say.
            if (!p_Row.FLAG_ACTIVE) 
                return true;
            //statut détaché
            if ((p_Row.RowState != DataRowState.Detached ))
            {
                //Statut supprimé
                if ((p_Row.TACHERow == null) || (p_Row.TACHERow.RowState == DataRowState.Deleted))
                    return true;
            }
            
            //visibilité des classes
            if (!_blnToutesClasses)
            {
                // With class filtering on, only the single class in _eClasseVisible passes; the
                // comparison uses the enum's int code.
                if (p_Row.ID_CLASSE_ALERTE != (int)_eClasseVisible)
                    EstFiltrer = true;
            }

            //visibilité des familles
            if (!_blnToutesFamilles)
            {
                // Linear search of the visible-family list. While family filtering is on, an empty
                // list hides every alert.
                bool blnFamilleVisible = false;
                foreach (eFamille_Alerte eFamille in _eFamilleVisible)
                {
                    if (p_Row.ID_FAMILLE_ALERTE == (int)eFamille)
                    {
                        blnFamilleVisible = true;
                        break;
                    }
                }
                if (!blnFamilleVisible)
                    EstFiltrer = true;
            }

            //Filtre de l'état de l'alerte
            if (!_blnTousEtats)
            {
                // State filter: 0 hides any acknowledged alert, 1 keeps only alerts with the
                // ordinary acknowledgment flag, and 2 keeps only permanently acknowledged ones.
                // Any other value hides nothing here.
                if (((_eEtatVisible == 0) && (p_Row.FLAG_ALERTE_ACQUITTEE || p_Row.FLAG_ALERTE_ACQUITTEE_PERMANENT)))
                    EstFiltrer = true;

                if ((_eEtatVisible == 1) && (!p_Row.FLAG_ALERTE_ACQUITTEE))
                {
                    EstFiltrer = true;
                }

                if ((_eEtatVisible == 2) && (!p_Row.FLAG_ALERTE_ACQUITTEE_PERMANENT))
                    
                {
                    EstFiltrer = true;
                }
            }

            //filtrage spéciaux
            if (EstFiltrer == false)
            {
                // The special filter narrows the rows to fixed sets of alert numbers. Each case
                // hides the row when its NUM_ALERTE is outside the set. For example, Groupe keeps
                // 100, 101, 102 and 112, so an alert numbered 110 is hidden under Groupe but kept
                // under Ressource.
                if (_eFiltreSpecial != eFiltre_Special_ALerte.Aucun)
                {
                    switch (_eFiltreSpecial)
                    {
                        case eFiltre_Special_ALerte.Engagement:
                            {
                                if ((p_Row.NUM_ALERTE != 200) &&
                                    (p_Row.NUM_ALERTE != 201) &&
                                    (p_Row.NUM_ALERTE != 202))
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        // CycleFin and Cycle each keep a single alert number, 151 and 150
                        // respectively.
                        case eFiltre_Special_ALerte.CycleFin:
                            {
                                if (p_Row.NUM_ALERTE != 151)
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        case eFiltre_Special_ALerte.Cycle:
                            {
                                if (p_Row.NUM_ALERTE != 150)
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        case eFiltre_Special_ALerte.Groupe:
                            {
                                if ((p_Row.NUM_ALERTE != 112) &&
                                    (p_Row.NUM_ALERTE != 100) &&
                                    (p_Row.NUM_ALERTE != 101) &&
                                    (p_Row.NUM_ALERTE != 102))
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        // Jalon_Cycle keeps the three numbers of Engagement plus 161, 170, 171,
                        // 179 and 180.
                        case eFiltre_Special_ALerte.Jalon_Cycle:
                            {
                                if ((p_Row.NUM_ALERTE != 161) &&
                                    (p_Row.NUM_ALERTE != 200) &&
                                    (p_Row.NUM_ALERTE != 202) &&
                                    (p_Row.NUM_ALERTE != 201) &&
                                    (p_Row.NUM_ALERTE != 171) &&
                                    (p_Row.NUM_ALERTE != 170) &&
                                    (p_Row.NUM_ALERTE != 180) &&
                                    (p_Row.NUM_ALERTE != 179))
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        case eFiltre_Special_ALerte.Jalon_Tache:
                            {
                                if (p_Row.NUM_ALERTE != 120)
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        case eFiltre_Special_ALerte.Ressource:
                            {
                                if (p_Row.NUM_ALERTE != 110)
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        case eFiltre_Special_ALerte.Calendrier:
                            {
                                if (p_Row.NUM_ALERTE != 130)
                                {
                                    EstFiltrer = true;
                                }

                                break;
                            }

                        // Values of the special filter without a case hide nothing.
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            //Tâches supprimées
            if (p_Row.TACHERow != null)
            {
                // These two tests use the fields loaded in Charger_Liste, not fresh registry
                // reads. The date test uses <=, so a task ending exactly at the limit is hidden.
                if ((_blnSupprimeeExclue) && (p_Row.TACHERow.FLAG_TACHE_TERMINEE))
                    EstFiltrer = true;

                //filtrage des dates limites
                if ((_blnDateLimite) && (p_Row.TACHERow.DATE_FIN_TACHE <= _dteDateLimite))
                    EstFiltrer = true;
            }
            else
            {
                // A row without a task is hidden; this also covers Detached rows, which skip the
                // earlier task check.
                EstFiltrer = true;
            }
            #endregion
            #endregion

            return EstFiltrer;
        }

        /// <summary>
        /// Retourne la liste des alertes dans un datarow
        /// </summary>
        public DataRow[] GetListeAlertes()
        {
            //liste non initialisé
            if (DataTableListe.Rows.Count == 0)
            {
                // Loads the list lazily, only when the header table is empty and at least one task
                // has a countable alert. If the table already holds rows, they are returned as
                // they are, without reloading.
                if (NbTachesEnAlerte() > 0)
                    Charger_Liste();
            }

            // Returns the rows sorted by task start date; the empty filter selects every current
            // row.
            return DataTableListe.Select("", _colL_DATE_DEBUT.ColumnName, DataViewRowState.CurrentRows);
        }


        /// <summary>
        /// Charge la liste des alertes
        /// </summary>
        public void Charger_Liste()
        {
            #region ########--Déclaration
            // Alimentation de la Grid+
            dsTache1.TACHE_ALERTESRow[] Tab_Alertes;
            // Rebuilds the header table from scratch. Active alerts are read sorted by task, and
            // the registry options are copied into the fields that EstFiltrer uses. Each alert
            // that survives the filters either opens a new header row for its task or increments
            // the counter of that task's row. An error on one alert skips that alert, and an error
            // outside the loop ends the load. In every case the header DataView is recreated in
            // the finally block.
            dsTache1.TACHE_ALERTESRow rowAlertes;
            // Header row of the task being grouped; it stays assigned across iterations so that
            // later alerts of the same task can increment its counter.
            DataRow RowListeAlertes = null;
            dsTache1.TACHERow RowTache;
            // Starts at -1 so that the first alert read opens a new header row.
            long ID_Tache_En_Cours = -1;
            claAppGestionTacheAlertesCollection oAlertesCollection;
            // Colour code written by GetLibAlerte_Tache through its ref parameter and stored in
            // the Couleur column of the row just built.
            int l_Couleur = 0;

            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] Tab_DataRow_Sections;
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] Tab_DataRow_Ressources;
            // True when the active display restricts tasks, either by a restriction type or by a
            // time filter before or after. Only in that case is per-task visibility checked below.
            Boolean blnSection_Ressource = false;



            #endregion
            try
            {
                #region ########--Controles
                // Returning here still runs the finally block, which rebuilds the header view over
                // the table's unchanged rows.
                if (_oPlanning == null) return;



                //Chargement des alertes
                Tab_Alertes = (dsTache1.TACHE_ALERTESRow[])(_oPlanning.dsTache.TACHE_ALERTES).Select(_oPlanning.dsTache.TACHE_ALERTES.FLAG_ACTIVEColumn.ColumnName + " = 1", _oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);

                //Gestion des options d'affichage
                _blnSupprimeeExclue = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.SUPPRIMEES_EXCLUES);
                // Copies the alert options into the fields. EstFiltrer reads these fields, so they
                // are refreshed before the filtering loop below.
                _blnCycleExclue = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.CYCLES_EXCLUS);
                _blnDateLimite = (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE);
                _dteDateLimite = (DateTime)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.ALERTES, eSousChapitreSysRegistre_Alertes.GENERALES, eCleSysRegistre_AlertesOptions.DATE_LIMITE_DATE);



                //Vérifie si datables et dataviews configurés
                if (!_blnDataConfiguree) return;
                #region Actualise les paramètres du filtre pour savoir si on doit prendre en compte la section et/ou la ressource
                // On actualise le mode affichage actif ( pour prendre en compte les cas où la personne a modifié le mode d'affichage du planning 
                // depuis l'affichage de ma boite de dialogue
                if (FormStatus != null)
                    if (FormStatus.AffichageActif != null)
                        if ((FormStatus.AffichageActif.Type_Restriction > (int)eTypeRestriction.Aucunes_Restrictions) ||
                           (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT == true) ||
                           (FormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES == true))
                            blnSection_Ressource = true;

                #endregion



                #endregion

                #region ########--Traitements

                #region Actualise données

                // The table is emptied only after every early return, so a load that stops before
                // this point keeps the previous rows.
                _dtListeAlertes.Clear();
                #region Parcours de chaque tâches

                // Rows arrive sorted by ID_TACHE, so comparing each alert with ID_Tache_En_Cours
                // sees all of a task's alerts in one run.
                for (int w_I = 0; w_I <= Tab_Alertes.Length - 1; w_I++)
                {
                    try
                    {
                        #region Préparation du jeu de données
                        //Système
                        rowAlertes = Tab_Alertes[w_I];
                        if (rowAlertes == null) continue;

                        #region Suppresion des alertes si tâche inconnue
                        // An alert whose task row no longer exists is cleaned up and never listed.
                        // If a task manager can be built for the ID, the alert is removed through
                        // it, and the task is saved when Valider succeeds; otherwise the alert row
                        // is deleted directly.
                        if (rowAlertes.TACHERow == null)
                        {
                            claAppGestionTache oclaAppTache = null;
                            if (claAppGestionTache.Factory(_oPlanning, rowAlertes.ID_TACHE, ref oclaAppTache, true))
                            {
                                oclaAppTache.Alertes.Supprimer_Alerte((eFamille_Alerte)rowAlertes.ID_FAMILLE_ALERTE, (eClasse_Alerte)rowAlertes.ID_CLASSE_ALERTE, (eNumero_Alerte)rowAlertes.NUM_ALERTE, rowAlertes.ID_REFERENCE);

                                int vErreur = -1;
                                if (oclaAppTache.Valider(ref vErreur))
                                {
                                    oclaAppTache.EnregistrerFull(true, true);
                                }
                            }
                            else
                            {
                                // This deletes from the planning's alert dataset, not only from
                                // the display table.
                                rowAlertes.Delete();
                            }
                            continue;
                        }
                        #endregion

                        #region Filtrage

                        //traitement des tâches supprimées
                        if ((_blnSupprimeeExclue == true) && (rowAlertes.TACHERow.FLAG_TACHE_TERMINEE)) continue;

                        //traitement des tâches en date limite
                        if ((_blnDateLimite == true) && (rowAlertes.TACHERow.DATE_FIN_TACHE <= _dteDateLimite))
                            continue;

                        //traitement des groupes cycles
                        if ((_blnCycleExclue == true) && (rowAlertes.NUM_ALERTE == 201)) continue;

                        //Traiter les filtres
                        if (EstFiltrer(rowAlertes)) continue;

                        // Acknowledged alerts never open or grow a header row, whatever the state
                        // filter is. With the state filter at 1 or 2, EstFiltrer hides every
                        // unacknowledged alert, so all alerts are dropped either there or here.
                        if ((!rowAlertes.FLAG_ACTIVE) || (rowAlertes.FLAG_ALERTE_ACQUITTEE) || (rowAlertes.FLAG_ALERTE_ACQUITTEE_PERMANENT)) continue;

                        #endregion

                        #endregion

                        #region Alimentation du ds Entête
                        // This is the first surviving alert of a new task. The group ID is taken
                        // over before the visibility check, so when the task is hidden, its later
                        // alerts fall into the else branch below.
                        if (ID_Tache_En_Cours != rowAlertes.ID_TACHE)
                        {
                            ID_Tache_En_Cours = rowAlertes.ID_TACHE;
                            // The new row is not yet attached; it is added to the table only at
                            // the end of this block, so every continue before that point drops it.
                            RowListeAlertes = _dtListeAlertes.NewRow();
                            RowTache = rowAlertes.TACHERow;

                            // On vérifie si la tache en cours est bien visible en fonction du mode affichage actif qui peut ou non affecter la visibilité d'une tache
                            if (FormStatus != null)
                            {
                                Tab_DataRow_Sections = FormStatus.AffichageActif.GetSectionsVisible();
                                Tab_DataRow_Ressources = FormStatus.AffichageActif.GetRessourcesVisible();
                                // Visibility against the current sections and resources is checked
                                // only when the display restricts tasks; otherwise every task
                                // passes this check.
                                if (blnSection_Ressource == true)
                                    if (!FormStatus.Tache_Est_Visible(RowTache, Tab_DataRow_Sections, Tab_DataRow_Ressources))
                                        continue;    // Donc on passe à la tache suivante en fonction des sections / ressources affichés actuellement
                            }


                            #region Récupération des données associées à la tâche
                            if (RowTache != null)
                            {
                                RowListeAlertes[_colL_LIB.ColumnName] = RowTache.LIB_TACHE;
                            }
                            else
                            {
                                continue;
                            }


                            // Builds the task's alert collection for its priority alert, label and
                            // total count; getAlertePrioritaire is called before
                            // Alerte_Prioritaire and Id_Reference_Prioritaire are read below.
                            oAlertesCollection = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, ID_Tache_En_Cours);
                            oAlertesCollection.getAlertePrioritaire();
                            #endregion
                            #region Alimentation DRVolet
                            RowListeAlertes[_colL_SELECT.ColumnName] = false;
                            RowListeAlertes[_colL_ID.ColumnName] = ID_Tache_En_Cours;
                            RowListeAlertes[_colL_DATE_DEBUT.ColumnName] = RowTache.DATE_DEBUT_TACHE;
                            // With family filtering on, the label describes this first listed
                            // alert, which therefore belongs to a visible family. Otherwise it
                            // describes the task's priority alert, whatever its family.
                            if (!_blnToutesFamilles)
                            {
                                RowListeAlertes[_colL_ALERTE.ColumnName] = oAlertesCollection.GetLibAlerte_Tache(rowAlertes.NUM_ALERTE, rowAlertes.ID_REFERENCE, ref l_Couleur, true, -1, _oTacheGestion);
                            }
                            else
                            {
                                RowListeAlertes[_colL_ALERTE.ColumnName] = oAlertesCollection.GetLibAlerte_Tache((int)oAlertesCollection.Alerte_Prioritaire, oAlertesCollection.Id_Reference_Prioritaire, ref l_Couleur, true, -1, _oTacheGestion);
                            }
                            // NB_ALERTES is the collection's count from get_Count(false),
                            // independent of the filters; COMPTEUR starts at 1 and counts only the
                            // alerts that passed them.
                            RowListeAlertes[_colL_NB_ALERTES.ColumnName] = oAlertesCollection.get_Count(false);
                            RowListeAlertes[_colL_Couleur.ColumnName] = l_Couleur;
                            RowListeAlertes[_colL_COMPTEUR.ColumnName] = 1;
                            #endregion
                            #region Alimemitation DataTable Coulisse
                            _dtListeAlertes.Rows.Add(RowListeAlertes);
                            #endregion
                        }
                        //incrémente le compteur d'alerte
                        else if (!(RowListeAlertes[_colL_COMPTEUR.ColumnName] is System.DBNull))
                        {
                            // Each later listed alert of the same task adds 1. For example, a task
                            // with four active alerts, one of them acknowledged, ends with
                            // COMPTEUR 3. If the task's new row was dropped before its counter was
                            // set, COMPTEUR is still DBNull, and the test above leaves it alone.
                            RowListeAlertes[_colL_COMPTEUR.ColumnName] = (int)RowListeAlertes[_colL_COMPTEUR.ColumnName] + 1;
                        }
                        #endregion
                    }
                    catch
                    {
                        // Passe à la tâche suivante
                    }
                }
                #endregion

                #endregion
                
                #endregion
            }
            catch
            {
                // Erreur inconnue
            }
            finally
            {
                // Built in finally so that, after any load attempt, DataViewListe refers to a view
                // of the current table sorted by start date.
                _dvListeAlertes = new DataView(_dtListeAlertes, "", _colL_DATE_DEBUT.ColumnName, DataViewRowState.CurrentRows);
            }
        }

        /// <summary>
        /// Actualise la liste des alertes
        /// </summary>
        /// <param name="p_Id_Tache">Identifiant de la tâche impacté</param>
        public void Actualise_Liste(long p_Id_Tache, bool p_Suppression)
        {
            #region ########--déclaration


            // Alimentation de la Grid
            dsTache1.TACHE_ALERTESRow[] Tab_Alertes;
            // Refreshes the header row of one task after its alerts change, without rebuilding the
            // whole list. With p_Suppression true, the task's row is deleted. Otherwise the row is
            // created or updated from the task's alert collection, or deleted with Supprime_Tache
            // raised when that collection is empty, and its counter is rebuilt. When the task has
            // no active alert at all, its existing row is deleted. Unlike Charger_Liste, this
            // method applies no registry option, filter or display visibility.
            dsTache1.TACHE_ALERTESRow rowAlertes;
            DataRow[] Tab_DataRow_ListeAlertes;
            DataRow RowListeAlertes = null;
            dsTache1.TACHERow RowTache;
            long ID_Tache_En_Cours = -1;
            claAppGestionTacheAlertesCollection oAlertesCollection;
            // True when the header row was created here and therefore still has to be added to the
            // table.
            bool blnIsAdd = false;

            #endregion
            try
            {
                #region ########--Actualisation des données

                //Chargement des alertes
                lock (_oPlanning.dsTache.TACHE_ALERTES)
                {
                    // The select runs under a lock on the alert table, which serializes it with
                    // other code that locks the same table; the returned rows are used outside the
                    // lock.
                    Tab_Alertes = (dsTache1.TACHE_ALERTESRow[])(_oPlanning.dsTache.TACHE_ALERTES).Select(_oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName + " = " + p_Id_Tache.ToString() + " AND " + _oPlanning.dsTache.TACHE_ALERTES.FLAG_ACTIVEColumn.ColumnName + " = 1", _oPlanning.dsTache.TACHE_ALERTES.ID_TACHEColumn.ColumnName, DataViewRowState.CurrentRows);
                }

                if (!_blnDataConfiguree) return;

                // An empty result means the task has no active alert left.
                if (Tab_Alertes.Length > 0)
                {
                    #region Parcours de chaque tâches

                    for (int w_I = 0; w_I <= Tab_Alertes.Length - 1; w_I++)
                    {
                        #region Préparation du jeu de données
                        //Système
                        rowAlertes = Tab_Alertes[w_I];

                        //On ne prend que les alertes déclenchées et non acquittées
                        if ((rowAlertes.FLAG_ACTIVE) && (!rowAlertes.FLAG_ALERTE_ACQUITTEE) && (!rowAlertes.FLAG_ALERTE_ACQUITTEE_PERMANENT))
                        {
                            #region Alimentation du ds Entête
                            if (ID_Tache_En_Cours != rowAlertes.ID_TACHE)
                            {
                                ID_Tache_En_Cours = rowAlertes.ID_TACHE;
                                // Looks up the task's existing header row; when nothing matches, a
                                // new row is prepared instead.
                                Tab_DataRow_ListeAlertes = _dtListeAlertes.Select(_colL_ID.ColumnName + " = " + ID_Tache_En_Cours.ToString(), "", DataViewRowState.CurrentRows);

                                //vérifier si le row existe
                                if (Tab_DataRow_ListeAlertes.Length == 0)
                                {
                                    RowListeAlertes = _dtListeAlertes.NewRow();
                                    blnIsAdd = true;
                                }
                                else
                                {
                                    RowListeAlertes = Tab_DataRow_ListeAlertes[0];
                                }

                                if (p_Suppression == true)
                                {
                                    RowListeAlertes.Delete();
                                }
                                else
                                {
                                    // The task row is looked up by primary key; when it is
                                    // missing, nothing is written and a new row is not added.
                                    RowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(ID_Tache_En_Cours);

                                    if (RowTache != null)
                                    {
                                        #region Récupération des données associées à la tâche et préparation du row
                                        RowListeAlertes["LIB"] = RowTache.LIB_TACHE;
                                        oAlertesCollection = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, ID_Tache_En_Cours);

                                        // A task whose collection counts no alert loses its row,
                                        // and the owner is told through Supprime_Tache.
                                        if (oAlertesCollection.get_Count(false) == 0)
                                        {
                                            RowListeAlertes.Delete();
                                            if (Supprime_Tache != null)
                                                Supprime_Tache(this, ID_Tache_En_Cours);
                                        }
                                        else
                                        {
                                            oAlertesCollection.getAlertePrioritaire();
                                            RowListeAlertes[_colL_ID.ColumnName] = ID_Tache_En_Cours;
                                            RowListeAlertes[_colL_DATE_DEBUT.ColumnName] = RowTache.DATE_DEBUT_TACHE;
                                            // Reset for each task. GetLibAlerte_Tache writes the
                                            // colour through the ref parameter; here it receives
                                            // the task ID and no task manager, unlike the call in
                                            // Charger_Liste.
                                            int l_Couleur = -1;
                                            RowListeAlertes[_colL_ALERTE.ColumnName] = oAlertesCollection.GetLibAlerte_Tache((int)oAlertesCollection.Alerte_Prioritaire, oAlertesCollection.Id_Reference_Prioritaire, ref l_Couleur, true, ID_Tache_En_Cours, null);
                                            RowListeAlertes[_colL_NB_ALERTES.ColumnName] = oAlertesCollection.get_Count(false);
                                            RowListeAlertes[_colL_Couleur.ColumnName] = l_Couleur;
                                            RowListeAlertes[_colL_COMPTEUR.ColumnName] = 1;
                                            // MAJ marks rows refreshed by this method;
                                            // Charger_Liste never sets it.
                                            RowListeAlertes[_colL_MAJ.ColumnName] = true;

                                            if (blnIsAdd)
                                            {
                                                _dtListeAlertes.Rows.Add(RowListeAlertes);
                                            }
                                        }
                                        #endregion
                                    }
                                }
                            }
                            //incrémente le compteur d'alerte
                            else if ((RowListeAlertes.RowState != DataRowState.Detached) && (RowListeAlertes.RowState != DataRowState.Deleted) && (!rowAlertes.FLAG_ALERTE_ACQUITTEE) && (!rowAlertes.FLAG_ALERTE_ACQUITTEE_PERMANENT))
                            {
                                // Further active, unacknowledged alerts of the task raise COMPTEUR
                                // only while the row is live, that is, neither deleted above nor
                                // still unattached.
                                RowListeAlertes[_colL_COMPTEUR.ColumnName] = (int)RowListeAlertes[_colL_COMPTEUR.ColumnName] + 1;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                else
                {
                    // No active alert remains, so the task's header row is deleted if one exists.
                    Tab_DataRow_ListeAlertes = _dtListeAlertes.Select(_colL_ID.ColumnName + " = " + p_Id_Tache.ToString(), "", DataViewRowState.CurrentRows);

                    //vérifier si le row existe
                    if (Tab_DataRow_ListeAlertes.Length > 0)
                    {
                        Tab_DataRow_ListeAlertes[0].Delete();
                    }
                }
                #endregion
            }
            catch
            {
                // Erreur inconnue
            }

        }

        /// <summary>
        /// Alimente l'objet des données de détails.
        /// </summary>
        public void Charger_Detail(List<long> p_Id_Tache)
        {
            #region ########--Déclaration

            // Fills the detail table with the alerts of the given tasks. An alert is listed only
            // if it is loaded, not deleted, active and not flagged as removed, and only if it
            // passes the class flags, EstFiltrer, the family list and the state test. Acc_Couleur
            // receives the colour from each GetLibAlerte_Tache call and is stored on that alert's
            // row.
            int Acc_Couleur = 0;

            #endregion

            #region ########--Initialisation
            // Previous details are cleared up front, so a call with an empty list leaves the table
            // empty and rebuilds the view over it.
            _dtDetailAlertes.Clear();

            #endregion

            #region ########-Alimentation du ds Entête
            foreach (long ltacheID in p_Id_Tache)
            {
                _oclaAppTacheAlertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, ltacheID);

                // A null collection ends the method at once. Later task IDs are skipped and the
                // detail view is not rebuilt, so DataViewDetail keeps its previous instance.
                if (_oclaAppTacheAlertes == null)
                    return;


                foreach (claAppGestionTacheAlerte oAlerte in _oclaAppTacheAlertes)
                {
                    if ((oAlerte.EstCharger) && (oAlerte.Enregistrement.RowState != DataRowState.Deleted) && (oAlerte.Active) && (!oAlerte.EstSupprimer))
                    {
                        // When classes are filtered here, errors need _blnErreurVisible and
                        // notifications need _blnNotfificationVisible; alerts of any other class
                        // pass this test.
                        if (_blnToutesClasses || ((_blnErreurVisible || oAlerte.Classe_Alerte != eClasse_Alerte.Niveau1_Erreur) && (_blnNotfificationVisible || oAlerte.Classe_Alerte != eClasse_Alerte.Niveau0_Notification)))
                        {
                            dsTache1.TACHE_ALERTESRow rowAlerte = oAlerte.Enregistrement;

                            //Gestion du filtrage
                            if (!EstFiltrer(rowAlerte))
                            {
                                // The family test reads the same list that EstFiltrer has already
                                // applied, and the state test below mirrors EstFiltrer's state
                                // rules.
                                if (_blnToutesFamilles || Filtre_Famille.Contains(oAlerte.Famille_Alerte))
                                {
                                    // State test: 0 keeps unacknowledged alerts, 1 keeps alerts
                                    // with the ordinary acknowledgment flag, and 2 keeps
                                    // permanently acknowledged ones. Unlike in the header list,
                                    // acknowledged alerts can appear here.
                                    if ((_blnTousEtats) || (((_eEtatVisible != 0) || (!oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)) && ((_eEtatVisible != 1) || (oAlerte.Alerte_Acquittee)) && ((_eEtatVisible != 2) || (oAlerte.Alerte_Acquittee_Permanent))))
                                    {
                                        #region Données
                                        DataRow detailRow = _dtDetailAlertes.NewRow();

                                        detailRow[_colD_ID_ALERTE.ColumnName] = oAlerte.Identifiant;
                                        detailRow[_colD_ID_TACHE.ColumnName] = oAlerte.Id_Tache;
                                        detailRow[_colD_NUM_ALERTE.ColumnName] = oAlerte.Numero_Alerte;
                                        detailRow[_colD_ACK.ColumnName] = oAlerte.Alerte_Acquittee;
                                        detailRow[_colD_ACK_PERM.ColumnName] = oAlerte.Alerte_Acquittee_Permanent;
                                        // The label call receives false where Charger_Liste passes
                                        // true, and the alert's own task ID instead of -1.
                                        detailRow[_colD_Alerte.ColumnName] = _oclaAppTacheAlertes.GetLibAlerte_Tache((int)oAlerte.Numero_Alerte, oAlerte.Id_Reference, ref Acc_Couleur, false, oAlerte.Id_Tache, _oTacheGestion);
                                        // The family enum is stored in the Int32 Id_Source column,
                                        // while Source and Classe hold the display texts.
                                        detailRow[_colD_Id_Source.ColumnName] = oAlerte.Famille_Alerte;
                                        detailRow[_colD_Source.ColumnName] = _oclaAppTacheAlertes.Famille_Libelle(oAlerte.Famille_Alerte);
                                        detailRow[_colD_Classe.ColumnName] = _oclaAppTacheAlertes.Classe_Libelle(oAlerte.Classe_Alerte);
                                        detailRow[_colD_Date.ColumnName] = oAlerte.Date_Creation;

                                        // Date et utilisateur d'acquittement
                                        if (((oAlerte.Alerte_Acquittee) || (oAlerte.Alerte_Acquittee_Permanent)))
                                        {
                                            // The acknowledgment date and user are written only
                                            // when the date is later than XGANTT_DATE_NULLE;
                                            // otherwise both cells stay DBNull.
                                            if (oAlerte.Date_Acquittement > claGlobalInfo.XGANTT_DATE_NULLE)
                                            {
                                                detailRow[_colD_dte_ACK.ColumnName] = oAlerte.Date_Acquittement;
                                                claUser oUtilisateur = _oPlanning.Collection_Utilisateur.Find(oAlerte.Id_Utilisateur_Acquittement);
                                                // Last name and first name are concatenated without
                                                // a separator; an unknown user ID shows the
                                                // localized fallback text.
                                                if (oUtilisateur != null)
                                                    detailRow[_colD_user_ACK.ColumnName] = oUtilisateur.Nom + oUtilisateur.Prenom;
                                                else
                                                    detailRow[_colD_user_ACK.ColumnName] = _oBag.Local.GetText(Asy.Id_Res, "_#3315", "Inconnu");
                                            }
                                        }


                                        detailRow[_colD_Couleur.ColumnName] = Acc_Couleur;
                                        #endregion

                                        _dtDetailAlertes.Rows.Add(detailRow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion

            #region ########-Alimentation du dataview
            // Sorted by alert ID; this line is reached only when every requested task was read.
            _dvDetailAlertes = new DataView(_dtDetailAlertes, "", _colD_ID_ALERTE.ColumnName, DataViewRowState.CurrentRows);
            #endregion
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised after an acknowledgment, carrying the ID of the task whose alerts changed.
        /// </summary>
        public delegate void Actualise_GrilleEventHandler(object sender, long p_IdTache);
        public event Actualise_GrilleEventHandler Actualise_Grille;

        /// <summary>
        /// Raised by Actualise_Liste when a task's alert collection is empty and its header row has
        /// been deleted.
        /// </summary>
        public delegate void Supprime_TacheEventHandler(object sender, long p_IdTache);
        public event Supprime_TacheEventHandler Supprime_Tache;

        #endregion
        #endregion
        #region MODULES
        #region Accesseurs
        #region FormStatus
        /// <summary>
        /// Représente le pointeur vers le FormStatus associé aux affichages des gantts
        /// </summary>
        /// <remarks>Assesseurs en lecture/ecriture</remarks>
        public VelneTro.claGanttFormStatus FormStatus { get; set; }

        #endregion
        /// <summary>
        /// Retourne ou définit le gestionnaire de tâche
        /// </summary>
        public claAppGestionTache TacheGestion
        {
            // Stored here and passed by Charger_Liste and Charger_Detail to GetLibAlerte_Tache.
            get { return _oTacheGestion; }
            set { _oTacheGestion = value; }
        }

        /// <summary>
        /// Retourne ou définit la valeur déterminant si le contrôleur est en lecture seule
        /// </summary>
        public Boolean Lecture_Seule
        {
            get { return _blnLectureSeule; }
            set { _blnLectureSeule = value; }
        }

        #region DataView
        /// <summary>
        /// Retourne le dataview qui contient les données de la grille Entête
        /// </summary>
        public System.Data.DataView DataViewListe
        {
            // Each load creates a new DataView, so a reference obtained earlier still points at
            // the old view, which covers the same table with the same sort.
            get { return _dvListeAlertes; }
        }

        /// <summary>
        /// Retourne le dataview qui contient les données de la grille Détail
        /// </summary>
        public System.Data.DataView DataViewDetail
        {
            // Replaced by each Charger_Detail call that processes every requested task; null
            // before the first such call.
            get { return _dvDetailAlertes; }
        }

        #endregion


        #region Filtres


        /// <summary>
        /// Retourne la valeur du filtre d'affichage des alertes de toutes les classes
        /// </summary>
        public bool Filtre_ToutesClasses
        {
            get { return _blnToutesClasses; }
            set
            {
                // Only an actual change reloads the header list; none of the filter setters
                // refreshes the detail table.
                if (_blnToutesClasses != value)
                {
                    _blnToutesClasses = value;
                    Charger_Liste();
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du filtre d'affichage des alertes de tous les états
        /// </summary>
        public bool Filtre_TousEtat
        {
            get { return _blnTousEtats; }
            set
            {
                // Setting the same value skips the reload; a new value rebuilds the header list
                // immediately.
                if (_blnTousEtats != value)
                {
                    _blnTousEtats = value;
                    Charger_Liste();
                }
            }
        }

        /// <summary>
        /// Retourne la valeur du filtre d'affichage des alertes de toutes les familles
        /// </summary>
        public bool Filtre_ToutesFamilles
        {
            get { return _blnToutesFamilles; }
            set
            {
                if (_blnToutesFamilles != value)
                {
                    _blnToutesFamilles = value;
                    Charger_Liste();
                }
            }
        }
        /// <summary>
        /// Retourne le filtre des familles visibles
        /// </summary>
        public List<eFamille_Alerte> Filtre_Famille
        {
            // Returns the live list. Adding or removing families changes EstFiltrer's result at
            // once but does not reload the header list.
            get { return _eFamilleVisible; }
        }

        /// <summary>
        /// Retourne ou défini le filtre Special
        /// </summary>
        public eFiltre_Special_ALerte Filtre_Special
        {
            get { return _eFiltreSpecial; }
            set
            {
                // A new special filter rebuilds the header list through Charger_Liste.
                if (_eFiltreSpecial != value)
                {
                    _eFiltreSpecial = value;
                    Charger_Liste();
                }
            }
        }

        /// <summary>
        /// Retourne ou défini le filtre d'état d'alerte visible
        /// </summary>
        public eEtat_Alerte Filtre_Etat
        {
            // The state is stored as an int so that EstFiltrer and Charger_Detail can compare it
            // with 0, 1 and 2; the getter and setter cast between that int and eEtat_Alerte.
            get { return (eEtat_Alerte)_eEtatVisible; }
            set
            {
                if (_eEtatVisible != (int)value)
                {
                    _eEtatVisible = (int)value;
                    Charger_Liste();
                }
            }
        }

        /// <summary>
        /// Retourne ou défini le filtre de classe d'alerte visible
        /// </summary>
        public eClasse_Alerte Filtre_Classe
        {
            get { return _eClasseVisible; }
            set
            {

                // Unlike the other filter setters, this one reloads on every assignment, even when
                // the value is unchanged. The class matters only while Filtre_ToutesClasses is
                // false.
                _eClasseVisible = value;
                Charger_Liste();

            }
        }


        #endregion
        #endregion
        #region DataTable

        /// <summary>
        /// Retourne le pointeur vuer le dataset Entête
        /// </summary>
        public DataTable DataTableListe
        {
            // Same instance that Charger_Liste clears and refills; GetListeAlertes uses its row
            // count to decide whether to load.
            get { return _dtListeAlertes; }
        }

        /// <summary>
        /// Retourne le pointeur vuer le dataset Contenu
        /// </summary>
        public DataTable DataTableDetail
        {
            get { return _dtDetailAlertes; }
        }

        #endregion
        #endregion

        #region IDisposable Support
        /// <summary>
        /// Set once Dispose(bool) has run, so a second call skips the reference clearing.
        /// </summary>
        private bool disposedValue = false; // Pour détecter les appels redondants

        /// <summary>
        /// Only drops the references to the bag, the planning and the cached collection; the tables
        /// and views are disposed by Decharger, not here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                _oBag = null;
                _oPlanning = null;
                _oclaAppTacheAlertes = null;
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer, so this call only has an effect for a derived class
            // that adds one.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
