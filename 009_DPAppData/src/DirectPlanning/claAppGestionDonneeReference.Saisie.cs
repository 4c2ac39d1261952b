using System.Data;

namespace DirectPlanning
{
    /// <summary>Saisie d'une valeur de donnée de référence : son code est unique dans sa donnée (NUM_DONNEE_REF).</summary>
    public partial class claAppGestionDonneeReference
    {
        private short _NumDonneeNouvelle;

        protected override string NomChampCode => "COD_DONNEE_REF";
        protected override string NomChampLibelle => "LIB_DONNEE_REF";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la donnée de référence");

        /// <summary>Nouvelle valeur p_Code de la donnée numéro p_NumDonnee.</summary>
        public bool Ajouter(int p_NumDonnee, string p_Code)
        {
            _NumDonneeNouvelle = (short)p_NumDonnee;
            return Ajouter(p_Code);
        }

        /// <summary>Nouvelle valeur copiée de la valeur p_Code de la donnée numéro p_NumDonnee.</summary>
        public bool Dupliquer(int p_NumDonnee, string p_Code)
        {
            return Dupliquer(new object[] { p_NumDonnee, p_Code });
        }

        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            p_Row["NUM_DONNEE_REF"] = _NumDonneeNouvelle;
        }

        /// <summary>Le code est unique dans la donnée de l'enregistrement.</summary>
        protected override DataRow Trouver_Code(string p_strCode)
        {
            return Table.Rows.Find(new object[] { Enregistrement.NUM_DONNEE_REF, p_strCode });
        }
    }
}
