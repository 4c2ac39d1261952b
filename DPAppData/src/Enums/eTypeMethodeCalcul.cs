namespace DirectPlanning
{
    /// <summary>
    /// Type d'une formule programmable (METHODES_CALCUL.TYPE) : chaque type a sa signature dans
    /// claDPCompilateur et son bouton dans le ruban (Configuration, formules programmables).
    /// </summary>
    public enum eTypeMethodeCalcul
    {
        /// <summary>Type inconnu de l'appelant (détail d'une formule ouverte par son seul identifiant).</summary>
        undefined = 0,
        /// <summary>Procédure : aucune fonction générée.</summary>
        Procedure = 1,
        /// <summary>Durée de réglage d'une opération sur une machine.</summary>
        [claEnumAcces.Description("Temps réglage")]
        TempsReglage = 2,
        /// <summary>Cadence machine d'une opération.</summary>
        [claEnumAcces.Description("Cadence machine")]
        Cadence = 3,
        /// <summary>Couleur d'une tâche, d'une entité ou d'une ressource (affichages).</summary>
        [claEnumAcces.Description("Couleurs programmables")]
        Couleur = 4,
        /// <summary>Valeur personnalisée (libellés des affichages pour le contexte tâche).</summary>
        [claEnumAcces.Description("Données programmables")]
        DonneeProgrammable = 5,
        /// <summary>Compatibilité technique d'une tâche avec une ressource (formule de contrainte expert).</summary>
        [claEnumAcces.Description("Contraintes Techniques")]
        ContraintesTechniques = 6,
        /// <summary>Lancement d'une application depuis une tâche, une entité ou une ressource.</summary>
        [claEnumAcces.Description("Lancement d'application")]
        LancementApplication = 7,
        /// <summary>Quantité de besoin en ressource secondaire.</summary>
        [claEnumAcces.Description("Formules besoins")]
        QuantiteRS = 8,
    }
}
