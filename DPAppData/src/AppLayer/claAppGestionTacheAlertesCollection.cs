using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Alertes d'une tâche. Une alerte est repérée par sa famille, sa classe, son numéro et sa
    /// référence ; levée, elle est active ; l'acquittement simple la retire de l'affichage de la
    /// tâche, l'acquittement définitif survit aux nouvelles levées. Les alertes nouvelles restent
    /// hors de TACHE_ALERTES jusqu'à Enregistrer.
    /// </summary>
    public partial class claAppGestionTacheAlertesCollection : IEnumerable<claAppGestionTacheAlerte>
    {
        private const int ID_RES = 1;
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private readonly List<claAppGestionTacheAlerte> _lstAlertes = new List<claAppGestionTacheAlerte>();
        private long _IdTache = -1;

        public claAppGestionTacheAlertesCollection(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Alertes chargées de la tâche p_IdTache ; null si la tâche n'existe pas.</summary>
        public static claAppGestionTacheAlertesCollection Factory(claBag p_oBag, ClaAppPlanning p_oPlanning, long p_IdTache)
        {
            var w_oCollection = new claAppGestionTacheAlertesCollection(p_oBag, p_oPlanning);
            return w_oCollection.Charger(p_IdTache) ? w_oCollection : null;
        }

        /// <summary>Dernière alerte levée, supprimée ou acquittée.</summary>
        public claAppGestionTacheAlerte Dernier_Ajouter { get; private set; }

        /// <summary>Alerte active non acquittée de plus fort numéro (Invalide s'il n'y en a pas), après getAlertePrioritaire.</summary>
        public eNumero_Alerte Alerte_Prioritaire { get; private set; }

        public int Id_Reference_Prioritaire { get; private set; }

        /// <summary>Nombre d'alertes utilisateur (commentaires) actives non acquittées, après getAlertePrioritaire.</summary>
        public int NbAlertesUtilisateur { get; private set; }

        /// <summary>Nombre d'alertes actives acquittées (simplement ou définitivement).</summary>
        public int Count_Acquittees => f_Actives().Count(a => a.Alerte_Acquittee || a.Alerte_Acquittee_Permanent);

        /// <summary>Lit les alertes de la tâche dans TACHE_ALERTES ; faux si la tâche n'existe pas.</summary>
        public bool Charger(long p_IdTache)
        {
            Decharger();
            if (_oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache) == null)
                return false;
            _IdTache = p_IdTache;
            foreach (dsTache1.TACHE_ALERTESRow w_Row in _oPlanning.dsTache.TACHE_ALERTES.Select("ID_TACHE = " + p_IdTache, "ID_ALERTE", DataViewRowState.CurrentRows))
            {
                var w_oAlerte = new claAppGestionTacheAlerte(_oBag, _oPlanning);
                w_oAlerte.Charger(w_Row);
                _lstAlertes.Add(w_oAlerte);
            }
            return true;
        }

        public void Decharger()
        {
            _lstAlertes.Clear();
            _IdTache = -1;
            Dernier_Ajouter = null;
        }

        public claAppGestionTacheAlerte Find(eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero, int p_IdReference = 0)
        {
            return _lstAlertes.FirstOrDefault(a => !a.EstSupprimer && a.Famille_Alerte == p_Famille && a.Classe_Alerte == p_Classe && a.Numero_Alerte == p_Numero && a.Id_Reference == p_IdReference);
        }

        /// <summary>
        /// Lève l'alerte : une alerte déjà connue redevient active (son acquittement simple tombe
        /// si elle était éteinte, le définitif reste), sinon elle est créée. p_blnNouvelle dit si
        /// l'alerte n'était pas déjà active.
        /// </summary>
        public bool Ajouter_Alerte(eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero, int p_IdReference, DateTime p_DateDebut, DateTime p_DateFin, ref bool p_blnNouvelle)
        {
            if (_IdTache < 0)
                return false;
            claAppGestionTacheAlerte w_oAlerte = Find(p_Famille, p_Classe, p_Numero, p_IdReference);
            if (w_oAlerte == null)
            {
                w_oAlerte = new claAppGestionTacheAlerte(_oBag, _oPlanning);
                w_oAlerte.Ajouter(null);
                dsTache1.TACHE_ALERTESRow w_Row = w_oAlerte.Enregistrement;
                w_Row.ID_TACHE = _IdTache;
                w_Row.ID_FAMILLE_ALERTE = (int)p_Famille;
                w_Row.ID_CLASSE_ALERTE = (int)p_Classe;
                w_Row.NUM_ALERTE = (int)p_Numero;
                w_Row.ID_REFERENCE = p_IdReference;
                w_Row["DATE_CREATION"] = _oPlanning.SysRegistre.GetDateNow();
                _lstAlertes.Add(w_oAlerte);
            }
            p_blnNouvelle = !w_oAlerte.Active;
            if (p_blnNouvelle)
            {
                w_oAlerte.Active = true;
                w_oAlerte.Alerte_Acquittee = false;
            }
            w_oAlerte.Date_Debut_Tache_Alerte = p_DateDebut;
            w_oAlerte.Date_Fin_Tache_Alerte = p_DateFin;
            Dernier_Ajouter = w_oAlerte;
            return true;
        }

        /// <summary>Eteint (p_blnActive faux) ou rallume une alerte connue sans la supprimer ; faux si elle n'existe pas.</summary>
        public bool Activer_Alerte(eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero, int p_IdReference, bool p_blnActive)
        {
            claAppGestionTacheAlerte w_oAlerte = Find(p_Famille, p_Classe, p_Numero, p_IdReference);
            if (w_oAlerte == null)
                return false;
            w_oAlerte.Active = p_blnActive;
            Dernier_Ajouter = w_oAlerte;
            return true;
        }

        /// <summary>Retire l'alerte de la tâche (la cause a disparu) ; faux si elle n'existe pas.</summary>
        public bool Supprimer_Alerte(eFamille_Alerte p_Famille, eClasse_Alerte p_Classe, eNumero_Alerte p_Numero, int p_IdReference = 0)
        {
            claAppGestionTacheAlerte w_oAlerte = Find(p_Famille, p_Classe, p_Numero, p_IdReference);
            if (w_oAlerte == null)
                return false;
            Dernier_Ajouter = w_oAlerte;
            _lstAlertes.Remove(w_oAlerte);
            if (!w_oAlerte.EstNouveau)
                w_oAlerte.Enregistrement.Delete();
            return true;
        }

        /// <summary>
        /// p_blnAcquitter vrai : acquitte l'alerte active non acquittée, définitivement si
        /// p_blnPermanent. Faux : réactive une alerte acquittée, à condition que p_blnPermanent
        /// dise comment elle l'a été. Faux si l'alerte n'est pas dans l'état attendu.
        /// </summary>
        public bool AcquitterAlerte(long p_IdAlerte, bool p_blnPermanent, bool p_blnAcquitter)
        {
            claAppGestionTacheAlerte w_oAlerte = _lstAlertes.FirstOrDefault(a => !a.EstSupprimer && a.Identifiant == p_IdAlerte);
            if (w_oAlerte == null)
                return false;
            bool w_blnAcquittee = w_oAlerte.Alerte_Acquittee || w_oAlerte.Alerte_Acquittee_Permanent;
            if (p_blnAcquitter)
            {
                if (!w_oAlerte.Active || w_blnAcquittee)
                    return false;
                if (p_blnPermanent)
                    w_oAlerte.Alerte_Acquittee_Permanent = true;
                else
                    w_oAlerte.Alerte_Acquittee = true;
            }
            else
            {
                if (w_oAlerte.Alerte_Acquittee_Permanent != p_blnPermanent || !w_blnAcquittee)
                    return false;
                w_oAlerte.Alerte_Acquittee_Permanent = false;
                w_oAlerte.Alerte_Acquittee = false;
            }
            Dernier_Ajouter = w_oAlerte;
            return true;
        }

        /// <summary>Nombre d'alertes actives, les acquittées comprises si p_blnAvecAcquittees.</summary>
        public int get_Count(bool p_blnAvecAcquittees)
        {
            return f_Actives().Count(a => p_blnAvecAcquittees || !(a.Alerte_Acquittee || a.Alerte_Acquittee_Permanent));
        }

        public void getAlertePrioritaire()
        {
            claAppGestionTacheAlerte w_oAlerte = f_Prioritaire(a => true);
            Alerte_Prioritaire = w_oAlerte?.Numero_Alerte ?? eNumero_Alerte.Invalide;
            Id_Reference_Prioritaire = w_oAlerte?.Id_Reference ?? 0;
            NbAlertesUtilisateur = f_Actives().Count(a => a.Numero_Alerte == eNumero_Alerte.A151_SaisieCommentaire && !a.Alerte_Acquittee && !a.Alerte_Acquittee_Permanent);
        }

        /// <summary>Numéro de l'alerte prioritaire hors alerte manuelle (0 sans alerte) ; p_IdReference reçoit sa référence.</summary>
        public int getAlertePrioritaireSansAlerteManuelle(ref int p_IdReference)
        {
            claAppGestionTacheAlerte w_oAlerte = f_Prioritaire(a => a.Numero_Alerte != eNumero_Alerte.ALE__MANUELLE_LIBRE);
            p_IdReference = w_oAlerte?.Id_Reference ?? 0;
            return (int)(w_oAlerte?.Numero_Alerte ?? eNumero_Alerte.Invalide);
        }

        /// <summary>L'alerte manuelle de la tâche existe et est acquittée (simplement ou définitivement).</summary>
        public bool Alerte_Manuelle_Acquitee()
        {
            claAppGestionTacheAlerte w_oAlerte = Find(eFamille_Alerte.Notification, eClasse_Alerte.ALERTE_MANUELLE_LIBRE, eNumero_Alerte.ALE__MANUELLE_LIBRE, 0);
            return w_oAlerte != null && (w_oAlerte.Alerte_Acquittee || w_oAlerte.Alerte_Acquittee_Permanent);
        }

        /// <summary>Alerte du commentaire de l'utilisateur p_IdUser, null s'il n'en a pas.</summary>
        public claAppGestionTacheAlerte getAlerteUtilisateur(int p_IdUser)
        {
            return Find(eFamille_Alerte.Gestion_Production, eClasse_Alerte.Alerte_Inactive, eNumero_Alerte.A151_SaisieCommentaire, p_IdUser);
        }

        /// <summary>Alertes de la famille, les éteintes comprises sauf si p_blnActivesSeules.</summary>
        public List<claAppGestionTacheAlerte> getAlertesByFamille(eFamille_Alerte p_Famille, bool p_blnActivesSeules = false)
        {
            return _lstAlertes.Where(a => !a.EstSupprimer && a.Famille_Alerte == p_Famille && (a.Active || !p_blnActivesSeules)).ToList();
        }

        /// <summary>
        /// Texte d'une alerte et, dans p_Couleur, sa couleur (ARGB) d'après le registre ; en détail
        /// (p_blnResume faux) le texte donne aussi les dates de la tâche quand l'alerte a été levée.
        /// </summary>
        public string GetLibAlerte_Tache(int p_NumAlerte, int p_IdReference, ref int p_Couleur, bool p_blnResume = true, long p_IdTache = -1, claAppGestionTache p_oTache = null)
        {
            claSysRegistre w_oRegistre = _oPlanning.SysRegistre;
            string w_strTexte;
            switch ((eNumero_Alerte)p_NumAlerte)
            {
                case eNumero_Alerte.Invalide:
                    p_Couleur = 0;
                    return string.Empty;
                case eNumero_Alerte.ALE__MANUELLE_LIBRE:
                    p_Couleur = w_oRegistre.Couleur_Alerte_Manuelle;
                    dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache >= 0 ? p_IdTache : _IdTache);
                    w_strTexte = w_Tache != null && !string.IsNullOrWhiteSpace(w_Tache.LIB_ALERTE_MANUELLE) ? w_Tache.LIB_ALERTE_MANUELLE : _oBag.Local.GetText(ID_RES, null, "Alerte manuelle");
                    break;
                case eNumero_Alerte.A151_SaisieCommentaire:
                    p_Couleur = w_oRegistre.Couleur_Alerte_Utilisateur;
                    w_strTexte = _oBag.Local.GetText(ID_RES, null, "Alerte utilisateur");
                    break;
                case eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD:
                    p_Couleur = w_oRegistre.Couleur_Alerte_Trop_Tard;
                    w_strTexte = _oBag.Local.GetText(ID_RES, null, "La tâche est en retard");
                    break;
                case eNumero_Alerte.Risque_contrainte_tache_trop_tard:
                    p_Couleur = w_oRegistre.Couleur_Alerte_Risque_Trop_Tard;
                    w_strTexte = _oBag.Local.GetText(ID_RES, null, "La tâche risque d'être en retard");
                    break;
                default:
                    claAppGestionTacheAlerte w_oAlerte = _lstAlertes.FirstOrDefault(a => !a.EstSupprimer && (int)a.Numero_Alerte == p_NumAlerte && a.Id_Reference == p_IdReference);
                    eClasse_Alerte w_Classe = w_oAlerte?.Classe_Alerte ?? eClasse_Alerte.Niveau1_Erreur;
                    p_Couleur = w_Classe == eClasse_Alerte.Classe_Alertes_Marqueurs ? w_oRegistre.Couleur_Alerte_Marqueurs
                        : w_Classe == eClasse_Alerte.Niveau0_Notification ? w_oRegistre.Couleur_Alerte_Notifications
                        : w_oRegistre.Couleur_Alerte_Erreurs;
                    w_strTexte = ((eNumero_Alerte)p_NumAlerte).ToString().Replace("__", "_").Replace('_', ' ');
                    break;
            }
            if (!p_blnResume)
            {
                DataRow w_Row = _lstAlertes.FirstOrDefault(a => !a.EstSupprimer && (int)a.Numero_Alerte == p_NumAlerte && a.Id_Reference == p_IdReference)?.Enregistrement;
                if (w_Row != null && !w_Row.IsNull("DATE_DEBUT_TACHE") && !w_Row.IsNull("DATE_FIN_TACHE"))
                    w_strTexte += " (" + ((DateTime)w_Row["DATE_DEBUT_TACHE"]).ToString("g") + " - " + ((DateTime)w_Row["DATE_FIN_TACHE"]).ToString("g") + ")";
            }
            return w_strTexte;
        }

        public string Famille_Libelle(eFamille_Alerte p_Famille)
        {
            return p_Famille.ToString().Replace('_', ' ');
        }

        public string Classe_Libelle(eClasse_Alerte p_Classe)
        {
            return p_Classe.ToString().Replace('_', ' ');
        }

        /// <summary>Faux (p_NumChamp = 1) quand la tâche des alertes n'est plus dans le planning.</summary>
        public bool Valider(ref int p_NumChamp)
        {
            if (_IdTache >= 0 && _oPlanning.dsTache.TACHE.FindByID_TACHE(_IdTache) != null)
                return true;
            p_NumChamp = 1;
            return false;
        }

        /// <summary>Ecrit les alertes nouvelles dans TACHE_ALERTES (chacune reçoit le prochain ID_ALERTE) et oublie les supprimées.</summary>
        public bool Enregistrer()
        {
            var w_oTable = _oPlanning.dsTache.TACHE_ALERTES;
            foreach (claAppGestionTacheAlerte w_oAlerte in _lstAlertes.Where(a => a.EstNouveau).ToList())
            {
                object w_Max = w_oTable.Compute("MAX(ID_ALERTE)", string.Empty);
                w_oAlerte.Enregistrement["ID_ALERTE"] = w_Max is DBNull ? 1 : Convert.ToInt32(w_Max) + 1;
                w_oAlerte.Enregistrer();
            }
            _lstAlertes.RemoveAll(a => a.EstSupprimer);
            return true;
        }

        public IEnumerator<claAppGestionTacheAlerte> GetEnumerator()
        {
            return _lstAlertes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Alerte active non acquittée de plus fort numéro parmi celles que p_Filtre garde.</summary>
        private claAppGestionTacheAlerte f_Prioritaire(Func<claAppGestionTacheAlerte, bool> p_Filtre)
        {
            return f_Actives().Where(a => !a.Alerte_Acquittee && !a.Alerte_Acquittee_Permanent && p_Filtre(a)).OrderByDescending(a => (int)a.Numero_Alerte).FirstOrDefault();
        }

        private IEnumerable<claAppGestionTacheAlerte> f_Actives()
        {
            return _lstAlertes.Where(a => !a.EstSupprimer && a.Active);
        }
    }
}
