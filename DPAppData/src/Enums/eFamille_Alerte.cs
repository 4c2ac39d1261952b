namespace DirectPlanning
{
    public enum eFamille_Alerte
    {
        /// <summary>Alertes personnelles posées par un utilisateur sur son commentaire (Industrie et Projet).</summary>
        Gestion_Production = 0,
        Contrainte_Temporelle = 1,
        /// <summary>Compatibilités tâche / ressource, opération et calendriers.</summary>
        Planification = 2,
        eAlerteTache = 3,
        Dates = 4,
        Notification = 5,
        eFamAlerte_Ressource = 6,
        Contraintes = 7,
        Contraintes_Reelles = 8,
        Erreurs_Incoherence = 9,
        Notifications_Incoherence = 10,
        Realisation_saisie = 11,
    }
}
