using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// L'utilisateur qui a ouvert le planning (ligne SYS_USER de son identifiant de connexion) :
    /// ses droits et ses préférences, gardées au registre du planning sous son identifiant.
    /// Celui qui l'ouvre sans identifiant (l'assistant d'ouverture n'en demande pas), ou tout
    /// utilisateur d'un planning sans utilisateurs enregistrés, en est le propriétaire, avec tous les droits.
    /// </summary>
    public partial class claUser
    {
        private readonly claBag _oBag;
        private claSysRegistre _oRegistre;
        private ClaAppPlanning _oPlanning;
        private dsSysUser.SYS_USERRow _oUtilisateur;

        /// <summary>Préférences données par SetPreference, écrites au registre par Sauvegarder.</summary>
        private readonly System.Collections.Generic.Dictionary<string, object> _dicPreferences = new System.Collections.Generic.Dictionary<string, object>();

        /// <param name="p_oUtilisateur">Sa ligne SYS_USER ; null pour le propriétaire d'un planning sans utilisateurs.</param>
        public claUser(claBag p_oBag, dsSysUser.SYS_USERRow p_oUtilisateur)
        {
            _oBag = p_oBag;
            _oUtilisateur = p_oUtilisateur;
        }

        /// <summary>Gestion de sa ligne SYS_USER dans le planning donné par EstCourant.</summary>
        public claAppGestionUtilisateur ClasseGestion { get; private set; }

        /// <summary>Relit l'utilisateur depuis sa ligne.</summary>
        public void Charger(dsSysUser.SYS_USERRow p_oUtilisateur)
        {
            _oUtilisateur = p_oUtilisateur;
            ClasseGestion?.Charger(p_oUtilisateur.ID_USER);
        }

        /// <summary>
        /// Rattache l'utilisateur au planning : ses préférences sont lues et écrites dans le registre
        /// de ce planning, sa ligne est gérée par ClasseGestion.
        /// </summary>
        public void EstCourant(ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
            _oRegistre = p_oPlanning.SysRegistre;
            Proprietaire = _oUtilisateur == null && (p_oPlanning.dsSysUser.SYS_USER.Count == 0 || string.IsNullOrEmpty(_oBag.LoginUser));
            ClasseGestion = new claAppGestionUtilisateur(_oBag, p_oPlanning);
            if (_oUtilisateur != null)
                ClasseGestion.Charger(_oUtilisateur.ID_USER);
        }

        /// <summary>
        /// Ecrit au registre les préférences données depuis la dernière sauvegarde, et met la ligne
        /// p_oUtilisateur dans p_dsUtilisateurs quand elle n'y est pas.
        /// </summary>
        public void Sauvegarder(dsSysUser.SYS_USERRow p_oUtilisateur, dsSysUser p_dsUtilisateurs)
        {
            foreach (var w_Preference in _dicPreferences)
            {
                var w_tabCle = w_Preference.Key.Split('|');
                _oRegistre.f_Ecrire(w_tabCle[0], w_tabCle[1], w_tabCle[2], w_Preference.Value);
            }
            _dicPreferences.Clear();
            if (p_oUtilisateur != null && p_dsUtilisateurs.SYS_USER.FindByID_USER(p_oUtilisateur.ID_USER) == null)
                p_dsUtilisateurs.SYS_USER.ImportRow(p_oUtilisateur);
        }

        /// <summary>Vrai pour le propriétaire : ouvert sans identifiant, ou planning sans utilisateurs.</summary>
        public bool Proprietaire { get; private set; }

        public int Identifiant => _oUtilisateur?.ID_USER ?? 0;
        public string Login => _oUtilisateur?.LOGIN ?? Environment.UserName;
        public string Nom => _oUtilisateur?.NOM ?? Environment.UserName;
        public string Prenom => _oUtilisateur?.PRENOM ?? string.Empty;

        public string Password
        {
            get => _oUtilisateur?.PASSWORD ?? string.Empty;
            set => _oUtilisateur.PASSWORD = value;
        }

        public eNiveauAccesUtilisateur Niveau_Acces => Proprietaire ? eNiveauAccesUtilisateur.eNivAcces_Administrateur : (eNiveauAccesUtilisateur)(_oUtilisateur?.NIVEAU_ACCES_PLANNING ?? 0);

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

        /// <summary>Le début des chapitres du registre où sont gardées ses préférences.</summary>
        public string Chapitre_Preferences => f_Chapitre(string.Empty);

        private string f_Chapitre(string p_strChapitre)
        {
            return "U" + Identifiant + "." + p_strChapitre;
        }

        /// <summary>Préférence de l'utilisateur, dans son type ; jamais enregistrée, la valeur par défaut (DefaultValue) de sa clé.</summary>
        public object GetPreference(eChapitreSysRegistreUtilisateur p_Chapitre, eSousChapitreSysRegistreUtilisateur p_SousChapitre, Enum p_Cle)
        {
            // La date où s'ouvre la vue (le Gantt, puis la fenêtre principale) : la date du jour avec l'option Position_Jour_Chargement,
            // sinon celle où la vue a été laissée (DateVueGauche) ; sans elle, le Gantt prend la date du jour et la fenêtre principale montre tout.
            if (p_Cle is eCleSysRegistreUtilisateur_Preferences.ePreferencesPositionnementAuDebut or eCleSysRegistreUtilisateur_Preferences.DateAncrageDate)
                return (bool)GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.Position_Jour_Chargement) ? _oRegistre.GetDateNow()
                    : GetPreference(eChapitreSysRegistreUtilisateur.Preferences, eSousChapitreSysRegistreUtilisateur.Preferences_Global, eCleSysRegistreUtilisateur_Preferences.DateVueGauche) ?? (p_Cle is eCleSysRegistreUtilisateur_Preferences.DateAncrageDate ? claGlobalInfo.XGANTT_DATE_NULLE : _oRegistre.GetDateNow());
            if (_dicPreferences.TryGetValue(f_Cle(p_Chapitre, p_SousChapitre, p_Cle), out var w_Valeur))
                return w_Valeur;
            return _oRegistre.f_Lire(f_Chapitre(p_Chapitre.ToString()), p_SousChapitre.ToString(), p_Cle.ToString()) ?? p_Cle.GetType().GetField(p_Cle.ToString())?.GetCustomAttribute<DefaultValueAttribute>()?.Value;
        }

        /// <summary>Donne une préférence ; elle est gardée au registre par Sauvegarder.</summary>
        public void SetPreference(eChapitreSysRegistreUtilisateur p_Chapitre, eSousChapitreSysRegistreUtilisateur p_SousChapitre, Enum p_Cle, object p_Valeur)
        {
            _dicPreferences[f_Cle(p_Chapitre, p_SousChapitre, p_Cle)] = p_Valeur;
        }

        private string f_Cle(eChapitreSysRegistreUtilisateur p_Chapitre, eSousChapitreSysRegistreUtilisateur p_SousChapitre, Enum p_Cle)
        {
            return f_Chapitre(p_Chapitre.ToString()) + "|" + p_SousChapitre + "|" + p_Cle;
        }

        /// <summary>Les modes d'affichage du planning, dans leur ordre, moins ceux qui sont interdits à l'utilisateur.</summary>
        public dsModeAffichage0.MODE_AFFICHAGERow[] GetListeModeAffichageAuthorises()
        {
            var w_lstInterdits = _oUtilisateur == null ? new int[0] : ClasseGestion.GetListeModeAffichagesInterdit().Select(r => r.ID_MODE_AFFICHAGE).ToArray();
            return _oPlanning.dsModeAffichage.MODE_AFFICHAGE.Where(r => r.RowState != System.Data.DataRowState.Deleted && !w_lstInterdits.Contains(r.ID_MODE_AFFICHAGE)).OrderBy(r => r.ORDRE).ToArray();
        }

        /// <summary>Les listes paramétrables du planning, dans leur ordre, moins celles qui sont interdites à l'utilisateur.</summary>
        public dsListeParametrable.LISTE_PARAMETRABLERow[] GetListeListeParamAutorisees()
        {
            var w_lstInterdites = _oUtilisateur == null ? new int[0] : ClasseGestion.GetListeListeParamInterdits().Select(r => r.ID_LISTE_PARAMETRABLE).ToArray();
            return _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.Where(r => r.RowState != System.Data.DataRowState.Deleted && !w_lstInterdites.Contains(r.ID_LISTE_PARAMETRABLE)).OrderBy(r => r.ORDRE).ToArray();
        }

        /// <summary>Efface les positions enregistrées de toutes les fenêtres de l'utilisateur (principale et autres).</summary>
        public void Reinitialise_Positions_Fenetres()
        {
            var w_tabChapitres = new[] { f_Chapitre("Fenetre"), f_Chapitre(eChapitreSysRegistreUtilisateur.Fenêtres.ToString()) };
            foreach (var w_strCle in _dicPreferences.Keys.Where(k => w_tabChapitres.Contains(k.Split('|')[0])).ToList())
                _dicPreferences.Remove(w_strCle);
            foreach (var w_strChapitre in w_tabChapitres)
                _oRegistre.f_Effacer_Chapitre(w_strChapitre);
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
