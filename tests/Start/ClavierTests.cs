using System;
using System.IO;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>Les touches de navigation de la fenêtre principale (KeyPreview : son KeyDown reçoit les touches de ses contrôles) déplacent la vue du Gantt.</summary>
    [Collection("WinForms")]
    public class ClavierTests : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-clavier-" + Guid.NewGuid().ToString("N"));

        public ClavierTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strDossier);
            Directory.CreateDirectory(_strDossier);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _strAncien);
            if (Directory.Exists(_strDossier))
                Directory.Delete(_strDossier, true);
        }

        [Fact]
        public void Home_End_alt_arrows_and_up_down_move_the_gantt_view()
        {
            frmMain w_frm = Tests.Gantt.GanttTestHelper.Ouvrir_Planning(_strDossier);
            try
            {
                var w_Gantt = (global::VelneTro.frmGanttXGantt)typeof(frmMain).GetField("_frmGantt", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(w_frm);
                void Touche(Keys p_Touche) => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(w_frm, new object[] { new KeyEventArgs(p_Touche) });
                (DateTime Debut, DateTime Fin) Vue()
                {
                    DateTime w_dteDebut = default, w_dteFin = default;
                    w_Gantt.Gantt.GetCurrentViewDates(ref w_dteDebut, ref w_dteFin);
                    return (w_dteDebut, w_dteFin);
                }
                DateTime Debut(long p_Id) => w_frm.Planning.dsTache.TACHE.FindByID_TACHE(p_Id).DATE_DEBUT_TACHE;
                bool Vue_Contient(DateTime p_dte) => Vue().Debut <= p_dte && p_dte <= Vue().Fin;

                // Le planning s'ouvre sur tout le planning : sa première tâche se voit.
                Assert.True(Vue_Contient(Debut(1)), Vue().ToString());

                // Fin montre la dernière tâche (la 4, à 14 h), Début la première (la 1, à 8 h), depuis la date du jour.
                w_frm.Action_Aller(eNavigationXgantt.AujourdHui);
                Assert.False(Vue_Contient(Debut(1)));
                Touche(Keys.End);
                var w_Fin = Vue();
                Assert.True(Vue_Contient(Debut(4)), w_Fin.ToString());
                w_frm.Action_Aller(eNavigationXgantt.AujourdHui);
                Touche(Keys.Home);
                Assert.True(Vue_Contient(Debut(1)), Vue().ToString());
                Assert.True(Vue().Debut < w_Fin.Debut, Vue() + " " + w_Fin);

                // Alt+Droite montre l'écran d'après (son début est l'ancienne fin), Alt+Gauche celui d'avant.
                foreach (Keys w_Touche in new[] { Keys.Right, Keys.Left })
                {
                    var w_Avant = Vue();
                    Touche(Keys.Alt | w_Touche);
                    TimeSpan w_Ecart = w_Touche == Keys.Right ? Vue().Debut - w_Avant.Fin : Vue().Fin - w_Avant.Debut;
                    Assert.True(Math.Abs(w_Ecart.TotalMinutes) < 5, w_Touche + " " + w_Ecart);
                }

                // Haut et Bas ramènent la vue sur la tâche sélectionnée.
                w_Gantt.Action_SelectionnerNoeud(3, false);
                foreach (Keys w_Touche in new[] { Keys.Up, Keys.Down })
                {
                    w_frm.Action_Aller(eNavigationXgantt.AujourdHui);
                    Touche(w_Touche);
                    Assert.True(Vue_Contient(Debut(3)), w_Touche + " " + Vue());
                }
            }
            finally
            {
                Tests.Gantt.GanttTestHelper.Fermer(w_frm);
            }
        }
    }
}
