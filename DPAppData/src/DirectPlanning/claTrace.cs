using System;
using System.Diagnostics;

namespace DirectPlanning
{
    /// <summary>
    /// Trace de mise au point (active quand claGlobalInfo.ModeTrace) : messages horodatés et
    /// chronomètre, écrits sur les écouteurs de System.Diagnostics.Trace.
    /// </summary>
    public class claTrace
    {
        private readonly Stopwatch _oChrono = new Stopwatch();
        private TimeSpan _tsDernier = TimeSpan.Zero;

        public void AjouterInfo(string p_strMessage)
        {
            Trace.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + p_strMessage);
        }

        public void StartChrono(string p_strMessage)
        {
            _tsDernier = TimeSpan.Zero;
            _oChrono.Restart();
            AjouterInfo("[chrono] " + p_strMessage);
        }

        /// <summary>Ecrit le temps écoulé depuis le départ et depuis la ligne de chrono précédente.</summary>
        public void AjouterChrono(string p_strMessage)
        {
            var w_tsEcoule = _oChrono.Elapsed;
            AjouterInfo(string.Format("[chrono {0:0.000} s, +{1:0.000} s] {2}", w_tsEcoule.TotalSeconds, (w_tsEcoule - _tsDernier).TotalSeconds, p_strMessage));
            _tsDernier = w_tsEcoule;
        }

        public void StopChrono(string p_strMessage)
        {
            AjouterChrono(p_strMessage);
            _oChrono.Stop();
        }

        public void ResetChrono()
        {
            _oChrono.Reset();
            _tsDernier = TimeSpan.Zero;
        }
    }
}
