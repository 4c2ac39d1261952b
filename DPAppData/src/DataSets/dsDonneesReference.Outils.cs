using System.Drawing;

namespace DirectPlanning
{
    public partial class dsDonneesReference
    {
        public partial class DONNEE_REFDataTable
        {
            /// <summary>Libellé de la donnée de référence (numéro, code) ; chaîne vide si elle n'existe pas.</summary>
            public string GetLibelle(int numDonneeRef, string code)
            {
                DONNEE_REFRow row = Chercher(numDonneeRef, code);
                return row == null ? string.Empty : row.LIB_DONNEE_REF;
            }

            /// <summary>Couleur de la donnée de référence (numéro, code) ; Color.Empty si elle n'existe pas.</summary>
            public Color GetCouleur(int numDonneeRef, string code)
            {
                DONNEE_REFRow row = Chercher(numDonneeRef, code);
                return row == null ? Color.Empty : Color.FromArgb(row.COULEUR);
            }

            private DONNEE_REFRow Chercher(int numDonneeRef, string code) => code == null ? null : Trouver((short)numDonneeRef, code);
        }
    }
}
