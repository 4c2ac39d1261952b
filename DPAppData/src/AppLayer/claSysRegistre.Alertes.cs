/*
 * Exposes the alert settings as typed properties stored in the registry's Planning/Proprietes
 * section through f_Lire_Propriete and f_Ecrire_Propriete, each under its own property name as
 * key. A property never written, written as null, or stored with another type reads as its
 * default. By default the late-task alert and all error and notification alerts are on, the risk
 * alert is off and the three deltas are zero.
 */
namespace DirectPlanning.AppLayer
{
    /// <summary>Réglages des alertes du planning (page de configuration des alertes).</summary>
    public partial class claSysRegistre
    {
        /// <summary>Alerte « la tâche est en retard » : elle finit plus de Delta_Alerte_Trop_Tard heures après sa fin au plus tard.</summary>
        public bool Alerte_Trop_Tard { get => f_Lire_Propriete(nameof(Alerte_Trop_Tard), true); set => f_Ecrire_Propriete(nameof(Alerte_Trop_Tard), value); }

        /// <summary>Alerte « la tâche risque d'être en retard » : elle finit moins de Delta_Alerte_Risque_Trop_Tard heures avant sa fin au plus tard.</summary>
        public bool Alerte_Risque_Trop_Tard { get => f_Lire_Propriete(nameof(Alerte_Risque_Trop_Tard), false); set => f_Ecrire_Propriete(nameof(Alerte_Risque_Trop_Tard), value); }

        /// <summary>
        /// The deltas are stored as Int16, since the setter takes a short, so the exact type test
        /// in f_Lire_Propriete matches when they are read back.
        /// </summary>
        public short Delta_Alerte_Trop_Tot { get => f_Lire_Propriete(nameof(Delta_Alerte_Trop_Tot), (short)0); set => f_Ecrire_Propriete(nameof(Delta_Alerte_Trop_Tot), value); }
        public short Delta_Alerte_Trop_Tard { get => f_Lire_Propriete(nameof(Delta_Alerte_Trop_Tard), (short)0); set => f_Ecrire_Propriete(nameof(Delta_Alerte_Trop_Tard), value); }
        public short Delta_Alerte_Risque_Trop_Tard { get => f_Lire_Propriete(nameof(Delta_Alerte_Risque_Trop_Tard), (short)0); set => f_Ecrire_Propriete(nameof(Delta_Alerte_Risque_Trop_Tard), value); }

        // Erreurs et notifications d'incohérence de positionnement, actives par défaut.
        public bool Active_Alerte_Erreur_Trop_Tot { get => f_Lire_Propriete(nameof(Active_Alerte_Erreur_Trop_Tot), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Erreur_Trop_Tot), value); }
        /// <summary>
        /// Each key is the property's nameof, so renaming a property leaves its stored value under
        /// the old key, and the property then reads its default, here true.
        /// </summary>
        public bool Active_Alerte_Erreur_Date_Debut { get => f_Lire_Propriete(nameof(Active_Alerte_Erreur_Date_Debut), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Erreur_Date_Debut), value); }
        public bool Active_Alerte_Erreur_Date_Fin { get => f_Lire_Propriete(nameof(Active_Alerte_Erreur_Date_Fin), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Erreur_Date_Fin), value); }
        public bool Active_Alerte_Erreur_Tache_Amont { get => f_Lire_Propriete(nameof(Active_Alerte_Erreur_Tache_Amont), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Erreur_Tache_Amont), value); }
        public bool Active_Alerte_Erreur_Cycle { get => f_Lire_Propriete(nameof(Active_Alerte_Erreur_Cycle), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Erreur_Cycle), value); }
        public bool Active_Alerte_Notification_Trop_tot { get => f_Lire_Propriete(nameof(Active_Alerte_Notification_Trop_tot), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Notification_Trop_tot), value); }
        public bool Active_Alerte_Notification_Tache_Amont { get => f_Lire_Propriete(nameof(Active_Alerte_Notification_Tache_Amont), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Notification_Tache_Amont), value); }
        public bool Active_Alerte_Notification_Verou_Chevauchement { get => f_Lire_Propriete(nameof(Active_Alerte_Notification_Verou_Chevauchement), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Notification_Verou_Chevauchement), value); }
        public bool Active_Alerte_Notification_Verrou_Tache_Commencee { get => f_Lire_Propriete(nameof(Active_Alerte_Notification_Verrou_Tache_Commencee), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Notification_Verrou_Tache_Commencee), value); }
        /// <summary>
        /// Writing null clears the value, and the flag then reads true again, because f_Lire
        /// returns null for it.
        /// </summary>
        public bool Active_Alerte_Notification_Tache_Deplanifiee { get => f_Lire_Propriete(nameof(Active_Alerte_Notification_Tache_Deplanifiee), true); set => f_Ecrire_Propriete(nameof(Active_Alerte_Notification_Tache_Deplanifiee), value); }
    }
}
