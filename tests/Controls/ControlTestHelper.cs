using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.Controls
{
    /// <summary>Raises a control's protected On* event methods, as Windows does for a key or a focus change.</summary>
    internal static class ControlTestHelper
    {
        public static void Raise(Control p_Control, string p_OnMethod, EventArgs p_Args)
        {
            MethodInfo m = typeof(Control).GetMethod(p_OnMethod, BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(p_Control, new object[] { p_Args });
        }

        /// <summary>True when the key is refused (swallowed) by the box.</summary>
        public static bool KeyRefused(Control p_Box, char p_Key)
        {
            var e = new KeyPressEventArgs(p_Key);
            Raise(p_Box, "OnKeyPress", e);
            return e.Handled;
        }

        public static void FrenchCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }
    }
}
