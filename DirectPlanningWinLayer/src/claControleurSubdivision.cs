using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;
using DpWpf.Classes;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Contrôleur de la subdivision d'une tâche (frmDialogSubdivisions, ctlSubdivision_ListeTaches).
    /// Il tient la gamme réelle de la tâche principale (Gamme, une ligne par tâche, dans l'ordre de la
    /// gamme), les vues des subdivisions (Subdivisions, numérotées à partir de 1, chacune avec sa part
    /// en pourcentage et, pour chaque ligne active, sa quantité et sa durée), et l'aperçu de la gamme
    /// après subdivision (Gamme_Temporaire). Les lignes actives forment une suite continue de la
    /// gamme. Scinder : chaque subdivision après la première reçoit une copie des tâches actives,
    /// enchaînées comme elles, entre les mêmes tâches voisines. Fractionner : chaque tâche active est
    /// coupée en parts enchaînées l'une après l'autre ; la dernière part est la tâche elle-même.
    /// Valider_Creation_Subdivisions crée les parts dans le planning : la tâche d'origine garde la
    /// part de la subdivision 1, chaque part porte sa tâche d'origine (ID_TACHE_ORIGINE), qui permet
    /// de les refusionner (Controle_Meme_subdivision, Refusionne_Taches).
    /// </summary>
    public class claControleurSubdivision
    {
        public delegate void AjouteSubdivisionEventHandler(claControleurSubdivision sender, ctlSubdivision_VueSubdivision item);
        public event AjouteSubdivisionEventHandler AjouteSubdivision;

        public delegate void SupprimeSubdivisionEventHandler(claControleurSubdivision sender, ctlSubdivision_VueSubdivision item);
        public event SupprimeSubdivisionEventHandler SupprimeSubdivision;

        public delegate void GammeMiseAJourEventHandler(claControleurSubdivision sender);
        public event GammeMiseAJourEventHandler GammeMiseAJour;

        public delegate void ChangerTypeEventHandler(claControleurSubdivision sender, eTypeSubdivision p_Type);
        public event ChangerTypeEventHandler ChangerType;

        public delegate void ActiveLigneEventHandler(claControleurSubdivision sender, int p_NumLigne);
        public event ActiveLigneEventHandler ActiveLigne;

        public delegate void DesactiveLigneEventHandler(claControleurSubdivision sender, int p_NumLigne);
        public event DesactiveLigneEventHandler DesactiveLigne;

        public delegate void SelectionLigneEventHandler(claControleurSubdivision sender, int p_NumLigne);
        public event SelectionLigneEventHandler SelectionLigne;

        public delegate void SelectionSubdivisionEventHandler(claControleurSubdivision sender, int p_NumSubdivision, int p_NumLigne);
        public event SelectionSubdivisionEventHandler SelectionSubdivision;

        public delegate void NotificationEventHandler(claControleurSubdivision sender, string p_strNotification);
        public event NotificationEventHandler Notification;

        public delegate void ActualiseAffichageEventHandler(claControleurSubdivision sender);
        public event ActualiseAffichageEventHandler ActualiseAffichage;

        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private claAppGestionModeAffichage _oModeAffichage;
        private claAppGestionTache _oTache;
        private eTypeSubdivision _eType = eTypeSubdivision.Scinder;
        private List<INoeudReelVisu> _lstGamme = new List<INoeudReelVisu>();
        private List<INoeudReelVisu> _lstGammeTemporaire = new List<INoeudReelVisu>();
        private readonly Dictionary<int, claLigneSubdivision> _dicLignes = new Dictionary<int, claLigneSubdivision>();
        private readonly Dictionary<int, ctlSubdivision_VueSubdivision> _dicSubdivisions = new Dictionary<int, ctlSubdivision_VueSubdivision>();
        private readonly Dictionary<Tuple<long, int>, claAppGestionTache> _dicTachesAjoutees = new Dictionary<Tuple<long, int>, claAppGestionTache>();
        private readonly List<Tuple<long, long>> _lstLiensSupprimes = new List<Tuple<long, long>>();

        public claControleurSubdivision(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        #region Propriétés

        public Dictionary<int, ctlSubdivision_VueSubdivision> Subdivisions => _dicSubdivisions;

        /// <summary>La gamme réelle de la tâche principale, dans l'ordre des lignes.</summary>
        public List<INoeudReelVisu> Gamme => _lstGamme;

        /// <summary>L'aperçu de la gamme après subdivision : la gamme et les parts des lignes actives.</summary>
        public List<INoeudReelVisu> Gamme_Temporaire => _lstGammeTemporaire;

        public Dictionary<int, claLigneSubdivision> Lignes => _dicLignes;

        public claAppGestionModeAffichage Mode_Affichage
        {
            set => _oModeAffichage = value;
        }

        /// <summary>La tâche à subdiviser : sa gamme réelle devient les lignes de la liste.</summary>
        public claAppGestionTache Tache_Principale
        {
            set
            {
                int w_intNbSubdivisions = NbSubdivisions;
                NbSubdivisions = 0;
                _oTache = value;
                f_Charger_Gamme();
                GammeMiseAJour?.Invoke(this);
                if (w_intNbSubdivisions == 0)
                    f_Actualiser();
                else
                    NbSubdivisions = w_intNbSubdivisions;
            }
        }

        /// <summary>Nombre de subdivisions : les vues manquantes sont créées, celles en trop retirées, et les parts réparties à nouveau.</summary>
        public int NbSubdivisions
        {
            get => _dicSubdivisions.Count;
            set
            {
                if (value == _dicSubdivisions.Count)
                    return;
                while (_dicSubdivisions.Count < value)
                {
                    int w_intNumero = _dicSubdivisions.Count + 1;
                    var w_oVue = new ctlSubdivision_VueSubdivision(_oBag.Local.GetText(Asy.Id_Res, "_#0948", "Subdivision %1", w_intNumero.ToString()), w_intNumero);
                    _dicSubdivisions.Add(w_intNumero, w_oVue);
                    AjouteSubdivision?.Invoke(this, w_oVue);
                    foreach (int w_NumLigne in f_Lignes_Actives())
                        w_oVue.ActiveLigne(w_NumLigne, true);
                }

                while (_dicSubdivisions.Count > value)
                {
                    int w_intNumero = _dicSubdivisions.Count;
                    var w_oVue = _dicSubdivisions[w_intNumero];
                    SupprimeSubdivision?.Invoke(this, w_oVue);
                    _dicSubdivisions.Remove(w_intNumero);
                    w_oVue.Dispose();
                }

                f_Repartir_Pourcentages();
                foreach (int w_NumLigne in f_Lignes_Actives())
                    f_Repartir_Ligne(w_NumLigne);
                f_Actualiser();
            }
        }

        /// <summary>Tâches créées (et tâches d'origine modifiées) par Valider_Creation_Subdivisions, par tâche d'origine et numéro de subdivision.</summary>
        public Dictionary<Tuple<long, int>, claAppGestionTache> ListeTachesAjoutees => _dicTachesAjoutees;

        /// <summary>Liens (source, destination) enlevés du planning par Valider_Creation_Subdivisions.</summary>
        public List<Tuple<long, long>> ListeLiensSupprimes => _lstLiensSupprimes;

        #endregion

        #region Lignes

        public claLigneSubdivision GetLigne(int p_NumLigne)
        {
            return _dicLignes.TryGetValue(p_NumLigne, out claLigneSubdivision w_Ligne) ? w_Ligne : null;
        }

        public long GetID_TacheNumLigne(int p_NumLigne)
        {
            return _dicLignes.TryGetValue(p_NumLigne, out claLigneSubdivision w_Ligne) ? w_Ligne.IDTache : -1;
        }

        /// <summary>Ligne de la tâche (ou de la tâche d'origine d'une part de l'aperçu) ; -1 si elle n'en a pas.</summary>
        public int GetNumLigneID_Tache(long p_IdTache)
        {
            long w_IdTache = GetIDTache_FromSubdivision(p_IdTache);
            foreach (KeyValuePair<int, claLigneSubdivision> w_Ligne in _dicLignes)
            {
                if (w_Ligne.Value.IDTache == w_IdTache)
                    return w_Ligne.Key;
            }

            return -1;
        }

        public bool LigneActive(int p_NumLigne)
        {
            return _dicLignes.TryGetValue(p_NumLigne, out claLigneSubdivision w_Ligne) && w_Ligne.LigneActive;
        }

        /// <summary>
        /// Active ou désactive une ligne. Sans p_blnForcer, une ligne qui romprait la suite continue
        /// des lignes actives est refusée : la liste est remise dans l'état du contrôleur.
        /// </summary>
        public void SetLigneActive(int p_NumLigne, bool p_blnActive, bool p_blnForcer)
        {
            if (!_dicLignes.ContainsKey(p_NumLigne))
                return;
            if (!p_blnForcer && !f_Contigue(p_NumLigne, p_blnActive, true))
            {
                if (_dicLignes[p_NumLigne].LigneActive)
                    ActiveLigne?.Invoke(this, p_NumLigne);
                else
                    DesactiveLigne?.Invoke(this, p_NumLigne);
                return;
            }

            f_Activer(p_NumLigne, p_blnActive);
            f_Actualiser();
        }

        /// <summary>Active (ou désactive) toutes les lignes.</summary>
        public void SelectionneTout(bool p_blnSelection)
        {
            foreach (int w_NumLigne in _dicLignes.Keys.ToList())
                f_Activer(w_NumLigne, p_blnSelection);
            f_Actualiser();
        }

        /// <summary>
        /// Vrai quand la ligne de la tâche peut être ajoutée aux lignes actives (p_blnAjout) ou en être
        /// retirée sans rompre leur suite sur la gamme ; p_blnNotification signale un refus.
        /// </summary>
        public bool CheckLigneContigue(long p_IdTache, bool p_blnAjout, bool p_blnNotification)
        {
            int w_NumLigne = GetNumLigneID_Tache(p_IdTache);
            return w_NumLigne >= 0 && f_Contigue(w_NumLigne, p_blnAjout, p_blnNotification);
        }

        /// <summary>Sélectionne la ligne de la tâche et, pour une part de l'aperçu, sa ligne dans sa subdivision.</summary>
        public void Selectionne_Tache(long p_IdTache)
        {
            int w_NumLigne = GetNumLigneID_Tache(p_IdTache);
            if (w_NumLigne < 0)
                return;
            SelectionLigne?.Invoke(this, w_NumLigne);
            INoeudReelVisu w_Noeud = _lstGammeTemporaire.Find(n => n.lngIdentifiant == p_IdTache);
            SelectionSubdivision?.Invoke(this, w_Noeud != null && w_Noeud.NumSudivision >= 1 ? w_Noeud.NumSudivision : -1, w_NumLigne);
        }

        /// <summary>Etat d'une tâche pour sa ligne : verrouillée, sinon terminée, commencée ou non commencée.</summary>
        public eStatutTache Statut_Tache(claAppGestionTache p_Tache)
        {
            if (p_Tache.Verrouiller)
                return eStatutTache.Verrouiller;
            if (p_Tache.Terminer)
                return eStatutTache.Terminer;
            return p_Tache.Commencer ? eStatutTache.Commencer : eStatutTache.NonCommence;
        }

        #endregion

        #region Type et parts

        public void Changer_Type(eTypeSubdivision p_Type)
        {
            _eType = p_Type;
            ChangerType?.Invoke(this, p_Type);
            f_Actualiser();
        }

        /// <summary>La part p_NumSubdivision de la ligne prend la quantité p_Quantite ; la subdivision voisine reprend la différence, et les durées suivent.</summary>
        public void Modifie_Quantite(int p_NumSubdivision, int p_NumLigne, long p_Quantite)
        {
            claLigneSubdivision w_Ligne = GetLigne(p_NumLigne);
            if (w_Ligne == null || !_dicSubdivisions.ContainsKey(p_NumSubdivision))
                return;
            Dictionary<int, long> w_Parts = _dicSubdivisions.ToDictionary(s => s.Key, s => s.Value.GetQuantite(p_NumLigne));
            if (!f_Compenser(w_Parts, p_NumSubdivision, p_Quantite, w_Ligne.Quantite))
            {
                Notification?.Invoke(this, _oBag.Local.GetText(Asy.Id_Res, "_#4273", "Impossible définir une quantité supérieure ou égale à la celle de la tâche."));
                _dicSubdivisions[p_NumSubdivision].SetQuantite(p_NumLigne, w_Parts[p_NumSubdivision]);
                return;
            }

            long w_lngDureeRestante = w_Ligne.Duree;
            foreach (int w_Numero in w_Parts.Keys.OrderBy(k => k))
            {
                long w_lngDuree = w_Numero == NbSubdivisions ? w_lngDureeRestante : (long)Math.Round((double)w_Ligne.Duree * w_Parts[w_Numero] / Math.Max(1, w_Ligne.Quantite));
                w_lngDureeRestante -= w_lngDuree;
                _dicSubdivisions[w_Numero].SetQuantite(p_NumLigne, w_Parts[w_Numero]);
                _dicSubdivisions[w_Numero].SetDuree(p_NumLigne, (int)w_lngDuree);
            }
        }

        /// <summary>La part p_NumSubdivision de la ligne prend la durée p_Duree ; la subdivision voisine reprend la différence.</summary>
        public void Modifie_Duree(int p_NumSubdivision, int p_NumLigne, long p_Duree)
        {
            claLigneSubdivision w_Ligne = GetLigne(p_NumLigne);
            if (w_Ligne == null || !_dicSubdivisions.ContainsKey(p_NumSubdivision))
                return;
            Dictionary<int, long> w_Parts = _dicSubdivisions.ToDictionary(s => s.Key, s => (long)s.Value.GetDuree(p_NumLigne));
            if (!f_Compenser(w_Parts, p_NumSubdivision, p_Duree, w_Ligne.Duree))
            {
                Notification?.Invoke(this, _oBag.Local.GetText(Asy.Id_Res, "_#4274", "Impossible définir une durée supérieure ou égale à la celle de la tâche."));
                _dicSubdivisions[p_NumSubdivision].SetDuree(p_NumLigne, (int)w_Parts[p_NumSubdivision]);
                return;
            }

            foreach (KeyValuePair<int, long> w_Part in w_Parts)
                _dicSubdivisions[w_Part.Key].SetDuree(p_NumLigne, (int)w_Part.Value);
        }

        /// <summary>La subdivision prend la part p_Pourcent ; la subdivision voisine reprend la différence, et les lignes actives sont réparties à nouveau.</summary>
        public void Modifie_Pourcentage(int p_NumSubdivision, decimal p_Pourcent)
        {
            if (!_dicSubdivisions.ContainsKey(p_NumSubdivision))
                return;
            int w_Voisine = f_Voisine(p_NumSubdivision);
            decimal w_decReste = 100m - p_Pourcent - _dicSubdivisions.Where(s => s.Key != p_NumSubdivision && s.Key != w_Voisine).Sum(s => s.Value.Pourcent);
            if (w_Voisine < 1 || p_Pourcent <= 0 || w_decReste <= 0)
            {
                _dicSubdivisions[p_NumSubdivision].Pourcent = _dicSubdivisions[p_NumSubdivision].Pourcent_Precedent;
                return;
            }

            _dicSubdivisions[p_NumSubdivision].Pourcent = p_Pourcent;
            _dicSubdivisions[w_Voisine].Pourcent = w_decReste;
            foreach (ctlSubdivision_VueSubdivision w_oVue in _dicSubdivisions.Values)
                w_oVue.Pourcent_Precedent = w_oVue.Pourcent;
            foreach (int w_NumLigne in f_Lignes_Actives())
                f_Repartir_Ligne(w_NumLigne);
        }

        /// <summary>Vrai quand chaque ligne active a une quantité non nulle dans chaque subdivision.</summary>
        public bool Controle_Donnees()
        {
            foreach (int w_NumLigne in f_Lignes_Actives())
            {
                if (_dicSubdivisions.Values.Any(v => v.GetQuantite(w_NumLigne) <= 0))
                    return false;
            }

            return true;
        }

        #endregion

        #region Aperçu de la gamme

        /// <summary>Identifiant d'aperçu de la part p_intSubdivision d'une tâche : la tâche elle-même pour la première.</summary>
        public long GetIdentitifiant_Subdivision(long p_IdTache, int p_intSubdivision)
        {
            if (p_intSubdivision <= 1)
                return p_IdTache;
            return (long)Math.Round(-(p_IdTache * Math.Pow(10d, p_intSubdivision - 2)));
        }

        /// <summary>La tâche d'une part de l'aperçu (sa tâche d'origine) ; l'identifiant lui-même pour une tâche.</summary>
        public long GetIDTache_FromSubdivision(long p_IdTache)
        {
            INoeudReelVisu w_Noeud = _lstGammeTemporaire.Find(n => n.lngIdentifiant == p_IdTache);
            return w_Noeud != null && w_Noeud.NumSudivision > 1 ? w_Noeud.lngIdOrigine : p_IdTache;
        }

        /// <summary>Ajoute à l'aperçu les parts 2 à p_intNbSubdivisions de la tâche, en parallèle de ses voisines (gamme scindée).</summary>
        public void Ajoute_Subdivision(long p_IdTache, int p_intNbSubdivisions, bool p_blnActualiser)
        {
            INoeudReelVisu w_Noeud = _lstGammeTemporaire.Find(n => n.lngIdentifiant == p_IdTache);
            if (w_Noeud == null)
                return;
            f_Marquer(w_Noeud, 1);
            for (int k = 2; k <= p_intNbSubdivisions; k++)
            {
                INoeudReelVisu w_Part = f_Part(w_Noeud, k);
                foreach (INoeudReelVisu w_Entrant in w_Noeud.Entrant.Where(n => n.NumSudivision <= 1).ToList())
                    f_Lier(f_Recherche_Part(w_Entrant, k) ?? (w_Entrant.NumSudivision == 1 ? null : w_Entrant), w_Part);
                foreach (INoeudReelVisu w_Sortant in w_Noeud.Sortant.Where(n => n.NumSudivision <= 1).ToList())
                    f_Lier(w_Part, f_Recherche_Part(w_Sortant, k) ?? (w_Sortant.NumSudivision == 1 ? null : w_Sortant));
            }

            if (p_blnActualiser)
                ActualiseAffichage?.Invoke(this);
        }

        /// <summary>Coupe la tâche de l'aperçu en p_intNbSubdivisions parts enchaînées : ses prédécesseurs passent à la dernière part créée, la tâche elle-même finit la chaîne.</summary>
        public void Ajoute_Fraction(long p_IdTache, int p_intNbSubdivisions, bool p_blnActualiser)
        {
            INoeudReelVisu w_Noeud = _lstGammeTemporaire.Find(n => n.lngIdentifiant == p_IdTache);
            if (w_Noeud == null)
                return;
            f_Marquer(w_Noeud, 1);
            List<INoeudReelVisu> w_Entrants = w_Noeud.Entrant.Where(n => !(n.NumSudivision > 1 && n.lngIdOrigine == p_IdTache)).ToList();
            INoeudReelVisu w_Suivant = w_Noeud;
            for (int k = 2; k <= p_intNbSubdivisions; k++)
            {
                INoeudReelVisu w_Part = f_Recherche_Part(w_Noeud, k) ?? f_Part(w_Noeud, k);
                f_Lier(w_Part, w_Suivant);
                w_Suivant = w_Part;
            }

            if (!ReferenceEquals(w_Suivant, w_Noeud))
            {
                foreach (INoeudReelVisu w_Entrant in w_Entrants)
                {
                    w_Entrant.Sortant.Remove(w_Noeud);
                    w_Noeud.Entrant.Remove(w_Entrant);
                    f_Lier(w_Entrant, w_Suivant);
                }
            }

            if (p_blnActualiser)
                ActualiseAffichage?.Invoke(this);
        }

        /// <summary>Retire de l'aperçu les parts de la tâche au-delà du niveau p_intNiveau (0 : le nombre de subdivisions), sans relier leurs voisines.</summary>
        public void Suppprime_Niveau_Subdivision(long p_IdTache, int p_intNiveau)
        {
            foreach (INoeudReelVisu w_Part in f_Parts_Au_Dela(p_IdTache, p_intNiveau))
                f_Retirer(w_Part, false);
            ActualiseAffichage?.Invoke(this);
        }

        /// <summary>Retire de l'aperçu les fractions de la tâche au-delà du niveau p_intNiveau (0 : le nombre de subdivisions), la chaîne restant reliée.</summary>
        public void Supprime_Niveau_Fraction(long p_IdTache, int p_intNiveau)
        {
            foreach (INoeudReelVisu w_Part in f_Parts_Au_Dela(p_IdTache, p_intNiveau))
                f_Retirer(w_Part, true);
            ActualiseAffichage?.Invoke(this);
        }

        #endregion

        #region Création des subdivisions

        /// <summary>
        /// Crée les parts des lignes actives dans le planning : la tâche d'origine prend la quantité et la
        /// durée de la subdivision 1, chaque autre subdivision une copie de la tâche avec les siennes, et
        /// les liens suivent le type de subdivision. Faux, sans rien créer, quand une tâche ne peut être
        /// modifiée ou qu'une part est sans quantité.
        /// </summary>
        public bool Valider_Creation_Subdivisions()
        {
            _dicTachesAjoutees.Clear();
            _lstLiensSupprimes.Clear();
            List<int> w_Lignes = f_Lignes_Actives();
            int w_intNb = NbSubdivisions;
            if (w_intNb < 2 || w_Lignes.Count == 0)
                return true;
            List<long> w_Actives = w_Lignes.Select(n => _dicLignes[n].IDTache).ToList();
            // Tout est contrôlé avant la première écriture : un refus ne laisse rien de créé.
            var w_Taches = new List<claAppGestionTache>();
            foreach (long w_IdTache in w_Actives)
            {
                claAppGestionTache w_oTache = null;
                if (!claAppGestionTache.Factory(_oPlanning, w_IdTache, ref w_oTache, true) || w_oTache.Lecture_Seule)
                    return false;
                w_Taches.Add(w_oTache);
            }

            if (!Controle_Donnees())
                return false;

            var w_Pieces = new Dictionary<Tuple<long, int>, long>();
            for (int i = 0; i < w_Lignes.Count; i++)
            {
                claAppGestionTache w_oTache = w_Taches[i];
                long w_IdOrigine = w_oTache.Enregistrement.ID_TACHE_ORIGINE > 0 ? w_oTache.Enregistrement.ID_TACHE_ORIGINE : w_oTache.Identifiant;
                for (int k = 2; k <= w_intNb; k++)
                {
                    var w_oPart = new claAppGestionTache(_oBag, _oPlanning);
                    w_oPart.Dupliquer(w_oTache.Identifiant);
                    dsTache1.TACHERow w_Row = w_oPart.Enregistrement;
                    f_Part_Tache(w_Row, _dicSubdivisions[k], w_Lignes[i]);
                    w_Row.QTE_REALISEE = 0;
                    w_Row.DUREE_PASSAGE_REALISEE = 0;
                    w_Row.FLAG_TACHE_COMMENCEE = false;
                    w_Row.FLAG_TACHE_TERMINEE = false;
                    w_Row.ID_TACHE_ORIGINE = w_IdOrigine;
                    w_oPart.Enregistrer();
                    f_Historiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, w_Row);
                    w_Pieces.Add(Tuple.Create(w_oTache.Identifiant, k), w_Row.ID_TACHE);
                    _dicTachesAjoutees.Add(Tuple.Create(w_oTache.Identifiant, k), w_oPart);
                }

                f_Historiser(eTypeActionModification.Modification, eTypeElementModification.Tache, w_oTache.Enregistrement);
                f_Part_Tache(w_oTache.Enregistrement, _dicSubdivisions[1], w_Lignes[i]);
                w_oTache.Enregistrer();
                _dicTachesAjoutees.Add(Tuple.Create(w_oTache.Identifiant, 1), w_oTache);
            }

            if (_eType == eTypeSubdivision.Fractionner)
                f_Lier_Fractions(w_Actives, w_Pieces, w_intNb);
            else
                f_Lier_Gammes(w_Actives, w_Pieces, w_intNb);
            return true;
        }

        // Gamme scindée : chaque subdivision a ses copies des tâches actives, liées comme elles, et aux mêmes voisines.
        private void f_Lier_Gammes(List<long> p_Actives, Dictionary<Tuple<long, int>, long> p_Pieces, int p_intNb)
        {
            List<dsLien0.LIENRow> w_Liens = _oPlanning.dsLien.LIEN.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsLien0.LIENRow>()
                .Where(l => p_Actives.Contains(l.ID_TACHE_SOURCE) || p_Actives.Contains(l.ID_TACHE_DESTINATION)).ToList();
            foreach (dsLien0.LIENRow w_Lien in w_Liens)
            {
                for (int k = 2; k <= p_intNb; k++)
                {
                    long w_Source = p_Actives.Contains(w_Lien.ID_TACHE_SOURCE) ? p_Pieces[Tuple.Create(w_Lien.ID_TACHE_SOURCE, k)] : w_Lien.ID_TACHE_SOURCE;
                    long w_Destination = p_Actives.Contains(w_Lien.ID_TACHE_DESTINATION) ? p_Pieces[Tuple.Create(w_Lien.ID_TACHE_DESTINATION, k)] : w_Lien.ID_TACHE_DESTINATION;
                    f_Ajouter_Lien(_oPlanning, w_Source, w_Destination, w_Lien.TYPE_LIEN, w_Lien.DUREE_LIEN);
                }
            }
        }

        // Fractions : les prédécesseurs de chaque tâche passent à sa dernière part, les parts s'enchaînent jusqu'à la tâche.
        private void f_Lier_Fractions(List<long> p_Actives, Dictionary<Tuple<long, int>, long> p_Pieces, int p_intNb)
        {
            foreach (long w_IdTache in p_Actives)
            {
                long w_Premiere = p_Pieces[Tuple.Create(w_IdTache, p_intNb)];
                foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_IdTache))
                {
                    long w_Source = w_Lien.ID_TACHE_SOURCE;
                    short w_Type = w_Lien.TYPE_LIEN;
                    int w_intDuree = w_Lien.DUREE_LIEN;
                    f_Historiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, w_Lien);
                    w_Lien.Delete();
                    _lstLiensSupprimes.Add(Tuple.Create(w_Source, w_IdTache));
                    f_Ajouter_Lien(_oPlanning, w_Source, w_Premiere, w_Type, w_intDuree);
                }

                for (int k = p_intNb; k >= 2; k--)
                    f_Ajouter_Lien(_oPlanning, p_Pieces[Tuple.Create(w_IdTache, k)], k == 2 ? w_IdTache : p_Pieces[Tuple.Create(w_IdTache, k - 1)], 1, 0);
            }
        }

        // Quantité et durée de passage prévues de la part de la ligne dans la subdivision p_oVue.
        private static void f_Part_Tache(dsTache1.TACHERow p_Row, ctlSubdivision_VueSubdivision p_oVue, int p_NumLigne)
        {
            p_Row.QTE_PREVUE = p_oVue.GetQuantite(p_NumLigne);
            p_Row.DUREE_PASSAGE_PREVUE = p_oVue.GetDuree(p_NumLigne);
        }

        #endregion

        #region Fusion des parts

        /// <summary>Vrai quand les tâches (au moins deux) sont des parts d'une même tâche d'origine, elle comprise.</summary>
        public static bool Controle_Meme_subdivision(List<claAppGestionTache> p_Taches)
        {
            if (p_Taches == null || p_Taches.Count < 2)
                return false;
            long w_IdOrigine = f_Origine(p_Taches[0]);
            return p_Taches.All(t => f_Origine(t) == w_IdOrigine);
        }

        /// <summary>La part qui reste à la fusion : la tâche d'origine, sinon la part de plus petit identifiant.</summary>
        public static claAppGestionTache get_Tache_Subdivision_Minimum(List<claAppGestionTache> p_Taches)
        {
            return p_Taches.OrderBy(t => t.Enregistrement.ID_TACHE_ORIGINE > 0 ? 1 : 0).ThenBy(t => t.Identifiant).First();
        }

        /// <summary>
        /// Refond les parts dans p_Tache : elle reprend leurs quantités et durées (prévues et réalisées)
        /// et leurs liens vers les tâches hors de la fusion ; les autres parts sont supprimées.
        /// </summary>
        public static void Refusionne_Taches(claAppGestionTache p_Tache, List<claAppGestionTache> p_Taches)
        {
            ClaAppPlanning w_oPlanning = p_Tache.Planning;
            List<long> w_Ids = p_Taches.Select(t => t.Identifiant).ToList();
            dsTache1.TACHERow w_Row = p_Tache.Enregistrement;
            f_Historiser(w_oPlanning, eTypeActionModification.Modification, eTypeElementModification.Tache, w_Row);
            foreach (claAppGestionTache w_oPart in p_Taches.Where(t => t.Identifiant != p_Tache.Identifiant))
            {
                dsTache1.TACHERow w_Part = w_oPart.Enregistrement;
                w_Row.QTE_PREVUE += w_Part.QTE_PREVUE;
                w_Row.QTE_REALISEE += w_Part.QTE_REALISEE;
                w_Row.DUREE_PASSAGE_PREVUE += w_Part.DUREE_PASSAGE_PREVUE;
                w_Row.DUREE_PASSAGE_REALISEE += w_Part.DUREE_PASSAGE_REALISEE;
                foreach (dsLien0.LIENRow w_Lien in w_oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_Part.ID_TACHE).Where(l => !w_Ids.Contains(l.ID_TACHE_SOURCE)))
                    f_Ajouter_Lien(w_oPlanning, w_Lien.ID_TACHE_SOURCE, p_Tache.Identifiant, w_Lien.TYPE_LIEN, w_Lien.DUREE_LIEN);
                foreach (dsLien0.LIENRow w_Lien in w_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_Part.ID_TACHE).Where(l => !w_Ids.Contains(l.ID_TACHE_DESTINATION)))
                    f_Ajouter_Lien(w_oPlanning, p_Tache.Identifiant, w_Lien.ID_TACHE_DESTINATION, w_Lien.TYPE_LIEN, w_Lien.DUREE_LIEN);
                long w_IdPart = w_Part.ID_TACHE;
                if (w_oPart.Supprimer() && w_oPart.Enregistrer())
                    w_oPlanning.ColModifTache.Add(new claModifTache(w_IdPart) { Action = eTypeActionModification.Supprimer });
            }

            // Une part gardée seule, sans sa tâche d'origine ni d'autre part, redevient une tâche simple.
            if (w_Row.ID_TACHE_ORIGINE > 0 && !f_Reste_Parts(w_oPlanning, w_Row.ID_TACHE_ORIGINE, p_Tache.Identifiant))
                w_Row.ID_TACHE_ORIGINE = 0;
            p_Tache.Enregistrer();
        }

        // D'autres parts de la même origine restent-elles dans le planning ?
        private static bool f_Reste_Parts(ClaAppPlanning p_oPlanning, long p_IdOrigine, long p_IdGardee)
        {
            return p_oPlanning.dsTache.TACHE.Select("ID_TACHE <> " + p_IdGardee + " AND (ID_TACHE = " + p_IdOrigine + " OR ID_TACHE_ORIGINE = " + p_IdOrigine + ")", string.Empty, DataViewRowState.CurrentRows).Length > 0;
        }

        private static long f_Origine(claAppGestionTache p_Tache)
        {
            return p_Tache.Enregistrement.ID_TACHE_ORIGINE > 0 ? p_Tache.Enregistrement.ID_TACHE_ORIGINE : p_Tache.Identifiant;
        }

        #endregion

        #region Fonctions

        private void f_Historiser(eTypeActionModification p_Action, eTypeElementModification p_Element, DataRow p_Row)
        {
            f_Historiser(_oPlanning, p_Action, p_Element, p_Row);
        }

        private static void f_Historiser(ClaAppPlanning p_oPlanning, eTypeActionModification p_Action, eTypeElementModification p_Element, DataRow p_Row)
        {
            var w_Element = new claAppHistorique();
            w_Element.Initialiser(p_Action, p_Element, p_Row);
            if (!p_oPlanning.Historique.Ajouter_Element(w_Element))
                w_Element.Dispose();
        }

        // Ajoute le lien s'il n'existe pas, noté dans l'historique et pour les écrans.
        private static void f_Ajouter_Lien(ClaAppPlanning p_oPlanning, long p_Source, long p_Destination, short p_Type, int p_intDuree)
        {
            if (p_Source == p_Destination || p_oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCEID_TACHE_DESTINATIONTYPE_LIEN(p_Source, p_Destination, p_Type) != null)
                return;
            dsLien0.LIENRow w_Lien = p_oPlanning.dsLien.LIEN.InitNewRow(p_Source, p_Destination, p_Type);
            w_Lien.DUREE_LIEN = p_intDuree;
            p_oPlanning.dsLien.LIEN.AddLIENRow(w_Lien);
            f_Historiser(p_oPlanning, eTypeActionModification.Ajout, eTypeElementModification.Lien, w_Lien);
            p_oPlanning.ColModifLiens.Add(new claModifLien(p_Source, p_Destination, p_Type, eTypeActionModification.Ajout));
        }

        private List<int> f_Lignes_Actives() => _dicLignes.Where(l => l.Value.LigneActive).Select(l => l.Key).OrderBy(n => n).ToList();

        // La subdivision qui reprend la différence d'une modification : la suivante, ou la précédente pour la dernière.
        private int f_Voisine(int p_NumSubdivision) => p_NumSubdivision < NbSubdivisions ? p_NumSubdivision + 1 : p_NumSubdivision - 1;

        // La part p_Numero prend p_Valeur, sa voisine le reste du total ; faux si une part tomberait sous 1.
        private bool f_Compenser(Dictionary<int, long> p_Parts, int p_Numero, long p_Valeur, long p_Total)
        {
            int w_Voisine = f_Voisine(p_Numero);
            if (w_Voisine < 1 || p_Valeur < 1)
                return false;
            long w_Reste = p_Total - p_Valeur - p_Parts.Where(p => p.Key != p_Numero && p.Key != w_Voisine).Sum(p => p.Value);
            if (w_Reste < 1)
                return false;
            p_Parts[p_Numero] = p_Valeur;
            p_Parts[w_Voisine] = w_Reste;
            return true;
        }

        // Parts égales arrondies, la dernière prenant le reste.
        private void f_Repartir_Pourcentages()
        {
            int w_intNb = NbSubdivisions;
            if (w_intNb == 0)
                return;
            decimal w_decReste = 100m;
            decimal w_decPart = Math.Round(100m / w_intNb);
            for (int k = 1; k <= w_intNb; k++)
            {
                decimal w_decPourcent = k == w_intNb ? w_decReste : w_decPart;
                w_decReste -= w_decPourcent;
                _dicSubdivisions[k].Pourcent = w_decPourcent;
                _dicSubdivisions[k].Pourcent_Precedent = w_decPourcent;
            }
        }

        // Quantité et durée de la ligne réparties selon les pourcentages, la dernière subdivision prenant le reste.
        private void f_Repartir_Ligne(int p_NumLigne)
        {
            claLigneSubdivision w_Ligne = _dicLignes[p_NumLigne];
            long w_lngQuantite = w_Ligne.Quantite, w_lngDuree = w_Ligne.Duree;
            for (int k = 1; k <= NbSubdivisions; k++)
            {
                long w_lngPartQuantite = k == NbSubdivisions ? w_lngQuantite : (long)Math.Round(w_Ligne.Quantite * _dicSubdivisions[k].Pourcent / 100m);
                long w_lngPartDuree = k == NbSubdivisions ? w_lngDuree : (long)Math.Round(w_Ligne.Duree * _dicSubdivisions[k].Pourcent / 100m);
                w_lngQuantite -= w_lngPartQuantite;
                w_lngDuree -= w_lngPartDuree;
                _dicSubdivisions[k].SetQuantite(p_NumLigne, w_lngPartQuantite);
                _dicSubdivisions[k].SetDuree(p_NumLigne, (int)w_lngPartDuree);
            }
        }

        private void f_Activer(int p_NumLigne, bool p_blnActive)
        {
            _dicLignes[p_NumLigne].LigneActive = p_blnActive;
            if (p_blnActive)
                ActiveLigne?.Invoke(this, p_NumLigne);
            else
                DesactiveLigne?.Invoke(this, p_NumLigne);
            foreach (ctlSubdivision_VueSubdivision w_oVue in _dicSubdivisions.Values)
                w_oVue.ActiveLigne(p_NumLigne, p_blnActive);
            if (p_blnActive)
                f_Repartir_Ligne(p_NumLigne);
        }

        // Une ligne ajoutée doit toucher une ligne active par la gamme ; une ligne retirée ne doit pas en laisser de chaque côté.
        private bool f_Contigue(int p_NumLigne, bool p_blnAjout, bool p_blnNotification)
        {
            long w_IdTache = _dicLignes[p_NumLigne].IDTache;
            List<long> w_Actives = _dicLignes.Values.Where(l => l.LigneActive && l.IDTache != w_IdTache).Select(l => l.IDTache).ToList();
            bool w_blnOk = true;
            INoeudReelVisu w_Noeud = _lstGamme.Find(n => n.lngIdentifiant == w_IdTache);
            if (w_Actives.Count > 0 && w_Noeud != null)
            {
                bool w_blnAvant = w_Noeud.Entrant.Any(n => w_Actives.Contains(n.lngIdOrigine));
                bool w_blnApres = w_Noeud.Sortant.Any(n => w_Actives.Contains(n.lngIdOrigine));
                if (p_blnAjout)
                    w_blnOk = _eType != eTypeSubdivision.ProdOmnibus && (w_blnAvant || w_blnApres);
                else
                    w_blnOk = !(w_blnAvant && w_blnApres);
            }

            if (!w_blnOk && p_blnNotification)
                Notification?.Invoke(this, _oBag.Local.GetText(Asy.Id_Res, null, "Les tâches subdivisées doivent se suivre sur la gamme."));
            return w_blnOk;
        }

        // La gamme réelle de la tâche principale, rangée de l'amont vers l'aval, et ses lignes.
        private void f_Charger_Gamme()
        {
            _lstGamme = new List<INoeudReelVisu>();
            _dicLignes.Clear();
            if (_oTache == null || !_oTache.EstCharger)
            {
                _lstGammeTemporaire = new List<INoeudReelVisu>();
                return;
            }

            List<sNoeudReel> w_Reel = _oTache.Recherche_Gamme_Reelle();
            var w_Noeuds = new Dictionary<long, NoeudReelVisu>();
            foreach (sNoeudReel w_sNoeud in w_Reel)
                w_Noeuds.Add(w_sNoeud.lngIdentifiant, f_Noeud(w_sNoeud.lngIdentifiant));
            foreach (sNoeudReel w_sNoeud in w_Reel)
            {
                foreach (sNoeudReel w_Entrant in w_sNoeud.Entrant)
                    w_Noeuds[w_sNoeud.lngIdentifiant].AddEntrant(w_Noeuds[w_Entrant.lngIdentifiant]);
                foreach (sNoeudReel w_Sortant in w_sNoeud.Sortant)
                    w_Noeuds[w_sNoeud.lngIdentifiant].AddSortant(w_Noeuds[w_Sortant.lngIdentifiant]);
            }

            // Ordre de la gamme : une tâche vient après toutes ses précédentes ; à égalité, la plus tôt.
            var w_Restants = w_Noeuds.Values.Cast<INoeudReelVisu>().OrderBy(n => n.DteDateDebut).ThenBy(n => n.lngIdentifiant).ToList();
            while (w_Restants.Count > 0)
            {
                INoeudReelVisu w_Suivant = w_Restants.FirstOrDefault(n => n.Entrant.All(e => _lstGamme.Contains(e))) ?? w_Restants[0];
                _lstGamme.Add(w_Suivant);
                w_Restants.Remove(w_Suivant);
            }

            claAppGestionTache w_oTache = null;
            int w_NumLigne = 0;
            foreach (INoeudReelVisu w_Noeud in _lstGamme)
            {
                if (!claAppGestionTache.Factory(_oPlanning, w_Noeud.lngIdentifiant, ref w_oTache, true))
                    continue;
                _dicLignes.Add(w_NumLigne++, new claLigneSubdivision
                {
                    IDTache = w_oTache.Identifiant,
                    Machine = w_oTache.Ressource?.Libelle ?? string.Empty,
                    Planifier = w_oTache.Est_Planifier,
                    Duree = w_oTache.Duree_Passage_Prevue,
                    Quantite = w_oTache.Quantite_Prevue,
                    QuantiteRealisee = w_oTache.Quantite_Realisee,
                    DureeRealisee = w_oTache.Duree_Passage_Realise,
                    Statut = Statut_Tache(w_oTache)
                });
            }

            _lstGammeTemporaire = f_Cloner(_lstGamme);
        }

        // Noeud de l'aperçu d'une tâche du planning, avec les textes et la couleur du mode d'affichage.
        private NoeudReelVisu f_Noeud(long p_IdTache)
        {
            var w_Noeud = new NoeudReelVisu { lngIdentifiant = p_IdTache, lngIdOrigine = p_IdTache };
            claAppGestionTache w_oTache = null;
            if (!claAppGestionTache.Factory(_oPlanning, p_IdTache, ref w_oTache, true))
                return w_Noeud;
            w_Noeud.Avancement = w_oTache.Etat_Avancement;
            w_Noeud.Commencer = w_oTache.Commencer;
            w_Noeud.Terminer = w_oTache.Terminer;
            w_Noeud.Verrouiller = w_oTache.Verrouiller;
            w_Noeud.Planifier = !w_oTache.A_Planifier;
            w_Noeud.DteDateDebut = w_oTache.Date_Debut_Tache;
            w_Noeud.DteDateFin = w_oTache.Date_Fin_Tache;
            w_Noeud.Duree_Tache = w_oTache.Duree_Tache;
            w_Noeud.Texte_Ligne1 = w_oTache.Ressource?.Libelle ?? string.Empty;
            if (_oModeAffichage != null)
            {
                w_Noeud.TooltipContent.AddRange(_oModeAffichage.GetTextesToolTip(w_oTache));
                w_Noeud.Couleur = _oModeAffichage.GetCouleurTacheNavigation(w_oTache.Identifiant);
                w_Noeud.Texte_Ligne2 = _oModeAffichage.GetTexteTacheNavigation(w_oTache);
            }

            return w_Noeud;
        }

        // Copie de la gamme : chaque noeud cloné, puis ses liens refaits entre les clones (même ordre).
        private static List<INoeudReelVisu> f_Cloner(List<INoeudReelVisu> p_Gamme)
        {
            var w_Clone = p_Gamme.Select(n => n.Clone()).ToList();
            for (int i = 0; i < p_Gamme.Count; i++)
                w_Clone[i].CloneListe(p_Gamme[i], w_Clone);
            return w_Clone;
        }

        // L'aperçu refait depuis la gamme, avec les parts des lignes actives selon le type, puis montré.
        private void f_Actualiser()
        {
            _lstGammeTemporaire = f_Cloner(_lstGamme);
            if (NbSubdivisions >= 2)
            {
                // Toutes les tâches actives sont marquées d'abord : une part se lie aux parts de ses voisines actives.
                foreach (int w_NumLigne in f_Lignes_Actives())
                    f_Marquer(_lstGammeTemporaire.Find(n => n.lngIdentifiant == _dicLignes[w_NumLigne].IDTache), 1);
                foreach (int w_NumLigne in f_Lignes_Actives())
                {
                    if (_eType == eTypeSubdivision.Fractionner)
                        Ajoute_Fraction(_dicLignes[w_NumLigne].IDTache, NbSubdivisions, false);
                    else
                        Ajoute_Subdivision(_dicLignes[w_NumLigne].IDTache, NbSubdivisions, false);
                }
            }

            ActualiseAffichage?.Invoke(this);
        }

        private void f_Marquer(INoeudReelVisu p_Noeud, int p_intNumero)
        {
            p_Noeud.NumSudivision = p_intNumero;
            if (_dicSubdivisions.TryGetValue(p_intNumero, out ctlSubdivision_VueSubdivision w_oVue))
                p_Noeud.Couleur = w_oVue.Couleur;
        }

        // Nouvelle part p_intNumero du noeud, sans liens, ajoutée à l'aperçu.
        private INoeudReelVisu f_Part(INoeudReelVisu p_Noeud, int p_intNumero)
        {
            INoeudReelVisu w_Part = p_Noeud.Clone();
            w_Part.lngIdentifiant = GetIdentitifiant_Subdivision(p_Noeud.lngIdentifiant, p_intNumero);
            f_Marquer(w_Part, p_intNumero);
            _lstGammeTemporaire.Add(w_Part);
            return w_Part;
        }

        private INoeudReelVisu f_Recherche_Part(INoeudReelVisu p_Noeud, int p_intNumero)
        {
            long w_Id = GetIdentitifiant_Subdivision(p_Noeud.lngIdentifiant, p_intNumero);
            return _lstGammeTemporaire.Find(n => n.lngIdentifiant == w_Id && n.NumSudivision == p_intNumero);
        }

        private static void f_Lier(INoeudReelVisu p_Source, INoeudReelVisu p_Destination)
        {
            if (p_Source == null || p_Destination == null)
                return;
            p_Source.AddSortant(p_Destination);
            p_Destination.AddEntrant(p_Source);
        }

        private List<INoeudReelVisu> f_Parts_Au_Dela(long p_IdTache, int p_intNiveau)
        {
            int w_intNiveau = p_intNiveau > 0 ? p_intNiveau : NbSubdivisions;
            return _lstGammeTemporaire.Where(n => n.lngIdOrigine == p_IdTache && n.NumSudivision > w_intNiveau).ToList();
        }

        // Retire une part de l'aperçu ; p_blnRelier relie ses précédentes à ses suivantes.
        private void f_Retirer(INoeudReelVisu p_Part, bool p_blnRelier)
        {
            foreach (INoeudReelVisu w_Entrant in p_Part.Entrant)
            {
                w_Entrant.Sortant.Remove(p_Part);
                if (p_blnRelier)
                    foreach (INoeudReelVisu w_Sortant in p_Part.Sortant)
                        f_Lier(w_Entrant, w_Sortant);
            }

            foreach (INoeudReelVisu w_Sortant in p_Part.Sortant)
                w_Sortant.Entrant.Remove(p_Part);
            _lstGammeTemporaire.Remove(p_Part);
        }

        #endregion
    }
}
