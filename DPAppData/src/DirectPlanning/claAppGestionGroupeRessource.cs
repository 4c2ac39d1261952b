using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'un groupe de ressources (section) : table GROUPE_RESSOURCE de dsGroupeRessource.</summary>
    public class claAppGestionGroupeRessource : claAppGestionRoot
    {
        public claAppGestionGroupeRessource(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsGroupeRessource0.GROUPE_RESSOURCERow Enregistrement => (dsGroupeRessource0.GROUPE_RESSOURCERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE;
        protected override string NomChampCode => "COD_GROUPE_RESSOURCE";
        protected override string NomChampLibelle => "LIB_GROUPE_RESSOURCE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la section");

        /// <summary>
        /// Charge le groupe de code donné dans p_Groupe, créé si besoin ; faux si le code n'est pas
        /// un groupe du planning.
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, string p_CodeGroupe, ref claAppGestionGroupeRessource p_Groupe, bool p_blnLectureSeule = false)
        {
            if (p_Groupe == null)
                p_Groupe = new claAppGestionGroupeRessource(p_oPlanning.Bag, p_oPlanning);
            p_Groupe.Lecture_Seule = p_blnLectureSeule;
            return p_Groupe.Charger(p_CodeGroupe);
        }

        /// <summary>Code de la section ; vide pour la section absente d'une tâche qui n'en a pas.</summary>
        public string Code_Groupe_Ressource => EstCharger ? Enregistrement.COD_GROUPE_RESSOURCE : string.Empty;
        public string Libelle => Enregistrement.LIB_GROUPE_RESSOURCE;
        /// <summary>Rang de la section ; 0 pour la section absente d'une tâche qui n'en a pas, que le Gantt groupe sous « # ».</summary>
        public short Ordre => EstCharger ? Enregistrement.ORDRE : (short)0;

        /// <summary>Les groupes du planning dans leur ordre, chacun chargé (en lecture seule avec p_blnLectureSeule).</summary>
        public static List<claAppGestionGroupeRessource> GetListe(claBag p_oBag, ClaAppPlanning p_oPlanning, bool p_blnLectureSeule)
        {
            var w_lstGroupes = new List<claAppGestionGroupeRessource>();
            foreach (var w_Row in p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.ORDRE).ToList())
            {
                var w_Groupe = new claAppGestionGroupeRessource(p_oBag, p_oPlanning) { Lecture_Seule = p_blnLectureSeule };
                w_Groupe.Charger(w_Row.COD_GROUPE_RESSOURCE);
                w_lstGroupes.Add(w_Groupe);
            }
            return w_lstGroupes;
        }

        /// <summary>Les ressources du groupe dans leur ordre, chargées comme le groupe.</summary>
        public List<claAppGestionRessource> GetListeRessource()
        {
            var w_lstRessources = new List<claAppGestionRessource>();
            foreach (var w_Row in f_Ressources(_oPlanning, Code_Groupe_Ressource))
            {
                claAppGestionRessource w_Ressource = null;
                claAppGestionRessource.Factory(_oPlanning, w_Row.COD_RESSOURCE, ref w_Ressource, Lecture_Seule);
                w_lstRessources.Add(w_Ressource);
            }
            return w_lstRessources;
        }

        /// <summary>Code de la première ressource du groupe p_CodeGroupe dans leur ordre ; vide quand il n'en a pas.</summary>
        public static string GetFisrtRessource(ClaAppPlanning p_oPlanning, string p_CodeGroupe)
        {
            return f_Ressources(p_oPlanning, p_CodeGroupe).FirstOrDefault()?.COD_RESSOURCE ?? string.Empty;
        }

        /// <summary>Libellé du groupe p_CodeGroupe ; vide quand il n'existe pas.</summary>
        public static string GetLibelle(ClaAppPlanning p_oPlanning, string p_CodeGroupe)
        {
            return p_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(p_CodeGroupe ?? string.Empty)?.LIB_GROUPE_RESSOURCE ?? string.Empty;
        }

        private static IEnumerable<dsRessource0.RESSOURCERow> f_Ressources(ClaAppPlanning p_oPlanning, string p_CodeGroupe)
        {
            return p_oPlanning.dsRessource.RESSOURCE.Where(r => r.RowState != DataRowState.Deleted && r.COD_GROUPE_RESSOURCE == p_CodeGroupe).OrderBy(r => r.ORDRE);
        }

        /// <summary>Un nouveau groupe se place après les autres.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ORDRE"] = (short)(Maximum("ORDRE") + 1);
        }
    }
}
