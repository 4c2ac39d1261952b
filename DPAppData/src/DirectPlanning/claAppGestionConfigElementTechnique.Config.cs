/*
 * Adds deletion checks and redraw tracking to the technical-element configuration. Before
 * deactivation, Controle_Suppression_Possible lists the operations and operation–machine links
 * whose columns hold the element number, and Controle_Suppression_Non_bloquant lists the values,
 * cadences and settings that will be removed. Supprimer deletes those values, cadences and
 * settings and the task links for the number, and blanks the matching task column, all before the
 * base delete runs. Actualise_Planning builds up across Enregistrer and Supprimer and tells
 * callers that the planning needs redrawing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppGestionConfigElementTechnique
    {
        /// <summary>
        /// These columns may hold an element number on operation tables; f_Utilisations keeps only
        /// the ones a given table actually has.
        /// </summary>
        private static readonly string[] s_ColonnesOperation = { "NUM_ELEMENT_TECHNIQUE_PASSAGE_1", "NUM_ELEMENT_TECHNIQUE_PASSAGE_2", "NUM_ELEMENT_TECHNIQUE_REGLAGE_1", "NUM_ELEMENT_TECHNIQUE_REGLAGE_2" };

        protected override string NomElement => Texte("l'élément technique");
        protected override string NomChampLibelle => "LABEL_ELEMENT_TECHNIQUE";

        /// <summary>
        /// Codes are element numbers written as text; short.Parse throws on text such as "abc", or
        /// "40000", which is beyond the short range.
        /// </summary>
        protected override DataRow Trouver_Code(string p_strCode) => Table.Rows.Find(short.Parse(p_strCode));

        /// <summary>Vrai après un Enregistrer qui a changé la configuration, ou un Supprimer : le planning est à redessiner.</summary>
        public bool Actualise_Planning { get; private set; }

        private short Numero => Enregistrement.NUM_ELEMENT_TECHNIQUE;

        /// <summary>Nouvel élément technique de numéro p_Numero, hors de la table jusqu'à Enregistrer.</summary>
        public bool Ajouter(int p_Numero)
        {
            // The base Ajouter with null prepares the record, and the number is set afterwards
            // through an unchecked cast to short, so 70000 would become 4464.
            Ajouter(null);
            Enregistrement.NUM_ELEMENT_TECHNIQUE = (short)p_Numero;
            return true;
        }

        public override bool Enregistrer()
        {
            // The flags are read before the save, because the save may leave the record no longer
            // marked as new or modified.
            bool w_blnModifie = EstNouveau || EstModifie;
            if (!base.Enregistrer())
                return false;
            // The |= keeps an earlier true: a later save with no change does not clear the flag,
            // and nothing in this class resets it.
            Actualise_Planning |= w_blnModifie;
            return true;
        }

        /// <summary>
        /// Ce qui empêche de désactiver l'élément : les opérations et les liens opération-machine
        /// dont la cadence ou le réglage en dépendent, une ligne chacun ; vide quand rien ne l'empêche.
        /// </summary>
        public string Controle_Suppression_Possible()
        {
            var w_Lignes = new List<string>();
            foreach (DataRow w_Row in f_Utilisations(_oPlanning.dsActivite.ACTIVITE))
                w_Lignes.Add(Texte("Opération %1", Convert.ToString(w_Row["COD_ACTIVITE"])));
            foreach (DataRow w_Row in f_Utilisations(_oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE))
            {
                DataRow w_Famille = _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Find(w_Row["ID_ACTIVITE_FAMILLE_RESSOURCE"]);
                // The operation code comes from the linked family row; when no such row is found,
                // the null converts to an empty code.
                w_Lignes.Add(Texte("Opération %1 sur la machine %2", Convert.ToString(w_Famille?["COD_ACTIVITE"]), Convert.ToString(w_Row["COD_RESSOURCE"])));
            }
            return string.Join(Environment.NewLine, w_Lignes);
        }

        /// <summary>Ce que la désactivation efface : les valeurs de l'élément et les cadences et réglages saisis pour elles, une ligne chacun.</summary>
        public string Controle_Suppression_Non_bloquant()
        {
            var w_Lignes = new List<string>();
            foreach (dsElementTechnique0.ELEMENT_TECHNIQUERow w_Row in f_Valeurs())
                w_Lignes.Add(Texte("Valeur %1 - %2", w_Row.COD_ELEMENT_TECHNIQUE, w_Row.LIB_ELEMENT_TECHNIQUE));
            foreach (DataRow w_Row in f_Cadences_Reglages())
                w_Lignes.Add(Texte("%1 de l'opération %2 sur la machine %3", w_Row.Table.TableName == "ACTIVITE_RESSOURCE_CADENCE" ? Texte("Cadence") : Texte("Réglage"), Convert.ToString(w_Row["COD_ACTIVITE"]), Convert.ToString(w_Row["COD_RESSOURCE"])));
            return string.Join(Environment.NewLine, w_Lignes);
        }

        /// <summary>Supprime l'élément avec ses valeurs, les cadences et réglages saisis pour elles, et ses codes sur les tâches.</summary>
        public override bool Supprimer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            short w_Numero = Numero;
            // Each element number has its own task column; for example, element 3 uses
            // COD_ELEMENT_TECHNIQUE_3.
            string w_strColonne = "COD_ELEMENT_TECHNIQUE_" + w_Numero;
            foreach (DataRow w_Row in f_Valeurs().Cast<DataRow>().Concat(f_Cadences_Reglages()).ToList())
                w_Row.Delete();
            // Select returns an array, so deleting rows inside the loop does not disturb the
            // iteration.
            foreach (DataRow w_Row in _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE.Select("NUM_ELEMENT_TECHNIQUE = " + w_Numero))
                w_Row.Delete();
            // This runs only when the task table has that column. Non-empty codes are blanked
            // rather than the tasks being deleted, and null values do not match the filter.
            if (_oPlanning.dsTache.TACHE.Columns.Contains(w_strColonne))
                foreach (DataRow w_Row in _oPlanning.dsTache.TACHE.Select(w_strColonne + " <> ''"))
                    w_Row[w_strColonne] = string.Empty;
            // The dependent rows are already gone at this point, so the flag is raised whatever
            // base.Supprimer returns.
            Actualise_Planning = true;
            return base.Supprimer();
        }

        private IEnumerable<DataRow> f_Utilisations(DataTable p_Table)
        {
            // For element 2 on a table that has all four columns, this gives
            // "NUM_ELEMENT_TECHNIQUE_PASSAGE_1 = 2 OR … OR NUM_ELEMENT_TECHNIQUE_REGLAGE_2 = 2";
            // CurrentRows leaves out rows that are already deleted.
            string w_strFiltre = string.Join(" OR ", s_ColonnesOperation.Where(p_Table.Columns.Contains).Select(c => c + " = " + Numero));
            return p_Table.Select(w_strFiltre, string.Empty, DataViewRowState.CurrentRows);
        }

        private IEnumerable<dsElementTechnique0.ELEMENT_TECHNIQUERow> f_Valeurs()
        {
            // The rows are sorted by value code, so the values are listed in code order.
            return _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.Select("NUM_ELEMENT_TECHNIQUE = " + Numero, "COD_ELEMENT_TECHNIQUE", DataViewRowState.CurrentRows).Cast<dsElementTechnique0.ELEMENT_TECHNIQUERow>();
        }

        private IEnumerable<DataRow> f_Cadences_Reglages()
        {
            // Both tables use the same column names, so one filter serves both. Cadences come
            // first, and Controle_Suppression_Non_bloquant tells the two apart by table name.
            string w_strFiltre = "NUM_ELEMENT_TECHNIQUE_1 = " + Numero + " OR NUM_ELEMENT_TECHNIQUE_2 = " + Numero;
            return _oPlanning.dsActiviteRessourceCadence.ACTIVITE_RESSOURCE_CADENCE.Select(w_strFiltre, string.Empty, DataViewRowState.CurrentRows)
                .Concat(_oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE.Select(w_strFiltre, string.Empty, DataViewRowState.CurrentRows));
        }
    }
}
