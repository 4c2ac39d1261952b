/*
 * Nests planning option enums and key enums inside the partial class ClaAppPlanning, so other code
 * names them as ClaAppPlanning.ePlanif_Historisation and so on. Each enum numbers its members from
 * zero without gaps. None is marked [Flags], so the members are separate values and are not bit
 * combinations.
 */
namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>
        /// Runs 0 to 9. The last member repeats the enum's name as a prefix, so a reference reads
        /// ePlanif_ActivationManuelle.ePlanifActivationManuelle_ApresAutomate.
        /// </summary>
        public enum ePlanif_ActivationManuelle
        {
            Non = 0,
            Oui = 1,
            Automatique = 2,
            Aucun = 3,
            Lissage = 4,
            Valider = 5,
            ParamAppel = 6,
            DEFAUT_TACHE_MANUELLE = 7,
            Suivant_Global = 8,
            ePlanifActivationManuelle_ApresAutomate = 9,
        }

        public enum ePlanif_Historisation
        {
            Non = 0,
            Oui = 1,
            AUTOMATIQUE = 2,
            _Historiser_Actions_Sur_Taches_En_Cascade_ = 3,
            LOCAL = 4,
            Remplacer = 5,
        }

        /// <summary>
        /// Values run 0 to 9 without gaps, and PlanifSans is what an unset field of this type
        /// holds.
        /// </summary>
        public enum ePlanif_MajAlertes
        {
            PlanifSans = 0,
            Oui = 1,
            VerifierErreursPlanification = 2,
            AUTOMATIQUE = 3,
            AjusterAlertes = 4,
            ePlanif_Maj_Alertes_Avant = 5,
            ANALYSE_ET_ECRITURE_TACHE_MODIFIEE_ET_STRUCTURE = 6,
            ePlanifMajAlert_Synchrone = 7,
            Faite_et_deprecier = 8,
            Planif_Alertes_Reporter = 9,
        }

        /// <summary>
        /// The largest of these enums runs 0 to 12, and Non is the zero value that an unset field
        /// holds.
        /// </summary>
        public enum ePlanif_VerifVerrouillees
        {
            Non = 0,
            ePlanif_Verifier_Verrouillees = 1,
            Normal = 2,
            Ordo = 3,
            AUTOMATIQUE = 4,
            _Forcer_Recalcul_Finalisees_ = 5,
            ParamAppel = 6,
            TOUTES_LES_TACHES = 7,
            AutPlansiques = 8,
            ePlanifVerifVerrouillees_Synchrone = 9,
            LiberationAucuneTacheVerrouillee = 10,
            NonVerrouillees = 11,
            VerifNonVerrouillees = 12,
        }

        /// <summary>
        /// Numbered from zero in declaration order: ID_TACHE is 0, STATUT is 1 and
        /// FLAG_TACHE_VERROUILLEE is 2.
        /// </summary>
        public enum eColMissionLight
        {
            ID_TACHE = 0,
            STATUT = 1,
            FLAG_TACHE_VERROUILLEE = 2,
        }

        /// <summary>Mode de cadence d'une opération sur une machine (TYPE_IMPOSITION_CADENCE) : celle de la machine, imposée, par plage de quantité, et selon un ou deux éléments techniques.</summary>
        public enum eTypeImpositionCadence
        {
            TC_CADENCE_MODE_SOFT = 0,
            TC_CADENCE_MODE_FAST = 1,
            TC_CADENCE_MODE_MEDIUM = 2,
            TC_CADENCE_MODE_SIMPLE = 3,
            TC_CADENCE_MODE_DOUBLE = 4,
        }

        /// <summary>Mode de réglage d'une opération sur une machine (TYPE_IMPOSITION_DUREE_REGLAGE) : celui de la machine, imposé, et selon un ou deux éléments techniques.</summary>
        public enum eTypeImpositionDureeReglage
        {
            /// <summary>
            /// This enum has no MEDIUM member, so SIMPLE is 2 and DOUBLE is 3 here but 3 and 4 in
            /// eTypeImpositionCadence. Casting a number from one enum to the other therefore gives
            /// a different member.
            /// </summary>
            TC_DUREE_REGLAGE_MODE_SOFT = 0,
            TC_DUREE_REGLAGE_MODE_FAST = 1,
            TC_DUREE_REGLAGE_MODE_SIMPLE = 2,
            TC_DUREE_REGLAGE_MODE_DOUBLE = 3,
        }

        public enum eAlertePlanif
        {
            AlertePlanif = 0,
        }

        public enum eWM_TypeContexte
        {
            DernierImport = 0,
            Last_Recherche_Tache = 1,
        }
    }
}
