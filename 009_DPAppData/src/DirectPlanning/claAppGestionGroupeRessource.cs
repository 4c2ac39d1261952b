using System.Data;

namespace DirectPlanning
{
    /// <summary>Gestion d'un groupe de ressources (section) : table GROUPE_RESSOURCE, code, libellé, couleur, ordre.</summary>
    public class claAppGestionGroupeRessource : claAppGestionRoot
    {
        public claAppGestionGroupeRessource(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        /// <summary>Charge le groupe p_Code dans p_oGestion (créé au besoin) ; faux quand il n'existe pas.</summary>
        public static bool Factory(AppLayer.ClaAppPlanning p_oPlanning, string p_Code, ref claAppGestionGroupeRessource p_oGestion, bool p_blnLectureSeule)
        {
            if (p_oGestion == null)
                p_oGestion = new claAppGestionGroupeRessource(p_oPlanning.Bag, p_oPlanning);
            p_oGestion.Lecture_Seule = p_blnLectureSeule;
            return p_oGestion.Charger((object)p_Code);
        }

        public new dsGroupeRessource0.GROUPE_RESSOURCERow Enregistrement => (dsGroupeRessource0.GROUPE_RESSOURCERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE;
        protected override string NomChampLibelle => "LIB_GROUPE_RESSOURCE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("le groupe de ressources");

        /// <summary>Un nouveau groupe se range après les autres.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["ORDRE"] = (short)(Maximum("ORDRE") + 1);
        }
    }
}
