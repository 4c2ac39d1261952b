using System;
using System.Data;
using System.Linq;
using CalreVo.Data;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;
using Npgsql;

namespace DirectPlanning.DataLayer
{
    public delegate void DataScriptEventHandler(ref DataScriptEventArg e);

    public delegate void DataScriptProgressionEventHandler();

    /// <summary>
    /// Le script de création d'une base de planning, joué étape par étape sur la connexion reçue
    /// (DataConnection) : la base, sa structure (les tables du planning, ses sessions et son
    /// verrou), le mode d'affichage par défaut ; renommer ou supprimer une base ; le nom de la
    /// prochaine base d'un serveur. Chaque étape rend faux avec LastError en cas d'échec.
    /// </summary>
    public class claDataScriptDP
    {
        private readonly claBag _oBag;
        private string _strLogin = claCollectionBasesSQLSERVER.LOGIN_DEFAUT;
        private string _strPassword = claCollectionBasesSQLSERVER.PASSWORD_DEFAUT;

        public event DataScriptProgressionEventHandler AddProgression;
        public event DataScriptProgressionEventHandler RazProgression;
        public event DataScriptEventHandler SetDescription;
        public event DataScriptEventHandler SetMaxValue;

        public claDataScriptDP(claBag p_oBag)
        {
            _oBag = p_oBag;
        }

        /// <summary>Le login avec lequel le script joint un serveur par lui-même (Get_Nom_Prochaine_Base).</summary>
        public void setNomUtilisateur(string p_strLogin, string p_strPassword)
        {
            _strLogin = p_strLogin;
            _strPassword = p_strPassword;
        }

        /// <summary>Dossier des données de l'application (journal des scripts).</summary>
        public string Repertoire_App { get; set; } = string.Empty;

        public NpgsqlConnection DataConnection { get; set; }

        public string LastError { get; set; } = string.Empty;

        private void f_Etape(string p_strDescription)
        {
            var w_oArg = new DataScriptEventArg(p_strDescription);
            SetDescription?.Invoke(ref w_oArg);
            AddProgression?.Invoke();
        }

        private bool f_Jouer(string p_strEtape, Action<claDataBasePlanning> p_Script)
        {
            LastError = string.Empty;
            try
            {
                f_Etape(p_strEtape);
                p_Script(new claDataBasePlanning(DataConnection));
                return true;
            }
            catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex))
            {
                LastError = ex.Message;
                _oBag?.AjouterJournal(p_strEtape + " : " + ex.Message, eCodeTrace.Erreur);
                return false;
            }
        }

        public bool Creation_Base(string p_strNomBase)
        {
            return f_Jouer("Création de la base " + p_strNomBase, b => b.Executer_Format("CREATE DATABASE %I", p_strNomBase));
        }

        public bool Suppression_Base(string p_strNomBase)
        {
            return f_Jouer("Suppression de la base " + p_strNomBase, b => b.Executer_Format("DROP DATABASE IF EXISTS %I", p_strNomBase));
        }

        public bool Renommer_Base(string p_strNomBase, string p_strNouveauNom)
        {
            return f_Jouer("Renommage de la base " + p_strNomBase, b => b.Executer_Format("ALTER DATABASE %I RENAME TO %I", p_strNomBase, p_strNouveauNom));
        }

        /// <summary>
        /// Crée les tables de la base ouverte : celles d'un planning vide, puis ses sessions et son
        /// verrou (libre). p_blnMiseAJour : une base existante ne reçoit que les tables qui lui manquent.
        /// </summary>
        public bool Creation_Structure(bool p_blnMiseAJour)
        {
            using (var w_oPlanning = new ClaAppPlanning(_oBag, true))
            {
                var w_colProprietes = claFichierDP.Proprietes_DataSet(w_oPlanning);
                var w_oMax = new DataScriptEventArg(w_colProprietes.Sum(p => ((DataSet)p.GetValue(w_oPlanning)).Tables.Count) + 1);
                RazProgression?.Invoke();
                SetMaxValue?.Invoke(ref w_oMax);
                foreach (var w_oPropriete in w_colProprietes)
                {
                    foreach (DataTable w_oTable in ((DataSet)w_oPropriete.GetValue(w_oPlanning)).Tables)
                    {
                        if (!f_Jouer("Création de la table " + w_oTable.TableName, b => b.Creer_Table(claDataBasePlanning.Nom_Table(w_oPropriete.Name, w_oTable), w_oTable, p_blnMiseAJour)))
                            return false;
                    }
                }
            }
            return f_Jouer("Création des sessions et du verrou", b => claAppLock.Creation_Structure(b, p_blnMiseAJour));
        }

        /// <summary>Ajoute un mode d'affichage (une ligne de MODE_AFFICHAGE) à la base p_oBase, ou à celle de DataConnection.</summary>
        public bool Creation_Mode_Affichage(ref claDataBasePlanning p_oBase, DataRow p_drModeAffichage)
        {
            var w_oBase = p_oBase ?? new claDataBasePlanning(DataConnection);
            return f_Jouer("Création du mode d'affichage " + p_drModeAffichage["LIB_MODE_AFFICHAGE"], b =>
            {
                var w_strTable = claDataBasePlanning.Nom_Table(nameof(ClaAppPlanning.dsModeAffichage), p_drModeAffichage.Table);
                w_oBase.Creer_Table(w_strTable, p_drModeAffichage.Table, true);
                w_oBase.Ajouter_Lignes(w_strTable, new[] { p_drModeAffichage });
            });
        }

        /// <summary>Le nom de la prochaine base de plannings du serveur ("directplanning" et le numéro suivant) ; vide si le serveur ne répond pas.</summary>
        public string Get_Nom_Prochaine_Base(string p_strServeur)
        {
            var w_oServeur = new claInstanceSQLSERVER { NomServeur = p_strServeur, NomInstance = claCollectionSQLSERVER.INSTANCE_PLANNINGS };
            var w_colBases = new claCollectionBasesSQLSERVER(w_oServeur, claDataBasePlanning.PREFIXE_BASES, _strLogin, _strPassword);
            LastError = w_colBases.Message_Erreur;
            if (w_colBases.Erreur_Initialisation)
                return string.Empty;
            var w_intNumero = w_colBases.ListeBases.Select(b => int.Parse(b.Numero_Base)).DefaultIfEmpty(0).Max() + 1;
            return claDataBasePlanning.PREFIXE_BASES + w_intNumero;
        }
    }
}
