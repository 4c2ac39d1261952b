/*
 * Oui runs an action that opens modal dialogs and answers Yes to each new one, using a Windows
 * Forms timer that keeps ticking while the dialogs' own message loops run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests.Config
{
    internal static class ConfigTestHelper
    {
        /// <summary>Lance p_Action en répondant Oui à chaque fenêtre modale qu'elle ouvre ; rend leurs titres.</summary>
        public static List<string> Oui(Action p_Action)
        {
            var w_lstTitres = new List<string>();
            // Snapshot of the forms already open, so only windows opened by p_Action are answered.
            var w_Avant = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer ticks on the UI thread through the message loop, so it still
            // fires while a modal dialog's loop is running inside p_Action.
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    // ToList copies the selection before any dialog closes and changes OpenForms.
                    foreach (Form w_Boite in Application.OpenForms.Cast<Form>().Where(f => !w_Avant.Contains(f) && f.Modal).ToList())
                    {
                        w_lstTitres.Add(w_Boite.Text);
                        // Setting DialogResult on a modal form closes it with Yes, which lets
                        // p_Action continue.
                        w_Boite.DialogResult = DialogResult.Yes;
                    }
                };
                w_Timer.Start();
                // p_Action runs synchronously; once it returns, the using block disposes the timer
                // and no further dialogs are answered.
                p_Action();
            }
            return w_lstTitres;
        }
    }
}
