using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Le calcul des besoins d'une vue des statistiques : sur [début, fin) découpé en créneaux de
    /// l'intervalle choisi, ce que les tâches planifiées demandent de chaque besoin, machine par
    /// machine, contre ce que ses ressources secondaires offrent (claAppCalculBesoinsDisponibilites).
    /// Les besoins qui partagent une ressource avec un besoin choisi sont calculés avec lui.
    /// </summary>
    public class claAppGestionStatistique
    {
        protected claBag _oBag;
        protected ClaAppPlanning _oPlanning;
        protected DateTime _dteDateDebut;
        protected DateTime _dteDateFin;
        protected eTypeInterval _eInterval;
        protected List<claAppGestionBesoin> _lstBesoinsSelection;

        /// <summary>Les créneaux du calcul : par jour, le début de chacun en minutes depuis minuit.</summary>
        protected Dictionary<DateTime, List<int>> _colDateCreneau;

        protected claAppCalculBesoinsDisponibilites _oClaCalcul;

        /// <summary>Les besoins calculés (les choisis et ceux qui partagent leurs ressources) ; null avant le calcul.</summary>
        public List<claBesoins> ListeBesoinsCalcules { get; protected set; }

        /// <summary>
        /// Garde la période, l'intervalle et les besoins choisis ; faux, sans rien changer, pour une
        /// période vide, sans besoin, ou par semaine (l'intervalle des disponibilités, pas du calcul).
        /// </summary>
        public virtual bool Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning, DateTime p_dteDateDeb, DateTime p_dteDateFin, eTypeInterval p_eInterval, List<claAppGestionBesoin> p_lstSelectionBesoins)
        {
            if (p_oPlanning == null || p_dteDateFin <= p_dteDateDeb || p_lstSelectionBesoins == null || p_lstSelectionBesoins.Count == 0 || p_eInterval == eTypeInterval.SEMAINE)
                return false;
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _dteDateDebut = p_dteDateDeb;
            _dteDateFin = p_dteDateFin;
            _eInterval = p_eInterval;
            _lstBesoinsSelection = p_lstSelectionBesoins;
            _colDateCreneau = null;
            _oClaCalcul = null;
            ListeBesoinsCalcules = null;
            return true;
        }

        /// <summary>Calcule les besoins et disponibilités de chaque créneau de la période.</summary>
        protected void LancerCalcul()
        {
            _oBag.Progression.Start();
            _oBag.Progression.ModifierProgression1(0, _oBag.Local.GetText(1, null, "Calcul des besoins"));

            int w_intPas = _eInterval == eTypeInterval.Interval60 ? 60 : 720;
            _colDateCreneau = new Dictionary<DateTime, List<int>>();
            var w_lstCreneaux = new List<Tuple<DateTime, int>>();
            for (DateTime w_dteJour = _dteDateDebut.Date; w_dteJour < _dteDateFin; w_dteJour = w_dteJour.AddDays(1))
            {
                _colDateCreneau.Add(w_dteJour, new List<int>());
                for (int w_intCreneau = 0; w_intCreneau < 1440; w_intCreneau += w_intPas)
                {
                    _colDateCreneau[w_dteJour].Add(w_intCreneau);
                    w_lstCreneaux.Add(Tuple.Create(w_dteJour, w_intCreneau));
                }
            }

            List<claAppGestionBesoin> w_lstBesoins = f_Besoins_Lies();
            _oClaCalcul = new claAppCalculBesoinsDisponibilites();
            ListeBesoinsCalcules = new List<claBesoins>();
            var w_colRessources = new Dictionary<int, claAppGestionRessourceSecondaire>();
            foreach (claAppGestionBesoin w_Besoin in w_lstBesoins.OrderBy(b => b.Ordre))
            {
                var w_oBesoin = new claBesoins { IdBesoin = w_Besoin.Identifiant, Libelle = w_Besoin.Libelle, Ordre = w_Besoin.Ordre };
                ListeBesoinsCalcules.Add(w_oBesoin);
                _oClaCalcul.AjouterBesoin(w_oBesoin);
                foreach (claAppGestionBesoinRessourceSecondaire w_Couple in w_Besoin.Liste_Ressources_Associees())
                {
                    claAppGestionRessourceSecondaire w_Ressource = w_Couple.RessourceSecondaire;
                    w_colRessources[w_Ressource.Identifiant] = w_Ressource;
                    _oClaCalcul.AjouterRessourceBesoin(w_Besoin.Identifiant, w_Ressource.Identifiant, w_Ressource.Libelle, w_Ressource.Ordre, w_Couple.Ordre);
                }
            }

            // Ce que chaque machine demande d'un besoin dans un créneau : la plus grande quantité de
            // ses tâches planifiées qui y passent (une machine fait ses tâches l'une après l'autre).
            var w_colBesoinsMachines = new Dictionary<Tuple<int, string, Tuple<DateTime, int>>, double>();
            foreach (dsTache1.TACHE_BESOINRow w_BesoinTache in _oPlanning.dsTache.TACHE_BESOIN.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
            {
                if (!_oClaCalcul.CollectionCalculs.ContainsKey(w_BesoinTache.ID_BESOIN) || w_BesoinTache.QTE_BESOIN <= 0)
                    continue;
                dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE(w_BesoinTache.ID_TACHE);
                if (w_Tache == null || w_Tache.FLAG_TACHE_A_PLANIFIER || w_Tache.DATE_FIN_TACHE <= _dteDateDebut || w_Tache.DATE_DEBUT_TACHE >= _dteDateFin)
                    continue;
                foreach (Tuple<DateTime, int> w_Creneau in w_lstCreneaux)
                {
                    DateTime w_dteDebut = w_Creneau.Item1.AddMinutes(w_Creneau.Item2);
                    if (w_Tache.DATE_DEBUT_TACHE >= w_dteDebut.AddMinutes(w_intPas) || w_Tache.DATE_FIN_TACHE <= w_dteDebut)
                        continue;
                    var w_Cle = Tuple.Create(w_BesoinTache.ID_BESOIN, w_Tache.COD_RESSOURCE, w_Creneau);
                    w_colBesoinsMachines.TryGetValue(w_Cle, out double w_dblQuantite);
                    w_colBesoinsMachines[w_Cle] = Math.Max(w_dblQuantite, w_BesoinTache.QTE_BESOIN);
                }
            }
            foreach (KeyValuePair<Tuple<int, string, Tuple<DateTime, int>>, double> w_BesoinMachine in w_colBesoinsMachines)
            {
                dsRessource0.RESSOURCERow w_Machine = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_BesoinMachine.Key.Item2);
                _oClaCalcul.AjouterBesoinMachine(w_BesoinMachine.Key.Item1, w_BesoinMachine.Key.Item2, w_Machine == null ? w_BesoinMachine.Key.Item2 : w_Machine.LIB_RESSOURCE, w_BesoinMachine.Key.Item3, w_BesoinMachine.Value);
            }

            foreach (claAppGestionRessourceSecondaire w_Ressource in w_colRessources.Values)
            {
                foreach (Tuple<DateTime, int> w_Creneau in w_lstCreneaux)
                {
                    DateTime w_dteDebut = w_Creneau.Item1.AddMinutes(w_Creneau.Item2);
                    _oClaCalcul.AjouterDisponibilite(w_Ressource.Identifiant, w_Creneau, w_Ressource.Quantite_Disponible(w_dteDebut, w_dteDebut.AddMinutes(w_intPas)));
                }
            }

            _oClaCalcul.Calculer(w_lstCreneaux);
            _oBag.Progression.ModifierProgression1(100, _oBag.Local.GetText(1, null, "Calcul des besoins"));
        }

        /// <summary>Les besoins choisis et, de proche en proche, ceux qui partagent une de leurs ressources.</summary>
        private List<claAppGestionBesoin> f_Besoins_Lies()
        {
            DataTable w_Couples = _oPlanning.dsRessourceSecondaire.Besoin_Ressource_Secondaire;
            var w_Identifiants = new HashSet<int>(_lstBesoinsSelection.Select(b => b.Identifiant));
            var w_aVoir = new Queue<int>(w_Identifiants);
            while (w_aVoir.Count > 0)
            {
                int w_IdBesoin = w_aVoir.Dequeue();
                foreach (DataRow w_Couple in w_Couples.Select("ID_BESOIN = " + w_IdBesoin, string.Empty, DataViewRowState.CurrentRows))
                    foreach (DataRow w_Autre in w_Couples.Select("ID_RS = " + w_Couple["ID_RS"], string.Empty, DataViewRowState.CurrentRows))
                        if (w_Identifiants.Add((int)w_Autre["ID_BESOIN"]))
                            w_aVoir.Enqueue((int)w_Autre["ID_BESOIN"]);
            }
            return claAppGestionBesoin.getListeBesoins(_oBag, _oPlanning).Where(b => w_Identifiants.Contains(b.Identifiant)).ToList();
        }
    }
}
