// Stand-in for the outside component Winforms.Components.ApplicationIdle (the main window's watch on the
// user's inactivity): written from the program's callers (frmMain). Started, it looks at the
// application's keyboard and mouse messages: every TickInterval it checks whether no input came during
// WarnTime, and then raises Idle once; the next input raises Activity. Stop() ends the watch and raises
// Stopped.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Winforms.Components.ApplicationIdleData;

namespace Winforms.Components
{
    public class ApplicationIdle : Component, IMessageFilter
    {
        private const int WM_KEYFIRST = 0x100, WM_KEYLAST = 0x109, WM_MOUSEFIRST = 0x200, WM_MOUSELAST = 0x20E;
        private readonly Timer _Timer = new Timer();
        private DateTime _dteDerniereActivite = DateTime.Now;
        private bool _blnInactif;
        private bool _blnDemarre;

        public ApplicationIdle()
        {
            _Timer.Tick += (s, e) => f_Verifier();
        }

        /// <summary>Interval between two checks of the time passed since the last input.</summary>
        public TimeSpan TickInterval { get; set; } = TimeSpan.FromSeconds(1);

        /// <summary>Time without input after which the application is idle.</summary>
        public TimeSpan WarnTime { get; set; } = TimeSpan.FromMinutes(1);

        public WarnSettings WarnSetting { get; set; } = WarnSettings.WarnStatus;

        public event EventHandler Idle;
        public event EventHandler Stopped;
        public event EventHandler<ActivityEventArgs> Activity;

        public void Start()
        {
            if (_blnDemarre)
                return;
            _blnDemarre = true;
            _blnInactif = false;
            _dteDerniereActivite = DateTime.Now;
            Application.AddMessageFilter(this);
            _Timer.Interval = Math.Max(1, (int)TickInterval.TotalMilliseconds);
            _Timer.Start();
        }

        public void Stop()
        {
            if (!_blnDemarre)
                return;
            _blnDemarre = false;
            _Timer.Stop();
            Application.RemoveMessageFilter(this);
            Stopped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises Idle once when no input came during WarnTime.</summary>
        private void f_Verifier()
        {
            if (!_blnInactif && DateTime.Now - _dteDerniereActivite >= WarnTime)
            {
                _blnInactif = true;
                Idle?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Notes each keyboard or mouse message; the first after an idle time raises Activity. The message goes on.</summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if ((m.Msg >= WM_KEYFIRST && m.Msg <= WM_KEYLAST) || (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST))
            {
                _dteDerniereActivite = DateTime.Now;
                if (_blnInactif)
                {
                    _blnInactif = false;
                    Activity?.Invoke(this, new ActivityEventArgs(m.Msg));
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_blnDemarre)
                {
                    _Timer.Stop();
                    Application.RemoveMessageFilter(this);
                    _blnDemarre = false;
                }
                _Timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Winforms.Components.ApplicationIdleData
{
    /// <summary>How the component warns before idle time: by its status only.</summary>
    public enum WarnSettings
    {
        WarnStatus
    }

    /// <summary>The input message that ended an idle time.</summary>
    public class ActivityEventArgs : EventArgs
    {
        public ActivityEventArgs(int p_Message)
        {
            Message = p_Message;
        }

        public int Message { get; }
    }
}
