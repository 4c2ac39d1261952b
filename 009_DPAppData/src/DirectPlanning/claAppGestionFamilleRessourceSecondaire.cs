using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>Gestion d'une famille de ressources quantitatives (table Famille_Ressource_Secondaire) : un numéro, un libellé, un ordre.</summary>
    public class claAppGestionFamilleRessourceSecondaire : claAppGestionRoot
    {
        public claAppGestionFamilleRessourceSecondaire(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        /// <summary>Charge la famille p_Id dans p_oGestion (créé au besoin) ; faux quand elle n'existe pas.</summary>
        public static bool Factory(AppLayer.ClaAppPlanning p_oPlanning, int p_Id, ref claAppGestionFamilleRessourceSecondaire p_oGestion, bool p_blnLectureSeule)
        {
            if (p_oGestion == null)
                p_oGestion = new claAppGestionFamilleRessourceSecondaire(p_oPlanning.Bag, p_oPlanning);
            p_oGestion.Lecture_Seule = p_blnLectureSeule;
            return p_oGestion.Charger(p_Id);
        }

        /// <summary>Les familles du planning, chacune chargée, dans leur ordre.</summary>
        public static List<claAppGestionFamilleRessourceSecondaire> get_Liste_Famille(claBag p_oBag, ref AppLayer.ClaAppPlanning p_oPlanning)
        {
            var w_lstFamilles = new List<claAppGestionFamilleRessourceSecondaire>();
            foreach (var w_Row in p_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.ORDRE))
            {
                var w_Famille = new claAppGestionFamilleRessourceSecondaire(p_oBag, p_oPlanning);
                w_Famille.Charger(Convert.ToInt32(w_Row["ID_FAMILLE"]));
                w_lstFamilles.Add(w_Famille);
            }
            return w_lstFamilles;
        }

        protected override DataTable Table => _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire;
        protected override string NomChampLibelle => "LIB_FAMILLE";
        protected override string NomElement => Texte("la famille de ressources quantitatives");

        public int Identifiant => Convert.ToInt32(Enregistrement["ID_FAMILLE"]);

        public string Libelle
        {
            get { return Convert.ToString(Enregistrement["LIB_FAMILLE"]); }
            set { Enregistrement["LIB_FAMILLE"] = value; }
        }

        public int Ordre => Convert.ToInt32(Enregistrement["ORDRE"]);

        /// <summary>Nouvelle famille de libellé p_strLibelle, numérotée et rangée après les autres.</summary>
        public override bool Ajouter(string p_strLibelle)
        {
            if (!base.Ajouter(null))
                return false;
            Libelle = p_strLibelle;
            return true;
        }

        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ID_FAMILLE"] = Maximum("ID_FAMILLE") + 1;
            p_Row["ORDRE"] = Maximum("ORDRE") + 1;
        }

        /// <summary>Le numéro est donné à la création : seul le libellé est contrôlé.</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            return !EstCharger || Valider_Libelle(ref p_NumChamp);
        }

        /// <summary>Une famille qui contient des ressources n'est pas supprimée.</summary>
        public override bool Supprimer()
        {
            if (EstCharger && !EstNouveau && Enregistrement.GetChildRows("Famille_Ressource_Secondaire_Ressource_Secondaire").Any(r => r.RowState != DataRowState.Deleted))
                return Refuser(Texte("La famille « %1 » contient des ressources : elle ne peut pas être supprimée.", Libelle));
            return base.Supprimer();
        }
    }
}
