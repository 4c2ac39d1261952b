using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;
using static Tests.WinLayer.WinLayerTestHelper;

namespace Tests.Resources
{
    /// <summary>Planning d'une opération et de machines compatibles, pour les tests des ressources.</summary>
    internal static class ResourcesTestHelper
    {
        /// <summary>L'opération OP1, et les machines M1 et M2 (ajoutées à p_oPlanning si absentes) qui portent l'élément technique 1 (valeurs ROUGE et BLEU) ; seule M1 est compatible avec OP1.</summary>
        public static ClaAppPlanning Planning_Operation(out claAppGestionActivite p_oActivite, ClaAppPlanning p_oPlanning = null)
        {
            ClaAppPlanning w_oPlanning = p_oPlanning ?? Planning();
            w_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Add((short)1, "Couleur", "Code", "Libellé");
            w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)1, "ROUGE", "Rouge", 0, (short)1);
            w_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Rows.Add((short)1, "BLEU", "Bleu", 0, (short)2);
            foreach (var w_strCode in new[] { "M1", "M2" })
            {
                if (w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_strCode) != null)
                {
                    w_oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE.Rows.Add(w_strCode, (short)1, "ROUGE");
                    continue;
                }
                var w_Row = w_oPlanning.dsRessource.RESSOURCE.NewRow();
                w_Row["COD_RESSOURCE"] = w_strCode;
                w_Row["LIB_RESSOURCE"] = "Machine " + w_strCode;
                w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Row);
                w_oPlanning.dsRessource.RESSOURCE_ELEMENT_TECHNIQUE.Rows.Add(w_strCode, (short)1, "ROUGE");
            }
            p_oActivite = new claAppGestionActivite(w_oPlanning.Bag, w_oPlanning);
            p_oActivite.Ajouter("OP1");
            p_oActivite.Enregistrement.LIB_ACTIVITE = "Impression";
            int w_Erreur = 0;
            Assert.True(p_oActivite.Valider(ref w_Erreur));
            p_oActivite.Enregistrer();
            p_oActivite.Charger_RessourceFamille(false);
            Rendre_Compatible(w_oPlanning, p_oActivite, "M1");
            return w_oPlanning;
        }

        /// <summary>Ce que fait l'écran des machines compatibles quand une machine est posée dans la première famille de l'opération.</summary>
        public static claAppGestionActiviteRessource Rendre_Compatible(ClaAppPlanning p_oPlanning, claAppGestionActivite p_oActivite, string p_strMachine)
        {
            var w_oLien = new claAppGestionActiviteRessource(p_oPlanning.Bag, p_oPlanning);
            Assert.True(w_oLien.Ajouter("OP1", p_strMachine, p_oActivite.ActiviteFamille.getIdentifiantFamille(1)));
            int w_Erreur = 0;
            Assert.True(w_oLien.Valider(ref w_Erreur));
            w_oLien.Enregistrer();
            return w_oLien;
        }
    }
}
