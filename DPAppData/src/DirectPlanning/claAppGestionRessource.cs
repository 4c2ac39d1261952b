using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une ressource du planning (table RESSOURCE de dsRessource0).</summary>
    public partial class claAppGestionRessource : claAppGestionRoot
    {
        public claAppGestionRessource(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsRessource.RESSOURCE;

        public new dsRessource0.RESSOURCERow Enregistrement => (dsRessource0.RESSOURCERow)base.Enregistrement;

        public bool Charger(string p_CodeRessource)
        {
            return Charger_Cle(p_CodeRessource);
        }

        /// <summary>
        /// Charge la ressource de code donné dans p_Ressource, créée si besoin ; faux si le code
        /// n'est pas une ressource du planning.
        /// </summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, string p_CodeRessource, ref claAppGestionRessource p_Ressource, bool p_blnLectureSeule = false)
        {
            if (p_Ressource == null)
            {
                p_Ressource = new claAppGestionRessource(p_oPlanning.Bag, p_oPlanning);
            }

            p_Ressource.Lecture_Seule = p_blnLectureSeule;
            return p_Ressource.Charger(p_CodeRessource);
        }

        /// <summary>La ressource porte l'élément technique de numéro donné.</summary>
        public bool Test_Element_Technique_Actif(int p_NumElement)
        {
            return EstCharger && Enregistrement.GetRESSOURCE_ELEMENT_TECHNIQUERows().Any(r => r.NUM_ELEMENT_TECHNIQUE == p_NumElement);
        }
    }
}
