using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace directplanning.vsordo3
{
    /// <summary>
    /// Ordonnancement V3 des tâches du planning sur leurs ressources. Une solution est un ordre de passage
    /// des tâches mobiles qui respecte leurs liens, et une ressource par tâche : chaque tâche commence au
    /// plus tôt après le début de l'ordonnancement, sa date de début au plus tôt saisie, la fin de ses
    /// prédécesseurs (plus le décalage du lien) et la tâche d'avant sur sa ressource, hors des tâches fixes
    /// de la ressource, dans le temps travaillé de son calendrier. Les tâches commencées, terminées ou
    /// verrouillées sont fixes ; les tâches à planifier et celles sans ressource restent hors du calcul.
    /// Quatre critères sur les tâches mobiles, en minutes depuis le début : Cmax (fin de la dernière tâche),
    /// Lmax (plus grand retard sur la date de fin au plus tard saisie), ETi (somme des retards), EUi (nombre
    /// de tâches en retard). Une recherche tabou par ligne de poids, puis un algorithme génétique, donnent
    /// les solutions ; la première est l'ordre actuel du planning (solution initiale).
    /// </summary>
    public class claAppOrdonnancement
    {
        /// <summary>Écart de position le plus grand d'un déplacement du grand voisinage.</summary>
        private const int FENETRE_GRAND_VOISINAGE = 10;
        private const int ID_RES = 1;

        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private cla_interface _param;
        private Random _oHasard;
        private DateTime _dteOrigine;
        private readonly List<claTacheOrdo> _lstTaches = new List<claTacheOrdo>();
        private int[] _Mobiles = new int[0];
        private readonly Dictionary<string, List<int>> _lstFixes = new Dictionary<string, List<int>>();
        private readonly Dictionary<string, string> _lstCalendriers = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _lstCalendriersRessources = new Dictionary<string, string>();
        private readonly List<claSolutionOrdo> _lstSolutions = new List<claSolutionOrdo>();
        private double[] _Echelles = new double[4];

        public claAppOrdonnancement(claBag p_oBag, ref ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Cause du dernier échec d'ordonnancer.</summary>
        public string Last_Error { get; private set; } = string.Empty;

        /// <summary>
        /// Cherche les solutions avec les réglages de p_param, qui reçoit l'avancement et les critères.
        /// p_activerAG repasse à faux quand l'algorithme génétique ne peut pas s'appliquer au planning
        /// (moins de deux ordres différents possibles). Faux, avec Last_Error, quand il n'y a rien à faire.
        /// </summary>
        public bool ordonnancer(ref cla_interface p_param, ref bool p_activerAG)
        {
            _param = p_param;
            _oHasard = new Random(1);
            _lstSolutions.Clear();
            Last_Error = string.Empty;

            f_Charger();
            if (_Mobiles.Length == 0)
            {
                Last_Error = _oBag.Local.GetText(ID_RES, null, "Aucune tâche à ordonnancer.");
                return false;
            }
            if (_param.ts_nbLaunch <= 0)
            {
                Last_Error = _oBag.Local.GetText(ID_RES, null, "Veuillez saisir au moins un jeu de coefficients");
                return false;
            }

            _param.nbSousPb = 1;
            _param.numSousPb = 0;
            _param.nbCombinaison = f_Nombre_Combinaisons();

            claSolutionOrdo w_Initiale = f_Evaluer(f_Ordre_Initial(), _lstTaches.Select(t => t.Ressource).ToArray());
            w_Initiale.Initiale = true;
            _Echelles = w_Initiale.Criteres.Select(c => Math.Max(1.0, Math.Abs(c))).ToArray();
            f_Ajouter_Solution(w_Initiale);

            _param.ts_commencee = true;
            for (int l = 0; l < _param.ts_nbLaunch && !_param.arretDemande && !_param.phaseSuivante; l++)
            {
                _param.ts_numLaunch = l;
                f_Ajouter_Solution(f_Recherche_Tabou(w_Initiale, _param.ts_alphas[l]));
            }
            _param.ts_termine = true;
            _param.phaseSuivante = false;

            if (p_activerAG && !_param.arretDemande)
            {
                if (!f_Algorithme_Genetique())
                {
                    _param.ag_echec = true;
                    p_activerAG = false;
                }
            }

            _param.ordoTermine = true;
            return true;
        }

        /// <summary>
        /// Classe les solutions de la moins coûteuse à la plus coûteuse et rend leurs numéros (p_nbSolutions
        /// au plus). Le coût pondère par p_alphas (ordre Lmax, Cmax, ETi, EUi) chaque critère ramené entre 0
        /// (meilleure valeur des solutions) et 1 (pire) ; un retard négatif compte pour zéro. p_qualite
        /// reçoit les coûts dans l'ordre du classement.
        /// </summary>
        public int[] trierSolutions(ref double[] p_alphas, ref double[] p_qualite, int p_nbSolutions)
        {
            int n = _lstSolutions.Count;
            var w_Valeurs = new double[n][];
            for (int i = 0; i < n; i++)
            {
                double[] c = _lstSolutions[i].Criteres;
                w_Valeurs[i] = new[] { Math.Max(0.0, c[1]), c[0], c[2], c[3] };
            }
            var w_Cout = new double[n];
            for (int k = 0; k < 4; k++)
            {
                if (n == 0)
                    break;
                double w_Min = w_Valeurs.Min(v => v[k]), w_Max = w_Valeurs.Max(v => v[k]);
                if (w_Max > w_Min)
                    for (int i = 0; i < n; i++)
                        w_Cout[i] += p_alphas[k] * (w_Valeurs[i][k] - w_Min) / (w_Max - w_Min);
            }
            int[] w_Ordre = Enumerable.Range(0, n).OrderBy(i => w_Cout[i]).ThenBy(i => i).Take(Math.Max(0, Math.Min(n, p_nbSolutions))).ToArray();
            p_qualite = w_Ordre.Select(i => w_Cout[i]).ToArray();
            return w_Ordre;
        }

        /// <summary>
        /// Reporte la solution p_numSolution sur les tâches du planning (dates, et ressource quand
        /// l'affectation est flexible) ; vrai quand une tâche a changé.
        /// </summary>
        public bool afficherSolution(int p_numSolution)
        {
            claSolutionOrdo w_Solution = _lstSolutions[p_numSolution];
            bool w_blnModif = false;
            foreach (int t in _Mobiles)
            {
                dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(_lstTaches[t].Id);
                if (w_Row == null)
                    continue;
                w_blnModif |= f_Changer(w_Row, "DATE_DEBUT_TACHE", w_Solution.Debut[t]);
                w_blnModif |= f_Changer(w_Row, "DATE_FIN_TACHE", w_Solution.Fin[t]);
                w_blnModif |= f_Changer(w_Row, "COD_RESSOURCE", w_Solution.Affectation[t]);
            }
            return w_blnModif;
        }

        public bool isSolutionInitiale(int p_numSolution)
        {
            return _lstSolutions[p_numSolution].Initiale;
        }

        /// <summary>Date d'un instant compté en minutes depuis le début de l'ordonnancement.</summary>
        public DateTime f_OrdoFlexibleInteger2Date(int p_Minutes)
        {
            return _dteOrigine.AddMinutes(p_Minutes);
        }

        /// <summary>Une durée en minutes, en heures.</summary>
        public double f_OrdoFlexibleIntegerToDouble(int p_Minutes)
        {
            return p_Minutes / 60.0;
        }

        #region Chargement du problème

        private void f_Charger()
        {
            _lstTaches.Clear();
            _lstFixes.Clear();
            _lstCalendriers.Clear();
            _lstCalendriersRessources.Clear();
            DateTime w_dteDebut = _oPlanning.SysRegistre.Date_Debut_Ordonnancement;
            _dteOrigine = w_dteDebut > claGlobalInfo.XGANTT_DATE_NULLE ? w_dteDebut : _oPlanning.SysRegistre.GetDateNow();

            var w_Index = new Dictionary<long, int>();
            foreach (dsTache1.TACHERow w_Row in _oPlanning.dsTache.TACHE.Select("", "ID_TACHE", DataViewRowState.CurrentRows))
            {
                if (w_Row.IsNull("COD_RESSOURCE") || w_Row.COD_RESSOURCE.Length == 0 || f_Booleen(w_Row, "FLAG_TACHE_A_PLANIFIER"))
                    continue;
                if (_oPlanning.dsRessource.RESSOURCE.Rows.Find(w_Row.COD_RESSOURCE) == null)
                    throw new cla_ordoException(-1, _oBag.Local.GetText(ID_RES, null, "La ressource %1 de la tâche #%2 n'existe pas.", w_Row.COD_RESSOURCE, w_Row.ID_TACHE.ToString())) { code_ope = w_Row.ID_TACHE, code_machine = w_Row.COD_RESSOURCE };
                var w_Tache = new claTacheOrdo
                {
                    Id = w_Row.ID_TACHE,
                    Ressource = w_Row.COD_RESSOURCE,
                    CalendrierTache = w_Row.IsNull("SUP_COD_CALENDRIER") || w_Row.SUP_COD_CALENDRIER.Length == 0 ? null : w_Row.SUP_COD_CALENDRIER,
                    Fixe = f_Booleen(w_Row, "FLAG_TACHE_COMMENCEE") || f_Booleen(w_Row, "FLAG_TACHE_TERMINEE") || f_Booleen(w_Row, "FLAG_TACHE_VERROUILLEE"),
                    Debut = f_Date(w_Row, "DATE_DEBUT_TACHE"),
                    Fin = f_Date(w_Row, "DATE_FIN_TACHE"),
                    PlusTot = f_Date(w_Row, "DATE_DEBUT_PLUS_TOT_SAISIE"),
                    PlusTard = f_Date(w_Row, "DATE_FIN_PLUS_TARD_SAISIE"),
                };
                w_Tache.Ressources = f_Ressources_Candidates(w_Tache.Ressource);
                w_Tache.Duree = f_Duree(w_Row, w_Tache);
                w_Index.Add(w_Tache.Id, _lstTaches.Count);
                _lstTaches.Add(w_Tache);
            }

            foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.Select("", "", DataViewRowState.CurrentRows))
            {
                foreach (long w_Id in new[] { w_Lien.ID_TACHE_SOURCE, w_Lien.ID_TACHE_DESTINATION })
                    if (_oPlanning.dsTache.TACHE.FindByID_TACHE(w_Id) == null)
                        throw new cla_ordoException(-2, _oBag.Local.GetText(ID_RES, null, "La tâche #%1 d'un lien n'existe pas.", w_Id.ToString())) { code_ope = w_Id };
                if (!w_Index.TryGetValue(w_Lien.ID_TACHE_SOURCE, out int s) || !w_Index.TryGetValue(w_Lien.ID_TACHE_DESTINATION, out int d) || _lstTaches[d].Fixe)
                    continue;
                _lstTaches[d].Predecesseurs.Add(new KeyValuePair<int, int>(s, w_Lien.IsNull("DUREE_LIEN") ? 0 : w_Lien.DUREE_LIEN));
                if (!_lstTaches[s].Fixe)
                    _lstTaches[s].Successeurs.Add(d);
            }

            var w_Mobiles = new List<int>();
            for (int i = 0; i < _lstTaches.Count; i++)
            {
                claTacheOrdo w_Tache = _lstTaches[i];
                if (!w_Tache.Fixe)
                    w_Mobiles.Add(i);
                else if (w_Tache.Debut.HasValue && w_Tache.Fin.HasValue)
                {
                    if (!_lstFixes.TryGetValue(w_Tache.Ressource, out List<int> w_lst))
                        _lstFixes.Add(w_Tache.Ressource, w_lst = new List<int>());
                    w_lst.Add(i);
                }
            }
            _Mobiles = w_Mobiles.ToArray();
        }

        /// <summary>
        /// Ressources où la tâche peut passer : la sienne, et avec l'affectation flexible les autres
        /// ressources de son groupe.
        /// </summary>
        private string[] f_Ressources_Candidates(string p_strRessource)
        {
            var w_lst = new List<string> { p_strRessource };
            if (_param.activerFlexible)
            {
                DataRow w_Ressource = _oPlanning.dsRessource.RESSOURCE.Rows.Find(p_strRessource);
                string w_strGroupe = Convert.ToString(w_Ressource["COD_GROUPE_RESSOURCE"]);
                if (w_strGroupe.Length > 0)
                    foreach (DataRow w_Autre in _oPlanning.dsRessource.RESSOURCE.Select("", "COD_RESSOURCE", DataViewRowState.CurrentRows))
                        if (Convert.ToString(w_Autre["COD_GROUPE_RESSOURCE"]) == w_strGroupe && !w_lst.Contains((string)w_Autre["COD_RESSOURCE"]))
                            w_lst.Add((string)w_Autre["COD_RESSOURCE"]);
            }
            return w_lst.ToArray();
        }

        /// <summary>Durée de travail planifiée, sinon le temps travaillé entre les dates actuelles de la tâche.</summary>
        private int f_Duree(dsTache1.TACHERow p_Row, claTacheOrdo p_Tache)
        {
            if (!p_Row.IsNull("DUREE_TACHE_PLANIFIEE") && p_Row.DUREE_TACHE_PLANIFIEE > 0)
                return (int)Math.Round(p_Row.DUREE_TACHE_PLANIFIEE);
            if (!p_Tache.Debut.HasValue || !p_Tache.Fin.HasValue || p_Tache.Fin <= p_Tache.Debut)
                return 0;
            string w_strCal = f_Calendrier(p_Tache, p_Tache.Ressource);
            return w_strCal == null ? (int)Math.Round((p_Tache.Fin.Value - p_Tache.Debut.Value).TotalMinutes)
                                    : _oPlanning.Chrono.Calendrier_CalcDuration(p_Tache.Debut.Value, p_Tache.Fin.Value, w_strCal);
        }

        /// <summary>
        /// Calendrier qui compte le travail de la tâche sur la ressource : celui de la tâche, sinon celui de
        /// la ressource ; null (temps continu) quand aucun calendrier existant n'est donné.
        /// </summary>
        private string f_Calendrier(claTacheOrdo p_Tache, string p_strRessource)
        {
            string w_strCode = p_Tache.CalendrierTache;
            if (w_strCode == null && !_lstCalendriersRessources.TryGetValue(p_strRessource, out w_strCode))
            {
                object w_Code = _oPlanning.dsRessource.RESSOURCE.Rows.Find(p_strRessource)?["COD_CALENDRIER"];
                w_strCode = w_Code == null || w_Code is DBNull ? string.Empty : (string)w_Code;
                _lstCalendriersRessources.Add(p_strRessource, w_strCode);
            }
            if (!_lstCalendriers.TryGetValue(w_strCode, out string w_strValide))
            {
                var w_oCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning) { Lecture_Seule = true };
                w_strValide = w_strCode.Length > 0 && w_oCalendrier.Charger(w_strCode) ? w_strCode : null;
                _lstCalendriers.Add(w_strCode, w_strValide);
            }
            return w_strValide;
        }

        /// <summary>
        /// Tâches mobiles dans l'ordre de leurs débuts actuels, chaque tâche après ses prédécesseurs ; un
        /// cycle de liens entre elles rend l'ordonnancement impossible.
        /// </summary>
        private int[] f_Ordre_Initial()
        {
            var w_Restants = _Mobiles.OrderBy(t => _lstTaches[t].Debut ?? DateTime.MaxValue).ThenBy(t => _lstTaches[t].Id).ToList();
            var w_Places = new HashSet<int>();
            var w_Ordre = new List<int>();
            while (w_Restants.Count > 0)
            {
                int w_Pret = w_Restants.FindIndex(t => _lstTaches[t].Predecesseurs.All(p => _lstTaches[p.Key].Fixe || w_Places.Contains(p.Key)));
                if (w_Pret < 0)
                    throw new cla_ordoException(-8, _oBag.Local.GetText(ID_RES, null, "Les liens des tâches #%1 forment un cycle.", string.Join(", #", w_Restants.Select(t => _lstTaches[t].Id))));
                w_Ordre.Add(w_Restants[w_Pret]);
                w_Places.Add(w_Restants[w_Pret]);
                w_Restants.RemoveAt(w_Pret);
            }
            return w_Ordre.ToArray();
        }

        /// <summary>Nombre d'ordres possibles des tâches mobiles sur leurs ressources (produit des factorielles).</summary>
        private double f_Nombre_Combinaisons()
        {
            double w_Total = 1;
            foreach (var w_Groupe in _Mobiles.GroupBy(t => _lstTaches[t].Ressource))
                for (int k = 2; k <= w_Groupe.Count(); k++)
                    w_Total *= k;
            return w_Total;
        }

        #endregion

        #region Évaluation

        /// <summary>Place les tâches dans l'ordre p_Ordre sur les ressources p_Affectation et mesure les critères.</summary>
        private claSolutionOrdo f_Evaluer(int[] p_Ordre, string[] p_Affectation)
        {
            _param.nbSolEvaluees++;
            int n = _lstTaches.Count;
            var w_Sol = new claSolutionOrdo { Ordre = p_Ordre, Affectation = p_Affectation, Debut = new DateTime[n], Fin = new DateTime[n] };
            foreach (List<int> w_lst in _lstFixes.Values)
                foreach (int k in w_lst)
                {
                    w_Sol.Debut[k] = _lstTaches[k].Debut.Value;
                    w_Sol.Fin[k] = _lstTaches[k].Fin.Value;
                }

            var w_Libre = new Dictionary<string, DateTime>();
            foreach (int t in p_Ordre)
            {
                claTacheOrdo w_Tache = _lstTaches[t];
                string w_strRessource = p_Affectation[t];
                string w_strCal = f_Calendrier(w_Tache, w_strRessource);
                DateTime w_dtePret = _dteOrigine;
                if (w_Tache.PlusTot > w_dtePret)
                    w_dtePret = w_Tache.PlusTot.Value;
                foreach (KeyValuePair<int, int> p in w_Tache.Predecesseurs)
                {
                    claTacheOrdo w_Pred = _lstTaches[p.Key];
                    if (w_Pred.Fixe && !w_Pred.Fin.HasValue)
                        continue;
                    DateTime w_dte = (w_Pred.Fixe ? w_Pred.Fin.Value : w_Sol.Fin[p.Key]).AddMinutes(p.Value);
                    if (w_dte > w_dtePret)
                        w_dtePret = w_dte;
                }
                if (w_Libre.TryGetValue(w_strRessource, out DateTime w_dteLibre) && w_dteLibre > w_dtePret)
                    w_dtePret = w_dteLibre;

                DateTime w_dteDebut = f_Debut_Travail(w_dtePret, w_strCal);
                DateTime w_dteFin = f_Ajouter(w_dteDebut, w_Tache.Duree, w_strCal);
                if (_lstFixes.TryGetValue(w_strRessource, out List<int> w_lstFixes))
                {
                    bool w_blnChevauche = true;
                    while (w_blnChevauche)
                    {
                        w_blnChevauche = false;
                        foreach (int k in w_lstFixes)
                        {
                            if (w_Sol.Debut[k] < w_dteFin && w_dteDebut < w_Sol.Fin[k] || w_Sol.Debut[k] <= w_dteDebut && w_dteDebut < w_Sol.Fin[k])
                            {
                                w_dteDebut = f_Debut_Travail(w_Sol.Fin[k], w_strCal);
                                w_dteFin = f_Ajouter(w_dteDebut, w_Tache.Duree, w_strCal);
                                w_blnChevauche = true;
                            }
                        }
                    }
                }
                w_Sol.Debut[t] = w_dteDebut;
                w_Sol.Fin[t] = w_dteFin;
                w_Libre[w_strRessource] = w_dteFin;
            }

            double w_Cmax = double.MinValue, w_Lmax = double.MinValue, w_ETi = 0, w_EUi = 0;
            foreach (int t in _Mobiles)
            {
                double w_Fin = Math.Round((w_Sol.Fin[t] - _dteOrigine).TotalMinutes);
                w_Cmax = Math.Max(w_Cmax, w_Fin);
                if (_lstTaches[t].PlusTard.HasValue)
                {
                    double w_Retard = w_Fin - Math.Round((_lstTaches[t].PlusTard.Value - _dteOrigine).TotalMinutes);
                    w_Lmax = Math.Max(w_Lmax, w_Retard);
                    if (w_Retard > 0)
                    {
                        w_ETi += w_Retard;
                        w_EUi++;
                    }
                }
            }
            w_Sol.Criteres = new[] { w_Cmax, w_Lmax == double.MinValue ? 0 : w_Lmax, w_ETi, w_EUi };
            return w_Sol;
        }

        private DateTime f_Debut_Travail(DateTime p_dte, string p_strCal)
        {
            return p_strCal == null ? p_dte : _oPlanning.Chrono.Calendrier_GetStartOfNextWorktime(p_dte, p_strCal);
        }

        private DateTime f_Ajouter(DateTime p_dte, int p_intDuree, string p_strCal)
        {
            return p_strCal == null ? p_dte.AddMinutes(p_intDuree) : _oPlanning.Chrono.Calendrier_AddDuration(p_dte, p_intDuree, p_strCal);
        }

        /// <summary>Coût d'une solution : les critères actifs, ramenés à ceux de la solution initiale, pondérés par p_alphas (ordre Cmax, Lmax, ETi, EUi).</summary>
        private double f_Cout(claSolutionOrdo p_Sol, double[] p_alphas)
        {
            double w_Cout = 0;
            for (int k = 0; k < 4; k++)
                if (_param.critereActif == null || k >= _param.critereActif.Length || _param.critereActif[k])
                    w_Cout += p_alphas[k] * p_Sol.Criteres[k] / _Echelles[k];
            return w_Cout;
        }

        private void f_Ajouter_Solution(claSolutionOrdo p_Sol)
        {
            string w_strCle = p_Sol.Cle;
            if (_lstSolutions.Any(s => s.Cle == w_strCle))
                return;
            _lstSolutions.Add(p_Sol);
            _param.AjouterSolution(p_Sol.Criteres[0], p_Sol.Criteres[1], p_Sol.Criteres[2], p_Sol.Criteres[3]);
        }

        #endregion

        #region Recherche tabou

        /// <summary>
        /// Recherche tabou depuis p_Depart : à chaque itération, le meilleur voisin dont la tâche déplacée
        /// n'est pas tabou (ou qui bat la meilleure solution) devient la solution courante, et sa tâche est
        /// tabou pour la taille de la liste. Voisins : deux tâches voisines échangées, avec le grand voisinage
        /// une tâche déplacée jusqu'à FENETRE_GRAND_VOISINAGE places, et avec l'affectation flexible une tâche
        /// passée sur une autre ressource de son groupe. Rend la meilleure solution vue.
        /// </summary>
        private claSolutionOrdo f_Recherche_Tabou(claSolutionOrdo p_Depart, double[] p_alphas)
        {
            int w_Taille = _param.ts_tailleListe > 0 ? _param.ts_tailleListe : (int)Math.Ceiling(Math.Sqrt(_Mobiles.Length)) + 1;
            var w_TabouJusqua = new int[_lstTaches.Count];
            claSolutionOrdo w_Courante = p_Depart, w_Meilleure = p_Depart;
            double w_CoutMeilleur = f_Cout(w_Meilleure, p_alphas);
            int w_SansAmel = 0;
            bool w_blnReprise = false;
            _param.ts_nbIterCourant = 0;
            _param.ts_nbIterSansAmelCourant = 0;

            for (int w_Iter = 1; w_Iter <= _param.ts_nbIterMax && w_SansAmel < _param.ts_nbIterSansAmelMax && !_param.arretDemande && !_param.phaseSuivante; w_Iter++)
            {
                _param.ts_nbIterCourant = w_Iter;
                bool w_blnGrand = _param.ts_grandVoisinage && w_SansAmel >= _param.ts_gdVoisinageCondition;
                claSolutionOrdo w_Choisie = null;
                double w_CoutChoisi = double.MaxValue;
                int w_TacheChoisie = -1;
                foreach (KeyValuePair<int, claSolutionOrdo> w_Voisin in f_Voisins(w_Courante, w_blnGrand))
                {
                    double w_Cout = f_Cout(w_Voisin.Value, p_alphas);
                    bool w_blnTabou = w_TabouJusqua[w_Voisin.Key] >= w_Iter && w_Cout >= w_CoutMeilleur;
                    if (!w_blnTabou && w_Cout < w_CoutChoisi)
                    {
                        w_Choisie = w_Voisin.Value;
                        w_CoutChoisi = w_Cout;
                        w_TacheChoisie = w_Voisin.Key;
                    }
                }
                if (w_Choisie == null)
                    break;

                w_Courante = w_Choisie;
                w_TabouJusqua[w_TacheChoisie] = w_Iter + w_Taille;
                if (w_CoutChoisi < w_CoutMeilleur - 1e-9)
                {
                    w_Meilleure = w_Choisie;
                    w_CoutMeilleur = w_CoutChoisi;
                    w_SansAmel = 0;
                    w_blnReprise = false;
                }
                else
                {
                    w_SansAmel++;
                    if (_param.ts_modeReprise && !w_blnReprise && w_SansAmel >= _param.ts_nbIterSansAmelMax / 2)
                    {
                        w_Courante = w_Meilleure;
                        w_blnReprise = true;
                    }
                }
                _param.ts_nbIterSansAmelCourant = w_SansAmel;
            }
            return w_Meilleure;
        }

        /// <summary>Voisins de p_Sol, chacun avec la tâche déplacée ou réaffectée.</summary>
        private IEnumerable<KeyValuePair<int, claSolutionOrdo>> f_Voisins(claSolutionOrdo p_Sol, bool p_blnGrand)
        {
            int[] w_Ordre = p_Sol.Ordre;
            int w_Fenetre = p_blnGrand ? FENETRE_GRAND_VOISINAGE : 1;
            for (int i = 0; i < w_Ordre.Length; i++)
            {
                for (int j = Math.Max(0, i - w_Fenetre); j <= Math.Min(w_Ordre.Length - 1, i + w_Fenetre); j++)
                {
                    // Un échange de voisins n'est compté qu'une fois, vers la droite.
                    if (j == i || !p_blnGrand && j < i || !f_Deplacement_Possible(w_Ordre, i, j))
                        continue;
                    yield return new KeyValuePair<int, claSolutionOrdo>(w_Ordre[i], f_Evaluer(f_Deplacer(w_Ordre, i, j), p_Sol.Affectation));
                }
            }
            foreach (int t in _Mobiles)
            {
                foreach (string w_strRessource in _lstTaches[t].Ressources)
                {
                    if (w_strRessource == p_Sol.Affectation[t])
                        continue;
                    var w_Affectation = (string[])p_Sol.Affectation.Clone();
                    w_Affectation[t] = w_strRessource;
                    yield return new KeyValuePair<int, claSolutionOrdo>(t, f_Evaluer(p_Sol.Ordre, w_Affectation));
                }
            }
        }

        /// <summary>
        /// Vrai quand la tâche à la place i peut aller à la place j sans passer avant un de ses prédécesseurs
        /// ni après un de ses successeurs.
        /// </summary>
        private bool f_Deplacement_Possible(int[] p_Ordre, int i, int j)
        {
            claTacheOrdo w_Tache = _lstTaches[p_Ordre[i]];
            for (int k = Math.Min(i, j); k <= Math.Max(i, j); k++)
            {
                if (k == i)
                    continue;
                if (j < i && w_Tache.Predecesseurs.Any(p => p.Key == p_Ordre[k]))
                    return false;
                if (j > i && w_Tache.Successeurs.Contains(p_Ordre[k]))
                    return false;
            }
            return true;
        }

        private static int[] f_Deplacer(int[] p_Ordre, int i, int j)
        {
            var w_lst = p_Ordre.ToList();
            int t = w_lst[i];
            w_lst.RemoveAt(i);
            w_lst.Insert(j, t);
            return w_lst.ToArray();
        }

        #endregion

        #region Algorithme génétique

        /// <summary>
        /// Diversification : une population de ag_N solutions (celles trouvées, complétées par des mutations)
        /// évolue par tournois, croisements qui gardent l'ordre des liens (début d'un parent, reste dans l'ordre
        /// de l'autre) et mutations (ag_probaMutation %) ; un enfant nouveau remplace le plus mauvais qu'il
        /// bat. Le coût pondère les critères par la moyenne des lignes de poids. Les solutions qu'aucune autre
        /// de la population ne domine rejoignent les solutions. Faux quand la population ne peut pas réunir
        /// deux ordres différents.
        /// </summary>
        private bool f_Algorithme_Genetique()
        {
            if (_Mobiles.Length < 2 || _param.ag_N < 2)
                return false;
            double[] w_alphas = Enumerable.Range(0, 4).Select(k => _param.ts_alphas.Average(a => a[k])).ToArray();
            var w_Population = new List<claSolutionOrdo>(_lstSolutions);
            var w_Cles = new HashSet<string>(w_Population.Select(s => s.Cle));
            for (int w_Essai = 0; w_Population.Count < _param.ag_N && w_Essai < _param.ag_N * 20; w_Essai++)
            {
                claSolutionOrdo w_Mutant = f_Muter(w_Population[_oHasard.Next(w_Population.Count)]);
                if (w_Cles.Add(w_Mutant.Cle))
                    w_Population.Add(w_Mutant);
            }
            if (w_Population.Count < 2)
                return false;

            _param.ag_commence = true;
            double w_CoutMeilleur = w_Population.Min(s => f_Cout(s, w_alphas));
            int w_SansAmel = 0;
            for (int w_Gen = 1; w_Gen <= _param.ag_nbGenMax && w_SansAmel < _param.ag_nbGenSansAmelMax && !_param.arretDemande && !_param.phaseSuivante; w_Gen++)
            {
                _param.ag_numGeneration = w_Gen;
                for (int k = 0; k < w_Population.Count; k++)
                {
                    claSolutionOrdo w_Enfant = f_Croiser(f_Tournoi(w_Population, w_alphas), f_Tournoi(w_Population, w_alphas));
                    if (_oHasard.Next(100) < _param.ag_probaMutation)
                        w_Enfant = f_Muter(w_Enfant);
                    if (w_Cles.Contains(w_Enfant.Cle))
                        continue;
                    int w_Pire = Enumerable.Range(0, w_Population.Count).OrderByDescending(i => f_Cout(w_Population[i], w_alphas)).First();
                    if (f_Cout(w_Enfant, w_alphas) < f_Cout(w_Population[w_Pire], w_alphas))
                    {
                        w_Cles.Remove(w_Population[w_Pire].Cle);
                        w_Population[w_Pire] = w_Enfant;
                        w_Cles.Add(w_Enfant.Cle);
                    }
                }
                double w_Cout = w_Population.Min(s => f_Cout(s, w_alphas));
                if (w_Cout < w_CoutMeilleur - 1e-9)
                {
                    w_CoutMeilleur = w_Cout;
                    w_SansAmel = 0;
                }
                else
                    w_SansAmel++;
                _param.ag_nbGenSansAmel = w_SansAmel;
            }
            _param.ag_termine = true;
            _param.phaseSuivante = false;

            foreach (claSolutionOrdo w_Sol in w_Population)
                if (!w_Population.Any(a => f_Domine(a, w_Sol)))
                    f_Ajouter_Solution(w_Sol);
            return true;
        }

        private claSolutionOrdo f_Tournoi(List<claSolutionOrdo> p_Population, double[] p_alphas)
        {
            claSolutionOrdo a = p_Population[_oHasard.Next(p_Population.Count)], b = p_Population[_oHasard.Next(p_Population.Count)];
            return f_Cout(a, p_alphas) <= f_Cout(b, p_alphas) ? a : b;
        }

        private claSolutionOrdo f_Croiser(claSolutionOrdo p_Pere, claSolutionOrdo p_Mere)
        {
            int w_Coupe = _oHasard.Next(p_Pere.Ordre.Length + 1);
            var w_Debut = new HashSet<int>(p_Pere.Ordre.Take(w_Coupe));
            int[] w_Ordre = p_Pere.Ordre.Take(w_Coupe).Concat(p_Mere.Ordre.Where(t => !w_Debut.Contains(t))).ToArray();
            string[] w_Affectation = _lstTaches.Select((t, i) => w_Debut.Contains(i) ? p_Pere.Affectation[i] : p_Mere.Affectation[i]).ToArray();
            return f_Evaluer(w_Ordre, w_Affectation);
        }

        /// <summary>Une tâche prise au hasard déplacée à une place permise prise au hasard.</summary>
        private claSolutionOrdo f_Muter(claSolutionOrdo p_Sol)
        {
            int i = _oHasard.Next(p_Sol.Ordre.Length);
            int[] w_Places = Enumerable.Range(0, p_Sol.Ordre.Length).Where(j => j != i && f_Deplacement_Possible(p_Sol.Ordre, i, j)).ToArray();
            int[] w_Ordre = w_Places.Length == 0 ? p_Sol.Ordre : f_Deplacer(p_Sol.Ordre, i, w_Places[_oHasard.Next(w_Places.Length)]);
            return f_Evaluer(w_Ordre, p_Sol.Affectation);
        }

        /// <summary>Vrai quand a n'est pire que b sur aucun critère actif et meilleure sur un.</summary>
        private bool f_Domine(claSolutionOrdo a, claSolutionOrdo b)
        {
            bool w_blnMieux = false;
            for (int k = 0; k < 4; k++)
            {
                if (_param.critereActif != null && k < _param.critereActif.Length && !_param.critereActif[k])
                    continue;
                if (a.Criteres[k] > b.Criteres[k])
                    return false;
                if (a.Criteres[k] < b.Criteres[k])
                    w_blnMieux = true;
            }
            return w_blnMieux;
        }

        #endregion

        #region Outils

        private static bool f_Booleen(DataRow p_Row, string p_strColonne)
        {
            return !p_Row.IsNull(p_strColonne) && (bool)p_Row[p_strColonne];
        }

        private static DateTime? f_Date(DataRow p_Row, string p_strColonne)
        {
            return p_Row.IsNull(p_strColonne) ? (DateTime?)null : (DateTime)p_Row[p_strColonne];
        }

        private static bool f_Changer(DataRow p_Row, string p_strColonne, object p_Valeur)
        {
            if (!p_Row.IsNull(p_strColonne) && p_Row[p_strColonne].Equals(p_Valeur))
                return false;
            p_Row[p_strColonne] = p_Valeur;
            return true;
        }

        #endregion

        private sealed class claTacheOrdo
        {
            public long Id;
            public string Ressource;
            public string[] Ressources;
            public string CalendrierTache;
            public int Duree;
            public bool Fixe;
            public DateTime? Debut, Fin, PlusTot, PlusTard;
            /// <summary>Tâches dont la fin (plus le décalage du lien, en minutes) précède le début de celle-ci.</summary>
            public readonly List<KeyValuePair<int, int>> Predecesseurs = new List<KeyValuePair<int, int>>();
            /// <summary>Tâches mobiles qui attendent celle-ci.</summary>
            public readonly List<int> Successeurs = new List<int>();
        }

        private sealed class claSolutionOrdo
        {
            public int[] Ordre;
            public string[] Affectation;
            public DateTime[] Debut, Fin;
            /// <summary>Cmax, Lmax, ETi, EUi.</summary>
            public double[] Criteres;
            public bool Initiale;
            private string _strCle;
            /// <summary>Les dates et ressources des tâches : deux ordres qui placent les tâches pareil font une seule solution.</summary>
            public string Cle => _strCle ?? (_strCle = string.Join(",", Debut.Select(d => d.Ticks)) + "|" + string.Join(",", Affectation));
        }
    }
}
