using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une famille de ressources secondaires (table Famille_Ressource_Secondaire de dsRessourceSecondaire).</summary>
    public class claAppGestionFamilleRessourceSecondaire : claAppGestionRoot
    {
        public claAppGestionFamilleRessourceSecondaire(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire;
        protected override string NomChampLibelle => "LIB_FAMILLE";
        protected override string NomElement => Texte("la famille de ressources");

        public int Identifiant => (int)Enregistrement["ID_FAMILLE"];

        public string Libelle
        {
            get { return Enregistrement["LIB_FAMILLE"] as string ?? string.Empty; }
            set { Enregistrement["LIB_FAMILLE"] = value; }
        }

        public short Ordre => System.Convert.ToInt16(Enregistrement["ORDRE"]);

        /// <summary>Charge la famille d'identifiant donné dans p_Famille, créée si besoin.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_IdFamille, ref claAppGestionFamilleRessourceSecondaire p_Famille, bool p_blnLectureSeule = false)
        {
            if (p_Famille == null)
                p_Famille = new claAppGestionFamilleRessourceSecondaire(p_oPlanning.Bag, p_oPlanning);
            p_Famille.Lecture_Seule = p_blnLectureSeule;
            return p_Famille.Charger((object)p_IdFamille);
        }

        /// <summary>Les familles du planning, chacune chargée, dans leur ordre.</summary>
        public static List<claAppGestionFamilleRessourceSecondaire> get_Liste_Famille(claBag p_oBag, ref ClaAppPlanning p_oPlanning)
        {
            var w_lstFamilles = new List<claAppGestionFamilleRessourceSecondaire>();
            foreach (var w_Row in p_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.ORDRE))
            {
                var w_Famille = new claAppGestionFamilleRessourceSecondaire(p_oBag, p_oPlanning);
                w_Famille.Charger(w_Row["ID_FAMILLE"]);
                w_lstFamilles.Add(w_Famille);
            }
            return w_lstFamilles;
        }

        /// <summary>Prépare une nouvelle famille de libellé p_strLibelle ; son identifiant est donné ici.</summary>
        public override bool Ajouter(string p_strLibelle)
        {
            if (!base.Ajouter(null))
                return false;
            Libelle = p_strLibelle;
            return true;
        }

        /// <summary>Une nouvelle famille prend l'identifiant suivant et se place après les autres.</summary>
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
    }
}
