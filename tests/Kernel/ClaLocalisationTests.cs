/*
 * Tests text lookup by set number and code. The test assembly's resources back set 3. A lookup
 * with an unknown code or a set whose resources are missing returns the default text. The %n
 * markers are replaced by the arguments, and "%/" becomes a line break.
 */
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
            // The default "Export %1%/%2" becomes "Export X", a newline, then "Y".
            Assert.Equal("Export X" + System.Environment.NewLine + "Y", w_oLocal.GetText(3, "_#absent", "Export %1%/%2", "X", "Y"));
            // A set whose resources the assembly lacks, as for every set of the program today.
            w_oLocal.AddRessource(4, "Tests.Kernel.Absent", "Tests", new[] { typeof(ClaLocalisationTests).Assembly });
            // The default comes back unchanged, with "%1" left as is because no argument is given.
            Assert.Equal("Liste %1", w_oLocal.GetText(4, "_#T1", "Liste %1"));
        }
    }
}
