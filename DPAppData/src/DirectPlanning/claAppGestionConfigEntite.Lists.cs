using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionConfigEntite
    {
        /// <summary>Charge la configuration de l'entité de numéro donné dans p_Config, créée si besoin ; faux si elle n'existe pas.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_NumEntite, ref claAppGestionConfigEntite p_Config, bool p_blnLectureSeule = false)
        {
            if (p_Config == null)
                p_Config = new claAppGestionConfigEntite(p_oPlanning.Bag, p_oPlanning);
            p_Config.Lecture_Seule = p_blnLectureSeule;
            return p_Config.Charger(p_NumEntite);
        }

        /// <summary>L'entité est liée à l'entité de numéro p_NumEntite (colonne FLAG_LIAISON_ENTITE_n).</summary>
        public bool get_Liaison_Active(int p_NumEntite)
        {
            return EstCharger && (bool)Enregistrement["FLAG_LIAISON_ENTITE_" + p_NumEntite];
        }
    }
}
