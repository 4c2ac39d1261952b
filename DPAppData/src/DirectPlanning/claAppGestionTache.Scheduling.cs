namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>
        /// Fin de la tâche telle que la liste de planification la montre à côté de l'heure de début :
        /// l'heure, suivie de l'écart en jours quand la tâche finit un autre jour que celui où elle commence.
        /// </summary>
        public string GetLibelleFinTache()
        {
            string w_strHeure = Date_Fin_Tache.ToString("HH:mm");
            int w_Jours = (Date_Fin_Tache.Date - Date_Debut_Tache.Date).Days;
            return w_Jours == 0 ? w_strHeure : w_strHeure + " +" + w_Jours;
        }
    }
}
