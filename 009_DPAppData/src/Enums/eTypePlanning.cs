namespace DirectPlanning
{
    /// <summary>
    /// Type du planning, rangé du plus complet au plus simple : le filtre des critères rapides
    /// (frmMain) garde un critère quand son type est supérieur ou égal à celui du planning, et les
    /// offres de licence s'emboîtent (Base : Service ; Projet : tout sauf l'ordonnancement).
    /// </summary>
    public enum eTypePlanning
    {
        /// <summary>Industrie : machines, sections, opérations, quantités, réglage et passage.</summary>
        eOrdonnancement = 1,
        /// <summary>Projet : ressources et gammes, dates au plus tôt / au plus tard, avancement.</summary>
        eMixte = 2,
        /// <summary>Service : ressources sans gamme, ni fenêtre de planification, ni quantités.</summary>
        Service = 3,
        SansGantt = 4,
        CellulaireMultiposte = 5,
        TacheOrdonnancement = 6,
        Charter = 7,
        Temp_Travaux = 8,
        Projet_Live = 9,
        EchangeProjeter = 10,
        Birthing = 11,
        Affaire = 12,
    }
}
