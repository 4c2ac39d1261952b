/*
 * Watches an open planning in the background and reports what it finds to the window layer. A pool
 * task repeats a pass about every five seconds. Each pass looks for new import files, reports the
 * planning lock status, reminds the user to save or offers a refresh, writes an hourly autosave
 * with an optional dated copy, and every twelve hours purges old dated copies and old import
 * history folders. Results go through private delegate fields that raise the public events, and
 * each call is posted to the first open form. Start stops any running loop before starting a new
 * one, and Dispose stops the loop before releasing everything.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Owns one background loop at a time, held by _thread and _cancellationTokenSource. Every
    /// event is raised by a private wrapper. When a wrapper is called through ExecuteOnUIThread
    /// from the loop, the event runs later on the thread of the form captured in the constructor.
    /// The owner must call Dispose to stop the loop and drop its references to the bag and the
    /// planning.
    /// </summary>
    public class claTraitement : IDisposable
    {
        #region ---- Constantes et variables
        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        /// <summary>
        /// Holds the newest LastWriteTimeUtc seen among the import files. Stop resets it to
        /// MinValue, so the first pass after a restart treats every existing import file as new and
        /// notifies once.
        /// </summary>
        private DateTime _dteImport;
        /// <summary>
        /// Task of the running loop, or null when none runs. It is read and replaced only under
        /// _lockDispose, together with _cancellationTokenSource.
        /// </summary>
        private Task<bool> _thread;
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// It is volatile because the UI thread sets it and the pool thread reads it in the loop
        /// condition. This lets the loop stop at its next check even when no token cancels it.
        /// </summary>
        private volatile bool _blnStopProcessus;
        /// <summary>
        /// When true, both lock checks skip the lock-lost notification. The other status messages
        /// are still reported.
        /// </summary>
        private volatile bool _blnSystemeSupendu;
        /// <summary>
        /// The delegate wrappers test this flag at run time. Actions that were queued before
        /// Dispose and run after it therefore raise no event.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// The ten delegate fields are bound in InitialiserDelegates and set to null in
        /// LibererDelegates. Every posted lambda reads its field with ?.Invoke when it runs, so an
        /// action queued before the release does nothing afterwards.
        /// </summary>
        private raiseAffiche _delAffiche;
        private raiseActualiser _delActualiser;
        private raiseNotification _delNotification;
        private raiseStatut _delStatut;
        private raiseToolTip _delAfficheToolTip;
        private raiseToolTip _delAfficheMessage;
        private raiseStatutPlanning _delAfficheMessageErreur;
        private raiseMiseEnEvidence _delMiseEnEvidence;
        private raiseStatutPlanning _delStatutPlanning;
        private raiseAjouteJournal _delAjouteJournal;
        /// <summary>
        /// These identifiers are passed as the first text argument of the notification, status,
        /// message and error events. The handlers receive them unchanged.
        /// </summary>
        public const string ID_MESSAGE_DIR_NOT_EXIST = "_#1143";
        public const string ID_NOTIFICATION_NEW_IMPORT = "_#1144";
        public const string ID_NOTIFICATION_LOCK_LOST = "_#1146";
        public const string ID_STATUS_DISPO = "_#1147";
        public const string ID_STATUS_MAINT = "_#1148";
        public const string ID_STATUS_MODIF_ACCESBY = "_#1149";
        public const string ID_TOOLTIP_REMIND_SAVE = "_#1150";
        public const string ID_NOTIFICATION_ACTUALISE_PLAN = "_#1151";
        public const string ID_MESSAGE_CREATE_COPY = "_#1152";
        public const string ID_MESSAGE_SAVE_COPY = "_#1153";
        public const string ID_MESSAGE_SAVE_COPY_ERR = "_#1154";
        public const string ID_MESSAGE_EPURATION_SAVE_COPY = "_#1155";
        public const string ID_MESSAGE_EPURATION_IMPORTS = "_#1157";
        public const string ID_NOTIFICATION_TRY_ACCESS = "_#1159";
        /// <summary>
        /// The first form in Application.OpenForms when the object was built. Every UI post targets
        /// it. If it is null or disposed, posts are dropped without error.
        /// </summary>
        private Form mainForm;
        /// <summary>
        /// These five flags make each status announcement happen once, until the lock state
        /// changes. Start clears all of them. Each lock check sets the flag for the state it just
        /// announced and clears most of the others.
        /// </summary>
        private bool _isUpdateSignale;
        private bool _isLockLostSignale;
        private bool _isMaintenanceSignale;
        private bool _isModifAccessSignale;
        private bool _isDispoSignale;
        /// <summary>
        /// Guards the pair _cancellationTokenSource / _thread across Start, the synchronous Stop
        /// and the asynchronous stop, so each reader sees both fields from the same start.
        /// </summary>
        private readonly object _lockDispose = new object();
        /// <summary>
        /// It starts at construction time, not at MinValue. The first local autosave therefore
        /// cannot happen until at least 60 minutes after the object is built, even if the planning
        /// was saved long before.
        /// </summary>
        private DateTime _f_ProcessusTraitement_Epurations_dteDerniereSauvegardeLocale = DateTime.Now;
        /// <summary>
        /// MinValue makes the first purge run on the first pass that reaches the purge step,
        /// because the gap since MinValue is far more than 12 hours.
        /// </summary>
        private DateTime _f_ProcessusTraitement_Epurations_dteDerniereEpuration = DateTime.MinValue;
        /// <summary>
        /// The master-mode save reminder needs more than 6 minutes since this stamp. MinValue lets
        /// the first reminder through as soon as the one-hour conditions hold.
        /// </summary>
        private DateTime _f_ProcessusTraitement_Test_Modification_dteDerniereModif = DateTime.MinValue;
        /// <summary>
        /// It is set on the first call of the modification check. The "more than one hour since
        /// opening" rule is measured from that call. Stop does not reset it.
        /// </summary>
        private DateTime _f_ProcessusTraitement_Test_Modification_dteOuverturePlanning = DateTime.MinValue;
        #endregion

        #region ---- Constructeur et initialisation
        /// <summary>
        /// Throws ArgumentNullException for a null bag or planning. It captures
        /// Application.OpenForms[0], so at least one form must be open when the object is built, or
        /// the indexer throws.
        /// </summary>
        public claTraitement(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag ?? throw new ArgumentNullException(nameof(p_oBag));
            _oPlanning = p_oPlanning ?? throw new ArgumentNullException(nameof(p_oPlanning));
            // A new instance starts with no import seen, not suspended and not stopping. No loop
            // runs until StartProcessusTraitement is called.
            _dteImport = DateTime.MinValue;
            _blnSystemeSupendu = false;
            _blnStopProcessus = false;

            InitialiserDelegates();
            mainForm = Application.OpenForms[0];
        }

        /// <summary>
        /// Binds each delegate field to its matching Delege_ wrapper. The loop code calls these
        /// fields and never raises the events directly.
        /// </summary>
        private void InitialiserDelegates()
        {
            _delAffiche = Delege_Affiche;
            _delActualiser = Delege_Actualiser;
            _delNotification = Delege_Notification;
            _delStatut = Delege_Statut;
            _delAfficheToolTip = Delege_ToolTip;
            _delAfficheMessage = Delege_Message;
            _delAfficheMessageErreur = Delege_MessageErreur;
            _delMiseEnEvidence = Delege_MiseEnEvidence;
            _delStatutPlanning = Delege_StatutPlanning;
            _delAjouteJournal = Delege_AjouteJournal;
        }
        #endregion

        #region ---- Délégués internes
        /// <summary>
        /// Signatures of the private bridges between the loop code and the public events. Each one
        /// matches the arguments of one Delege_ wrapper.
        /// </summary>
        public delegate void raiseActualiser(bool p_blnActualise);
        public delegate void raiseAffiche();
        public delegate void raiseAjouteJournal(bool p_blnErreur, string p_strMessage);
        public delegate void raiseMiseEnEvidence(eMiseEnEvidence p_intCodeControle);
        public delegate void raiseNotification(DateTime p_dte, string p_str, string p_str1, string p_str2);
        public delegate void raiseStatut(eTabEtat p_Statut);
        public delegate void raiseStatutPlanning(string p_str, string p_str1, string p_str2);
        public delegate void raiseToolTip(string p_str);
        #endregion

        #region ---- Evenements publics
        /// <summary>
        /// The events are raised only by the Delege_ wrappers. When the loop posts through
        /// ExecuteOnUIThread, the handlers run on the thread of mainForm.
        /// </summary>
        public delegate void AfficheFormulaireEventHandler(object sender, EventArgs e);
        public event AfficheFormulaireEventHandler AfficheFormulaire;

        public delegate void NotificationEventHandler(object sender, EventNotification e);
        public event NotificationEventHandler Notification;

        public delegate void ChangeStatutEventHandler(object sender, EventStatut e);
        public event ChangeStatutEventHandler ChangeStatut;

        public delegate void AfficheToolTipEventHandler(object sender, EventNotification e);
        public event AfficheToolTipEventHandler AfficheToolTip;

        public delegate void AfficheMessageEventHandler(object sender, EventNotification e);
        public event AfficheMessageEventHandler AfficheMessage;

        public delegate void AfficheMessageErreurEventHandler(object sender, EventNotification e);
        public event AfficheMessageErreurEventHandler AfficheMessageErreur;

        public delegate void MiseEnEvidenceEventHandler(object sender, EventMiseEnEvidence e);
        public event MiseEnEvidenceEventHandler MiseEnEvidence;

        public delegate void StatutPlanningEventHandler(object sender, EventNotification e);
        public event StatutPlanningEventHandler StatutPlanning;

        public delegate void ActualiserPlanningEventHandler(object sender, EventBoolean e);
        public event ActualiserPlanningEventHandler ActualiserPlanning;

        public delegate void AjouteJournalEventHandler(object sender, EventJournal e);
        public event AjouteJournalEventHandler AjouteJournal;
        #endregion

        #region ---- Méthode ExecuteOnUIThread
        /// <summary>
        /// Runs an action on the form's thread. If the form is null or disposed, the action is
        /// silently dropped.
        /// </summary>
        public static void ExecuteOnUIThread(Form mainForm, Action action)
        {
            if (mainForm == null || mainForm.IsDisposed)
                return;

            // From another thread, BeginInvoke queues the action and returns without waiting.
            // Several posts made one after another from the loop are therefore handled in the same
            // order, but only after the loop has moved on. Values read inside the lambdas are read
            // at that later time.
            if (mainForm.InvokeRequired)
            {
                mainForm.BeginInvoke(action);
            }
            else
            {
                // On the UI thread itself, the action runs inline and synchronously before
                // ExecuteOnUIThread returns.
                action();
            }
        }
        #endregion

        #region ---- Méthodes déléguées
        /// <summary>
        /// Each wrapper returns at once when the object is disposed. Otherwise it raises its event,
        /// if anyone subscribed, with this instance as the sender. With no subscribers the call
        /// does nothing.
        /// </summary>
        private void Delege_Affiche()
        {
            if (_disposed) return;
            if (AfficheFormulaire != null)
                AfficheFormulaire(this, EventArgs.Empty);
        }

        /// <summary>
        /// The boolean is wrapped in EventBoolean. The modification check passes true when the
        /// local data are older than the last save and false in its other automatic-refresh
        /// branches.
        /// </summary>
        private void Delege_Actualiser(bool p_Bool)
        {
            if (_disposed) return;
            if (ActualiserPlanning != null)
                ActualiserPlanning(this, new EventBoolean(p_Bool));
        }

        /// <summary>
        /// The date comes from the caller. The loop passes the server date from the lock, read on
        /// the UI thread when the posted lambda runs.
        /// </summary>
        private void Delege_Notification(DateTime p_dte, string p_str, string p_str1, string p_str2)
        {
            if (_disposed) return;
            if (Notification != null)
                Notification(this, new EventNotification(p_dte, p_str, p_str1, p_str2));
        }

        private void Delege_Statut(eTabEtat p_Statut)
        {
            if (_disposed) return;
            if (ChangeStatut != null)
                ChangeStatut(this, new EventStatut(p_Statut));
        }

        /// <summary>
        /// Stamps the notification with the local DateTime.Now at raise time and fills the two
        /// unused text parts with empty strings.
        /// </summary>
        private void Delege_ToolTip(string p_str)
        {
            if (_disposed) return;
            if (AfficheToolTip != null)
                AfficheToolTip(this, new EventNotification(DateTime.Now, p_str, "", ""));
        }

        /// <summary>
        /// Passing an empty string is how the loop clears the message area after a save, copy or
        /// purge step.
        /// </summary>
        private void Delege_Message(string p_str)
        {
            if (_disposed) return;
            if (AfficheMessage != null)
                AfficheMessage(this, new EventNotification(DateTime.Now, p_str, "", ""));
        }

        /// <summary>
        /// The loop passes the exception or export message first, then the name of the method that
        /// failed, then a label for the failing step.
        /// </summary>
        private void Delege_MessageErreur(string p_str, string p_str1, string p_str2)
        {
            if (_disposed) return;
            if (AfficheMessageErreur != null)
                AfficheMessageErreur(this, new EventNotification(DateTime.Now, p_str, p_str1, p_str2));
        }

        private void Delege_MiseEnEvidence(eMiseEnEvidence p_intCodeControle)
        {
            if (_disposed) return;
            if (MiseEnEvidence != null)
                MiseEnEvidence(this, new EventMiseEnEvidence(p_intCodeControle));
        }

        private void Delege_StatutPlanning(string p_str, string p_str1, string p_str2)
        {
            if (_disposed) return;
            if (StatutPlanning != null)
                StatutPlanning(this, new EventNotification(DateTime.Now, p_str, p_str1, p_str2));
        }

        private void Delege_AjouteJournal(bool p_blnErreur, string p_strMessage)
        {
            if (_disposed) return;
            if (AjouteJournal != null)
                AjouteJournal(this, new EventJournal(p_blnErreur, p_strMessage));
        }
        #endregion

        #region ---- Propriétés
        /// <summary>
        /// Written by the owner. The loop only reads it, through the volatile field, in the
        /// lock-lost conditions.
        /// </summary>
        public bool Systeme_Suspendu
        {
            get { return _blnSystemeSupendu; }
            set { _blnSystemeSupendu = value; }
        }

        public bool IsDisposed
        {
            get { return _disposed; }
        }
        #endregion

        #region ---- Démarrage et arrêt du processus de traitement
        /// <summary>
        /// PROPRIETE : StartProcessusTraitement
        /// </summary>
        public void StartProcessusTraitement()
        {
            // Throws ObjectDisposedException on a disposed instance. The lock below rechecks the
            // flag before a new task is created.
            ThrowIfDisposed();

            // Arrêter toute tâche existante
            StopProcessusTraitement();

            // Clearing the flags makes the new loop's first pass announce the current lock state
            // again, even if it was announced before the restart.
            _isModifAccessSignale = false;
            _isDispoSignale = false;
            _isLockLostSignale = false;
            _isMaintenanceSignale = false;
            _isUpdateSignale = false;

            // Under the lock, a fresh token source and task replace the old pair together, so
            // StopProcessusTraitementAsync always snapshots a matching pair.
            lock (_lockDispose)
            {
                if (_disposed)
                    return;

                _blnStopProcessus = false;
                _cancellationTokenSource = new CancellationTokenSource();

                // The token is given to Task.Run, which keeps the delegate from starting if the
                // token is already cancelled, and to the loop. The lambda reads
                // _cancellationTokenSource when the pool runs it, not when Task.Run is called.
                _thread = Task.Run(() => Processus_Traitement(_cancellationTokenSource.Token),
                    _cancellationTokenSource.Token);
            }
        }

        /// <summary>
        /// PROPRIETE : StopProcessusTraitement
        /// </summary>
        public void StopProcessusTraitement()
        {
            // Blocks the caller for up to 10 seconds while the asynchronous stop cancels the loop
            // and waits its own 10 seconds. Start and Dispose both call this, so they can block
            // the UI thread for that long.
            try
            {
                // Wait returns false when the asynchronous stop has not finished within 10
                // seconds. Faults of that task surface here as an AggregateException.
                if (!StopProcessusTraitementAsync().Wait(TimeSpan.FromSeconds(10)))
                {
                    LogWarning("⚠️ Le thread ne s'est pas arrêté dans les 10 secondes");

                    // Si le thread ne répond pas, on force le nettoyage
                    lock (_lockDispose)
                    {
                        // On timeout the fields are cleared here, under the lock, while the old
                        // loop task may still be running. A later Start can then create a second
                        // task.
                        _cancellationTokenSource?.Dispose();
                        _cancellationTokenSource = null;
                        _thread = null;
                    }
                }
            }
            catch (AggregateException ex)
            {
                // Handle gets true from every inner exception, so nothing is rethrown.
                // Cancellations are ignored and other errors are written to the journal.
                ex.Handle(x =>
                {
                    if (x is OperationCanceledException)
                        return true; // Normal lors d'un arrêt

                    LogError($"Erreur lors de l'arrêt: {x.Message}");
                    return true;
                });
            }
            catch (Exception ex)
            {
                LogError($"Erreur critique lors de l'arrêt: {ex.Message}");
            }
            finally
            {
                // Runs on every outcome. The next Start therefore rescans the import folder from
                // MinValue and reports the existing files as a new import.
                _dteImport = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Raises the stop flag first, then takes a snapshot of the token source and task under the
        /// lock and cancels. It waits for the loop for at most 10 seconds and clears the fields in
        /// the finally block. When neither field is set it returns before the try, so that path
        /// does not reset _dteImport.
        /// </summary>
        public async Task StopProcessusTraitementAsync()
        {
            _blnStopProcessus = true;

            CancellationTokenSource ctsLocal;
            Task<bool> threadLocal;
            lock (_lockDispose)
            {
                if (_cancellationTokenSource == null && _thread == null)
                    return;

                ctsLocal = _cancellationTokenSource;
                threadLocal = _thread;
            }

            try
            {
                // Cancelling wakes the loop from its 5-second Task.Delay at once. It does not
                // interrupt a pass that is still running its checks.
                ctsLocal?.Cancel();

                if (threadLocal != null)
                {
                    // Attendre l'arrêt avec timeout
                    var delayTask = Task.Delay(TimeSpan.FromSeconds(10));
                    // On timeout the task is left running; only the fields are cleared in the
                    // finally block. The rest of this method runs on the pool, not on the caller's
                    // thread: StopProcessusTraitement blocks the UI thread in Wait, so a continuation
                    // posted there ran only after the 10 s, and its late clean-up cleared the fields
                    // of a loop started again in between.
                    var completedTask = await Task.WhenAny(threadLocal, delayTask).ConfigureAwait(false);

                    // WhenAny returns whichever task finished first. Only when it is the loop task
                    // is its result awaited.
                    if (completedTask == threadLocal)
                    {
                        try
                        {
                            // Awaiting the finished task rethrows its fault, if any. The loop
                            // catches its own exceptions and returns a bool, so the catches here
                            // are a second line of defence.
                            await threadLocal.ConfigureAwait(false);
                        }
                        catch (OperationCanceledException)
                        {
                            // Normal lors d'un arrêt
                        }
                    }
                    else
                    {
                        LogWarning("Timeout lors de l'arrêt du thread");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other failure is written to the journal. The finally block still releases
                // the token source and clears the fields.
                LogError($"Erreur dans StopProcessusTraitementAsync: {ex.Message}");
            }
            finally
            {
                // Nettoyage sécurisé
                lock (_lockDispose)
                {
                    // Disposes the snapshot, not the field. The field has already been set to null
                    // here, or may hold a newer source created by a Start in the meantime.
                    ctsLocal?.Dispose();
                    _cancellationTokenSource = null;
                    _thread = null;
                }

                // Reset so that the next start's first import scan reports the files already in
                // the folder.
                _dteImport = DateTime.MinValue;
            }
        }
        #endregion

        #region ---- Processus principal
        /// <summary>
        /// PROPRIETE : Processus_Traitement
        /// Thread principal async
        /// </summary>
        private async Task<bool> Processus_Traitement(CancellationToken cancellationToken)
        {
            try
            {
                // One pass: check that the planning is still usable, run all the checks
                // synchronously, then wait 5 seconds. The real period is therefore 5 seconds plus
                // the time the checks take.
                do
                {
                    // Ending here returns false and the loop does not come back by itself. If the
                    // planning is closed or has no input mode, StartProcessusTraitement must be
                    // called again to resume monitoring.
                    if (_oPlanning == null || !_oPlanning.Est_Ouvert || _oPlanning.ModeSaisie == eModeSaisie.Aucun)
                        return false;

                    // These conditions end the loop normally with true. Stop, cancellation or
                    // Dispose is noticed here before another pass starts.
                    if (cancellationToken.IsCancellationRequested ||
                        _blnStopProcessus ||
                        _disposed ||
                        _oPlanning == null)
                        break;

                    // Runs on the pool thread. Any UI work inside is only queued to mainForm, so
                    // this call never waits for a handler.
                    f_ExecuteProcessusTraitement();

                    try
                    {
                        // Passing the token makes a cancel end the wait immediately with
                        // TaskCanceledException instead of after the full 5 seconds.
                        await Task.Delay(TimeSpan.FromSeconds(5), cancellationToken);
                    }
                    catch (TaskCanceledException)
                    {
                        break;
                    }
                }
                while (!_blnStopProcessus && !cancellationToken.IsCancellationRequested);
                // True means the loop ended by request. False, below, means the planning became
                // unusable or an unexpected error occurred.
                return true;
            }
            catch (OperationCanceledException)
            {
                // Arrêt normal
                return true;
            }
            catch (Exception ex)
            {
                // The message is written to the journal through a post to the UI, and the task
                // completes with false.
                LogError($"Erreur dans Processus_Traitement: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Runs the five checks in a fixed order, and only while the planning is open and its
        /// Statut is Aucun. Each check catches its own exceptions and returns a value that is
        /// ignored here, so one failing check does not stop the ones after it.
        /// </summary>
        private void f_ExecuteProcessusTraitement()
        {
            try
            {
                // Vérifications de base
                if (_disposed || _oPlanning == null || !_oPlanning.Est_Ouvert)
                    return;

                // While the planning is in any other status, the whole pass is skipped. Nothing is
                // imported, notified, saved or purged until it returns to Aucun.
                if (_oPlanning.Statut != eStatutPlanning.Aucun)
                    return;

                // Execution des tests
                f_ProcessusTraitement_Test_Import();
                // Notifications runs before Test_Lock, and both read and write the same signal
                // flags. For example, when the lock becomes free, Notifications posts the status
                // and sets _isDispoSignale, and Test_Lock then sees it set and posts nothing more.
                f_ProcessusTraitement_Notifications();
                f_ProcessusTraitement_Test_Modification();
                f_ProcessusTraitement_Test_Lock();
                f_ProcessusTraitement_Epurations();
            }
            catch (ObjectDisposedException)
            {
                // Objet déjà disposé, arrêt silencieux
                return;
            }
            catch (Exception ex)
            {
                // Errors that occur while the planning is closing or the object is disposing are
                // not logged. Only errors seen while it is still open reach the journal.
                if (!_disposed && _oPlanning != null && _oPlanning.Est_Ouvert)
                {
                    LogError($"Erreur Processus traitement: {ex.Message}");
                }
            }
        }
        #endregion

        #region ---- Tests individuels

        /// <summary>
        /// PROPRIETE : f_ProcessusTraitement_Test_Import
        /// </summary>
        private bool f_ProcessusTraitement_Test_Import()
        {
            // Returns false without work once disposed or without a planning.
            if (_disposed || _oPlanning == null)
                return false;

            // The result becomes true only when the user passed the mode and access test and no
            // exception occurred. The missing-folder branch returns false.
            bool blnResultat = false;
            bool blnNotifierImport = false;

            try
            {
                // Runs only in Maitre mode for a user with either administrator or modification
                // access. The single | evaluates both access tests before combining them.
                if (_oPlanning.ModeSaisie == eModeSaisie.Maitre
                    && (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur)
                    | _oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification)))
                {
                    // The registry values are cast directly. A value of another type throws
                    // InvalidCastException, which the catch below writes to the journal.
                    if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise))
                    {
                        string w_strRepertoire = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport);

                        // A blank folder setting skips the scan but still gives true, because the
                        // access test passed.
                        if (w_strRepertoire.Trim().Length > 0)
                        {
                            if (!Directory.Exists(w_strRepertoire))
                            {
                                // ErreurDossierImport belongs to the planning and is not cleared
                                // here. The missing-folder error is therefore shown once, not
                                // every 5 seconds, until other code resets it.
                                if (!_oPlanning.ErreurDossierImport)
                                {
                                    _oPlanning.ErreurDossierImport = true;

                                    string dir = w_strRepertoire;
                                    ExecuteOnUIThread(mainForm, () =>
                                    {
                                        _delAfficheMessageErreur?.Invoke(ID_MESSAGE_DIR_NOT_EXIST, dir, "");
                                    });
                                }
                                return blnResultat;
                            }

                            // Parcourir les fichiers d'import
                            foreach (string w_strFile in Directory.EnumerateFiles(w_strRepertoire, "import_*.csv"))
                            {
                                FileInfo w_FileInfo = new FileInfo(w_strFile);
                                // Every file newer than the stored value moves it forward, so
                                // after the loop _dteImport is the newest write time in the
                                // folder. For example, with files at 10:00 and 10:05 and a stored
                                // 10:00, only the 10:05 file counts and the stored value becomes
                                // 10:05.
                                if (w_FileInfo.LastWriteTimeUtc > _dteImport)
                                {
                                    _dteImport = w_FileInfo.LastWriteTimeUtc;

                                    // However many new files are found, the four UI posts below
                                    // happen at most once per pass.
                                    if (!blnNotifierImport)
                                    {
                                        blnNotifierImport = true;

                                        // The four posts are queued in this order: Information
                                        // status, import highlight, notification and show form.
                                        // They run in that order on the UI thread.
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delStatut?.Invoke(eTabEtat.Information);
                                        }));

                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delMiseEnEvidence?.Invoke(eMiseEnEvidence.Import_Elements);
                                        }));

                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            // Date_Serveur is called when the posted lambda runs
                                            // on the UI thread, not when the file was detected.
                                            _delNotification?.Invoke(_oPlanning.Lock.Date_Serveur(), ID_NOTIFICATION_NEW_IMPORT, "", "");
                                        }));

                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAffiche?.Invoke();
                                        }));
                                    }
                                }
                            }
                        }
                    }
                    blnResultat = true;
                }
            }
            catch (Exception ex)
            {
                LogError($"Erreur Test Imports : {ex.Message}");
            }
            return blnResultat;
        }

        /// <summary>
        /// PROPRIETE : f_ProcessusTraitement_Test_Lock
        /// </summary>
        private bool f_ProcessusTraitement_Test_Lock()
        {
            // Returns false without work once disposed or without a planning. The result is always
            // false.
            if (_disposed || _oPlanning == null)
                return false;

            try
            {
                if (_oPlanning.ModeSaisie == eModeSaisie.Maitre)
                {
                    // In Maitre mode, this condition is true when Get_Lock returns true,
                    // Lock_Obtenu is false and the system is not suspended. That case is announced
                    // once as a lost lock.
                    if (_oPlanning.Lock.Get_Lock() && !_oPlanning.Lock.Lock_Obtenu && !_blnSystemeSupendu)
                    {
                        if (!_isLockLostSignale)
                        {

                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delNotification?.Invoke(_oPlanning.Lock.Date_Serveur(), ID_NOTIFICATION_LOCK_LOST, "", "");
                            }));
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delAffiche?.Invoke();
                            }));
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delStatut?.Invoke(eTabEtat.Alerte);
                            }));
                            // Only the lost flag stays set. Any later lock state is announced
                            // again once the loss is over.
                            _isLockLostSignale = true;
                            _isMaintenanceSignale = false;
                            _isDispoSignale = false;
                            _isModifAccessSignale = false;
                            _isUpdateSignale = false;
                        }
                    }
                }

                // Get_Lock is called a second time in this pass. Its return value decides whether
                // the lock type is examined.
                if (_oPlanning.Lock.Get_Lock())
                {
                    // In each handled case, the state is announced only if its own flag is clear,
                    // and then only that flag is left set. Going to another state and back
                    // therefore announces the state again. A lock type not listed leaves every
                    // flag as it was.
                    switch (_oPlanning.Lock.Lock_Courant.Type_Lock)
                    {
                        case eTypeLock.Libre:
                            {
                                if (!_isDispoSignale)
                                {
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delStatutPlanning?.Invoke(ID_STATUS_DISPO, "", "");
                                    }));
                                }
                                // A free lock clears the lost flag, so a later loss of the lock is
                                // announced again.
                                _isLockLostSignale = false;
                                _isDispoSignale = true;
                                _isModifAccessSignale = false;
                                _isUpdateSignale = false;
                                break;
                            }
                        case eTypeLock.Maintenance:
                            {
                                if (!_isMaintenanceSignale)
                                {
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delStatutPlanning?.Invoke(ID_STATUS_MAINT, "", "");
                                    }));
                                }
                                _isMaintenanceSignale = true;
                                _isLockLostSignale = false;
                                _isDispoSignale = false;
                                _isModifAccessSignale = false;
                                _isUpdateSignale = false;
                                break;
                            }
                        case eTypeLock.AccessBy:
                            {
                                if (!_isModifAccessSignale)
                                {
                                    // The user is looked up on the loop thread. Nom and Prenom are
                                    // read later, on the UI thread, when the posted lambda runs.
                                    claUser w_User = _oPlanning.Collection_Utilisateur.Find(_oPlanning.Lock.Lock_Courant.Id_User);

                                    if (w_User != null)
                                    {
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delStatutPlanning?.Invoke(ID_STATUS_MODIF_ACCESBY, w_User.Nom, w_User.Prenom);
                                        }));
                                    }
                                    else
                                    {
                                        // When no user matches the lock's Id_User, the fixed words
                                        // "Unknown" and "User" stand in for the last and first
                                        // name.
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delStatutPlanning?.Invoke(ID_STATUS_MODIF_ACCESBY, "Unknown", "User");
                                        }));
                                    }
                                }
                                _isMaintenanceSignale = false;
                                _isLockLostSignale = false;
                                _isDispoSignale = false;
                                _isModifAccessSignale = true;
                                _isUpdateSignale = false;
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogError($"Erreur Test lock : {ex.Message}");
            }
            // Results are reported only through the posted events, never through this return
            // value.
            return false;
        }
        /// <summary>
        /// PROPRIETE : f_ProcessusTraitement_Notifications
        /// </summary>
        private bool f_ProcessusTraitement_Notifications()
        {
            // Returns false without work once disposed or without a planning.
            if (_disposed || _oPlanning == null)
                return false;

            try
            {
                if (_oPlanning.ModeSaisie == eModeSaisie.Maitre)
                {
                    // Same lost-lock test as in Test_Lock. This version does not clear
                    // _isModifAccessSignale, so that flag keeps its value across a loss.
                    if (_oPlanning.Lock.Get_Lock() && !_oPlanning.Lock.Lock_Obtenu && !_blnSystemeSupendu)
                    {
                        if (!_isLockLostSignale)
                        {
                            // Affichage des notifications
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delNotification?.Invoke(_oPlanning.Lock.Date_Serveur(), ID_NOTIFICATION_LOCK_LOST, "", "");
                            }));
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delAffiche?.Invoke();
                            }));
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delStatut?.Invoke(eTabEtat.Alerte);
                            }));
                            _isLockLostSignale = true;
                            _isDispoSignale = false;
                            _isMaintenanceSignale = false;
                            _isUpdateSignale = false;
                        }
                    }
                }

                // Without a lock read there is no status to report, and the method returns false.
                if (!_oPlanning.Lock.Get_Lock())
                    return false;

                switch (_oPlanning.Lock.Lock_Courant.Type_Lock)
                {
                    // A free lock sets _isDispoSignale and clears the maintenance and update
                    // flags. It leaves _isLockLostSignale set, and Test_Lock clears it later in
                    // the same pass.
                    case eTypeLock.Libre:
                        {
                            if (!_isDispoSignale)
                            {
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delStatutPlanning?.Invoke(ID_STATUS_DISPO, "", "");

                                }));
                            }

                            _isDispoSignale = true;
                            _isMaintenanceSignale = false;
                            _isUpdateSignale = false;
                            break;
                        }
                    case eTypeLock.Maintenance:
                        {
                            if (!_isMaintenanceSignale)
                            {
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {

                                    _delStatutPlanning?.Invoke(ID_STATUS_MAINT, "", "");
                                }));
                            }
                            _isMaintenanceSignale = true;
                            _isUpdateSignale = false;
                            _isDispoSignale = false;
                            break;
                        }
                    // Here the AccessBy case is gated by _isUpdateSignale. Test_Lock's switch sets
                    // that flag to false in every case it handles, and uses _isModifAccessSignale
                    // for its own AccessBy case.
                    case eTypeLock.AccessBy:
                        {
                            if (!_isUpdateSignale)
                            {
                                claUser w_User = _oPlanning.Collection_Utilisateur.Find(_oPlanning.Lock.Lock_Courant.Id_User);

                                if (w_User != null)
                                {
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delStatutPlanning?.Invoke(ID_STATUS_MODIF_ACCESBY, w_User.Nom, w_User.Prenom);
                                    }));
                                }
                                else
                                {
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delStatutPlanning?.Invoke(ID_STATUS_MODIF_ACCESBY, "Unknown", "User");
                                    }));
                                }
                            }
                            _isUpdateSignale = true;
                            break;
                        }
                    default:
                        break;
                }
                // True means a lock was read and its type examined, whether or not anything was
                // posted.
                return true;
            }
            catch (Exception ex)
            {
                LogError($"Erreur Notifications: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// PROPRIETE : f_ProcessusTraitement_Test_Modification
        /// </summary>
        private bool f_ProcessusTraitement_Test_Modification()
        {
            // Returns false without work once disposed or without a planning. Otherwise it returns
            // true, even after an error.
            if (_disposed || _oPlanning == null)
                return false;

            // The first call stores the time, and later calls keep it. The one-hour delay after
            // opening counts from the first pass, not from the planning's real opening.
            if (_f_ProcessusTraitement_Test_Modification_dteOuverturePlanning == DateTime.MinValue)
                _f_ProcessusTraitement_Test_Modification_dteOuverturePlanning = DateTime.Now;

            try
            {
                // The date of the last local refresh, read from the planning registry. It is
                // compared with the current time in master mode and with the lock's save date in
                // consultation mode.
                DateTime w_dteLocale = (DateTime)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.DerniereActualisation);

                // Mode maître
                if (_oPlanning.ModeSaisie == eModeSaisie.Maitre)
                {
                    // All three conditions must hold, and the single & evaluates each of them. For
                    // example, with the first check at 09:00, the last refresh at 08:30 and no
                    // reminder yet, a pass at 10:01 passes and the next reminder can come only
                    // after 10:07.
                    if ((DateTime.Now.Subtract(_f_ProcessusTraitement_Test_Modification_dteOuverturePlanning).TotalHours > 1)
                        & (DateTime.Now.Subtract(w_dteLocale).TotalHours > 1)
                        & (DateTime.Now.Subtract(_f_ProcessusTraitement_Test_Modification_dteDerniereModif).TotalMinutes > 6))
                    {
                        // The stamp is set before HasChanges is called, so the 6-minute gap
                        // applies even when there are no changes and nothing is shown.
                        _f_ProcessusTraitement_Test_Modification_dteDerniereModif = DateTime.Now;

                        if (_oPlanning.HasChanges(false))
                        {
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delAfficheToolTip?.Invoke(ID_TOOLTIP_REMIND_SAVE);
                            }));
                        }
                    }
                }


                // Mode visu
                else if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
                {
                    // In consultation mode, the local data are compared with the lock's save date
                    // only when Test_Date_Modification returns true.
                    if (_oPlanning.Lock.Test_Date_Modification())
                    {
                        // Local data older than the last save either trigger an automatic refresh
                        // or, without the ActualiserAuto preference, a notification that asks for
                        // one.
                        if (w_dteLocale < _oPlanning.Lock.Date_Sauvegarde)
                        {
                            if ((bool)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto))
                            {
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delActualiser?.Invoke(true);
                                }));
                            }
                            else
                            {
                                // Stores the save date that was reported. This field is read only
                                // in the master branch above, so in this branch it does not gate
                                // the four posts that follow.
                                _f_ProcessusTraitement_Test_Modification_dteDerniereModif = _oPlanning.Lock.Date_Sauvegarde;
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delStatut?.Invoke(eTabEtat.Information);
                                }));
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delNotification?.Invoke(_oPlanning.Lock.Date_Serveur(), ID_NOTIFICATION_ACTUALISE_PLAN, "", "");
                                }));
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delAffiche?.Invoke();
                                }));
                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delMiseEnEvidence?.Invoke(eMiseEnEvidence.Actualiser);
                                }));

                            }
                        }
                        else if ((bool)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto))
                        {
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delActualiser?.Invoke(false);
                            }));
                        }
                    }
                    else if ((bool)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto))
                    {
                        ExecuteOnUIThread(mainForm, new Action(() =>
                        {
                            _delActualiser?.Invoke(false);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown with this method's name and the label "Générale". The method
                // still returns true.
                ExecuteOnUIThread(mainForm, new Action(() =>
                {
                    _delAfficheMessageErreur?.Invoke(ex.Message, "f_ProcessusTraitement_Test_Modification", "Générale");
                }));
            }
            return true;
        }

        /// <summary>
        /// PROPRIETE : f_ProcessusTraitement_Epurations
        /// </summary>
        private bool f_ProcessusTraitement_Epurations()
        {
            // Returns false without work once disposed or without a planning. It returns true only
            // when an autosave is written in this pass.
            if (_disposed || _oPlanning == null)
                return false;

            try
            {
                // Epurations et sauvegardes
                if ((_oPlanning.ModeSaisie == eModeSaisie.Maitre) && (_oPlanning.Statut == eStatutPlanning.Aucun) && (_oPlanning.Lock != null))
                {
                    if (_oPlanning.Lock.Lock_Obtenu)
                    {
                        // Sauvegardes
                        try
                        {
                            // An autosave needs more than 60 minutes since the planning's last
                            // save and more than 60 minutes since the last autosave. For example,
                            // with a save at 08:00, the object built at 08:10 and a pass at 09:15,
                            // both gaps are over 60 minutes and the autosave runs.
                            TimeSpan w_TimeDernierSave = DateTime.Now.Subtract(_oPlanning.DateDerniereSauvegarde);
                            if (w_TimeDernierSave.TotalMinutes > 60)
                            {
                                TimeSpan w_TimeDernierBackup = DateTime.Now.Subtract(_f_ProcessusTraitement_Epurations_dteDerniereSauvegardeLocale);
                                if (w_TimeDernierBackup.TotalMinutes > 60)// une sauvegarde par heure
                                {
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAjouteJournal?.Invoke(false, "Sauvegarde planning sans modification depuis une heure");
                                    }));
                                    // The stamp is set before the work. A failed save is therefore
                                    // not retried every 5 seconds, but only after another hour.
                                    _f_ProcessusTraitement_Epurations_dteDerniereSauvegardeLocale = DateTime.Now;

                                    System.Diagnostics.Stopwatch w_SwChrono = new System.Diagnostics.Stopwatch();
                                    w_SwChrono.Start();

                                    string w_strFichier = string.Empty;

                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAfficheMessage?.Invoke(ID_MESSAGE_CREATE_COPY);
                                    }));

                                    // The name joins the Description value and the planning file
                                    // path, with the exact lowercase text "directplanning"
                                    // replaced by a dot. Replace is case-sensitive, so other
                                    // casings stay unchanged.
                                    w_strFichier = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
                                    w_strFichier += _oPlanning.FileInfo.FilePath.Replace("directplanning", ".");

                                    // Création du Répertoire de Backup s'il n'existe pas
                                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Sample Vendor\\DirectPlanning 4\\Backup\\"))
                                    {
                                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Sample Vendor\\DirectPlanning 4\\Backup\\");
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAjouteJournal?.Invoke(false, "Création du répertoire de backup");
                                        }));
                                    }

                                    // The autosave name has no date part, so each hourly autosave
                                    // replaces the same file.
                                    w_strFichier = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Sample Vendor\\DirectPlanning 4\\Backup\\" + w_strFichier + ".autosave.dpl2";

                                    // The export object is created with the planning and false,
                                    // and carries the metadata written with the file: type
                                    // Sauvegarde, title, database, host, base version, product
                                    // version and creation time.
                                    claFichierDP _oclaExport = new claFichierDP(_oPlanning, false)
                                    {
                                        Type_Fichier = ((int)eTypeFichierDP.Sauvegarde).ToString(),
                                        Titre_Document = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description),
                                        Base_Origine = _oPlanning.FileInfo.DataBaseName,
                                        Machine_Origine = _oPlanning.FileInfo.HostName,
                                        Version_Base = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base),
                                        Version_Logicielle = GetProductVersion(),
                                        Description = string.Empty,
                                        Date_Creation_Fichier = DateTime.Now.ToString("dd/MM/yyyy HH:mm")
                                    };

                                    // The previous autosave is deleted before the new one is
                                    // written. If Sauvegarde then fails, no autosave remains on
                                    // disk.
                                    if (File.Exists(w_strFichier))
                                        File.Delete(w_strFichier);

                                    // A failed export shows its Message_Erreur and returns false
                                    // at once. The dated copy, the session memo and the purge are
                                    // skipped in this pass.
                                    if (!_oclaExport.Sauvegarde(w_strFichier))
                                    {
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAfficheMessageErreur?.Invoke(_oclaExport.Message_Erreur, "f_ProcessusTraitement_Epurations", "Sauvegarde");
                                        }));
                                        return false;
                                    }
                                    else
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAfficheMessage?.Invoke(string.Empty);
                                        }));

                                    // Copie dans le répertoire de backup
                                    if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise))
                                    {
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAfficheMessage?.Invoke(ID_MESSAGE_SAVE_COPY);
                                        }));

                                        string w_strFichierSave = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description);
                                        string w_strRepertoireBackup = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.RepertoireBackup);
                                        w_strFichierSave += _oPlanning.FileInfo.FilePath.Replace("directplanning", ".");
                                        w_strFichierSave = w_strRepertoireBackup + "/" + w_strFichierSave + ".autosave." + _oPlanning.Lock.Date_Serveur().ToString("yyyy.MM.dd-HH.mm.ss") + ".dpl2";

                                        try
                                        {
                                            if (File.Exists(w_strFichierSave))
                                                File.Delete(w_strFichierSave);

                                            // When the folder setting is blank or the folder does
                                            // not exist, nothing is copied and no error is shown.
                                            // The message area is still cleared.
                                            if (w_strRepertoireBackup.Trim().Length > 0
                                                && Directory.Exists(w_strRepertoireBackup))
                                            {
                                                File.Copy(w_strFichier, w_strFichierSave);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            ExecuteOnUIThread(mainForm, new Action(() =>
                                            {
                                                _delAfficheMessageErreur?.Invoke(ex.Message, "f_ProcessusTraitement_Epurations", "Sauvegarde");
                                            }));
                                        }
                                        // Runs whether or not the copy worked, clearing the
                                        // message set when the copy step started.
                                        ExecuteOnUIThread(mainForm, new Action(() =>
                                        {
                                            _delAfficheMessage?.Invoke(string.Empty);
                                        }));
                                    }

                                    w_SwChrono.Stop();
                                    // Writes the elapsed time to the session memo as mm:ss. That
                                    // format shows only the minutes and seconds parts of the
                                    // duration.
                                    _oPlanning.Lock.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3273", "Création d'une archive 'autosave' réussie (Durée : %1)", new string[] {
                                        w_SwChrono.Elapsed.ToString(@"mm\:ss")
                                    }));
                                    // Returning here skips the purge section. The purge runs on a
                                    // later pass in which no autosave is due.
                                    return true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the save step is shown with the label "Lock". The
                            // method then carries on with the purge.
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delAfficheMessageErreur?.Invoke(ex.Message, "f_ProcessusTraitement_Epurations", "Lock");
                            }));
                        }

                        // Epuration des anciens fichiers
                        try
                        {
                            // A purge needs more than 12 hours since the last one. Statut is
                            // checked again, and the single & evaluates both conditions.
                            TimeSpan w_TimeDernierScan = DateTime.Now.Subtract(_f_ProcessusTraitement_Epurations_dteDerniereEpuration);
                            if ((w_TimeDernierScan.TotalHours > 12) & (_oPlanning.Statut == eStatutPlanning.Aucun))
                            {
                                // The stamp is set before the work, so an error in the purge waits
                                // 12 hours before the next try.
                                _f_ProcessusTraitement_Epurations_dteDerniereEpuration = DateTime.Now;

                                string w_strMessage = string.Empty;

                                ExecuteOnUIThread(mainForm, new Action(() =>
                                {
                                    _delAjouteJournal?.Invoke(false, "Traitement des épurations des anciens fichiers de sauvegarde");
                                }));

                                // Epuration des archives
                                if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise) && (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.EpurationBackup))
                                {
                                    // Six digit groups followed by any character and dpl2 match
                                    // the dated copies made above, such as the
                                    // .autosave.year.month.day-hour.minute.second.dpl2 names. The
                                    // plain autosave name lacks the hyphenated part and does not
                                    // match.
                                    Regex w_regExp = new Regex(@"[\w\s\.\-]*\.([\d]*)\.([\d]*)\.([\d]*)-([\d]*)\.([\d]*)\.([\d]*).dpl2");

                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAfficheMessage?.Invoke(ID_MESSAGE_EPURATION_SAVE_COPY);
                                    }));

                                    
                                    string w_strRepertoireArchive = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.RepertoireBackup);
                                    
                                    // The delay in days is cast directly from the registry value.
                                    // A non-int value throws InvalidCastException, which the catch
                                    // below reports.
                                    int w_intDelaiEpuration = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.DelaiEpuration);

                                    if (Directory.Exists(w_strRepertoireArchive))
                                    {
                                        // The regex is applied to each full path returned by
                                        // GetFiles. It is not anchored, so a match anywhere in the
                                        // path counts.
                                        foreach (string w_strFile in Directory.GetFiles(w_strRepertoireArchive))
                                        {
                                            Match w_objResult = w_regExp.Match(w_strFile);
                                            // Groups.Count is 7 because group 0 is the whole
                                            // match. A match with an empty digit group makes
                                            // Convert.ToInt32 throw, and the catch below ends the
                                            // purge for this pass.
                                            if (w_objResult.Success && w_objResult.Groups.Count == 7)
                                            {
                                                DateTime w_dtFichier = new DateTime(Convert.ToInt32(w_objResult.Groups[1].Value),
                                                    Convert.ToInt32(w_objResult.Groups[2].Value),
                                                    Convert.ToInt32(w_objResult.Groups[3].Value),
                                                    Convert.ToInt32(w_objResult.Groups[4].Value),
                                                    Convert.ToInt32(w_objResult.Groups[5].Value),
                                                    Convert.ToInt32(w_objResult.Groups[6].Value));

                                                TimeSpan w_TimesBackup = DateTime.Now.Subtract(w_dtFichier);
                                                // A copy is deleted when its age in days, including
                                                // fractions, exceeds the delay. With a delay of 30,
                                                // a copy 30.5 days old is deleted.
                                                if (w_TimesBackup.TotalDays > w_intDelaiEpuration)
                                                {
                                                    File.Delete(w_strFile);

                                                    _oPlanning.Lock.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3274", "Epuration automatique de la sauvegarde : %1", new string[] { w_strFile }));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This text stays empty when the folder exists, so the
                                        // post below either clears the message area or shows the
                                        // missing-folder text.
                                        w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1156", "Le répertoire %1 n'existe pas.", new string[] { w_strRepertoireArchive });
                                    }
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAfficheMessage?.Invoke(w_strMessage);
                                    }));
                                }

                                // Epuration des imports
                                if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise) && (bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.EpurationImport))
                                {
                                    // Five digit groups give year, month, day, hour and minute.
                                    // Seconds are set to 0. The pattern is not anchored, so extra
                                    // text in a folder name does not prevent a match.
                                    Regex w_regExp = new Regex(@"([\d]*)\.([\d]*)\.([\d]*)-([\d]*)\.([\d]*)");
                                    w_strMessage = string.Empty;

                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAfficheMessage?.Invoke(ID_MESSAGE_EPURATION_IMPORTS);
                                    }));

                                    string w_strRepertoireImport = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport);
                                   
                                    // The import delay uses Convert.ToInt32, unlike the direct
                                    // cast used for the archive delay, so a numeric value of
                                    // another type is accepted.
                                    int w_intDelaiEpuration = Convert.ToInt32(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.DelaiEpurationImport));
                                    if (Directory.Exists(w_strRepertoireImport + "\\histo"))
                                    {
                                        // Only the subfolders of histo under the import folder are
                                        // examined. Files lying directly in histo are never
                                        // purged.
                                        foreach (string w_strDir in Directory.GetDirectories(w_strRepertoireImport + "\\histo"))
                                        {
                                            Match w_objResult = w_regExp.Match(Path.GetFileName(w_strDir));
                                            // Groups.Count is 6 because group 0 is the whole
                                            // match.
                                            if (w_objResult.Success && w_objResult.Groups.Count == 6)
                                            {
                                                DateTime w_dtDir = new DateTime(Convert.ToInt32(w_objResult.Groups[1].Value),
                                                    Convert.ToInt32(w_objResult.Groups[2].Value),
                                                    Convert.ToInt32(w_objResult.Groups[3].Value),
                                                    Convert.ToInt32(w_objResult.Groups[4].Value),
                                                    Convert.ToInt32(w_objResult.Groups[5].Value),
                                                    0);

                                                TimeSpan w_TimeImport = DateTime.Now.Subtract(w_dtDir);
                                                if (w_TimeImport.TotalDays > w_intDelaiEpuration)
                                                {
                                                    // The folder is deleted recursively with everything
                                                    // it contains. Each deletion is then written to the
                                                    // session memo.
                                                    Directory.Delete(w_strDir, true);
                                                    _oPlanning.Lock.Update_Memo_Session(_oBag.Local.GetText(Asy.Id_Res, "_#3275", "Epuration automatique du dossier : %1", new string[] { w_strDir }));
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The folder path in this message has the histo part
                                        // appended.
                                        w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1156", "Le répertoire %1 n'existe pas.", new string[] { w_strRepertoireImport + "\\histo" });
                                    }
                                    ExecuteOnUIThread(mainForm, new Action(() =>
                                    {
                                        _delAfficheMessage?.Invoke(w_strMessage);
                                    }));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any error in the purge step is shown with the label "Fichiers". The
                            // method then returns false.
                            ExecuteOnUIThread(mainForm, new Action(() =>
                            {
                                _delAfficheMessageErreur?.Invoke(ex.Message, "f_ProcessusTraitement_Epurations", "Fichiers");
                            }));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The outermost catch covers the checks made before the save and purge steps. It
                // shows the error with the label "Générale".
                ExecuteOnUIThread(mainForm, new Action(() =>
                {
                    _delAfficheMessageErreur?.Invoke(ex.Message, "f_ProcessusTraitement_Epurations", "Générale");
                }));
            }
            return false;
        }
        #endregion

    #region ---- Méthodes utilitaires

        private void InvokeDelegate(Action action)
        {
            if (_disposed || action == null) return;

            try
            {
                action();
            }
            catch (ObjectDisposedException)
            {
                // Objet disposé pendant l'invocation, ignorer silencieusement
                return;
            }
            catch (Exception ex)
            {
                LogError($"Erreur lors de l'invocation du delegate: {ex.Message}");
            }
        }

        /// <summary>
        /// Called only by StartProcessusTraitement in this class. The loop itself tests _disposed
        /// without throwing.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(nameof(claTraitement));
        }

        /// <summary>
        /// Errors are written to the journal through a posted call with the error flag set to true.
        /// The handler runs later on the UI thread, and nothing is written if the form is gone or
        /// the delegate has been released.
        /// </summary>
        private void LogError(string message)
        {
            try
            {
                ExecuteOnUIThread(mainForm, new Action(() =>
                {
                    _delAjouteJournal?.Invoke(true, message);
                }));
            }
            catch (Exception)
            {
                // Ignorer les erreurs de log pour éviter une boucle infinie
            }
        }

        private void LogWarning(string message)
        {
        }

        private void LogInfo(string message)
        {
        }

        /// <summary>
        /// After this, queued lambdas find null fields and do nothing, even if they run before
        /// _disposed is set.
        /// </summary>
        private void LibererDelegates()
        {
            _delAffiche = null;
            _delActualiser = null;
            _delNotification = null;
            _delStatut = null;
            _delAfficheToolTip = null;
            _delAfficheMessage = null;
            _delAfficheMessageErreur = null;
            _delMiseEnEvidence = null;
            _delStatutPlanning = null;
            _delAjouteJournal = null;
        }
        #endregion

        #region ---- Implémentation IDisposable
        /// <summary>
        /// Méthode Dispose protégée pour l'implémentation du pattern IDisposable
        /// </summary>
        /// <param name="disposing">True si Dispose est appelé explicitement, false si appelé par le finalizer</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose returns at once. Otherwise the release runs once, and the flag is
            // set only after it.
            if (_disposed)
                return;

            if (disposing)
            {
                try
                {
                    LogInfo("Arrêt du thread de traitement...");
                    // Stopping can block the calling thread for about 10 seconds if the loop does
                    // not end. A loop still running afterwards finds null delegates and a null
                    // planning.
                    StopProcessusTraitement();

                    LogInfo("Libération des delegates...");
                    LibererDelegates();

                    // Releasing these references makes the checks' null tests return early if a
                    // pass is still running.
                    _oBag = null;
                    _oPlanning = null;

                    LogInfo("Dispose terminé avec succès");
                }
                catch (Exception)
                {
                }
            }

            // Marquer comme disposé en dernier
            _disposed = true;
        }

        /// <summary>
        /// Dispose public
        /// </summary>
        public void Dispose()
        {
            // Runs the full release: stop the loop, clear the delegates, drop the references.
            Dispose(true);
            // Tells the garbage collector that no finalizer needs to run for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Used for the Version_Logicielle field of the autosave. It reads ProductVersion from the
        /// entry assembly's file, or from the executing assembly when there is no entry assembly.
        /// </summary>
        private static string GetProductVersion()
        {
            string assemblyLocation = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location;
            // Location can be empty, for example when the assembly is loaded from memory. In that
            // case the main module of the process is used instead.
            if (!string.IsNullOrEmpty(assemblyLocation))
                return FileVersionInfo.GetVersionInfo(assemblyLocation).ProductVersion;

            // Fallback si nécessaire
            using (Process p = Process.GetCurrentProcess())
            {
                ProcessModule main = p.MainModule;
                return main != null
                    ? FileVersionInfo.GetVersionInfo(main.FileName).ProductVersion
                    : "0.0.0.0";
            }
        }
        #endregion
    }
}
