namespace DirectPlanning
{
    public enum eFamille_Alerte
    {
        Gestion_Production = 0,
        Planification = 1,
        eAlerteTache = 2,
        Commentaire = 3,
        Contrainte_Temporelle = 4,
        Dates = 5,
        Notification = 6,
        eFamAlerte_Ressource = 7,
        AlertesCharges = 8,
        Alertes_Tache = 9,
        Contraintes = 10,
        FamilleAlerte_Planification = 11,
        Contraintes_Reelles = 12,
        Erreurs_Incoherence = 13,
        Generale = 14,
        Notifications_Incoherence = 15,
        Realisation_saisie = 16,
    }
}
