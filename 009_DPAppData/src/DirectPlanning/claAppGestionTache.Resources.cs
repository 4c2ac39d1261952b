namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>
        /// La durée de passage de la tâche suit de nouveau la configuration de son opération sur sa
        /// machine, après un changement de leur compatibilité.
        /// </summary>
        public void Recharger_ActiviteRessource()
        {
            Calcul_Temps_Passage_Prevue(false);
        }
    }
}
