/*
 * Exercises `claCompilateur`, which wraps a VB script body in a generated class and function. The
 * tests compile it, call the function by name or by index, and read its errors. `Compilateur`
 * declares one function `Duree`: it takes a double quantity, a label passed ByRef and an optional
 * cadence, and returns its `Resultat` variable. The tests cover a successful run, compile errors,
 * run errors, and test compilation in a separate application domain.
 */
using System;
using System.Collections.Generic;
using CalreVo.Kernel;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>Le compilateur de scripts VB du noyau (Roslyn) : compilation, exécution, erreurs rapportées au script.</summary>
    public class CompilateurTests
    {
        private static claCompilateur Compilateur(string p_strCode, bool p_blnTest = false)
        {
            var w_oComp = new claCompilateur { Test = p_blnTest };
            w_oComp.AjouteImportsStandard();
            w_oComp.AjouteClasse("Calcul", "Scripts", null, null);
            // Takes the function name, the parameters and their types, the ByRef set, the optional
            // parameters with their default text, the return type, the body, and the name of the
            // result variable.
            w_oComp.AjouteFonction("Duree",
                new Dictionary<string, Type> { { "Quantite", typeof(double) }, { "Libelle", typeof(string) } },
                new Dictionary<string, bool> { { "Libelle", true } },
                new Dictionary<string, Tuple<Type, string>> { { "Cadence", Tuple.Create(typeof(double), "12.5") } },
                typeof(double), p_strCode, "Resultat");
            return w_oComp;
        }

        [Fact]
        public void A_VB_function_compiles_runs_and_hands_back_its_ByRef_arguments()
        {
            // The cadence defaults to 12.5, so 50 / 12.5 = 4. The label "op" comes back as "OP 4".
            var w_oComp = Compilateur("Resultat = Quantite / Cadence\nLibelle = UCase(Libelle) & \" \" & Resultat.ToString(System.Globalization.CultureInfo.InvariantCulture)");
            Assert.NotNull(w_oComp.Compile());
            Assert.Empty(w_oComp.Errors);

            object[] w_Args = { 50.0, "op" };
            // The function is found by name in lower case, so method lookup here does not depend
            // on case.
            Assert.Equal(4.0, w_oComp.ExecuteMethode("duree", w_Args));
            Assert.Equal("OP 4", w_Args[1]);
            Assert.False(w_oComp.LastExecutionInError);
        }

        [Fact]
        public void Errors_name_the_function_and_the_script_line_and_a_run_error_gives_the_default_value()
        {
            var w_oComp = Compilateur("Resultat = Quantite\nResultat = Inconnue + 1");
            Assert.Null(w_oComp.Compile());
            Assert.StartsWith("Duree (2) : BC30451", Assert.Single(w_oComp.Errors));

            // The array has indices 0 and 1. Index 5 fails at run time, so the call returns the
            // default 0.0 and the error is recorded for method 0.
            var w_oDiv = Compilateur("Dim t As Integer() = New Integer(1) {}\nResultat = t(CInt(Quantite))");
            Assert.NotNull(w_oDiv.Compile());
            Assert.Equal(0.0, w_oDiv.ExecuteMethode(0, new object[] { 5.0, "" }));
            Assert.True(w_oDiv.LastExecutionInError);
            Assert.Single(w_oDiv.ErreurParMethode[0]);
        }

        [Fact]
        public void A_test_compile_checks_the_code_in_its_own_domain()
        {
            var w_oComp = Compilateur("Resultat = Quantite * 2", true);
            try
            {
                Assert.NotNull(w_oComp.Compile());
                // A test compile uses a domain other than the current one, so that domain is
                // unloaded at the end.
                Assert.NotSame(AppDomain.CurrentDomain, w_oComp.Domain);
                // A script with an incomplete line fails the test compile and returns null.
                Assert.Null(Compilateur("Resultat = ", true).Compile());
            }
            finally
            {
                AppDomain.Unload(w_oComp.Domain);
            }
        }
    }
}
