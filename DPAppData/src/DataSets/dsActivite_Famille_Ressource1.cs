/*
 * Keeps rows that link activities to resource families, in a one-table dataset. Each row is
 * identified by a single integer ID and also holds a label, a resource family number and an
 * activity code. Unlike the tables keyed on two technical element pairs, this table offers lookup
 * by key: FindByID_ACTIVITE_FAMILLE_RESSOURCE hands the ID straight to Trouver.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsActivite_Famille_Ressource1 : DataSet
    {
        public dsActivite_Famille_Ressource1()
        {
            DataSetName = "dsActivite_Famille_Ressource1";
            Tables.Add(new ACTIVITE_FAMILLE_RESSOURCEDataTable());
        }

        public ACTIVITE_FAMILLE_RESSOURCEDataTable ACTIVITE_FAMILLE_RESSOURCE => (ACTIVITE_FAMILLE_RESSOURCEDataTable)Tables["ACTIVITE_FAMILLE_RESSOURCE"];

        public partial class ACTIVITE_FAMILLE_RESSOURCEDataTable : claTableTypee<ACTIVITE_FAMILLE_RESSOURCERow>
        {
            public ACTIVITE_FAMILLE_RESSOURCEDataTable() : base("ACTIVITE_FAMILLE_RESSOURCE")
            {
                Colonne("ID_ACTIVITE_FAMILLE_RESSOURCE", typeof(int));
                Colonne("LIB_ACTIVITE_FAMILLE_RESSOURCE", typeof(string));
                Colonne("NUM_FAMILLE_RESSOURCE", typeof(short));
                Colonne("COD_ACTIVITE", typeof(string));
                // Only the integer ID goes to Cle, so the same activity code and family number may
                // appear in several rows as long as their IDs differ.
                Cle("ID_ACTIVITE_FAMILLE_RESSOURCE");
            }

            protected override ACTIVITE_FAMILLE_RESSOURCERow NouvelleLigne(DataRowBuilder builder) => new ACTIVITE_FAMILLE_RESSOURCERow(builder);
            /// <summary>
            /// Passes one int to Trouver, which matches the single int column given to Cle.
            /// Changing the key's type or arity means changing this signature too.
            /// </summary>
            public ACTIVITE_FAMILLE_RESSOURCERow FindByID_ACTIVITE_FAMILLE_RESSOURCE(int ID_ACTIVITE_FAMILLE_RESSOURCE) => Trouver(ID_ACTIVITE_FAMILLE_RESSOURCE);
        }

        public partial class ACTIVITE_FAMILLE_RESSOURCERow : claLigneTypee
        {
            internal ACTIVITE_FAMILLE_RESSOURCERow(DataRowBuilder builder) : base(builder) { }

            public int ID_ACTIVITE_FAMILLE_RESSOURCE { get => Lire<int>("ID_ACTIVITE_FAMILLE_RESSOURCE"); set => Ecrire("ID_ACTIVITE_FAMILLE_RESSOURCE", value); }
            public string LIB_ACTIVITE_FAMILLE_RESSOURCE { get => Lire<string>("LIB_ACTIVITE_FAMILLE_RESSOURCE"); set => Ecrire("LIB_ACTIVITE_FAMILLE_RESSOURCE", value); }
            public short NUM_FAMILLE_RESSOURCE { get => Lire<short>("NUM_FAMILLE_RESSOURCE"); set => Ecrire("NUM_FAMILLE_RESSOURCE", value); }
            public string COD_ACTIVITE { get => Lire<string>("COD_ACTIVITE"); set => Ecrire("COD_ACTIVITE", value); }
        }
    }
}
