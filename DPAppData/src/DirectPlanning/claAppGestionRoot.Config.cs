using System;
using System.Data;
using CalreVo.Kernel;

namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>Valeurs de l'enregistrement au chargement (ou au dernier Enregistrer), colonne par colonne.</summary>
        public object[] Tableau_Sauvegarde => _ValeursInitiales;

        /// <summary>
        /// Redonne une couleur de la palette à chaque valeur de la donnée numéro p_Numero (entité,
        /// élément technique), chacune la plus éloignée des précédentes ; faux sans couleur ni numéro.
        /// </summary>
        public bool Action_Gestion_Couleur(int p_Numero, eTypeActionCouleur p_TypeAction)
        {
            if (NomChampCouleur == null || NomChampNumero == null || !f_Modifiable())
                return false;
            claPaletteDP w_Palette = new claPaletteDP();
            foreach (DataRow w_Row in Table.Select(NomChampNumero + " = " + p_Numero, NomChampCode, DataViewRowState.CurrentRows))
                w_Row[NomChampCouleur] = w_Palette.GetCouleurEloignee().ARGB;
            return true;
        }
    }
}
