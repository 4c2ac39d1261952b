namespace DirectPlanning
{
    /// <summary>
    /// Numéro d'alerte, stocké dans ALERTE.NUM_ALERTE : les filtres spéciaux de la liste des alertes
    /// comparent ces numéros (engagement 200 à 202, jalons de cycle 179 et 180 ...).
    /// </summary>
    public enum eNumero_Alerte
    {
        /// <summary>Alerte prioritaire pas encore calculée.</summary>
        Invalide = 0,
        ALE__MANUELLE_LIBRE = 1,
        eNumAlerte_Formule_Contrainte_Expert = 2,
        Alerte_Configuration_Marqueur = 3,
        Alerte_hors_gamme = 4,
        Alerte_reserve_fin_de_gamme = 5,
        Alerte_sur_marqueur = 6,
        Attention_incoherence_etat_et_date_d_achevement = 7,
        CalendriersIncompatible = 8,
        CalendriersIncompatibleEnr = 9,
        CreneauxIncompatibles = 10,
        Debut_de_realisation_manquante = 11,
        Duree_de_realisation_manquante = 12,
        Echeance_de_realisation_manquante = 13,
        En_retard_de_realisation = 14,
        En_retard_de_realisation_depart = 15,
        Etat_de_realisation_manquant = 16,
        Fin_de_realisation_manquante = 17,
        MARGE_SOUHAITEE = 19,
        Parametrage_EVM_manquant = 21,
        Reste_a_faireTATime_manquant = 22,
        Contrainte_marqueur_tot = 28,
        Contrainte_tache_Marqueur_trop_tard = 29,
        MARGE_MINIMALE = 30,
        PLUS_TARD_QUE_PLUS_TARD = 31,
        Risque_Contrainte_tache_Marqueur_trop_tard = 34,
        Risque_contrainte_tache_trop_tard = 35,
        Tache_Plannifiee_Plus_Tard_Que_FinPlanif = 36,
        Tache_Plannifiee_Plus_Tot_Que_DebutPlanif = 37,
        Tache_Plannifiee_Plus_Tot_Que_DebutPlanif_En_Retard = 38,
        Tout = 39,
        /// <summary>Alerte personnelle d'un utilisateur sur son commentaire (Id_Reference : l'utilisateur).</summary>
        A151_SaisieCommentaire = 151,
        /// <summary>Opération de la tâche incompatible avec la ressource.</summary>
        RESSOURCE_COMPATIBILITE_OPERATION = 179,
        /// <summary>Tâche incompatible avec la ressource.</summary>
        E180_CompatibiliteImpossible = 180,
        e200_REGLAGE_PREVU_CP = 200,
        e201_REGLAGE_PREVU_CRP = 201,
        e202_REGLAGE_PREVU_CSP = 202,
    }
}
