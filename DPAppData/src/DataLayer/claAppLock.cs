using System;
using System.Data;
using System.Runtime.CompilerServices;
using DirectPlanning.DataLayer;

namespace DirectPlanning.AppLayer
{
    /// <summary>Le verrou d'une base tel qu'il est lu : son type, qui le tient, depuis quand.</summary>
    public class claLockCourant
    {
        public eTypeLock Type_Lock { get; set; } = eTypeLock.Libre;
        public int Id_User { get; set; }
        public int Id_Session { get; set; }
        public string Machine { get; set; } = string.Empty;
        public DateTime Date_Lock { get; set; }
    }

    /// <summary>
    /// Sessions et verrou d'un planning ouvert depuis une base : chaque ouverture est une session
    /// (SYS_SESSION : qui, où, quand, son journal) ; le verrou (SYS_LOCK, une ligne) dit qui a la
    /// base en modification. Un second utilisateur ne l'obtient pas tant que la session qui le tient
    /// n'est pas terminée, et ouvre donc le planning en consultation.
    /// </summary>
    public partial class claAppLock
    {
        public const string TABLE_LOCK = "SYS_LOCK";
        public const string TABLE_SESSION = "SYS_SESSION";
        public const string TABLE_TYPE_SESSION = "TYPE_SESSION";

        private readonly ClaAppPlanning _oPlanning;

