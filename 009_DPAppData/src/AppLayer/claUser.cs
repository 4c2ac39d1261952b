using System;
using System.Linq;
using System.Windows.Forms;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// L'utilisateur qui a ouvert le planning (ligne SYS_USER de son identifiant de connexion) :
    /// ses droits et ses préférences, gardées au registre du planning sous son identifiant.
    /// Un planning sans utilisateurs enregistrés (fichier d'export) est ouvert par son
    /// propriétaire, avec tous les droits.
    /// </summary>
    public class claUser
    {
        private readonly claSysRegistre _oRegistre;
        private readonly dsSysUser.SYS_USERRow _oUtilisateur;

        public claUser(claSysRegistre p_oRegistre, dsSysUser p_dsUtilisateurs, string p_strLogin)
        {
            _oRegistre = p_oRegistre;
            _oUtilisateur = p_dsUtilisateurs.SYS_USER.FirstOrDefault(u => string.Equals(u.LOGIN, p_strLogin ?? string.Empty, StringComparison.OrdinalIgnoreCase));
            Proprietaire = p_dsUtilisateurs.SYS_USER.Count == 0;
        }

        /// <summary>Vrai quand le planning n'a pas d'utilisateurs : celui qui l'ouvre en est le propriétaire.</summary>
        public bool Proprietaire { get; }

        public int Identifiant => _oUtilisateur?.ID_USER ?? 0;
        public string Login => _oUtilisateur?.LOGIN ?? Environment.UserName;
        public string Nom => _oUtilisateur?.NOM ?? Environment.UserName;
        public string Prenom => _oUtilisateur?.PRENOM ?? string.Empty;

        public eNiveauAccesUtilisateur Niveau_Acces => (eNiveauAccesUtilisateur)(_oUtilisateur?.NIVEAU_ACCES_PLANNING ?? 0);

        private bool Actif => _oUtilisateur != null && _oUtilisateur.FLAG_ACTIF;

        /// <summary>
        /// Vrai si l'utilisateur a au moins ce niveau d'accès (1 consultation, 2 modification
        /// restreinte, 3 modification, 4 super-utilisateur) ; le propriétaire les a tous.
        /// </summary>
        public bool Test_Niveau_Acces(eNiveauAccesUtilisateur p_Niveau)
        {
            return Proprietaire || (Actif && Niveau_Acces >= p_Niveau);
        }

        /// <summary>Vrai si l'utilisateur a l'un des rôles (privilèges) donnés ; le propriétaire les a tous.</summary>
        public bool Test_Role(ePrivilegesUtilisateur p_Roles)
        {
            return Proprietaire || (Actif && (_oUtilisateur.PRIVILEGES & (long)p_Roles) != 0);
        }

        /// <summary>Accès restreint : l'utilisateur a le niveau "modification restreinte".</summary>
        public bool Test_Acces_Restreint()
        {
            return !Proprietaire && Actif && Niveau_Acces == (eNiveauAccesUtilisateur)2;
        }

        private string f_Chapitre(string p_strChapitre)
        {
            return "U" + Identifiant + "." + p_strChapitre;
        }

        /// <summary>Préférence de l'utilisateur, dans son type ; null si elle n'a jamais été enregistrée.</summary>
        public object GetPreference(eChapitreSysRegistreUtilisateur p_Chapitre, eSousChapitreSysRegistreUtilisateur p_SousChapitre, Enum p_Cle)
        {
            return _oRegistre.f_Lire(f_Chapitre(p_Chapitre.ToString()), p_SousChapitre.ToString(), p_Cle.ToString());
        }

        public void SetPreference(eChapitreSysRegistreUtilisateur p_Chapitre, eSousChapitreSysRegistreUtilisateur p_SousChapitre, Enum p_Cle, object p_Valeur)
        {
            _oRegistre.f_Ecrire(f_Chapitre(p_Chapitre.ToString()), p_SousChapitre.ToString(), p_Cle.ToString(), p_Valeur);
        }

        /// <summary>
        /// Position et état de la fenêtre principale enregistrés ; tant que rien n'est enregistré,
        /// une fenêtre agrandie sur aucun poste connu.
        /// </summary>
        public object GetPreferenceFenetrePrincipale(eCleSysRegistreUtilisateur_Fenetre_Principale p_Cle)
        {
            var w_Valeur = _oRegistre.f_Lire(f_Chapitre("Fenetre"), "Principale", p_Cle.ToString());
            if (w_Valeur != null)
                return w_Valeur;
            switch (p_Cle)
            {
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale:
                case eCleSysRegistreUtilisateur_Fenetre_Principale.WindowState:
                    return FormWindowState.Maximized;
                case eCleSysRegistreUtilisateur_Fenetre_Principale.Machine_Name:
                    return string.Empty;
                default:
                    return 0;
            }
        }

        /// <summary>Garde la position, la taille et l'état de la fenêtre, avec le poste où elle était.</summary>
        public void SetPreferenceFenetrePrincipale(ref Form p_Fenetre)
        {
            var w_oLimites = p_Fenetre.WindowState == FormWindowState.Normal ? p_Fenetre.Bounds : p_Fenetre.RestoreBounds;
            var w_strChapitre = f_Chapitre("Fenetre");
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Mode_Affichage_Fenetre_Principale), p_Fenetre.WindowState);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.WindowState), p_Fenetre.WindowState);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Left), w_oLimites.Left);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Top), w_oLimites.Top);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Width), w_oLimites.Width);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Height), w_oLimites.Height);
            _oRegistre.f_Ecrire(w_strChapitre, "Principale", nameof(eCleSysRegistreUtilisateur_Fenetre_Principale.Machine_Name), Environment.MachineName);
        }
    }
}
