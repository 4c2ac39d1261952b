/*
 * Shows a progress window for a running scheduling computation, with its tabu search and genetic
 * algorithm phases, and lets the user skip to the next phase or stop it. The computation is
 * described by v_param, which this form reads for progress counters and writes to for stop and
 * next-phase requests. On Load, a second thread runs fa_miseAjour. That thread uses Invoke to run
 * an init delegate once on the UI thread, then a loop delegate every 500 ms, then a finalisation
 * delegate that closes the form. Formulaire_Configurer must be called after construction and
 * before the form loads, because it binds those delegates. The caller must also set v_param,
 * v_eventHandle and Ordo beforehand.
 */
namespace DirectPlanning.WinLayer;

using directplanning.vsordo3;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;
using System.Globalization;

public partial class frmOrdonnancementBPv3 : Form
{
    private ClaLocalisation _oLocal;
    private claBag _oBag;

    private ClaAppPlanning _oPlanning;
    private frmMain _oMain;
    public CtlChart _oChart;

    //Variables locales
    public cla_interface v_param;
    public Thread v_threadPrincipal;
    /// <summary>
    /// Needs at least two entries: index 0 is signalled when the form loads and index 1 when it
    /// starts closing.
    /// </summary>
    public EventWaitHandle[] v_eventHandle;

    /// <summary>
    /// Start time for the elapsed-time label; set in Formulaire_Configurer, not in the constructor.
    /// </summary>
    public DateTime v_debut;

    //Variables pour le graphique
    private double[] v_UB = new double[2]; //Upper Bound
    /// <summary>
    /// Running minimum per series, paired with v_UB: index 0 holds late-order counts and index 1
    /// holds OLE dates of last-task ends. fa_InitMinMax resets both to the extremes, so the first
    /// fa_SetMinMax call replaces them.
    /// </summary>
    private double[] v_LB = new double[2]; //Lower Bound

    //Variables des delegates de mises à jour
    private delegateMiseaJour v_majDelegateInit;
    /// <summary>
    /// Bound in Formulaire_Configurer; fa_miseAjour invokes these three on the UI thread in the
    /// order init, loop, final.
    /// </summary>
    private delegateMiseaJour v_majDelegateBoucle;
    private delegateMiseaJour v_majDelegateFinal;

    //Variables pour la mise à jour de la fenêtre
    private DateTime v_DateLastRedim;
    /// <summary>
    /// Time of the last successful chart rebuild; a failed rebuild does not update it.
    /// </summary>
    private DateTime v_DateLastRefresh;
    /// <summary>
    /// Seconds between chart rebuilds. The default of 5 matches the slider's design-time value 3,
    /// and trb_frequence_Scroll changes it.
    /// </summary>
    private int v_periodeRafraichissement = 5;

    private claAppOrdonnancement _oOrdo;
    /// <summary>
    /// Used by fa_majGraphique to turn integer end times into dates, so it must be set before the
    /// first chart refresh.
    /// </summary>
    public claAppOrdonnancement Ordo
    {
        get { return _oOrdo; }
        set { _oOrdo = value; }
    }

    private delegate void delegateMiseaJour();

    /// <summary>
    /// Localised texts built at runtime, filled once by Formulaire_Localiser. Dictionary.Add throws
    /// on a duplicate key, so that method must not run twice.
    /// </summary>
    private Dictionary<string, string> _tabTextLoc = new Dictionary<string, string>();

    /// <summary>
    /// Set when closing starts; the update thread reads it to leave its loop and to skip
    /// finalisation, which would call Close again.
    /// </summary>
    private bool _formulaireFerme;

