/*
 * Navigation targets with only eleven distinct numbers: 0 to 4, 7, 8 and 18 to 22. Every other
 * name is an alias of one of these.
 */
namespace DirectPlanning
{
    public enum eNavigationXgantt
    {
        AujourdHui = 0,
        FinPlanning = 1,
        DebutPlanning = 2,
        Scroll_Precedent = 3,
        Scroll_Suivant = 4,
        /// <summary>
        /// An alias takes its target's number, so Derniere_Tache_Agrandi equals FinPlanning, which
        /// is 1. Converting 1 back to text may give any of the names that share it.
        /// </summary>
        Derniere_Tache_Agrandi = FinPlanning,
        /// <summary>
        /// C# allows this forward reference, so Liste_Suivant and Offset_Ecran both equal
        /// TacheSelectionnee, which is 18.
        /// </summary>
        Liste_Suivant = TacheSelectionnee,
        NAVIG_PERIODE_PRECEDENTE = 7,
        NAVIG_PERIODE_SUIVANTE = 8,
        Premiere_Tache_Agrandi = DebutPlanning,
        AfficherTout = DebutPlanning,
        DebutDonnees = NAVIG_PERIODE_PRECEDENTE,
        Derniere_Tache_Journalier = FinPlanning,
        FinDonnees = NAVIG_PERIODE_SUIVANTE,
        Poche_Arriere = NAVIG_PERIODE_PRECEDENTE,
        Poche_Avant = NAVIG_PERIODE_SUIVANTE,
        Premiere_Tache_Journalier = DebutPlanning,
        Premiere_tache = DebutPlanning,
        TacheSelectionnee = 18,
        DateDebutAidePlanification = 19,
        DateFinAidePlanification = 20,
        DebutEchelle = 21,
        FinEchelle = 22,
        Offset_Ecran = TacheSelectionnee,
    }
}
