using System;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Socle des tables typées des DataSets (ds*) : colonnes, clé primaire, lignes typées.
    /// Les colonnes sont retrouvées par leur nom, ce qui reste juste après Clone, Copy et ReadXml.
    /// </summary>
    public abstract class claTableTypee<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        protected claTableTypee(string nom)
        {
            TableName = nom;
        }

        public int Count => Rows.Count;

        protected abstract TRow NouvelleLigne(DataRowBuilder builder);

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => NouvelleLigne(builder);

        protected override Type GetRowType() => typeof(TRow);

        /// <summary>
        /// Ajoute une colonne ; une nouvelle ligne y reçoit la valeur neutre du type (faux, 0, chaîne vide),
        /// sauf pour les dates et les colonnes que les appelants testent à vide (Is...Null).
        /// </summary>
        protected void Colonne(string nom, Type type, bool avecDefaut = true)
        {
            DataColumn colonne = Columns.Add(nom, type);
            if (avecDefaut && type != typeof(DateTime) && type != typeof(TimeSpan))
                colonne.DefaultValue = type == typeof(string) ? string.Empty : Convert.ChangeType(0, type);
        }

        /// <summary>Colonnes numérotées de..a, nommées d'après le modèle ({0} = numéro).</summary>
        protected void Colonnes(string modele, int de, int a, Type type)
        {
            for (int numero = de; numero <= a; numero++)
                Colonne(string.Format(modele, numero), type);
        }

        protected void Cle(params string[] noms)
        {
            PrimaryKey = noms.Select(n => Columns[n]).ToArray();
        }

        protected TRow Trouver(params object[] cles) => (TRow)Rows.Find(cles);

        /// <summary>Prochain identifiant libre d'une colonne numérique (plus grand + 1, 1 pour une table vide).</summary>
        protected int ProchainNumero(string colonne)
        {
            object max = Compute("MAX(" + colonne + ")", string.Empty);
            return max is DBNull ? 1 : Convert.ToInt32(max) + 1;
        }
    }

    /// <summary>Socle des lignes typées : lecture et écriture des colonnes par leur nom.</summary>
    public abstract class claLigneTypee : DataRow
    {
        protected claLigneTypee(DataRowBuilder builder) : base(builder)
        {
        }

        /// <summary>Valeur de la colonne ; vide, elle vaut null pour une chaîne et lève StrongTypingException sinon.</summary>
        protected T Lire<T>(string colonne)
        {
            object valeur = this[colonne];
            if (valeur is DBNull)
            {
                if (default(T) == null)
                    return default;
                throw new StrongTypingException($"La valeur de la colonne '{colonne}' de la table '{Table.TableName}' est DBNull.", null);
            }
            return (T)valeur;
        }

        protected void Ecrire(string colonne, object valeur)
        {
            this[colonne] = valeur ?? DBNull.Value;
        }

        protected static string Nom(string modele, int index) => string.Format(modele, index);

        protected TRow[] Enfants<TRow>(string relation) where TRow : DataRow
        {
            return GetChildRows(relation).Cast<TRow>().ToArray();
        }
    }
}
