namespace DirectPlanning
{
    /// <summary>
    /// Intervalle d'un calendrier de disponibilité de ressource secondaire et du calcul des besoins,
    /// du plus fin au plus large : les valeurs suivent la taille (le calcul des besoins propose les
    /// intervalles pas plus larges que le plus fin des ressources, dans l'ordre, à partir de 1).
    /// </summary>
    public enum eTypeInterval
    {
        [claEnumAcces.Description("Par heure")]
        Interval60 = 1,
        [claEnumAcces.Description("Par demi-journée")]
        PAR_DEMI_JOURNEE = 2,
        [claEnumAcces.Description("Par semaine")]
        SEMAINE = 3,
    }
}
