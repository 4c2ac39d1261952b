using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion de la configuration d'un marqueur (table CONFIG_MARQUEUR, clé NUM_MARQUEUR).</summary>
    public partial class claAppgestionConfigMarqueur : claAppGestionRoot
    {
        public claAppgestionConfigMarqueur(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR;

        public new dsConfigMarqueur0.CONFIG_MARQUEURRow Enregistrement => (dsConfigMarqueur0.CONFIG_MARQUEURRow)base.Enregistrement;

        /// <summary>Valeur d'une zone paramétrable N°p_intNumero encore vide, selon le type configuré.</summary>
        public object get_Donnee_Parametrable_Defaut(short p_intNumero)
        {
            return claDataZoneParametrable.ValeurDefaut(Enregistrement.get_TYPE_PARAM(p_intNumero));
        }
    }
}
