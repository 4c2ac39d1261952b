using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// Les contrôles de fond du planning ouvert (claTraitement), lancés par la fenêtre principale : en mode
    /// maître, pour un administrateur, un répertoire d'import qui n'existe pas est signalé, une seule fois
    /// tant que le planning le garde noté. Une fenêtre est ouverte comme la fenêtre principale, qui
    /// reçoit les événements. (L'annonce d'un nouveau fichier d'import date la notification par le verrou
    /// du planning, qu'a seul un planning ouvert depuis une base.)
    /// </summary>
    public class TraitementTests
    {
        private static ClaAppPlanning Planning(string p_strRepertoire)
        {
            var w_oPlanning = new ClaAppPlanning(new claBag { LoginUser = "admin" }, false);
            var w_oUser = w_oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
            w_oUser.ID_USER = 1;
            w_oUser.LOGIN = "admin";
            w_oUser.NIVEAU_ACCES_PLANNING = 4;
            w_oUser.PRIVILEGES = 31L;
            w_oUser.FLAG_ACTIF = true;
            w_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(w_oUser);
            w_oPlanning.Initialisation_Memoire();
            w_oPlanning.ModeSaisie = eModeSaisie.Modification;
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise, true);
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport, p_strRepertoire);
            return w_oPlanning;
        }

        // Lance les contrôles et laisse passer les messages de la fenêtre jusqu'à p_Fin (5 s au plus).
        private static void Attendre(claTraitement p_oTraitement, Func<bool> p_Fin)
        {
            p_oTraitement.StartProcessusTraitement();
            var w_Chrono = Stopwatch.StartNew();
            while (!p_Fin() && w_Chrono.Elapsed < TimeSpan.FromSeconds(5))
                Application.DoEvents();
            p_oTraitement.StopProcessusTraitement();
        }

        [Fact]
        public void A_missing_import_folder_is_reported_once()
        {
            string w_strRepertoire = Path.Combine(Path.GetTempPath(), "dp-import-" + Guid.NewGuid().ToString("N"));
            using (var w_frmPrincipale = new Form())
            {
                w_frmPrincipale.Show();
                var w_oPlanning = Planning(w_strRepertoire);
                var w_lstErreurs = new List<string>();
                using (var w_oTraitement = new claTraitement(w_oPlanning.Bag, w_oPlanning))
                {
                    w_oTraitement.AfficheMessageErreur += (s, e) => w_lstErreurs.Add(e.strNotification + " " + e.strNotification1);
                    Attendre(w_oTraitement, () => w_lstErreurs.Count > 0);
                    Attendre(w_oTraitement, () => w_lstErreurs.Count > 1);
                }
                Assert.Equal(new[] { claTraitement.ID_MESSAGE_DIR_NOT_EXIST + " " + w_strRepertoire }, w_lstErreurs);
                Assert.True(w_oPlanning.ErreurDossierImport);
            }
        }
    }
}
