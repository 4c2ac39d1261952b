/*
 * Round-trips the list settings object claXMLListeParamTache through claXmlStream: one value is
 * set in each nested part (columns, sort, resources, options, restriction, automatic export, print
 * margins and named options), the object is serialised to text, deserialised by ref into a new
 * instance, and each value is checked on the copy.
 */
using System;
using System.Drawing.Printing;
using CalreVo.Kernel;
using DirectPlanning;
using Xunit;

namespace Tests.Layer
{
    public class ListeParamXmlTests
    {
        [Fact]
        public void The_settings_of_a_list_come_back_whole_from_their_serialized_text()
        {
            var w_oXml = new claXMLListeParamTache();
            w_oXml.Tableau_Champs.Add(new claXMLListeParamChamp { FieldName = "COD_TACHE", Width = 80, Position = 1 });
            w_oXml.Tableau_Tri.Add(new claXMLListeParamTri { Index = 2, FieldName = "DATE_DEBUT", Ascending = false });
            w_oXml.Liste_Ressources.Add("M1");
            w_oXml.Options.Uniq_Alerte_Retard = true;
            w_oXml.Restriction.Date_Filtre_Temporel_Avant = new DateTime(2026, 3, 2);
            w_oXml.ExportAutomatique.Type = eTypeExportFichier.CsvFR;
            // Margins takes left, right, top and bottom in that order, so Bottom must come back as
            // 40.
            w_oXml.Impression.Margins = new Margins(10, 20, 30, 40);
            // chk_Terminer is set twice so only its last value, false, must survive;
            // chk_Planifier, never set, reads back as null.
            w_oXml.set_Option("chk_Terminer", true);
            // DateTime.MaxValue checks that an extreme date survives the text form.
            w_oXml.set_Option("dte_DateFin", DateTime.MaxValue);
            w_oXml.set_Option("chk_Terminer", false);

            string w_strSerialize = new claXmlStream().Serialiser(w_oXml);
            object w_oLu = new claXMLListeParamTache();
            new claXmlStream().Deserialiser(w_strSerialize, ref w_oLu);
            var w_oRelu = (claXMLListeParamTache)w_oLu;

            Assert.Equal(80, w_oRelu.Tableau_Champs[0].Width);
            Assert.False(w_oRelu.Tableau_Tri[0].Ascending);
            Assert.Equal("M1", w_oRelu.Liste_Ressources[0]);
            Assert.True(w_oRelu.Options.Uniq_Alerte_Retard);
            Assert.Equal(new DateTime(2026, 3, 2), w_oRelu.Restriction.Date_Filtre_Temporel_Avant);
            Assert.Equal(eTypeExportFichier.CsvFR, w_oRelu.ExportAutomatique.Type);
            Assert.Equal(40, w_oRelu.Impression.Margins.Bottom);
            Assert.Equal(false, w_oRelu.get_Option("chk_Terminer"));
            Assert.Equal(DateTime.MaxValue, w_oRelu.get_Option("dte_DateFin"));
            Assert.Null(w_oRelu.get_Option("chk_Planifier"));
        }
    }
}
