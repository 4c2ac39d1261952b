/*
 * Lets the user split a task's routing into subdivisions, either by splitting the routing
 * ("Scinder") or by fractioning a task ("Fractionner"), with a task list on top and a WPF routing
 * preview below. The caller must call Formulaire_Initialiser before Formulaire_Configurer: the
 * first creates the subdivision controller and hands it to the list control, and the second needs
 * that controller and the bag to select the task, load the preview and translate the texts. Most
 * edits go through the controller, which raises ActualiseAffichage so the preview is rebuilt
 * around the last selected identifier, _lngIdSelected, shared by the list and the preview. OK
 * validates and commits through the controller, and the caller then reads the added tasks and
 * removed links from the two list properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer.My.Resources;
using DpWpf.Classes;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    public partial class frmDialogSubdivisions
    {
        /// <summary>
        /// Builds the form with no controller yet; Formulaire_Initialiser has to run before any
        /// handler that uses the controller can do anything.
        /// </summary>
        public frmDialogSubdivisions() : base()
        {
            // While this flag is true, the Resize and SplitterMoved handlers skip their preview
            // reload, because InitializeComponent sizes the form and the split container before a
            // controller or bag exists.
            _blnChargement = true;
            InitializeComponent();
            _oclaVisualisation = new DpWpf.Classes.claVisualisationGamme();
            _blnChargement = false;
            // -1 means nothing is selected; f_Charge_Wpf and the Shown handler act on the
            // selection only when it is greater than zero.
            _lngIdSelected = -1L;
        }

        public eTypeSubdivision TypeAction { get => _eTypeAction; set => _eTypeAction = value; }

        /// <summary>
        /// Returns the controller's dictionary of tasks created by the subdivision, or null when
        /// Formulaire_Initialiser has not run yet.
        /// </summary>
        public Dictionary<Tuple<long, int>, claAppGestionTache> ListeTachesAjoutees
        {
            get
            {
                if (_oclaControleurSubdivision is not null)
                {
                    return _oclaControleurSubdivision.ListeTachesAjoutees;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the controller's list of removed links as pairs of identifiers, or null before
        /// Formulaire_Initialiser.
        /// </summary>
        public List<Tuple<long, long>> ListeLiensSupprimes
        {
            get
            {
                if (_oclaControleurSubdivision is not null)
                {
                    return _oclaControleurSubdivision.ListeLiensSupprimes;
                }

                return null;
            }
        }

        /// <summary>
        /// Configures the dialog for one task and always returns true. Checking a radio button
        /// fires rdo_Fractionner_CheckedChanged, which calls Changer_Type on the controller, so the
        /// controller must already exist. A type other than Scinder or Fractionner leaves both
        /// buttons as they are.
        /// </summary>
        public bool Formulaire_Configurer(eModeSaisie p_Mode, eTypeSubdivision p_TypeAction, claAppGestionTache p_oTache, claAppGestionModeAffichage p_oclaModeAffichage)
        {
            _oClaTache = p_oTache;
            _oclaModeAffichage = p_oclaModeAffichage;
            switch (p_TypeAction)
            {
                case eTypeSubdivision.Scinder:
                    {
                        rdo_Scinder.Checked = true;
                        break;
                    }

                case eTypeSubdivision.Fractionner:
                    {
                        rdo_Fractionner.Checked = true;
                        break;
                    }
            }

            // Lets the list control translate its own texts through the bag, then gives it a fixed
            // light-blue colour.
            ctl_VueGenerale.Controle_Localiser(_oBag);
            ctl_VueGenerale.Couleur = Color.FromArgb(135, 206, 250);
            _oclaControleurSubdivision.Mode_Affichage = p_oclaModeAffichage;
            _oclaControleurSubdivision.Tache_Principale = p_oTache;
            // Starts at two subdivisions, which is also the minimum of upd_Subdivisions.
            _oclaControleurSubdivision.NbSubdivisions = 2;
            // The controller returns -1 when the task has no row in the list; in that case no row
            // is activated and no task is selected in the list.
            int v_NumLigne = _oclaControleurSubdivision.GetNumLigneID_Tache(p_oTache.Identifiant);
            if (v_NumLigne > -1)
            {
                _oclaControleurSubdivision.SetLigneActive(v_NumLigne, true, true);
                _oclaControleurSubdivision.Selectionne_Tache(p_oTache.Identifiant);
            }

            // Rebuilds the preview from scratch, then selects and marks the main task in it before
            // the texts are translated and the splitter is sized to the number of rows.
            f_Charge_Wpf(true);
            f_Selectionne_Tache_Vue_Gamme(p_oTache.Identifiant);
            Formulaire_Localiser();
            f_calcul_Hauteur_Splitter();
            return true;
        }

        /// <summary>
        /// Stores the bag and planning, creates the controller and subscribes to its refresh event
        /// so each change it makes rebuilds the preview. Always returns true.
        /// </summary>
        public bool Formulaire_Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            ctl_VueGenerale.Planning = _oPlanning;
            _oclaControleurSubdivision = new claControleurSubdivision(_oBag, _oPlanning);
            _oclaControleurSubdivision.ActualiseAffichage += OnActualiseAffichage;
            ctl_VueGenerale.ControleurSubdivision = _oclaControleurSubdivision;
            return true;
        }

        /// <summary>
        /// Each text is looked up by key in the bag's localisation, with the French text as the
        /// fallback when no translation is found.
        /// </summary>
        private void Formulaire_Localiser()
        {
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#4139", "Subdivision");
            rdo_Scinder.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4140", "Scinder la gamme");
            rdo_Fractionner.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4141", "Fractionner une tâche");
            lbl_Titre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4142", "Détail des subdivisions");
            lbl_TitreGamme.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4143", "Aperçu de la gamme après subdivision");
            lbl_NbSubdivisions.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4144", "Nombre de subdivisions : ");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4145", "Appliquer et fermer");
        }

        /// <summary>
        /// Height in pixels given to each row of the task list when sizing the top pane.
        /// </summary>
        private const int CT_HAUTEUR_LIGNE = 24;

        /// <summary>
        /// Sizes the top pane to the task rows plus four extra rows, capped at half the space
        /// between the top and bottom panels. With 5 rows: (5 + 4) * 24 = 216; with a form height
        /// of 556 the cap is (556 - 36 - 45) / 2 = 237.5, so 216 is kept. With 10 rows 336 exceeds
        /// the cap and Math.Round(237.5) gives 238.
        /// </summary>
        private void f_calcul_Hauteur_Splitter()
        {
            try
            {
                // Nothing is resized while minimised, when the form height gives no usable cap.
                if (WindowState != FormWindowState.Minimized)
                {
                    int v_Hauteur = (_oclaControleurSubdivision.Lignes.Count + 4) * CT_HAUTEUR_LIGNE;
                    if (v_Hauteur > (Height - pnl_Haut.Height - pnl_Bas.Height) / 2d)
                    {
                        v_Hauteur = (int)Math.Round((Height - pnl_Haut.Height - pnl_Bas.Height) / 2d);
                    }

                    SplitContainer1.SplitterDistance = v_Hauteur;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs each time the controller reports a change: the preview is recreated and the
        /// previous selection is put back, since a new view starts with no selection.
        /// </summary>
        private void OnActualiseAffichage(claControleurSubdivision sender)
        {
            f_Charge_Wpf(true);
            f_Selectionne_Tache_Vue_Gamme(_lngIdSelected);
        }

        /// <summary>
        /// Records the identifier first so later reloads can restore it, even when no view exists
        /// yet.
        /// </summary>
        private void f_Selectionne_Tache_Vue_Gamme(long p_idTache)
        {
            _lngIdSelected = p_idTache;
            if (_WpfChild is not null)
            {
                _WpfChild.setSelected(p_idTache);
                _WpfChild.setPrincipal(p_idTache);
            }
        }

        /// <summary>
        /// Copies the routing in two passes: every node is cloned first, so that CloneListe can
        /// then point each clone's links at clones in the new list rather than at the source nodes.
        /// The result is sorted by the number of incoming links, so nodes with no predecessors come
        /// first. With duplicate identifiers Find returns the first clone for both.
        /// </summary>
        private List<INoeudReelVisu> f_Clone_Gamme(List<INoeudReelVisu> p_lstNoeuds)
        {
            var v_gammeClonee = new List<INoeudReelVisu>();
            foreach (var item in p_lstNoeuds)
                v_gammeClonee.Add(item.Clone());
            foreach (var w_noeud in p_lstNoeuds)
                v_gammeClonee.Find(x => x.lngIdentifiant == w_noeud.lngIdentifiant).CloneListe(w_noeud, v_gammeClonee);
            return v_gammeClonee.OrderBy(x => x.Entrant.Count).ToList();
        }

        /// <summary>
        /// Unhooks the click handlers from the hosted view so it no longer calls back into this
        /// form.
        /// </summary>
        private void Fermer_Formulaire()
        {
            if (_WpfChild is not null)
            {
                _WpfChild.Click -= ClickWpf;
                _WpfChild.RightClick -= RightClickWpf;
            }
        }

        /// <summary>
        /// Converts a node and, recursively, its neighbours into preview nodes. Each node is put
        /// into _dicNoeuds before its links are followed, so a neighbour reached a second time,
        /// through a shared link or a cycle, reuses the same object instead of recursing again.
        /// </summary>
        private NoeudReelVisu f_ConvertitNoeud(sNoeudReel p_Noeud)
        {
            var v_NoeudReal = new NoeudReelVisu();
            var v_tache = _oClaTache.getTache(p_Noeud.lngIdentifiant);
            _dicNoeuds.Add(p_Noeud.lngIdentifiant, v_NoeudReal);
            // A node with no matching task stays registered but is returned with no data and no
            // links.
            if (v_tache is not null)
            {
                v_NoeudReal.lngIdentifiant = v_tache.Identifiant;
                v_NoeudReal.Avancement = v_tache.Etat_Avancement;
                v_NoeudReal.Commencer = v_tache.Commencer;
                v_NoeudReal.Terminer = v_tache.Terminer;
                v_NoeudReal.Verrouiller = v_tache.Verrouiller;
                // The preview flag is the opposite of the task's "to be planned" flag.
                v_NoeudReal.Planifier = !v_tache.A_Planifier;
                v_NoeudReal.TooltipContent.AddRange(_oclaModeAffichage.GetTextesToolTip(v_tache));
                v_NoeudReal.Couleur = _oclaModeAffichage.GetCouleurTacheNavigation(v_tache.Identifiant);
                v_NoeudReal.DteDateDebut = v_tache.Date_Debut_Tache;
                v_NoeudReal.DteDateFin = v_tache.Date_Fin_Tache;
                v_NoeudReal.Texte_Ligne1 = v_tache.Ressource.Libelle;
                v_NoeudReal.Texte_Ligne2 = _oclaModeAffichage.GetTexteTacheNavigation(v_tache);
                foreach (var v_Entree in p_Noeud.Entrant)
                {
                    if (!_dicNoeuds.ContainsKey(v_Entree.lngIdentifiant))
                        v_NoeudReal.Entrant.Add(f_ConvertitNoeud(v_Entree));
                    else
                        v_NoeudReal.Entrant.Add(_dicNoeuds[v_Entree.lngIdentifiant]);
                }

                foreach (var v_Sortie in p_Noeud.Sortant)
                {
                    if (!_dicNoeuds.ContainsKey(v_Sortie.lngIdentifiant))
                        v_NoeudReal.Sortant.Add(f_ConvertitNoeud(v_Sortie));
                    else
                        v_NoeudReal.Sortant.Add(_dicNoeuds[v_Sortie.lngIdentifiant]);
                }

                foreach (var v_Duree in p_Noeud.Durees.Keys)
                    v_NoeudReal.Durees.Add(v_Duree, p_Noeud.Durees[v_Duree]);
            }

            return v_NoeudReal;
        }

        /// <summary>
        /// Gets a view ready for display. When a view is already hosted, its handlers are removed
        /// first so the subscriptions below are not added twice. With p_blnForce a new view
        /// replaces the hosted one, which resets its content and selection. The menu identifiers
        /// given here are the ones OnMenuShow receives to decide what to show.
        /// </summary>
        private void f_Charge_Wpf(bool p_blnForce = false)
        {
            if (_WpfChild is null)
            {
                _WpfChild = new DpWpf.Core.GammeView();
            }

            if (HostWpf_Gamme.Child is not null)
            {
                _WpfChild = (DpWpf.Core.GammeView)HostWpf_Gamme.Child;
                _WpfChild.Click -= ClickWpf;
                _WpfChild.RightClick -= RightClickWpf;
            }

            if (p_blnForce)
            {
                _WpfChild = new DpWpf.Core.GammeView();
                HostWpf_Gamme.Child = _WpfChild;
            }

            var lstActions = new List<DpWpf.Core.TackContextualMenuParams>();
            lstActions.Add(new DpWpf.Core.TackContextualMenuParams(1, _oBag.Local.GetText(Asy.Id_Res, "_#4146", "Ajouter à la subdivision"), OnAjouteSubdivision, Images.data_creer16));
            lstActions.Add(new DpWpf.Core.TackContextualMenuParams(2, _oBag.Local.GetText(Asy.Id_Res, "_#4147", "Exclure de la subdivision"), OnSupprimeSubdivision, Images.data_supprimer16));
            lstActions.Add(new DpWpf.Core.TackContextualMenuParams(3, _oBag.Local.GetText(Asy.Id_Res, "_#1619", "Consulter le détail de la tâche"), OnVisualiseTache, Images.data_modifier16));
            lstActions.Add(new DpWpf.Core.TackContextualMenuParams(3, _oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche"), OnNavigateTache, Images.centrer_tache_16));
            _WpfChild.setText(1, _oBag.Local.GetText(Asy.Id_Res, "_#4122", "Recentrer"));
            // Using the smallest and largest DateTime sets no date window on the preview.
            _WpfChild.DateDebutAffichage = DateTime.MinValue;
            _WpfChild.DateFinAffichage = DateTime.MaxValue;
            _WpfChild.InitCallback(OnNavigateGamme, lstActions, OnMenuShow);
            _WpfChild.Click += ClickWpf;
            _WpfChild.RightClick += RightClickWpf;
            // The routing is drawn only once the task is loaded, and it always comes from the
            // controller's temporary routing, not from _gamme_Temporaire.
            if (_oClaTache is not null && _oClaTache.EstCharger)
            {
                _WpfChild.setGamme(_oclaControleurSubdivision.Gamme_Temporaire, -1L);
            }

            // A freshly created view has no selection, so the stored one is applied again.
            if (_lngIdSelected > 0)
            {
                _WpfChild.setSelected(_lngIdSelected);
            }
        }

        /// <summary>
        /// Pushes the data of the node with this identifier from _gamme_Temporaire into the view.
        /// </summary>
        private void OnTaskDoubleCLicked(long taskId)
        {
            foreach (INoeudReelVisu noeud in _gamme_Temporaire)
            {
                if (noeud.lngIdentifiant == taskId)
                    _WpfChild.UpdateTache(taskId, noeud);
            }
        }

        /// <summary>
        /// Clicking a task in the preview selects it and flips whether its row in the list is
        /// active, when the task has a row.
        /// </summary>
        private void OnNavigateGamme(long taskId)
        {
            _WpfChild.setSelected(taskId);
            int v_numLigne = _oclaControleurSubdivision.GetNumLigneID_Tache(taskId);
            if (v_numLigne > -1)
                _oclaControleurSubdivision.SetLigneActive(v_numLigne, !_oclaControleurSubdivision.LigneActive(v_numLigne), false);
        }

        /// <summary>
        /// Decides, for each context menu entry, whether it is shown. It starts hidden but enabled,
        /// and an unknown node keeps every entry hidden. "Add" (1) is shown only for a node not yet
        /// in a subdivision whose row passes the controller's contiguity check. "Exclude" (2) is
        /// shown only for a subdivided node, and the check uses its origin identifier. For example,
        /// a node with NumSudivision 2 never shows "Add" and is checked through lngIdOrigine for
        /// "Exclude". Entries 3 and 4 are always shown for a known node.
        /// </summary>
        private void OnMenuShow(long TaskID, int idMenu, out bool p_Visible, out bool p_Actif)
        {
            p_Visible = false;
            p_Actif = true;

            var v_noeud = f_Recherche_Noeud(TaskID);
            if (v_noeud is not null)
            {
                if (idMenu == 1)
                {
                    if (v_noeud.NumSudivision >= 1)
                    {
                        p_Visible = false;
                        return;
                    }

                    if (!_oclaControleurSubdivision.CheckLigneContigue(v_noeud.lngIdentifiant, true, false))
                    {
                        p_Visible = false;
                        return;
                    }

                    p_Visible = true;
                }
                else if (idMenu == 2)
                {
                    if (v_noeud.NumSudivision < 1)
                    {
                        p_Visible = false;
                        return;
                    }

                    if (!_oclaControleurSubdivision.CheckLigneContigue(v_noeud.lngIdOrigine, false, false))
                    {
                        p_Visible = false;
                        return;
                    }

                    p_Visible = true;
                }
                else if (idMenu == 3 || idMenu == 4)
                {
                    p_Visible = true;
                }
            }
        }

        /// <summary>
        /// A subdivision node can carry a derived identifier, so the controller maps it back to the
        /// real task before the main form opens it read-only.
        /// </summary>
        private void OnVisualiseTache(long taskId)
        {
            frmMain.DefInstance.Action_Modifier_Tache(_oclaControleurSubdivision.GetIDTache_FromSubdivision(taskId), eModeSaisie.Consultation, this);
        }

        private void OnNavigateTache(long taskId)
        {
            // The main form's selection method takes an int, so the identifier is cast down.
            frmMain.DefInstance.Action_Selectionner_Tache((int)taskId, true, this);
        }

        /// <summary>
        /// Selects the task in both views and activates its row, which puts it into the
        /// subdivision. Nothing is activated when the task has no row.
        /// </summary>
        private void OnAjouteSubdivision(long taskId)
        {
            _WpfChild.setSelected(taskId);
            _oclaControleurSubdivision.Selectionne_Tache(taskId);
            int v_numLigne = _oclaControleurSubdivision.GetNumLigneID_Tache(taskId);
            if (v_numLigne > -1)
                _oclaControleurSubdivision.SetLigneActive(v_numLigne, true, false);
        }

        /// <summary>
        /// Same steps as adding, but deactivates the row so the task leaves the subdivision.
        /// </summary>
        private void OnSupprimeSubdivision(long taskId)
        {
            _WpfChild.setSelected(taskId);
            _oclaControleurSubdivision.Selectionne_Tache(taskId);
            int v_numLigne = _oclaControleurSubdivision.GetNumLigneID_Tache(taskId);
            if (v_numLigne > -1)
                _oclaControleurSubdivision.SetLigneActive(v_numLigne, false, false);
        }

        /// <summary>
        /// Copies the preview's selection to the controller and to _lngIdSelected so later reloads
        /// keep it, then marks the task as principal. The console line is trace output only.
        /// </summary>
        private void ClickWpf(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_WpfChild is not null && _WpfChild.SelectNode is not null)
            {
                _oclaControleurSubdivision.Selectionne_Tache(_WpfChild.SelectNode.Model.Identifiant);
                Console.WriteLine("Click sur tâche : " + _WpfChild.SelectNode.Model.Identifiant.ToString());
                _lngIdSelected = _WpfChild.SelectNode.Model.Identifiant;
                _WpfChild.setPrincipal(_WpfChild.SelectNode.Model.Identifiant);
            }
        }

        /// <summary>
        /// Only writes a trace line; the context menu is driven by InitCallback, not by this
        /// handler.
        /// </summary>
        private void RightClickWpf(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_WpfChild is not null && _WpfChild.SelectNode is not null)
            {
                Console.WriteLine("Click droit sur tâche : " + _WpfChild.SelectNode.Model.Identifiant.ToString());
            }
        }

        /// <summary>
        /// Sends the new count to the controller only when it differs, and the controller rebuilds
        /// the subdivisions. The null check covers ValueChanged raised while InitializeComponent
        /// sets Minimum and Value, before any controller exists. Layout is suspended so the list is
        /// not redrawn after every change.
        /// </summary>
        private void upd_Subdivisions_ValueChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            Cursor = Cursors.WaitCursor;
            if (_oclaControleurSubdivision is not null)
            {
                if (_oclaControleurSubdivision.NbSubdivisions < upd_Subdivisions.Value)
                {
                    _oclaControleurSubdivision.NbSubdivisions = (int)Math.Round(upd_Subdivisions.Value);
                }
                else if (_oclaControleurSubdivision.NbSubdivisions > upd_Subdivisions.Value)
                {
                    int v_NbSubdivisions = _oclaControleurSubdivision.NbSubdivisions;
                    _oclaControleurSubdivision.NbSubdivisions = (int)Math.Round(upd_Subdivisions.Value);
                }
            }

            Cursor = Cursors.Default;
            ResumeLayout();
        }

        /// <summary>
        /// Uses the list control's colour for this subdivision number; .Value throws
        /// InvalidOperationException if the control returns no colour.
        /// </summary>
        private Color f_getCouleurSubdivision(int p_intNumSubdivision)
        {
            return ctl_VueGenerale.GetCouleurSubdivision(p_intNumSubdivision).Value;
        }

        /// <summary>
        /// Returns the first node of the temporary routing with this identifier, or null.
        /// </summary>
        private INoeudReelVisu f_Recherche_Noeud(long p_lngId)
        {
            return _oclaControleurSubdivision.Gamme_Temporaire.Find(x => x.lngIdentifiant == p_lngId);
        }

        /// <summary>
        /// Subdivisions 0 and 1 keep the task's own identifier; higher ones are found under the
        /// derived identifier. For task 57, subdivision 1 is searched as 57 with NumSudivision 1,
        /// and subdivision 3 as -570 with NumSudivision 3.
        /// </summary>
        private INoeudReelVisu f_Recherche_Noeud(long p_lngId, int p_intNumSubdivision)
        {
            if (p_intNumSubdivision <= 1)
            {
                return _oclaControleurSubdivision.Gamme_Temporaire.Find(x => x.lngIdentifiant == p_lngId && x.NumSudivision == p_intNumSubdivision);
            }
            else
            {
                return _oclaControleurSubdivision.Gamme_Temporaire.Find(x => x.lngIdentifiant == f_GetIdentitifiant_Subdivision(p_lngId, p_intNumSubdivision) && x.NumSudivision == p_intNumSubdivision);
            }
        }

        /// <summary>
        /// Walks the indices of _gamme_Temporaire as row numbers of the controller, and for each
        /// active row asks it to add a level at the current count, by splitting or by fractioning
        /// depending on the checked radio button.
        /// </summary>
        private void f_Ajoute_NiveauSubdivision()
        {
            for (int v_Ligne = 0, loopTo = _gamme_Temporaire.Count - 1; v_Ligne <= loopTo; v_Ligne++)
            {
                if (_oclaControleurSubdivision.LigneActive(v_Ligne))
                {
                    var v_Ligne_Subdivision = _oclaControleurSubdivision.GetLigne(v_Ligne);
                    if (rdo_Scinder.Checked)
                    {
                        _oclaControleurSubdivision.Ajoute_Subdivision(v_Ligne_Subdivision.IDTache, (int)Math.Round(upd_Subdivisions.Value), true);
                    }
                    else
                    {
                        _oclaControleurSubdivision.Ajoute_Fraction(v_Ligne_Subdivision.IDTache, (int)Math.Round(upd_Subdivisions.Value), false);
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as the add, but asks the controller to remove a level with level argument 0,
        /// then rebuilds the preview.
        /// </summary>
        private void f_Supprime_NiveauSubdivision()
        {
            for (int v_Ligne = 0, loopTo = _gamme_Temporaire.Count - 1; v_Ligne <= loopTo; v_Ligne++)
            {
                if (_oclaControleurSubdivision.LigneActive(v_Ligne))
                {
                    var v_Ligne_Subdivision = _oclaControleurSubdivision.GetLigne(v_Ligne);
                    if (rdo_Scinder.Checked)
                    {
                        _oclaControleurSubdivision.Suppprime_Niveau_Subdivision(v_Ligne_Subdivision.IDTache, 0);
                    }
                    else
                    {
                        _oclaControleurSubdivision.Supprime_Niveau_Fraction(v_Ligne_Subdivision.IDTache, 0);
                    }
                }
            }

            f_Charge_Wpf(true);
        }

        private void f_Supprime_Fraction(long iDTache)
        {
        }

        private void f_Suppprime_Subdivision(long iDTache)
        {
        }

        /// <summary>
        /// Removes the node of the level just above the current count, the one dropped when the
        /// count goes down: lowered to 3, it looks for subdivision 4, identifier -(id * 100). Links
        /// to neighbours of another subdivision are cut on their side; neighbours in the same
        /// subdivision keep their link. A missing node leaves the routing unchanged.
        /// </summary>
        private void f_Suppprime_Niveau_Subdivision(long p_ID_Tache)
        {
            var v_Noeuds = new List<INoeudReelVisu>();
            var v_Noeud = f_Recherche_Noeud(p_ID_Tache, (int)Math.Round(upd_Subdivisions.Value + 1m));
            foreach (var item in _gamme_Temporaire)
            {
                if (item.lngIdOrigine == p_ID_Tache && (decimal)item.NumSudivision == upd_Subdivisions.Value)
                {
                    v_Noeuds.Add(item);
                }
            }

            if (v_Noeud is null)
            {
                return;
            }

            foreach (var v_TacheEntrante in v_Noeud.Entrant)
            {
                if (v_TacheEntrante.NumSudivision != v_Noeud.NumSudivision)
                    v_TacheEntrante.Sortant.Remove(v_Noeud);
            }

            foreach (var w_TacheSortante in v_Noeud.Sortant)
            {
                if (w_TacheSortante.NumSudivision != v_Noeud.NumSudivision)
                    w_TacheSortante.Entrant.Remove(v_Noeud);
            }

            _gamme_Temporaire.Remove(v_Noeud);
        }

        /// <summary>
        /// Removes the level just above the current count for a fractioned task. Every predecessor
        /// is first linked to every successor so the chain stays connected: A → X → B becomes A →
        /// B. Then links to neighbours of other subdivisions are cut and the node leaves the
        /// routing.
        /// </summary>
        private void f_Supprime_Niveau_Fraction(long p_ID_Tache)
        {
            var v_Noeud = f_Recherche_Noeud(p_ID_Tache, (int)Math.Round(upd_Subdivisions.Value + 1m));
            if (v_Noeud is null)
            {
                return;
            }

            foreach (var v_TacheEntrante in v_Noeud.Entrant)
            {
                foreach (var v_TacheSortante in v_Noeud.Sortant)
                {
                    v_TacheSortante.AddEntrant(v_TacheEntrante);
                    v_TacheEntrante.AddSortant(v_TacheSortante);
                }
            }

            foreach (var w_TacheEntrante in v_Noeud.Entrant)
            {
                if (w_TacheEntrante.NumSudivision != v_Noeud.NumSudivision)
                    w_TacheEntrante.Sortant.Remove(v_Noeud);
            }

            foreach (var w_TacheSortante in v_Noeud.Sortant)
            {
                if (w_TacheSortante.NumSudivision != v_Noeud.NumSudivision)
                    w_TacheSortante.Entrant.Remove(v_Noeud);
            }

            _gamme_Temporaire.Remove(v_Noeud);
        }

        /// <summary>
        /// Derives a subdivision's identifier as minus the task identifier times 10 to the power
        /// (subdivision - 2). For task 42 that gives -42 for subdivision 2 and -4200 for
        /// subdivision 4; the result is negative for any positive task identifier.
        /// </summary>
        private int f_GetIdentitifiant_Subdivision(long p_IDTache, int p_intSubdivision)
        {
            return (int)(long)Math.Round(-(p_IDTache * Math.Pow(10d, (double)(p_intSubdivision - 2))));
        }

        /// <summary>
        /// Builds the chain of fractions for a task up to the current count, reusing nodes that
        /// already exist. The original node becomes fraction 1 and hands its predecessors to a
        /// temporary list. Each middle fraction feeds the one below it, and the last fraction takes
        /// over the saved predecessors. With 3 fractions the result is predecessors → 3 → 2 → 1 →
        /// original successors.
        /// </summary>
        private void f_Ajoute_Fraction(long iDTache)
        {
            var v_oTache = f_Recherche_Noeud(iDTache);
            var v_NouvTache = v_oTache.Clone();
            INoeudReelVisu v_NewTachePrec = null;
            var v_TacheEntrante_Temp = new List<INoeudReelVisu>();
            for (int v_NumSubdivision = 1, loopTo = (int)Math.Round(upd_Subdivisions.Value); v_NumSubdivision <= loopTo; v_NumSubdivision++)
            {
                if (v_NumSubdivision == 1)
                {
                    // Only a node not yet fractioned is renumbered; otherwise the chain below it
                    // is left as is.
                    if (v_oTache.NumSudivision == 0)
                    {
                        v_oTache.NumSudivision = v_NumSubdivision;
                        v_oTache.Couleur = f_getCouleurSubdivision(v_NumSubdivision);
                        foreach (var item in v_oTache.Entrant)
                        {
                            v_TacheEntrante_Temp.Add(item);
                            item.Sortant.Remove(v_oTache);
                        }
                    }

                    v_NewTachePrec = v_oTache;
                }
                else if (v_NumSubdivision == upd_Subdivisions.Value)
                {
                    {
                        var withBlock = f_Recherche_Noeud(iDTache, v_NumSubdivision);
                        if (withBlock is null)
                        {
                            v_NouvTache = v_oTache.Clone();
                            v_NouvTache.lngIdentifiant = f_GetIdentitifiant_Subdivision(v_oTache.lngIdentifiant, v_NumSubdivision);
                            v_NouvTache.NumSudivision = v_NumSubdivision;
                            v_NouvTache.Couleur = f_getCouleurSubdivision(v_NumSubdivision);
                            foreach (var v_Noeud3 in v_TacheEntrante_Temp)
                            {
                                v_Noeud3.AddSortant(v_NouvTache);
                                v_NouvTache.AddEntrant(v_Noeud3);
                            }

                            v_NouvTache.AddSortant(v_NewTachePrec);
                            v_NewTachePrec.AddEntrant(v_NouvTache);
                            foreach (var v_Noeud3 in v_TacheEntrante_Temp)
                            {
                                v_NouvTache.AddEntrant(v_Noeud3);
                            }

                            _gamme_Temporaire.Add(v_NouvTache);
                            v_NewTachePrec = v_NouvTache;
                        }
                        else
                        {
                            v_NewTachePrec = withBlock;
                        }
                    }
                }
                else if (v_NumSubdivision == upd_Subdivisions.Value - 1m)
                {
                    INoeudReelVisu v_Noeud = f_Recherche_Noeud(iDTache, v_NumSubdivision);
                    if (v_Noeud is null)
                    {
                        v_NouvTache = v_oTache.Clone();
                        v_NouvTache.lngIdentifiant = f_GetIdentitifiant_Subdivision(v_oTache.lngIdentifiant, v_NumSubdivision);
                        v_NouvTache.NumSudivision = v_NumSubdivision;
                        v_NouvTache.Couleur = f_getCouleurSubdivision(v_NumSubdivision);
                        v_NewTachePrec.AddEntrant(v_NouvTache);
                        v_NouvTache.AddSortant(v_NewTachePrec);
                        _gamme_Temporaire.Add(v_NouvTache);
                        v_NewTachePrec = v_NouvTache;
                    }
                    else
                    {
                        v_TacheEntrante_Temp.Clear();
                        foreach (var item in v_Noeud.Entrant)
                        {
                            v_TacheEntrante_Temp.Add(item);
                            item.Sortant.Remove(v_Noeud);
                        }

                        v_NewTachePrec = v_Noeud;
                    }
                }
                else
                {
                    INoeudReelVisu v_Noeud = f_Recherche_Noeud(iDTache, v_NumSubdivision);
                    if (v_Noeud is null)
                    {
                        v_NouvTache = v_oTache.Clone();
                        v_NouvTache.lngIdentifiant = f_GetIdentitifiant_Subdivision(v_oTache.lngIdentifiant, v_NumSubdivision);
                        v_NouvTache.NumSudivision = v_NumSubdivision;
                        v_NouvTache.Couleur = f_getCouleurSubdivision(v_NumSubdivision);
                        v_NewTachePrec.AddEntrant(v_NouvTache);
                        v_NouvTache.AddSortant(v_NewTachePrec);
                        _gamme_Temporaire.Add(v_NouvTache);
                        v_NewTachePrec = v_NouvTache;
                    }
                    else
                    {
                        v_NewTachePrec = v_Noeud;
                    }
                }
            }

            // The preview is recreated from scratch so it shows the new chain.
            f_Charge_Wpf(true);
        }

        /// <summary>
        /// Layout is suspended on both the form and the list so clearing every row redraws once.
        /// </summary>
        private void f_DeselectionneTout()
        {
            SuspendLayout();
            ctl_VueGenerale.SuspendLayout();
            _oclaControleurSubdivision.SelectionneTout(false);
            ctl_VueGenerale.ResumeLayout(true);
            ResumeLayout(true);
        }

        private void f_SelectionneTout()
        {
            SuspendLayout();
            ctl_VueGenerale.SuspendLayout();
            _oclaControleurSubdivision.SelectionneTout(true);
            // After every row is selected, the task that was selected before is put back.
            _oclaControleurSubdivision.Selectionne_Tache(_lngIdSelected);
            ctl_VueGenerale.ResumeLayout(true);
            ResumeLayout(true);
        }

        /// <summary>
        /// Shared by both radio buttons: the one being unchecked also fires, so only the one
        /// turning checked acts. After the controller changes type, the task of the first row
        /// becomes the selection.
        /// </summary>
        private void rdo_Fractionner_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SuspendLayout();
                ctl_VueGenerale.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                _oclaControleurSubdivision.Changer_Type(rdo_Fractionner.Checked ? eTypeSubdivision.Fractionner : eTypeSubdivision.Scinder);
                this.Cursor = Cursors.Default;
                _lngIdSelected = _oclaControleurSubdivision.GetID_TacheNumLigne(0);
                f_Selectionne_Tache_Vue_Gamme(_lngIdSelected);
                ctl_VueGenerale.ResumeLayout(true);
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Runs once a user resize is finished: resizes the top pane and redraws the preview at the
        /// new size.
        /// </summary>
        private void frmDialogSubdivisions_ResizeEnd(object sender, EventArgs e)
        {
            f_calcul_Hauteur_Splitter();
            f_Charge_Wpf(true);
        }

        private void ctl_VueGenerale_DeselectionneTout(ctlSubdivision_ListeTaches sender)
        {
            f_DeselectionneTout();
        }

        private void ctl_VueGenerale_SelectionneTout(ctlSubdivision_ListeTaches sender)
        {
            f_SelectionneTout();
        }

        /// <summary>
        /// Skipped while the constructor is loading, because InitializeComponent sets the client
        /// size before a controller exists.
        /// </summary>
        private void frmDialogSubdivisions_Resize(object sender, EventArgs e)
        {
            if (!_blnChargement)
            {
                f_calcul_Hauteur_Splitter();
                f_Charge_Wpf(true);
            }
        }

        /// <summary>
        /// Two checks before closing: data that fails Controle_Donnees shows a warning, and a
        /// failed creation shows an error. In both cases the dialog stays open so the user can
        /// correct or cancel.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!_oclaControleurSubdivision.Controle_Donnees())
            {
                System.Windows.MessageBox.Show(
                    _oBag.Local.GetText(Asy.Id_Res, "_#4148", "Veuillez-vous assurer de chaque subdivision est associée à une quantité non nulle"),
                    _oBag.Local.GetText(Asy.Id_Res, "_#0003", "Erreur de validation des données"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }

            if (!_oclaControleurSubdivision.Valider_Creation_Subdivisions())
            {
                string v_Message = _oBag.Local.GetText(Asy.Id_Res, "_#4149", "Une erreur est survenue lors de la création des subdivisions, aucune tâche n'a été créée.");
                string v_Titre = _oBag.Local.GetText(Asy.Id_Res, "_#4132", "Création des subdivisions");
                System.Windows.MessageBox.Show(v_Message, v_Titre, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            Close();
        }

        /// <summary>
        /// Closes without asking the controller to create anything.
        /// </summary>
        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A click on a row selects that row's task in the controller and in the preview.
        /// </summary>
        private void ctl_VueGenerale_Click(ctlSubdivision_ListeTaches sender, int NumLigne)
        {
            _oclaControleurSubdivision.Selectionne_Tache(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne));
            f_Selectionne_Tache_Vue_Gamme(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne));
        }

        /// <summary>
        /// A click on a subdivision cell: subdivision 1 uses the task's own identifier, and higher
        /// ones use the identifier the controller derives for that subdivision.
        /// </summary>
        private void ctl_VueGenerale_Click(ctlSubdivision_ListeTaches sender, int p_numSubdivison, int NumLigne)
        {
            if (p_numSubdivison == 1)
            {
                _oclaControleurSubdivision.Selectionne_Tache(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne));
                f_Selectionne_Tache_Vue_Gamme(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne));
            }
            else
            {
                _oclaControleurSubdivision.Selectionne_Tache(_oclaControleurSubdivision.GetIdentitifiant_Subdivision(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne), p_numSubdivison));
                f_Selectionne_Tache_Vue_Gamme(_oclaControleurSubdivision.GetIdentitifiant_Subdivision(_oclaControleurSubdivision.GetID_TacheNumLigne(NumLigne), p_numSubdivison));
            }
        }

        /// <summary>
        /// Blocks leaving the box while its text is not an integer, for example an empty text or
        /// "2.5", so that ValueChanged never sees a partly typed value.
        /// </summary>
        private void upd_Subdivisions_Validating(object sender, CancelEventArgs e)
        {
            if (!int.TryParse(upd_Subdivisions.Text, out _))
                e.Cancel = true;
        }
        /// <summary>
        /// Draws a three-dot grip in the middle of the splitter. For a splitter rectangle at left
        /// 0, width 1093, top 233 and height 6 the centre is (Math.Round(545.5), 235) = (546, 235),
        /// and the dots go at x 536, 546 and 556; a vertical splitter puts them 10 px above and
        /// below instead.
        /// </summary>
        private void SplitContainer1_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
            var center = new Point((int)Math.Round(SplitContainer1.SplitterRectangle.Left - 1 + SplitContainer1.SplitterRectangle.Width / 2d), (int)Math.Round(SplitContainer1.SplitterRectangle.Top - 1 + SplitContainer1.SplitterRectangle.Height / 2d));
            e.Graphics.FillEllipse(SystemBrushes.ControlText, center.X, center.Y, 2, 2);
            if (SplitContainer1.Orientation == Orientation.Horizontal)
            {
                e.Graphics.FillEllipse(SystemBrushes.ControlText, center.X - 10, center.Y, 2, 2);
                e.Graphics.FillEllipse(SystemBrushes.ControlText, center.X + 10, center.Y, 2, 2);
            }
            else
            {
                e.Graphics.FillEllipse(SystemBrushes.ControlText, center.X, center.Y - 10, 2, 2);
                e.Graphics.FillEllipse(SystemBrushes.ControlText, center.X, center.Y + 10, 2, 2);
            }
        }

        /// <summary>
        /// The hosted view is recreated after the pane is resized, except during loading.
        /// </summary>
        private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!_blnChargement)
            {
                f_Charge_Wpf(true);
            }
        }

        private void frmDialogSubdivisions_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Marks the selected task as principal once the form is visible; the view exists by then
        /// because Formulaire_Configurer built it.
        /// </summary>
        private void frmDialogSubdivisions_Shown(object sender, EventArgs e)
        {
            if (_lngIdSelected > 0)
            {
                _WpfChild.setPrincipal(_lngIdSelected);
            }
        }

        /// <summary>
        /// The view currently hosted in HostWpf_Gamme; every forced reload replaces it, so handlers
        /// are moved to the new instance each time.
        /// </summary>
        private DpWpf.Core.GammeView _WpfChild;
        /// <summary>
        /// Cache of converted nodes by identifier, used by f_ConvertitNoeud so that each node is
        /// converted only once.
        /// </summary>
        private Dictionary<long, NoeudReelVisu> _dicNoeuds;

        /// <summary>
        /// Node list read and changed in place by the fraction and subdivision helpers.
        /// </summary>
        private List<INoeudReelVisu> _gamme_Temporaire;

        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private DpWpf.Classes.claVisualisationGamme _oclaVisualisation;
        private claAppGestionTache _oClaTache;
        private claAppGestionModeAffichage _oclaModeAffichage;
        /// <summary>
        /// True only while the constructor runs InitializeComponent; it guards the resize and
        /// splitter handlers.
        /// </summary>
        private bool _blnChargement;

        /// <summary>
        /// Created by Formulaire_Initialiser; it holds the rows, the temporary routing and the
        /// result lists.
        /// </summary>
        private claControleurSubdivision _oclaControleurSubdivision;

        /// <summary>
        /// Identifier of the selected task; any value of zero or less counts as no selection.
        /// </summary>
        private long _lngIdSelected;

        private eTypeSubdivision _eTypeAction;

        private List<INoeudReelVisu> _ListNoeuds = new List<INoeudReelVisu>();
    }
}
