/*
 * Defines a typed DataSet with one table, CONFIG_MARQUEUR, keyed on a short NUM_MARQUEUR. Each row
 * holds a label, a short type, four boolean flags, a short NUM_ENTITE_PORTEE, four unnumbered int
 * COULEUR_ columns and a short MOTIF_SIMPLE. It then has four groups of five numbered state
 * columns and two groups of ten numbered parameter columns. The constructor declares single
 * columns with Colonne, numbered groups with Colonnes and the key with Cle, and rows read and
 * write cells by name through Lire and Ecrire. Some numbered columns have both fixed properties
 * and indexed get_/set_ methods reaching the same cell. LABEL_ETAT and RECEPTION_ELEMENT_ETAT are
 * reached only through their indexed methods.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsConfigMarqueur0 : DataSet
    {
        public dsConfigMarqueur0()
        {
            DataSetName = "dsConfigMarqueur0";
            // Registers the table in the constructor so the CONFIG_MARQUEUR property can find it
            // right away.
            Tables.Add(new CONFIG_MARQUEURDataTable());
        }

        /// <summary>
        /// Indexes Tables by the name given to the table's base constructor; a mismatch would make
        /// this property return null.
        /// </summary>
        public CONFIG_MARQUEURDataTable CONFIG_MARQUEUR => (CONFIG_MARQUEURDataTable)Tables["CONFIG_MARQUEUR"];

        public partial class CONFIG_MARQUEURDataTable : claTableTypee<CONFIG_MARQUEURRow>
        {
            public CONFIG_MARQUEURDataTable() : base("CONFIG_MARQUEUR")
            {
                Colonne("NUM_MARQUEUR", typeof(short));
                Colonne("LABEL_MARQUEUR", typeof(string));
                Colonne("TYPE_MARQUEUR", typeof(short));
                Colonne("FLAG_ACTIF", typeof(bool));
                Colonne("FLAG_ALERTE_ELEMENT_NON_RECU", typeof(bool));
                Colonne("FLAG_INACTIF_VISIBLE", typeof(bool));
                Colonne("FLAG_PORTEE_ETENDUE", typeof(bool));
                Colonne("NUM_ENTITE_PORTEE", typeof(short));
                Colonne("COULEUR_ALERTE", typeof(int));
                // This single column is separate from COULEUR_ETAT_1 to COULEUR_ETAT_5 declared
                // below, since the names differ by the numeric suffix.
                Colonne("COULEUR_ETAT", typeof(int));
                Colonne("COULEUR_INACTIF", typeof(int));
                Colonne("COULEUR_SIMPLE", typeof(int));
                Colonne("MOTIF_SIMPLE", typeof(short));
                // All four state groups span 1 to 5, so one state index names one cell in each
                // group. Index 2 gives LABEL_ETAT_2, COULEUR_ETAT_2, MOTIF_ETAT_2 and
                // RECEPTION_ELEMENT_ETAT_2.
                Colonnes("LABEL_ETAT_{0}", 1, 5, typeof(string));
                Colonnes("COULEUR_ETAT_{0}", 1, 5, typeof(int));
                Colonnes("MOTIF_ETAT_{0}", 1, 5, typeof(short));
                Colonnes("RECEPTION_ELEMENT_ETAT_{0}", 1, 5, typeof(short));
                // Parameter groups span 1 to 10, twice the state range. An index such as 7 names a
                // parameter column but no state column.
                Colonnes("LABEL_PARAM_{0}", 1, 10, typeof(string));
                Colonnes("TYPE_PARAM_{0}", 1, 10, typeof(short));
                // Single-column key on NUM_MARQUEUR; FindByNUM_MARQUEUR passes one value against
                // it.
                Cle("NUM_MARQUEUR");
            }

            /// <summary>
            /// Makes the table build CONFIG_MARQUEURRow instances, so rows it returns expose the
            /// typed accessors.
            /// </summary>
            protected override CONFIG_MARQUEURRow NouvelleLigne(DataRowBuilder builder) => new CONFIG_MARQUEURRow(builder);
            public DataColumn NUM_MARQUEURColumn => Columns["NUM_MARQUEUR"];
            public DataColumn FLAG_ACTIFColumn => Columns["FLAG_ACTIF"];
            public CONFIG_MARQUEURRow FindByNUM_MARQUEUR(short NUM_MARQUEUR) => Trouver(NUM_MARQUEUR);
        }

        public partial class CONFIG_MARQUEURRow : claLigneTypee
        {
            /// <summary>
            /// Internal, so code outside this assembly obtains rows only through the table.
            /// </summary>
            internal CONFIG_MARQUEURRow(DataRowBuilder builder) : base(builder) { }

            public short NUM_MARQUEUR { get => Lire<short>("NUM_MARQUEUR"); set => Ecrire("NUM_MARQUEUR", value); }
            public string LABEL_MARQUEUR { get => Lire<string>("LABEL_MARQUEUR"); set => Ecrire("LABEL_MARQUEUR", value); }
            public short TYPE_MARQUEUR { get => Lire<short>("TYPE_MARQUEUR"); set => Ecrire("TYPE_MARQUEUR", value); }
            public bool FLAG_ACTIF { get => Lire<bool>("FLAG_ACTIF"); set => Ecrire("FLAG_ACTIF", value); }
            public bool FLAG_ALERTE_ELEMENT_NON_RECU { get => Lire<bool>("FLAG_ALERTE_ELEMENT_NON_RECU"); set => Ecrire("FLAG_ALERTE_ELEMENT_NON_RECU", value); }
            public bool FLAG_INACTIF_VISIBLE { get => Lire<bool>("FLAG_INACTIF_VISIBLE"); set => Ecrire("FLAG_INACTIF_VISIBLE", value); }
            public bool FLAG_PORTEE_ETENDUE { get => Lire<bool>("FLAG_PORTEE_ETENDUE"); set => Ecrire("FLAG_PORTEE_ETENDUE", value); }
            public short NUM_ENTITE_PORTEE { get => Lire<short>("NUM_ENTITE_PORTEE"); set => Ecrire("NUM_ENTITE_PORTEE", value); }
            public int COULEUR_ALERTE { get => Lire<int>("COULEUR_ALERTE"); set => Ecrire("COULEUR_ALERTE", value); }
            /// <summary>
            /// Reads the unnumbered COULEUR_ETAT column, not any of the five numbered state colour
            /// columns.
            /// </summary>
            public int COULEUR_ETAT { get => Lire<int>("COULEUR_ETAT"); set => Ecrire("COULEUR_ETAT", value); }
            public int COULEUR_INACTIF { get => Lire<int>("COULEUR_INACTIF"); set => Ecrire("COULEUR_INACTIF", value); }
            public int COULEUR_SIMPLE { get => Lire<int>("COULEUR_SIMPLE"); set => Ecrire("COULEUR_SIMPLE", value); }
            public short MOTIF_SIMPLE { get => Lire<short>("MOTIF_SIMPLE"); set => Ecrire("MOTIF_SIMPLE", value); }
            /// <summary>
            /// Same cell as get_COULEUR_ETAT(1); likewise MOTIF_ETAT_1 is the cell read by
            /// get_MOTIF_ETAT(1).
            /// </summary>
            public int COULEUR_ETAT_1 { get => Lire<int>("COULEUR_ETAT_1"); set => Ecrire("COULEUR_ETAT_1", value); }
            public short MOTIF_ETAT_1 { get => Lire<short>("MOTIF_ETAT_1"); set => Ecrire("MOTIF_ETAT_1", value); }
            public string LABEL_PARAM_1 { get => Lire<string>("LABEL_PARAM_1"); set => Ecrire("LABEL_PARAM_1", value); }
            public string LABEL_PARAM_2 { get => Lire<string>("LABEL_PARAM_2"); set => Ecrire("LABEL_PARAM_2", value); }
            public string LABEL_PARAM_3 { get => Lire<string>("LABEL_PARAM_3"); set => Ecrire("LABEL_PARAM_3", value); }
            public string LABEL_PARAM_4 { get => Lire<string>("LABEL_PARAM_4"); set => Ecrire("LABEL_PARAM_4", value); }
            public string LABEL_PARAM_5 { get => Lire<string>("LABEL_PARAM_5"); set => Ecrire("LABEL_PARAM_5", value); }
            public string LABEL_PARAM_6 { get => Lire<string>("LABEL_PARAM_6"); set => Ecrire("LABEL_PARAM_6", value); }
            public string LABEL_PARAM_7 { get => Lire<string>("LABEL_PARAM_7"); set => Ecrire("LABEL_PARAM_7", value); }
            public string LABEL_PARAM_8 { get => Lire<string>("LABEL_PARAM_8"); set => Ecrire("LABEL_PARAM_8", value); }
            public string LABEL_PARAM_9 { get => Lire<string>("LABEL_PARAM_9"); set => Ecrire("LABEL_PARAM_9", value); }
            public string LABEL_PARAM_10 { get => Lire<string>("LABEL_PARAM_10"); set => Ecrire("LABEL_PARAM_10", value); }
            public short TYPE_PARAM_1 { get => Lire<short>("TYPE_PARAM_1"); set => Ecrire("TYPE_PARAM_1", value); }
            public short TYPE_PARAM_2 { get => Lire<short>("TYPE_PARAM_2"); set => Ecrire("TYPE_PARAM_2", value); }
            public short TYPE_PARAM_3 { get => Lire<short>("TYPE_PARAM_3"); set => Ecrire("TYPE_PARAM_3", value); }
            public short TYPE_PARAM_4 { get => Lire<short>("TYPE_PARAM_4"); set => Ecrire("TYPE_PARAM_4", value); }
            public short TYPE_PARAM_5 { get => Lire<short>("TYPE_PARAM_5"); set => Ecrire("TYPE_PARAM_5", value); }
            public short TYPE_PARAM_6 { get => Lire<short>("TYPE_PARAM_6"); set => Ecrire("TYPE_PARAM_6", value); }
            public short TYPE_PARAM_7 { get => Lire<short>("TYPE_PARAM_7"); set => Ecrire("TYPE_PARAM_7", value); }
            public short TYPE_PARAM_8 { get => Lire<short>("TYPE_PARAM_8"); set => Ecrire("TYPE_PARAM_8", value); }
            public short TYPE_PARAM_9 { get => Lire<short>("TYPE_PARAM_9"); set => Ecrire("TYPE_PARAM_9", value); }
            public short TYPE_PARAM_10 { get => Lire<short>("TYPE_PARAM_10"); set => Ecrire("TYPE_PARAM_10", value); }
            /// <summary>
            /// Composes the name from the index: index 3 reads LABEL_ETAT_3. Only 1 to 5 correspond
            /// to columns the constructor created.
            /// </summary>
            public string get_LABEL_ETAT(int index) => Lire<string>(Nom("LABEL_ETAT_{0}", index));
            public void set_LABEL_ETAT(int index, string value) => Ecrire(Nom("LABEL_ETAT_{0}", index), value);
            /// <summary>
            /// get_COULEUR_ETAT(1) reads COULEUR_ETAT_1, not the unnumbered COULEUR_ETAT that the
            /// property of the same stem returns.
            /// </summary>
            public int get_COULEUR_ETAT(int index) => Lire<int>(Nom("COULEUR_ETAT_{0}", index));
            public void set_COULEUR_ETAT(int index, int value) => Ecrire(Nom("COULEUR_ETAT_{0}", index), value);
            public short get_MOTIF_ETAT(int index) => Lire<short>(Nom("MOTIF_ETAT_{0}", index));
            public void set_MOTIF_ETAT(int index, short value) => Ecrire(Nom("MOTIF_ETAT_{0}", index), value);
            /// <summary>
            /// These methods are the only typed way to reach RECEPTION_ELEMENT_ETAT_1 to _5,
            /// because those columns have no fixed properties.
            /// </summary>
            public short get_RECEPTION_ELEMENT_ETAT(int index) => Lire<short>(Nom("RECEPTION_ELEMENT_ETAT_{0}", index));
            public void set_RECEPTION_ELEMENT_ETAT(int index, short value) => Ecrire(Nom("RECEPTION_ELEMENT_ETAT_{0}", index), value);
            /// <summary>
            /// Takes indexes 1 to 10; get_LABEL_PARAM(5) and the LABEL_PARAM_5 property address the
            /// same cell.
            /// </summary>
            public string get_LABEL_PARAM(int index) => Lire<string>(Nom("LABEL_PARAM_{0}", index));
            public void set_LABEL_PARAM(int index, string value) => Ecrire(Nom("LABEL_PARAM_{0}", index), value);
            /// <summary>
            /// Index 1 reads TYPE_PARAM_1, the cell behind the TYPE_PARAM_1 property.
            /// </summary>
            public short get_TYPE_PARAM(int index) => Lire<short>(Nom("TYPE_PARAM_{0}", index));
            public void set_TYPE_PARAM(int index, short value) => Ecrire(Nom("TYPE_PARAM_{0}", index), value);
        }
    }
}
