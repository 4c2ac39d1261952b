using System;
using System.Data;
using CalreVo.Kernel;

namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>
        /// Redonne à chaque ligne de la table une couleur de la palette, chacune la plus éloignée
        /// des précédentes ; faux quand la table n'a pas de couleur ou que la gestion est en lecture seule.
        /// </summary>
        public virtual bool Action_Gestion_Couleur(eTypeActionCouleur p_TypeAction)
        {
            if (NomChampCouleur == null || !f_Modifiable())
                return false;
            claPaletteDP w_Palette = new claPaletteDP();
            foreach (DataRow w_Row in Table.Rows)
                if (w_Row.RowState != DataRowState.Deleted)
                    w_Row[NomChampCouleur] = w_Palette.GetCouleurEloignee().ARGB;
            return true;
        }

        /// <summary>Valeur de la colonne p_strColonne de l'enregistrement, la valeur par défaut de T pour un champ nul.</summary>
        protected T Lire_Champ<T>(string p_strColonne)
        {
            object w_Valeur = Enregistrement[p_strColonne];
            return w_Valeur is DBNull ? default(T) : (T)w_Valeur;
        }
    }
}
