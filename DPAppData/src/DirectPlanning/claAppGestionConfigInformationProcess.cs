using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion de la configuration d'une information process (table CONFIG_INFO_PROCESS, clé NUM_INFO_PROCESS).</summary>
    public partial class claAppGestionConfigInformationProcess : claAppGestionRoot
    {
        public claAppGestionConfigInformationProcess(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS;
        protected override string NomElement => Texte("l'information process");

        public new dsConfigInfoProcess.CONFIG_INFO_PROCESSRow Enregistrement => (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow)base.Enregistrement;

        /// <summary>
        /// Codes des ressources sur lesquelles l'information process est active. Le modèle ne
        /// restreint pas une information process à certaines ressources : toutes les ressources
        /// présentes du planning sont actives.
        /// </summary>
        public List<string> getlisteRessourcesActives()
        {
            return _oPlanning.dsRessource.RESSOURCE.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows)
                .Cast<dsRessource0.RESSOURCERow>()
                .Select(r => r.COD_RESSOURCE)
                .ToList();
        }
    }
}
