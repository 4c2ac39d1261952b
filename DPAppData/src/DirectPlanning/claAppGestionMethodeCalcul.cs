using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Formule programmable du planning (table METHODES_CALCUL de dsMethodesCalcul) : son code VB,
    /// tel que l'utilisateur l'écrit et tel que le précompilateur de l'éditeur le rend, compilé par
    /// le compilateur du planning sous le nom ValideNomMethode.
    /// </summary>
    public class claAppGestionMethodeCalcul : claAppGestionRoot
    {
        public claAppGestionMethodeCalcul(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsMethodesCalcul.METHODES_CALCULRow Enregistrement => (dsMethodesCalcul.METHODES_CALCULRow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsMethodesCalcul.METHODES_CALCUL;
        protected override string NomChampLibelle => "LIBELLE";
        protected override string NomElement => Texte("la formule programmable");

        /// <summary>Charge la formule d'identifiant donné dans p_Methode, créée si besoin ; faux si elle n'existe pas.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, long p_Id, ref claAppGestionMethodeCalcul p_Methode, bool p_blnLectureSeule = false)
        {
            if (p_Methode == null)
                p_Methode = new claAppGestionMethodeCalcul(p_oPlanning.Bag, p_oPlanning);
            p_Methode.Lecture_Seule = p_blnLectureSeule;
            p_Methode.Active_Evenement_Message = false;
            return p_Methode.Charger(p_Id);
        }

        /// <summary>Nouvelle formule du type donné, active, numérotée après la dernière et placée en fin de liste.</summary>
        public bool Ajouter(eTypeMethodeCalcul p_Type)
        {
            base.Ajouter(Convert.ToString(Maximum("ID") + 1));
            Enregistrement.TYPE = (short)p_Type;
            Enregistrement.ORDRE = Maximum("ORDRE") + 1;
            Enregistrement.FLAG_ACTIF = true;
            Enregistrement.TYPE_RETOUR = (short)DPTypeCode.dBString;
            return true;
        }

        public int Identifiant => (int)Enregistrement.ID;

        /// <summary>Ecrit la formule avec les libellés de son contexte et de son type rendu, que la liste des formules montre.</summary>
        public override bool Enregistrer()
        {
            if (!EstCharger)
                return false;
            Enregistrement["SUP_LIBELLE_CONTEXTE"] = claEnumAcces.GetDescription(Contexte);
            Enregistrement["SUP_TYPE_RETOUR"] = claEnumAcces.GetDescription(Type_Retour);
            return base.Enregistrer();
        }

        public string Libelle
        {
            get => Enregistrement.LIBELLE;
            set => Enregistrement.LIBELLE = value;
        }

        public bool Actif
        {
            get => Enregistrement.FLAG_ACTIF;
            set => f_Changer(nameof(Enregistrement.FLAG_ACTIF), value);
        }

        public eTypeMethodeCalcul Type
        {
            get => (eTypeMethodeCalcul)Enregistrement.TYPE;
            set => f_Changer(nameof(Enregistrement.TYPE), (short)value);
        }

        public eContexteExecution Contexte
        {
            get => (eContexteExecution)Enregistrement.CONTEXTE;
            set => f_Changer(nameof(Enregistrement.CONTEXTE), (sbyte)value);
        }

        public DPTypeCode Type_Retour
        {
            get => (DPTypeCode)Enregistrement.TYPE_RETOUR;
            set => f_Changer(nameof(Enregistrement.TYPE_RETOUR), (short)value);
        }

        /// <summary>Code de la formule tel que l'utilisateur l'a écrit.</summary>
        public string Code
        {
            get => Enregistrement.CODE ?? string.Empty;
            set => Enregistrement.CODE = value;
        }

        /// <summary>Code rendu par le précompilateur de l'éditeur : c'est lui qui est compilé.</summary>
        public string Code_Precompiler
        {
            get => Enregistrement.CODE_PRECOMPILE ?? string.Empty;
            set => f_Changer(nameof(Enregistrement.CODE_PRECOMPILE), value);
        }

        /// <summary>Vrai quand ce qui est compilé (code, type, contexte, type rendu, activité) a changé depuis le chargement.</summary>
        public bool Doit_Recompiler { get; internal set; }

        private void f_Changer(string p_strColonne, object p_Valeur)
        {
            if (!Equals(Enregistrement[p_strColonne], p_Valeur))
                Doit_Recompiler = true;
            Enregistrement[p_strColonne] = p_Valeur;
        }

        /// <summary>Message de la dernière erreur d'exécution de la formule.</summary>
        public string Erreur_Execution { get; set; } = string.Empty;

        /// <summary>Nombre de tâches sur lesquelles la formule a échoué depuis la compilation.</summary>
        public int NB_Erreur_Execution { get; set; }

        /// <summary>Vrai une fois l'utilisateur averti des échecs répétés de la formule.</summary>
        public bool Avertissement { get; set; }

        /// <summary>La formule a échoué à l'exécution (colonne SUP_FLAG_EN_ERREUR, montrée dans la liste des formules).</summary>
        public bool EnErreur
        {
            get => Enregistrement["SUP_FLAG_EN_ERREUR"] is bool w_bln && w_bln;
            set => Enregistrement["SUP_FLAG_EN_ERREUR"] = value;
        }

        private const char SEPARATEUR_AFFECTATION = '|';

        /// <summary>
        /// Où la formule est employée, selon son type : « opération|machine » des machines compatibles
        /// dont le réglage (TempsReglage) ou la cadence (Cadence) la suivent en mode expert ; numéro des
        /// modes d'affichage qui en montrent une zone (Couleur, DonneeProgrammable) ; code des ressources
        /// dont elle contrôle la compatibilité (ContraintesTechniques).
        /// </summary>
        public List<string> Affectations
        {
            get
            {
                long w_Id = Enregistrement.ID;
                switch (Type)
                {
                    case eTypeMethodeCalcul.TempsReglage:
                    case eTypeMethodeCalcul.Cadence:
                        string w_strColonne = Type == eTypeMethodeCalcul.Cadence ? "ID_METHODE_CALCUL_EXPERT_CADENCE" : "ID_METHODE_CALCUL_EXPERT_REGLAGE";
                        return (from w_Lien in _oPlanning.dsActiviteRessource.ACTIVITE_RESSOURCE.Rows.Cast<DataRow>()
                                where w_Lien.RowState != DataRowState.Deleted && w_Lien[w_strColonne] is int w_IdLien && w_IdLien == w_Id
                                join w_Famille in _oPlanning.dsActivite_Famille_Ressource.ACTIVITE_FAMILLE_RESSOURCE.Rows.Cast<DataRow>().Where(f => f.RowState != DataRowState.Deleted)
                                    on w_Lien["ID_ACTIVITE_FAMILLE_RESSOURCE"] equals w_Famille["ID_ACTIVITE_FAMILLE_RESSOURCE"]
                                select w_Famille["COD_ACTIVITE"] + SEPARATEUR_AFFECTATION.ToString() + w_Lien["COD_RESSOURCE"]).Distinct().ToList();
                    case eTypeMethodeCalcul.Couleur:
                    case eTypeMethodeCalcul.DonneeProgrammable:
                        return _oPlanning.dsModeAffichage.MODE_AFFICHAGE.Rows.Cast<DataRow>()
                            .Where(m => m.RowState != DataRowState.Deleted && Utilisee_Par(m))
                            .Select(m => Convert.ToString(m["ID_MODE_AFFICHAGE"])).ToList();
                    case eTypeMethodeCalcul.ContraintesTechniques:
                        return _oPlanning.dsRessource.RESSOURCE.Rows.Cast<DataRow>()
                            .Where(r => r.RowState != DataRowState.Deleted && r["ID_METHODE_CALCUL_EXPERT_CONTRAINTE"] is int w_IdRes && w_IdRes == w_Id)
                            .Select(r => Convert.ToString(r["COD_RESSOURCE"])).ToList();
                    default:
                        return new List<string>();
                }
            }
        }

        /// <summary>Une zone du mode d'affichage p_Mode lit la formule (clé « METHODE_CALCUL_id » ou « ID_METHODE_CALCUL_id »).</summary>
        public bool Utilisee_Par(DataRow p_Mode)
        {
            long w_Id = Enregistrement.ID;
            foreach (DataColumn w_Colonne in p_Mode.Table.Columns)
            {
                if (w_Colonne.DataType != typeof(string) || !(p_Mode[w_Colonne] is string w_strZone) || w_strZone.Length == 0)
                    continue;
                claZoneDonnee w_Zone = new claZoneDonnee(w_strZone);
                if (w_Zone.TypeDonnee == "METHODE_CALCUL" && w_Zone.NumDonnee == w_Id)
                    return true;
            }
            return false;
        }

        /// <summary>Opération et machine d'une affectation « opération|machine » (réglage, cadence).</summary>
        public static void GetActiviteRessourceFromAffectation(string p_strAffectation, ref string p_strCodeActivite, ref string p_strCodeRessource)
        {
            string[] w_Parties = (p_strAffectation ?? string.Empty).Split(SEPARATEUR_AFFECTATION);
            p_strCodeActivite = w_Parties[0];
            p_strCodeRessource = w_Parties.Length > 1 ? w_Parties[1] : string.Empty;
        }

        /// <summary>Numéro du mode d'affichage d'une affectation (couleur, donnée programmable) ; -1 quand elle n'en est pas un.</summary>
        public static void GetModeAffichageFromAffectation(string p_strAffectation, ref int p_intIdModeAffichage)
        {
            p_intIdModeAffichage = int.TryParse(p_strAffectation, out int w_Id) ? w_Id : -1;
        }

        /// <summary>
        /// Nom de la fonction compilée : le libellé réduit aux lettres, chiffres et soulignés, suivi
        /// de l'identifiant, ce qui le rend unique dans le planning et valide en VB.
        /// </summary>
        public string ValideNomMethode()
        {
            StringBuilder w_sb = new StringBuilder("F_");
            foreach (char c in (Libelle ?? string.Empty).Normalize(NormalizationForm.FormD))
            {
                if (c < 128 && char.IsLetterOrDigit(c))
                    w_sb.Append(c);
                else if (char.IsWhiteSpace(c) || c == '_' || c == '-')
                    w_sb.Append('_');
            }
            return w_sb.Append('_').Append(Identifiant).ToString();
        }
    }
}
