/*
 * Calendar keys numbered 0 to 21. The Faction and Pause start and end keys are ordered
 * alphabetically (AprèsMidi, Journee, Matin, Nuit), not by time of day.
 */
namespace DirectPlanning
{
    public enum ecleSysRegistre_Calendrier
    {
        /// <summary>
        /// Several identifiers, such as FactionActivées, contain non-ASCII letters.
        /// </summary>
        FactionActivées = 0,
        FactionDebutAprèsMidi = 1,
        FactionDebutJournee = 2,
        FactionDebutMatin = 3,
        FactionDebutNuit = 4,
        FactionFinAprèsMidi = 5,
        FactionFinJournee = 6,
        FactionFinMatin = 7,
        FactionFinNuit = 8,
        Optimiser_Pas_Temps_Journee = 9,
        PauseDebutAprèsMidi = 10,
        PauseDebutJournee = 11,
        PauseDebutMatin = 12,
        PauseDebutNuit = 13,
        PauseFinAprèsMidi = 14,
        PauseFinJournee = 15,
        PauseFinMatin = 16,
        PauseFinNuit = 17,
        USER_FACTIONS = 18,
        VariationDebutFactionFin = 19,
        COEF_JOURNALIER_PONDERE = 20,
        Calendrier_Semaine_Faction = 21,
    }
}
