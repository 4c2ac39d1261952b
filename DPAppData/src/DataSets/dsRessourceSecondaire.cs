/*
 * Defines the DataSet for secondary resources: the resources, their families, the needs, the table
 * linking needs to resources, and the availability ranges declared in the other part of this
 * class. The constructor adds the five tables and then three relations. One links family to
 * resource on ID_FAMILLE, and two link need and resource to the link table on ID_BESOIN and ID_RS,
 * which makes that table a many-to-many join. Typed accessors fetch tables by name, none of the
 * tables offers a FindBy method, and the row classes expose only a few columns.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsRessourceSecondaire : DataSet
    {
        public dsRessourceSecondaire()
        {
            DataSetName = "dsRessourceSecondaire";
            Tables.Add(new Ressource_SecondaireDataTable());
            Tables.Add(new BESOINDataTable());
            Tables.Add(new Famille_Ressource_SecondaireDataTable());
            Tables.Add(new Besoin_Ressource_SecondaireDataTable());
            // Tables go in before the relations, which look them up by name. Disponibilite_RS is
            // declared in the other part of this class and has its accessor there.
            Tables.Add(new Disponibilite_RSDataTable());
            // Relations are made with createConstraints false, so no unique or foreign key
            // constraint exists. A resource may hold an ID_FAMILLE with no family row, and
            // deleting a family or need leaves dependent rows in place. Each column pair is int,
            // as a relation requires matching types.
            Relations.Add("Famille_Ressource_Secondaire_Ressource_Secondaire", Tables["Famille_Ressource_Secondaire"].Columns["ID_FAMILLE"], Tables["Ressource_Secondaire"].Columns["ID_FAMILLE"], false);
            Relations.Add("BESOIN_Besoin_Ressource_Secondaire", Tables["BESOIN"].Columns["ID_BESOIN"], Tables["Besoin_Ressource_Secondaire"].Columns["ID_BESOIN"], false);
            // With the previous relation, this makes Besoin_Ressource_Secondaire the child of both
            // BESOIN and Ressource_Secondaire; no row class in this file offers methods to follow
            // these relations.
            Relations.Add("Ressource_Secondaire_Besoin_Ressource_Secondaire", Tables["Ressource_Secondaire"].Columns["ID_RS"], Tables["Besoin_Ressource_Secondaire"].Columns["ID_RS"], false);
        }

        public Ressource_SecondaireDataTable Ressource_Secondaire => (Ressource_SecondaireDataTable)Tables["Ressource_Secondaire"];
        public BESOINDataTable BESOIN => (BESOINDataTable)Tables["BESOIN"];
        public Famille_Ressource_SecondaireDataTable Famille_Ressource_Secondaire => (Famille_Ressource_SecondaireDataTable)Tables["Famille_Ressource_Secondaire"];
        public Besoin_Ressource_SecondaireDataTable Besoin_Ressource_Secondaire => (Besoin_Ressource_SecondaireDataTable)Tables["Besoin_Ressource_Secondaire"];

        public partial class Ressource_SecondaireDataTable : claTableTypee<Ressource_SecondaireRow>
        {
            public Ressource_SecondaireDataTable() : base("Ressource_Secondaire")
            {
                Colonne("ID_RS", typeof(int));
                Colonne("LIB_RS", typeof(string));
                Colonne("LIB_COURT_RS", typeof(string));
                Colonne("TYPE_RS", typeof(short));
                Colonne("ID_FAMILLE", typeof(int));
                Colonne("ORDRE_RS", typeof(short));
                Colonne("COULEUR_RS", typeof(int));
                Colonne("INTERVAL_SAISIE", typeof(int));
                // The four FLAG_FACTION_*_ACTIF flags and the four QTE_DISPO_* quantities share
                // the suffixes JOUR, MATIN, APREM and NUIT. The row class exposes none of them, so
                // they are read through the table's column properties.
                Colonne("FLAG_FACTION_JOUR_ACTIF", typeof(bool));
                Colonne("FLAG_FACTION_MATIN_ACTIF", typeof(bool));
                Colonne("FLAG_FACTION_APREM_ACTIF", typeof(bool));
                Colonne("FLAG_FACTION_NUIT_ACTIF", typeof(bool));
                Colonne("QTE_DISPO_JOUR", typeof(double));
                Colonne("QTE_DISPO_MATIN", typeof(double));
                Colonne("QTE_DISPO_APREM", typeof(double));
                Colonne("QTE_DISPO_NUIT", typeof(double));
                Colonne("SUP_LIB_FAMILLE", typeof(string));
                Colonne("SUP_NB_BS_AFFECTES", typeof(int));
                // ID_RS alone is the key here, while Besoin_Ressource_Secondaire and
                // Disponibilite_RS use it as part of theirs.
                Cle("ID_RS");
            }

            protected override Ressource_SecondaireRow NouvelleLigne(DataRowBuilder builder) => new Ressource_SecondaireRow(builder);
            public DataColumn ID_RSColumn => Columns["ID_RS"];
            public DataColumn LIB_RSColumn => Columns["LIB_RS"];
            public DataColumn LIB_COURT_RSColumn => Columns["LIB_COURT_RS"];
            public DataColumn TYPE_RSColumn => Columns["TYPE_RS"];
            public DataColumn ID_FAMILLEColumn => Columns["ID_FAMILLE"];
            public DataColumn ORDRE_RSColumn => Columns["ORDRE_RS"];
            public DataColumn COULEUR_RSColumn => Columns["COULEUR_RS"];
            public DataColumn INTERVAL_SAISIEColumn => Columns["INTERVAL_SAISIE"];
            public DataColumn FLAG_FACTION_JOUR_ACTIFColumn => Columns["FLAG_FACTION_JOUR_ACTIF"];
            public DataColumn FLAG_FACTION_MATIN_ACTIFColumn => Columns["FLAG_FACTION_MATIN_ACTIF"];
            public DataColumn FLAG_FACTION_APREM_ACTIFColumn => Columns["FLAG_FACTION_APREM_ACTIF"];
            public DataColumn FLAG_FACTION_NUIT_ACTIFColumn => Columns["FLAG_FACTION_NUIT_ACTIF"];
            public DataColumn QTE_DISPO_JOURColumn => Columns["QTE_DISPO_JOUR"];
            public DataColumn QTE_DISPO_MATINColumn => Columns["QTE_DISPO_MATIN"];
            public DataColumn QTE_DISPO_APREMColumn => Columns["QTE_DISPO_APREM"];
            public DataColumn QTE_DISPO_NUITColumn => Columns["QTE_DISPO_NUIT"];
            public DataColumn SUP_LIB_FAMILLEColumn => Columns["SUP_LIB_FAMILLE"];
            public DataColumn SUP_NB_BS_AFFECTESColumn => Columns["SUP_NB_BS_AFFECTES"];
        }

        public partial class Ressource_SecondaireRow : claLigneTypee
        {
            internal Ressource_SecondaireRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Only ID_RS has a typed property; every other column of a secondary resource must be
            /// read by column name.
            /// </summary>
            public int ID_RS { get => Lire<int>("ID_RS"); set => Ecrire("ID_RS", value); }
        }

        public partial class BESOINDataTable : claTableTypee<BESOINRow>
        {
            public BESOINDataTable() : base("BESOIN")
            {
                Colonne("ID_BESOIN", typeof(int));
                Colonne("LIB_BESOIN", typeof(string));
                Colonne("ORDRE_BESOIN", typeof(short));
                Colonne("COULEUR", typeof(int));
                Colonne("SUP_NB_MACHINE_ASSOCIEES", typeof(int));
                Colonne("SUP_NB_RS_AFFECTES", typeof(int));
                // ID_BESOIN is the parent column of the relation to the link table, so the join
                // rows of a need carry this value.
                Cle("ID_BESOIN");
            }

            protected override BESOINRow NouvelleLigne(DataRowBuilder builder) => new BESOINRow(builder);
            public DataColumn ID_BESOINColumn => Columns["ID_BESOIN"];
            public DataColumn LIB_BESOINColumn => Columns["LIB_BESOIN"];
            public DataColumn ORDRE_BESOINColumn => Columns["ORDRE_BESOIN"];
            public DataColumn COULEURColumn => Columns["COULEUR"];
            public DataColumn SUP_NB_MACHINE_ASSOCIEESColumn => Columns["SUP_NB_MACHINE_ASSOCIEES"];
            public DataColumn SUP_NB_RS_AFFECTESColumn => Columns["SUP_NB_RS_AFFECTES"];
        }

        public partial class BESOINRow : claLigneTypee
        {
            internal BESOINRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ID_BESOIN and COULEUR are the only typed properties; LIB_BESOIN and ORDRE_BESOIN
            /// have column accessors on the table only.
            /// </summary>
            public int ID_BESOIN { get => Lire<int>("ID_BESOIN"); set => Ecrire("ID_BESOIN", value); }
            public int COULEUR { get => Lire<int>("COULEUR"); set => Ecrire("COULEUR", value); }
        }

        public partial class Famille_Ressource_SecondaireDataTable : claTableTypee<Famille_Ressource_SecondaireRow>
        {
            public Famille_Ressource_SecondaireDataTable() : base("Famille_Ressource_Secondaire")
            {
                Colonne("ID_FAMILLE", typeof(int));
                Colonne("LIB_FAMILLE", typeof(string));
                // ORDRE is int here and in the link table, while the resource and need tables use
                // short ORDRE_RS and ORDRE_BESOIN.
                Colonne("ORDRE", typeof(int));
                Cle("ID_FAMILLE");
            }

            protected override Famille_Ressource_SecondaireRow NouvelleLigne(DataRowBuilder builder) => new Famille_Ressource_SecondaireRow(builder);
            public DataColumn ID_FAMILLEColumn => Columns["ID_FAMILLE"];
            public DataColumn LIB_FAMILLEColumn => Columns["LIB_FAMILLE"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
        }

        public partial class Famille_Ressource_SecondaireRow : claLigneTypee
        {
            internal Famille_Ressource_SecondaireRow(DataRowBuilder builder) : base(builder) { }

            public int ORDRE { get => Lire<int>("ORDRE"); set => Ecrire("ORDRE", value); }
        }

        public partial class Besoin_Ressource_SecondaireDataTable : claTableTypee<Besoin_Ressource_SecondaireRow>
        {
            public Besoin_Ressource_SecondaireDataTable() : base("Besoin_Ressource_Secondaire")
            {
                Colonne("ID_BESOIN", typeof(int));
                Colonne("ID_RS", typeof(int));
                Colonne("ORDRE", typeof(int));
                // One row per need and resource pair, so a resource is assigned to a given need at
                // most once; ORDRE sits outside the key.
                Cle("ID_BESOIN", "ID_RS");
            }

            protected override Besoin_Ressource_SecondaireRow NouvelleLigne(DataRowBuilder builder) => new Besoin_Ressource_SecondaireRow(builder);
            public DataColumn ID_BESOINColumn => Columns["ID_BESOIN"];
            public DataColumn ID_RSColumn => Columns["ID_RS"];
            public DataColumn ORDREColumn => Columns["ORDRE"];
        }

        public partial class Besoin_Ressource_SecondaireRow : claLigneTypee
        {
            internal Besoin_Ressource_SecondaireRow(DataRowBuilder builder) : base(builder) { }

            public int ID_BESOIN { get => Lire<int>("ID_BESOIN"); set => Ecrire("ID_BESOIN", value); }
            /// <summary>
            /// ID_RS is the child column of the relation from Ressource_Secondaire, and ID_BESOIN
            /// of the one from BESOIN.
            /// </summary>
            public int ID_RS { get => Lire<int>("ID_RS"); set => Ecrire("ID_RS", value); }
        }
    }
}
