/*
 * Checks the picker that chooses how a resource's scheduling list is coloured. A planning is built
 * in memory with one resource and two colour calculation methods, one active and one inactive. The
 * picker is then opened with a colour key and a column, and the test reads back which colour
 * sources the combo offers and what Code_Couleur and Code_Champ return. A second opening uses no
 * colour and an unknown column, to check what the picker falls back to.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// Le choix de la colorisation de la liste de planification d'une ressource
    /// (frmPickerCouleur_Ligne_Ordonnancement), configuré comme frmOrdonnancerRessource l'ouvre : les
    /// sources de couleur offertes, la couleur et la colonne choisies relues par l'écran.
    /// </summary>
    public class PickerCouleurLigneTests
    {
        private static void Methode(ClaAppPlanning p_oPlanning, long p_Id, string p_strLibelle, bool p_blnActive)
        {
            // Adds a calculation method of type COULEURS. ORDRE is taken from the id, so method 7
            // sorts before 8. FLAG_ACTIF decides whether the picker lists the method.
            DataRow w_Row = p_oPlanning.dsMethodesCalcul.METHODES_CALCUL.NewRow();
            w_Row["ID"] = p_Id;
            w_Row["LIBELLE"] = p_strLibelle;
            w_Row["TYPE"] = (short)eNumTypeMethodesCalcul.COULEURS;
            w_Row["ORDRE"] = (int)p_Id;
            w_Row["FLAG_ACTIF"] = p_blnActive;
            p_oPlanning.dsMethodesCalcul.METHODES_CALCUL.Rows.Add(w_Row);
        }

        // Comme frmOrdonnancerRessource.f_Affiche_Picker_Selection_Couleur : les colonnes de la liste, la ressource de la grille, la colorisation en cours.
        private static frmPickerCouleur_Ligne_Ordonnancement Picker(ClaAppPlanning p_oPlanning, claAppGestionRessource p_oRessource, string p_strCouleur, string p_strChamp)
        {
            // The form is built on the planning's Bag, and the resource and column map are set
            // before Show, in the same order the screen uses.
            var w_frmCouleur = new frmPickerCouleur_Ligne_Ordonnancement(p_oPlanning.Bag, p_oPlanning);
            w_frmCouleur.RessourcePrincipale = p_oRessource;
            w_frmCouleur.liste_Champs = new Dictionary<string, string> { { "DATE_FIN_TACHE", "Fin" }, { "FLAG_TACHE_VERROUILLEE", "Verrouillé" } };
            w_frmCouleur.Show();
            // Receives the current colour key and column. The test then reads them back through
            // Code_Couleur and Code_Champ.
            w_frmCouleur.Formulaire_Configurer(p_strCouleur, p_strChamp);
            return w_frmCouleur;
        }

        [Fact]
        public void The_picker_offers_the_active_colour_sources_and_gives_back_the_chosen_colour_and_column()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            // Prepares the in-memory datasets so that rows can be added to RESSOURCE and
            // METHODES_CALCUL.
            w_oPlanning.Initialisation_Memoire();
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_Ressource["LIB_RESSOURCE"] = "Presse";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            Methode(w_oPlanning, 7, "Urgence", true);
            Methode(w_oPlanning, 8, "Ancienne", false);
            claAppGestionRessource w_oRessource = null;
            // Factory fills w_oRessource through ref and returns true when resource R1 is found.
            Assert.True(claAppGestionRessource.Factory(w_oPlanning, "R1", ref w_oRessource, false));
            // Builds the key the combo items carry for method 7. The key is made from the prefix
            // ID, the table METHODE_CALCUL and the id.
            string w_strMethode = claZoneDonnee.BuildUniqueKey("ID", "METHODE_CALCUL", 7);

            using (var w_frmCouleur = Picker(w_oPlanning, w_oRessource, w_strMethode, "FLAG_TACHE_VERROUILLEE"))
            {
                // Collects the keys of all colour sources in the combo, so that membership can be
                // checked.
                var w_Sources = w_frmCouleur.cbo_Couleurs.Items.Cast<claZoneDonnee>().Select(z => z.Key).ToList();
                Assert.Contains(w_strMethode, w_Sources);
                // Method 8 is inactive, so its key must be absent.
                Assert.DoesNotContain(claZoneDonnee.BuildUniqueKey("ID", "METHODE_CALCUL", 8), w_Sources);
                // The source keyed COD/RESSOURCE/1 is offered alongside the calculation methods.
                Assert.Contains(claZoneDonnee.BuildUniqueKey("COD", "RESSOURCE", 1), w_Sources);
                Assert.Equal(w_strMethode, w_frmCouleur.Code_Couleur);
                Assert.Equal("FLAG_TACHE_VERROUILLEE", w_frmCouleur.Code_Champ);
            }

            // Une colonne inconnue colore la ligne entière ; sans couleur, « Aucun » est choisi.
            using (var w_frmCouleur = Picker(w_oPlanning, w_oRessource, string.Empty, "COLONNE_INCONNUE"))
            {
                Assert.Equal(claZoneDonnee.BuildUniqueKey("EXT", "AUCUN", 0), w_frmCouleur.Code_Couleur);
                Assert.Equal(string.Empty, w_frmCouleur.Code_Champ);
            }
        }
    }
}
