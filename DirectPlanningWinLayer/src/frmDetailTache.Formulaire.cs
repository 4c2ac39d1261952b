/*
 * Drives a task detail form: it shows conditional tabs and picks a default entity picker on
 * activation, and it lays out the bottom controls on resize. It also hosts a WPF routing view of
 * the task's real network, builds the marker rows, and manages the entity and process information
 * pickers. The marker and picker handlers edit the shared ClasseGestion task model, then refresh
 * the detail control, the ticket and the form sections in a fixed order. _FormulaireCharge becomes
 * true only at the end of the first activation, and marker clicks and deactivations are ignored
 * until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using DpWpf.Core;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailTache : frmAdvDetailRoot
    {
        /// <summary>
        /// On each activation, re-shows the technical and needs tabs if they were hidden and now
        /// have content. On the first activation only, it also selects a default entity picker.
        /// </summary>
        private void frmDetailTache_Activated(object sender, EventArgs e)
        {
            int Index_Tab;

            // OriginalIndex is the tab's intended position. If fewer pages exist now, the last
            // page index is used instead, so with 3 pages and an OriginalIndex of 5 the page at
            // index 2 is checked.
            Index_Tab = tab_Technique.OriginalIndex;
            // Acts only when the control is visible but its hosting tab page is hidden.
            if (tab_Technique.Visible & !TabPage.GetTabPageOfComponent(tab_Technique).Visible)
            {
                if (tab_Technique.OriginalIndex >= ctl_Onglets.TabPages.Count)
                {
                    Index_Tab = ctl_Onglets.TabPages.Count - 1;
                }

                if (!ReferenceEquals(ctl_Onglets.TabPages[Index_Tab], null))
                {
                    if (string.Compare(ctl_Onglets.TabPages[Index_Tab].Name, "tab_Technique", ignoreCase: true) != 0)
                    {
                        // The page is shown only when the tab at the computed index is not the
                        // technical tab itself, the resource is loaded, and it has at least one
                        // active technical element.
                        if ((string.Compare(ctl_Onglets.TabPages[Index_Tab].Name, "tab_Technique", ignoreCase: true) != 0) & ClasseGestion.Ressource.EstCharger && ClasseGestion.Ressource.Elements_Techniques_Actifs().Count > 0)
                        {
                            TabPage.GetTabPageOfComponent(tab_Technique).Visible = true;
                        }
                    }
                }
            }

            // Same process as the technical tab, but the condition to show the page is that the
            // loaded resource has at least one need.
            Index_Tab = tab_Besoins.OriginalIndex;
            if (tab_Besoins.Visible & !TabPage.GetTabPageOfComponent(tab_Besoins).Visible)
            {
                if (tab_Besoins.OriginalIndex >= ctl_Onglets.TabPages.Count)
                {
                    Index_Tab = ctl_Onglets.TabPages.Count - 1;
                }

                if (!ReferenceEquals(ctl_Onglets.TabPages[Index_Tab], null))
                {
                    if (string.Compare(ctl_Onglets.TabPages[Index_Tab].Name, "tab_Besoins", ignoreCase: true) != 0)
                    {
                        if ((string.Compare(ctl_Onglets.TabPages[Index_Tab].Name, "tab_Besoins", ignoreCase: true) != 0) & ClasseGestion.Ressource.EstCharger && ClasseGestion.Ressource.Ressource_Besoin.Count > 0)
                        {
                            TabPage.GetTabPageOfComponent(tab_Besoins).Visible = true;
                        }
                    }
                }
            }

            // Default picker selection runs once, before _FormulaireCharge is set at the end of
            // this method. Later activations keep whatever the user selected.
            if (!_FormulaireCharge)
            {
                int intSelec = _intSelectionCourante;

                // ferme les eventuels entités
                if (((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]) != null)
                {
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]).Selectionner = false;
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]).BackColor = System.Drawing.SystemColors.Control;
                }

                // Clears the selection and colour of the ENTITE_1 to ENTITE_10 pickers, so only
                // one picker ends up selected below.
                for (int z = 1; z <= 10; z++)
                {
                    if (((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + z]) != null)
                    {
                        ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + z]).Selectionner = false;
                        ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + z]).BackColor = System.Drawing.SystemColors.Control;
                    }
                }

                // _TypeSelectionCourante picks the picker family: 1 uses entity number intSelec
                // and 2 uses process information number intSelec. Any other case, or a picker that
                // does not exist, falls back to the task identifier picker.
                if (_TypeSelectionCourante == 1 && intSelec != 0 && flp_Entites.Controls["ENTITE_" + intSelec] != null)
                {
                    // selection par defaut avec les numero d'entités
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + intSelec]).Selectionner = true;
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + intSelec]).SetCheck();
                }
                else if (_TypeSelectionCourante == 2 && intSelec != 0 && flp_Entites.Controls["INFORMATION_" + intSelec] != null)
                {
                    // sélection par défaut avec les numero d'informations de process
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["INFORMATION_" + intSelec]).Selectionner = true;
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["INFORMATION_" + intSelec]).SetCheck();
                }
                else if (((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]) != null)
                {
                    // selection par défaut avec les identifiants de tâches
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]).Selectionner = true;
                    ((CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls["ENTITE_TACHE"]).SetCheck();
                }
            }

            _FormulaireCharge = true;
        }

        /// <summary>
        /// Disposes the navigation control once the form has closed, if it exists.
        /// </summary>
        private void frmDetailTache_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CtlDetailTacheNavigation1 is object)
            {
                CtlDetailTacheNavigation1.Dispose();
            }
        }

        /// <summary>
        /// Lets the form handle each message first, then passes it to the navigation control's
        /// PreProcessMessage. The second step is skipped while the form is closing or disposing, or
        /// when the navigation control is gone or has no handle.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (!_blnFormClosing && !Disposing && !IsDisposed && CtlDetailTacheNavigation1 is object && !CtlDetailTacheNavigation1.IsDisposed && CtlDetailTacheNavigation1.Handle != IntPtr.Zero)
            {
                CtlDetailTacheNavigation1.PreProcessMessage(ref m);
            }
        }


        /// <summary>
        /// Unloads the current entity object held by the form when closing starts.
        /// </summary>
        private void frmDetailTache_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_oClaEntiteCur != null)
            {
                _oClaEntiteCur.Decharger();
            }
        }

        /// <summary>
        /// Key releases on the form are passed to the navigation control's own key handling.
        /// </summary>
        private void frmDetailTache_KeyUp(object sender, KeyEventArgs e)
        {
            CtlDetailTacheNavigation1.myKeyUp(e);
        }

        private void txt_Com_Alerte_Manuelle_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Calls the base first so that Closing handlers can cancel. Handlers are removed and
        /// controls disposed only if the close goes ahead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
            {
                f_Remove_Handlers();
                f_Dispose_Control();
            }
        }

        /// <summary>
        /// The right button of the "too late" alert field acknowledges the PLUS_TARD_QUE_PLUS_TARD
        /// alert.
        /// </summary>
        private void txt_Alerte_trop_tard_RightButtonClick(object sender, EventArgs e)
        {
            f_AcquitterAlerte(eNumero_Alerte.PLUS_TARD_QUE_PLUS_TARD);
        }

        /// <summary>
        /// The right button of the "too early" alert field acknowledges the MARGE_SOUHAITEE alert.
        /// </summary>
        private void txt_Alerte_trop_tot_RightButtonClick(object sender, EventArgs e)
        {
            f_AcquitterAlerte(eNumero_Alerte.MARGE_SOUHAITEE);
        }

        private void frmDetailTache_SizeChanged(object sender, EventArgs e)
        {
            // Keeps pan_Bas 48 pixels above the client bottom. With a client height of 600,
            // pan_Bas.Top is 552, and a 100-pixel pnl_Informations gets Top 464, so its bottom
            // edge sits 36 pixels above the client bottom.
            pan_Bas.Top = ClientSize.Height - 48;
            pnl_Informations.Top = ClientSize.Height - (36 + pnl_Informations.Height);
        }

        ~frmDetailTache()
        {
        }


        private void frmDetailTache_Resize(object sender, EventArgs e)
        {
            // The navigation control fills the form width minus 250 pixels, which leaves room for
            // the buttons.
            CtlDetailTacheNavigation1.Width = Width - 250;
            // Each button is centred vertically on the middle of the first navigation base
            // control, offset by 4. With a navigation Top of 500, a base height of 30 and a button
            // height of 24, Top is 500 + 4 + 15 - 12 = 507.
            btn_Annuler.Top = (int)System.Math.Round(CtlDetailTacheNavigation1.Top + 4 + CtlDetailTacheNavigation1.CtlDetailTacheNavigationBasePremier.Height / 2d - btn_Annuler.Height / 2d);
            btn_OK.Top = (int)System.Math.Round(CtlDetailTacheNavigation1.Top + 4 + CtlDetailTacheNavigation1.CtlDetailTacheNavigationBasePremier.Height / 2d - btn_OK.Height / 2d);
            btn_Suivant.Top = (int)System.Math.Round(CtlDetailTacheNavigation1.Top + 4 + CtlDetailTacheNavigation1.CtlDetailTacheNavigationBasePremier.Height / 2d - btn_Suivant.Height / 2d);
        }

        /// <summary>
        /// Applies a forced need value from a need row. The row's Tag holds the need definition,
        /// which is matched by identifier with the task's need lines.
        /// </summary>
        private void f_valeur_besoin_force(DirectPlanning.WinLayer.ctlBesoinDetail sender, double p_valeur)
        {
            var oclaList_Besoin = (claAppGestionBesoin)sender.Tag;
            if (oclaList_Besoin != null)
            {
                claAppGestionTacheBesoins oclaLine_Besoin = null;
                ClasseGestion.Besoins.TryGetValue(oclaList_Besoin.Identifiant, out oclaLine_Besoin);
                // An existing loaded line takes the value and is marked as forced.
                if (oclaLine_Besoin != null && oclaLine_Besoin.EstCharger)
                {
                    oclaLine_Besoin.Quantite_Besoin = p_valeur;
                    oclaLine_Besoin.Valeur_Forcee = true;
                }
                else if (oclaLine_Besoin == null && sender.Active)
                {
                    ClasseGestion.Besoins.Ajouter(oclaList_Besoin.Identifiant);
                }
                else if (oclaLine_Besoin != null)
                {
                    oclaLine_Besoin.Valeur_Forcee = false;
                    oclaLine_Besoin.Quantite_Besoin = -1;
                }
            }
            // The ticket is refreshed in every case, even when the Tag holds no need.
            _ctlTicketTache.Actualise_Affichage();
        }


        /// <summary>
        /// Builds a new GammeView and places it in the host, replacing any previous child.
        /// </summary>
        private void f_Charge_Wpf()
        {
            // The click delegates are created once and kept in fields. Removing a handler with -=
            // needs the same delegate instance that was added, and a fresh lambda would not match.
            if (_delClickWpf is null)
            {
                _delClickWpf = new RoutedEventHandler((_, __) => ClickWpf());
            }

            if (_delRightClickWpf is null)
            {
                _delRightClickWpf = new RoutedEventHandler((_, __) => RightClickWpf());
            }


            // Unhooks the outgoing child so that it no longer calls ClickWpf or RightClickWpf
            // after it is replaced.
            if (HostWpf_Gamme.Child != null)
            {
                _WpfChild = (GammeView)HostWpf_Gamme.Child;
                _WpfChild.Click -= (RoutedEventHandler)_delClickWpf;
                _WpfChild.RightClick -= (RoutedEventHandler)_delRightClickWpf;
            }

            _WpfChild = new DpWpf.Core.GammeView();

            // The context menu has two entries: id 1 centres the main planning on the task, and id
            // 2 opens the task for modification through the same path as a double click.
            List<DpWpf.Core.TackContextualMenuParams> contextualMenuParams = new List<DpWpf.Core.TackContextualMenuParams>();
            contextualMenuParams.Add(new DpWpf.Core.TackContextualMenuParams(1, _oBag.Local.GetText(Asy.Id_Res, "_#3324", "Centrer sur la tâche"), new TaskDelegate(OnNavigateGamme), DirectPlanning.WinLayer.My.Resources.Images.centrer_tache_16));
            contextualMenuParams.Add(new DpWpf.Core.TackContextualMenuParams(2, _oBag.Local.GetText(Asy.Id_Res, "_#3796", "Modifier la tâche"), new TaskDelegate(OnTaskDoubleCLicked), DirectPlanning.WinLayer.My.Resources.Images.modifier_tache_16));

            _WpfChild.InitCallback(new TaskDelegate(OnTaskDoubleCLicked), contextualMenuParams, null);
            _WpfChild.TachePrincipale = ClasseGestion.Identifiant;
            // The view's display range follows the start and end of the horizon in the main form's
            // active display.
            _WpfChild.DateDebutAffichage = frmMain.DefInstance.FormStatus.AffichageActif.DateDebutHorizon;
            _WpfChild.DateFinAffichage = frmMain.DefInstance.FormStatus.AffichageActif.DateFinHorizon;
            _WpfChild.setText(1, _oBag.Local.GetText(Asy.Id_Res, "_#4122"/* Recentrer */, "Recentrer"));

            HostWpf_Gamme.Child = _WpfChild;

            // Handlers are attached only after the new child is placed in the host.
            _WpfChild.Click += (RoutedEventHandler)_delClickWpf;
            _WpfChild.RightClick += (RoutedEventHandler)_delRightClickWpf;

            if (ClasseGestion is not null)
            {
                // The node list must be built before setGamme, which receives it together with the
                // main task identifier.
                var lst = f_InitGamme_interface();
                _WpfChild.setGamme(lst, ClasseGestion.Identifiant);
            }
        }

        /// <summary>
        /// Detaches the cached click handlers from the current child; the child itself stays in the
        /// host.
        /// </summary>
        private void f_Decharge_Wpf()
        {
            if (_WpfChild is not null)
            {
                _WpfChild.Click -= (RoutedEventHandler)_delClickWpf;
                _WpfChild.RightClick -= (RoutedEventHandler)_delRightClickWpf;
            }
        }

        /// <summary>
        /// Runs the form's move action for the double-clicked task, then marks that task as
        /// selected in the view.
        /// </summary>
        private void OnTaskDoubleCLicked(long taskId)
        {
            f_Action_Deplacement(taskId);
            _WpfChild.setSelected(taskId);
        }

        /// <summary>
        /// Centres the main planning on the task, converting the long identifier to int, and
        /// selects the task in the view.
        /// </summary>
        private void OnNavigateGamme(long taskId)
        {
            frmMain.DefInstance.CentrerSurTache((int)taskId);
            _WpfChild.setSelected(taskId);
        }

        /// <summary>
        /// Only writes the selected task's identifier to the console; it does nothing else.
        /// </summary>
        private void ClickWpf()
        {
            if (_WpfChild is not null && _WpfChild.SelectNode is not null)
            {
                Console.WriteLine("Click sur tâche : " + _WpfChild.SelectNode.Model.Identifiant.ToString());
            }
        }

        private void RightClickWpf()
        {
            if (_WpfChild is not null && _WpfChild.SelectNode is not null)
            {
                Console.WriteLine("Click droit sur tâche : " + _WpfChild.SelectNode.Model.Identifiant.ToString());
            }
        }

        /// <summary>
        /// Initialisation des noeuds pour l'interface wpf
        /// </summary>
        private List<DpWpf.Classes.INoeudReelVisu> f_InitGamme_interface()
        {
            // w_listNoeuds is rebuilt on every call and shared with f_ConvertitNoeud. A task
            // reached from several roots, or through both a predecessor and a successor link,
            // becomes a single node instance.
            List<DpWpf.Classes.INoeudReelVisu> liste = new();
            w_listNoeuds = new Dictionary<long, NoeudReelVisu>();

            foreach (var Root in ClasseGestion.GammeReel)
            {
                // A root already converted while following another root's links is reused instead
                // of being converted again.
                if (w_listNoeuds.ContainsKey(Root.lngIdentifiant))
                {
                    liste.Add(w_listNoeuds[Root.lngIdentifiant]);
                }
                else
                {
                    liste.Add(f_ConvertitNoeud(Root));
                }
            }

            return liste;
        }

        /// <summary>
        /// Converts a real network node and, recursively, its incoming and outgoing neighbours into
        /// display nodes.
        /// </summary>
        private NoeudReelVisu f_ConvertitNoeud(sNoeudReel p_Noeud)
        {
            NoeudReelVisu noeud = new();
            var Tache = ClasseGestion.getTache(p_Noeud.lngIdentifiant);
            // The node is registered before its links are followed, so a cycle back to this task
            // finds the entry and ends the recursion.
            w_listNoeuds.Add(p_Noeud.lngIdentifiant, noeud);

            // If the task is not found, the node stays registered but keeps its default values and
            // has no links or durations.
            if (Tache != null)
            {
                noeud.lngIdentifiant = Tache.Identifiant;
                noeud.Avancement = Tache.Etat_Avancement;
                noeud.Commencer = Tache.Commencer;
                noeud.Terminer = Tache.Terminer;
                noeud.Verrouiller = Tache.Verrouiller;
                // Planifier is the inverse of the task's A_Planifier flag.
                noeud.Planifier = !Tache.A_Planifier;
                noeud.TooltipContent.AddRange(_oclaModeAffichage.GetTextesToolTip(Tache));

                noeud.Couleur = _oclaModeAffichage.GetCouleurTacheNavigation(Tache.Identifiant);
                noeud.DteDateDebut = Tache.Date_Debut_Tache;
                noeud.DteDateFin = Tache.Date_Fin_Tache;

                noeud.Texte_Ligne1 = Tache.Ressource.Libelle;
                noeud.Texte_Ligne2 = _oclaModeAffichage.GetTexteTacheNavigation(Tache);
                foreach (var No in p_Noeud.Entrant)
                {
                    if (!w_listNoeuds.ContainsKey(No.lngIdentifiant))
                    {
                        noeud.Entrant.Add(f_ConvertitNoeud(No));
                    }
                    else
                    {
                        noeud.Entrant.Add(w_listNoeuds[No.lngIdentifiant]);
                    }
                }

                foreach (sNoeudReel No in p_Noeud.Sortant)
                {
                    if (!w_listNoeuds.ContainsKey(No.lngIdentifiant))
                    {
                        noeud.Sortant.Add(f_ConvertitNoeud(No));
                    }
                    else
                    {
                        noeud.Sortant.Add(w_listNoeuds[No.lngIdentifiant]);
                    }
                }

                // Durations are copied entry by entry into the display node's own collection.
                foreach (var k in p_Noeud.Durees.Keys)
                {
                    noeud.Durees.Add(k, p_Noeud.Durees[k]);
                }
            }

            return noeud;
        }

        /// <summary>
        /// Adds one row per configured marker, numbered 1 to 10, and hides the markers tab when no
        /// marker has a label.
        /// </summary>
        private void Formulaire_Initialise_Marqueur()
        {
            int i;
            dsConfigMarqueur0.CONFIG_MARQUEURRow oRowMarqueur;

            ctlDetailTacheMarqueur ctlMarqueur_Ligne;
            short intNbMarqueurs = 0;

            for (i = 1; i <= 10; i++)
            {
                oRowMarqueur = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR((short)i);
                if (!(oRowMarqueur is null))
                {
                    // A marker whose label is empty or whitespace is not shown and is not counted.
                    if (oRowMarqueur.LABEL_MARQUEUR.Trim().Length > 0)
                    {
                        intNbMarqueurs = (short)(intNbMarqueurs + 1);

                        ctlMarqueur_Ligne = new ctlDetailTacheMarqueur(oRowMarqueur);
                        // Sizes follow the screen scale. With a factor of 1.5 on both axes, the
                        // row height is 36 and the note, link and information columns start at
                        // 351, 375 and 675.
                        ctlMarqueur_Ligne.Height = (int)System.Math.Round(24f * _YScaleFactor);
                        ctlMarqueur_Ligne.Width = tab_Marqueurs.Width;

                        ctlMarqueur_Ligne.Position_Note = (int)System.Math.Round(234f * _XScaleFactor);
                        ctlMarqueur_Ligne.Position_Link = (int)System.Math.Round(250f * _XScaleFactor);
                        ctlMarqueur_Ligne.Position_Information = (int)System.Math.Round(450f * _XScaleFactor);
                        // Looks up the task's marker configuration alert for this marker number.
                        var Alerte = ClasseGestion.Alertes.Find(eFamille_Alerte.eAlerteTache, eClasse_Alerte.Classe_Alertes_Marqueurs, eNumero_Alerte.Alerte_Configuration_Marqueur, i);
                        if (Alerte != null && Alerte.EstCharger)
                        {
                            // The alert is shown as active only in add or modify mode and only
                            // when the loaded alert is active. It also shows as acknowledged when
                            // it is acknowledged, either once or permanently.
                            if (_ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Modification)
                            {
                                if (Alerte.Active)
                                {
                                    ctlMarqueur_Ligne.Alerte_Active = true;
                                    if (Alerte.Alerte_Acquittee | Alerte.Alerte_Acquittee_Permanent)
                                    {
                                        ctlMarqueur_Ligne.Alerte_Acquitter = true;
                                    }
                                }
                                else
                                {
                                    ctlMarqueur_Ligne.Alerte_Active = false;
                                }
                            }
                            else
                            {
                                ctlMarqueur_Ligne.Alerte_Active = false;
                            }
                        }

                        // Alternate rows are shaded using the count of displayed markers, so
                        // skipped marker numbers leave no gap in the striping.
                        if (intNbMarqueurs % 2 == 0)
                        {
                            ctlMarqueur_Ligne.BackColor = System.Drawing.SystemColors.ControlLight;
                        }

                        flp_Marqueurs.Controls.Add(ctlMarqueur_Ligne);
                        ctlMarqueur_Ligne.ClickMarqueur += new ctlDetailTacheMarqueur.ClickMarqueurEventHandler(evt_ClickMarqueur);
                        ctlMarqueur_Ligne.DesactiveMarqueur += new ctlDetailTacheMarqueur.DesactiveMarqueurEventHandler(evt_DesactiveMarqueur);
                        ctlMarqueur_Ligne.AcquitterAlerte += new ctlDetailTacheMarqueur.AcquitterAlerteEventHandler(evt_AcquitterMarqueur);
                    }
                }
            }

            if (intNbMarqueurs == 0)
            {
                tab_Marqueurs.Visible = false;
            }
            else
            {
                tab_Marqueurs.Visible = true;
            }
        }

        /// <summary>
        /// Counts markers 1 to 10 with a non-blank label, using the same rule as the row builder
        /// but creating no controls.
        /// </summary>
        private int f_GeNombreMarqueurs()
        {
            int i;
            dsConfigMarqueur0.CONFIG_MARQUEURRow oRowMarqueur;
            short intNbMarqueurs = 0;

            for (i = 1; i <= 10; i++)
            {
                oRowMarqueur = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR((short)i);
                if (!(oRowMarqueur is null))
                {
                    if (oRowMarqueur.LABEL_MARQUEUR.Trim().Length > 0)
                    {
                        intNbMarqueurs = (short)(intNbMarqueurs + 1);
                    }
                }
            }

            return intNbMarqueurs;
        }

        /// <summary>
        /// A click on a marker row. Simple markers are toggled in place, and other markers open the
        /// marker detail dialog.
        /// </summary>
        private void evt_ClickMarqueur(object sender, DirectPlanning.WinLayer.EventClickMarqueurTache e)
        {
            if (!_FormulaireCharge)
            {
                return;
            }

            // modification condensé
            if (ClasseGestion.ColGestionMarqueurs.EstMarqueurSimple((short)e.Num_Marqueur))
            {
                // In consultation mode a simple marker can be toggled only when restricted access
                // is set.
                if (_ModeSaisie == eModeSaisie.Consultation & !_oPlanning.Acces_Restreint)
                {
                    return;
                }
                // After a toggle, the detail control, the ticket, the marker, time constraint and
                // alert list sections, and the form are all refreshed.
                ClasseGestion.ColGestionMarqueurs.Basculer_Activation_Marqueur((short)e.Num_Marqueur);
                _Modif_Marqueur = true;
                _ctlDetailTache.Actualise_Affichage(eTypeActualisation.Marqueur);
                _ctlTicketTache.Actualise_Affichage();
                f_Positionne_Donnees_Formulaire_Marqueurs();
                f_Positionne_Donnees_Formulaire_Contraines_Horaires();
                f_Positionne_Donnees_Formulaire_Alerte_Liste();
                Refresh();
                return;
            }

            eModeSaisie ModeSaisie;
            // In consultation mode without restricted access, only an active marker opens, and
            // then read-only; an inactive one is ignored. Every other case opens the dialog in
            // modify mode.
            if ((_ModeSaisie == eModeSaisie.Consultation & !_oPlanning.Acces_Restreint))
            {
                if (!ClasseGestion.ColGestionMarqueurs.GetEtatMarqueur((short)e.Num_Marqueur).Actif)
                {
                    return;
                }
                ModeSaisie = eModeSaisie.Consultation;
            }
            else
            {
                ModeSaisie = eModeSaisie.Modification;
            }

            frmDetailMarqueur frmDetailMarqueur = new(_oBag, _oPlanning, null);
            if (frmDetailMarqueur.Formulaire_Configurer(ModeSaisie, ClasseGestion, (short)e.Num_Marqueur))
            {
                if (frmDetailMarqueur.ShowDialog(this) == DialogResult.OK)
                {
                    _Modif_Marqueur = true;
                    // Only when the dialog returns OK are the earliest dates from markers
                    // recalculated and then the constraint dates.
                    ClasseGestion.Calcul_Date_Plus_Tot_Marqueurs();
                    ClasseGestion.Recalcul_Dates_Contraintes(false);


                    // Modification annexe
                    if (frmDetailMarqueur.Actualise_Planning)
                    {
                        _blnActualiseAffichage = true;
                        Array.Resize(ref _intActualiseRaison, _intActualiseRaison.Length + 1 + 1);
                        _intActualiseRaison[_intActualiseRaison.Length - 1] = 2;
                        Array.Resize(ref _strActualiseReference, _strActualiseReference.Length + 1 + 1);
                        _strActualiseReference[_strActualiseReference.Length - 1] = e.Num_Marqueur.ToString() + "-";
                    }
                }
            }

            frmDetailMarqueur.Dispose();
            frmDetailMarqueur = null;

            // The display is refreshed whether the dialog was confirmed, cancelled, or could not
            // be configured.
            _ctlDetailTache.Actualise_Affichage(eTypeActualisation.Marqueur);
            _ctlTicketTache.Actualise_Affichage();
            f_Positionne_Donnees_Formulaire_Marqueurs();
            f_Positionne_Donnees_Formulaire_Contraines_Horaires();
            f_Positionne_Donnees_Formulaire_Alerte_Liste();
            Refresh();
        }

        private void evt_DesactiveMarqueur(object sender, DirectPlanning.WinLayer.EventClickMarqueurTache e)
        {
            if (!_FormulaireCharge)
            {
                return;
            }

            // Moving focus off the active control first lets its Leave and Validating handlers run
            // before the marker state changes.
            SelectNextControl(ActiveControl, true, true, true, true);

            ClasseGestion.ColGestionMarqueurs.Desactiver_Marqueur((short)e.Num_Marqueur);
            _Modif_Marqueur = true;
            ClasseGestion.Calcul_Date_Plus_Tot_Marqueurs();
            _ctlDetailTache.Actualise_Affichage(eTypeActualisation.Marqueur);
            _ctlTicketTache.Actualise_Affichage();
            f_Positionne_Donnees_Formulaire_Marqueurs();
            f_Positionne_Donnees_Formulaire_Contraines_Horaires();
            // Alerts are recalculated after the displays have been refreshed, and the alert list
            // section is not refreshed here.
            ClasseGestion.Calcul_Alertes(false);
            Refresh();
        }

        /// <summary>
        /// Marks the marker's configuration alert as acknowledged, without the permanent flag, if
        /// one exists, then refreshes the alert list. This runs even before the first activation.
        /// </summary>
        private void evt_AcquitterMarqueur(object sender, DirectPlanning.WinLayer.EventClickMarqueurTache e)
        {
            claAppGestionTacheAlerte Alerte = ClasseGestion.Alertes.Find(eFamille_Alerte.eAlerteTache, eClasse_Alerte.Classe_Alertes_Marqueurs, eNumero_Alerte.Alerte_Configuration_Marqueur, e.Num_Marqueur);
            if (Alerte != null)
            {
                Alerte.Alerte_Acquittee = true;
            }

            f_Positionne_Donnees_Formulaire_Alerte_Liste();
        }


        /// <summary>
        /// Méthode pour configurer la liste des entités
        /// </summary>
        private void Formulaire_Initialise_Entite()
        {
            // Pickers are added in a fixed order: the task picker, then entities 1 to 10, then
            // process information.
            claAppGestionConfigEntite Entite = null;

            int u = 0;
            // The task identifier picker is added only if at least one of the ten task parameter
            // settings is non-blank.
            if (f_Test_Parametres_taches())
            {
                f_Ajoute_Picker_Tache();
            }
            for (int i = 1; i <= 10; i++)
            {
                if (claAppGestionConfigEntite.Factory(_oPlanning, i, ref Entite, false))
                {
                    if (Entite.Enregistrement.LABEL_ENTITE.Trim().Length > 0)
                    {
                        f_Ajoute_Picker_Entite(i, Entite.Enregistrement.LABEL_ENTITE);
                        // u counts only entity pickers; the task picker is not included.
                        u += 1;
                    }
                }
            }
            // Calcul des informations de process
            if (u < 10)
            {
                foreach (claAppGestionConfigInformationProcess oClaInfoProcess in claAppGestionConfigInformationProcess.ListeInformationsProcess(_oBag, _oPlanning))
                {
                    if (ClasseGestion.Ressource.Est_Information_Process_Active_Sur_Ressource(oClaInfoProcess.Numero))
                    {
                        f_Ajoute_Picker_Information_Tache(oClaInfoProcess);
                        u++;
                        if (u > 10)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Méthode pour actualiser les informations de process
        /// </summary>
        private void Formulaire_Actualise_IP()
        {
            // Recounts the entities with the same rule as Formulaire_Initialise_Entite, then
            // replaces all process information pickers with those active on the current resource.
            claAppGestionConfigEntite Entite = null;
            int u = 0; // calcul du nombre d'entités d'affichées

            for (int i = 1; i <= 10; i++)
            {
                if (claAppGestionConfigEntite.Factory(_oPlanning, i, ref Entite, false))
                {
                    if (Entite.Enregistrement.LABEL_ENTITE.Trim().Length > 0)
                    {
                        u += 1;
                    }
                }
            }
            f_Supprime_IP();
            // Calcul des informations de process
            if (u < 10)
            {
                foreach (claAppGestionConfigInformationProcess oClaInfoProcess in claAppGestionConfigInformationProcess.ListeInformationsProcess(_oBag, _oPlanning))
                {
                    if (ClasseGestion.Ressource.Est_Information_Process_Active_Sur_Ressource(oClaInfoProcess.Numero))
                    {
                        f_Ajoute_Picker_Information_Tache(oClaInfoProcess);
                        u++;
                        if (u > 10)
                            break;
                    }
                }
            }
        }

        /// <summary>
        ///  Suppression de tout les informations de process
        /// </summary>
        private void f_Supprime_IP()
        {
            // Walks backwards because removing a control shifts the indices of the controls after
            // it. Every control in the panel is cast to VsCodeLibellePicker.
            for (int i = flp_Entites.Controls.Count - 1; i >= 0; i -= 1)
            {
                var Ctl = (CalreVo.Controls.VsCodeLibellePicker)flp_Entites.Controls[i];
                // Only pickers bound to the TACHE_INFO_PROCESS table are removed; task and entity
                // pickers stay in place.
                if (string.Compare(Ctl.Table, "TACHE_INFO_PROCESS", ignoreCase: true) == 0)
                {
                    // The picker's events are unhooked before removal, so the removed control no
                    // longer calls the form's handlers.
                    Ctl.Selection -= f_Selection_Entite;
                    if (Ctl.Picker is not null)
                    {
                        Ctl.Picker.Ajoute_Element -= f_Ajoute_Element_Picker;
                        Ctl.Picker.Duplique_Element -= f_Duplique_Element_Picker;
                    }

                    flp_Entites.Controls.Remove(Ctl);
                }
            }
        }

        /// <summary>
        /// Méthode pour actualiser les besoins
        /// </summary>
        private void Formulaire_Actualise_Besoins()
        {
            // Reloads the needs control with the current planning, task and entry mode, if that
            // control has been created.
            if (_ctlDetailTacheBesoins is not null)
            {
                _ctlDetailTacheBesoins.Charger(_oPlanning, ClasseGestion, _ModeSaisie);
            }
        }


        private bool f_Test_Parametres_taches()
        {
            // The ten keys are consecutive enum values starting at txtTache_MonTableau, reached by
            // adding 0 to 9.
            eCleSysRegistre_Taches CleRegistre = eCleSysRegistre_Taches.txtTache_MonTableau;
            for (int i = 0; i <= 9; i++)
            {
                var Cle = CleRegistre + i;
                // Each value is read from the General/Taches settings as a string and trimmed. The
                // first non-blank value returns true, and if none is found the method returns
                // false.
                if (((string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, Cle)).Trim().Length > 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
