/*
 * Extends the task DataSet with a table of per-task needs and with extra typed properties on the
 * task row. The TACHE_BESOIN table itself is added by the dsTache1 constructor in the other part
 * of this class, and the added TACHERow properties read columns that the TACHE table constructor
 * declares there, so a column renamed in one place must be renamed in the other.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsTache1
    {
        /// <summary>
        /// Declared here while the constructor that adds the table lives in the other part of
        /// dsTache1; the cast gives null if no table has that name.
        /// </summary>
        public TACHE_BESOINDataTable TACHE_BESOIN => (TACHE_BESOINDataTable)Tables["TACHE_BESOIN"];

        public partial class TACHERow
        {
            public double QTE_REALISEE { get => Lire<double>("QTE_REALISEE"); set => Ecrire("QTE_REALISEE", value); }
            public double QTE_NON_CONFORME { get => Lire<double>("QTE_NON_CONFORME"); set => Ecrire("QTE_NON_CONFORME", value); }
            public double DUREE_ARRETS_REGLAGE_REALISEE { get => Lire<double>("DUREE_ARRETS_REGLAGE_REALISEE"); set => Ecrire("DUREE_ARRETS_REGLAGE_REALISEE", value); }
            public string LIB_ALERTE_MANUELLE { get => Lire<string>("LIB_ALERTE_MANUELLE"); set => Ecrire("LIB_ALERTE_MANUELLE", value); }
            /// <summary>Nombre d'unités d'oeuvre à produire par unité opératoire ; 0 : les deux unités sont les mêmes.</summary>
            public double NB_UO_PRODUIRE_PAR_UO_OPERATOIRE { get => Lire<double>("NB_UO_PRODUIRE_PAR_UO_OPERATOIRE"); set => Ecrire("NB_UO_PRODUIRE_PAR_UO_OPERATOIRE", value); }
            /// <summary>Nombre d'unités de cadence par unité opératoire ; 0 : les deux unités sont les mêmes.</summary>
            public double NB_UO_CADENCE_PAR_UO_OPERATOIRE { get => Lire<double>("NB_UO_CADENCE_PAR_UO_OPERATOIRE"); set => Ecrire("NB_UO_CADENCE_PAR_UO_OPERATOIRE", value); }
        }

        /// <summary>Besoins (de ressources secondaires) d'une tâche : quantité, imposée ou non.</summary>
        public partial class TACHE_BESOINDataTable : claTableTypee<TACHE_BESOINRow>
        {
            /// <summary>
            /// Cle takes task and need together; ID_TACHE is long as in TACHE, though no relation
            /// joins the two tables, so rows are matched to a task only by that value.
            /// </summary>
            public TACHE_BESOINDataTable() : base("TACHE_BESOIN")
            {
                Colonne("ID_TACHE", typeof(long));
                Colonne("ID_BESOIN", typeof(int));
                Colonne("QTE_BESOIN", typeof(double));
                Colonne("FLAG_VALEUR_FORCEE", typeof(bool));
                Cle("ID_TACHE", "ID_BESOIN");
            }

            protected override TACHE_BESOINRow NouvelleLigne(DataRowBuilder builder) => new TACHE_BESOINRow(builder);
            /// <summary>
            /// Arguments follow the order of the Cle call: task first, then need.
            /// </summary>
            public TACHE_BESOINRow FindByID_TACHEID_BESOIN(long ID_TACHE, int ID_BESOIN) => Trouver(ID_TACHE, ID_BESOIN);
        }

        public partial class TACHE_BESOINRow : claLigneTypee
        {
            internal TACHE_BESOINRow(DataRowBuilder builder) : base(builder) { }

            public long ID_TACHE { get => Lire<long>("ID_TACHE"); set => Ecrire("ID_TACHE", value); }
            public int ID_BESOIN { get => Lire<int>("ID_BESOIN"); set => Ecrire("ID_BESOIN", value); }
            public double QTE_BESOIN { get => Lire<double>("QTE_BESOIN"); set => Ecrire("QTE_BESOIN", value); }
            public bool FLAG_VALEUR_FORCEE { get => Lire<bool>("FLAG_VALEUR_FORCEE"); set => Ecrire("FLAG_VALEUR_FORCEE", value); }
        }
    }
}
