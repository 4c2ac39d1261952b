namespace DirectPlanning
{
    /// <summary>
    /// Modification d'une tâche à répercuter sur les écrans (Gantt, listes) : l'action faite et
    /// les aspects de la tâche qui ont changé.
    /// </summary>
    public partial class claModifTache
    {
        public claModifTache(long p_IdTache)
        {
            Id_Tache = p_IdTache;
            Action = eTypeActionModification.Modification;
        }

        public long Id_Tache { get; }

        public eTypeActionModification Action { get; set; }

        public bool ModifDates { get; set; }

        public bool ModifEtat { get; set; }

        public bool ModifAlerte { get; set; }

        public bool ModifMarqueur { get; set; }

        public bool ModifProjection { get; set; }

        public bool ModifLignes { get; set; }

        /// <summary>Tout est à reprendre : dates, état, alertes, marqueurs, projection et lignes.</summary>
        public void ModifierTout()
        {
            ModifDates = true;
            ModifEtat = true;
            ModifAlerte = true;
            ModifMarqueur = true;
            ModifProjection = true;
            ModifLignes = true;
        }
    }
}
