using System;

namespace DirectPlanning.AppLayer
{
    /// <summary>Position, taille et vue de la fenêtre de la gamme courante, en vue liste et en vue graphe, par utilisateur.</summary>
    public partial class claUser
    {
        private const string GAMME_LISTE = "GammeCouranteListe", GAMME_GRAPHE = "GammeCouranteGamme";

        public object GetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle) => f_Lire_Gamme(GAMME_LISTE, p_Cle);

        public object GetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle) => f_Lire_Gamme(GAMME_GRAPHE, p_Cle);

        public void SetPreferenceFenetreGammeCouranteModeListe(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle, object p_Valeur) => _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), GAMME_LISTE, p_Cle.ToString(), p_Valeur);

        public void SetPreferenceFenetreGammeCouranteModeGamme(eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle, object p_Valeur) => _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), GAMME_GRAPHE, p_Cle.ToString(), p_Valeur);

        /// <summary>Garde la position et la taille de la fenêtre en vue liste.</summary>
        public void SetPreferenceFenetreGammeCouranteModeListe(System.Drawing.Point p_Position, System.Drawing.Size p_Taille) => f_Ecrire_Gamme(GAMME_LISTE, p_Position, p_Taille);

        /// <summary>Garde la position et la taille de la fenêtre en vue graphe.</summary>
        public void SetPreferenceFenetreGammeCouranteModeGamme(System.Drawing.Point p_Position, System.Drawing.Size p_Taille) => f_Ecrire_Gamme(GAMME_GRAPHE, p_Position, p_Taille);

        private void f_Ecrire_Gamme(string p_strVue, System.Drawing.Point p_Position, System.Drawing.Size p_Taille)
        {
            string w_strChapitre = f_Chapitre("Fenetre");
            _oRegistre.f_Ecrire(w_strChapitre, p_strVue, nameof(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X), p_Position.X);
            _oRegistre.f_Ecrire(w_strChapitre, p_strVue, nameof(eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y), p_Position.Y);
            _oRegistre.f_Ecrire(w_strChapitre, p_strVue, nameof(eCleSysRegistreUtilisateur_Fenetre_Speciale.Largeur), p_Taille.Width);
            _oRegistre.f_Ecrire(w_strChapitre, p_strVue, nameof(eCleSysRegistreUtilisateur_Fenetre_Speciale.Hauteur), p_Taille.Height);
        }

        /// <summary>Oublie les positions enregistrées de la fenêtre de la gamme : elle revient à sa place par défaut.</summary>
        public void f_Reinitialise_Position_Fenetre_Gamme()
        {
            foreach (var w_strVue in new[] { GAMME_LISTE, GAMME_GRAPHE })
                foreach (var w_Cle in new[] { eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X, eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y })
                    _oRegistre.f_Ecrire(f_Chapitre("Fenetre"), w_strVue, w_Cle.ToString(), -1);
        }

        // Sans valeur enregistrée : pas de position (-1), aucune taille, vue liste, pas de retour au démarrage, pas de XML.
        private object f_Lire_Gamme(string p_strVue, eCleSysRegistreUtilisateur_Fenetre_Speciale p_Cle)
        {
            object w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), p_strVue, p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Option_Bordure:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.BoolRevenirFenetreGammeCouranteAuDemarrage:
                    return false;
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.XML_gammecourante:
                    return string.Empty;
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_X:
                case eCleSysRegistreUtilisateur_Fenetre_Speciale.Position_Y:
                    return -1;
                default:
                    return 0;
            }
        }
    }
}
