using System;
using Npgsql;

namespace CalreVo.Data
{
    /// <summary>
    /// Un serveur de bases de plannings, désigné comme "serveur\instance". PostgreSQL tient lieu
    /// du serveur SQL : le poste local ("localhost", ".", le nom de la machine) est joint à
    /// l'adresse que donnent les réglages, un autre serveur par son nom ; l'instance est le
    /// service PostgreSQL qui écoute sur le port des réglages.
    /// </summary>
    public class claInstanceSQLSERVER
    {
        /// <summary>Adresse du serveur de bases de ce poste (réglages de l'utilisateur).</summary>
        public static string Adresse_Locale { get; set; }

        /// <summary>Port du serveur de bases (réglages de l'utilisateur).</summary>
        public static int Port { get; set; }

        /// <summary>Délai de connexion, en secondes.</summary>
        public const int DELAI_CONNEXION = 5;

        public int Id { get; set; }
        public string NomServeur { get; set; } = string.Empty;
        public string NomInstance { get; set; } = string.Empty;

        public string Serveur_Instance
        {
            get { return NomServeur + "\\" + NomInstance; }
        }

        /// <summary>L'adresse à joindre pour un nom de serveur (seul ou suivi de "\instance").</summary>
        public static string Adresse_Serveur(string p_strServeur)
        {
            var w_strServeur = (p_strServeur ?? string.Empty).Split('\\')[0].Trim();
            if (w_strServeur.Length == 0 || w_strServeur == "." || string.Equals(w_strServeur, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(w_strServeur, "(local)", StringComparison.OrdinalIgnoreCase) || string.Equals(w_strServeur, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return Adresse_Locale;
            return w_strServeur;
        }

        /// <summary>La chaîne de connexion à une base du serveur p_strServeur ("serveur\instance").</summary>
        public static string Chaine_Connexion(string p_strServeur, string p_strBase, string p_strLogin, string p_strPassword)
        {
            var w_oChaine = new NpgsqlConnectionStringBuilder
            {
                Host = Adresse_Serveur(p_strServeur),
                Port = Port,
                Database = p_strBase,
                Username = p_strLogin,
                Password = p_strPassword,
                Timeout = DELAI_CONNEXION,
                Pooling = false
            };
            return w_oChaine.ConnectionString;
        }

        public override string ToString()
        {
            return Serveur_Instance;
        }
    }
}