        public claAppLock(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        /// <summary>La session de cette ouverture ; 0 avant Demarrage_Session.</summary>
        public int Id_Session { get; private set; }

        public claLockCourant Lock_Courant { get; private set; } = new claLockCourant();

        /// <summary>Vrai quand le verrou est tenu par cette session.</summary>
        public bool Lock_Obtenu { get; private set; }

        /// <summary>Date du dernier enregistrement de la base, lue par Get_Lock et Test_Date_Modification.</summary>
        public DateTime Date_Sauvegarde { get; private set; }

        public string ErrorMsg { get; private set; } = string.Empty;

        /// <summary>Crée dans la base les tables des sessions et du verrou, verrou libre.</summary>
        public static void Creation_Structure(claDataBasePlanning p_oBase, bool p_blnMiseAJour)
        {
            var w_dsSession = new dsSysSession();
            p_oBase.Creer_Table(TABLE_SESSION, w_dsSession.SYS_SESSION, p_blnMiseAJour);
            p_oBase.Creer_Table(TABLE_TYPE_SESSION, w_dsSession.TYPE_SESSION, p_blnMiseAJour);
            foreach (eTypeSession w_Type in Enum.GetValues(typeof(eTypeSession)))
                p_oBase.Executer("INSERT INTO \"" + TABLE_TYPE_SESSION + "\" SELECT @p0, @p1 WHERE NOT EXISTS (SELECT 1 FROM \"" + TABLE_TYPE_SESSION + "\" WHERE \"ID_TYPE_SESSION\" = @p0)", (short)w_Type, w_Type.ToString());
            p_oBase.Executer("CREATE TABLE " + (p_blnMiseAJour ? "IF NOT EXISTS " : "") + "\"" + TABLE_LOCK + "\" (\"TYPE_LOCK\" smallint NOT NULL, \"ID_USER\" integer NOT NULL, \"ID_SESSION\" integer NOT NULL, "
                + "\"MACHINE_NAME\" text, \"DATE_LOCK\" timestamp, \"DATE_SAUVEGARDE\" timestamp)");
            p_oBase.Executer("INSERT INTO \"" + TABLE_LOCK + "\" SELECT @p0, 0, 0, '', localtimestamp, localtimestamp WHERE NOT EXISTS (SELECT 1 FROM \"" + TABLE_LOCK + "\")", (short)eTypeLock.Libre);
        }

        private T f_Base<T>(Func<claDataBasePlanning, T> p_Action, T p_Echec)
        {
            ErrorMsg = string.Empty;
            using (var w_oBase = new claDataBasePlanning(_oPlanning.FileInfo, _oPlanning.Bag))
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

        private int Id_User
        {
            get { return _oPlanning.Utilisateur_Courant?.Identifiant ?? 0; }
        }

        /// <summary>Lit le verrou de la base ; faux si la base ne répond pas. Le traitement de fond le relit pendant que la
        /// fenêtre pose le verrou et ouvre sa session : les trois ne se croisent pas.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Get_Lock()
        {
            return f_Base(b =>
            {
                using (var w_oCommande = b.Commande("SELECT \"TYPE_LOCK\", \"ID_USER\", \"ID_SESSION\", \"MACHINE_NAME\", \"DATE_LOCK\", \"DATE_SAUVEGARDE\" FROM \"" + TABLE_LOCK + "\""))
                using (var w_oLecteur = w_oCommande.ExecuteReader())
                {
                    if (!w_oLecteur.Read())
                        return false;
                    Lock_Courant = new claLockCourant
                    {
                        Type_Lock = (eTypeLock)w_oLecteur.GetInt16(0),
                        Id_User = w_oLecteur.GetInt32(1),
                        Id_Session = w_oLecteur.GetInt32(2),
                        Machine = w_oLecteur.IsDBNull(3) ? string.Empty : w_oLecteur.GetString(3),
                        Date_Lock = w_oLecteur.IsDBNull(4) ? DateTime.MinValue : w_oLecteur.GetDateTime(4)
                    };
                    Date_Sauvegarde = w_oLecteur.IsDBNull(5) ? DateTime.MinValue : w_oLecteur.GetDateTime(5);
                }
                Lock_Obtenu = Lock_Courant.Type_Lock != eTypeLock.Libre && Lock_Courant.Type_Lock != eTypeLock.Maintenance && Id_Session != 0 && Lock_Courant.Id_Session == Id_Session;
                return true;
            }, false);
        }

        /// <summary>
        /// Pose le verrou de ce type pour cette session : il est pris s'il est libre, s'il est déjà
        /// à elle, ou si la session qui le tenait est terminée ; Libre le rend s'il est à elle.
        /// Rend vrai quand le verrou est obtenu (ou rendu).
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Pose_Lock(eTypeLock p_Type)
        {
            var w_blnRetour = f_Base(b =>
            {
                if (p_Type == eTypeLock.Libre)
                    return b.Executer("UPDATE \"" + TABLE_LOCK + "\" SET \"TYPE_LOCK\" = @p0, \"ID_USER\" = 0, \"ID_SESSION\" = 0, \"DATE_LOCK\" = localtimestamp WHERE \"ID_SESSION\" = @p1 AND \"TYPE_LOCK\" <> @p2",
                        (short)eTypeLock.Libre, Id_Session, (short)eTypeLock.Maintenance) == 1;
                return b.Executer("UPDATE \"" + TABLE_LOCK + "\" SET \"TYPE_LOCK\" = @p0, \"ID_USER\" = @p1, \"ID_SESSION\" = @p2, \"MACHINE_NAME\" = @p3, \"DATE_LOCK\" = localtimestamp "
                    + "WHERE \"TYPE_LOCK\" = @p4 OR (\"TYPE_LOCK\" <> @p5 AND (\"ID_SESSION\" = @p2 OR \"ID_SESSION\" IN (SELECT \"ID_SESSION\" FROM \"" + TABLE_SESSION + "\" WHERE \"FLAG_SESSION_TERMINEE\")))",
                    (short)p_Type, Id_User, Id_Session, Environment.MachineName, (short)eTypeLock.Libre, (short)eTypeLock.Maintenance) == 1;
            }, false);
            Lock_Obtenu = p_Type != eTypeLock.Libre && w_blnRetour;
            return w_blnRetour;
        }

        /// <summary>Ouvre la session de cette ouverture ; un verrou déjà obtenu lui est rattaché.</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public bool Demarrage_Session(eTypeSession p_Type)
        {
            var w_Id = f_Base(b => Convert.ToInt32(b.Lire_Valeur("INSERT INTO \"" + TABLE_SESSION + "\" (\"ID_SESSION\", \"ID_USER\", \"ID_TYPE_SESSION\", \"MACHINE_NAME\", \"DATE_DEBUT\", \"NB_SAUVEGARDES\", \"NB_IMPORTS\", "
                + "\"FLAG_SESSION_TERMINEE\", \"FLAG_SESSION_TERMINEE_EN_ERREUR\", \"MEMO_SESSION\", \"MESSAGE_ERREUR\") "
                + "SELECT COALESCE(MAX(\"ID_SESSION\"), 0) + 1, @p0, @p1, @p2, localtimestamp, 0, 0, false, false, '', '' FROM \"" + TABLE_SESSION + "\" RETURNING \"ID_SESSION\"",
                Id_User, (short)p_Type, Environment.MachineName)), 0);
            if (w_Id == 0)
                return false;
            var w_IdLock = Id_Session;
            Id_Session = w_Id;
            if (Lock_Obtenu)
                f_Base(b => b.Executer("UPDATE \"" + TABLE_LOCK + "\" SET \"ID_SESSION\" = @p0 WHERE \"ID_SESSION\" = @p1", w_Id, w_IdLock), 0);
            return true;
        }

        /// <summary>Ajoute une ligne datée au journal de la session.</summary>
        public void Update_Memo_Session(string p_strMessage)
        {
            if (Id_Session != 0)
                f_Base(b => b.Executer("UPDATE \"" + TABLE_SESSION + "\" SET \"MEMO_SESSION\" = \"MEMO_SESSION\" || @p0 WHERE \"ID_SESSION\" = @p1",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + p_strMessage + Environment.NewLine, Id_Session), 0);
        }

        /// <summary>Termine la session (en erreur avec son message si p_blnErreur) et rend le verrou qu'elle tient.</summary>
        public void Termine_Session(bool p_blnErreur, string p_strMessage)
        {
            if (Id_Session == 0)
                return;
            f_Base(b => b.Executer("UPDATE \"" + TABLE_SESSION + "\" SET \"DATE_FIN\" = localtimestamp, \"FLAG_SESSION_TERMINEE\" = true, \"FLAG_SESSION_TERMINEE_EN_ERREUR\" = @p0, \"MESSAGE_ERREUR\" = @p1 WHERE \"ID_SESSION\" = @p2",
                p_blnErreur, p_strMessage ?? string.Empty, Id_Session), 0);
            Pose_Lock(eTypeLock.Libre);
            Id_Session = 0;
        }

        /// <summary>L'heure du serveur de la base (celle du poste s'il ne répond pas).</summary>
        public DateTime Date_Serveur()
        {
            return f_Base(b => (DateTime)b.Lire_Valeur("SELECT localtimestamp"), DateTime.Now);
        }

        /// <summary>Relit la date du dernier enregistrement de la base (Date_Sauvegarde) ; faux si la base ne répond pas.</summary>
        public bool Test_Date_Modification()
        {
            return f_Base(b =>
            {
                var w_Date = b.Lire_Valeur("SELECT \"DATE_SAUVEGARDE\" FROM \"" + TABLE_LOCK + "\"");
                Date_Sauvegarde = w_Date == null ? DateTime.MinValue : (DateTime)w_Date;
                return w_Date != null;
            }, false);
        }

        /// <summary>Dans l'enregistrement en cours sur p_oBase : la date de sauvegarde de la base et le compte de la session.</summary>
        internal void Enregistrement(claDataBasePlanning p_oBase)
        {
            Date_Sauvegarde = (DateTime)p_oBase.Lire_Valeur("UPDATE \"" + TABLE_LOCK + "\" SET \"DATE_SAUVEGARDE\" = localtimestamp RETURNING \"DATE_SAUVEGARDE\"");
            p_oBase.Executer("UPDATE \"" + TABLE_SESSION + "\" SET \"NB_SAUVEGARDES\" = \"NB_SAUVEGARDES\" + 1, \"DATE_DERNIERE_SAUVEGARDE\" = localtimestamp WHERE \"ID_SESSION\" = @p0", Id_Session);
        }
    }
}
