using CalreVo.Kernel;
using Xunit;

namespace Tests.Kernel
{
    public class ClaLocalisationTests
    {
        private static ClaLocalisation Localisation()
        {
            var w_oLocal = new ClaLocalisation();
            w_oLocal.AddRessource(3, "Tests.Kernel.Textes", "Tests", new[] { typeof(ClaLocalisationTests).Assembly });
            return w_oLocal;
        }

        [Fact]
        public void GetText_returns_the_registered_text_with_its_parameters()
        {
            Assert.Equal("Tâche A sur B", Localisation().GetText(3, "_#T1", "défaut", "A", "B"));
        }

        [Fact]
        public void GetText_falls_back_to_the_default_for_an_unknown_code_or_set()
        {
            var w_oLocal = Localisation();
            Assert.Equal("Export X", w_oLocal.GetText(3, "_#absent", "Export %1", "X"));
            Assert.Equal("Liste %1", w_oLocal.GetText(9, "_#T1", "Liste %1"));
        }
    }
}
