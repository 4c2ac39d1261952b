/*
 * Nine filters numbered 0 to 8. Aucun is zero, so an unset field of this type reads as Aucun.
 */
namespace DirectPlanning
{
    public enum eFiltre_Special_ALerte
    {
        Aucun = 0,
        Calendrier = 1,
        Cycle = 2,
        CycleFin = 3,
        Engagement = 4,
        Groupe = 5,
        Jalon_Cycle = 6,
        Jalon_Tache = 7,
        Ressource = 8,
    }
}
