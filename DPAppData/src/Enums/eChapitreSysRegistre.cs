/*
 * Declares the chapters of eChapitreSysRegistre as the numbers 0 to 25, with no gaps.
 */
namespace DirectPlanning
{
    public enum eChapitreSysRegistre
    {
        /// <summary>
        /// General is declared first but holds 1. USER holds 0, so an unset field of this type
        /// reads as USER, not General.
        /// </summary>
        General = 1,
        USER = 0,
        ORDONNANCEMENT = 2,
        Parametre = 3,
        Information = 4,
        Data = 5,
        ID_APPLI = 6,
        Planning = 7,
        ALERTES = 8,
        Chapitre1 = 9,
        Fichier = 10,
        RESSOURCE = 11,
        projet = 12,
        Calendrier = 13,
        CHAPITRE_I = 14,
        CHAPITRE_IV = 15,
        Fonctionnement = 16,
        Presentation = 17,
        SOUS_CHAPITRE_AFFICHAGE = 18,
        eTaches = 19,
        AffectationCasGenerals = 20,
        Chap_Pays = 21,
        ConversionCategorie = 22,
        RepertoireEntite = 23,
        Spe = 24,
        SyncParam = 25,
    }
}
