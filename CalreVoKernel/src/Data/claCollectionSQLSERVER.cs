using System.Collections.Generic;

namespace CalreVo.Data
{
    /// <summary>
    /// Les serveurs de bases proposés : celui que nomment les réglages (aucune recherche sur le
    /// réseau n'est faite), sous l'instance des plannings.
    /// </summary>
    public class claCollectionSQLSERVER
    {
        public const string INSTANCE_PLANNINGS = "SQLEXPRESS_VSW";

        public claCollectionSQLSERVER()
        {
            if (!string.IsNullOrEmpty(claInstanceSQLSERVER.Adresse_Locale))
                Instances.Add(new claInstanceSQLSERVER { Id = 0, NomServeur = claInstanceSQLSERVER.Adresse_Locale, NomInstance = INSTANCE_PLANNINGS });
        }

        public List<claInstanceSQLSERVER> Instances { get; } = new List<claInstanceSQLSERVER>();
    }
}
