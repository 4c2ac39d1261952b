/*
 * Manages one task's information-process record and reads its parametrable zones through the
 * matching configuration. getConfiguration reuses a single configuration object and reloads it on
 * every call for the current NUM_INFO_PROCESS. get_Donnee_Param_Value takes that configuration's
 * zone type and uses it to convert the raw value stored on the task row.
 */
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une information process d'une tâche (table TACHE_INFO_PROCESS, clé ID_TACHE et NUM_INFO_PROCESS).</summary>
    public partial class claAppGestionTacheInformationProcess : claAppGestionRoot
    {
        private claAppGestionConfigInformationProcess _oConfiguration;

        public claAppGestionTacheInformationProcess(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsTache.TACHE_INFO_PROCESS;

        public new dsTache1.TACHE_INFO_PROCESSRow Enregistrement => (dsTache1.TACHE_INFO_PROCESSRow)base.Enregistrement;

        public bool Charger(long p_IdTache, short p_NumInfoProcess)
        {
            return Charger_Cle(p_IdTache, p_NumInfoProcess);
        }

        public short Numero_Info_Process => Enregistrement.NUM_INFO_PROCESS;

        public long Id_Tache => Enregistrement.ID_TACHE;

        /// <summary>Configuration de l'information process chargée ; non chargée si le numéro n'est pas configuré.</summary>
        public claAppGestionConfigInformationProcess getConfiguration()
        {
            if (_oConfiguration == null)
            {
                _oConfiguration = new claAppGestionConfigInformationProcess(_oBag, _oPlanning);
            }

            // When this record isn't loaded, Charger is not called at all. Decharger then makes
            // sure that a configuration loaded for an earlier number isn't returned as if it
            // matched.
            if (!EstCharger || !_oConfiguration.Charger(Numero_Info_Process))
            {
                _oConfiguration.Decharger();
            }

            return _oConfiguration;
        }

        /// <summary>Valeur de la zone paramétrable N°p_intNumero, lue selon son type configuré.</summary>
        public object get_Donnee_Param_Value(int p_intNumero)
        {
            claAppGestionConfigInformationProcess w_Config = getConfiguration();
            // Without a loaded configuration, the zone falls back to the DEFAUT type instead of
            // reading TYPE_PARAM.
            short w_Type = w_Config.EstCharger ? w_Config.Enregistrement.get_TYPE_PARAM(p_intNumero) : (short)eNumTypeZone.DEFAUT;
            return claDataZoneParametrable.Valeur(w_Type, Enregistrement.get_DONNEE_PARAM(p_intNumero));
        }
    }
}
