/*
 * Saves a whole planning to an SQLite file and reloads it. Sauvegarde writes into a ".tmp" file
 * beside the target inside one transaction: the DP_ENTETE key/value header first, then one SQL
 * table per DataTable. Only after the commit does it replace the target. Chargement checks for
 * DP_ENTETE, reads the header, then refills every DataSet with constraints off, turning them back
 * on and accepting changes per DataSet; if any read fails, it clears everything. Remplacer_Lignes
 * patches one table of an existing file by code prefix, f_Vers_Sql and f_Depuis_Sql form a matched
 * pair of conversions, and every progress event goes through f_Lever.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DirectPlanning.AppLayer;
using Microsoft.Data.Sqlite;

namespace DirectPlanning.WinLayer
{
    /// <summary>Argument des événements de progression de claFichierDP : une étape, un maximum ou un pas.</summary>
    public class FichierEventArg : EventArgs
    {
        public FichierEventArg(int p_intValeur)
        {
            Valeur = p_intValeur;
        }

        /// <summary>
        /// The meaning depends on the event: a eDPEtapeProgression step for Etape_Progression, the
        /// total table count for Set_Max_Progression, 1 per table for Increment_Progression, and 0
        /// for Raz_Progression.
        /// </summary>
        public int Valeur { get; }
    }

    public delegate void FichierEventHandler(FichierEventArg e);

    /// <summary>
    /// Fichier de planning .dpl2 (export, sauvegarde) ou .mdpl2 (modèle) : une base SQLite avec une
    /// table d'entête (DP_ENTETE) et une table SQL par DataTable des DataSets du planning, nommée
    /// "propriété.table". Sauvegarde écrit tout le planning, Chargement le relit dans ses DataSets.
    /// </summary>
    public class claFichierDP
    {
        /// <summary>
        /// Besides holding the header, this table's presence is what Chargement takes as the sign
        /// of a planning file.
        /// </summary>
        private const string TABLE_ENTETE = "DP_ENTETE";

        private readonly ClaAppPlanning _oPlanning;
        /// <summary>
        /// When this is true, f_Lever raises none of the four events.
        /// </summary>
        private readonly bool _blnSansProgression;

        /// <summary>
        /// Both Sauvegarde and Chargement raise Raz first, then Etape steps, a Set_Max carrying the
        /// number of DataTables, and one Increment per table.
        /// </summary>
        public event FichierEventHandler Etape_Progression;
        public event FichierEventHandler Increment_Progression;
        public event FichierEventHandler Raz_Progression;
        public event FichierEventHandler Set_Max_Progression;

        static claFichierDP()
        {
            // Initialises the SQLitePCL native provider once per process, before any
            // SqliteConnection is created.
            SQLitePCL.Batteries_V2.Init();
        }

        /// <param name="p_blnSansProgression">Vrai : aucun événement de progression n'est levé.</param>
        public claFichierDP(ClaAppPlanning p_oPlanning, bool p_blnSansProgression)
        {
            _oPlanning = p_oPlanning;
            _blnSansProgression = p_blnSansProgression;
        }

        /// <summary>
        /// Header values are stored as text rows in DP_ENTETE. A null is written as empty text, and
        /// a missing key reads back as empty, or as "0" for Type_Fichier.
        /// </summary>
        public string Titre_Document { get; set; } = string.Empty;
        public string Base_Origine { get; set; } = string.Empty;
        public string Machine_Origine { get; set; } = string.Empty;
        public string Version_Base { get; set; } = string.Empty;
        public string Version_Logicielle { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Date_Creation_Fichier { get; set; } = string.Empty;
        /// <summary>Nature du fichier, en nombre écrit en texte (eDPTypeFichier, enumTypeBase ...).</summary>
        public string Type_Fichier { get; set; } = "0";
        /// <summary>
        /// Each public operation resets this at its start, so it only reflects the last call.
        /// </summary>
        public string Message_Erreur { get; private set; } = string.Empty;

        /// <summary>
        /// The keys are paired by index with the values array in Sauvegarde, so their order
        /// matters; f_Lire_Entete reads the same keys by name. A new array is built on every
        /// access.
        /// </summary>
        private string[] Noms_Entete
        {
            get { return new[] { "Titre_Document", "Base_Origine", "Machine_Origine", "Version_Base", "Version_Logicielle", "Description", "Date_Creation_Fichier", "Type_Fichier" }; }
        }

        /// <summary>
        /// Les DataSets du planning écrits dans un fichier : les propriétés publiques dérivées de
        /// DataSet, hors celles marquées DatasetVideAttibut, par ordre de nom.
        /// </summary>
        public static List<PropertyInfo> Proprietes_DataSet(ClaAppPlanning p_oPlanning)
        {
            // The property's BaseType must be DataSet itself, so a direct subclass such as
            // dsUniteOeuvre qualifies but a class derived from such a subclass does not. Ordinal
            // name order gives the same table order on writing and reading.
            return p_oPlanning.GetType().GetProperties()
                .Where(p => p.PropertyType.BaseType == typeof(DataSet) && p.GetCustomAttribute<DatasetVideAttibut>() == null)
                .OrderBy(p => p.Name, StringComparer.Ordinal).ToList();
        }

        private static string f_Nom_Table(PropertyInfo p_oPropriete, DataTable p_oTable)
        {
            // The quotes make the dot part of a single identifier: a property dsUniteOeuvre with
            // table UNITE_OEUVRE gives "dsUniteOeuvre.UNITE_OEUVRE". Chargement compares the
            // unquoted form with the names in sqlite_master.
            return "\"" + p_oPropriete.Name + "." + p_oTable.TableName + "\"";
        }

        private static SqliteConnection f_Connexion(string p_strFichier, SqliteOpenMode p_Mode)
        {
            // SQLite ouvre le chemin lui-même : les « \ » d'un chemin Windows (MONO_IOMAP ne vaut que pour le code managé) deviennent le séparateur d'ici.
            var w_oBuilder = new SqliteConnectionStringBuilder { DataSource = p_strFichier.Replace('\\', Path.DirectorySeparatorChar), Mode = p_Mode, Pooling = false };
            // Pooling is off so that disposing the connection closes the file, which the delete
            // and move of the temporary file right afterwards depend on.
            var w_oConnexion = new SqliteConnection(w_oBuilder.ToString());
            // ReadWriteCreate creates a missing file, whereas ReadOnly and ReadWrite make Open
            // throw SqliteException when the file is missing.
            w_oConnexion.Open();
            return w_oConnexion;
        }

        private void f_Lever(FichierEventHandler p_Evenement, int p_intValeur)
        {
            if (!_blnSansProgression)
                p_Evenement?.Invoke(new FichierEventArg(p_intValeur));
        }

        // ---- Ecriture ----

        /// <summary>Ecrit le planning dans le fichier (remplacé s'il existe) ; faux avec Message_Erreur en cas d'échec.</summary>
        public bool Sauvegarde(string p_strFichier)
        {
            Message_Erreur = string.Empty;
            // The temporary file is written beside the target, so the existing file is not touched
            // until the commit has succeeded.
            var w_strTemp = p_strFichier + ".tmp";
            try
            {
                var w_colProprietes = Proprietes_DataSet(_oPlanning);
                f_Lever(Raz_Progression, 0);
                // There is one unit per DataTable, matching the Increment raised after each table
                // below; for example, DataSets with 2, 1 and 4 tables give a maximum of 7.
                f_Lever(Set_Max_Progression, w_colProprietes.Sum(p => ((DataSet)p.GetValue(_oPlanning)).Tables.Count));
                f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape2);
                // A leftover temporary file would already hold these tables and make CREATE TABLE
                // fail.
                if (File.Exists(w_strTemp))
                    File.Delete(w_strTemp);
                // Everything below runs in one transaction, so the rows reach the file together on
                // Commit; disposing the transaction without a Commit rolls it back.
                using (var w_oConnexion = f_Connexion(w_strTemp, SqliteOpenMode.ReadWriteCreate))
                using (var w_oTransaction = w_oConnexion.BeginTransaction())
                {
                    f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape3001);
                    f_Executer(w_oConnexion, "CREATE TABLE " + TABLE_ENTETE + " (CLE TEXT PRIMARY KEY, VALEUR TEXT)");
                    var w_colValeurs = new[] { Titre_Document, Base_Origine, Machine_Origine, Version_Base, Version_Logicielle, Description, Date_Creation_Fichier, Type_Fichier };
                    // The setters accept null, so a null value is written as empty text.
                    for (var i = 0; i < Noms_Entete.Length; i++)
                        f_Executer(w_oConnexion, "INSERT INTO " + TABLE_ENTETE + " (CLE, VALEUR) VALUES ($cle, $valeur)", Noms_Entete[i], w_colValeurs[i] ?? string.Empty);

                    f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape3002);
                    foreach (var w_oPropriete in w_colProprietes)
                    {
                        foreach (DataTable w_oTable in ((DataSet)w_oPropriete.GetValue(_oPlanning)).Tables)
                        {
                            f_Ecrire_Table(w_oConnexion, f_Nom_Table(w_oPropriete, w_oTable), w_oTable);
                            f_Lever(Increment_Progression, 1);
                        }
                    }
                    w_oTransaction.Commit();
                }
                // File.Move does not overwrite, so the old file is removed first; this runs only
                // after a successful commit.
                if (File.Exists(p_strFichier))
                    File.Delete(p_strFichier);
                File.Move(w_strTemp, p_strFichier);
                return true;
            }
            catch (Exception ex) when (ex is SqliteException || ex is IOException || ex is UnauthorizedAccessException || ex is InvalidCastException || ex is NotSupportedException)
            {
                // Only the listed exception types are handled here: the message is kept, the
                // temporary file is removed and false is returned. Other exceptions propagate.
                Message_Erreur = ex.Message;
                if (File.Exists(w_strTemp))
                    File.Delete(w_strTemp);
                return false;
            }
        }

        /// <summary>
        /// Parameters are bound only for the header inserts, which are the calls that pass a key.
        /// </summary>
        private static void f_Executer(SqliteConnection p_oConnexion, string p_strSql, string p_strCle = null, string p_strValeur = null)
        {
            using (var w_oCommande = p_oConnexion.CreateCommand())
            {
                w_oCommande.CommandText = p_strSql;
                if (p_strCle != null)
                {
                    w_oCommande.Parameters.AddWithValue("$cle", p_strCle);
                    w_oCommande.Parameters.AddWithValue("$valeur", p_strValeur);
                }
                w_oCommande.ExecuteNonQuery();
            }
        }

        private static void f_Ecrire_Table(SqliteConnection p_oConnexion, string p_strTable, DataTable p_oTable)
        {
            // Computed columns, those with a non-empty Expression, are not stored; the DataTable
            // recomputes them after loading.
            var w_colColonnes = p_oTable.Columns.Cast<DataColumn>().Where(c => c.Expression.Length == 0).ToList();
            // For example, an int column COULEUR gives "COULEUR" INTEGER in the column list.
            var w_strColonnes = string.Join(", ", w_colColonnes.Select(c => "\"" + c.ColumnName + "\" " + f_Type_Sql(c.DataType)));
            f_Executer(p_oConnexion, "CREATE TABLE " + p_strTable + " (" + w_strColonnes + ")");
            if (w_colColonnes.Count == 0)
                return;
            f_Ajouter_Lignes(p_oConnexion, p_strTable, w_colColonnes, p_oTable.Rows.Cast<DataRow>());
        }

        /// <summary>
        /// Remplace, dans le fichier déjà écrit, les lignes de la table p_strTable (« DataSet.table ») dont la colonne
        /// p_strColonne commence par p_strDebut par celles de p_oTable ; faux avec Message_Erreur en cas d'échec.
        /// </summary>
        public bool Remplacer_Lignes(string p_strFichier, string p_strTable, DataTable p_oTable, string p_strColonne, string p_strDebut)
        {
            Message_Erreur = string.Empty;
            try
            {
                // The ReadWrite mode requires the file to exist already.
                using (var w_oConnexion = f_Connexion(p_strFichier, SqliteOpenMode.ReadWrite))
                using (var w_oTransaction = w_oConnexion.BeginTransaction())
                using (var w_oCommande = w_oConnexion.CreateCommand())
                {
                    // This is a prefix delete: with $debut "AB", the values "AB" and "AB12" are
                    // removed and "XAB" stays. Rows whose column is null never match.
                    w_oCommande.CommandText = "DELETE FROM \"" + p_strTable + "\" WHERE substr(\"" + p_strColonne + "\", 1, length($debut)) = $debut";
                    w_oCommande.Parameters.AddWithValue("$debut", p_strDebut);
                    w_oCommande.ExecuteNonQuery();
                    // The stored columns are the same as in f_Ecrire_Table, so the insert fits a
                    // table written from a DataTable of the same structure. The ordinal StartsWith
                    // picks the same prefix rows on the DataTable side, and deleted rows are
                    // excluded.
                    f_Ajouter_Lignes(w_oConnexion, "\"" + p_strTable + "\"", p_oTable.Columns.Cast<DataColumn>().Where(c => c.Expression.Length == 0).ToList(),
                        p_oTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && Convert.ToString(r[p_strColonne]).StartsWith(p_strDebut, StringComparison.Ordinal)));
                    w_oTransaction.Commit();
                }
                return true;
            }
            catch (Exception ex) when (ex is SqliteException || ex is InvalidCastException || ex is NotSupportedException)
            {
                Message_Erreur = ex.Message;
                return false;
            }
        }

        private static void f_Ajouter_Lignes(SqliteConnection p_oConnexion, string p_strTable, List<DataColumn> p_colColonnes, IEnumerable<DataRow> p_colLignes)
        {
            using (var w_oCommande = p_oConnexion.CreateCommand())
            {
                // For example, three columns give INSERT INTO t ("A", "B", "C") VALUES ($p0, $p1,
                // $p2).
                w_oCommande.CommandText = "INSERT INTO " + p_strTable + " (" + string.Join(", ", p_colColonnes.Select(c => "\"" + c.ColumnName + "\""))
                    + ") VALUES (" + string.Join(", ", p_colColonnes.Select((c, i) => "$p" + i)) + ")";
                // One command with its parameters is reused for every row; only the values change.
                var w_colParametres = p_colColonnes.Select((c, i) => w_oCommande.Parameters.Add(new SqliteParameter("$p" + i, null))).ToList();
                foreach (DataRow w_oLigne in p_colLignes)
                {
                    // A deleted row's current values can't be read, because DataRow throws, so the
                    // row is skipped.
                    if (w_oLigne.RowState == DataRowState.Deleted)
                        continue;
                    for (var i = 0; i < p_colColonnes.Count; i++)
                        w_colParametres[i].Value = f_Vers_Sql(w_oLigne[p_colColonnes[i]]);
                    w_oCommande.ExecuteNonQuery();
                }
            }
        }

        private static string f_Type_Sql(Type p_Type)
        {
            // bool and TimeSpan are stored as integers, as 0/1 and ticks respectively; any type
            // not listed here, DateTime included, becomes TEXT.
            if (p_Type == typeof(bool) || p_Type == typeof(byte) || p_Type == typeof(short) || p_Type == typeof(int) || p_Type == typeof(long) || p_Type == typeof(TimeSpan))
                return "INTEGER";
            if (p_Type == typeof(double) || p_Type == typeof(float))
                return "REAL";
            if (p_Type == typeof(byte[]))
                return "BLOB";
            return "TEXT";
        }

        private static object f_Vers_Sql(object p_Valeur)
        {
            switch (p_Valeur)
            {
                case null:
                case DBNull _:
                    return DBNull.Value;
                case bool b:
                    // Stored as 1 or 0; f_Depuis_Sql reads any non-zero value back as true.
                    return b ? 1L : 0L;
                case DateTime d:
                    // The round-trip format keeps the ticks and the Kind, and f_Depuis_Sql parses
                    // it back with RoundtripKind.
                    return d.ToString("o", CultureInfo.InvariantCulture);
                case TimeSpan t:
                    // For example, one minute is stored as 600000000.
                    return t.Ticks;
                case string _:
                case byte[] _:
                case double _:
                case float _:
                case byte _:
                case short _:
                case int _:
                case long _:
                    return p_Valeur;
                default:
                    // Any other type, such as decimal or Guid, is stored as invariant text and
                    // read back by ConvertFromInvariantString.
                    return TypeDescriptor.GetConverter(p_Valeur.GetType()).ConvertToInvariantString(p_Valeur);
            }
        }

        // ---- Lecture ----

        /// <summary>
        /// Relit un fichier de planning dans les DataSets du planning (vidés d'abord) et son entête
        /// dans les propriétés ; faux avec Message_Erreur si le fichier manque ou n'est pas un
        /// fichier de planning lisible.
        /// </summary>
        public bool Chargement(string p_strFichier)
        {
            Message_Erreur = string.Empty;
            // The file is checked first so that a missing file gives a clear message rather than
            // an SQLite error.
            if (!File.Exists(p_strFichier))
            {
                Message_Erreur = "Le fichier '" + p_strFichier + "' est introuvable.";
                return false;
            }
            // The list is fetched outside the try so that the catch can clear the same DataSets.
            var w_colProprietes = Proprietes_DataSet(_oPlanning);
            try
            {
                f_Lever(Raz_Progression, 0);
                f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape1);
                using (var w_oConnexion = f_Connexion(p_strFichier, SqliteOpenMode.ReadOnly))
                {
                    var w_colTables = f_Lire_Colonne(w_oConnexion, "SELECT name FROM sqlite_master WHERE type = 'table'");
                    // The header table is the only check made; a file without it is refused before
                    // any DataSet is cleared.
                    if (!w_colTables.Contains(TABLE_ENTETE))
                    {
                        Message_Erreur = "Le fichier '" + p_strFichier + "' n'est pas un fichier de planning DirectPlanning.";
                        return false;
                    }
                    f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape4002);
                    f_Lire_Entete(w_oConnexion);

                    f_Lever(Etape_Progression, (int)eDPEtapeProgression.eDPEtape4003);
                    f_Lever(Set_Max_Progression, w_colProprietes.Sum(p => ((DataSet)p.GetValue(_oPlanning)).Tables.Count));
                    foreach (var w_oPropriete in w_colProprietes)
                    {
                        var w_oDataSet = (DataSet)w_oPropriete.GetValue(_oPlanning);
                        // Constraints are off while clearing and loading, so related tables can be
                        // filled in any order. Turning them back on checks all rows at once and
                        // throws ConstraintException on a violation, which is handled below.
                        w_oDataSet.EnforceConstraints = false;
                        w_oDataSet.Clear();
                        foreach (DataTable w_oTable in w_oDataSet.Tables)
                        {
                            // A table absent from the file stays empty but still counts towards
                            // progress.
                            if (w_colTables.Contains(w_oPropriete.Name + "." + w_oTable.TableName))
                                f_Lire_Table(w_oConnexion, f_Nom_Table(w_oPropriete, w_oTable), w_oTable);
                            f_Lever(Increment_Progression, 1);
                        }
                        w_oDataSet.EnforceConstraints = true;
                        // Loaded rows become Unchanged rather than Added, so the planning starts
                        // with no pending changes.
                        w_oDataSet.AcceptChanges();
                    }
                }
                return true;
            }
            catch (Exception ex) when (ex is SqliteException || ex is ConstraintException || ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
                // Any of these errors leaves the planning emptied rather than half-loaded: every
                // DataSet is cleared and its constraints are turned back on.
                Message_Erreur = "Le fichier '" + p_strFichier + "' n'est pas un fichier de planning lisible : " + ex.Message;
                foreach (var w_oPropriete in w_colProprietes)
                {
                    var w_oDataSet = (DataSet)w_oPropriete.GetValue(_oPlanning);
                    w_oDataSet.Clear();
                    w_oDataSet.EnforceConstraints = true;
                }
                return false;
            }
        }

        private static HashSet<string> f_Lire_Colonne(SqliteConnection p_oConnexion, string p_strSql)
        {
            var w_colValeurs = new HashSet<string>();
            using (var w_oCommande = p_oConnexion.CreateCommand())
            {
                w_oCommande.CommandText = p_strSql;
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                {
                    // Only the first column is read, as text, and duplicate values collapse in the
                    // set.
                    while (w_oLecteur.Read())
                        w_colValeurs.Add(w_oLecteur.GetString(0));
                }
            }
            return w_colValeurs;
        }

        private void f_Lire_Entete(SqliteConnection p_oConnexion)
        {
            var w_colEntete = new Dictionary<string, string>();
            using (var w_oCommande = p_oConnexion.CreateCommand())
            {
                w_oCommande.CommandText = "SELECT CLE, VALEUR FROM " + TABLE_ENTETE;
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                {
                    // A null VALUE reads as empty text, and if a key repeats, the last row wins.
                    while (w_oLecteur.Read())
                        w_colEntete[w_oLecteur.GetString(0)] = w_oLecteur.IsDBNull(1) ? string.Empty : w_oLecteur.GetString(1);
                }
            }
            string w_str;
            Titre_Document = w_colEntete.TryGetValue("Titre_Document", out w_str) ? w_str : string.Empty;
            Base_Origine = w_colEntete.TryGetValue("Base_Origine", out w_str) ? w_str : string.Empty;
            Machine_Origine = w_colEntete.TryGetValue("Machine_Origine", out w_str) ? w_str : string.Empty;
            Version_Base = w_colEntete.TryGetValue("Version_Base", out w_str) ? w_str : string.Empty;
            Version_Logicielle = w_colEntete.TryGetValue("Version_Logicielle", out w_str) ? w_str : string.Empty;
            Description = w_colEntete.TryGetValue("Description", out w_str) ? w_str : string.Empty;
            Date_Creation_Fichier = w_colEntete.TryGetValue("Date_Creation_Fichier", out w_str) ? w_str : string.Empty;
            Type_Fichier = w_colEntete.TryGetValue("Type_Fichier", out w_str) ? w_str : "0";
        }

        /// <summary>Les colonnes du fichier absentes du DataTable sont ignorées ; les autres gardent leur valeur par défaut.</summary>
        private static void f_Lire_Table(SqliteConnection p_oConnexion, string p_strTable, DataTable p_oTable)
        {
            using (var w_oCommande = p_oConnexion.CreateCommand())
            {
                w_oCommande.CommandText = "SELECT * FROM " + p_strTable;
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                {
                    // File columns are matched by name: a file with (A, B, X) against a DataTable
                    // with (A, B, C) gives [A, B, null], so X is ignored and C keeps its default.
                    var w_colColonnes = Enumerable.Range(0, w_oLecteur.FieldCount)
                        .Select(i => p_oTable.Columns.Contains(w_oLecteur.GetName(i)) ? p_oTable.Columns[w_oLecteur.GetName(i)] : null).ToList();
                    // BeginLoadData suspends notifications, index maintenance and constraints
                    // while the rows are added; EndLoadData restores them.
                    p_oTable.BeginLoadData();
                    while (w_oLecteur.Read())
                    {
                        var w_oLigne = p_oTable.NewRow();
                        for (var i = 0; i < w_colColonnes.Count; i++)
                        {
                            // Computed columns are read-only and recomputed, so no value is
                            // written to them.
                            if (w_colColonnes[i] != null && w_colColonnes[i].Expression.Length == 0)
                                w_oLigne[w_colColonnes[i]] = f_Depuis_Sql(w_oLecteur.GetValue(i), w_colColonnes[i].DataType);
                        }
                        p_oTable.Rows.Add(w_oLigne);
                    }
                    p_oTable.EndLoadData();
                }
            }
        }

        private static object f_Depuis_Sql(object p_Valeur, Type p_Type)
        {
            if (p_Valeur == null || p_Valeur is DBNull)
                return DBNull.Value;
            // Any non-zero integer reads as true, matching the 1/0 that f_Vers_Sql writes.
            if (p_Type == typeof(bool))
                return Convert.ToInt64(p_Valeur, CultureInfo.InvariantCulture) != 0;
            // The cast to string throws InvalidCastException if the stored value isn't text, and
            // Chargement handles that exception.
            if (p_Type == typeof(DateTime))
                return DateTime.Parse((string)p_Valeur, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (p_Type == typeof(TimeSpan))
                return new TimeSpan(Convert.ToInt64(p_Valeur, CultureInfo.InvariantCulture));
            if (p_Type == typeof(string) || p_Type == typeof(byte[]))
                return p_Valeur;
            // SQLite returns INTEGER as long and REAL as double, and ChangeType narrows them; for
            // example, 70000 read into a short column throws OverflowException.
            if (p_Type.IsPrimitive)
                return Convert.ChangeType(p_Valeur, p_Type, CultureInfo.InvariantCulture);
            // This mirrors the invariant-text storage of the default case in f_Vers_Sql.
            return TypeDescriptor.GetConverter(p_Type).ConvertFromInvariantString(Convert.ToString(p_Valeur, CultureInfo.InvariantCulture));
        }
    }
}
