/*
 * Checks the typed datasets the planning screens use. It covers the relations from task rows to
 * their notes and alerts, the refusal of duplicate keys, the defaults set by InitNewRow, the order
 * and label helpers of the configurable lists, per-scope filtering of display-mode resources, and
 * an XML round trip. Each test builds its own empty dataset, so the tests share no state and can
 * run in any order. AjouterTache is the common way to create a task row with a given key and
 * attach it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using DirectPlanning;
using Xunit;

namespace Tests.DataModel
{
    public class DataSetsTests
    {
        /// <summary>
        /// Creates the row through InitNewRow so its defaults are set, then adds it. Only the added
        /// row can be found by FindByID_TACHE and is checked by the key constraint.
        /// </summary>
        private static dsTache1.TACHERow AjouterTache(dsTache1 ds, long id)
        {
            dsTache1.TACHERow tache = ds.TACHE.InitNewRow(id);
            ds.TACHE.AddTACHERow(tache);
            return tache;
        }

        [Fact]
        public void Une_tache_retrouve_ses_notes_et_une_alerte_sa_tache()
        {
            var ds = new dsTache1();
            dsTache1.TACHERow tache = AjouterTache(ds, 7);
            // Task 8 is there only to show that the notes of task 7 are not seen from another
            // task.
            AjouterTache(ds, 8);
            dsTache1.TACHE_MEMORow note = ds.TACHE_MEMO.InitNewRow();
            note.ID_TACHE = 7;
            note.ID_USER = 1;
            ds.TACHE_MEMO.AddTACHE_MEMORow(note);
            // The alert is built as an untyped DataRow and filled by column name; the cast below
            // shows that the table still produces its typed row class.
            DataRow alerte = ds.TACHE_ALERTES.NewRow();
            alerte["ID_TACHE"] = 7L;
            ds.TACHE_ALERTES.Rows.Add(alerte);

            Assert.Same(note, tache.GetTACHE_MEMORows().Single());
            Assert.Empty(ds.TACHE.FindByID_TACHE(8).GetTACHE_MEMORows());
            Assert.Same(tache, ((dsTache1.TACHE_ALERTESRow)alerte).TACHERow);
            // The screens cast Select's result to the typed row array.
            var taches = (dsTache1.TACHERow[])ds.TACHE.Select("ID_TACHE > 7");
            // Only task 8 passes the filter "ID_TACHE > 7", so Single succeeds.
            Assert.Equal(8, taches.Single().ID_TACHE);
        }

        [Fact]
        public void Une_cle_en_double_est_refusee()
        {
            var ds = new dsTache1();
            AjouterTache(ds, 3);
            // A second task with key 3 throws ConstraintException, and the first row stays in the
            // table.
            Assert.Throws<ConstraintException>(() => AjouterTache(ds, 3));

            var liens = new dsLien0();
            // The same three values twice are refused, but (1, 2, 2) is accepted, so the third
            // value tells apart links with the same source and destination.
            liens.LIEN.AddLIENRow(liens.LIEN.InitNewRow(1, 2, 1));
            Assert.Throws<ConstraintException>(() => liens.LIEN.AddLIENRow(liens.LIEN.InitNewRow(1, 2, 1)));
            liens.LIEN.AddLIENRow(liens.LIEN.InitNewRow(1, 2, 2));
            // Both links leave task 1, so the source lookup returns two rows; no link ends at task
            // 1, so the destination lookup returns an empty array.
            Assert.Equal(2, liens.LIEN.FindByID_TACHE_SOURCE(1).Length);
            Assert.Empty(liens.LIEN.FindByID_TACHE_DESTINATION(1));
        }

        [Fact]
        public void InitNewRow_donne_les_valeurs_par_defaut()
        {
            var ds = new dsTache1();
            // Today is read before and after InitNewRow, so the range check still holds if
            // midnight passes in between.
            DateTime avant = DateTime.Today;
            dsTache1.TACHERow tache = ds.TACHE.InitNewRow(12);
            // InitNewRow does not attach the row; it stays Detached until it is added.
            Assert.Equal(DataRowState.Detached, tache.RowState);
            Assert.Equal(12, tache.ID_TACHE);
            Assert.False(tache.FLAG_TACHE_TERMINEE);
            Assert.Equal(0d, tache.DUREE_TACHE_PLANIFIEE);
            Assert.InRange(tache.DATE_DEBUT_TACHE, avant, DateTime.Today);
            // A date the screens test with Is...Null starts empty and cannot be read.
            Assert.True(tache.IsDATE_FIN_TACHE_DECLAREENull());
            Assert.Throws<StrongTypingException>(() => tache.DATE_FIN_TACHE_DECLAREE);

            var affichages = new dsModeAffichage0();
            affichages.MODE_AFFICHAGE.AddMODE_AFFICHAGERow(affichages.MODE_AFFICHAGE.InitNewRow());
            // Once one row is in the table, the next InitNewRow proposes identifier 2.
            Assert.Equal(2, affichages.MODE_AFFICHAGE.InitNewRow().ID_MODE_AFFICHAGE);
        }

        [Fact]
        public void Une_liste_inseree_decale_les_suivantes_et_recoit_un_libelle_libre()
        {
            var ds = new dsListeParametrable();
            var table = ds.LISTE_PARAMETRABLE;
            var premiere = table.InitNewRow();
            premiere.LIB_LISTE_PARAMETRABLE = "Retards";
            table.AddLISTE_PARAMETRABLERow(premiere);
            var seconde = table.InitNewRow();
            seconde.LIB_LISTE_PARAMETRABLE = "Retards (2)";
            table.AddLISTE_PARAMETRABLERow(seconde);

            // Inserting at position 2 pushes the row that had order 2 to order 3. The new row
            // takes identifier 3, after the two rows already there.
            var inseree = table.InitNewRowAt(2);
            Assert.Equal(2, inseree.ORDRE);
            Assert.Equal(3, seconde.ORDRE);
            Assert.Equal(3, inseree.ID_LISTE_PARAMETRABLE);
            // "Retards" and "Retards (2)" both exist, so the next free label is "Retards (3)".
            Assert.Equal("Retards (3)", table.DuplicateLibelle("Retards"));
            // The label check ignores case, and passing a row's own identifier excludes that row,
            // so a list keeping its current label is not counted as a clash.
            Assert.True(table.ExistsLibelle("retards", 0));
            Assert.False(table.ExistsLibelle("Retards", premiere.ID_LISTE_PARAMETRABLE));
        }

        [Fact]
        public void Le_mode_affichage_filtre_groupes_et_ressources_separement()
        {
            var table = new dsModeAffichageRessource0().MODE_AFFICHAGE_RESSOURCE;
            // Mode 1 gets one section and one machine; mode 2 gets a machine that must not show up
            // in the results for mode 1.
            table.AddMODE_AFFICHAGE_RESSOURCERow(table.InitNewRow(1, ePorteeRessource.GROUPE, "ATELIER"));
            table.AddMODE_AFFICHAGE_RESSOURCERow(table.InitNewRow(1, ePorteeRessource.Ressource, "PRESSE"));
            table.AddMODE_AFFICHAGE_RESSOURCERow(table.InitNewRow(2, ePorteeRessource.Ressource, "FOUR"));

            // Each query returns only the codes of the requested mode and scope.
            Assert.Equal(new object[] { "ATELIER" }, table.GetCodByModeAffichage(1, ePorteeRessource.GROUPE).ToArray());
            Assert.Equal(new object[] { "PRESSE" }, table.GetCodByModeAffichage(1, ePorteeRessource.Ressource).ToArray());
        }

        [Fact]
        public void Un_historique_ecrit_en_xml_se_relit_en_lignes_typees()
        {
            var ds = new dsTache1();
            AjouterTache(ds, 4).LIB_TACHE = "Découpe";
            var flux = new StringWriter();
            // WriteSchema puts the schema in the stream, so ReadXml can rebuild the columns and
            // their types before it loads the rows.
            ds.WriteXml(flux, XmlWriteMode.WriteSchema);

            var relu = new dsTache1();
            relu.ReadXml(new StringReader(flux.ToString()));
            Assert.Equal("Découpe", relu.TACHE.FindByID_TACHE(4).LIB_TACHE);
            // Copy keeps the typed LIEN table class rather than giving a plain DataTable.
            Assert.IsType<dsLien0.LIENDataTable>(new dsLien0().Copy().Tables["LIEN"]);
        }
    }
}
