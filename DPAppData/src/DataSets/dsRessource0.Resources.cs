/*
 * Adds to dsRessource0 two tables that hang off a machine by its COD_RESSOURCE: its needs and its
 * process information. The dsRessource0 constructor creates both tables; this part only declares
 * their columns and row classes, plus the typed accessors, which fetch by name and cast. Neither
 * table is tied to RESSOURCE by a relation, so rows are matched to a machine by code value alone.
 */
using System.Data;

namespace DirectPlanning
{
    public partial class dsRessource0
    {
        public RESSOURCE_BESOINDataTable RESSOURCE_BESOIN => (RESSOURCE_BESOINDataTable)Tables["RESSOURCE_BESOIN"];
        public RESSOURCE_INFO_PROCESSDataTable RESSOURCE_INFO_PROCESS => (RESSOURCE_INFO_PROCESSDataTable)Tables["RESSOURCE_INFO_PROCESS"];

        /// <summary>
        /// Besoins associés à une machine : leur rang, la quantité que demande par défaut une tâche de
        /// la machine, ou la méthode de calcul programmée (QuantiteRS) qui la donne.
        /// </summary>
        public partial class RESSOURCE_BESOINDataTable : claTableTypee<RESSOURCE_BESOINRow>
        {
            public RESSOURCE_BESOINDataTable() : base("RESSOURCE_BESOIN")
            {
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("ID_BESOIN", typeof(int));
                Colonne("ORDRE", typeof(int));
                Colonne("QTE_DEFAUT", typeof(double));
                Colonne("FLAG_METHODE_CALCUL", typeof(bool));
                Colonne("ID_METHODE_CALCUL", typeof(int));
                // One row per machine and need: the same ID_BESOIN may appear under many machines
                // but only once under each.
                Cle("COD_RESSOURCE", "ID_BESOIN");
            }

            protected override RESSOURCE_BESOINRow NouvelleLigne(DataRowBuilder builder) => new RESSOURCE_BESOINRow(builder);
        }

        public partial class RESSOURCE_BESOINRow : claLigneTypee
        {
            /// <summary>
            /// Only the two key columns and ORDRE have typed properties; QTE_DEFAUT,
            /// FLAG_METHODE_CALCUL and ID_METHODE_CALCUL are reached by column name.
            /// </summary>
            internal RESSOURCE_BESOINRow(DataRowBuilder builder) : base(builder) { }

            public string COD_RESSOURCE { get => Lire<string>("COD_RESSOURCE"); set => Ecrire("COD_RESSOURCE", value); }
            public int ID_BESOIN { get => Lire<int>("ID_BESOIN"); set => Ecrire("ID_BESOIN", value); }
            public int ORDRE { get => Lire<int>("ORDRE"); set => Ecrire("ORDRE", value); }
        }

        /// <summary>Informations process qu'une machine montre sur ses tâches.</summary>
        public partial class RESSOURCE_INFO_PROCESSDataTable : claTableTypee<RESSOURCE_INFO_PROCESSRow>
        {
            public RESSOURCE_INFO_PROCESSDataTable() : base("RESSOURCE_INFO_PROCESS")
            {
                Colonne("COD_RESSOURCE", typeof(string));
                Colonne("NUM_INFO_PROCESS", typeof(short));
                // The key pairs the machine code with NUM_INFO_PROCESS, so each info number
                // appears once per machine; the row class exposes no typed properties at all.
                Cle("COD_RESSOURCE", "NUM_INFO_PROCESS");
            }

            protected override RESSOURCE_INFO_PROCESSRow NouvelleLigne(DataRowBuilder builder) => new RESSOURCE_INFO_PROCESSRow(builder);
        }

        public partial class RESSOURCE_INFO_PROCESSRow : claLigneTypee
        {
            internal RESSOURCE_INFO_PROCESSRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}
