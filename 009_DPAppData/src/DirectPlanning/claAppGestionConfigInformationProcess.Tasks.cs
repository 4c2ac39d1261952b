using System.Collections.Generic;
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        public short Numero => Enregistrement.NUM_INFO_PROCESS;

        public string Libelle => Enregistrement.LABEL_INFO_PROCESS;

        /// <summary>Les informations process configurées du planning, par numéro.</summary>
        public static List<claAppGestionConfigInformationProcess> ListeInformationsProcess(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            var w_Liste = new List<claAppGestionConfigInformationProcess>();
            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow w_Row in p_oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Select(string.Empty, "NUM_INFO_PROCESS", DataViewRowState.CurrentRows))
            {
                var w_Config = new claAppGestionConfigInformationProcess(p_oBag, p_oPlanning);
                if (w_Config.Charger(w_Row.NUM_INFO_PROCESS))
                    w_Liste.Add(w_Config);
            }
            return w_Liste;
        }
    }
}
