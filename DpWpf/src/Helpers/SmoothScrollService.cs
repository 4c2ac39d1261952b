/*
 * Animates a ScrollViewer's horizontal or vertical offset towards a target in small eased steps,
 * so scrolling slides instead of jumping. Starting an animation first cancels the one registered
 * for the same viewer, and each animation removes its entry when it ends. Offsets are applied
 * through the application dispatcher, while the loop waits between frames with Task.Delay. Dispose
 * cancels everything still registered and makes later calls return at once.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DpWpf.Helpers;

public class SmoothScrollService : ISmoothScrollService, IDisposable
{
    /// <summary>
    /// Keyed by viewer; holds the token source of the animation running for it, so another call can
    /// cancel it.
    /// </summary>
    private readonly ConcurrentDictionary<ScrollViewer, CancellationTokenSource> _activeAnimations = new();
    private readonly object _locker = new object();

    // Durées d'animation
    private const int ANIMATION_DURATION_MS = 100;
    private const int FRAME_RATE = 60;             // 60 FPS cible

    // Seuils pour éviter les animations inutiles
    private const double MIN_OFFSET_DIFFERENCE = 20; // Pixels minimum

    /// <summary>
    /// Once true, SmoothScrollToAsync returns without doing anything.
    /// </summary>
    private bool _disposed;

    public async Task SmoothScrollToAsync(ScrollViewer scrollViewer,
        double targetOffset,
        bool isHorizontal = true,
        int durationMs = ANIMATION_DURATION_MS)
    {
        if (_disposed || scrollViewer == null)
            return;

        // Annuler l'animation précédente pour ce scroll viewer
        CancelAnimation(scrollViewer);

        // Créer un nouveau token d'annulation
        var cancellationTokenSource = new CancellationTokenSource();
        // Registered before the first await, so a later call for the same viewer can find and
        // cancel this animation.
        _activeAnimations.TryAdd(scrollViewer, cancellationTokenSource);

        try
        {
            // The start point is read once; every frame is computed from it, not from the viewer's
            // live offset.
            var currentOffset = isHorizontal ? scrollViewer.HorizontalOffset : scrollViewer.VerticalOffset;
            // Under 20 pixels the method returns without moving the viewer at all, so a target 15
            // px away leaves the offset unchanged.
            var distance = targetOffset - currentOffset;

            // Pas d'animation si la différence est trop petite
            if (Math.Abs(distance) < MIN_OFFSET_DIFFERENCE)
                return;

            // Integer arithmetic: the default 100 ms at 60 FPS gives 6000 / 1000 = 6 frames.
            // Durations under 17 ms give 0 frames and go straight to the final jump.
            var frames = durationMs * FRAME_RATE / 1000;
            var frameDelay = Math.Max(1, 1000 / FRAME_RATE); // 16ms par frame à 60fps

            for (int frame = 0; frame < frames && !cancellationTokenSource.Token.IsCancellationRequested; frame++)
            {
                // Calcul d'easing avec Cubic
                var progress = EaseInOutCubic((double)frame / frames);
                // Progress stays below 1 inside the loop. With 6 frames, frame 0 leaves the offset
                // in place and frame 3 has t = 0.5, which eases to half the distance.
                var newOffset = currentOffset + (distance * progress);

                // Awaiting the dispatcher call means each frame's scroll is queued at Render
                // priority and carried out before the delay starts.
                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    if (isHorizontal)
                        scrollViewer.ScrollToHorizontalOffset(newOffset);
                    else
                        scrollViewer.ScrollToVerticalOffset(newOffset);
                }, DispatcherPriority.Render);

                // Attendre le prochain frame
                if (!cancellationTokenSource.Token.IsCancellationRequested)
                    await Task.Delay(frameDelay, cancellationTokenSource.Token);
            }

            // S'assurer d'atteindre exactement la position cible
            if (!cancellationTokenSource.Token.IsCancellationRequested)
            {
                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    if (isHorizontal)
                        scrollViewer.ScrollToHorizontalOffset(targetOffset);
                    else
                        scrollViewer.ScrollToVerticalOffset(targetOffset);
                }, DispatcherPriority.Render);
            }
        }
        catch (OperationCanceledException)
        {
            // A cancellation during Task.Delay throws TaskCanceledException, a subclass of
            // OperationCanceledException, and ends the animation here.
            Console.WriteLine("Scroll cancelled");
            // Animation annulée - normal
        }
        catch (Exception ex)
        {
            // Any other failure is written to the console and not rethrown, so a caller awaiting
            // the task never sees it.
            Console.WriteLine(ex);
        }
        finally
        {
            // Runs on every exit path, including the short-distance return.
            _activeAnimations.TryRemove(scrollViewer, out _);
            cancellationTokenSource.Dispose();
        }
    }

    /// <summary>
    /// Fonction d'easing cubique (entrée et sortie)
    /// </summary>
    private static double EaseInOutCubic(double t)
    {
        // For t in [0, 1), the lower half grows as 4t³ for a slow start and the upper half mirrors
        // it to slow down near 1. For example, t = 0.25 gives 0.0625 and t = 0.75 gives 0.9375.
        return t < 0.5 ? 4 * t * t * t : 1 - Math.Pow(-2 * t + 2, 3) / 2;
    }

    /// <summary>
    /// Annule toutes les animations en cours
    /// </summary>
    public void CancelAllAnimations()
    {
        // The lock only orders concurrent calls to this method; CancelAnimation and the animation
        // loop don't take it.
        lock (_locker)
        {
            foreach (var kvp in _activeAnimations)
            {
                kvp.Value.Cancel();
                kvp.Value.Dispose();
            }
            _activeAnimations.Clear();
        }
        foreach (var kvp in _activeAnimations)
        {
            kvp.Value.Cancel();
        }
        _activeAnimations.Clear();
    }

    /// <summary>
    /// Annule l'animation en cours pour un ScrollViewer spécifique
    /// </summary>
    public void CancelAnimation(ScrollViewer scrollViewer)
    {
        // Removing first means only one caller of this method gets the source to cancel and
        // dispose, even if two cancel the same viewer at once.
        if (_activeAnimations.TryRemove(scrollViewer, out var cts))
        {
            cts.Cancel();
            cts.Dispose();
        }
    }

    /// <summary>
    /// Libère les ressources
    /// </summary>
    public void Dispose()
    {
        if (!_disposed)
        {
            // Set before cancelling, so new SmoothScrollToAsync calls return immediately and a
            // second Dispose does nothing.
            _disposed = true;
            CancelAllAnimations();
        }
    }
}