    /// <summary>
    /// Stores the bag and planning, builds the controls and localises their texts.
    /// Formulaire_Configurer is still needed afterwards to bind the update delegates.
    /// </summary>
    public frmOrdonnancementBPv3(ref claBag p_bag, ref ClaAppPlanning p_planning)
    {
        _oBag = p_bag;
        _oLocal = _oBag.Local;
        _oPlanning = p_planning;

        _formulaireFerme = false;

        //Cette fonction est requise par le Concepteur Windows Form.
        InitializeComponent();

        Formulaire_Grouper_Controles();

        Formulaire_Localiser();
        //La méthode Formulaire_Configurer est extérieur à la méthode New()
        //car cette méthode nécessite que tous les éléments d'interface soient
        //accessibles (et la méthode New n'est pas terminée...)
    }

    #region Méthodes privées Formulaire
    private void Formulaire_Grouper_Controles()
    {
        //Compléter cette méthode pour facilement désactiver/activer/afficher
        //un groupe de contrôle (voir module mod_contrôle)
    }

    /// <summary>
    /// Sets the texts of fixed controls right away. Texts that fa_miseAjourBoucle and others
    /// assemble later are cached in _tabTextLoc under their resource key.
    /// </summary>
    private void Formulaire_Localiser()
    {
        gpr_rafraichissement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2395", "Rafraichissement");

        lbl_progressionGenerale.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2817", "Progression générale");
        lbl_chargement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2396", "Chargement");
        btn_arret.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2818", "Passer à la phase suivante");
        btn_fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2397", "Interrompre");
        lbl_TS.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2398", "Recherche Tabou");
        lbl_AG.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2414", "Algorithme Génétique");
        lbl_nbSousPb.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2399", "sous-pb");
        lbl_numLaunch.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2400", "numero de lancement");
        lbl_phase.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2401", "Phase en cours") + " : ";
        lbl_nbOpe.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2819", "Nombre de tâches") + " : ";

        this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2402", "Ordonnancement en cours");

        _tabTextLoc.Add("_#2403", _oBag.Local.GetText(Asy.Id_Res, "_#2403", "Estimation du nombre d'ordonnancements possibles"));
        _tabTextLoc.Add("_#2820", _oBag.Local.GetText(Asy.Id_Res, "_#2820", "Nombre de solutions évaluées"));
        _tabTextLoc.Add("_#2404", _oBag.Local.GetText(Asy.Id_Res, "_#2404", "Progression phase courante : Recherche Tabou"));
        _tabTextLoc.Add("_#2821", _oBag.Local.GetText(Asy.Id_Res, "_#2821", ", Sous-problème en cours : "));
        _tabTextLoc.Add("_#2822", _oBag.Local.GetText(Asy.Id_Res, "_#2822", "Progression phase courante : Algorithme Génétique"));
        _tabTextLoc.Add("_#2405", _oBag.Local.GetText(Asy.Id_Res, "_#2405", "Erreur d'ordonnancement"));
        _tabTextLoc.Add("_#0684", _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer"));
        _tabTextLoc.Add("_#2824", _oBag.Local.GetText(Asy.Id_Res, "_#2824", "Internal error %/ Mise à jour barre"));
        _tabTextLoc.Add("_#2406", _oBag.Local.GetText(Asy.Id_Res, "_#2406", "Histogramme des solutions"));
        _tabTextLoc.Add("_#2825", _oBag.Local.GetText(Asy.Id_Res, "_#2825", " du Sous-problème : "));
        _tabTextLoc.Add("_#2847", _oBag.Local.GetText(Asy.Id_Res, "_#2847", "N° de solution"));
        _tabTextLoc.Add("_#1003", _oBag.Local.GetText(Asy.Id_Res, "_#1003", "Nombre d'OF en retard"));
        _tabTextLoc.Add("_#1000", _oBag.Local.GetText(Asy.Id_Res, "_#1000", "Date de fin de la dernière tâche"));
        _tabTextLoc.Add("_#2407", _oBag.Local.GetText(Asy.Id_Res, "_#2407", "Annulation en cours…"));
    }

    /// <summary>
    /// Records the start time and binds the three update delegates; it returns true in every case.
    /// </summary>
    public bool Formulaire_Configurer()
    {
        v_debut = DateTime.Now;

        v_majDelegateInit = fa_miseAjourInit;
        v_majDelegateBoucle = fa_miseAjourBoucle;
        v_majDelegateFinal = fa_miseAjourFinalisation;

        return true;
    }
    #endregion

    #region Evénements standards du formulaire
    /// <summary>
    /// Starts the polling thread, then signals handle 0. The thread's first Invoke waits until the
    /// UI thread is free to run the init delegate.
    /// </summary>
    private void frmOrdonnancementBPv3_Load(object sender, EventArgs e)
    {
        Thread t = new Thread(fa_miseAjour);
        t.Start();

        v_eventHandle[0].Set();
    }

    private void frmOrdonnancementBPv3_Closed(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Signals handle 1, asks the computation to stop and raises the flag that ends the polling
    /// loop without finalisation.
    /// </summary>
    private void frmOrdonnancementBPv3_FormClosing(object sender, FormClosingEventArgs e)
    {
        v_eventHandle[1].Set();

        v_param.arretDemande = true;
        _formulaireFerme = true;
    }
    #endregion

    #region Méthodes mise à jour à partir du thread
    /// <summary>
    /// Runs once on the UI thread: it clears the chart ranges, sizes the general bar to the launch
    /// count and hides the sub-problem label when there is a single sub-problem. Errors while
    /// setting controls are ignored.
    /// </summary>
    private void fa_miseAjourInit()
    {
        Int32 ll_nbIter = v_param.ts_nbIterSansAmelCourant;

        fa_InitMinMax();

        try
        {
            pgb_a.Maximum = v_param.ts_nbLaunch;
            pic_chargementBleu.Visible = true;

            if (v_param.nbSousPb == 1) { lbl_nbSousPb.Visible = false; }
        }
        catch (Exception)
        {
        }

        // Both timers start now, so the first chart rebuild waits one refresh period and the first
        // range reset waits 20 s.
        v_DateLastRedim = DateTime.Now;
        v_DateLastRefresh = DateTime.Now;
    }

    /// <summary>
    /// Runs on the UI thread every polling tick. It updates the counters, the bars for the active
    /// phase and the elapsed time, then rebuilds the chart if the refresh period has passed. Layout
    /// is suspended during the updates.
    /// </summary>
    private void fa_miseAjourBoucle()
    {
        TimeSpan vl_ts_temps;
        Int32 ll_nb = v_param.ts_nbIterSansAmelCourant;
        bool ll_modifierTaille = false;

        int ll_max;
        int ll_value;

        this.SuspendLayout();

        // Before tabu search starts, the general bar sits at 1/100 and the loading label is
        // highlighted.
        if (!v_param.ts_commencee)
        {
            pgb_a.Maximum = 100;
            pgb_a.Value = 1;
            lbl_chargement.ForeColor = Color.Blue;
            lbl_chargement.Font = new Font(lbl_chargement.Font, FontStyle.Bold);
        }

        //Mise à jour des données généralités
        lbl_nbCombinaison.Text = _tabTextLoc["_#2403"];
        lbl_nbCombinaison.Text = lbl_nbCombinaison.Text + v_param.nbCombinaison.ToString("E2");

        lbl_nbOpe.Text = _tabTextLoc["_#2820"];
        lbl_nbOpe.Text = lbl_nbOpe.Text + v_param.nbSolEvaluees.ToString("N0");

        //Mise à jour des données de la recherche tabou en cours ou achevée
        if (v_param.ts_commencee && !v_param.ts_termine)
        {
            if (v_param.activerAg)
            {
                // With the genetic algorithm enabled, tabu search fills only the first half of the
                // bar. For example, 2 launches × 3 sub-problems × 100 iterations gives 600,
                // doubled to 1200.
                ll_max = v_param.ts_nbLaunch * v_param.nbSousPb * v_param.ts_nbIterMax * 2;
            }
            else
            {
                ll_max = v_param.ts_nbLaunch * v_param.nbSousPb * v_param.ts_nbIterMax;
            }
            // Counts iterations done across launches and sub-problems. For example, launch 1,
            // sub-problem 2 of 3, iteration 40, with a maximum of 100 iterations, gives
            // (1*3+2)*100+40 = 540. The value is capped by the bar's current Maximum, before the
            // new maximum is applied.
            ll_value = Math.Min(pgb_a.Maximum, (v_param.ts_numLaunch * v_param.nbSousPb + v_param.numSousPb) * v_param.ts_nbIterMax + v_param.ts_nbIterCourant);

            // ProgressBar throws when Value exceeds Maximum, so the maximum is raised to value+1
            // when needed.
            if (ll_value > ll_max)
            {
                ll_max = ll_value + 1;
            }
            pgb_a.Maximum = ll_max;
            pgb_a.Value = ll_value;

            ll_max = v_param.ts_nbIterSansAmelMax;
            ll_value = Math.Min(pgb_b.Maximum, v_param.ts_nbIterSansAmelCourant);
            if (ll_value > ll_max)
            {
                ll_max = ll_value + 1;
            }
            pgb_b.Maximum = ll_max;
            pgb_b.Value = ll_value;

            // Re-applies the limit without the value+1 widening and caps the value to it, so these
            // two lines decide the second bar's final state.
            pgb_b.Maximum = v_param.ts_nbIterSansAmelMax;
            pgb_b.Value = Math.Min(pgb_b.Maximum, v_param.ts_nbIterSansAmelCourant);

            lbl_TS.Font = new Font(lbl_TS.Font, FontStyle.Bold);
            lbl_TS.ForeColor = Color.Blue;
            lbl_chargement.ForeColor = Color.Black;
            lbl_chargement.Font = new Font(lbl_chargement.Font, FontStyle.Regular);
            pic_tsBleu.Visible = true;
            pic_chargement.Visible = true;
            pic_chargementBleu.Visible = false;
            lbl_phase.Text = _tabTextLoc["_#2404"];

            if (v_param.nbSousPb > 1)
            {
                lbl_phase.Text += _tabTextLoc["_#2821"] + (v_param.numSousPb + 1).ToString() + " / " + v_param.nbSousPb.ToString();
            }
        }
        else if (v_param.ag_commence && !v_param.ag_termine)
        {
            // The genetic algorithm fills the second half of the bar. For example, 50 generations
            // at generation 10 gives 60 out of 100.
            ll_max = v_param.ag_nbGenMax * 2;
            ll_value = v_param.ag_numGeneration + v_param.ag_nbGenMax;
            if (ll_value > ll_max)
            {
                ll_max = ll_value + 1;
            }
            pgb_a.Maximum = ll_max;
            pgb_a.Value = ll_value;


            // The second bar shows generations without improvement against their limit.
            ll_max = v_param.ag_nbGenSansAmelMax;
            ll_value = v_param.ag_nbGenSansAmel;
            if (ll_value > ll_max)
            {
                ll_max = ll_value + 1;
            }
            pgb_b.Maximum = ll_max;
            pgb_b.Value = ll_value;

            lbl_TS.Font = new Font(lbl_TS.Font, FontStyle.Regular);
            lbl_TS.ForeColor = Color.Black;
            lbl_AG.Font = new Font(lbl_AG.Font, FontStyle.Bold);
            lbl_AG.ForeColor = Color.Blue;
            lbl_chargement.ForeColor = Color.Black;
            lbl_chargement.Font = new Font(lbl_chargement.Font, FontStyle.Regular);
            pic_agBleu.Visible = true;
            pic_tsBleu.Visible = false;
            pic_ts.Visible = true;
            lbl_nbSousPb.Visible = false;
            lbl_phase.Text = _tabTextLoc["_#2822"];
        }
        else if (v_param.ts_commencee && v_param.ts_termine)
        {
            // Tabu search is finished but no genetic phase is running, so the bar jumps to the
            // end-of-tabu position, capped by its Maximum, and the second bar is filled.
            pgb_a.Value = Math.Min(pgb_a.Maximum, (v_param.ts_numLaunch * v_param.nbSousPb + v_param.numSousPb) * v_param.ts_nbIterMax * 2);
            pgb_b.Value = pgb_b.Maximum;
        }

        //Mise à jour du numéro de lancement en cours
        lbl_numLaunch.Text = (v_param.ts_numLaunch + 1).ToString() + " / " + v_param.ts_nbLaunch.ToString();

        //Mise à jour du temps
        vl_ts_temps = DateTime.Now.Subtract(v_debut);
        // Hours are shown only once at least one has elapsed. For example, 1 h 5 min 7 s gives "1H
        // 5:07", and 5 min 7 s gives "5:07".
        if (vl_ts_temps.Hours > 0)
        {
            lbl_temps.Text = vl_ts_temps.Hours.ToString() + "H " + vl_ts_temps.Minutes.ToString() + ":" + vl_ts_temps.Seconds.ToString("00");
        }
        else
        {
            lbl_temps.Text = vl_ts_temps.Minutes.ToString() + ":" + vl_ts_temps.Seconds.ToString("00");
        }

        //Mise à jour toutes les 20 s
        if (DateTime.Now.Subtract(v_DateLastRedim).TotalSeconds >= 20)
        {
            // Every 20 s the chart ranges restart, so the date axis follows recent solutions
            // rather than all solutions seen so far.
            fa_InitMinMax();
            v_DateLastRedim = DateTime.Now;
        }

        //Mise à jour du Graphique
        if (DateTime.Now.Subtract(v_DateLastRefresh).TotalSeconds >= v_periodeRafraichissement)
        {
            // Raises the UI thread's priority, since this code runs through Invoke, for the
            // duration of the chart rebuild.
            Thread.CurrentThread.Priority = ThreadPriority.AboveNormal;

            //Initialisation du diagramme
            if (!ll_modifierTaille && v_param.miseAjourGraphique && !v_param.ordoTermine)
            {
                // The rebuild happens only when the computation has flagged new data and is not
                // finished. On failure the error is shown and the refresh time is kept, and the
                // flag is cleared either way, so nothing is retried until new data is flagged.
                try
                {
                    fa_majGraphique();
                    v_DateLastRefresh = DateTime.Now;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace, _tabTextLoc["_#2405"], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                v_param.miseAjourGraphique = false;
            }
            Thread.CurrentThread.Priority = ThreadPriority.Normal;
        }

        ll_nb = v_param.ts_nbIterSansAmelCourant;
        ll_nb = v_param.ts_numLaunch;

        // Forces a repaint within this tick, because the UI thread is held only briefly between
        // Invoke calls.
        this.ResumeLayout();
        this.Refresh();
    }

    /// <summary>
    /// Runs once, when the computation reports it is done and the form is still open. It collapses
    /// and hides the bars, turns the interrupt button into a close button and disables btn_arret,
    /// which btn_fermer_Click reads to decide whether to close. It then closes the form.
    /// </summary>
    private void fa_miseAjourFinalisation()
    {
        lbl_TS.Font = new Font(lbl_TS.Font, FontStyle.Regular);
        lbl_TS.ForeColor = Color.Black;
        pic_ts.Visible = true;
        pic_agBleu.Visible = false;

        // The genetic-phase icon appears only if at least one generation ran.
        if (v_param.ag_numGeneration > 0)
        {
            pic_AG.Visible = true;
            lbl_AG.Font = new Font(lbl_AG.Font, FontStyle.Regular);
            lbl_AG.ForeColor = Color.Black;
        }

        // Each bar is brought to 1/1, shown as full, before it is hidden.
        pgb_a.Minimum = 0;
        pgb_a.Value = 1;
        pgb_a.Maximum = 1;

        pgb_b.Minimum = 0;
        pgb_b.Value = 1;
        pgb_b.Maximum = 1;

        pgb_a.Visible = false;
        pgb_b.Visible = false;

        lbl_phase.Visible = false;
        lbl_progressionGenerale.Visible = false;
        lbl_numLaunch.Text = "";

        //Instructions mise à jour btn_fermer
        btn_fermer.Text = _tabTextLoc["_#0684"];

        //Instructions mise à jour btn_arret
        btn_arret.Enabled = false;

        //rafraichissement graphique
        this.Refresh();
        // Lets the repaint and pending messages be processed before Close.
        Application.DoEvents();

        //Fermeture du formulaire
        this.Close();
    }

    /// <summary>
    /// Body of the polling thread. Each Invoke blocks until the UI thread has run the delegate, and
    /// Control.Invoke rethrows the delegate's exceptions here. Any failure asks the computation to
    /// stop and shows the internal error message.
    /// </summary>
    private void fa_miseAjour()
    {
        try
        {
            this.Invoke(v_majDelegateInit);
            // Ends when the computation reports completion or the user has closed the form.
            while (!v_param.ordoTermine && !_formulaireFerme)
            {
                this.Invoke(v_majDelegateBoucle);
                Thread.Sleep(500);
            }
            // Finalisation closes the form, so it is skipped when the form is already closing.
            if (!_formulaireFerme)
            {
                this.Invoke(v_majDelegateFinal);
            }
        }
        catch (Exception)
        {
            v_param.arretDemande = true;
            MessageBox.Show(_tabTextLoc["_#2824"], _tabTextLoc["_#2405"], MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
    #endregion

    #region méthode de mise à jour du graphique
    /// <summary>
    /// Resets both ranges to empty. The arrays have upper bound 1, so the loop runs twice.
    /// </summary>
    private void fa_InitMinMax()
    {
        for (int i = 0, loopTo = v_UB.GetUpperBound(0); i <= loopTo; i++)
        {
            v_UB[i] = double.MinValue;
            v_LB[i] = double.MaxValue;
        }
    }

    /// <summary>
    /// Widens the ranges with one point: the first argument feeds index 0 and the second feeds
    /// index 1.
    /// </summary>
    private void fa_SetMinMax(double p_y1, double p_y2)
    {
        v_UB[0] = Math.Max(v_UB[0], p_y1);
        v_LB[0] = Math.Min(v_LB[0], p_y1);

        v_UB[1] = Math.Max(v_UB[1], p_y2);
        v_LB[1] = Math.Min(v_LB[1], p_y2);
    }

    /// <summary>
    /// Rebuilds the whole chart on each refresh by replacing the previous chart control in the
    /// panel. The X axis is the solution number, the primary Y axis the late-order count and the
    /// secondary Y axis the last-task end date, with one column series for each. Data comes from
    /// the first nbSolutions entries of EUi and Cmax.
    /// </summary>
    private void fa_majGraphique()
    {
        string ls_decSeparator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        string ls_titre = "";

        ChartArea vl_cha;

        Series vl_serie;
        Series vl_serie2;

        double[] ldb_values;
        double[] ldb_deadlines;

        int ll_i;

        //On détruit l'objet s'il existe déjà car cette méthode est appelée à chaque rafraichissement
        if (_oChart is not null)
        {
            // The handler is detached before disposal so the old control no longer calls back into
            // this form; errors during disposal are ignored.
            try
            {
                _oChart.Customize -= Diagramme_evt_Customize;
                _oChart.Dispose();
                _oChart = null;
            }
            catch (Exception)
            {
            }
        }

        //Affichage du CtrlChart dans le formulaire
        _oChart = new CtlChart(_oBag);
        // Removes the previous chart before the new one is docked.
        pan_Graphique.Controls.Clear();
        pan_Graphique.Controls.Add(_oChart);
        _oChart.Dock = DockStyle.Fill;

        //Ajout de l'événement de mise à jour de l'affichage
        _oChart.Customize += Diagramme_evt_Customize;

        //Initialisation avec les couleurs
        _oChart.Initialiser();

        //Définition du titre général du diagramme
        _oChart.Titles[0].Font = new Font("Arial", 10, FontStyle.Bold);

        // The sub-problem number, such as "2 / 3", is added to the title only during tabu search
        // with more than one sub-problem.
        if (v_param is not null && v_param.ts_commencee && !v_param.ts_termine && v_param.nbSousPb > 1)
        {
            _oChart.Titre_General = _tabTextLoc["_#2406"] + _tabTextLoc["_#2825"] + (v_param.numSousPb + 1).ToString() + " / " + v_param.nbSousPb.ToString();
        }
        else
        {
            _oChart.Titre_General = _tabTextLoc["_#2406"];
        }

        //Ajout du type diagramme
        vl_cha = _oChart.Ajouter_Diagramme(p_3D: false);

        //Ajout de l'axe des abscisses
        ls_titre = _tabTextLoc["_#2847"];
        _oChart.Configurer_Axe_Horizontal(vl_cha, ls_titre);
        vl_cha.AxisX.LabelStyle.Angle = 0;

        //Ajout de l'axe des ordonnées et configuration
        ls_titre = _tabTextLoc["_#1003"];
        _oChart.Configurer_Axe_Vertical(vl_cha, ls_titre, false);
        vl_cha.AxisY.TitleForeColor = _oChart.PaletteCustomColors[3];
        vl_cha.AxisY.LabelStyle.Format = "#,##0"; //On force le format entier avec séparateur de milliers

        //Ajout de l'axe des ordonnées et configuration
        ls_titre = _tabTextLoc["_#1000"];
        _oChart.Configurer_Axe_Vertical(vl_cha, ls_titre, true);
        vl_cha.AxisY2.TitleForeColor = _oChart.PaletteCustomColors[0];
        vl_cha.AxisY2.LabelStyle.Format = "g"; //Représente la date-temps (heure courte)

        //Ajout de la première série
        vl_serie = _oChart.Ajouter_Serie(vl_cha, SeriesChartType.Column, true);
        vl_serie.Color = _oChart.PaletteCustomColors[3];

        //Ajout de la deuxième série
        vl_serie2 = _oChart.Ajouter_Serie(vl_cha, SeriesChartType.Column, true);
        vl_serie2.Color = _oChart.PaletteCustomColors[0];
        vl_serie2.YAxisType = AxisType.Secondary;
        vl_serie2.YValueType = ChartValueType.DateTime;

        //Initialisation des tableaux de données
        ldb_values = new double[v_param.nbSolutions];
        ldb_deadlines = new double[v_param.nbSolutions];

        //Si la variable existe, on applique les données à la série
        if (v_param is not null)
        {
            // EUi and Cmax must each hold at least nbSolutions entries.
            var loopTo = v_param.nbSolutions - 1;
            for (ll_i = 0; ll_i <= loopTo; ll_i++)
            {
                ldb_values[ll_i] = v_param.EUi[ll_i];
                // Cmax is rounded to an int, and Math.Round rounds halves to even, so 2.5 becomes
                // 2 and 3.5 becomes 4. The result goes through Ordo to a date, then to an OLE
                // Automation double so it can be plotted on a date axis.
                DateTime ldt_deadline = _oOrdo.f_OrdoFlexibleInteger2Date((int)Math.Round(v_param.Cmax[ll_i]));
                ldb_deadlines[ll_i] = ldt_deadline.ToOADate();

                // Feeds the ranges that set the secondary axis bounds below.
                fa_SetMinMax(ldb_values[ll_i], ldb_deadlines[ll_i]);
            }
        }

        //Ajout des points sur le graphique
        _oChart.Ajouter_Points(vl_serie, ldb_values);
        _oChart.Ajouter_Points(vl_serie2, ldb_deadlines);

        //Ajout d'un marge de part et d'autre de l'affichage des solutions
        vl_cha.AxisX.Interval = 1;
        // With an interval of 1, this leaves an empty slot after the last solution; for example,
        // 10 solutions give an axis up to 11.
        vl_cha.AxisX.Maximum = v_param.nbSolutions + 1;

        //Désactivation des lignes secondaires pour alléger l'affichage
        vl_cha.AxisX.MajorGrid.Enabled = false;
        vl_cha.AxisY.MajorGrid.Enabled = false;
        vl_cha.AxisY.MinorTickMark.Enabled = false;

        //Ajustement du graphique sur les données visibles affichées
        if (v_UB[1] != double.MinValue && v_LB[1] != double.MaxValue)
        {
            // Pads the date range by 12 hours on each side of the dates seen since the last reset.
            // This is skipped while no point has been recorded.
            vl_cha.AxisY2.Maximum = DateTime.FromOADate(v_UB[1]).AddHours(12).ToOADate();
            vl_cha.AxisY2.Minimum = DateTime.FromOADate(v_LB[1]).AddHours(-12).ToOADate();
        }
    }

    /// <summary>
    /// Blanks the X labels equal to "0" or to the axis maximum, so the margin slots have no number.
    /// The comparison is culture-aware and ignores case, width and kana type.
    /// </summary>
    private void Diagramme_evt_Customize(object sender, EventArgs e)
    {
        foreach (CustomLabel cl in _oChart.ChartAreas[0].AxisX.CustomLabels)
        {
            if (string.Compare(cl.Text, "0", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0 || string.Compare(cl.Text ?? "", _oChart.ChartAreas[0].AxisX.Maximum.ToString() ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
            {
                cl.Text = "";
            }
            else
            {
                cl.Text = cl.Text;
            }
        }
    }
    #endregion

    #region boutons bas du formulaire

    /// <summary>
    /// While btn_arret is enabled the computation is still running, so the click only requests a
    /// stop and shows the cancelling text. Once finalisation has disabled btn_arret, the click
    /// closes the form.
    /// </summary>
    private void btn_fermer_Click(object sender, EventArgs e)
    {
        if (btn_arret.Enabled)
        {
            v_param.arretDemande = true;
            btn_fermer.Text = _tabTextLoc["_#2407"];
        }
        else
        {
            this.Close();
        }
    }

    /// <summary>
    /// Only raises the request; the computation decides when to move to the next phase.
    /// </summary>
    private void btn_arret_Click(object sender, EventArgs e)
    {
        v_param.phaseSuivante = true;
    }

    #endregion

    /// <summary>
    /// Maps slider positions 0 to 4 to refresh periods. Position 0 uses int.MaxValue seconds, which
    /// the elapsed time never reaches, so the chart is no longer rebuilt. Any other value leaves
    /// the period unchanged.
    /// </summary>
    private void trb_frequence_Scroll(object sender, EventArgs e)
    {
        switch (trb_frequence.Value)
        {
            case 0:
                {
                    v_periodeRafraichissement = int.MaxValue;
                    lbl_periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2408", "Non rafraichie");
                    break;
                }
            case 1:
                {
                    v_periodeRafraichissement = 60;
                    lbl_periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2409", "60 s.");
                    break;
                }
            case 2:
                {
                    v_periodeRafraichissement = 10;
                    lbl_periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2410", "10 s.");
                    break;
                }
            case 3:
                {
                    v_periodeRafraichissement = 5;
                    lbl_periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2411", "5 s.");
                    break;
                }
            case 4:
                {
                    v_periodeRafraichissement = 1;
                    lbl_periode.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2412", "1 s.");
                    break;
                }
        }
    }
}
