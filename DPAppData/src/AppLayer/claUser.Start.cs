/*
 * Keeps per-user settings for three windows in the shared _oRegistre store. Every entry sits under
 * f_Chapitre("Fenetre"), a section name for the window, and the enum member's name as its key.
 * Getters read the store first and return any non-null value as is. Only a null read falls back to
 * a hard-coded default, and the result is an object the caller must cast. Setters write values
 * unchanged, and the reset methods write null over keys so that, if the store then reads null, the
 * getters return their defaults again.
 */
using System;
using System.Windows.Forms;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Positions et états des fenêtres de la fenêtre principale que l'utilisateur retrouve d'une
    /// session à l'autre : fenêtre des alertes, ordonnancement par ressource, recherche de tâches.
    /// Gardées au registre du planning sous le chapitre des fenêtres de l'utilisateur ; tant que
    /// rien n'est enregistré, des valeurs par défaut.
    /// </summary>
    public partial class claUser
    {
        /// <summary>
        /// Section names keep each window's keys apart, so the three enums may share a member name
        /// without overwriting each other's values.
        /// </summary>
        private const string FENETRE_LISTE_ALERTES = "ListeAlertes";
        private const string FENETRE_ORDONNANCER_RESSOURCE = "OrdonnancerRessource";
        private const string FENETRE_RECHERCHE_TACHE = "RechercheTache";

        public object GetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte p_Cle)
        {
            // The key is the member name from ToString, so renaming an enum member orphans the
            // value stored under the old name and the default comes back.
            var w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), FENETRE_LISTE_ALERTES, p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            // Any member without its own case, including one added to the enum later, defaults to
            // false.
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Alerte_Machine:
                case eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Id_Version_Application:
                    return string.Empty;
                case eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Ancrage:
                case eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte.Fenetre_Principale_Ouverte:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// p_Valeur is stored as given, with no check against the default's type, so a getter may
        /// return a type other than its fallback's.
        /// </summary>
        public void SetPreferenceFenetreListeAlertes(eCleSysRegistreUtilisateur_Fenetre_Liste_Alerte p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_LISTE_ALERTES, p_Cle.ToString(), p_Valeur);
        }

        public object GetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource p_Cle)
        {
            var w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), FENETRE_ORDONNANCER_RESSOURCE, p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            // With nothing stored, the window opens at (100, 100), 1000 wide and 650 high; members
            // without a case get true.
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize:
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.WindowState:
                    return FormWindowState.Normal;
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left:
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top:
                    return 100;
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width:
                    return 1000;
                case eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height:
                    return 650;
                default:
                    return true;
            }
        }

        public void SetPreferenceFenetreOrdonnancerRessource(eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_ORDONNANCER_RESSOURCE, p_Cle.ToString(), p_Valeur);
        }

        public object GetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache p_Cle)
        {
            var w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), FENETRE_RECHERCHE_TACHE, p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            // With nothing stored, the window sits at (150, 150) and is 900 wide; every member
            // without its own case, whatever it measures, gets 500.
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.STATE:
                    return FormWindowState.Normal;
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.X:
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.Y:
                    return 150;
                case eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache.NEW_WIDTH:
                    return 900;
                default:
                    return 500;
            }
        }

        public void SetPreferenceFenetreRechercheTache(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_RECHERCHE_TACHE, p_Cle.ToString(), p_Valeur);
        }

        /// <summary>La fenêtre d'ordonnancement reprend sa position par défaut.</summary>
        public void f_Reinitialise_Position_Fenetre_Ordonnancer()
        {
            // Only these six keys are cleared, and other members of this enum keep their stored
            // values, while the search window's reset walks every member.
            foreach (eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource w_Cle in new[] { eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Left, eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Top, eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Width, eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.Height, eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.FenSize, eCleSysRegistreUtilisateur_Fenetre_Ordonnancer_Ressource.WindowState })
                _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_ORDONNANCER_RESSOURCE, w_Cle.ToString(), null);
        }

        /// <summary>La fenêtre de recherche de tâches reprend sa position par défaut.</summary>
        public void f_Reinitialise_Position_Fenetre_Recherche()
        {
            // Enum.GetValues visits every member, so one added to the enum is reset too without
            // changing this loop.
            foreach (eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache w_Cle in Enum.GetValues(typeof(eCleSysRegistreUtilisateur_Fenetre_Recherche_Tache)))
                _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), FENETRE_RECHERCHE_TACHE, w_Cle.ToString(), null);
        }
    }
}
