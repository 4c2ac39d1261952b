/*
 * Carries plain settable switches for choosing the tasks of a parametrable list. The class holds
 * no logic, so how the Inclure and Uniq flags combine is decided by whatever code reads them.
 */
namespace DirectPlanning
{
    /// <summary>Options de sélection des tâches d'une liste paramétrable (tâches à inclure, seulement celles qui...).</summary>
    public class claXMLListeParamTacheOptions
    {
        /// <summary>
        /// This is the one switch that starts true: a new instance includes unplanned tasks and
        /// leaves every other switch off.
        /// </summary>
        public bool Inclure_Non_Planifie { get; set; } = true;
        public bool Inclure_Termine { get; set; }
        public bool Uniq_Verrouille { get; set; }
        public bool Uniq_Alerte { get; set; }
        public bool Uniq_Alertes_Notification_Process { get; set; }
        public bool Uniq_Alertes_Erreurs_Incoherence { get; set; }
        public bool Uniq_Alertes_Notification_Incoherence { get; set; }
        public bool Uniq_Alerte_Marqueur { get; set; }
        public bool Uniq_Alerte_Utilisateur { get; set; }
        public bool Uniq_Alerte_Manuelle { get; set; }
        public bool Uniq_Alerte_Retard { get; set; }
        public bool Uniq_Alerte_Risque_Retard { get; set; }
        public bool Uniq_Alerte_Trop_Tot { get; set; }
        public bool Uniq_Import { get; set; }
        public bool Uniq_AControler { get; set; }
        public bool Uniq_Tache_Commencant_Periode { get; set; }
    }
}
