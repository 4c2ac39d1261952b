/*
 * Fourteen sources numbered 0 to 13. Tache, Ressource and InformationProcess each have a twin with
 * an e or eTS prefix and a different number.
 */
namespace DirectPlanning
{
    public enum eTypeElementSource
    {
        Tache = 0,
        Entité = 1,
        InformationProcess = 2,
        L_ELEMENT_SOURCE_TACHE = 3,
        PARAMETRE_CONFIG_MARQUEUR = 4,
        Projet = 5,
        ZONE_RESSOURCE = 6,
        Ressource = 7,
        eGroupement = 8,
        eInformationProcess = 9,
        eRessource = 10,
        eTSEntite = 11,
        eTSProcess = 12,
        eTSTache = 13,
    }
}
