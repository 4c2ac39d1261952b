namespace DirectPlanning
{
    public partial class claAppGestionActiviteRessource
    {
        /// <summary>
        /// Remet à p_Valeur les valeurs que les formules expertes de la machine donnent à l'opération
        /// (la cadence quand la cadence est en mode expert, la durée de réglage quand le réglage l'est),
        /// comme le fait le compilateur pour une formule qui n'a pas tourné : après qu'une formule a
        /// changé, ces valeurs sont à recalculer.
        /// </summary>
        public void Change_Valeur_Defaut(double p_Valeur)
        {
            if (!EstCharger)
                return;
            if (Mode_Expert_Actif_Cadence)
                Enregistrement.CADENCE = p_Valeur;
            if (Mode_Expert_Actif_Reglage)
                Enregistrement.DUREE_REGLAGE = p_Valeur;
        }
    }
}
