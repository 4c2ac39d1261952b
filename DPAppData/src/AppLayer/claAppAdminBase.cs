using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalreVo.Data;
using DirectPlanning.DataLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// L'administration des bases de plannings d'un serveur : leur liste, la base choisie (version,
    /// verrou, tailles, tables, sessions), la levée du verrou, la maintenance, le compactage, la
    /// suppression ; le compte des plannings verrouillé et le mode d'accès protégé.
    /// </summary>
    public class claAppAdminBase
    {
        private readonly claBag _oBag;
        private claLockCourant _oLock = new claLockCourant();

        public claAppAdminBase(claBag p_oBag)
        {
            _oBag = p_oBag;
        }

        /// <summary>Le serveur administré ("Localhost" pour ce poste).</summary>
        public string Serveur { get; set; } = "localhost";

        /// <summary>La base ouverte par Ouvrir.</summary>
        public claFileInfo FileInfo { get; private set; } = new claFileInfo();

        /// <summary>Les bases du serveur, "[numéro] description", lues par Fill_Liste_SQLServer_Bases.</summary>
        public List<string> ArrayBases { get; } = new List<string>();

        public string ErrorMsg { get; private set; } = string.Empty;
        public string Version_Base { get; private set; } = string.Empty;

        private string HostName
        {
            get { return Serveur + "\\" + claCollectionSQLSERVER.INSTANCE_PLANNINGS; }
        }

        private T f_Base<T>(string p_strBase, Func<claDataBasePlanning, T> p_Action, T p_Echec)
        {
            ErrorMsg = string.Empty;
            using (var w_oBase = new claDataBasePlanning(new claFileInfo { HostName = HostName, FilePath = p_strBase, DataBaseName = p_strBase }, _oBag))
            {
                if (!w_oBase.Open(false))
                {
                    ErrorMsg = w_oBase.ErrorMsg;
                    return p_Echec;
                }
                try
                {
                    return p_Action(w_oBase);
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex))
                {
                    ErrorMsg = ex.Message;
                    return p_Echec;
                }
            }
        }

        private T f_Master<T>(Func<claDataBasePlanning, T> p_Action, T p_Echec)
        {
            return f_Base(claDataBasePlanning.BASE_MASTER, p_Action, p_Echec);
        }

        private T f_Courante<T>(Func<claDataBasePlanning, T> p_Action, T p_Echec)
        {
            return f_Base(FileInfo.FilePath, p_Action, p_Echec);
        }

        /// <summary>Le serveur répond-il ? Faux avec ErrorMsg sinon.</summary>
        public bool Ouvrir_Master()
        {
            return f_Master(b => true, false);
        }

        public bool Fill_Liste_SQLServer_Bases()
        {
            ArrayBases.Clear();
            return f_Master(b =>
            {
                ArrayBases.AddRange(claCollectionBasesSQLSERVER.Lire_Bases(b.DataConnection, claDataBasePlanning.PREFIXE_BASES).Select(o => o.Numero_Description_Base));
                return true;
            }, false);
        }

        /// <summary>Ouvre la base : sa description, sa version (registre du planning) et son verrou.</summary>
        public bool Ouvrir(string p_strNomBase)
        {
            FileInfo = new claFileInfo { HostName = HostName, FilePath = p_strNomBase, DataBaseName = p_strNomBase };
            return f_Courante(b =>
            {
                FileInfo.Nom_Courant = Convert.ToString(b.Lire_Valeur("SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = current_database()")) ?? string.Empty;
                Version_Base = Convert.ToString(b.Existe_Table(ClaAppPlanning.TABLE_REGISTRE)
                    ? b.Lire_Valeur("SELECT \"VALEUR\" FROM \"" + ClaAppPlanning.TABLE_REGISTRE + "\" WHERE \"CHAPITRE\" = @p0 AND \"SOUS_CHAPITRE\" = @p1 AND \"CLE\" = @p2",
                        eChapitreSysRegistre.Information.ToString(), eSousChapitreSysRegistre_Information.Base.ToString(), eCleSysRegistre_Information_Base.Version_Base.ToString()) : null) ?? string.Empty;
                f_Lire_Lock(b);
                return true;
            }, false);
        }

        private void f_Lire_Lock(claDataBasePlanning p_oBase)
        {
            _oLock = new claLockCourant();
            User_Lock = string.Empty;
            using (var w_oCommande = p_oBase.Commande("SELECT \"TYPE_LOCK\", \"ID_USER\", \"DATE_LOCK\", \"MACHINE_NAME\" FROM \"" + claAppLock.TABLE_LOCK + "\""))
            using (var w_oLecteur = w_oCommande.ExecuteReader())
            {
                if (w_oLecteur.Read())
                    _oLock = new claLockCourant { Type_Lock = (eTypeLock)w_oLecteur.GetInt16(0), Id_User = w_oLecteur.GetInt32(1), Date_Lock = w_oLecteur.IsDBNull(2) ? DateTime.MinValue : w_oLecteur.GetDateTime(2), Machine = w_oLecteur.IsDBNull(3) ? string.Empty : w_oLecteur.GetString(3) };
            }
            if (_oLock.Type_Lock != eTypeLock.Libre && _oLock.Type_Lock != eTypeLock.Maintenance && p_oBase.Existe_Table(ClaAppPlanning.TABLE_UTILISATEURS))
                User_Lock = Convert.ToString(p_oBase.Lire_Valeur("SELECT trim(concat(\"NOM\", ' ', \"PRENOM\")) FROM \"" + ClaAppPlanning.TABLE_UTILISATEURS + "\" WHERE \"ID_USER\" = @p0", _oLock.Id_User)) ?? string.Empty;
            // Le propriétaire du planning, qui n'en est pas un utilisateur enregistré, est désigné par son poste.
            if (User_Lock.Length == 0 && _oLock.Type_Lock != eTypeLock.Libre && _oLock.Type_Lock != eTypeLock.Maintenance)
                User_Lock = _oLock.Machine;
        }

        public void Fermer()
        {
            FileInfo = new claFileInfo();
            Version_Base = string.Empty;
            _oLock = new claLockCourant();
        }

        // ---- Verrou et maintenance ----

        public string Lib_Lock
        {
            get
            {
                switch (_oLock.Type_Lock)
                {
                    case eTypeLock.Libre:
                        return _oBag.Local.GetText(1, null, "Aucun verrou");
                    case eTypeLock.Maintenance:
                        return _oBag.Local.GetText(1, null, "Base en maintenance");
                    case eTypeLock.Actualisation:
                        return _oBag.Local.GetText(1, null, "Actualisation par %1", User_Lock);
                    default:
                        return _oBag.Local.GetText(1, null, "Modification par %1", User_Lock);
                }
            }
        }

        public string Date_Lock
        {
            get { return _oLock.Type_Lock == eTypeLock.Libre || _oLock.Date_Lock == DateTime.MinValue ? string.Empty : _oLock.Date_Lock.ToString("dd/MM/yyyy HH:mm"); }
        }

        public string User_Lock { get; private set; } = string.Empty;

        /// <summary>Un verrou d'utilisateur est posé : il peut être supprimé.</summary>
        public bool SupprLock_Possible
        {
            get { return _oLock.Type_Lock == eTypeLock.AccessBy || _oLock.Type_Lock == eTypeLock.Actualisation; }
        }

        /// <summary>Aucun verrou d'utilisateur : la base peut être mise en maintenance ou remise en service.</summary>
        public bool Maintenance_Possible
        {
            get { return !SupprLock_Possible; }
        }

        public bool En_Maintenance
        {
            get { return _oLock.Type_Lock == eTypeLock.Maintenance; }
        }

        /// <summary>Libère le verrou de la base (une session arrêtée sans le rendre).</summary>
        public bool Supprimer_Verrou()
        {
            return f_Courante(b =>
            {
                b.Executer("UPDATE \"" + claAppLock.TABLE_LOCK + "\" SET \"TYPE_LOCK\" = @p0, \"ID_USER\" = 0, \"ID_SESSION\" = 0, \"DATE_LOCK\" = localtimestamp", (short)eTypeLock.Libre);
                f_Lire_Lock(b);
                return true;
            }, false);
        }

        /// <summary>Met la base en maintenance (1) ou la remet en service (-1) ; 0 si un verrou l'empêche ou si la base ne répond pas.</summary>
        public int Basculer_Maintenance()
        {
            return f_Courante(b =>
            {
                var w_Ancien = En_Maintenance ? eTypeLock.Maintenance : eTypeLock.Libre;
                var w_Nouveau = En_Maintenance ? eTypeLock.Libre : eTypeLock.Maintenance;
                var w_intRetour = b.Executer("UPDATE \"" + claAppLock.TABLE_LOCK + "\" SET \"TYPE_LOCK\" = @p0, \"ID_USER\" = 0, \"ID_SESSION\" = 0, \"DATE_LOCK\" = localtimestamp WHERE \"TYPE_LOCK\" = @p1", (short)w_Nouveau, (short)w_Ancien);
                f_Lire_Lock(b);
                return w_intRetour == 0 ? 0 : w_Nouveau == eTypeLock.Maintenance ? 1 : -1;
            }, 0);
        }

        // ---- Informations ----

        /// <summary>Les tailles de la base, en Mo : size_base, unallocated_base, reserved, size_data, size_index, unused.</summary>
        public void Fill_Infos_Base(DataSet p_ds)
        {
            f_Courante(b => f_Remplir(b, p_ds, "infobase", "SELECT round(pg_database_size(current_database()) / 1048576.0, 2) AS size_base, 0.0 AS unallocated_base, "
                + "round(sum(pg_total_relation_size(c.oid)) / 1048576.0, 2) AS reserved, round(sum(pg_relation_size(c.oid)) / 1048576.0, 2) AS size_data, "
                + "round(sum(pg_indexes_size(c.oid)) / 1048576.0, 2) AS size_index, "
                + "round(sum(pg_total_relation_size(c.oid) - pg_relation_size(c.oid) - pg_indexes_size(c.oid)) / 1048576.0, 2) AS unused "
                + "FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind = 'r' AND n.nspname = current_schema()"), false);
        }

        /// <summary>Les fichiers de la base : name, type ("data"), size_base en Mo.</summary>
        public void Fill_Liste_Fichier(ref DataSet p_ds)
        {
            var w_ds = p_ds ?? new DataSet();
            f_Courante(b => f_Remplir(b, w_ds, "fichiers", "SELECT current_database()::text AS name, 'data' AS type, round(pg_database_size(current_database()) / 1048576.0, 2) AS size_base"), false);
            p_ds = w_ds;
        }

        /// <summary>Les tables de la base : name, rows, reserved, size_data, size_index, unused en Ko.</summary>
        public void Fill_Liste_Table(ref DataSet p_ds)
        {
            var w_ds = p_ds ?? new DataSet();
            f_Courante(b => f_Remplir(b, w_ds, "datainfo", "SELECT c.relname::text AS name, c.reltuples::bigint AS rows, pg_total_relation_size(c.oid) / 1024 AS reserved, "
                + "pg_relation_size(c.oid) / 1024 AS size_data, pg_indexes_size(c.oid) / 1024 AS size_index, "
                + "(pg_total_relation_size(c.oid) - pg_relation_size(c.oid) - pg_indexes_size(c.oid)) / 1024 AS unused "
                + "FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind = 'r' AND n.nspname = current_schema()"), false);
            p_ds = w_ds;
        }

        private static bool f_Remplir(claDataBasePlanning p_oBase, DataSet p_ds, string p_strTable, string p_strSql)
        {
            if (p_ds.Tables.Contains(p_strTable))
                p_ds.Tables.Remove(p_strTable);
            var w_oTable = p_ds.Tables.Add(p_strTable);
            using (var w_oCommande = p_oBase.Commande(p_strSql))
            using (var w_oLecteur = w_oCommande.ExecuteReader())
                w_oTable.Load(w_oLecteur);
            return true;
        }

        // ---- Sessions ----

        /// <summary>
        /// Les sessions de la base (1000 au plus, les plus récentes d'abord) ouvertes entre les deux
        /// dates, à partir du numéro p_intIdSession (0 : toutes), avec leurs types et leurs utilisateurs.
        /// </summary>
        public void Fill_Liste_Session(dsSysSession p_ds, int p_intIdSession, DateTime p_dteDebut, DateTime p_dteFin)
        {
            p_ds.Clear();
            f_Courante(b =>
            {
                b.Lire_Table(claAppLock.TABLE_TYPE_SESSION, p_ds.TYPE_SESSION);
                if (b.Existe_Table(ClaAppPlanning.TABLE_UTILISATEURS))
                {
                    using (var w_oCommande = b.Commande("SELECT \"ID_USER\", trim(concat(\"NOM\", ' ', \"PRENOM\")) AS \"NOM_PRENOM_USER\" FROM \"" + ClaAppPlanning.TABLE_UTILISATEURS + "\""))
                    using (var w_oLecteur = w_oCommande.ExecuteReader())
                    {
                        while (w_oLecteur.Read())
                            p_ds.SYS_USER.Rows.Add(w_oLecteur.GetInt32(0), w_oLecteur.GetString(1));
                    }
                }
                using (var w_oCommande = b.Commande("SELECT * FROM \"" + claAppLock.TABLE_SESSION + "\" WHERE \"ID_SESSION\" >= @p0 AND \"DATE_DEBUT\" >= @p1 AND \"DATE_DEBUT\" < @p2 ORDER BY \"ID_SESSION\" DESC LIMIT 1000",
                    p_intIdSession, p_dteDebut.Date, p_dteFin.Date.AddDays(1)))
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                    p_ds.SYS_SESSION.Load(w_oLecteur);
                p_ds.AcceptChanges();
                return true;
            }, false);
        }

        /// <summary>Supprime les sessions terminées ouvertes avant la date ; rend leur nombre.</summary>
        public int Epurer_Sessions(DateTime p_dteAvant)
        {
            return f_Courante(b => b.Executer("DELETE FROM \"" + claAppLock.TABLE_SESSION + "\" WHERE \"FLAG_SESSION_TERMINEE\" AND \"DATE_DEBUT\" < @p0", p_dteAvant), 0);
        }

        // ---- Entretien ----

        /// <summary>Compacte la base et reconstruit ses index.</summary>
        public bool ShrinkBase_and_Reorganize_Or_rebuild_All_Indexes(string p_strNomBase)
        {
            return f_Base(p_strNomBase, b =>
            {
                b.Executer("VACUUM FULL ANALYZE");
                b.Executer_Format("REINDEX DATABASE %I", p_strNomBase);
                return true;
            }, false);
        }

        /// <summary>
        /// Vrai, avec ErrorMsg qui nomme son détenteur, si la base est en cours d'utilisation : son verrou est tenu
        /// par une session qui n'est pas terminée, autre que p_intIdSession.
        /// </summary>
        public bool En_Cours_Utilisation(string p_strNomBase, int p_intIdSession = 0)
        {
            if (!f_Base(p_strNomBase, b =>
            {
                f_Lire_Lock(b);
                return SupprLock_Possible && Convert.ToBoolean(b.Lire_Valeur("SELECT NOT \"FLAG_SESSION_TERMINEE\" FROM \"" + claAppLock.TABLE_SESSION + "\" JOIN \"" + claAppLock.TABLE_LOCK + "\" USING (\"ID_SESSION\") WHERE \"ID_SESSION\" <> @p0", p_intIdSession) ?? false);
            }, false))
                return false;
            ErrorMsg = _oBag.Local.GetText(1, null, "La base de données est en cours d'utilisation : %1", Lib_Lock);
            return true;
        }

        /// <summary>Supprime la base du serveur ; faux avec ErrorMsg si elle est en cours d'utilisation ou si le serveur refuse.</summary>
        public bool Supprimer_Base(string p_strNomBase)
        {
            if (En_Cours_Utilisation(p_strNomBase))
                return false;
            return f_Master(b =>
            {
                b.Executer_Format("DROP DATABASE %I", p_strNomBase);
                return true;
            }, false);
        }

        /// <summary>La base n'accepte qu'une connexion à la fois (mode d'accès protégé).</summary>
        public bool Tester_ModeSI(string p_strNomBase)
        {
            return f_Master(b => Convert.ToBoolean(b.Lire_Valeur("SELECT datconnlimit = 1 OR NOT datallowconn FROM pg_database WHERE datname = @p0", p_strNomBase) ?? false), false);
        }

        public bool Lever_ModeSI(string p_strNomBase)
        {
            return f_Master(b =>
            {
                b.Executer_Format("ALTER DATABASE %I CONNECTION LIMIT -1", p_strNomBase);
                return true;
            }, false);
        }

        /// <summary>Le compte de connexion p_strLogin existe et ne peut plus se connecter (désactivé ou expiré).</summary>
        public bool Tester_UserDP_IsLocked(string p_strLogin)
        {
            return f_Master(b => Convert.ToBoolean(b.Lire_Valeur("SELECT NOT rolcanlogin OR COALESCE(rolvaliduntil < now(), false) FROM pg_roles WHERE rolname = @p0", p_strLogin) ?? false), false);
        }

        /// <summary>Rend la connexion au compte des plannings (user_directplanning).</summary>
        public bool Lever_Lock_UserDP()
        {
            return f_Master(b =>
            {
                b.Executer_Format("ALTER ROLE %I LOGIN VALID UNTIL 'infinity'", "user_directplanning");
                return true;
            }, false);
        }
    }
}
