/*
 * Nine members numbered 0 to 8. The X_ names take 0 to 3, Prevu takes 6, and the jmst names take
 * 4, 5, 7 and 8.
 */
namespace DirectPlanning
{
    public enum eMethodeSaisieTemps
    {
        X_PAS_DE_TEMPS = 0,
        X_AVEC_TEMPS_PAR_DUREE = 1,
        X_AVEC_TEMPS_PAR_HEURE_FIN = 2,
        X_AVEC_TEMPS_PAR_POINTAGE = 3,
        jmstNonDefini = 4,
        jmstParDuree = 5,
        Prevu = 6,
        jmstEnPointage = 7,
        jmstParDateFin = 8,
    }
}
