/*
 * Binds the generic management base to the UNITE_OEUVRE table: the overrides give the table and
 * the names of its code, label and colour columns, and the typed Enregistrement casts the current
 * row to UNITE_OEUVRERow.
 */
using System.Data;

namespace DirectPlanning
{
    /// <summary>Gestion d'une unité d'œuvre (table UNITE_OEUVRE de dsUniteOeuvre).</summary>
    public class claAppGestionUniteOeuvre : claAppGestionRoot
    {
        public claAppGestionUniteOeuvre(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsUniteOeuvre.UNITE_OEUVRERow Enregistrement => (dsUniteOeuvre.UNITE_OEUVRERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsUniteOeuvre.UNITE_OEUVRE;
        protected override string NomChampCode => "COD_UNITE_OEUVRE";
        protected override string NomChampLibelle => "LIB_UNITE_OEUVRE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("l'unité d'œuvre");
    }
}
