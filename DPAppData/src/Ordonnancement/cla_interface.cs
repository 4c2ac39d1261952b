using System;

namespace directplanning.vsordo3
{
    /// <summary>
    /// Paramètres et avancement d'un ordonnancement V3, partagés entre l'écran qui le lance, la fenêtre de
    /// progression (qui les lit sur un autre fil) et claAppOrdonnancement. ts_* règlent la recherche tabou,
    /// ag_* l'algorithme génétique ; Cmax, Lmax, ETi, EUi gardent les critères des nbSolutions solutions
    /// trouvées (en minutes depuis le début de l'ordonnancement ; EUi en nombre de tâches).
    /// </summary>
    public class cla_interface
    {
        // Réglages de la recherche tabou
        public int ts_nbLaunch;
        public int ts_nbCriteres;
        public int ts_nbIterMax;
        public int ts_nbIterSansAmelMax;
        /// <summary>Taille de la liste tabou ; -1 la fait choisir d'après le nombre de tâches.</summary>
        public int ts_tailleListe;
        public bool ts_grandVoisinage;
        /// <summary>Nombre d'itérations sans amélioration à partir duquel le grand voisinage s'applique.</summary>
        public int ts_gdVoisinageCondition;
        /// <summary>Repartir de la meilleure solution à mi-chemin de la limite sans amélioration.</summary>
        public bool ts_modeReprise;
        /// <summary>Poids des critères par lancement, dans l'ordre Cmax, Lmax, ETi, EUi.</summary>
        public double[][] ts_alphas;
        public bool[] critereActif;
        public bool activerFlexible;
        public bool activerAg;

        // Réglages de l'algorithme génétique
        public int ag_N;
        public int ag_nbGenMax;
        public int ag_nbGenSansAmelMax;
        /// <summary>Probabilité de mutation d'un enfant, en pour cent.</summary>
        public int ag_probaMutation;

        // Avancement
        public volatile bool ts_commencee;
        public volatile bool ts_termine;
        public volatile int ts_numLaunch;
        public volatile int ts_nbIterCourant;
        public volatile int ts_nbIterSansAmelCourant;
        public volatile bool ag_commence;
        public volatile bool ag_termine;
        public volatile bool ag_echec;
        public volatile int ag_numGeneration;
        public volatile int ag_nbGenSansAmel;
        public volatile int nbSousPb;
        public volatile int numSousPb;
        public double nbCombinaison;
        public long nbSolEvaluees;
        public volatile bool miseAjourGraphique;
        public volatile bool ordoTermine;
        public volatile bool arretDemande;
        public volatile bool phaseSuivante;

        // Résultats
        public volatile int nbSolutions;
        public double[] Cmax = new double[0];
        public double[] Lmax = new double[0];
        public double[] ETi = new double[0];
        public double[] EUi = new double[0];

        /// <summary>Remet l'avancement et les résultats à zéro avant un lancement.</summary>
        public void init()
        {
            ts_commencee = false;
            ts_termine = false;
            ts_numLaunch = 0;
            ts_nbIterCourant = 0;
            ts_nbIterSansAmelCourant = 0;
            ag_commence = false;
            ag_termine = false;
            ag_echec = false;
            ag_numGeneration = 0;
            ag_nbGenSansAmel = 0;
            nbSousPb = 1;
            numSousPb = 0;
            nbCombinaison = 0;
            nbSolEvaluees = 0;
            miseAjourGraphique = false;
            ordoTermine = false;
            arretDemande = false;
            phaseSuivante = false;
            nbSolutions = 0;
            Cmax = new double[0];
            Lmax = new double[0];
            ETi = new double[0];
            EUi = new double[0];
        }

        /// <summary>Taille les tableaux de poids et de critères actifs sur ts_nbLaunch et ts_nbCriteres.</summary>
        public void allocation()
        {
            ts_alphas = new double[ts_nbLaunch][];
            for (int i = 0; i < ts_nbLaunch; i++)
                ts_alphas[i] = new double[ts_nbCriteres];
            critereActif = new bool[ts_nbCriteres];
        }

        /// <summary>
        /// Ajoute les critères d'une solution. Les tableaux sont agrandis avant que nbSolutions ne compte
        /// la nouvelle, ainsi la fenêtre de progression ne lit jamais au-delà.
        /// </summary>
        internal void AjouterSolution(double p_Cmax, double p_Lmax, double p_ETi, double p_EUi)
        {
            int n = nbSolutions;
            if (n >= Cmax.Length)
            {
                int w_Taille = Math.Max(8, Cmax.Length * 2);
                double[] c = Cmax, l = Lmax, t = ETi, u = EUi;
                Array.Resize(ref c, w_Taille);
                Array.Resize(ref l, w_Taille);
                Array.Resize(ref t, w_Taille);
                Array.Resize(ref u, w_Taille);
                Cmax = c; Lmax = l; ETi = t; EUi = u;
            }
            Cmax[n] = p_Cmax;
            Lmax[n] = p_Lmax;
            ETi[n] = p_ETi;
            EUi[n] = p_EUi;
            nbSolutions = n + 1;
            miseAjourGraphique = true;
        }
    }
}
