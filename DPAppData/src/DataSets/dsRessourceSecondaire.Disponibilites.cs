/*
 * Adds to dsRessourceSecondaire the table of availability ranges, each giving a quantity for one
 * ID_RS over a DATE_DEBUT to DATE_FIN span. The dsRessourceSecondaire constructor creates the
 * table. This part declares its columns, its typed accessor and a row class with a property for
 * every column.
 */
using System;
using System.Data;

namespace DirectPlanning
{
    public partial class dsRessourceSecondaire
    {
        public Disponibilite_RSDataTable Disponibilite_RS => (Disponibilite_RSDataTable)Tables["Disponibilite_RS"];

        /// <summary>Plages de disponibilité saisies d'une ressource secondaire : la quantité disponible de DATE_DEBUT à DATE_FIN.</summary>
        public partial class Disponibilite_RSDataTable : claTableTypee<Disponibilite_RSRow>
        {
            public Disponibilite_RSDataTable() : base("Disponibilite_RS")
            {
                Colonne("ID_RS", typeof(int));
                Colonne("DATE_DEBUT", typeof(DateTime));
                Colonne("DATE_FIN", typeof(DateTime));
                Colonne("QTE_DISPO", typeof(double));
                // The key is resource and start only, so two ranges of one resource are told apart
                // by DATE_DEBUT alone. No relation links ID_RS to Ressource_Secondaire, so ranges
                // are matched to a resource by value.
                Cle("ID_RS", "DATE_DEBUT");
            }

            protected override Disponibilite_RSRow NouvelleLigne(DataRowBuilder builder) => new Disponibilite_RSRow(builder);
        }

        public partial class Disponibilite_RSRow : claLigneTypee
        {
            internal Disponibilite_RSRow(DataRowBuilder builder) : base(builder) { }

            public int ID_RS { get => Lire<int>("ID_RS"); set => Ecrire("ID_RS", value); }
            public DateTime DATE_DEBUT { get => Lire<DateTime>("DATE_DEBUT"); set => Ecrire("DATE_DEBUT", value); }
            public DateTime DATE_FIN { get => Lire<DateTime>("DATE_FIN"); set => Ecrire("DATE_FIN", value); }
            public double QTE_DISPO { get => Lire<double>("QTE_DISPO"); set => Ecrire("QTE_DISPO", value); }
        }
    }
}
