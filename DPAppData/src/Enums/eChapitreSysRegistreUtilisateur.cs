/*
 * Eight chapters numbered 0 to 7. Fenêtres is declared second but is the zero value.
 */
namespace DirectPlanning
{
    public enum eChapitreSysRegistreUtilisateur
    {
        Preferences = 1,
        Fenêtres = 0,
        DPDetailsTache = 2,
        App = 3,
        Standard = 4,
        Gantt = 5,
        eGeneral = 6,
        eUtilisateur = 7,
    }
}
