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
            string w_strFiltre = "COD_RESSOURCE = " + SqlTools.PrepareString("L'atelier", true);
            SqlTools.addAnd(ref w_strFiltre, "COD_RESSOURCE LIKE " + "L%".PrepareString());
            Assert.Single(w_Table.Select(w_strFiltre));
        }

        public class ParamListe
        {
            public string Nom { get; set; }
            public List<int> Largeurs { get; set; } = new List<int>();
        }

        [Fact]
        public void claXmlStream_reads_back_the_list_parameter_object_it_wrote()
        {
            var w_Stream = new claXmlStream();
            string w_strXml = w_Stream.Serialiser(new ParamListe { Nom = "Gamme", Largeurs = { 40, 120 } });
            object w_oLu = new ParamListe();
            w_Stream.Deserialiser(w_strXml, ref w_oLu);
            Assert.Equal("Gamme", ((ParamListe)w_oLu).Nom);
            Assert.Equal(new[] { 40, 120 }, ((ParamListe)w_oLu).Largeurs);
        }

        [Fact]
        public void Palette_snaps_a_colour_to_its_nearest_entry()
        {
            var w_Palette = new claPaletteDP();
            Color w_Alerte = w_Palette.CouleurAlerte.Color;
            Color w_Proche = Color.FromArgb(w_Alerte.R - 3, w_Alerte.G + 2, w_Alerte.B + 1);
            Assert.Equal(w_Alerte.ToArgb(), w_Palette.GetCouleurApprochante(w_Proche).ARGB);
        }
    }
}
