using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// L'actualisation automatique d'un planning d'une base ouvert en consultation : l'option de la page
    /// des options (Preferences, Preferences_Global, ActualiserAuto) est celle que lit le traitement de fond.
    /// </summary>
    [Collection("WinForms")]
    public class ActualisationAutomatiqueTests : IDisposable
    {
        private readonly string _strAncien = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _strDossier = Path.Combine(Path.GetTempPath(), "dp-actualisation-" + Guid.NewGuid().ToString("N"));

        public ActualisationAutomatiqueTests()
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

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void A_base_planning_in_consultation_is_refreshed_by_the_background_processing_after_another_session_saves_it_only_when_the_option_is_ticked(bool p_blnOption)
        {
            var w_oBase = AdminDetailBaseTests.Nouvelle_Base(new claBag());
            var w_oFichier = new claFileInfo { HostName = w_oBase.HostName, FilePath = w_oBase.FilePath };
            frmMain w_frm = null;
            try
            {
                // L'option de l'administrateur, enregistrée sous la clé où la page des options l'écrit ; jamais écrite, elle vaut non.
                var w_oAutre = new ClaAppPlanning(new claBag { LoginUser = "admin" }, false);
                Assert.True(w_oAutre.Ouvrir(w_oFichier, null), w_oAutre.DerniereErreur);
                if (p_blnOption)
                    w_oAutre.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.ActualiserAuto, p_blnOption);
                w_oAutre.Utilisateur_Courant.Sauvegarder(w_oAutre.Utilisateur_Courant.ClasseGestion.Enregistrement, w_oAutre.dsSysUser);
                Assert.True(w_oAutre.Enregistrer(false), w_oAutre.DerniereErreur);
                w_oAutre.Fermer(false);

                w_frm = FenetrePrincipaleTests.Demarrer(new claBag { LoginUser = "admin" });
                // L'inactivité de l'utilisateur est vue après une demi-seconde plutôt que 30.
                w_frm.ApplicationIdle1.TickInterval = TimeSpan.FromMilliseconds(100);
                w_frm.ApplicationIdle1.WarnTime = TimeSpan.FromMilliseconds(500);
                Tests.Gantt.GanttEcranTests.Repondre(DialogResult.OK, () => w_frm.Fichier_Ouvrir_DocumentRecent(w_oFichier));
                // Mono garde comme fenêtres possédées les boîtes de message fermées (la licence, la couleur du mode
                // d'affichage), qui sous Windows ne sont pas des Form : elles ne sont pas des fenêtres ouvertes.
                foreach (var w_Boite in w_frm.OwnedForms.Where(f => f.GetType().Name == "MessageBoxForm" && !f.Visible))
                    w_frm.RemoveOwnedForm(w_Boite);
                RubanOrbeTests.Cliquer(w_frm.ribMain.OrbDropDown.MenuItems.Cast<RibbonItem>().Single(i => i.Name == "rbtMenu_Basculer"));
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);
                // Ouvert, le planning n'a rien à enregistrer.
                Assert.False(w_frm.Planning.HasChanges(false));

                // Une autre session le modifie et l'enregistre.
                w_oAutre = new ClaAppPlanning(new claBag { LoginUser = "admin" }, false);
                Assert.True(w_oAutre.Ouvrir(w_oFichier, null), w_oAutre.DerniereErreur);
                Assert.Equal(eModeSaisie.Modification, w_oAutre.ModeSaisie);
                w_oAutre.dsRessource.RESSOURCE.Rows[0]["LIB_RESSOURCE"] = "Presse relue";
                Assert.True(w_oAutre.Enregistrer(false), w_oAutre.DerniereErreur);
                w_oAutre.Fermer(false);

                // Le traitement de fond passe toutes les 5 secondes.
                var w_lstFenetres = new List<string>();
                FenetrePrincipaleTests.Fenetres(f => { w_lstFenetres.Add(RubanOrbeTests.Texte(f)); f.DialogResult = DialogResult.Cancel; }, () =>
                {
                    var w_dteFin = DateTime.Now.AddSeconds(p_blnOption ? 30 : 13);
                    while (DateTime.Now < w_dteFin && !"Presse relue".Equals(w_frm.Planning.dsRessource.RESSOURCE.Rows[0]["LIB_RESSOURCE"]))
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                });
                Assert.Empty(w_lstFenetres);
                Assert.Equal(p_blnOption, "Presse relue".Equals(w_frm.Planning.dsRessource.RESSOURCE.Rows[0]["LIB_RESSOURCE"]));
                Assert.Equal(eModeSaisie.Consultation, w_frm.Planning.ModeSaisie);
                if (p_blnOption)
                {
                    // Relu, il ne l'est plus aux passages suivants : la date de sa lecture suit l'enregistrement.
                    var w_oRelu = w_frm.Planning.dsRessource;
                    var w_dteFin = DateTime.Now.AddSeconds(11);
                    while (DateTime.Now < w_dteFin)
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    Assert.Same(w_oRelu.RESSOURCE.Rows[0], w_frm.Planning.dsRessource.RESSOURCE.Rows[0]);
                }
            }
            finally
            {
                if (w_frm != null)
                    Tests.Gantt.GanttTestHelper.Fermer(w_frm);
                new claAppAdminBase(new claBag()) { Serveur = Environment.MachineName }.Supprimer_Base(w_oBase.FilePath);
            }
        }
    }
}
