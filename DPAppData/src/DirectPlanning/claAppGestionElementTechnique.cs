using System.Data;

namespace DirectPlanning
{
    /// <summary>Gestion d'une valeur d'élément technique (table ELEMENT_TECHNIQUE) : code unique dans son élément (NUM_ELEMENT_TECHNIQUE), libellé, couleur, ordre.</summary>
    public class claAppGestionElementTechnique : claAppGestionRoot
    {
        public claAppGestionElementTechnique(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsElementTechnique0.ELEMENT_TECHNIQUERow Enregistrement => (dsElementTechnique0.ELEMENT_TECHNIQUERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE;
        protected override string NomChampNumero => "NUM_ELEMENT_TECHNIQUE";
        protected override string NomChampCode => "COD_ELEMENT_TECHNIQUE";
        protected override string NomChampLibelle => "LIB_ELEMENT_TECHNIQUE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la valeur d'élément technique");

        /// <summary>Charge la valeur p_Code de l'élément technique numéro p_Numero.</summary>
        public bool Charger(int p_Numero, string p_Code)
        {
            return Charger(new object[] { p_Numero, p_Code });
        }

        /// <summary>Une nouvelle valeur se range après les autres valeurs de son élément.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            base.Initialiser_Nouveau(p_Row);
            object w_Max = Table.Compute("MAX(ORDRE)", "NUM_ELEMENT_TECHNIQUE = " + p_Row["NUM_ELEMENT_TECHNIQUE"]);
            p_Row["ORDRE"] = (short)((w_Max is System.DBNull ? 0 : System.Convert.ToInt32(w_Max)) + 1);
        }
    }
}
