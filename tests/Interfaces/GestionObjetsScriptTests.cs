/*
 * Tests the planning's management classes for entities, markers, process information, technical
 * elements and the real routing, each built over rows that a test writes straight into the
 * planning's data sets. The Ajouter helper fills a new row from name/value pairs, and Tache and
 * Lien wrap it for task and link rows. Each test then loads a management object and checks values
 * it reads from those rows. Some tests change a row after loading to show that later reads see the
 * change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Xunit;

namespace Tests.Interfaces
{
    /// <summary>Les classes de gestion que les objets des scripts (007) enveloppent, sur les lignes d'un planning.</summary>
    public class GestionObjetsScriptTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test starts from its
        /// own empty planning.
        /// </summary>
        private readonly ClaAppPlanning _oPlanning = new ClaAppPlanning(new claBag(), false);

        /// <summary>
        /// Takes the values as pairs: a column name, then its value. An odd count throws on the
        /// missing value. Columns left out keep their defaults. It is internal and static so
        /// TacheScriptTests can reuse it.
        /// </summary>
        internal static DataRow Ajouter(DataTable p_Table, params object[] p_Valeurs)
        {
            DataRow w_Row = p_Table.NewRow();
            for (int i = 0; i < p_Valeurs.Length; i += 2)
                w_Row[(string)p_Valeurs[i]] = p_Valeurs[i + 1];
            // The row is added only after all pairs are written.
            p_Table.Rows.Add(w_Row);
            return w_Row;
        }

        private void Tache(long p_Id, bool p_Commencee = false)
        {
            Ajouter(_oPlanning.dsTache.TACHE, "ID_TACHE", p_Id, "FLAG_TACHE_COMMENCEE", p_Commencee);
        }

        private void Lien(long p_Source, long p_Destination)
        {
            // Every link gets type 0; the routing test relies only on the source and destination
            // ids.
            Ajouter(_oPlanning.dsLien.LIEN, "ID_TACHE_SOURCE", p_Source, "ID_TACHE_DESTINATION", p_Destination, "TYPE_LIEN", (short)0);
        }

        [Fact]
        public void Entite_reads_its_zones_by_their_configured_type_and_follows_its_links()
        {
            // Zone 1 is typed as an integer and zone 2 as a date. Zone 3 is left untyped, so it
            // comes back as the raw stored string.
            Ajouter(_oPlanning.dsConfigEntite.CONFIG_ENTITE, "NUM_ENTITE", (short)1, "TYPE_PARAM_1", (short)eNumTypeZone.ThousandSeparatedInteger, "TYPE_PARAM_2", (short)eNumTypeZone.etzDatePicker);
            Ajouter(_oPlanning.dsEntite.ENTITE, "NUM_ENTITE", (short)1, "COD_ENTITE", "CLI1", "LIB_ENTITE", "Client 1",
                "DONNEE_PARAM_1", "42", "DONNEE_PARAM_3", "texte", "COD_ENTITE_LIEE_2", "R1");
            Ajouter(_oPlanning.dsEntite.ENTITE, "NUM_ENTITE", (short)2, "COD_ENTITE", "R1", "LIB_ENTITE", "Région 1");

            claAppGestionEntite w_Entite = null;
            // Factory reports success through its return value and hands the loaded object back
            // through the ref argument.
            Assert.True(claAppGestionEntite.Factory(_oPlanning, 1, "CLI1", ref w_Entite));
            Assert.Equal("Client 1", w_Entite.Libelle);
            Assert.Equal(42, w_Entite.get_Parametre(1));
            // Zone 2 is typed as a date but has no stored data, so it reads as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, w_Entite.get_Parametre(2));
            Assert.Equal("texte", w_Entite.get_Parametre(3));
            // The default for the integer zone 1 is 0.
            Assert.Equal(0, w_Entite.getConfiguration().get_Donnee_Parametrable_Defaut(1));

            // COD_ENTITE_LIEE_2 holds "R1", and the row with that code has NUM_ENTITE 2, so index
            // 2 resolves to "Région 1".
            claAppGestionEntite w_Liee = w_Entite.get_Entite_Liee(2);
            Assert.True(w_Liee.EstCharger);
            Assert.Equal("Région 1", w_Liee.Libelle);
            // Slot 3 has no code, yet a non-null object still comes back, only marked as not
            // loaded.
            Assert.False(w_Entite.get_Entite_Liee(3).EstCharger);
        }

        [Fact]
        public void Entite_factory_fails_for_an_empty_or_unknown_code()
        {
            claAppGestionEntite w_Entite = null;
            Assert.False(claAppGestionEntite.Factory(_oPlanning, 1, string.Empty, ref w_Entite));
            Assert.False(claAppGestionEntite.Factory(_oPlanning, 1, "INCONNU", ref w_Entite));
            // Even after the failed calls, w_Entite is not null. Its configuration is not loaded
            // because no CONFIG_ENTITE row exists.
            Assert.False(w_Entite.getConfiguration().EstCharger);
        }

        [Fact]
        public void Marker_colour_follows_its_state_when_active_and_the_inactive_colour_otherwise()
        {
            Tache(1);
            Ajouter(_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR, "NUM_MARQUEUR", (short)3, "COULEUR_INACTIF", Color.Gray.ToArgb(),
                "COULEUR_ETAT_2", Color.Red.ToArgb(), "COULEUR_ETAT", Color.Blue.ToArgb());
            DataRow w_Row = Ajouter(_oPlanning.dsTache.TACHE_MARQUEUR, "ID_TACHE", 1L, "NUM_MARQUEUR", (short)3, "FLAG_ACTIF", true, "NUM_ETAT", (short)2);

            var w_Marqueur = new claAppGestionTacheMarqueur(_oPlanning.Bag, _oPlanning);
            // Loads the marker by task id 1 and marker number 3.
            Assert.True(w_Marqueur.Charger(1, 3));
            // State 2 picks COULEUR_ETAT_2. The later steps edit the same row without reloading,
            // so getCouleurEtat reads the current row each time.
            Assert.Equal(Color.Red.ToArgb(), w_Marqueur.getCouleurEtat().ToArgb());

            w_Row["NUM_ETAT"] = (short)0;
            // State 0 falls back to COULEUR_ETAT.
            Assert.Equal(Color.Blue.ToArgb(), w_Marqueur.getCouleurEtat().ToArgb());

            w_Row["FLAG_ACTIF"] = false;
            // An inactive marker ignores its state and takes COULEUR_INACTIF.
            Assert.Equal(Color.Gray.ToArgb(), w_Marqueur.getCouleurEtat().ToArgb());

            _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Rows.Clear();
            // With no configuration row, the colour is Color.Empty.
            Assert.True(w_Marqueur.getCouleurEtat().IsEmpty);
        }

        [Fact]
        public void Process_information_values_are_typed_by_its_configuration()
        {
            Tache(5);
            Ajouter(_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS, "NUM_INFO_PROCESS", (short)1, "TYPE_PARAM_1", (short)eNumTypeZone.ThousandSeparatedInteger);
            Ajouter(_oPlanning.dsTache.TACHE_INFO_PROCESS, "ID_TACHE", 5L, "NUM_INFO_PROCESS", (short)1, "DONNEE_PARAM_1", "1200", "DONNEE_PARAM_2", "bleu");

            var w_Info = new claAppGestionTacheInformationProcess(_oPlanning.Bag, _oPlanning);
            Assert.True(w_Info.Charger(5, 1));
            Assert.Equal(5L, w_Info.Id_Tache);
            // The stored text "1200" comes back as the integer 1200 because zone 1 is configured
            // as ThousandSeparatedInteger. Zone 2 has no type and stays the string "bleu".
            Assert.Equal(1200, w_Info.get_Donnee_Param_Value(1));
            Assert.Equal("bleu", w_Info.get_Donnee_Param_Value(2));
        }

        [Fact]
        public void Technical_element_label_and_colour_come_from_the_element_list()
        {
            Ajouter(_oPlanning.dsTache.TACHE, "ID_TACHE", 7L, "COD_ELEMENT_TECHNIQUE_1", "OUT-A");
            Ajouter(_oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE, "NUM_ELEMENT_TECHNIQUE", (short)1, "COD_ELEMENT_TECHNIQUE", "OUT-A",
                "LIB_ELEMENT_TECHNIQUE", "Outil A", "COULEUR", Color.Green.ToArgb());

            claAppGestionTache w_Tache = null;
            Assert.True(claAppGestionTache.Factory(_oPlanning, 7, ref w_Tache));
            // Slot 1's code "OUT-A" is matched against ELEMENT_TECHNIQUE to get the label and
            // colour. Slot 2 is empty, which gives string.Empty and Color.Empty.
            Assert.Equal("Outil A", w_Tache.get_Libelle_Element_Technique(1));
            Assert.Equal(Color.Green.ToArgb(), w_Tache.GetCouleurElement_Technique(1).ToArgb());
            Assert.Equal(string.Empty, w_Tache.get_Libelle_Element_Technique(2));
            Assert.True(w_Tache.GetCouleurElement_Technique(2).IsEmpty);
        }

        [Fact]
        public void Real_routing_holds_every_linked_task_with_its_incoming_and_outgoing_nodes()
        {
            // 1 -> 2 -> 3 <- 4 ; 9 n'est relié à rien.
            Tache(1, true); Tache(2); Tache(3); Tache(4); Tache(9);
            // Task 4 only feeds into 3, and task 9 is linked to nothing.
            Lien(1, 2); Lien(2, 3); Lien(4, 3);

            claAppGestionTache w_Tache = null;
            Assert.True(claAppGestionTache.Factory(_oPlanning, 2, ref w_Tache));
            var w_Gamme = w_Tache.GammeReel;

            // The routing list starts with the task it was built from.
            Assert.Equal(2, w_Gamme[0].lngIdentifiant);
            // Task 4 is included even though it is reached only backwards from 3. This shows the
            // walk follows links in both directions. Task 9 is left out.
            Assert.Equal(new long[] { 1, 2, 3, 4 }, w_Gamme.Select(n => n.lngIdentifiant).OrderBy(i => i));
            var w_Trois = w_Gamme.Single(n => n.lngIdentifiant == 3);
            Assert.Equal(new long[] { 2, 4 }, w_Trois.Entrant.Select(n => n.lngIdentifiant).OrderBy(i => i));
            Assert.Empty(w_Trois.Sortant);
            var w_Un = w_Gamme.Single(n => n.lngIdentifiant == 1);
            // Commencer comes from FLAG_TACHE_COMMENCEE, which is set only on task 1.
            Assert.True(w_Un.Commencer);
            // Node 1's outgoing neighbour is the same instance as the head of the list, so every
            // task appears as exactly one shared node.
            Assert.Same(w_Gamme[0], w_Un.Sortant.Single());
        }
    }
}
