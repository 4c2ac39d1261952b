namespace DirectPlanning
{
    public partial class claZoneDonnee
    {
        /// <summary>Propriétés qu'une liste de zones montre et rend (DisplayMember / ValueMember).</summary>
        public const string DisplayMember = "Libelle";
        public const string ValueMember = "Key";

        /// <summary>
        /// Colonne des tâches (et de la liste de leurs champs) qui porte la valeur de la zone :
        /// COD_RESSOURCE, COD_ENTITE_3, COD_ELEMENT_TECHNIQUE_2, COD_ACTIVITE, DONNEE_PARAM_4 pour
        /// un paramètre de la tâche ; le libellé d'une donnée se lit en LIB_, par exemple LIB_ENTITE_3.
        /// </summary>
        public string ColonneDonnee
        {
            get
            {
                if (Prefixe == "PARAM" && TypeDonnee == "TACHE")
                    return "DONNEE_PARAM_" + NumParam;
                string w_Donnee = TypeDonnee == "OPERATION" || TypeDonnee == "ACTIVITE_TACHE" ? "ACTIVITE" : TypeDonnee;
                string w_Colonne = (Prefixe == "LIB" ? "LIB_" : "COD_") + w_Donnee;
                return w_Donnee == "ENTITE" || w_Donnee == "ELEMENT_TECHNIQUE" ? w_Colonne + "_" + NumDonnee : w_Colonne;
            }
        }

        public override string ToString() => Key;
    }
}
