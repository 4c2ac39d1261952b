/*
 * Code-behind for a statistics window that drives scrolling of the current tab's content from the
 * keyboard and mouse wheel. Key and wheel handlers work out target offsets and pass them to async
 * commands that the constructor assigns to the view model. The command handlers find the current
 * tab's main horizontal ScrollViewer (horizontal bar Auto, vertical bar Hidden) or its main
 * vertical one (vertical bar Auto) and move it. Each tab is registered with a synchronized-scroll
 * service, either at once or when its content raises Loaded, so that its main scroller is grouped
 * with the tab's other ScrollViewers. A shared _isProcessing flag blocks re-entrant scroll
 * commands, and on close the window unregisters the current tab and disposes the view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DpWpf.Commands;
using DpWpf.Framework;
using DpWpf.Helpers;
using DpWpf.Interfaces;
using DpWpf.Services;
using DpWpf.ViewModels.BesoinsRessources;
using Microsoft.Extensions.DependencyInjection;
using Application = System.Windows.Application;

namespace DpWpf.Views
{
    /// <summary>
    /// Logique d'interaction pour GestionStatistique.xaml
    /// </summary>
public partial class GestionStatistique : BaseWindow<GestionStatistiqueBesoinsRessourcesViewModel>
    {
        /// <summary>
        /// Screen position of the parent window, passed in by the caller and read only by
        /// OpenInOtherScreen to place this window.
        /// </summary>
        private readonly System.Drawing.Point _parentLocation;
        private readonly ISynchronizedScrollService _synchronizedScrollService;
        private readonly SemaphoreSlim _scrollSemaphore = new(1, 1);
        /// <summary>
        /// Cancelled in OnClosing, together with the disposal of the semaphore above.
        /// </summary>
        private readonly CancellationTokenSource _scrollCancellation = new();
        private readonly Guid _windowGuid;
        /// <summary>
        /// Set while a horizontal, Home or End scroll runs. Every scroll command's CanExecute
        /// predicate reads it, and so does OnPreviewKeyUp, so a nested call that comes in during a
        /// scroll is dropped rather than queued.
        /// </summary>
        private bool _isProcessing;
        /// <summary>
        /// Stops OnPreviewKeyUp from handling a second key while it is still dispatching a command
        /// for the first.
        /// </summary>
        private bool _isKeyEventProcessing;

        /// <summary>
        /// Tabs whose scroll group was registered with the service. Only the presence of a key
        /// matters, since the value is always true, and it stops a tab from being registered twice.
        /// </summary>
        private readonly Dictionary<TabItem, bool> _registeredTabs = new();
        /// <summary>
        /// Loaded handlers still waiting for a tab's content to load, kept so that unregistering
        /// the tab can detach them before they fire.
        /// </summary>
        private readonly Dictionary<TabItem, RoutedEventHandler> _loadedHandlers = new();
        /// <summary>
        /// One cancellation source per debounce key, replaced on each call to
        /// ExecuteScrollWithDebounce.
        /// </summary>
        private readonly Dictionary<string, CancellationTokenSource> _scrollTokens = new();

        /// <summary>
        /// All lookups go through the view model's current tab, so they follow tab switches without
        /// keeping any state here.
        /// </summary>
        private TabItem _currentTabItem => ViewModel.CurrentTabItem;

        public GestionStatistique(GestionStatistiqueBesoinsRessourcesViewModel.Parameters parameters,
            System.Drawing.Point parentLocation)
            : base(parameters)
        {
            // Lets this WPF window receive keyboard input when it is shown modelessly from a
            // Windows Forms host.
            System.Windows.Forms.Integration.ElementHost.EnableModelessKeyboardInterop(this);
            _parentLocation = parentLocation;
            _synchronizedScrollService = _serviceProvider.GetService<ISynchronizedScrollService>();
            _windowGuid = Guid.NewGuid();

            // Initialisation synchrone des commandes
            ViewModel.HomeScrollReverseAsyncCommand = new ReverseAsyncCommand(ExecuteHomeScrollReverseAsyncCommand, () => !_isProcessing);
            ViewModel.EndScrollReverseAsyncCommand = new ReverseAsyncCommand(ExecuteEndScrollReverseAsyncCommand, () => !_isProcessing);
            ViewModel.ScrollHorizontalReverseAsyncCommand = new ReverseAsyncCommand<double>(ExecuteScrollHorizontalReverseAsyncCommand, _ => !_isProcessing);
            ViewModel.ScrollVerticallyReverseAsyncCommand = new ReverseAsyncCommand<double>(ExecuteScrollVerticallyReverseAsyncCommand, _ => !_isProcessing);
            // The register and unregister commands have no CanExecute predicate, so a scroll in
            // progress never blocks tab registration.
            ViewModel.RegisterScrollsReverseAsyncCommand = new ReverseAsyncCommand<TabItem>(ExecuteRegisterScrollsReverseAsyncCommand);
            ViewModel.UnregisterScrollsReverseAsyncCommand = new ReverseAsyncCommand<TabItem>(ExecuteUnregisterScrollsReverseAsyncCommand);

            InitializeComponent();
        }
        
        /// <summary>
        /// Returns at once if another scroll holds _isProcessing. Otherwise it clamps the requested
        /// offset to the range 0 to ScrollableWidth: with ScrollableWidth 400, an offset of 450
        /// becomes 400 and -20 becomes 0. Exceptions are swallowed, and the finally block always
        /// releases the flag.
        /// </summary>
        private Task ExecuteScrollHorizontalReverseAsyncCommand(double offset)
        {
            if (_isProcessing)
                return Task.CompletedTask;

            try
            {
                _isProcessing = true;

                var scrollViewer = GetMainHorizontalScrollViewer();
                if (scrollViewer == null)
                {
                    return Task.CompletedTask;
                }

                var newOffset = offset;

                var clampedOffset = Math.Max(0, Math.Min(newOffset, scrollViewer.ScrollableWidth));
                scrollViewer.ScrollToHorizontalOffset(clampedOffset);
            }
            catch (Exception)
            {
            }
            finally
            {
                _isProcessing = false;
            }

            return Task.CompletedTask;
        }

        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
            // The window is repositioned only when more than one monitor is present; with one
            // monitor it is simply centred and maximized.
            if (System.Windows.Forms.SystemInformation.MonitorCount > 1)
                OpenInOtherScreen();

            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowState = WindowState.Maximized;
        }

        #region Scroll synchronise

        /// <summary>
        /// Skips null tabs and tabs already in _registeredTabs. If registration fails now,
        /// typically because the content has no visual tree yet, it is retried once the content
        /// loads.
        /// </summary>
        private Task ExecuteRegisterScrollsReverseAsyncCommand(TabItem tabItem)
        {
            if (tabItem == null)
                return Task.CompletedTask;
            if (_registeredTabs.ContainsKey(tabItem))
                return Task.CompletedTask;
            if (TryRegisterScrollViewers(tabItem))
            {
                _registeredTabs[tabItem] = true;
                return Task.CompletedTask;
            }

            RegisterWhenContentLoaded(tabItem);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns without registering when Content is not a FrameworkElement. If the content is
        /// already loaded and registration still fails, no retry is scheduled.
        /// </summary>
        private void RegisterWhenContentLoaded(TabItem tabItem)
        {
            // Si le contenu n'est pas encore chargé, on attend l'événement Loaded
            if (tabItem.Content is not FrameworkElement content)
                return;
            if (content.IsLoaded)
            {
                if (TryRegisterScrollViewers(tabItem))
                    _registeredTabs[tabItem] = true;
                return;
            }

            RoutedEventHandler loadedHandler = null;
            // The handler is first declared as null so that the lambda can refer to itself and
            // detach on its first run. That makes registration a one-shot attempt on the first
            // Loaded event.
            loadedHandler = (sender, e) =>
            {
                content.Loaded -= loadedHandler;
                _loadedHandlers.Remove(tabItem);
                if (TryRegisterScrollViewers(tabItem))
                    _registeredTabs[tabItem] = true;
            };

            // Stored so that ExecuteUnregisterScrollsReverseAsyncCommand can detach the handler if
            // the tab is dropped before its content loads.
            _loadedHandlers[tabItem] = loadedHandler;
            content.Loaded += loadedHandler;
        }

        /// <summary>
        /// Walks the content's visual tree and requires at least one ScrollViewer whose horizontal
        /// bar is Auto and vertical bar is Hidden. The service receives that viewer together with
        /// the full list, which also contains it. Any exception, such as content that is not a
        /// FrameworkElement failing the cast, gives false.
        /// </summary>
        private bool TryRegisterScrollViewers(TabItem tabItem)
        {
            if (tabItem?.Content == null)
                return false;

            try
            {
                var scrollViewers = ((FrameworkElement)tabItem.Content).FindVisualChildren<ScrollViewer>().ToList();
                if (!scrollViewers.Any())
                    return false;

                // Chercher le scroll viewer principal (horizontal principal)
                var mainScrollViewer = scrollViewers.FirstOrDefault(sv =>
                    sv.HorizontalScrollBarVisibility == ScrollBarVisibility.Auto &&
                    sv.VerticalScrollBarVisibility ==
                    ScrollBarVisibility.Hidden);

                if (mainScrollViewer == null)
                    return false;

                _synchronizedScrollService.RegisterScrollGroup(tabItem, mainScrollViewer, scrollViewers);

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the tab's group from the service and from _registeredTabs. The pending Loaded
        /// handler is detached and forgotten only when the content is a FrameworkElement.
        /// </summary>
        private Task ExecuteUnregisterScrollsReverseAsyncCommand(TabItem tabItem)
        {
            if (tabItem == null)
                return Task.CompletedTask;


            // Désinscription du service de synchronisation
            _synchronizedScrollService?.UnregisterScrollGroupFromTabItem(tabItem);

            // Supprimer les entrées des dictionnaires
            _registeredTabs.Remove(tabItem);

            // Désabonner l'événement Loaded
            if (_loadedHandlers.TryGetValue(tabItem, out var handler))
            {
                if (tabItem.Content is FrameworkElement content)
                {
                    content.Loaded -= handler;
                    _loadedHandlers.Remove(tabItem);
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same visual-tree walk as the other lookups, but it returns every ScrollViewer of the
        /// current tab, or an empty sequence when the tab or its content is null.
        /// </summary>
        private IEnumerable<ScrollViewer> GetScrollViewersFromCurrentTab()
        {
            return _currentTabItem?.Content != null
                ? ((FrameworkElement)_currentTabItem.Content).FindVisualChildren<ScrollViewer>()
                : Enumerable.Empty<ScrollViewer>();
        }

        #endregion

        #region Scroll normal

        /// <summary>
        /// With Alt held, the wheel scrolls horizontally. A positive Delta (wheel rolled away)
        /// lowers the offset: with offset 300 and Delta 120 the target is 180. Without Alt, the raw
        /// Delta goes to the vertical command, which subtracts it. Marking the event handled keeps
        /// the ScrollViewers from also applying their own wheel scrolling.
        /// </summary>
        private void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Modifiers equals Alt only when Alt is the sole modifier. AltKeyIsPressed also
            // catches Alt combined with Ctrl or Shift.
            if (Keyboard.Modifiers == ModifierKeys.Alt
                || AltKeyIsPressed)
            {
                var scrollViewer = GetMainHorizontalScrollViewer();
                if (scrollViewer != null)
                {
                    // Convertir le delta en offset horizontal
                    var currentOffset = scrollViewer.HorizontalOffset;
                    var newOffset = currentOffset - e.Delta;

                    // Clampe la valeur entre 0 et ScrollableWidth
                    var clampedOffset = Math.Max(0, Math.Min(newOffset, scrollViewer.ScrollableWidth));

                    // Utiliser la commande pour propager la synchronisation
                    ViewModel?.ScrollHorizontalReverseAsyncCommand
                        .ExecuteAsync(clampedOffset);
                }
            }
            else
            {
                // Utiliser la commande pour le scroll vertical
                ViewModel?.ScrollVerticallyReverseAsyncCommand
                    .ExecuteAsync(e.Delta);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Same selection rule as TryRegisterScrollViewers (horizontal Auto, vertical Hidden),
        /// taking the first match, or null when the current tab has no content.
        /// </summary>
        private ScrollViewer GetMainHorizontalScrollViewer()
        {
            if (_currentTabItem?.Content == null)
                return null;
            return _currentTabItem
                .GetScrollViewersFromTabItem()
                .FirstOrDefault(x => x.HorizontalScrollBarVisibility == ScrollBarVisibility.Auto
                                      && x.VerticalScrollBarVisibility ==
                                      ScrollBarVisibility.Hidden);
        }

        /// <summary>
        /// Takes the first ScrollViewer in visual-tree order whose vertical bar is Auto. Any
        /// exception during the walk gives null.
        /// </summary>
        private ScrollViewer GetMainVerticalScrollViewer()
        {
            try
            {
                return _currentTabItem?.Content != null
                    ? ((FrameworkElement)_currentTabItem.Content).FindVisualChildren<ScrollViewer>()
                        .FirstOrDefault(x => x.VerticalScrollBarVisibility == ScrollBarVisibility.Auto)
                    : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A positive offset moves the content up: with VerticalOffset 500 and offset 120, the
        /// target is 380. This handler does not take _isProcessing, but its CanExecute predicate
        /// still checks the flag.
        /// </summary>
        private Task ExecuteScrollVerticallyReverseAsyncCommand(double offset)
        {
            var scrollViewer = GetMainVerticalScrollViewer();
            scrollViewer?.ScrollToVerticalOffset(scrollViewer.VerticalOffset - offset);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Alt+End jumps to the right end of the horizontal viewer. Without Alt, or when no
        /// horizontal viewer exists, it falls through to the bottom of the vertical viewer.
        /// </summary>
        private Task ExecuteEndScrollReverseAsyncCommand()
        {
            if (_isProcessing)
                return Task.CompletedTask;

            _isProcessing = true;

            try
            {
                var horizontalScrollViewer = GetMainHorizontalScrollViewer();
                var verticalScrollViewer = GetMainVerticalScrollViewer();

                if (AltKeyIsPressed && horizontalScrollViewer != null) // Alt + End = fin horizontale
                {
                    horizontalScrollViewer.ScrollToRightEnd();
                    return Task.CompletedTask;
                }

                if (verticalScrollViewer == null) // End = fin verticale
                    return Task.CompletedTask;
                verticalScrollViewer.ScrollToEnd();
            }
            finally
            {
                _isProcessing = false;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Mirror of the End command: Alt+Home goes to the left edge, and plain Home (or Alt with
        /// no horizontal viewer) goes to the top.
        /// </summary>
        private Task ExecuteHomeScrollReverseAsyncCommand()
        {
            if (_isProcessing)
                return Task.CompletedTask;

            _isProcessing = true;

            try
            {
                var horizontalScrollViewer = GetMainHorizontalScrollViewer();
                var verticalScrollViewer = GetMainVerticalScrollViewer();

                if (AltKeyIsPressed && horizontalScrollViewer != null) // Alt + Home = début horizontal
                {
                    horizontalScrollViewer.ScrollToLeftEnd();
                    return Task.CompletedTask;
                }

                if (verticalScrollViewer == null) // Home = début vertical
                    return Task.CompletedTask;
                verticalScrollViewer.ScrollToHome();
            }
            finally
            {
                _isProcessing = false;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// The virtual screen spans all monitors, so the parent's position is mirrored across it.
        /// With a virtual width of 3840, a parent X of 100 and a Width of 1200, Left becomes 2540.
        /// </summary>
        private void OpenInOtherScreen()
        {
            var monitorWidth = System.Windows.Forms.SystemInformation.VirtualScreen.Width;
            var monitorHeight = System.Windows.Forms.SystemInformation.VirtualScreen.Height;
            Left = monitorWidth - _parentLocation.X - Width;
            Top = monitorHeight - _parentLocation.Y - Height;
        }

        #endregion

        #region vcolumn

        /// <summary>
        /// Reads the live state of both physical Alt keys, so it does not depend on the event that
        /// triggered the check.
        /// </summary>
        private static bool AltKeyIsPressed =>
            Keyboard.IsKeyDown(Key.LeftAlt) ||
            Keyboard.IsKeyDown(Key.RightAlt);

        #endregion

        private void OnPreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Handled is set before the guard, so even keys dropped during processing never reach
            // other controls.
            e.Handled = true;
            if (_isKeyEventProcessing || _isProcessing)
                return;

            try
            {
                _isKeyEventProcessing = true;

                // A page step is three line steps. Horizontal steps use the system scroll-bar
                // width: if that is 17, an arrow key moves 17 and Alt+PageUp moves 51.
                const int pageMultiplier = 3;
                var scrollWidth = SystemParameters.ScrollWidth;
                var scrollViewer = GetMainHorizontalScrollViewer();
                // Without a main horizontal viewer, both the current offset and ScrollableWidth
                // fall back to 0, so every horizontal target becomes 0.
                var horizontalOffset = scrollViewer?.HorizontalOffset ?? 0;
                // While Alt is held, WPF reports the pressed key in SystemKey rather than Key, so
                // the key is read from there.
                var key = AltKeyIsPressed ? e.SystemKey : e.Key;
                switch (key)
                {
                    // Key.Prior and Key.PageUp share one enum value. The Alt guard sends
                    // Alt+PageUp here, while plain PageUp falls through to the vertical case
                    // further down; the same holds for Next and PageDown.
                    case Key.Prior when AltKeyIsPressed: // Alt + PageUp
                    {
                        var newOffset = Math.Max(0, horizontalOffset - (scrollWidth * pageMultiplier));
                        ViewModel.ScrollHorizontalReverseAsyncCommand.ExecuteAsync(newOffset)
                            .FireAndForgetSafeAsync();
                        break;
                    }
                    // Arrow keys scroll horizontally by one step whether or not Alt is held.
                    case Key.Left: // Flèche gauche
                    {
                        var newOffset = Math.Max(0, horizontalOffset - scrollWidth);
                        ViewModel.ScrollHorizontalReverseAsyncCommand.ExecuteAsync(newOffset)
                            .FireAndForgetSafeAsync();
                        break;
                    }
                    case Key.Next when AltKeyIsPressed: // Alt + PageDown
                    {
                        var newOffset =
                            Math.Min(scrollViewer?.ScrollableWidth ?? 0, horizontalOffset + (scrollWidth * pageMultiplier));
                        ViewModel.ScrollHorizontalReverseAsyncCommand.ExecuteAsync(newOffset)
                            .FireAndForgetSafeAsync();
                        break;
                    }
                    case Key.Right: // Flèche droite
                    {
                        var newOffset = Math.Min(scrollViewer?.ScrollableWidth ?? 0, horizontalOffset + scrollWidth);
                        ViewModel.ScrollHorizontalReverseAsyncCommand.ExecuteAsync(newOffset)
                            .FireAndForgetSafeAsync();
                        break;
                    }
                    // The vertical command subtracts its argument, so a positive ScrollHeight
                    // moves up and the negated value in the Down case moves down.
                    case Key.Up: // Flèche haut
                        ViewModel.ScrollVerticallyReverseAsyncCommand.ExecuteAsync(SystemParameters.ScrollHeight)
                            .FireAndForgetSafeAsync();
                        break;
                    case Key.Down: // Flèche bas
                        ViewModel.ScrollVerticallyReverseAsyncCommand.ExecuteAsync(-SystemParameters.ScrollHeight)
                            .FireAndForgetSafeAsync();
                        break;
                    case Key.PageUp: // Page up
                        ViewModel.ScrollVerticallyReverseAsyncCommand.ExecuteAsync(
                                SystemParameters.ScrollHeight * pageMultiplier)
                            .FireAndForgetSafeAsync();
                        break;
                    case Key.PageDown: // Page down
                        ViewModel.ScrollVerticallyReverseAsyncCommand.ExecuteAsync(
                                -SystemParameters.ScrollHeight * pageMultiplier)
                            .FireAndForgetSafeAsync();
                        break;
                    // Alt+Home and Alt+End are told apart inside the commands through
                    // AltKeyIsPressed, not here.
                    case Key.Home:
                        ViewModel?.HomeScrollReverseAsyncCommand.ExecuteAsync();
                        break;
                    case Key.End:
                        ViewModel?.EndScrollReverseAsyncCommand.ExecuteAsync();
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                _isKeyEventProcessing = false;
            }
        }

        /// <summary>
        /// Swallows navigation keys and Alt on key down, so the TabControl's own key handling does
        /// not act on them. The scrolling for these keys happens on key up in OnPreviewKeyUp.
        /// </summary>
        private void TabControlOnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = e.Key is Key.Left or Key.Right or Key.Up or Key.Down or Key.PageUp or Key.PageDown or Key.Home or Key.End or Key.LeftAlt or Key.RightAlt;
        }
        
        private void AccessKeyManager_OnAccessKeyPressed(object sender, AccessKeyPressedEventArgs e)
        {
            // Swallows access-key presses, so Alt-based mnemonics do not activate controls while
            // Alt is used for horizontal scrolling.
            e.Handled = true;
        }

        /// <summary>
        /// Exemple de méthode pour éviter les scrolls trop fréquents
        /// </summary>
        private async Task ExecuteScrollWithDebounce(string key, Func<Task> scrollAction)
        {
            // Annuler le scroll précédent pour cette clé
            if (_scrollTokens.TryGetValue(key, out var existingToken))
            {
                // Each new call for the same key cancels the previous one's wait. Only the last
                // call in a 50 ms burst runs its action.
                existingToken.Cancel();
            }

            var newToken = new CancellationTokenSource();
            _scrollTokens[key] = newToken;

            try
            {
                // Attendre un court délai pour permettre aux scrolls rapides de s'annuler
                await Task.Delay(50, newToken.Token);

                if (!newToken.Token.IsCancellationRequested)
                {
                    await scrollAction();
                }
            }
            catch (OperationCanceledException)
            {
                // Ignoré - scroll annulé
            }
            finally
            {
                // The key's entry is removed and its source disposed once the wait or the action
                // ends, whether it completed or was cancelled.
                _scrollTokens.Remove(key);
                newToken.Dispose();
            }
        }

        /// <summary>
        /// Cleanup runs only when closing goes ahead; if the base class or a Closing handler
        /// cancelled, nothing is released. Only the current tab is unregistered from the scroll
        /// service. Exceptions are written to the console so they never stop the window from
        /// closing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel)
            {
                return;
            }
            try
            {
                // Annuler tous les scrolls en cours
                _scrollCancellation.Cancel();
                _scrollSemaphore?.Dispose();

                // Désabonner les événements pour éviter les fuites
                _synchronizedScrollService?.UnregisterScrollGroupFromTabItem(_currentTabItem);


                // Nettoyer les handlers
                _loadedHandlers.Clear();
                _registeredTabs.Clear();

                ViewModel?.Dispose();
            }
            catch (Exception exception)
            {
                // Log mais ne pas empêcher la fermeture
                Console.WriteLine(exception);
            }
        }
    }
}
