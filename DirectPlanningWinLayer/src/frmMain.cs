/*
 * Provides part of the application's main window: Win32 helpers for z-order, flashing and reading
 * window text, accessors over the form's shared state (open planning, bag, Gantt child, alert
 * list), message and power-event handling, and setup of the ribbon, status bar and notification
 * icon. The constructor stores the bag, registers the instance as DefInstance, builds the
 * controls, and subscribes to system events and, on Windows NT, to a WMI power watcher.
 * Formulaire_Initialiser must then run to group, localise and configure the form, in that order.
 * Power notifications from WndProc, WMI and SystemEvents all set the same Systeme_Suspendu flag on
 * _claTraitement, so repeated signals are harmless. Alert-list positioning in WndProc is gated by
 * the _blnresize, _blnAlerteVisible_State, _blnListeAlertesSuspended and w_blngetLibelleAlerte
 * flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using VelneTro;
using VelneTro.AppLayer;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain 
    {
        #region Interface graphique

        #region Méthodes

        #region Focus entre fenêtres Windows
        /// <summary>
        /// Places form directly after insertAfter in the z-order. Both handles are converted to
        /// 32-bit integers, and the position and size arguments are all zero, so the fixed flag
        /// value decides what else changes.
        /// </summary>
        private static void ZOrder(System.Windows.Forms.Form form, System.Windows.Forms.Form insertAfter)
        {
            SetWindowPos(
                form.Handle.ToInt32(),
                insertAfter.Handle.ToInt32(),
                0,
                0,
                0,
                0,
                0x53u);
        }
        #endregion

        #region FlashWindow
        /// <summary>
        /// Flash a window
        /// </summary>
        /// <param name="frm">the window to flash</param>
        /// <returns>True If the operation succeed</returns>
        public bool FlashWindow(ref System.Windows.Forms.Form frm)
        {
            // Defaults to flashing both the caption and the taskbar button 5 times.
            return FlashWindow(ref frm, true, true, 5);
        }
        /// <summary>
        /// Flash a window
        /// </summary>
        /// <param name="frm">the window to flash</param>
        /// <param name="FlashTitleBar">True to highlight title bar (title becomes blue)</param>
        /// <param name="FlashTray">True to flash the window in the taskbar</param>
        /// <returns>True If the operation succeed</returns>
        public bool FlashWindow(ref System.Windows.Forms.Form frm, bool FlashTitleBar, bool FlashTray)
        {
            // Keeps the caller's choice of caption and tray, with the default count of 5.
            return FlashWindow(ref frm, FlashTitleBar, FlashTray, 5);
        }
        /// <summary>
        /// Flash a window
        /// </summary>
        /// <param name="frm">the window to flash</param>
        /// <param name="FlashCount">Number of flashes</param>
        /// <returns>True If the operation succeed</returns>
        public bool FlashWindow(ref System.Windows.Forms.Form frm, int FlashCount)
        {
            // Flashes both the caption and the taskbar button, FlashCount times.
            return FlashWindow(ref frm, true, true, FlashCount);
        }
        /// <summary>
        /// Flash a window
        /// </summary>
        /// <param name="frm">the window to flash</param>
        /// <param name="FlashTitleBar">True to highlight title bar (title becomes blue)</param>
        /// <param name="FlashTray">True to flash the window in the taskbar</param>
        /// <param name="FlashCount">Number of flashes</param>
        /// <returns>True If the operation succeed</returns>
        public bool FlashWindow(ref System.Windows.Forms.Form frm, bool FlashTitleBar, bool FlashTray, int FlashCount)
        {
            // A null, disposed or handle-less form returns false before any native structure is
            // built, so callers can pass a form that is closing without guarding.
            if (frm is null)
            {
                return false;
            }

            if (frm.IsDisposed)
            {
                return false;
            }

            if (frm.Handle == (IntPtr)0)
            {
                return false;
            }

            try
            {
                var fwi = new FLASHWINFO();

                // Reading frm.Handle here is safe because the zero-handle case has already
                // returned.
                fwi.hwnd = (long)frm.Handle;

                // Caption and tray flags are OR-ed in independently. For example, FlashWindow(ref
                // f, 3) sets both flags and uCount 3.
                if (FlashTitleBar)
                    fwi.dwFlags |= FlashWindowFlags.FLASHW_CAPTION;

                if (FlashTray)
                    fwi.dwFlags |= FlashWindowFlags.FLASHW_TRAY;

                fwi.uCount = FlashCount;

                // A count of zero adds FLASHW_TIMERNOFG to the caption and tray flags chosen
                // above.
                if (FlashCount == 0)
                    fwi.dwFlags |= FlashWindowFlags.FLASHW_TIMERNOFG;

                // When neither caption nor tray is requested, the flags are masked with
                // FLASHW_STOP instead of being combined.
                if (!FlashTray && !FlashTitleBar)
                    fwi.dwFlags &= FlashWindowFlags.FLASHW_STOP;

                fwi.dwTimeout = 0xFFFF;
                // cbSize is computed after the other fields are filled, from the runtime size of
                // the structure that is passed to the native call.
                fwi.cbSize = Marshal.SizeOf(fwi);

                // The native call is posted through BeginInvoke and its own result is discarded. A
                // true return therefore only means the request was queued on the form's thread,
                // not that the window flashed.
                base.BeginInvoke(new Action(() => FlashWindowEx(ref fwi)));
            }
            catch
            {
                // Any exception while building or posting the request turns into a false return
                // rather than propagating.
                return false;
            }

            return true;
        }
        #endregion

        #region Accesseurs

        public DateTime DateCouranteLocalisateur
        {
            get
            {
                // Reads the nullable backing field's Value. The constructor sets that field to
                // null, so reading this property before any assignment throws
                // InvalidOperationException.
                return this._dteCouranteLocalisateur.Value;
            }

            set
            {
                this._dteCouranteLocalisateur = value;
            }
        }

        public frmListeTachesAlertes frmListeAlerte
        {
            get
            {
                return this._frmListeAlertes;
            }
        }

        /// <summary>
        /// Hides Form.WindowState. The getter reads the base value directly, but the setter does
        /// not assign immediately.
        /// </summary>
        public new FormWindowState WindowState
        {
            get
            {
                return base.WindowState;
            }

            set
            {
                // The assignment is handed to SafeInvokeAsync as a delegate that calls
                // f_Set_WindowState. When it takes effect depends on that helper. WindowSate,
                // further down, assigns synchronously instead.
                this.SafeInvokeAsync(() => f_Set_WindowState(value));
            }
        }

        private void f_Set_WindowState(FormWindowState value)
        {
            base.WindowState = value;
        }

        public int ZoomFactor
        {
            get
            {
                // Math.Round uses banker's rounding by default, so a control value of 12.5 reads
                // as 12 and 13.5 reads as 14.
                return (int)Math.Round(Convert.ToDouble(rbtAccueil_Zoom.Value));
            }

            set
            {
                // Writes go through f_Change_ZoomFactor instead of setting rbtAccueil_Zoom
                // directly.
                this.f_Change_ZoomFactor(value);
            }
        }

        /// <summary>
        /// Accès à l'état interne lié à la présentation des données contenues dans la fenêtre active.
        /// </summary>
        /// <returns>L'état interne lié à la fenêtre active, ou null si aucun n'est disponible.</returns>
        public claGanttFormStatus FormStatus
        {
            get
            {
                // Returns null when there is no Gantt child or when the child has no status yet,
                // so callers must null-check.
                if (this._frmGantt is not null && this._frmGantt.FormStatus is not null)
                {
                    return this._frmGantt.FormStatus;
                }

                return null;
            }
        }

        /// <summary>
        /// Accès aux évidences
        /// </summary>
        public claAppEvidence Evidence
        {
            get
            {
                return this._oclaEvidence;
            }
        }

        /// <summary>
        /// Accès à l'instance par défaut de la feuille
        /// </summary>
        /// <returns>S_DefInstance</returns>
        public static frmMain DefInstance
        {
            get
            {
                // A disposed instance is reported as null, so callers cannot reach a main form
                // that has already been closed.
                return s_DefInstance is null || s_DefInstance.IsDisposed ? null : s_DefInstance;
            }
        }

        /// <summary>
        /// Accès au singletonPattern Bag
        /// </summary>
        public claBag Bag
        {
            get
            {
                return this._oBag;
            }

            set
            {
                // Dereferences the new bag to cache its Local object in _oLocal, so the value
                // assigned must not be null. The constructor relies on this before any trace call.
                this._oBag = value;
                this._oLocal = this._oBag.Local;
            }
        }

        /// <summary>
        ///  La fenêtre principale de l'application
        /// </summary>
        public claWinMain WinMain
        {
            get
            {
                return this._oWinMain;
            }

            set
            {
                this._oWinMain = value;
            }
        }

        public int AffichageCourant
        {
            get
            {
                // Casts the combo's Value to int, which assumes the combo holds a boxed integer.
                return (int)this.rcbAffichage_Affichage.Value;
            }

            set
            {
            }
        }

        public claGanttAffichage AffichageActif
        {
            get
            {
                // Null only when there is no Gantt child. Unlike FormStatus, it does not check
                // FormStatus itself for null.
                return this._frmGantt is null ? null : this._frmGantt.FormStatus.AffichageActif;
            }
        }

        /// <summary>
        /// Accès au planning ouvert
        /// </summary>
        /// <returns>Instance du _Planning du _Bag</returns>
        public ClaAppPlanning Planning
        {
            get
            {
                return this._oPlanning;
            }
        }

        public string IndexContext
        {
            get
            {
                return this._IndexContexte;
            }
        }

        public frmDetailListeParametrable frmListeTaches
        {
            get
            {
                return this._frmListeTaches;
            }

            set
            {
                this._frmListeTaches = value;
            }
        }

        /// <summary>
        /// L'application a-t-elle un planning ouvert
        /// </summary>
        public bool Planning_Ouvert
        {
            get
            {
                // True only when a planning object exists and reports itself open.
                return this._oPlanning != null && this._oPlanning.Est_Ouvert;
            }
        }

        /// <summary>
        /// Le planning est-il en mode consultation ?
        /// </summary>
        public bool Planning_Consultation
        {
            get
            {
                // Also true when no planning is open, so "not in consultation" implies an open
                // planning that can be edited.
                return !this.Planning_Ouvert || this._oPlanning.ModeSaisie == eModeSaisie.Consultation;
            }
        }

        /// <summary>
        /// Le planning est-il en mode consultation restreinte (droits consultation ou modification en ID_RESSOURCE_ASSIGNE)
        /// </summary>
        public bool Planning_Restreint
        {
            get
            {
                // All three conditions are needed. This is the case that the status bar labels as
                // restricted modification access.
                return this.Planning_Ouvert && this._oPlanning.ModeSaisie == eModeSaisie.Consultation && this._oPlanning.Acces_Restreint;
            }
        }

        /// <summary>
        /// Accès à la liste des taches remontées par le dernier import GPF
        /// </summary>
        public SortedSet<claItemEvidence> ListeTaches_DernierImport
        {
            get
            {
                return this._ListeTaches_DernierImport;
            }
        }

        public bool Fenetre_Ouverte
        {
            get
            {
                // True as soon as this form owns at least one other form.
                return this.OwnedForms.Length > 0;
            }
        }

        /// <summary>
        /// Déterminer si l'application est inactive
        /// </summary>
        public bool Est_Inactif
        {
            get
            {
                return this._blnIdle;
            }
        }

        public bool Application_Gelee
        {
            get
            {
                return this._Application_Gelee;
            }
        }

        /// <summary>
        ///  Le contrôleur qui permet de gérer l'état du déplacement en cours.
        /// </summary>
        public claControleurDeplacement Controleur_Deplacement
        {
            get
            {
                return this._octrlDeplacement;
            }
        }

        /// <summary>
        ///  Liste des fenêtre de statistiques ouverte
        /// </summary>
        public List<IStatistiques> ListeFenetresStatistiques
        {
            get
            {
                return this._windowsStatistiques;
            }
        }

        #endregion

        public void SetFocus()
        {
            // Focus is posted with BeginInvoke, so it runs later on the form's thread after
            // pending messages, not during the caller's frame.
            base.BeginInvoke(new Action(() =>
            {
                this.Focus();
            }));
        }

        public string GetTextWindow(IntPtr hWnd)
        {
            // A zero handle and a window with no text both return an empty string without calling
            // GetWindowText.
            if (hWnd.ToInt32() == 0)
            {
                return string.Empty;
            }

            Int32 _Capacity = GetWindowTextLength(hWnd);
            if (_Capacity == 0)
            {
                return string.Empty;
            }

            // The buffer is sized to the reported length plus one, leaving room for the
            // terminating character that the native call writes.
            var StrBld = new System.Text.StringBuilder("", _Capacity + 1);
            GetWindowText(hWnd, StrBld, StrBld.Capacity + 1);

            return StrBld.ToString();
        }

        /// <summary>
        ///  Retourne la partie basse du LPARAM contenu par le Message 
        /// </summary>
        private long getLowWord(long lparam)
        {
            // Keeps the low 16 bits. For lparam 0x00030002 this returns 2.
            return lparam & 0xffff;
        }

        /// <summary>
        ///  Retourne la partie haute du LPARAM contenu par le Message 
        /// </summary>
        private long getHighWord(long lparam)
        {
            // Divides by 0x10000 to move the next 16 bits down, then masks them. For lparam
            // 0x00030002 this returns 3.
            return (lparam / 0x10000) & 0xffff;
        }

        #region Gestion des messages Windows
        /// <summary>
        /// Once _blnFormClosing is set, every message goes straight to the base procedure and none
        /// of the alert-window handling below runs.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this._blnFormClosing)
                base.WndProc(ref m);
            else
            {
                try
                {
                    // A setting-change message reaches the base procedure only while the alert
                    // list is shown and not suspended. In every other case it is swallowed here.
                    if (m.Msg == WM_SETTINGCHANGE)
                    {
                        if (this._frmListeAlertes is not null && this._blnAlerteVisible_State && !this._blnListeAlertesSuspended && !w_blngetLibelleAlerte)
                            base.WndProc(ref m);

                        return;
                    }

                    // WM_ACTIVATE : aucun traitement
                    if (m.Msg != 0x0006)
                    {
                        // On activation (WParam 1) outside a resize, this branch ends with a
                        // return in every path, so the message is not passed to base.WndProc. The
                        // loop returns early on the first modal form that is neither the alert
                        // list nor the task list.
                        if (m.Msg == WM_ACTIVATEAPP)
                        {
                            // detecte si la fenêtre principale est activé, si oui, met les fentre d'alertes en avant plan.
                            if (m.WParam == (IntPtr)1 && !this._blnresize)
                            {
                                try
                                {
                                    foreach (Form frm in Application.OpenForms)
                                    {
                                        if ((this.frmListeAlerte is not null && frm == this.frmListeAlerte) || (this.frmListeTaches is not null && frm == this.frmListeTaches))
                                        {
                                            ;
                                        }
                                        else if (frm.Modal)
                                        {
                                            return;
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                return;
                            }

                            // Reached on deactivation or during a resize. The alert list is first
                            // placed with insertAfter 1 and then placed after this form's handle,
                            // which leaves it just above the main window.
                            if (this._frmListeAlertes is not null && this._blnAlerteVisible_State && !this._blnListeAlertesSuspended && !w_blngetLibelleAlerte)
                            {
                                this._frmListeAlertes.BringToFront();
                                this._frmListeAlertes.MySetWindowPos(0, 1, 0, 0, 0, 0, 0x4053u); //to get it up
                                this._frmListeAlertes.MySetWindowPos(0, (int)this.Handle, 0, 0, 0, 0, 0x4053u); //and down
                            }
                        }
                        else if (m.Msg == 0x0007) // WM_SETFOCUS
                        {
                            // Whenever the main form gets focus, focus is handed to any open admin
                            // login form, so that dialog keeps the input.
                            foreach (Form frm in Application.OpenForms)
                            {
                                if (frm.GetType() == typeof(frmAdminLogin))
                                {
                                    frm.Focus();
                                }
                            }
                        }
                        else if (m.Msg == 0x0021) // WM_MOUSEACTIVATE
                        {
                            // Uses the same two-step placement as activation, so clicking the main
                            // window does not bury the alert list beneath it.
                            if (this._frmListeAlertes is not null && this._blnAlerteVisible_State && !this._blnListeAlertesSuspended && !w_blngetLibelleAlerte)
                            {
                                this._frmListeAlertes.MySetWindowPos(0, 1, 0, 0, 0, 0, 0x4053u); //to get it up
                                this._frmListeAlertes.MySetWindowPos(0, (int)this.Handle, 0, 0, 0, 0, 0x4053u); //and down
                            }
                        }
                        else if (this._claTraitement is not null && m.Msg == WM_POWERBROADCAST)
                        {
                            // This path sets the same flag as eventWatcher_EventArrived and
                            // SystemEvents_PowerModeChanged, so receiving the notification more
                            // than once leaves the same result.
                            switch (m.WParam.ToInt32())
                            {
                                case 4:  // PBT_APMSUSPEND : System is suspending operation.
                                    {
                                        this._claTraitement.Systeme_Suspendu = true;
                                        break;
                                    }

                                case 7:  // PBT_APMRESUMESUSPEND : Operation resuming after suspension
                                    {
                                        this._claTraitement.Systeme_Suspendu = false;
                                        break;
                                    }
                            }
                        }
                    }

                    // The WindowState getter used here returns base.WindowState directly, not the
                    // deferred setter's pending value.
                    if (WindowState != FormWindowState.Minimized)
                    {
                        // si la forme principale n'est pas minimisée verifier la position de la fenêtre
                        if (this._frmListeAlertes is not null && !this._blnresize && this._blnAlerteVisible_State && !this._blnListeAlertesSuspended && !w_blngetLibelleAlerte)
                        {
                            // While the main form is shown and not being resized, the alert list
                            // is restored to Normal and kept just after the main form's handle on
                            // every message that reaches this point.
                            this._frmListeAlertes.WindowState = FormWindowState.Normal;
                            this._frmListeAlertes.MySetWindowPos(0, (int)this.Handle, 0, 0, 0, 0, 0x4053u);
                        }
                    }
                    else if (this._frmListeAlertes is not null && this._blnAlerteVisible_State && !this._blnListeAlertesSuspended && !w_blngetLibelleAlerte)
                    {
                        // si la forme principale est minimisée
                        //   place la fenêtre de liste d'alertes avant la forme principale.
                        this._frmListeAlertes.MySetWindowPos(0, 1, 0, 0, 0, 0, 0x4093u); //to get it up
                    }
                }
                catch (Exception ex)
                {
                    // Errors in the custom handling are shown to the user, and the message is
                    // still passed to base.WndProc below.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }

                base.WndProc(ref m);
            }
        }
        #endregion

        #region Windows Application Detection
        /// <summary>
        ///  permet de verifier si un handle est propre à une des fenêtres de l'application 
        /// </summary>
        /// <param name="p_Hwd"></param>
        private bool HandleInApplicationForms(IntPtr p_Hwd)
        {
            // Any exception during the scan is swallowed, and the method then answers false.
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    // Progress forms are compared by the handle that getHandle returns, not by
                    // their Form.Handle. A zero value from getHandle never matches.
                    if (frm.GetType() == typeof(frmProgression))
                    {
                        var intHandleFrmProgress = ((frmProgression)frm).getHandle();

                        if (intHandleFrmProgress != (IntPtr)0)
                        {
                            if (intHandleFrmProgress == p_Hwd)
                                return true;
                        }
                    }
                    else if (((IntPtr)frm.Handle).ToInt32() != 0)
                    {
                        if (frm.Handle == p_Hwd)
                            return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }
        #endregion

        #region Gestion des événements Windows
        private void f_init_Management()
        {
            // These two subscriptions are made on every platform. The WMI watcher below is added
            // only on Windows NT.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += this.UserPreferenceChanged;
            Microsoft.Win32.SystemEvents.PowerModeChanged += this.SystemEvents_PowerModeChanged;

            // WMI (the power events' watcher) is Windows': elsewhere, power events are not followed.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            // Listens for Win32_PowerManagementEvent instances. eventWatcher_EventArrived reads
            // their EventType property.
            _eventWatcher = new ManagementEventWatcher();
            var query = new WqlEventQuery("Win32_PowerManagementEvent");

            _eventWatcher.Query = query;
            _eventWatcher.EventArrived += this.eventWatcher_EventArrived;

            try
            {
                _eventWatcher.Start();
            }
            catch
            {
                // When Start fails, only the handler is detached. _eventWatcher stays assigned, so
                // f_remove_Managment still stops and disposes it later.
                _eventWatcher.EventArrived -= this.eventWatcher_EventArrived;
            }
        }

        private void f_remove_Managment()
        {
            try
            {
                // Both SystemEvents handlers are detached before the watcher is handled, because
                // static SystemEvents would otherwise keep referencing this form.
                Microsoft.Win32.SystemEvents.PowerModeChanged -= this.SystemEvents_PowerModeChanged;
                Microsoft.Win32.SystemEvents.UserPreferenceChanged -= this.UserPreferenceChanged;

                if (_eventWatcher is not null)
                {
                    // The order is stop, detach, dispose, then clear the field, so a second call
                    // finds null and skips this block.
                    _eventWatcher.Stop();
                    _eventWatcher.EventArrived -= this.eventWatcher_EventArrived;
                    _eventWatcher.Dispose();
                    _eventWatcher = null;
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in teardown is written to the journal with its stack trace
                // instead of being rethrown.
                this._oBag.AjouterJournalEtTrace(ex.StackTrace, eCodeTrace.Erreur);
            }
        }

        private void UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
        }

        private void eventWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // EventType is read as an integer. Only 4 and 7 change anything, and the value is
            // ignored while _claTraitement is null.
            int shtPowerUsage = Convert.ToInt32(e.NewEvent.Properties["EventType"].Value);

            if (this._claTraitement is not null)
                switch (shtPowerUsage)
                {
                    case 4: // Suspend
                        {
                            this._claTraitement.Systeme_Suspendu = true;
                            break;
                        }

                    case 7: // Resume
                        {
                            this._claTraitement.Systeme_Suspendu = false;
                            break;
                        }
                }
        }

        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// Both fields start at -1, which is kept distinct from every valid index.
        /// </summary>
        private short _shtSourceFiltreSpeciale = -1;
        private string _MDIType_Actif = "";

        // Variables d'étât entre Xgantt
        private ArrayList _tab_cbo_Xgantt_Affichage = new ArrayList(); // utilisée pour comparaison dernier affichage actif

        private ArrayList _tab_cbo_Xgantt_Parcourir = new ArrayList(); // utilisée pour comparaison dernier affichage actif

        // ListeTaches filtrées correspondant à la recherche courante
        private SortedSet<claItemEvidence> _ListeTaches_RechercheCourante = new SortedSet<claItemEvidence>();

        // ListeTaches remontées à l"issue du dernier import GPF
        private SortedSet<claItemEvidence> _ListeTaches_DernierImport = new SortedSet<claItemEvidence>();

        /// <summary>
        /// Each main-form instance creates its own frmProcessus when the object is constructed.
        /// </summary>
        private frmProcessus _frmProcessus = new frmProcessus();
        private string _strAncienMessageStatut = string.Empty;

        // Gestion des messages
        private ToolTip _ToolTipMessage = new ToolTip();

        private int w_frmListAlerte_Pos = -1;

        // Variable pour associer export à la liste client
        private string _strNomListeExport = string.Empty;

        // zone de notification
        private string _blnStatutNotificationCourant = string.Empty;

        /// <summary>
        /// Holds status strings for the notification area, and starts empty.
        /// </summary>
        private List<string> _lstStatusNofication = new List<string>();

        #endregion

        /// <summary>
        /// Wrapper pour libellés spécifiques à l'affichage des alertes
        /// </summary>
        private Dictionary<string, TexteAlerte> w_listTrad = new Dictionary<string, TexteAlerte>();

        public frmMain(claBag p_oBag)
        {
            // The delegates are created first, before anything in the constructor that might raise
            // events targeting them.
            _dAffiche = new dAffiche(f_Affiche_Notification);
            _dStatut = new dStatut(SetStatut);
            _dMiseEnEvidence = new dStatut(evt => Affiche_MiseEnEvidence(eMiseEnEvidence.Actualiser));
            _dAjouteNotification = new dAjouteNoficiation(Ajoute_Notification);
            _dStatutPlanning = new dToolTip(Affiche_StatutPlanning);
            _dDesactiveEvidenceFiltrage = new dDesactiveEvidenceFiltrage(DesactiveEvidenceFiltrage);
            _dVLSFermerPlanning = new dAffiche(evt_VLS_Fermer_Planning);


            // The bag must be set before the trace calls below, because they go through _oBag. The
            // setter also caches the bag's Local object.
            this.Bag = p_oBag;

            if (claGlobalInfo.ModeTrace)
            {
                this._oBag.Trace.AjouterInfo("Debut de chargement des controles du fomulaires");
            }

            // DefInstance points at this form before InitializeComponent runs, so code reached
            // during control creation already sees it.
            s_DefInstance = this;
            InitializeComponent();

            if (claGlobalInfo.ModeTrace)
            {
                this._oBag.Trace.AjouterInfo("Fin de chargement des controles du fomulaires");
            }

            if (claGlobalInfo.ModeTrace)
            {
                this._oBag.Trace.AjouterInfo("Debut d'initialisation du ruban");
            }

            this.InitialiseRibbon();

            if (claGlobalInfo.ModeTrace)
            {
                this._oBag.Trace.AjouterInfo("Fin d'initialisation du ruban");
            }

            this._strNomListeRechercheCourante = string.Empty;

            // suivi des changement d'affichage(maximize, minimize)
            this._lastWindowsState = FormWindowState.Maximized;

            // Gestion des evenements de mise en réssources issus de power manager
            this.f_init_Management();

            // register Window to monitor non application window (a Windows shell hook: elsewhere, no hook)
            try
            {
                // Reading this.Handle here forces the window handle to exist. Only a missing DLL
                // or entry point is ignored; any other exception propagates out of the
                // constructor.
                RegisterShellHookWindow(this.Handle);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
            }

            // gestion du positionnement du localisateur
            this._dteCouranteLocalisateur = null;

            // Pour gestion de la largeur du menu outils
            this.ribMain.ItemImageToTextSpacing = 11;

            // Pour gestion sous_détail sous contrôle
            this.rbtAccueil_Sous_Diagramme.MaxSizeMode = RibbonElementSizeMode.Compact;

            // variable contenant la proposition centralisée pour les mouvements verticaux des taches sur les diag barres et les listes de taches
            this._blnChangePlanificationDeplacement = null;
            this._windowsStatistiques = new List<IStatistiques>();
        }

        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // Resume clears and Suspend sets the shared suspension flag. Other power modes, and a
            // null _claTraitement, change nothing.
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Resume:
                    {
                        if (this._claTraitement is not null)
                            this._claTraitement.Systeme_Suspendu = false;

                        break;
                    }

                case Microsoft.Win32.PowerModes.Suspend:
                    {
                        if (this._claTraitement is not null)
                            this._claTraitement.Systeme_Suspendu = true;

                        break;
                    }
            }
        }

        /// <summary>
        /// Premier chargement de l'interface graphique
        /// </summary>
        private void InitialiseRibbon()
        {

        }

        /// <summary>
        /// The order matters: controls are grouped before they are localised, and configuration
        /// runs last because it lays out the form and fills the status bar from localised state.
        /// Always returns true.
        /// </summary>
        public bool Formulaire_Initialiser()
        {
            // grouper les controles par tabPage
            this.Formulaire_Grouper_Controles();

            // localisation des controles
            this.Formulaire_Localiser();

            // configurer l'appli
            this.Formulaire_Configurer();

            return true;
        }

        public bool Formulaire_Configurer()
        {
            // Display defaults come first: no full screen, with the standard bar, filter bar and
            // status bar shown.
            this.Action_Afficher_PleinEcran(false);
            this.Action_Afficher_Barre_Standard(true);
            this.Action_Afficher_Barre_Filtres(true);
            this.Action_Afficher_Barre_Etat(true);
            this.Formulaire_Mettre_A_Jour_Titre();

            // gestion de l'affichage de la forme en fonction de la licence et des paramètres applicatifs
            this.Formulaire_Agencer();

            // Evénemnt demande de mise à jour
            this._oBag.Licence.Evt_Rechercher_MAJ += this.Action_Rechercher_Mise_A_Jour;

            // Recherche des MAJ
            this._oBag.Licence.RechercheMAJActivee = true;
            // The setting is unboxed directly to bool. When it is true, the update check iv()
            // starts on a task stored in _trhMAJ and the constructor does not wait for it.
            if ((bool)this.Bag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.BoolGlobalMajAuto))
            {
                this._trhMAJ = System.Threading.Tasks.Task.Factory.StartNew(() => iv());
            }

            // forcer l'affichage des messages dans la barre de status par défaut.
            this.Menu_Ruban_Agencer_btn_Statut_Journal(1);

            //  icone de la zone de notification
            System.Drawing.Bitmap myIcon = DirectPlanning.WinLayer.My.Resources.Images.notification_dp2;

            // The notification icon is built from the bitmap resource via CreateIcon, which
            // receives the bitmap by reference.
            this.nti_DirectPlanning.Icon = CreateIcon(ref myIcon);
            this.nti_DirectPlanning.Text = "DirectPlanning 4";

            return true;
        }

        private void Formulaire_Mettre_A_Jour_Titre()
        {
            this.Text = "DirectPlanning 4";
        }

        public void Formulaire_Mettre_A_Jour_Date_Barre_Status(DateTime p_Date)
        {
            // Concatenates the week label, the week number from DateTimeTools.GetWeekOfYear, a
            // dash, then the abbreviated day name, the short date and the short time, each
            // formatted through _oLocal.
            this.tss_Message.Text = this._oBag.GlobalInfo.Text_S_Semaine + DateTimeTools.GetWeekOfYear(p_Date) + " - " + this._oLocal.Format(p_Date, "ddd") + " " + this._oLocal.Format(p_Date, "d") + " " + this._oLocal.Format(p_Date, "t");
        }

        public void Formulaire_Mettre_A_Jour_Infos_Barre_Status()
        {
            // All status fields are cleared first, so with no planning open they stay empty apart
            // from the indicators and the version.
            this.tss_Base.Text = "";
            this.tss_Utilisateur.Text = "";
            this.tss_Mode.Text = "";
            this.tss_Indicateurs.Text = "";
            this.tss_Affichage.Text = "";
            this.tss_Version.Text = string.Empty;
            if (this._oPlanning is not null)
            {
                // Only the part of the host name before the first backslash is shown. For example,
                // a host name with an instance suffix after a backslash displays as the server
                // part alone.
                this.tss_Base.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#2099", "Planning : %1 sur %2", this._oPlanning.FileInfo.FilePath, this._oPlanning.FileInfo.HostName.Split('\\')[0]);
                this.tss_Utilisateur.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1817", "Utilisateur") + " : " + this._oPlanning.Utilisateur_Courant.Prenom + " " + this._oPlanning.Utilisateur_Courant.Nom + " (" + this._oPlanning.Utilisateur_Courant.Login + ")";
                switch (this._oPlanning.ModeSaisie)
                {
                    // Consultation
                    case eModeSaisie.Consultation:
                        {
                            // Consultation mode has two labels: Planning_Restreint picks the
                            // restricted-modification text, otherwise the plain consultation text
                            // is used.
                            if (this.Planning_Restreint)
                            {
                                this.tss_Mode.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1831", "Accès en modification restreinte");
                            }
                            else
                            {
                                this.tss_Mode.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1830", "Accès en consultation");
                            }

                            break;
                        }

                    case eModeSaisie.Modification:
                    case eModeSaisie.Planification:
                        {
                            this.tss_Mode.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#1832", "Accès en modification");
                            break;
                        }
                }

                // The view label needs the Gantt child, its status and an active view all to be
                // present.
                if (this._frmGantt is not null && this._frmGantt.FormStatus is not null && this._frmGantt.FormStatus.AffichageActif is not null)
                {
                    this.tss_Affichage.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#2945", "Vue : ") + this._frmGantt.FormStatus.AffichageActif.Enregistrement.LIB_MODE_AFFICHAGE;
                }
            }
            // Le statut « Votre mode d'accès » montre le mode de la barre d'état.
            this.rtxt_Statut_Acces.TextBoxText = this.tss_Mode.Text;

            // Si flag trace activé sur show journal, sinon suppression du texte dans label
            if (claGlobalInfo.ModeTrace || this._blnActiveFonctionCachee_lvl2)
            {
                this.tss_Indicateurs.Text = "[";
                if (claGlobalInfo.ModeTrace)
                {
                    this.tss_Indicateurs.Text += " TRACE ";
                }

                if (this._blnActiveFonctionCachee_lvl2)
                {
                    this.tss_Indicateurs.Text += " MAINTENANCE ";
                }

                this.tss_Indicateurs.Text += "]";
            }

            // The time-calculation text is appended after any bracket block. It shows the last
            // calculation when one is recorded, otherwise a generic "active" label.
            if (claGlobalInfo.ModeCalculTemps)
            {
                if (string.IsNullOrWhiteSpace(claGlobalInfo.DernierCalcul))
                {
                    this.tss_Indicateurs.Text += this._oBag.Local.GetText(Asy.Id_Res, "_#3776", "Calcul des temps actif");
                }
                else
                {
                    this.tss_Indicateurs.Text += claGlobalInfo.DernierCalcul;
                }
            }

            // The version is Major.Minor, then the Revision resource string, then Build, taken
            // from the executing assembly.
            this.tss_Version.Text = $"Version : {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major}.{System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor}.{DirectPlanning.WinLayer.My.Resources.Resources.Revision}.{System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build}";
            // The indicator label is visible only when at least one of trace, time calculation or
            // maintenance is on.
            this.tss_Indicateurs.Visible = claGlobalInfo.ModeTrace | claGlobalInfo.ModeCalculTemps | this._blnActiveFonctionCachee_lvl2;
        }

        private void Formulaire_Localiser()
        {
            this.ribMain.Localiser();
            this.tsm_nofication_Detail.Text = this._oBag.Local.GetText(Asy.Id_Res, "_#3405", "Afficher la fenetre de notification Direct Planning");

            // Zoom
            this.rbtAccueil_Zoom.LimitErrorText = this._oBag.Local.GetText(Asy.Id_Res, "_#3918", "La valeur doit être supérieure à %1%2 est inférieure à %3%2", this.rbtAccueil_Zoom.Min_Value.ToString(), this.rbtAccueil_Zoom.TextBoxUnit, this.rbtAccueil_Zoom.Max_Value.ToString());
        }

        private void Formulaire_Grouper_Controles()
        {

        }

        /// <summary>
        /// Configurer la forme
        /// </summary>
        private void Formulaire_Agencer()
        {
            // The menu is configured and loaded before the status bar is refreshed, and the combo
            // boxes are initialised last.
            this.Configuration_Menu();
            this.Configuration_Menu_Charger();
            this.Formulaire_Mettre_A_Jour_Infos_Barre_Status();
            this.Configuration_Menu_Initialise_ComboBox();

            // With no open planning, the home tab is selected.
            if (!this.Planning_Ouvert)
                this.ribMain.ActiveTab = this.rtb_Accueil;
        }

        public void Formulaire_Geler_Application(bool p_Bln_Gel = true, bool p_Bln_ForceVerifInteraction = true)
        {
            // A planning marked Termine is switched to En_cours during the freeze or unfreeze. At
            // the end of the method, any En_cours status becomes Termine, including one that was
            // already En_cours on entry.
            if (this._oPlanning is not null && this._oPlanning.Statut == eStatutPlanning.Termine)
            {
                this._oPlanning.Statut = eStatutPlanning.En_cours;
            }

            try
            {
                if (p_Bln_Gel)
                {
                    // The freeze flag is set before anything is disabled, so Application_Gelee
                    // already reads true while the Gantt child and the alert list are being
                    // suspended.
                    this._Application_Gelee = true;
                    if (this._frmGantt is not null)
                        this._frmGantt.Formulaire_Geler_Application(true);

                    this.ribMain.SuspendLayout();
                    this.ribMain.Enabled = false;
                    this.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;
                    if (this.frmListeAlerte is not null)
                        this.frmListeAlerte.Suspend_Formulaire(true);
                }
                else
                {
                    // Unfreezing runs roughly in reverse order. The ribbon is re-enabled first,
                    // and the flag is cleared only after the form's layout has resumed.
                    this.ribMain.Enabled = true;
                    this.ribMain.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    if (this.frmListeAlerte is not null)
                        this.frmListeAlerte.Suspend_Formulaire(false);
                    if (this._frmGantt is not null)
                        this._frmGantt.Formulaire_Geler_Application(false);

                    this.ResumeLayout(true);
                    this._Application_Gelee = false;
                }
            }
            catch
            {
            }

            if (this._oPlanning is not null && this._oPlanning.Statut == eStatutPlanning.En_cours)
            {
                this._oPlanning.Statut = eStatutPlanning.Termine;
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true marks every Alt combination as handled, so the base class does not
            // process it as a dialog or menu key.
            if ((keyData & Keys.Alt) == Keys.Alt)
            {
                // Ignore les combinaisons de touches utilisant Alt.
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            // Repaints the whole form each time it is activated.
            this.Refresh();
        }

        public new int Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                base.Width = value;
            }
        }

        /// <summary>
        /// Unlike WindowState, this property assigns base.WindowState synchronously on the calling
        /// thread.
        /// </summary>
        public new FormWindowState WindowSate
        {
            get
            {
                return base.WindowState;
            }

            set
            {
                base.WindowState = value;
            }
        }

        public bool Resizable
        {
            get
            {
                return this._blnresize;
            }
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            // detecte si le resize est justifié par une minimization de fenêtre.
            if (this._lastWindowsState == FormWindowState.Minimized & this.WindowState == FormWindowState.Normal & this._frmListeAlertes is not null && this._frmListeAlertes.Visible)
            {
                this._lastWindowsState = FormWindowState.Maximized;
            }
            else if (this.WindowState == FormWindowState.Minimized)
            {
                this._lastWindowsState = this.WindowState;
            }

            // f_Resize runs after every Resize event, whichever state branch was taken.
            this.f_Resize();
        }

        private void frmMain_ResizeEnd(object sender, EventArgs e)
        {
            this.f_Resize();
        }

        public void Resize_FromAlerte(int p_intCause = 0)
        {
            // The cause code, 0 by default, is passed unchanged to f_Invoke_Resize_FromAlerte
            // through SafeInvokeMin.
            this.SafeInvokeMin(() => f_Invoke_Resize_FromAlerte(p_intCause));
        }
        #endregion
    }
}
