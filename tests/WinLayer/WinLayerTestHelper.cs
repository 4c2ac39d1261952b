using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Tests.Controls;

namespace Tests.WinLayer
{
    /// <summary>Planning en mémoire pour les écrans, clic sur un bouton, messages fermés et relevés.</summary>
    internal static class WinLayerTestHelper
    {
        public static ClaAppPlanning Planning()
        {
            return new ClaAppPlanning(new claBag(), false);
        }

        public static void Cliquer(Control p_Bouton)
        {
            ControlTestHelper.Raise(p_Bouton, "OnClick", EventArgs.Empty);
        }

        /// <summary>Lance p_Action ; chaque boîte de message qu'elle ouvre est fermée, et son titre rendu.</summary>
        public static List<string> Messages(Action p_Action)
        {
            var w_lstTextes = new List<string>();
            var w_Avant = Application.OpenForms.Cast<Form>().ToList();
            using (var w_Timer = new Timer { Interval = 50 })
            {
                w_Timer.Tick += (s, e) =>
                {
                    foreach (Form w_Boite in Application.OpenForms.Cast<Form>().Where(f => !w_Avant.Contains(f) && f.Modal).ToList())
                    {
                        w_lstTextes.Add(w_Boite.Text);
                        w_Boite.Close();
                    }
                };
                w_Timer.Start();
                p_Action();
            }
            return w_lstTextes;
        }
    }
}
