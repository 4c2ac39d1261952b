using System;
using System.Collections.Generic;
using Npgsql;

namespace CalreVo.Data
{
    /// <summary>
    /// Les bases de plannings d'un serveur : les bases dont le nom est le préfixe suivi d'un
    /// numéro, par numéro, chacune avec la description qu'elle porte. Sans login, celui des
    /// plannings (directplanning) est pris.
    /// </summary>
    public class claCollectionBasesSQLSERVER
    {
        public const string LOGIN_DEFAUT = "directplanning";
        public const string PASSWORD_DEFAUT = "<DB_PASSWORD>";

        public claCollectionBasesSQLSERVER(claInstanceSQLSERVER p_oServeur, string p_strPrefixe)
            : this(p_oServeur, p_strPrefixe, LOGIN_DEFAUT, PASSWORD_DEFAUT)
        {
        }

        public claCollectionBasesSQLSERVER(claInstanceSQLSERVER p_oServeur, string p_strPrefixe, string p_strLogin, string p_strPassword)
        {
            try
            {
                using (var w_oConnexion = new NpgsqlConnection(claInstanceSQLSERVER.Chaine_Connexion(p_oServeur.Serveur_Instance, "postgres", p_strLogin, p_strPassword)))
                {
                    w_oConnexion.Open();
                    ListeBases.AddRange(Lire_Bases(w_oConnexion, p_strPrefixe));
                }
            }
            catch (Exception ex) when (ex is NpgsqlException || ex is PostgresException || ex is System.Net.Sockets.SocketException || ex is TimeoutException || ex is ArgumentException)
            {
                Erreur_Initialisation = true;
                Message_Erreur = ex.Message;
            }
        }

        public List<claBaseSQLSERVER> ListeBases { get; } = new List<claBaseSQLSERVER>();

        /// <summary>Vrai quand le serveur n'a pu être lu (serveur injoignable, login refusé).</summary>
        public bool Erreur_Initialisation { get; }

        public string Message_Erreur { get; } = string.Empty;

        /// <summary>Les bases de plannings du serveur joint par p_oConnexion, par numéro.</summary>
        public static List<claBaseSQLSERVER> Lire_Bases(NpgsqlConnection p_oConnexion, string p_strPrefixe)
        {
            var w_colBases = new List<claBaseSQLSERVER>();
            using (var w_oCommande = new NpgsqlCommand("SELECT datname, COALESCE(shobj_description(oid, 'pg_database'), '') FROM pg_database "
                + "WHERE substr(datname, 1, length(@prefixe)) = @prefixe AND substr(datname, length(@prefixe) + 1) ~ '^[0-9]+$' "
                + "ORDER BY substr(datname, length(@prefixe) + 1)::int", p_oConnexion))
            {
                w_oCommande.Parameters.AddWithValue("prefixe", p_strPrefixe);
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                {
                    while (w_oLecteur.Read())
                        w_colBases.Add(new claBaseSQLSERVER(w_oLecteur.GetString(0), p_strPrefixe) { Id = w_colBases.Count, Description_Base = w_oLecteur.GetString(1) });
                }
            }
            return w_colBases;
        }
    }
}
