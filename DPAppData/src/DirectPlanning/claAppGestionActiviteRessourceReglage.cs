using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Durées de réglage d'une opération sur une machine selon les valeurs des éléments techniques (table ACTIVITE_RESSOURCE_REGLAGE).</summary>
    public class claAppGestionActiviteRessourceReglage : claAppGestionRoot
    {
        private string _strCodeActivite;
        private string _strCodeRessource;

        public claAppGestionActiviteRessourceReglage(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE;

        /// <summary>Durées de réglage de l'opération et de la machine désignées par Charger.</summary>
        public dsActiviteRessourceReglage0.ACTIVITE_RESSOURCE_REGLAGERow[] Enregistrements =>
            _oPlanning.dsActiviteRessourceReglage.ACTIVITE_RESSOURCE_REGLAGE
                .Where(r => r.RowState != DataRowState.Deleted && claAppGestionActiviteRessourceCadence.Egal(r.COD_ACTIVITE, _strCodeActivite)
                            && claAppGestionActiviteRessourceCadence.Egal(r.COD_RESSOURCE, _strCodeRessource)).ToArray();

        /// <summary>Désigne l'opération et la machine dont les durées sont gérées ; vrai quand elles en ont.</summary>
        public bool Charger(string p_strCodeActivite, string p_strCodeRessource)
        {
            Decharger();
            _strCodeActivite = p_strCodeActivite;
            _strCodeRessource = p_strCodeRessource;
            return Enregistrements.Length > 0;
        }

        /// <summary>Supprime toutes les durées de réglage de l'opération et de la machine.</summary>
        public override bool Supprimer()
        {
            Decharger();
            foreach (var w_Row in Enregistrements)
                w_Row.Delete();
            return true;
        }
    }
}
