using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Markdig;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Les notes de mise à jour livrées avec le programme (Readme.md, à côté de l'exécutable),
    /// mises en HTML et ouvertes dans le navigateur.
    /// </summary>
    public static class claMarkDown
    {
        public const string FICHIER_README = "Readme.md";

        /// <summary>Ecrit le HTML des notes p_strFichierMarkdown dans p_strFichierHtml ; rend son chemin.</summary>
        public static string Convertir_Fichier(string p_strFichierMarkdown, string p_strFichierHtml, string p_strTitre)
        {
            string w_strCorps = Markdown.ToHtml(File.ReadAllText(p_strFichierMarkdown, Encoding.UTF8), new MarkdownPipelineBuilder().UseAdvancedExtensions().Build());
            File.WriteAllText(p_strFichierHtml, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + System.Net.WebUtility.HtmlEncode(p_strTitre) + "</title></head><body>" + w_strCorps + "</body></html>", Encoding.UTF8);
            return p_strFichierHtml;
        }

        /// <summary>Ouvre les notes de mise à jour dans le navigateur ; un message quand elles manquent.</summary>
        public static void ShowHTMLFichierReadme(claBag p_oBag)
        {
            string w_strSource = Path.Combine(Application.StartupPath, FICHIER_README);
            string w_strTitre = p_oBag.Local.GetText(Asy.Id_Res, "_#4036", "Notes de mise à jour");
            if (!File.Exists(w_strSource))
            {
                MessageBox.Show(p_oBag.Local.GetText(Asy.Id_Res, "_#0445", "Erreur fichier %1", w_strSource), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string w_strHtml = Convertir_Fichier(w_strSource, Path.Combine(Path.GetTempPath(), "DirectPlanning 4 - " + w_strTitre + ".html"), w_strTitre);
            try
            {
                Process.Start(w_strHtml);
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception || ex is InvalidOperationException)
            {
                p_oBag.AjouterJournal(ex.Message, eCodeTrace.Erreur);
                MessageBox.Show(ex.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
