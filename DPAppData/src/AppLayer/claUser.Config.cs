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

        private const string FENETRE_LOCALISEUR = "Localiseur";

        /// <summary>
        /// Préférence p_Cle de la fenêtre du localiseur. Sans valeur enregistrée : pas encore
        /// montrée (Top, Left à -1), agrandie (Basculement_Fenetre), sans configuration (XML vide),
        /// taille par défaut.
        /// </summary>
        public object GetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle)
        {
            object w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), FENETRE_LOCALISEUR, p_Cle.ToString());
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Basculement_Fenetre:
                    return w_Valeur == null || System.Convert.ToBoolean(w_Valeur);
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Localiseur_XML:
                    return System.Convert.ToString(w_Valeur) ?? string.Empty;
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Top:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Left:
                    return w_Valeur == null ? -1 : System.Convert.ToInt32(w_Valeur);
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Width:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.WidthMini:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_H:
                    return w_Valeur == null ? LOCALISEUR_LARGEUR : System.Convert.ToInt32(w_Valeur);
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Height:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.HeightMini:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.kLOCALISATEUR_DIM_V:
                    return w_Valeur == null ? LOCALISEUR_HAUTEUR : System.Convert.ToInt32(w_Valeur);
                default:
                    return w_Valeur == null ? 0 : System.Convert.ToInt32(w_Valeur);
            }
        }

        private const int LOCALISEUR_LARGEUR = 605, LOCALISEUR_HAUTEUR = 201;

        public void SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_LOCALISEUR, p_Cle.ToString(), p_Valeur);
        }

        /// <summary>Garde la position et la taille du localiseur.</summary>
        public void SetPreferenceFenetreLocalisateur(System.Drawing.Point p_Position, System.Drawing.Size p_Taille)
        {
            SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Left, p_Position.X);
            SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Top, p_Position.Y);
            SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Width, p_Taille.Width);
            SetPreferenceFenetreLocalisateur(eCleSysRegistreUtilisateur_Fenetre_Speciale.Height, p_Taille.Height);
        }

        /// <summary>Le localiseur revient à sa taille par défaut, dans le coin bas droit de l'écran principal.</summary>
        public void f_Reinitialise_Position_Fenetre_Localisateur()
        {
            System.Drawing.Rectangle w_Zone = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            SetPreferenceFenetreLocalisateur(new System.Drawing.Point(w_Zone.Right - LOCALISEUR_LARGEUR, w_Zone.Bottom - LOCALISEUR_HAUTEUR), new System.Drawing.Size(LOCALISEUR_LARGEUR, LOCALISEUR_HAUTEUR));
        }
    }
}
