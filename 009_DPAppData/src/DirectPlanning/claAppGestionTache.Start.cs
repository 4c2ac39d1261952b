namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>
        /// Début au plus tôt dû aux marqueurs : une tâche planifiée, ni commencée ni verrouillée, qui
        /// commence avant la plus tardive des réceptions prévues de ses marqueurs actifs est reportée à
        /// cette date (sa fin suit sa durée sur son calendrier).
        /// </summary>
        public void Calcul_Date_Plus_Tot_Marqueurs()
        {
            if (!EstCharger || A_Planifier || Commencer || Verrouiller)
                return;
            System.DateTime w_dteMarqueurs = Date_Debut_Plus_Tot_Marqueurs;
            if (w_dteMarqueurs > Date_Debut_Tache)
                Assigne_Date_Debut_Tache(w_dteMarqueurs, false);
        }
    }
}
