namespace DirectPlanning.AppLayer
{
    public partial class claSysRegistre
    {
        /// <summary>Une tâche étalée sur plus de ce nombre de fois sa durée travaillée est un intervalle aberrant (niveau 2 : à signaler).</summary>
        public double Facteur_Appel_Niveau2E { get => f_Lire_Propriete(nameof(Facteur_Appel_Niveau2E), 10d); set => f_Ecrire_Propriete(nameof(Facteur_Appel_Niveau2E), value); }

        /// <summary>Une tâche étalée sur plus de ce nombre de fois sa durée travaillée est un intervalle aberrant (niveau 3 : grave).</summary>
        public double Facteur_Appel_Niveau3E { get => f_Lire_Propriete(nameof(Facteur_Appel_Niveau3E), 50d); set => f_Ecrire_Propriete(nameof(Facteur_Appel_Niveau3E), value); }
    }
}
