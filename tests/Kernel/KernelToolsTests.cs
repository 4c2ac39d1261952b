/*
 * Tests helpers from CalreVo.Kernel: filter quoting and formatting for DataTable.Select, the XML
 * stream round trip, the palette's nearest-colour match, ISO week numbers and the encryption round
 * trip. Each test builds its inputs locally and checks the output.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using CalreVo.Kernel;
using Xunit;

namespace Tests.Kernel
{
    public class KernelToolsTests
    {
        [Fact]
        public void PrepareString_quotes_a_value_holding_a_quote_for_DataTable_Select()
        {
            var w_Table = new DataTable();
            w_Table.Columns.Add("COD_RESSOURCE", typeof(string));
            w_Table.Rows.Add("L'atelier");
            w_Table.Rows.Add("Latelier");
            // The value is quoted with its apostrophe doubled so Select can parse it. Only
            // "L'atelier" matches both the equality and the LIKE.
            string w_strFiltre = "COD_RESSOURCE = " + SqlTools.PrepareString("L'atelier", true);
            SqlTools.addAnd(ref w_strFiltre, "COD_RESSOURCE LIKE " + "L%".PrepareString());
            Assert.Single(w_Table.Select(w_strFiltre));
        }

        [Fact]
        public void Prepare_writes_numbers_flags_and_dates_that_Select_reads_under_a_French_culture()
        {
            var w_Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under fr-FR, 12.5 would print as "12,5". The Prepare helpers must write forms that
            // Select reads anyway. The old culture is restored in finally.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fr-FR");
            try
            {
                var w_Table = new DataTable();
                w_Table.Columns.Add("QTE", typeof(decimal));
                w_Table.Columns.Add("FLAG", typeof(bool));
                w_Table.Columns.Add("DATE_DEBUT", typeof(DateTime));
                w_Table.Rows.Add(12.5m, true, new DateTime(2024, 3, 5, 8, 30, 0));
                w_Table.Rows.Add(12.5m, false, new DateTime(2024, 5, 3, 8, 30, 0));
                string w_strFiltre = "QTE = " + SqlTools.Prepare(12.5m);
                // Only the second row should pass. The first row has FLAG true but falls before
                // the bound of the last clause. A single match is only possible if addAnd groups
                // each added part, keeping the OR inside its own clause.
                SqlTools.addAnd(ref w_strFiltre, "FLAG = " + SqlTools.Prepare(true) + " OR DATE_DEBUT = " + new DateTime(2024, 5, 3, 8, 30, 0).PrepareDateTime());
                SqlTools.addAnd(ref w_strFiltre, "DATE_DEBUT > " + SqlTools.Prepare(new DateTime(2024, 4, 1)));
                Assert.False((bool)Assert.Single(w_Table.Select(w_strFiltre))["FLAG"]);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = w_Culture;
            }
        }

        public class ParamListe
        {
            public string Nom { get; set; }
            /// <summary>
            /// The list is created up front, so the collection initializer in the test has
            /// something to add to.
            /// </summary>
            public List<int> Largeurs { get; set; } = new List<int>();
        }

        [Fact]
        public void claXmlStream_reads_back_the_list_parameter_object_it_wrote()
        {
            var w_Stream = new claXmlStream();
            string w_strXml = w_Stream.Serialiser(new ParamListe { Nom = "Gamme", Largeurs = { 40, 120 } });
            object w_oLu = new ParamListe();
            // Deserialiser fills the object passed by ref. It is read back here as a ParamListe.
            w_Stream.Deserialiser(w_strXml, ref w_oLu);
            Assert.Equal("Gamme", ((ParamListe)w_oLu).Nom);
            Assert.Equal(new[] { 40, 120 }, ((ParamListe)w_oLu).Largeurs);
        }

        [Fact]
        public void Palette_snaps_a_colour_to_its_nearest_entry()
        {
            var w_Palette = new claPaletteDP();
            Color w_Alerte = w_Palette.CouleurAlerte.Color;
            // A colour a few units off the alert colour must snap back to that palette entry.
            Color w_Proche = Color.FromArgb(w_Alerte.R - 3, w_Alerte.G + 2, w_Alerte.B + 1);
            Assert.Equal(w_Alerte.ToArgb(), w_Palette.GetCouleurApprochante(w_Proche).ARGB);
        }

        [Fact]
        public void Weeks_follow_ISO_8601_across_a_year_boundary()
        {
            Assert.Equal(new DateTime(2021, 1, 4), DateTimeTools.GetFirstDayOfFirstWeek(2021));
            // The first ISO week starts on the Monday given above, so the Sunday just before it
            // still falls in week 53 of the previous year. Sunday is day 7, not 0.
            Assert.Equal(53, DateTimeTools.GetWeekOfYear(new DateTime(2021, 1, 3)));
            Assert.Equal(7, DateTimeTools.GetDayOfWeek(new DateTime(2021, 1, 3)));
        }

        [Fact]
        public void ClaCryptographie_decrypts_what_it_encrypted_and_refuses_other_text()
        {
            var w_oCrypto = new ClaCryptographie("<cle>", "<iv>");
            Assert.True(w_oCrypto.EncrypteChaine("admin"));
            Assert.NotEqual("admin", w_oCrypto.ChaineEncryptee);
            Assert.True(w_oCrypto.DecrypteChaine(w_oCrypto.ChaineEncryptee));
            Assert.Equal("admin", w_oCrypto.ChaineDecryptee);
            // Input that is not Base64 is rejected with false, not an exception.
            Assert.False(w_oCrypto.DecrypteChaine("pas du base64"));
        }
    }
}
