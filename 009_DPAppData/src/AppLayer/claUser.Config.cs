using System.Windows.Forms;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Position et état de la fenêtre de recherche des tâches (la liste paramétrable en recherche) :
    /// la fenêtre les donne avec les clés de la fenêtre principale en se cachant, la fenêtre
    /// principale les relit avec celles de la recherche pour la rouvrir au même endroit.
    /// </summary>
    public partial class claUser
    {
        private const string SOUS_CHAPITRE_RECHERCHE_TACHE = "RechercheTache";

        /// <summary>Clé de la recherche qui garde la valeur que la fenêtre donne sous p_Cle.</summary>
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

        /// <summary>
        /// Position, taille ou état (p_Cle) de la fenêtre de recherche enregistrés ; sans rien
        /// d'enregistré, une fenêtre normale sans position (-1 : la fenêtre se centre) de la
        /// taille de la fenêtre de recherche.
        /// </summary>
        public object GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache p_Cle)
        {
            var w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), SOUS_CHAPITRE_RECHERCHE_TACHE, p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.STATE:
                    return FormWindowState.Normal;
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH:
                    return 817;
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_HEIGHT:
                    return 867;
                default:
                    return -1;
            }
        }

        /// <summary>Garde la position, la taille ou l'état (p_Cle) de la fenêtre de recherche.</summary>
        public void SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Principale p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), SOUS_CHAPITRE_RECHERCHE_TACHE, f_Cle_Recherche(p_Cle).ToString(), p_Valeur);
        }

        /// <summary>Oublie la position de la fenêtre de recherche : elle se rouvre centrée, à sa taille.</summary>
        public void f_Reinitialise_Position_Fenetre_Recherche()
        {
            foreach (eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache w_Cle in new[] { eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X, eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.Y, eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH, eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_HEIGHT })
                _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), SOUS_CHAPITRE_RECHERCHE_TACHE, w_Cle.ToString(), null);
        }
    }
}
