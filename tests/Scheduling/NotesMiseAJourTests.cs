using System;
using System.IO;
using DirectPlanning.WinLayer;
using Xunit;

namespace Tests.Scheduling
{
    /// <summary>
    /// Les notes de mise à jour que le premier affichage d'une version ouvre (claMarkDown.ShowHTMLFichierReadme) :
    /// le Readme.md livré à côté du programme, mis en HTML.
    /// </summary>
    public class NotesMiseAJourTests
    {
        [Fact]
        public void The_release_notes_shipped_beside_the_program_are_turned_into_html()
        {
            string w_strSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, claMarkDown.FICHIER_README);
            Assert.True(File.Exists(w_strSource));
            string w_strHtml = Path.Combine(Path.GetTempPath(), "dp-notes-" + Guid.NewGuid().ToString("N") + ".html");
            try
            {
                string w_strTexte = File.ReadAllText(claMarkDown.Convertir_Fichier(w_strSource, w_strHtml, "Notes de mise à jour"));
                Assert.Contains("<title>Notes de mise " + System.Net.WebUtility.HtmlEncode("à") + " jour</title>", w_strTexte);
                Assert.Contains("DirectPlanning 4 — notes de mise à jour</h1>", w_strTexte);
                Assert.Contains("<li>", w_strTexte);
            }
            finally
            {
                File.Delete(w_strHtml);
            }
        }
    }
}
