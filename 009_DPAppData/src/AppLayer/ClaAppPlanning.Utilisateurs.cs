namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        private claAppCollectionUtilisateur _oCollectionUtilisateur;

        public claAppCollectionUtilisateur Collection_Utilisateur => _oCollectionUtilisateur ?? (_oCollectionUtilisateur = new claAppCollectionUtilisateur(this));

        /// <summary>
        /// L'utilisateur de ce login (sans login, l'administrateur « admin » que créent les assistants),
        /// sinon un utilisateur sans ligne (le propriétaire, s'il n'a pas donné de login) ; rattaché au planning.
        /// </summary>
        private claUser f_Utilisateur_Ouverture(string p_strLogin)
        {
            var w_oUtilisateur = Collection_Utilisateur.Find(string.IsNullOrEmpty(p_strLogin) ? "admin" : p_strLogin) ?? new claUser(_oBag, null);
            w_oUtilisateur.EstCourant(this);
            return w_oUtilisateur;
        }

        /// <summary>Ecrit au registre du planning les préférences de l'utilisateur courant.</summary>
        public void EnregistrerPreferencesUtilisateur()
        {
            Utilisateur_Courant?.Sauvegarder(Utilisateur_Courant.ClasseGestion.Enregistrement, dsSysUser);
        }
    }
}
