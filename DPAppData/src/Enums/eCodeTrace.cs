namespace DirectPlanning
{
    public enum eCodeTrace
    {
        Erreur = 0,
        Information = 1,
        /// <summary>Trace de recette, sans message à l'utilisateur.</summary>
        RECETTE_SILENCIEUX = 2,
    }
}
