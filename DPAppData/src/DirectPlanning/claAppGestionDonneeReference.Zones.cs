namespace DirectPlanning
{
    public partial class claAppGestionDonneeReference
    {
        /// <summary>
        /// Ajoute la valeur p_Code à la donnée de référence numéro p_NumDonnee si elle n'y est pas
        /// encore ; un code vide n'est pas ajouté. Vrai quand une valeur a été ajoutée.
        /// </summary>
        public bool Ajouter_Si_n_existe_Pas(int p_NumDonnee, string p_Code)
        {
            if (string.IsNullOrWhiteSpace(p_Code))
                return false;
            if (_oPlanning.dsDonneesReference.DONNEE_REF.Rows.Find(new object[] { (short)p_NumDonnee, p_Code }) != null)
                return false;
            return Ajouter(p_NumDonnee, p_Code) && Enregistrer();
        }
    }
}
