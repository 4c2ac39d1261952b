namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// La fenêtre de recherche des tâches (la liste paramétrable en recherche) donne sa position et
    /// son état avec les clés de la fenêtre principale en se cachant ; la fenêtre principale les
    /// relit avec celles de la recherche (GetPreferenceFenetreRechercheTache) pour la rouvrir là.
    /// </summary>
    public partial class claUser
    {
        /// <summary>Garde la position, la taille ou l'état (p_Cle, clé de la fenêtre principale) de la fenêtre de recherche.</summary>
        public void SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Principale p_Cle, object p_Valeur)
        {
            SetPreferenceFenetreRechercheTache(f_Cle_Recherche(p_Cle), p_Valeur);
        }

        private static eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache f_Cle_Recherche(eCleSysRegistreUtilisateur_Fenetre_Principale p_Cle)
        {
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Left:
                    return eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X;
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Top:
                    return eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.Y;
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Width:
                    return eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH;
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Height:
                    return eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_HEIGHT;
                default:
                    return eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.STATE;
            }
        }
    }
}
