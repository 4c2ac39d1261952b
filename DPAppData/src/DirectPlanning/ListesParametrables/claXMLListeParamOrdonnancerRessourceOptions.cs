namespace DirectPlanning
{
    /// <summary>
    /// Options sérialisées avec la liste de planification d'une ressource. L'écran n'en garde aucune
    /// pour l'instant (le nombre de semaines et les tâches terminées sont des réglages du planning).
    /// </summary>
    public class claXMLListeParamOrdonnancerRessourceOptions
    {
    }
}
