namespace DirectPlanning
{
    /// <summary>Les sept couleurs du détail de la tâche d'un mode d'affichage, 0 à 6 (le fond, les cinq lignes, la navigation) : la dernière borne les boucles de la fiche.</summary>
    public enum eNumCouleurDetail_Tache
    {
        Nom_Tache_bis = 6,
    }
}
