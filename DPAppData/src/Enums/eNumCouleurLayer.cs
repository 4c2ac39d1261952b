namespace DirectPlanning
{
    /// <summary>Les couleurs des cinq couches d'un mode d'affichage, 0 à 4 : la dernière borne les boucles de la fiche.</summary>
    public enum eNumCouleurLayer
    {
        Couche0_Traverse_Base = 4,
    }
}
