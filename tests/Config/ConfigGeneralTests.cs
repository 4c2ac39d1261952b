using System;
using System.IO;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Config
{
    public class ConfigGeneralTests
    {
        private static ctlConfigGeneral Page(ClaAppPlanning p_oPlanning)
        {
            var w_ctl = new ctlConfigGeneral(p_oPlanning.Bag);
            w_ctl.Controle_Initialiser();
            Assert.True(w_ctl.Controle_Charger(p_oPlanning));
            return w_ctl;
        }

        [Fact]
        public void A_general_option_changed_on_the_page_is_in_the_registry_after_save_and_reload()
        {
            var w_oPlanning = Planning();
            using (var w_ctl = Page(w_oPlanning))
            {
                w_ctl.txt_Nom_Planning.BoxText = "Atelier B";
                w_ctl.chk_Active_Methodes_Calcul.Checked = true;
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            string w_strFichier = Path.Combine(Path.GetTempPath(), "dp-config-" + Guid.NewGuid().ToString("N") + ".dpl2");
            try
            {
                Assert.True(w_oPlanning.EnregistrerSous(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }), w_oPlanning.DerniereErreur);
                var w_oRelu = new ClaAppPlanning(new claBag(), false);
                Assert.True(w_oRelu.Ouvrir(new claFileInfo { Est_Fichier = true, FilePath = w_strFichier }, null, false));
                Assert.Equal("Atelier B", w_oRelu.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning));
                Assert.True(w_oRelu.SysRegistre.Active_Methodes_Calcul);
                using (var w_ctl = Page(w_oRelu))
                {
                    Assert.Equal("Atelier B", w_ctl.txt_Nom_Planning.BoxText);
                    Assert.True(w_ctl.chk_Active_Methodes_Calcul.Checked);
                }
            }
            finally
            {
                File.Delete(w_strFichier);
            }
        }

        [Fact]
        public void An_empty_or_invalid_planning_name_is_refused_and_the_registry_keeps_the_old_one()
        {
            var w_oPlanning = Planning();
            w_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning, "Atelier");
            using (var w_ctl = Page(w_oPlanning))
            {
                foreach (string w_strNom in new[] { "", "Atelier<B>" })
                {
                    w_ctl.txt_Nom_Planning.BoxText = w_strNom;
                    bool w_blnSauve = true;
                    Assert.Single(Messages(() => w_blnSauve = w_ctl.Controle_Sauvegarder(w_oPlanning)));
                    Assert.False(w_blnSauve);
                }
            }
            Assert.Equal("Atelier", w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Nom_Planning));
        }

        [Fact]
        public void A_planning_with_realised_quantities_cannot_become_a_project_planning()
        {
            var w_oPlanning = Planning();
            w_oPlanning.Type_Planning = eTypePlanning.eOrdonnancement;
            var w_Row = w_oPlanning.dsTache.TACHE.InitNewRow(1);
            w_Row.COD_RESSOURCE = "R1";
            w_Row.DATE_DEBUT_TACHE = new DateTime(2026, 3, 2, 8, 0, 0);
            w_Row.DATE_FIN_TACHE = new DateTime(2026, 3, 2, 9, 0, 0);
            w_Row["QTE_REALISEE"] = 5.0;
            w_oPlanning.dsTache.TACHE.AddTACHERow(w_Row);
            Assert.False(w_oPlanning.Controle_Changement_Type(eTypePlanning.eMixte));
            Assert.True(w_oPlanning.Controle_Changement_Type(eTypePlanning.eOrdonnancement));
            w_Row["QTE_REALISEE"] = 0.0;
            w_Row["DEGRE_AVANCEMENT"] = 50.0;
            Assert.True(w_oPlanning.Controle_Changement_Type(eTypePlanning.eMixte));
            Assert.False(w_oPlanning.Controle_Changement_Type(eTypePlanning.Service));
        }
    }
}
