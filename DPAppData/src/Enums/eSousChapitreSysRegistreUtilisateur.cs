/*
 * Sub-chapters numbered 1 to 9. No member is zero, yet zero is what an unset field holds.
 */
namespace DirectPlanning
{
    public enum eSousChapitreSysRegistreUtilisateur
    {
        DPDetailsTacheInfo = 3,
        Preferences_Global = 1,
        Affichage = 2,
        Standard = 4,
        Applicatif = 5,
        DetailList = 6,
        Accueil = 7,
        Calendrier = 8,
        eGeneral = 9,
    }
}
