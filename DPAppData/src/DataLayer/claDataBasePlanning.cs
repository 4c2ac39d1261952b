using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using CalreVo.Data;
using Npgsql;

namespace DirectPlanning.DataLayer
{
    /// <summary>
    /// Connexion à une base d'un serveur de plannings (PostgreSQL tient lieu de SQL Server) :
    /// FileInfo.HostName est "serveur\instance", FilePath le nom de la base ("Master" : la base
    /// d'administration du serveur). Sans login dans FileInfo, celui des plannings est pris.
    /// Lit et écrit les tables d'un planning comme claFichierDP les range dans un fichier : une
    /// table par DataTable, nommée "propriété.table".
    /// </summary>
    public class claDataBasePlanning : IDisposable
    {
        public const string BASE_MASTER = "Master";
        public const string PREFIXE_BASES = "directplanning";

        private readonly claBag _oBag;

        public claDataBasePlanning(claFileInfo p_FileInfo) : this(p_FileInfo, null)
        {
        }

        public claDataBasePlanning(claFileInfo p_FileInfo, claBag p_oBag)
        {
            FileInfo = p_FileInfo;
            _oBag = p_oBag;
        }

        /// <summary>Sur une connexion déjà ouverte (celle que reçoit le script de base).</summary>
        public claDataBasePlanning(NpgsqlConnection p_oConnexion)
        {
            FileInfo = new claFileInfo { FilePath = p_oConnexion.Database };
            DataConnection = p_oConnexion;
        }

        public claFileInfo FileInfo { get; }
        public NpgsqlConnection DataConnection { get; private set; }
        public NpgsqlTransaction Transaction { get; private set; }
        public string ErrorMsg { get; private set; } = string.Empty;
        public string StackTrace { get; private set; } = string.Empty;

        /// <summary>Le nom de la base sur le serveur : "Master" est la base d'administration.</summary>
        public static string Nom_Base_Serveur(string p_strBase)
        {
            return string.Equals(p_strBase, BASE_MASTER, StringComparison.OrdinalIgnoreCase) ? "postgres" : p_strBase;
        }

        public string Login
        {
            get { return string.IsNullOrEmpty(FileInfo.Login) ? claCollectionBasesSQLSERVER.LOGIN_DEFAUT : FileInfo.Login; }
        }

        public string Password
        {
            get { return string.IsNullOrEmpty(FileInfo.Login) ? claCollectionBasesSQLSERVER.PASSWORD_DEFAUT : FileInfo.Password; }
        }

        /// <summary>Le serveur de la base, tel que le lit claCollectionBasesSQLSERVER.</summary>
        public claInstanceSQLSERVER Instance
        {
            get
            {
                var w_colParties = (FileInfo.HostName ?? string.Empty).Split('\\');
                return new claInstanceSQLSERVER { NomServeur = w_colParties[0], NomInstance = w_colParties.Length > 1 ? w_colParties[1] : claCollectionSQLSERVER.INSTANCE_PLANNINGS };
            }
        }

        /// <summary>Ouvre la connexion ; p_blnTransaction : une transaction est ouverte avec elle. Faux avec ErrorMsg si le serveur refuse.</summary>
        public bool Open(bool p_blnTransaction)
        {
            ErrorMsg = string.Empty;
            StackTrace = string.Empty;
            Close();
            try
            {
                DataConnection = new NpgsqlConnection(claInstanceSQLSERVER.Chaine_Connexion(FileInfo.HostName, Nom_Base_Serveur(FileInfo.FilePath), Login, Password));
                DataConnection.Open();
                if (p_blnTransaction)
                    Transaction = DataConnection.BeginTransaction();
                return true;
            }
            catch (Exception ex) when (Est_Erreur_Serveur(ex))
            {
                ErrorMsg = ex.Message;
                StackTrace = ex.StackTrace ?? string.Empty;
                _oBag?.AjouterJournal("Connexion à la base " + FileInfo.FilePath + " sur " + FileInfo.HostName + " : " + ex.Message, eCodeTrace.Erreur);
                Close();
                return false;
            }
        }

        /// <summary>Valide la transaction ouverte avec la connexion.</summary>
        public void Commit()
        {
            Transaction?.Commit();
            Transaction = null;
        }

