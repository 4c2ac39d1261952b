/*
 * Runs scripts through the editor's precompilation with a type-1 library of this assembly and
 * compares the rewritten text. Defaults are filled in, class parameters expanded, hidden arguments
 * inserted and IN lists rewritten as OR chains. A call missing a required argument stays as
 * written.
 */
using Calrevo.Controls;
using Xunit;

namespace Tests.Script
{
    [Collection("WinForms")]
    public class VSScriptPrecompilerTests
    {
        private static string f_Precompiler(string p_Script)
        {
            VSScriptLibrary w_lib = new VSScriptLibrary(1);
            w_lib.LoadAssembly(typeof(FonctionsEssai).Assembly);
            using (VSScriptEditor w_editor = new VSScriptEditor())
            {
                w_editor.Library = w_lib;
                w_editor.Text = p_Script;
                return w_editor.GetPrecompiledCode();
            }
        }

        [Fact]
        public void Precompile_fills_defaults_expands_classes_and_rewrites_IN()
        {
            // Trace: ".Libelle" becomes
            // Tache,Tache.Libelle,TachePrecedente,TachePrecedente.Libelle and the default True is
            // appended. MemeJour() receives its two hidden arguments, and IN (1,2,3) becomes three
            // OR tests.
            string w_code = f_Precompiler(
                "x = Arrondir(a)\n" +
                "If Changement(.Libelle) Then b = MemeJour()\n" +
                "If y IN (1,2,3) Then c = 1");

            Assert.Equal(
                "x = Arrondir(a,2)\n" +
                "If Changement(Tache,Tache.Libelle,TachePrecedente,TachePrecedente.Libelle,True) Then b = MemeJour(Tache,TachePrecedente)\n" +
                "If (y=1 OR y=2 OR y=3)  Then c = 1", w_code);
        }

        [Fact]
        public void A_missing_required_argument_leaves_the_call_as_written()
        {
            Assert.Equal("x = Arrondir()", f_Precompiler("x = Arrondir()"));
        }

        [Fact]
        public void A_class_argument_keeps_its_own_field_path()
        {
            // The path after the class name (Zone(2)) is kept and re-prefixed with each class
            // name. The explicit False replaces the default.
            Assert.Equal("Changement(Tache,Tache.Zone(2),TachePrecedente,TachePrecedente.Zone(2),False)",
                f_Precompiler("Changement(TachePrecedente.Zone(2),False)"));
        }
    }
}
