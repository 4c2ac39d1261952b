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
        protected override string NomElement => Texte("le groupe de ressources");

        /// <summary>
        /// Charge le groupe de code donné dans p_Groupe, créé si besoin ; faux si le code n'est pas
        /// un groupe du planning.
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, string p_CodeGroupe, ref claAppGestionGroupeRessource p_Groupe, bool p_blnLectureSeule = false)
        {
            if (p_Groupe == null)
                p_Groupe = new claAppGestionGroupeRessource(p_oPlanning.Bag, p_oPlanning);
            p_Groupe.Lecture_Seule = p_blnLectureSeule;
            return p_Groupe.Charger((object)p_CodeGroupe);
        }

        /// <summary>Un nouveau groupe se place après les autres.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            short w_Ordre = 0;
            foreach (dsGroupeRessource0.GROUPE_RESSOURCERow w_Row in Table.Rows)
                if (w_Row.RowState != DataRowState.Deleted && w_Row.ORDRE > w_Ordre)
                    w_Ordre = w_Row.ORDRE;
            p_Row["ORDRE"] = (short)(w_Ordre + 1);
        }

        /// <summary>Un groupe auquel appartiennent des ressources n'est pas supprimé.</summary>
        public override bool Supprimer()
        {
            if (EstCharger && !EstNouveau)
            {
                string w_strCode = Enregistrement.COD_GROUPE_RESSOURCE;
                int w_NbRessources = _oPlanning.dsRessource.RESSOURCE.Rows.Cast<DataRow>()
                    .Count(r => r.RowState != DataRowState.Deleted && string.Equals(r["COD_GROUPE_RESSOURCE"] as string, w_strCode));
                if (w_NbRessources > 0)
                    return Refuser(Texte("%1 « %2 » contient %3 ressource(s) : il ne peut pas être supprimé.", NomElement, w_strCode, w_NbRessources.ToString()));
            }
            return base.Supprimer();
        }
    }
}
