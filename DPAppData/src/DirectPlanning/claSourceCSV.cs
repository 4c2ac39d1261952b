using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace DirectPlanning
{
    /// <summary>
    /// Fichier d'import CSV (séparateur ';', guillemets pris en compte, pas de ligne de titres : chaque
    /// ligne est un enregistrement, son type puis sa version en tête) lu dans la table "Source" : une
    /// colonne "#" (numéro de ligne du fichier), puis une colonne texte par champ, nommée comme une
    /// colonne de tableur (B, C, ... Z, AA, ...), autant que la ligne la plus longue en a.
    /// </summary>
    public class claSourceCSV
    {
        public const string SEPARATEUR = ";";

        public claSourceCSV(string p_strRepertoire, string p_strNomFichier)
        {
            Source = new DataSet("Import");
            DataTable w_Table = Source.Tables.Add("Source");
            w_Table.Columns.Add("#", typeof(int));
            var w_lstLignes = new List<KeyValuePair<long, string[]>>();
            using (var w_Lecteur = new TextFieldParser(Path.Combine(p_strRepertoire, p_strNomFichier), Encoding.UTF8, true))
            {
                w_Lecteur.SetDelimiters(SEPARATEUR);
                w_Lecteur.HasFieldsEnclosedInQuotes = true;
                w_Lecteur.TrimWhiteSpace = false;
                while (!w_Lecteur.EndOfData)
                {
                    long w_intLigne = w_Lecteur.LineNumber;
                    w_lstLignes.Add(new KeyValuePair<long, string[]>(w_intLigne, w_Lecteur.ReadFields()));
                }
            }
            foreach (var w_Ligne in w_lstLignes)
            {
                while (w_Table.Columns.Count <= w_Ligne.Value.Length)
                    w_Table.Columns.Add(NomColonne(w_Table.Columns.Count), typeof(string));
            }
            foreach (var w_Ligne in w_lstLignes)
            {
                DataRow w_Row = w_Table.NewRow();
                w_Row[0] = (int)w_Ligne.Key;
                // Les champs qu'une ligne courte n'a pas restent vides.
                for (int c = 0; c < w_Ligne.Value.Length; c++)
                    w_Row[c + 1] = w_Ligne.Value[c];
                w_Table.Rows.Add(w_Row);
            }
        }

        /// <summary>Le contenu du fichier, table "Source".</summary>
        public DataSet Source { get; }

        /// <summary>Nom de tableur de la colonne d'index p_intIndex (0 = A, 25 = Z, 26 = AA).</summary>
        private static string NomColonne(int p_intIndex)
        {
            string w_strNom = ((char)('A' + p_intIndex % 26)).ToString();
            return p_intIndex < 26 ? w_strNom : NomColonne(p_intIndex / 26 - 1) + w_strNom;
        }
    }
}
