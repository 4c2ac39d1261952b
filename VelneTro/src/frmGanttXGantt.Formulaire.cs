/*
 * Partial class of the XGantt planning form, covering the form's lifecycle and its node glue.
 * Formulaire_Configurer builds the form: it hides the chart, freezes the form, sets the display
 * mode, ends XGantt loading, sets up the time scale and only then allows layer resizing.
 * Formulaire_Geler_Application and Formulaire_Geler_Xgantt hold the freeze state in two flags that
 * Configurer reads. f_Configurer_NouvelleTache and f_Noueud_Maj carry data between a chart node
 * and a task, and Modifie_Tache patches one field of a Maindata record. Formulaire_Fermer detaches
 * handlers and releases every collection before disposing the chart and closing the form.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : global::VelneTro.frmMDIRoot
    {
        #region Méthodes 

        // Configuration d'une tache 
        private bool f_Configurer_NouvelleTache(VcNode p_Node, DirectPlanning.claAppGestionTache p_Tache)
        {
            // True only when the node turns out to be a freshly pasted copy. In that case the task
            // is reloaded from its source, so the resource and start-up defaults below are
            // skipped.
            bool t_Existe = false;

            // A source id other than -1 means the node carries a task identity from the chart,
            // either its own or the one it was copied from.
            if (this.long_DataField(p_Node, NODE_ID_SOURCE) != -1L) 
            {
                //
                // -
                // - GESTION DE LA SIMPLE COPIE
                // -
                //
                // SI - Dans SovXGantt, la valeur dupliquée de la tache est différente de l'ID tache tache sous-jaçante sous SovXGantt,
                // alors c'est un enregistrement que l'on vient tout juste de copier et il faut l'enregistrer en base.
                if (this.long_DataField(p_Node, NODE_ID) != this.long_DataField(p_Node, NODE_ID_SOURCE))
                {
                    // - Ca revient à annuler la nouvelle tache 
                    p_Tache.Annuler();
                    // The new task is cancelled and unloaded before Dupliquer, so the duplicate
                    // starts from the source task's data rather than from the blank new one.
                    p_Tache.Decharger();
                    // -
                    // - Aller chercher les données de la tache que l'on vient de copier 
                    // -
                    p_Tache.Dupliquer(this.long_DataField(p_Node, NODE_ID_SOURCE));
                    // -
                    // - On utilise le flag qui indique si true  we are in the context of the duplication 
                    // -
                    t_Existe = true;
                }

                // Automatic numbering is switched off so that the chart's node id becomes the task
                // id. Example: node id 120 with source 87 is duplicated from 87 and saved as 120.
                // If both ids are 87, nothing is copied and the id stays 87.
                p_Tache.GestionAutomatiqueIndentifiant = false;
                p_Tache.Enregistrement.ID_TACHE = (long) this.long_DataField(p_Node, NODE_ID);
                // The id is written back into the node, so the node and the task record agree on
                // the same identifier.
                p_Node.set_DataField((short) 54, p_Tache.Enregistrement.ID_TACHE);
            }

            // The resource is resolved from the text in data field 9 of the node. Every later step
            // depends on finding it.
            DirectPlanning.dsRessource0.RESSOURCERow t_Res = DirectPlanning.claAppGestionRessource.getRecord(this._oPlanning, Conversions.ToString(p_Node.get_DataField((short) 9)));

            if (t_Res == null)
            {
                // With no matching resource the task is left unconfigured, and false tells the
                // caller to abandon the creation.
                return false;
            }

            if (!t_Existe)
            {
                // A resource label ending in " [*]" makes the new task unplanned before the
                // resource code is applied.
                if (((string)p_Node.get_DataField((short) 9)).Contains(" [*]"))
                    p_Tache.Non_Planifier();

                string t_CodRes = Conversions.ToString(t_Res.COD_RESSOURCE);
                p_Tache.ChangeCodeRessource(t_CodRes, true, System.Windows.Forms.DialogResult.No, true);

                // The start date is copied only when the node holds a real date after
                // XGANTT_DATE_NULLE. Otherwise the task keeps the start date it already has.
                if (date_DataField(p_Node, NODE_DATE_DEBUT_TACHE) > DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
                {
                    var dernier_jour = this.date_DataField(p_Node, NODE_DATE_DEBUT_TACHE);
                    if (dernier_jour.Year >= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE.Year)
                    {
                        p_Tache.Date_Debut_Tache = (DateTime)this.date_DataField(p_Node, NODE_DATE_DEBUT_TACHE);
                    }
                    else
                    {
                        p_Tache.Date_Debut_Tache = dernier_jour;
                    }
                }
            }

            // -
            // - Cas d'une duplicate d'une tache -> On donne la main à cette dernière, qui ensuite récupère les 
            // informations 
            // -
            else if (date_DataField(p_Node, NODE_DATE_DEBUT_TACHE) > DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
            {
                // In the duplicate case the source task's resource and planning state are kept,
                // and only the start date comes from where the node was dropped.
                var dernier_jour = this.date_DataField(p_Node, NODE_DATE_DEBUT_TACHE);
                if (dernier_jour.Year >= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE.Year)
                {
                    p_Tache.Date_Debut_Tache = (DateTime)this.date_DataField(p_Node, NODE_DATE_DEBUT_TACHE);
                }
                else
                {
                    p_Tache.Date_Debut_Tache = dernier_jour;
                }
            }

            // Cellular multi-station plannings skip both the duration setup and the start-time
            // rounding below.
            if (_oPlanning.Type_Planning != eTypePlanning.CellulaireMultiposte)
            {
                // Either a non-negative planned duration or non-empty text in data field 4 means
                // the chart supplied a duration itself.
                if (int_DataField(p_Node, NODE_DUREE_TACHE) > -1 || Convert.ToString(p_Node.get_DataField((short) 4)).Trim().Length > 0)
                {
                    // - Quand xgantt envoie -1 pour la durée planifiée, il faut prendre la durée prévue qui est envoyé pour mettre à jour 
                    if (int_DataField(p_Node, NODE_DUREE_TACHE) > -1)
                    {
                        p_Tache.Duree_Passage_Prevue = (int)int_DataField(p_Node, NODE_DUREE_TACHE);
                    }
                    else if (((string)p_Node.get_DataField((short) 4)).Trim().Length > 0)
                    {
                        // A planned duration of -1 together with text in field 4 makes the
                        // increased duration (NODE_DUREE_TACHE_MAJOREE) the expected duration.
                        p_Tache.Duree_Passage_Prevue = (int)int_DataField(p_Node, NODE_DUREE_TACHE_MAJOREE);
                    }
                    else
                    {
                        p_Tache.Duree_Passage_Prevue = 0;
                    }
                }
                else
                {
                    // - Récupération des durées courtes dans les paramètres du logiciel.
                    p_Tache.Duree_Passage_Prevue = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.Parametre, DirectPlanning.eSousChapitreSysRegistre_General.PARAMETRES_DIVERS, DirectPlanning.eCleSysRegistre_Taches.DUREE_OPERATION_COURTE_HM);
                }

                // The start time snaps to a quarter-hour grid. Minutes 0–15 go to :00, for example
                // 10:10 becomes 10:00. Minutes 16–44 go to :30, so 10:20 and 10:40 both become
                // 10:30. Minutes 45 and up go to the next hour, so 10:50 becomes 11:00. A start at
                // exactly :30 matches no branch and is kept. Seconds are never touched.
                if (p_Tache.Date_Debut_Tache.Minute <= 15)
                {
                    p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(-p_Tache.Date_Debut_Tache.Minute);
                }
                else if (p_Tache.Date_Debut_Tache.Minute > 15 && p_Tache.Date_Debut_Tache.Minute < 30)
                {
                    p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
                }
                else if (p_Tache.Date_Debut_Tache.Minute > 30 && p_Tache.Date_Debut_Tache.Minute < 45)
                {
                    p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
                }
                else if (p_Tache.Date_Debut_Tache.Minute >= 45)
                {
                    p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(60 - p_Tache.Date_Debut_Tache.Minute);
                }
            }

            // True means a resource was found and the task now holds its id, start, duration and
            // resource values.
            return true;
        }
        /// <summary>
        /// Copies a task row's schedule back into its chart node so the bar reflects the saved
        /// task. It also sets the row's ERP id to "0" first.
        /// </summary>
        private void f_Noueud_Maj(VcNode p_Node, dsTache1.TACHERow p_Tache)
        {
            // Tache Signature à la main
            p_Tache.ID_TACHE_ERP = "0";
            // Writing the start date by its named index and again into field 2 keeps both node
            // fields in step with DATE_DEBUT_TACHE.
            p_Node.set_DataField(NODE_DATE_DEBUT_TACHE, (object)p_Tache.DATE_DEBUT_TACHE);
            // -
            // - Pour les Milestone 
            // -
            if (p_Tache.FLAG_TACHE_A_PLANIFIER == true)
                p_Node.set_DataField((short) 25, (object) 1);
            else
                p_Node.set_DataField((short) 25, (object) 0);
            // The remaining fields receive the row's end date, progress, planned duration and
            // calendar code. The node is refreshed from them on the next chart update.
            p_Node.set_DataField((short) 2, (object) p_Tache.DATE_DEBUT_TACHE);
            p_Node.set_DataField((short) 5, (object) p_Tache.DATE_FIN_TACHE);
            p_Node.set_DataField((short) 26, (object) p_Tache.DEGRE_AVANCEMENT);
            p_Node.set_DataField((short) 3, (object) p_Tache.DUREE_TACHE_PLANIFIEE);
            p_Node.set_DataField((short) 6, (object) p_Tache.SUP_COD_CALENDRIER);
        }

        /// <summary>
        /// Routes the mouse wheel by modifier key, and the wheel direction picks the sign. Alt
        /// alone moves to the next or previous period, and Control alone changes the zoom factor by
        /// 5. Shift with Control stretches or shrinks the time scale by 20. Any other combination
        /// does nothing except refocus the chart.
        /// </summary>
        private void OnMouseWheel(object subject, MouseEventArgs e)
        {
            // Dézoom/zoom avec la molette
            if ((Control.ModifierKeys & Keys.Shift) == 0)
            {
                // Equality tests are used, so Alt or Control combined with another modifier falls
                // through without action.
                if (Control.ModifierKeys == Keys.Alt)
                {
                    if (e.Delta > 0)
                    {
                        Action_Aller(eNavigationXgantt.NAVIG_PERIODE_SUIVANTE);
                    }
                    else
                    {
                        Action_Aller(eNavigationXgantt.NAVIG_PERIODE_PRECEDENTE);
                    }
                }
                else if (Control.ModifierKeys == Keys.Control)
                {
                    if (e.Delta > 0)
                    {
                        _frmMain.ZoomFactor += 5;
                    }
                    else
                    {
                        _frmMain.ZoomFactor += -5;
                    }
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control) // Controle -> Allonger ou dezoomer l'échelle de temps en largeur 
            {
                if (e.Delta > 0)
                {
                    Action_EchelleTemps_Etendre(20);
                }
                else
                {
                    Action_EchelleTemps_Etendre(-20);
                }
            }

            // Focus goes back to the chart so keyboard handling stays on it after the wheel
            // action.
            obj_gantt.Focus();
        }

        /// <summary>
        /// A click anywhere on the chart closes the overview window if it is open and clears the
        /// main form's matching flag. It then raises ClickGantt to subscribers.
        /// </summary>
        private void obj_gantt_Click(object sender, EventArgs e)
        {
            if (obj_gantt.WorldView.Visible == true)
            {
                obj_gantt.WorldView.Visible = false;
                _frmMain.VueGlobaleActive = false;
            }
            // Runs on every click, whether or not the overview was visible.
            this.Action_Afficher_VueGlobale(false);
            if (ClickGantt is not null)
            {
                ClickGantt(this, new EventArgs());
            }

            // Modif 2012 -> Lorsque j'utilisais le clavier pour changer de modules, le focus du xgantt prenait le statut active 
            obj_gantt.Focus();
        }
        /// <summary>
        /// Double-clicking the numeric scale opens the dates form.
        /// </summary>
        private void obj_gantt_VcNumericScaleLeftDoubleClicking(object sender, VcNumericScaleClickingEventArgs e)
        {
            this.Action_Afficher_Formulaire_Dates();
        }

        private void CallBackMethodForDelegate()
        {
        }

        /// <summary>
        /// Makes the chart visible again, undoing the hide done at the start of
        /// Formulaire_Configurer.
        /// </summary>
        public void Formulaire_Finir_Chargement()
        {
            obj_gantt.Visible = true;
        }

        /// <summary>
        /// Disabling a menu item also hides each ToolStripMenuItem child, and enabling it shows
        /// them again. Other dropdown entries such as separators keep their state.
        /// </summary>
        private void f_DisableMenuItem(ToolStripMenuItem p_menuItem, bool p_disable)
        {
            if (p_disable == true)
            {
                p_menuItem.Enabled = false;
                foreach (object i_menu in p_menuItem.DropDownItems)
                {
                    if (i_menu is ToolStripMenuItem)
                        (i_menu as ToolStripMenuItem).Visible = false;
                }
            }
            else
            {
                p_menuItem.Enabled = true;
                foreach (object i_menu in p_menuItem.DropDownItems)
                {
                    if (i_menu is ToolStripMenuItem)
                        (i_menu as ToolStripMenuItem).Visible = true;
                }
            }
        }

        /// <summary>
        /// Every error XGantt reports is answered with vcRetStatFalse.
        /// </summary>
        private void obj_gantt_VcErrorOccuring(object sender, VcErrorOccuringEventArgs e)
        {
            e.ReturnStatus = VcReturnStatus.vcRetStatFalse;
        }

        /// <summary>
        /// The finalizer detaches and disposes the two timers so their Tick handlers no longer
        /// point at this form.
        /// </summary>
        ~frmGanttXGantt()
        {
            if (_timer is not null)
            {
                _timer.Tick -= f_Timer_Deplacement;
                _timer.Dispose();
            }

            if (_tmrIci is not null)
            {
                _tmrIci.Tick -= f_Timer_Ici;
                _tmrIci.Dispose();
            }
        }
        /// <summary>
        /// Copies the chart's zoom into the main form so its zoom setting matches the chart after a
        /// zoom from any source.
        /// </summary>
        private void obj_gantt_VcZoomFactorModified(object sender, VcZoomFactorModifiedEventArgs e)
        {
            _frmMain.ZoomFactor = Gantt.ZoomFactor;
        }
        /// <summary>
        /// Builds the form for display while showing progress from 30 to 99. The chart stays hidden
        /// until Formulaire_Finir_Chargement, and resizing of task layers is enabled only at the
        /// very end. Always returns true.
        /// </summary>
        public override bool Formulaire_Configurer()
        {
            // Despite its name, this flag records whether this call did the freezing. Only in that
            // case is the freeze lifted before the preferences step.
            bool t_Erreur = false;

            _ = base.Formulaire_Configurer();

            // The tooltip display time is set to 32000.
            obj_gantt.ToolTipDuration = 32000;
            obj_gantt.Visible = false;

            if (DirectPlanning.claGlobalInfo.ModeTrace == true)
            {
                _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Configurer");
            }

            Formulaire_Construire_Titre();

            _oBag.Progression.ModifierProgression1(30, _oBag.Local.GetText(0, "_#2197", "Chargement des calendriers"));

            // The form is shown and DoEvents runs before the long setup, so the window and its
            // parent paint first.
            base.Show();
            if (this.ParentForm != null)
            {
                this.ParentForm.Refresh();
            }
            System.Windows.Forms.Application.DoEvents();
            // - La méthode est toujours appelé en dehors
            if (!_blnFormulaire_Geler)
            {
                // If the caller has not frozen the application, this call freezes it and takes
                // charge of unfreezing it.
                this.Formulaire_Geler_Application(true);
                t_Erreur = true;
            }
            else
            {
                // If the caller already froze, only the chart's layout and updating are suspended,
                // and the caller's freeze stays in place.
                obj_gantt.SuspendLayout();
                obj_gantt.SuspendUpdate(true);
            }

            // Initialisation du mode d'affichage
            Action_Changer_Affichage(_frmMain.GetModeAffichage(), true, false, true);

            _oBag.Progression.ModifierProgression1(97, _oBag.Local.GetText(0, "_#2157", "Lissage du planning."));

            _oBag.Progression.ModifierProgression1(97, _oBag.Local.GetText(0, "_#2732", "Clôture du chargement"));

            if (DirectPlanning.claGlobalInfo.ModeTrace == true)
            {
                _oBag.Trace.AjouterChrono("frmGantt : EndLoading Xgantt");
            }

            // EndLoading is called after the display mode has been applied, so the chart finishes
            // loading with that mode's content.
            obj_gantt.EndLoading();

            if (DirectPlanning.claGlobalInfo.ModeTrace == true)
            {
                _oBag.Trace.AjouterChrono("frmGantt : Update Xgantt");
            }

            _oBag.Progression.ModifierProgression1(98, _oBag.Local.GetText(0, "_#2130", "Actualisation du planning"));

            // Any active node filter is removed, so every node is shown after loading.
            if (obj_gantt.ActiveNodeFilter is not null)
            {
                obj_gantt.ActiveNodeFilter = null;
            }

            if (t_Erreur)
            {
                this.Formulaire_Geler_Application(false);
            }

            _oBag.Progression.ModifierProgression1(99, _oBag.Local.GetText(0, "_#2733", "Préférences utilisateur"));

            // The time scale is set up after the unfreeze, just before the forced Update.
            Xgantt_Initialiser_EchelleTemps();

            obj_gantt.Update();
            System.Windows.Forms.Application.DoEvents();
            // On a screen shorter than 850 pixels the chart opens zoomed to 120.
            if (CalreVo.Controls.SystemTools.GetScreens(this.Location).Bounds.Height < 850)
            {
                obj_gantt.Zoom(120);
            }

            // Marks the form as fully loaded for the rest of the class.
            _Formulaire_Charge = true;

            if (DirectPlanning.claGlobalInfo.ModeTrace == true)
            {
                _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Configurer");
            }
            // - On laisse le redimensionnement seulement à la fin du chargement du diagramme de gantt 
            this.Formulaire_Active_Redimensionnement();
            return true;
        }

        public void Formulaire_Construire_Titre()
        {
            // The title is the database name, with a localized suffix added for demonstration
            // plannings.
            this.Text = _oPlanning.FileInfo.DataBaseName;
            if (_oPlanning.Planning_Demonstration)
            {
                Text = Text + " - " + _oBag.Local.GetText(0, "_#2147", "Planning de démonstration");
            }
        }

        /// <summary>
        /// Makes every layer whose name starts with NOM_LAYER_TACHE resizable with
        /// VcLayerSizeability.L. In consultation mode it also stops users from creating nodes.
        /// </summary>
        public void Formulaire_Active_Redimensionnement()
        {
            for (int i = 0; i <= obj_gantt.LayerCollection.Count - 1; i++)
            {
                if (obj_gantt.LayerCollection.LayerByIndex((short) i).Name.StartsWith(NOM_LAYER_TACHE))
                {
                    obj_gantt.LayerCollection.LayerByIndex((short) i).Sizeable = VcLayerSizeability.L;
                }
            }

            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                obj_gantt.NodeCreationAllowed = false;
            }
        }

        /// <summary>
        /// Tears the form down in this order: event handlers, cached collections, the main form's
        /// resource window, chart data, the chart control and the helper pictures. It then closes
        /// the form. If any step throws, the remaining steps are skipped and the message is shown
        /// in a box.
        /// </summary>
        public void Formulaire_Fermer(object p_menuConfigurer)
        {
            try
            {
                obj_gantt.VcTextEntrySupplying -= obj_gantt_VcTextEntrySupplying;
                obj_gantt.AllowDrop = false;

                _CalendrierEchelle = null;
                _NodeColMarked = null;
                _NodeCurr = null;
                // - Libération mémoire ? Car la fermeture est brutale en ce qui concerne pour _NodeOrder
                if (_NodeOrder is not null)
                {
                    _NodeOrder.Clear();
                    _NodeOrder = null;
                }
                // - 
                if (_tab_pop_Tache_Marqueur is not null)
                {
                    // Each of the ten marker menu entries is detached from its own Click handler,
                    // by its fixed index, before the array is cleared and released.
                    if (_tab_pop_Tache_Marqueur[0] is not null)
                    {
                        _tab_pop_Tache_Marqueur[0].Click -= Pop_Tache_Marqueur_1_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[1] is not null)
                    {
                        _tab_pop_Tache_Marqueur[1].Click -= Pop_Tache_Marqueur_2_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[2] is not null)
                    {
                        _tab_pop_Tache_Marqueur[2].Click -= Pop_Tache_Marqueur_3_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[3] is not null)
                    {
                        _tab_pop_Tache_Marqueur[3].Click -= Pop_Tache_Marqueur_4_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[4] is not null)
                    {
                        _tab_pop_Tache_Marqueur[4].Click -= Pop_Tache_Marqueur_5_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[5] is not null)
                    {
                        _tab_pop_Tache_Marqueur[5].Click -= Pop_Tache_Marqueur_6_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[6] is not null)
                    {
                        _tab_pop_Tache_Marqueur[6].Click -= Pop_Tache_Marqueur_7_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[7] is not null)
                    {
                        _tab_pop_Tache_Marqueur[7].Click -= Pop_Tache_Marqueur_8_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[8] is not null)
                    {
                        _tab_pop_Tache_Marqueur[8].Click -= Pop_Tache_Marqueur_9_Click;
                    }
                    if (_tab_pop_Tache_Marqueur[9] is not null)
                    {
                        _tab_pop_Tache_Marqueur[9].Click -= Pop_Tache_Marqueur_10_Click;
                    }
                    Array.Clear(_tab_pop_Tache_Marqueur, 0, _tab_pop_Tache_Marqueur.Length);
                    _tab_pop_Tache_Marqueur = null;
                }

                if (_tabTacheAjoutee is not null)
                {
                    _tabTacheAjoutee.Clear();
                    _tabTacheAjoutee = null;
                }

                if (_frmMain is not null)
                {
                    // The main form's resource window is closed before the reference to the main
                    // form is dropped.
                    _frmMain.Fermer_Formulaire_Ressource();
                }
                _frmMain = null;

                obj_gantt.Click -= obj_gantt_Click;
                obj_gantt.KeyDown -= obj_gantt_KeyDown;
                obj_gantt.MouseWheel -= OnMouseWheel;
                obj_gantt.VcDateLineModifying -= obj_gantt_VcDateLineModifying;
                obj_gantt.VcDateLineRightClicking -= obj_Gantt_VcDateLineRightClicking;
                obj_gantt.VcDiagramHorizontalScrolling -= obj_gantt_VcDiagramHorizontalScrolling;
                obj_gantt.VcDiagramLeftClicking -= obj_Gantt_VcDiagramLeftClicking;
                obj_gantt.VcDiagramLeftDoubleClicking -= obj_gantt_VcDiagramLeftDoubleClicking;
                obj_gantt.VcDiagramRightClicking -= obj_Gantt_VcDiagramRightClicking;
                obj_gantt.VcLinkCreated -= obj_gantt_VcLinkCreated;
                obj_gantt.VcLinkCreating -= obj_gantt_VcLinkCreating;
                obj_gantt.VcLinkDeleted -= obj_gantt_VcLinkDeleted;
                obj_gantt.VcLinkDeleting -= obj_gantt_VcLinkDeleting;
                obj_gantt.VcNodeCreated -= obj_gantt_VcNodeCreated;
                obj_gantt.VcNodeCreating -= obj_gantt_VcNodeCreating;
                obj_gantt.VcNodeDeleting -= obj_gantt_VcNodeDeleting;
                obj_gantt.VcNodeLeftClicking -= obj_gantt_VcNodeLeftClicking;
                obj_gantt.VcNodeLeftDoubleClicking -= obj_Gantt_VcNodeLeftDoubleClicking;
                obj_gantt.VcNodeModifying -= obj_gantt_VcNodeModifying;
                obj_gantt.VcNodeRightClicking -= obj_Gantt_VcNodeRightClicking;
                obj_gantt.VcNodesMarked -= obj_gantt_VcNodesMarked;
                obj_gantt.VcNumericScaleLeftDoubleClicking -= obj_gantt_VcNumericScaleLeftDoubleClicking;
                obj_gantt.VcTextEntrySupplying -= obj_gantt_VcTextEntrySupplying;
                obj_gantt.VcTimeScaleLeftDoubleClicking -= obj_Gantt_VcTimeScaleLeftDoubleClicking;
                obj_gantt.VcToolTipTextSupplying -= obj_gantt_VcToolTipTextSupplying;
                obj_gantt.VcViewComponentsSizeModified -= obj_gantt_VcViewComponentsSizeModified;
                // - Il manquait des pointeurs à détruire 
                obj_gantt.VcTimeScaleSectionRescaling -= obj_gantt_VcTimeScaleSectionRescaling;

                obj_gantt.VcTimeScaleRightClicking -= obj_Gantt_VcTimeScaleRightClicking;
                obj_gantt.VcTimeScaleSectionRescaling -= obj_gantt_VcTimeScaleSectionRescaling;
                obj_gantt.VcGroupLeftDoubleClicking -= obj_gantt_VcGroupLeftDoubleClicking;
                obj_gantt.VcGroupRightClicking -= obj_Gantt_VcGroupRightClicking;
                obj_gantt.VcLinksLeftDoubleClicking -= obj_Gantt_VcLinksLeftDoubleClicking;
                obj_gantt.VcLinksRightClicking -= obj_Gantt_VcLinksRightClicking;
                obj_gantt.VcWorldViewClosed -= this.XGantt_WorldView_Close;

                if (_lstCoulEntite is not null)
                {
                    _lstCoulEntite.Clear();
                    _lstCoulEntite = null;
                }

                if (_lstCoulGrpRessource is not null)
                {
                    _lstCoulGrpRessource.Clear();
                    _lstCoulGrpRessource = null;
                }
                if (_lstCoulOperation is not null)
                {
                    _lstCoulOperation.Clear();
                    _lstCoulOperation = null;
                }

                if (_lstCoulRessource is not null)
                {
                    _lstCoulRessource.Clear();
                    _lstCoulRessource = null;
                }

                if (_lstCoulTechnique is not null)
                {
                    _lstCoulTechnique.Clear();
                    _lstCoulTechnique = null;
                }

                if (_lstCoulUnite is not null)
                {
                    _lstCoulUnite.Clear();
                    _lstCoulUnite = null;
                }

                if (_lstCoulDonneeRef is not null)
                {
                    _lstCoulDonneeRef.Clear();
                    _lstCoulDonneeRef = null;
                }

                _p = null;
                _CalendarCollection = null;
                _donneeGrp = null;
                _donneePro = null;
                _donneeProTri = null;
                _donneeTri = null;
                _WorkDayCollection = null;
                _WorkWeekCollection = null;
                _NodeColMarked = null;

                _tabLinkVisibles.Clear();

                obj_gantt.SuspendLayout();
                obj_gantt.Hide();
                // Pour la taskmanager, on voit que l'appel ne s'arrete jamais. 
                // He je pense que la mise à zero doit régler le prmblème des fillles en suspend 
                // Idem, sans le second, l'application ne se ferme pas.
                try
                {
                    // APPLICATION is reset first and DATA second. Exceptions are swallowed so that
                    // closing carries on even if a reset fails.
                    obj_gantt.Reset(VcResetAction.APPLICATION);
                    obj_gantt.Reset(VcResetAction.DATA);
                }
                catch
                {
                }

                obj_gantt.ContextMenuStrip = null;
                this.AllowDrop = false;
                obj_gantt.AllowDrop = false;


                if (_ListEvidences is not null)
                {
                    _ListEvidences.Clear();
                }
                if (_ListNodeTache is not null)
                {
                    _ListNodeTache.Clear();
                }
                if (_lstMiseEnEvidenceCourante is not null)
                {
                    _lstMiseEnEvidenceCourante.Clear();
                }
                _TacheCurr = null;
                _NodeCurr = null;
                _oPlanning = null;
                _oBag = null;
                // _oFormStatus, the chart and both pictures are disposed without null checks. A
                // failure here jumps to the message box and skips Close.
                _oFormStatus.Dispose();
                obj_gantt.Dispose();
                obj_gantt = null;
                // - Les deux objets bidons doivent aussi être détruis 
                pic_bidon.Dispose();
                pic_logo.Dispose();
                _TacheCurr = null;
                if (_ToolTip is not null)
                {
                    _ToolTip.Dispose();
                    _ToolTip = null;
                }
                // Close runs last, after every resource held by the form has been released.
                this.Close();
            }
            catch (Exception t_ex)
            {
                MessageBox.Show(this, t_ex.Message, "DirectPlanning 4");
            }
        }

        /// <summary>
        /// Freezes or releases the whole form. Freezing sets the flag, shows the wait cursor,
        /// freezes the chart, suspends layout and disables the form. Releasing runs the same steps
        /// in reverse order. Errors are only shown in a message box.
        /// </summary>
        public void Formulaire_Geler_Application(bool p_Geler)
        {
            try
            {
                if (p_Geler)
                {
                    // Formulaire_Configurer reads this flag to decide whether it must freeze and
                    // unfreeze itself.
                    _blnFormulaire_Geler = true;
                    this.Cursor = Cursors.WaitCursor;
                    this.Formulaire_Geler_Xgantt(true);
                    this.SuspendLayout();
                    this.Enabled = false;
                }
                else
                {
                    this.Enabled = true;
                    this.ResumeLayout();
                    this.Formulaire_Geler_Xgantt(false);
                    this.Cursor = Cursors.Default;
                    _blnFormulaire_Geler = false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        //
        //- Méthodes concernant XGantt 
        //
        protected void Formulaire_Geler_Xgantt(bool p_Geler)
        {
            // Does nothing when there is no chart, for example once it has been released during
            // closing.
            if (getGantt() is null)
            {
                return;
            }
            if (p_Geler)
            {
                // _Formulaire_Xgantt_Gele makes freezing idempotent: a second freeze or unfreeze
                // in a row only writes a trace line.
                if (!_Formulaire_Xgantt_Gele)
                {
                    set_GanttEnable(false);

                    // Chart redraws are suspended only while both the form and the chart are
                    // visible. Hidden controls just get disabled.
                    if (this.Visible == true & getGantt().Visible == true)
                    {
                        getGantt().SuspendUpdate(true);
                        if (DirectPlanning.claGlobalInfo.ModeTrace == true)
                        {
                            _oBag.Trace.AjouterInfo("frmGantt : SUSPEND UPDATE ON");
                        }
                    }

                    _Formulaire_Xgantt_Gele = true;
                }
                else if (DirectPlanning.claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.AjouterInfo("frmGantt : Tentative de SuspendUpdate(true) alors que le suspend update est déjà activé");
                }
            }
            else if (_Formulaire_Xgantt_Gele)
            {
                // The chart is updated before redraws resume, so pending changes are applied in
                // one pass.
                getGantt().Update();
                if (this.Visible == true)
                {
                    // SuspendUpdate(false) and ResumeLayout run only if the form is visible.
                    getGantt().SuspendUpdate(false);
                    getGantt().ResumeLayout(true); // Bug lorsqu'on double clic sur un bien à l'écran, pas de lien qui apparait. 
                    if (DirectPlanning.claGlobalInfo.ModeTrace == true)
                    {
                        _oBag.Trace.AjouterInfo("frmGantt : SUSPEND UPDATE OFF");
                    }
                }
                set_GanttEnable(true);
                // The logo picture is brought back in front of the chart once it is live again.
                pic_logo.BringToFront();
                _Formulaire_Xgantt_Gele = false;
            }
            else if (DirectPlanning.claGlobalInfo.ModeTrace)
            {
                _oBag.Trace.AjouterInfo("frmGantt : Tentative de SuspendUpdate(false) alors que le suspend update est déjà désactivé");
            }
        }

        /// <summary>
        /// Overwrites one field of a task's record in the chart's Maindata table. It reads the
        /// record's data array, replaces the entry at p_idChamp with p_Valeur and writes the whole
        /// array back.
        /// </summary>
        public void Modifie_Tache(long p_idTache, int p_idChamp, object p_Valeur)
        {
            VcDataTable i_MainData = Gantt.DataTableCollection.DataTableByName("Maindata");
            VcDataRecord i_dataRecord;
            // This array is replaced by the record's own data on the next read, so p_idChamp must
            // be a valid index in that returned array.
            object[] i_Data = new object[65];

            i_dataRecord = i_MainData.DataRecordCollection.DataRecordByID(p_idTache);
            i_Data = XGantt_getRecordData(i_dataRecord);
            i_Data[p_idChamp] = p_Valeur;
            XGantt_setRecordData(i_dataRecord, i_Data);
        }
        #endregion
    }
}
