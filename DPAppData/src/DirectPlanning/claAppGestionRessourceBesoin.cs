using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Un besoin associé à une machine (table RESSOURCE_BESOIN) : son rang parmi les besoins de la
    /// machine, la quantité que demande par défaut une tâche de la machine, ou la méthode de calcul
    /// programmée (QuantiteRS) qui la donne quand Methode_Calcul_Active.
    /// </summary>
    public class claAppGestionRessourceBesoin : claAppGestionRoot
    {
        public claAppGestionRessourceBesoin(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessource.RESSOURCE_BESOIN;
        protected override string NomElement => Texte("le besoin de la machine");

        public bool Charger(string p_CodeRessource, int p_IdBesoin)
        {
            return Charger_Cle(p_CodeRessource, p_IdBesoin);
        }

        /// <summary>Prépare l'association du besoin p_IdBesoin à la machine p_CodeRessource, sans quantité ; écrite par Enregistrer.</summary>
        public bool Ajouter(string p_CodeRessource, int p_IdBesoin)
        {
            if (!base.Ajouter(null))
                return false;
            Enregistrement["COD_RESSOURCE"] = p_CodeRessource;
            Enregistrement["ID_BESOIN"] = p_IdBesoin;
            Enregistrement["ORDRE"] = f_Rang_Suivant();
            Enregistrement["QTE_DEFAUT"] = 0d;
            Enregistrement["FLAG_METHODE_CALCUL"] = false;
            Enregistrement["ID_METHODE_CALCUL"] = 0;
            return true;
        }

        public string Code_Ressource => Lire_Champ<string>("COD_RESSOURCE");
        public int Identifiant_Besoin => Lire_Champ<int>("ID_BESOIN");

        /// <summary>Rang du besoin parmi ceux de la machine, à partir de 1.</summary>
        public int Ordre
        {
            get => Lire_Champ<int>("ORDRE");
            set => Enregistrement["ORDRE"] = value;
        }

        public double Quantite_Defaut
        {
            get => Lire_Champ<double>("QTE_DEFAUT");
            set => Enregistrement["QTE_DEFAUT"] = value;
        }

        public bool Methode_Calcul_Active
        {
            get => Lire_Champ<bool>("FLAG_METHODE_CALCUL");
            set => Enregistrement["FLAG_METHODE_CALCUL"] = value;
        }

        public int ID_Methode_Calcul
        {
            get => Lire_Champ<int>("ID_METHODE_CALCUL");
            set => Enregistrement["ID_METHODE_CALCUL"] = value;
        }

        /// <summary>
        /// Une nouvelle association est écrite après les besoins déjà associés à la machine ; la
        /// machine et le besoin recomptent leurs associations (SUP_NB_BESOINS_AFFECTES, SUP_NB_MACHINE_ASSOCIEES).
        /// </summary>
        public override bool Enregistrer()
        {
            if (EstNouveau && EstCharger)
                Ordre = f_Rang_Suivant();
            if (!base.Enregistrer())
                return false;
            f_Compter(Code_Ressource, Identifiant_Besoin);
            return true;
        }

        /// <summary>Retire le besoin de la machine ; la machine et le besoin recomptent leurs associations.</summary>
        public override bool Supprimer()
        {
            string w_strRessource = EstCharger ? Code_Ressource : null;
            int w_IdBesoin = EstCharger ? Identifiant_Besoin : 0;
            if (!base.Supprimer())
                return false;
            f_Compter(w_strRessource, w_IdBesoin);
            return true;
        }

        private void f_Compter(string p_strRessource, int p_IdBesoin)
        {
            var w_Lignes = _oPlanning.dsRessource.RESSOURCE_BESOIN.Where(r => r.RowState != DataRowState.Deleted).ToList();
            DataRow w_Ressource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_strRessource);
            if (w_Ressource != null)
                w_Ressource["SUP_NB_BESOINS_AFFECTES"] = w_Lignes.Count(r => r.COD_RESSOURCE == p_strRessource);
            DataRow w_Besoin = _oPlanning.dsRessourceSecondaire.BESOIN.Rows.Find(p_IdBesoin);
            if (w_Besoin != null)
                w_Besoin["SUP_NB_MACHINE_ASSOCIEES"] = w_Lignes.Count(r => r.ID_BESOIN == p_IdBesoin);
        }

        /// <summary>Avec la méthode de calcul active, une méthode doit être choisie (p_NumChamp = 2).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (EstCharger && Methode_Calcul_Active && ID_Methode_Calcul <= 0)
            {
                p_NumChamp = 2;
                return Refuser(Texte("Le champ de la formule programmable est vide et l'option est activée"));
            }
            return true;
        }

        private int f_Rang_Suivant()
        {
            string w_strRessource = Code_Ressource;
            return _oPlanning.dsRessource.RESSOURCE_BESOIN.Where(r => r.RowState != DataRowState.Deleted && r.COD_RESSOURCE == w_strRessource)
                .Select(r => r.ORDRE).DefaultIfEmpty(0).Max() + 1;
        }
    }
}
