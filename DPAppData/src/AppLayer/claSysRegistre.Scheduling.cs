using System;

namespace DirectPlanning.AppLayer
{
    public partial class claSysRegistre
    {
        /// <summary>Valeur d'une clé nommée à l'exécution (une liste par groupe de ressources : "serialize_" + code).</summary>
        public object Get_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, string p_Cle)
        {
            return f_Lire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle);
        }

        public void Set_Valeur_Registre(eChapitreSysRegistre p_Chapitre, Enum p_SousChapitre, string p_Cle, object p_Valeur)
        {
            f_Ecrire(p_Chapitre.ToString(), p_SousChapitre.ToString(), p_Cle, p_Valeur);
        }
    }
}
