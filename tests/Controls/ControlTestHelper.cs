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

        /// <summary>
        /// La touche p_Touche frappée sur le contrôle qui a le focus, comme la boucle de messages la passe : d'abord
        /// PreProcessControlMessage (touches de dialogue), puis, si elle n'y est pas traitée, WM_KEYDOWN et le WM_CHAR
        /// p_Caractere que TranslateMessage en tire. Sans p_blnPretraitee, comme Application.DoEvents de Mono la passe :
        /// WM_KEYDOWN et WM_CHAR seulement.
        /// </summary>
        public static void Touche(Control p_Control, Keys p_Touche, char p_Caractere, bool p_blnPretraitee = true)
        {
            Message m = Message.Create(p_Control.Handle, 0x100, (IntPtr)p_Touche, IntPtr.Zero);
            if (p_blnPretraitee && p_Control.PreProcessControlMessage(ref m) == PreProcessControlState.MessageProcessed)
                return;
            Envoyer(p_Control, m);
            Envoyer(p_Control, Message.Create(p_Control.Handle, 0x102, (IntPtr)p_Caractere, IntPtr.Zero));
        }

        /// <summary>Un clic gauche au point p_Point du contrôle (WM_LBUTTONDOWN puis WM_LBUTTONUP).</summary>
        public static void Clic(Control p_Control, System.Drawing.Point p_Point)
        {
            IntPtr w_Point = (IntPtr)((p_Point.Y << 16) | p_Point.X);
            Envoyer(p_Control, Message.Create(p_Control.Handle, 0x201, (IntPtr)1, w_Point));
            Envoyer(p_Control, Message.Create(p_Control.Handle, 0x202, IntPtr.Zero, w_Point));
        }

        private static void Envoyer(Control p_Control, Message p_Message)
        {
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p_Control, new object[] { p_Message });
        }

        public static void FrenchCulture()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }
    }
}
