using System;

namespace DirectPlanning.AppLayer
{
    public partial class claSysRegistre
    {
        /// <summary>
        /// Valeur d'une clé nommée à l'exécution. Une clé jamais écrite est créée vide avec
        /// p_blnCreer, et se lit comme une chaîne vide avec p_blnVide (null sinon).
        /// </summary>
        public object f_Get_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, string p_Cle, bool p_blnCreer, bool p_blnVide)
        {
            object w_Valeur = f_Lire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle);
            if (w_Valeur == null && p_blnCreer)
                f_Ecrire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle, string.Empty);
            return w_Valeur ?? (p_blnVide ? string.Empty : null);
        }

        /// <summary>Ecrit la valeur d'une clé nommée à l'exécution ; avec p_blnSiAbsente, seulement quand la clé n'a pas encore de valeur.</summary>
        public void f_Set_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, string p_Cle, object p_Valeur, bool p_blnSiAbsente)
        {
            if (!p_blnSiAbsente || f_Lire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle) == null)
                f_Ecrire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle, p_Valeur);
        }
    }
}
