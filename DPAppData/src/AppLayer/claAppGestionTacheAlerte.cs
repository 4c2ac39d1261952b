using System;
using System.Data;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Une alerte d'une tâche (ligne de TACHE_ALERTES, clé ID_ALERTE) : famille, classe, numéro et
    /// référence (0, ou l'utilisateur d'une alerte de commentaire, le marqueur ...), état actif et
    /// acquittement simple ou définitif.
    /// </summary>
    public class claAppGestionTacheAlerte : claAppGestionRoot
    {
        public claAppGestionTacheAlerte(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE_ALERTES;

        public new dsTache1.TACHE_ALERTESRow Enregistrement => (dsTache1.TACHE_ALERTESRow)base.Enregistrement;

        /// <summary>L'alerte a été supprimée de sa table (la ligne reste lisible jusqu'à l'acceptation des changements).</summary>
        public bool EstSupprimer => EstCharger && base.Enregistrement.RowState == DataRowState.Deleted;

        /// <summary>L'alerte est chargée et toujours dans le planning.</summary>
        public bool EstValide => EstCharger && !EstSupprimer;

        public int Identifiant => Lire<int>("ID_ALERTE");
        public long Id_Tache => Lire<long>("ID_TACHE");
        public eFamille_Alerte Famille_Alerte => (eFamille_Alerte)Lire<int>("ID_FAMILLE_ALERTE");
        public eClasse_Alerte Classe_Alerte => (eClasse_Alerte)Lire<int>("ID_CLASSE_ALERTE");
        public eNumero_Alerte Numero_Alerte => (eNumero_Alerte)Lire<int>("NUM_ALERTE");
        public int Id_Reference => Lire<int>("ID_REFERENCE");
        public DateTime Date_Creation => Lire<DateTime>("DATE_CREATION");
        public int Id_Utilisateur_Acquittement => Lire<int>("ID_USER_ACQUITTEMENT");

        /// <summary>Date du dernier acquittement ; XGANTT_DATE_NULLE pour une alerte jamais acquittée.</summary>
        public DateTime Date_Acquittement => f_Valeur("DATE_ACQUITTEMENT") is DateTime w_Date ? w_Date : claGlobalInfo.XGANTT_DATE_NULLE;

        public bool Active
        {
            get { return Lire<bool>("FLAG_ACTIVE"); }
            set { base.Enregistrement["FLAG_ACTIVE"] = value; }
        }

        /// <summary>Acquittement simple : l'alerte n'est plus montrée sur la tâche ; la date et l'utilisateur sont notés.</summary>
        public bool Alerte_Acquittee
        {
            get { return Lire<bool>("FLAG_ALERTE_ACQUITTEE"); }
            set
            {
                base.Enregistrement["FLAG_ALERTE_ACQUITTEE"] = value;
                if (value)
                    f_Noter_Acquittement();
            }
        }

        /// <summary>Acquittement définitif : il reste posé quand l'alerte est de nouveau levée.</summary>
        public bool Alerte_Acquittee_Permanent
        {
            get { return Lire<bool>("FLAG_ALERTE_ACQUITTEE_PERMANENT"); }
            set
            {
                base.Enregistrement["FLAG_ALERTE_ACQUITTEE_PERMANENT"] = value;
                if (value)
                    f_Noter_Acquittement();
            }
        }

        /// <summary>Dates de la tâche quand l'alerte a été levée.</summary>
        public DateTime Date_Debut_Tache_Alerte
        {
            set { base.Enregistrement["DATE_DEBUT_TACHE"] = value; }
        }

        public DateTime Date_Fin_Tache_Alerte
        {
            set { base.Enregistrement["DATE_FIN_TACHE"] = value; }
        }

        /// <summary>Positionne l'objet sur une ligne d'alerte déjà lue.</summary>
        internal void Charger(dsTache1.TACHE_ALERTESRow p_Row)
        {
            Charger_Cle(p_Row["ID_ALERTE"]);
        }

        private void f_Noter_Acquittement()
        {
            base.Enregistrement["DATE_ACQUITTEMENT"] = _oPlanning.SysRegistre.GetDateNow();
            base.Enregistrement["ID_USER_ACQUITTEMENT"] = _oPlanning.Utilisateur_Courant?.Identifiant ?? 0;
        }

        /// <summary>Valeur d'une colonne, lue dans la version d'origine quand la ligne est supprimée.</summary>
        private object f_Valeur(string p_strColonne)
        {
            DataRow w_Row = base.Enregistrement;
            return w_Row.RowState == DataRowState.Deleted ? w_Row[p_strColonne, DataRowVersion.Original] : w_Row[p_strColonne];
        }

        private T Lire<T>(string p_strColonne)
        {
            object w_Valeur = f_Valeur(p_strColonne);
            return w_Valeur is DBNull ? default : (T)w_Valeur;
        }
    }
}
