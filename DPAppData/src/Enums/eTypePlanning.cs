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
        CellulaireMultiposte = 4,
        TacheOrdonnancement = 5,
        Temp_Travaux = 6,
        Projet_Live = 7,
        EchangeProjeter = 8,
        Affaire = 9,
    }
}
