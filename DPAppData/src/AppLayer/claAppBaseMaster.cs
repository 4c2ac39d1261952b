/*
 * Manages the administration password of a planning server. It opens short-lived connections to
 * the server's master base and to the BASE_ADMIN base, keeps the Base64 SHA-256 hash of the
 * password in an ADMIN_PASSWORD table there, and caches the last hash read or saved in _strHash.
 * The expected order is Connexion, then Lire_Admin_Password, then Controler_Admin_Password or
 * Sauver_Admin_Password, and Terminer to forget the cache. Failures come back as false with
 * ErrorMsg set, for the exceptions that Est_Erreur_Serveur accepts.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using DirectPlanning.DataLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// L'administration d'un serveur de plannings : la connexion à sa base d'administration et le
    /// mot de passe d'administration des bases, gardé haché dans la base BASE_ADMIN du serveur.
    /// </summary>
    public class claAppBaseMaster
    {
        public const string BASE_ADMIN = "directplanning_admin";

        private readonly claBag _oBag;
        /// <summary>
        /// Empty means no password has been read or saved, which Existe_Admin_Password reports as
        /// false.
        /// </summary>
        private string _strHash = string.Empty;
        /// <summary>
        /// True only after a successful Connexion(true), when the admin base is known to exist;
        /// Lire_Admin_Password then opens it without checking.
        /// </summary>
        private bool _blnCreationAutorisee;

        public claAppBaseMaster(claBag p_oBag) : this(p_oBag, "localhost")
        {
        }

        public claAppBaseMaster(claBag p_oBag, string p_strServeur)
        {
            _oBag = p_oBag;
            // With the one-argument constructor the host becomes "localhost\" followed by
            // INSTANCE_PLANNINGS.
            HostName = p_strServeur + "\\" + CalreVo.Data.claCollectionSQLSERVER.INSTANCE_PLANNINGS;
        }

        /// <summary>Le serveur, "serveur\instance".</summary>
        public string HostName { get; set; }

        public string ErrorMsg { get; private set; } = string.Empty;

        public bool Existe_Admin_Password
        {
            get { return _strHash.Length > 0; }
        }

        /// <summary>
        /// Each call builds a new connection object for one base on HostName, and every caller
        /// disposes it with using.
        /// </summary>
        private claDataBasePlanning f_Base(string p_strBase)
        {
            return new claDataBasePlanning(new claFileInfo { HostName = HostName, FilePath = p_strBase }, _oBag);
        }

        /// <summary>
        /// Joint le serveur ; p_blnAdministration : sa base d'administration est créée si elle
        /// manque (l'écran d'administration peut alors y enregistrer le mot de passe).
        /// </summary>
        public bool Connexion(bool p_blnAdministration)
        {
            ErrorMsg = string.Empty;
            using (var w_oMaster = f_Base(claDataBasePlanning.BASE_MASTER))
            {
                if (!w_oMaster.Open(false))
                {
                    ErrorMsg = w_oMaster.ErrorMsg;
                    return false;
                }
                try
                {
                    // pg_database is the PostgreSQL catalog of databases. The admin base is
                    // created only in administration mode; otherwise Connexion only checks that
                    // the master base opens.
                    if (p_blnAdministration && w_oMaster.Lire_Valeur("SELECT 1 FROM pg_database WHERE datname = @p0", BASE_ADMIN) == null)
                        w_oMaster.Executer_Format("CREATE DATABASE %I", BASE_ADMIN);
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex))
                {
                    ErrorMsg = ex.Message;
                    return false;
                }
            }
            // Set only on success, so a failed Connexion leaves the previous mode unchanged.
            _blnCreationAutorisee = p_blnAdministration;
            return true;
        }

        /// <summary>
        /// Opens BASE_ADMIN, makes sure the password table exists, then runs p_Action on the open
        /// connection. It returns false with ErrorMsg set if the base does not open or a server
        /// error is raised, and the connection is disposed in every case.
        /// </summary>
        private bool f_Admin(Action<claDataBasePlanning> p_Action)
        {
            ErrorMsg = string.Empty;
            using (var w_oAdmin = f_Base(BASE_ADMIN))
            {
                if (!w_oAdmin.Open(false))
                {
                    ErrorMsg = w_oAdmin.ErrorMsg;
                    return false;
                }
                try
                {
                    // The table is created on demand, so a freshly created admin base can be read
                    // or written with no separate setup step.
                    w_oAdmin.Executer("CREATE TABLE IF NOT EXISTS \"ADMIN_PASSWORD\" (\"PASSWORD\" text NOT NULL)");
                    p_Action(w_oAdmin);
                    return true;
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex))
                {
                    ErrorMsg = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>Lit le mot de passe enregistré (Existe_Admin_Password) ; faux si le serveur ne répond pas.</summary>
        public bool Lire_Admin_Password()
        {
            _strHash = string.Empty;
            // Outside administration mode the admin base may not exist, so its presence is checked
            // first. A missing base counts as success with no password, leaving _strHash empty.
            if (!_blnCreationAutorisee)
            {
                using (var w_oMaster = f_Base(claDataBasePlanning.BASE_MASTER))
                {
                    if (!w_oMaster.Open(false))
                    {
                        ErrorMsg = w_oMaster.ErrorMsg;
                        return false;
                    }
                    if (w_oMaster.Lire_Valeur("SELECT 1 FROM pg_database WHERE datname = @p0", BASE_ADMIN) == null)
                        return true;
                }
            }
            // Reads the stored hash; when the table has no row the result is empty, so
            // Existe_Admin_Password stays false.
            return f_Admin(b => _strHash = Convert.ToString(b.Lire_Valeur("SELECT \"PASSWORD\" FROM \"ADMIN_PASSWORD\"")) ?? string.Empty);
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with SHA-256 and returns Base64; a null password is hashed as the
        /// empty string.
        /// </summary>
        private static string f_Hash(string p_strPassword)
        {
            using (var w_oHash = SHA256.Create())
                return Convert.ToBase64String(w_oHash.ComputeHash(Encoding.UTF8.GetBytes(p_strPassword ?? string.Empty)));
        }

        /// <summary>Vrai si p_strPassword est le mot de passe d'administration ; sinon ErrorMsg le dit.</summary>
        public bool Controler_Admin_Password(string p_strPassword)
        {
            // Compares against the hash cached by Lire_Admin_Password. When none was read,
            // _strHash is empty and no password matches, because a Base64 SHA-256 is never empty.
            if (f_Hash(p_strPassword) == _strHash)
                return true;
            ErrorMsg = _oBag.Local.GetText(1, null, "Le mot de passe saisi est incorrect.");
            return false;
        }

        public bool Sauver_Admin_Password(string p_strPassword)
        {
            var w_strHash = f_Hash(p_strPassword);
            // The table keeps at most one row: existing rows are deleted before the insert, inside
            // the same action.
            if (!f_Admin(b =>
            {
                b.Executer("DELETE FROM \"ADMIN_PASSWORD\"");
                b.Executer("INSERT INTO \"ADMIN_PASSWORD\" (\"PASSWORD\") VALUES (@p0)", w_strHash);
            }))
                return false;
            // The cache changes only after the write succeeded, so a failed save keeps the
            // previous hash.
            _strHash = w_strHash;
            return true;
        }

        /// <summary>Fin de l'administration : le mot de passe lu est oublié.</summary>
        public void Terminer()
        {
            // Also clears the administration mode, so the next Lire_Admin_Password checks again
            // that the admin base exists.
            _strHash = string.Empty;
            _blnCreationAutorisee = false;
        }
    }
}
