namespace OV2_Planning
{
    /// <summary>Attributs d'une opération.</summary>
    public static class ActivityAttribute
    {
        /// <summary>Indicateur de la qualité d'une cadence réalisée, du rouge (loin de la prévue) au vert (atteinte).</summary>
        public enum XET_INDICATEUR
        {
            X_INDICATEUR_ROUGE = 0,
            X_INDICATEUR_ORANGE = 1,
            X_INDICATEUR_JAUNE = 2,
            X_INDICATEUR_KAKI = 3,
            X_INDICATEUR_VERT = 4,
        }
    }
}