        public void Close()
        {
            Transaction?.Dispose();
            Transaction = null;
            DataConnection?.Dispose();
            DataConnection = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Le serveur répond-il, avec ce login ? Faux avec ErrorMsg sinon.</summary>
        public bool Test_Serveur()
        {
            var w_blnRetour = Open(false);
            Close();
            return w_blnRetour;
        }

        /// <summary>Les bases de plannings du serveur.</summary>
        public claCollectionBasesSQLSERVER collectionBases
        {
            get { return new claCollectionBasesSQLSERVER(Instance, PREFIXE_BASES, Login, Password); }
        }

        /// <summary>Le serveur de bases de ce poste est-il lancé (son port répond-il) ?</summary>
        public static bool TestServiceIsLaunch()
        {
            try
            {
                using (var w_oClient = new TcpClient())
                {
                    var w_oConnexion = w_oClient.BeginConnect(claInstanceSQLSERVER.Adresse_Locale, claInstanceSQLSERVER.Port, null, null);
                    return w_oConnexion.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(claInstanceSQLSERVER.DELAI_CONNEXION)) && w_oClient.Connected;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ArgumentException)
            {
                return false;
            }
        }

        public static bool Est_Erreur_Serveur(Exception ex)
        {
            return ex is NpgsqlException || ex is SocketException || ex is TimeoutException || ex is ArgumentException || ex is InvalidOperationException;
        }

        // ---- Commandes ----

        public NpgsqlCommand Commande(string p_strSql, params object[] p_colValeurs)
        {
            var w_oCommande = new NpgsqlCommand(p_strSql, DataConnection, Transaction);
            for (var i = 0; i < p_colValeurs.Length; i++)
                w_oCommande.Parameters.AddWithValue("p" + i, p_colValeurs[i] ?? DBNull.Value);
            return w_oCommande;
        }

        /// <summary>Exécute p_strSql, dont les valeurs @p0, @p1 ... sont p_colValeurs ; rend le nombre de lignes touchées.</summary>
        public int Executer(string p_strSql, params object[] p_colValeurs)
        {
            using (var w_oCommande = Commande(p_strSql, p_colValeurs))
                return w_oCommande.ExecuteNonQuery();
        }

        public object Lire_Valeur(string p_strSql, params object[] p_colValeurs)
        {
            using (var w_oCommande = Commande(p_strSql, p_colValeurs))
            {
                var w_Valeur = w_oCommande.ExecuteScalar();
                return w_Valeur is DBNull ? null : w_Valeur;
            }
        }

        /// <summary>
        /// Exécute une commande d'administration (CREATE DATABASE ...) dont les noms et textes sont
        /// passés en valeurs : le serveur les cite lui-même (format %I pour un nom, %L pour un texte).
        /// </summary>
        public void Executer_Format(string p_strFormat, params object[] p_colValeurs)
        {
            var w_colValeurs = new object[] { p_strFormat }.Concat(p_colValeurs).ToArray();
            var w_strSql = (string)Lire_Valeur("SELECT format(" + string.Join(", ", w_colValeurs.Select((v, i) => "@p" + i)) + ")", w_colValeurs);
            Executer(w_strSql);
        }

        public bool Existe_Table(string p_strTable)
        {
            return Lire_Valeur("SELECT 1 FROM information_schema.tables WHERE table_schema = current_schema() AND table_name = @p0", p_strTable) != null;
        }

        // ---- Tables d'un planning ----

        public static string Nom_Table(string p_strDataSet, DataTable p_oTable)
        {
            return p_strDataSet + "." + p_oTable.TableName;
        }

        private static string f_Cite(string p_strNom)
        {
            return "\"" + p_strNom.Replace("\"", "\"\"") + "\"";
        }

        private static List<DataColumn> f_Colonnes(DataTable p_oTable)
        {
            return p_oTable.Columns.Cast<DataColumn>().Where(c => c.Expression.Length == 0).ToList();
        }

        /// <summary>Crée la table d'un DataTable (si elle manque quand p_blnSiAbsente).</summary>
        public void Creer_Table(string p_strTable, DataTable p_oTable, bool p_blnSiAbsente)
        {
            var w_strColonnes = string.Join(", ", f_Colonnes(p_oTable).Select(c => f_Cite(c.ColumnName) + " " + f_Type_Sql(c.DataType)));
            Executer("CREATE TABLE " + (p_blnSiAbsente ? "IF NOT EXISTS " : "") + f_Cite(p_strTable) + " (" + w_strColonnes + ")");
        }

        /// <summary>Remplace le contenu de la table par les lignes du DataTable (la table est créée si elle manque).</summary>
        public void Ecrire_Table(string p_strTable, DataTable p_oTable)
        {
            Creer_Table(p_strTable, p_oTable, true);
            Executer("DELETE FROM " + f_Cite(p_strTable));
            Ajouter_Lignes(p_strTable, p_oTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted));
        }

