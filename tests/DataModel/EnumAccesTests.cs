/*
 * Checks how claEnumAcces reads the attributes on enumeration members: visibility, localisation
 * source and code, description, source, image and planning type. The first test builds an export
 * menu the way the screens do and compares its labels with the plain descriptions. The second test
 * covers members that carry no attributes.
 */
using System;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning;
using Xunit;

namespace Tests.DataModel
{
    public class EnumAccesTests
    {
        [Fact]
        public void Export_menu_lists_the_visible_types_with_their_localised_label_and_extension()
        {
            // As the export menus build their items: visible members only, label through GetText.
            var w_oLocal = new ClaLocalisation();
            // The fallback source "0" is passed so that int.Parse always gets a number. The
            // resulting list must equal the plain descriptions, so GetText returns the description
            // here.
            var w_Items = Enum.GetValues(typeof(eTypeExportFichier)).Cast<eTypeExportFichier>()
                .Where(e => claEnumAcces.GetAttribut_Visible(e))
                .Select(e => w_oLocal.GetText(int.Parse(claEnumAcces.GetSourceLocalisation(e, 0.ToString())), claEnumAcces.GetCodeLocalisation(e), claEnumAcces.GetDescription(e)))
                .ToList();
            Assert.Equal(new[] { eTypeExportFichier.Excel, eTypeExportFichier.XLSX, eTypeExportFichier.CsvFR, eTypeExportFichier.CsvEN, eTypeExportFichier.CSV_Separateur_Tabulation }
                .Select(e => claEnumAcces.GetDescription(e)), w_Items);
            // Index 1 is XLSX, the second visible member.
            Assert.Equal("Classeur Excel (*.xlsx)", w_Items[1]);
            Assert.Equal("xlsx", claEnumAcces.GetAttribut_Source(eTypeExportFichier.XLSX));
            Assert.Equal("fichier_csv16", claEnumAcces.GetImageCritere(eTypeExportFichier.CsvFR));
        }

        [Fact]
        public void Member_without_attributes_gives_its_name_no_code_and_the_callers_source()
        {
            Assert.Equal("SEMAINES", claEnumAcces.GetDescription(eTypeGlissementTempsAvant.SEMAINES));
            Assert.Equal(string.Empty, claEnumAcces.GetCodeLocalisation(eTypeGlissementTempsAvant.SEMAINES));
            // With no attribute, the source passed by the caller comes back unchanged.
            Assert.Equal("7", claEnumAcces.GetSourceLocalisation(eTypeGlissementTempsAvant.SEMAINES, "7"));
            Assert.False(claEnumAcces.GetAttribut_Visible(eTypeExportFichier.CsvASCII));
            // frmMain keeps a quick criterion when its planning type is >= the planning's: without one, in every planning.
            Assert.All(Enum.GetValues(typeof(eTypePlanning)).Cast<eTypePlanning>(),
                t => Assert.True((int)claEnumAcces.GetAttribut_TypePlanning(eCleCriteresRapides.Resource) >= (int)t));
        }
    }
}