        /// <summary>Ajoute des lignes d'un DataTable à la table de même structure.</summary>
        public void Ajouter_Lignes(string p_strTable, IEnumerable<DataRow> p_colLignes)
        {
            using (var w_oCommande = Commande(string.Empty))
            {
                List<DataColumn> w_colColonnes = null;
                List<NpgsqlParameter> w_colParametres = null;
                foreach (var w_oLigne in p_colLignes)
                {
                    if (w_colColonnes == null)
                    {
                        w_colColonnes = f_Colonnes(w_oLigne.Table);
                        w_oCommande.CommandText = "INSERT INTO " + f_Cite(p_strTable) + " (" + string.Join(", ", w_colColonnes.Select(c => f_Cite(c.ColumnName)))
                            + ") VALUES (" + string.Join(", ", w_colColonnes.Select((c, i) => "@c" + i)) + ")";
                        w_colParametres = w_colColonnes.Select((c, i) => w_oCommande.Parameters.AddWithValue("c" + i, DBNull.Value)).ToList();
                    }
                    for (var i = 0; i < w_colColonnes.Count; i++)
                        w_colParametres[i].Value = f_Vers_Sql(w_oLigne[w_colColonnes[i]], w_colColonnes[i].DataType);
                    w_oCommande.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Ajoute au DataTable les lignes de la table ; les colonnes que le DataTable n'a pas sont ignorées.</summary>
        public void Lire_Table(string p_strTable, DataTable p_oTable)
        {
            using (var w_oCommande = Commande("SELECT * FROM " + f_Cite(p_strTable)))
            using (var w_oLecteur = w_oCommande.ExecuteReader())
            {
                var w_colColonnes = Enumerable.Range(0, w_oLecteur.FieldCount)
                    .Select(i => p_oTable.Columns.Contains(w_oLecteur.GetName(i)) ? p_oTable.Columns[w_oLecteur.GetName(i)] : null).ToList();
                p_oTable.BeginLoadData();
                while (w_oLecteur.Read())
                {
                    var w_oLigne = p_oTable.NewRow();
                    for (var i = 0; i < w_colColonnes.Count; i++)
                    {
                        if (w_colColonnes[i] != null && w_colColonnes[i].Expression.Length == 0)
                            w_oLigne[w_colColonnes[i]] = f_Depuis_Sql(w_oLecteur.GetValue(i), w_colColonnes[i].DataType);
                    }
                    p_oTable.Rows.Add(w_oLigne);
                }
                p_oTable.EndLoadData();
            }
        }

        private static readonly Dictionary<Type, string> _colTypes = new Dictionary<Type, string>
        {
            { typeof(bool), "boolean" }, { typeof(byte), "smallint" }, { typeof(short), "smallint" }, { typeof(int), "integer" },
            { typeof(long), "bigint" }, { typeof(float), "real" }, { typeof(double), "double precision" }, { typeof(decimal), "numeric" },
            { typeof(DateTime), "timestamp" }, { typeof(TimeSpan), "interval" }, { typeof(byte[]), "bytea" }, { typeof(Guid), "uuid" }
        };

        private static string f_Type_Sql(Type p_Type)
        {
            string w_strType;
            return _colTypes.TryGetValue(p_Type, out w_strType) ? w_strType : "text";
        }

        private static object f_Vers_Sql(object p_Valeur, Type p_Type)
        {
            if (p_Valeur == null || p_Valeur is DBNull)
                return DBNull.Value;
            if (p_Valeur is byte)
                return (short)(byte)p_Valeur;
            if (_colTypes.ContainsKey(p_Type) || p_Valeur is string)
                return p_Valeur;
            return TypeDescriptor.GetConverter(p_Type).ConvertToInvariantString(p_Valeur);
        }

        private static object f_Depuis_Sql(object p_Valeur, Type p_Type)
        {
            if (p_Valeur == null || p_Valeur is DBNull)
                return DBNull.Value;
            if (p_Valeur.GetType() == p_Type)
                return p_Valeur;
            if (p_Valeur is string && !_colTypes.ContainsKey(p_Type))
                return TypeDescriptor.GetConverter(p_Type).ConvertFromInvariantString((string)p_Valeur);
            return Convert.ChangeType(p_Valeur, p_Type, CultureInfo.InvariantCulture);
        }
    }
}
