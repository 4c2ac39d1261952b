/*
 * Removes a dependency link between two tasks and fills the NETRONIC XGantt control from the
 * planning data. Link removal wraps its steps in a history group: it looks up the link, deletes
 * and validates it, queues both tasks for redraw, saves, recalculates constraints and alerts,
 * reruns the planning automation on the destination task, and removes the gantt link record.
 * Loading uses arrays that Chargement_Memoriser_Mode_Affichage fills, so that method must run
 * before Chargement_Construire_Lignes_Node builds a node's text and colour lines. Tasks become
 * records of the "Maindata" table and links become records of "Relations". The colour and pattern
 * maps are keyed by the same strings the node data fields hold, which is how the control finds a
 * colour or pattern for a value.
 */
using DirectPlanning;
using System;
using System.Data;
using System.Windows.Forms;
using NETRONIC.XGantt;
using CalreVo.Kernel;

namespace VelneTro;

public partial class frmGanttXGantt : frmMDIRoot
{
    /// <summary>
    /// Deletes the link in _LinkCurr. It returns at once in consultation mode or when no link is
    /// current. Otherwise it opens a history group. The group is validated when the link is found,
    /// even if validation or saving fails later, and cancelled when it is not found. The gantt
    /// selection is refreshed in both cases.
    /// </summary>
    public void Action_Liens_Supprimer()
    {
        // This instance is passed by ref to Factory below, which may replace it with the link it
        // finds.
        var oLien = new claAppGestionLien(_oBag, _oPlanning);
        if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            return;
        if (_LinkCurr is null)
            return;

        Liens_Masquer_Tout();

        // The endpoint nodes are captured now because their NODE_ID fields give the task IDs used
        // for the lookups. The destination ID is also used for the automation row after _LinkCurr
        // has been cleared.
        var VcNodeSource = _LinkCurr.PredecessorNode;
        var VcNodeDestination = _LinkCurr.SuccessorNode;

        // Ajouter groupe action (date de planification)
        _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2215", "Suppression d'un lien", Array.Empty<string>()), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());

        // Ajout de l'élément à l'historique
        claAppHistorique oElementHistorique = new();

        // Charcher le lien concernée
        if (claAppGestionLien.Factory(_oPlanning, long_DataField(VcNodeSource, NODE_ID), long_DataField(VcNodeDestination, NODE_ID), 1, ref oLien))
        {
            // Mettre a jour l'élement de l'historique
            oElementHistorique.Initialiser(eTypeActionModification.Supprimer, eTypeElementModification.Lien, oLien.Enregistrement);

            // Supprimer le lien
            oLien.Supprimer();

            // Valider
            int nEtape = -1;
            // Valider reports its step through nEtape. When it returns false, nothing in this
            // block runs, but the MDI refresh, history validation and menu update below still run.
            if (oLien.Valider(ref nEtape))
            {
                // MAJ des boites des tâches
                claAppGestionTache oTache = null;
                // For the source task, the link is dropped from its in-memory outgoing list, and
                // each entry of GammeReel is queued in ColModifTache as fully modified. The MDI
                // refresh below then redraws those tasks.
                if (claAppGestionTache.Factory(_oPlanning, long_DataField(VcNodeSource, NODE_ID), ref oTache, true))
                {
                    oTache.LiensSortants(false).Remove(oLien);
                    foreach (var _tSNReel in oTache.GammeReel)
                    {
                        var oSuiviTache = new claModifTache(_tSNReel.lngIdentifiant);
                        oSuiviTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(oSuiviTache);
                    }
                }

                // The same treatment for the destination task, reusing oTache as the ref target.
                if (claAppGestionTache.Factory(_oPlanning, long_DataField(VcNodeDestination, NODE_ID), ref oTache, true))
                {
                    oTache.LiensSortants(false).Remove(oLien);
                    foreach (var _tSNReel in oTache.GammeReel)
                    {
                        var oSuiviTache = new claModifTache(_tSNReel.lngIdentifiant);
                        oSuiviTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(oSuiviTache);
                    }
                }

                // Enregistrer les lien
                if (oLien.Enregistrer())
                {
                    // Ajouter l'élément à l'historique
                    if (!_oPlanning.Historique.Ajouter_Element(oElementHistorique))
                    {
                        // If the history refuses the element, the element is disposed and
                        // forgotten, and the deletion still goes ahead without a history entry.
                        oElementHistorique.Dispose();
                        oElementHistorique = null;
                    }

                    // Supprimer le lien de la liste des liens visibles
                    _tabLinkVisibles.Remove(_LinkCurr.ID);

                    // Ajouter l'enregistrement à la suivi
                    _oPlanning.ColModifLiens.Add(new claModifLien(long_DataField(_LinkCurr.PredecessorNode, NODE_ID), long_DataField(_LinkCurr.SuccessorNode, NODE_ID), 1, eTypeActionModification.Supprimer));

                    // Calcul d'alertes
                    claAppGestionTache oTacheSource = null, oTacheDestination = null;
                    // Both tasks must be found before any recalculation runs. The order matters:
                    // link lists are refreshed, then constraint dates are recomputed and
                    // propagated, then alerts are computed for each task, for children on the
                    // source side and parents on the destination side, then position alerts, and
                    // finally the ranges are refreshed with an empty exclusion list.
                    if (claAppGestionTache.Factory(_oPlanning, long_DataField(_LinkCurr.PredecessorNode, NODE_ID), ref oTacheSource, true) && claAppGestionTache.Factory(_oPlanning, long_DataField(_LinkCurr.SuccessorNode, NODE_ID), ref oTacheDestination, true))
                    {
                        oTacheSource.Actualise_LiensSortants();
                        oTacheDestination.Actualise_LiensEntrants();
                        oTacheSource.Recalcul_Dates_Contraintes(true);
                        oTacheDestination.Recalcul_Dates_Contraintes(true);
                        oTacheSource.PropagerContraintes(false);
                        oTacheDestination.PropagerContraintes(false);
                        oTacheSource.Calcul_Alertes(false);
                        oTacheDestination.Calcul_Alertes(false);
                        oTacheSource.Calcul_Alertes_Enfants();
                        oTacheDestination.Calcul_Alertes_Parents();
                        oTacheSource.Calcul_Alertes_Position(false);
                        oTacheDestination.Calcul_Alertes_Position(false);
                        oTacheSource.Actualise_Gamme(new System.Collections.Generic.List<long>());
                        oTacheDestination.Actualise_Gamme(new System.Collections.Generic.List<long>());
                    }

                    // Lancer aidePlanification sur la tache concernée                   
                    var rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(VcNodeDestination, NODE_ID));
                    // Only claException is caught here. On it, the progress bar is stopped if
                    // shown, the message is displayed under a localised "Erreur" title, planning
                    // aid and wedging are switched off and the planning menu is rebuilt. Any other
                    // exception type propagates out of this method.
                    try
                    {
                    _oPlanning.IndusTache_AutomatePlanification(rowTache, null, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_MajAlertes.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_Historisation.Remplacer, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_ActivationManuelle.Oui, DirectPlanning.AppLayer.ClaAppPlanning.ePlanif_VerifVerrouillees.Non);

                    }
                    catch (claException ex)
                    {
                        if (_oBag.Progression.Visible)
                            _oBag.Progression.Stop();
                        MessageBox.Show(this, (ex).Message, "DirectPlanning : " + _oBag.Local.GetText(0, "_#0184", "Erreur", Array.Empty<string>()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                        _frmMain.Configuration_Menu_Planification();
                    }

                    // Supprimer ce lien si il est visible fdans le gantt
                    var VcLinckCurr = Gantt.GetLinkByID(_LinkCurr.ID);
                    // The link may not be drawn in the gantt, so its record is deleted only when
                    // the lookup finds it. _LinkCurr is cleared last because the lines above still
                    // read its ID and nodes.
                    if (VcLinckCurr is not null)
                        obj_gantt.DeleteLinkRecord(VcLinckCurr.AllData);
                    _LinkCurr = null;
                }
            }
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // The display is repositioned only when some nodes are marked.
            if (_NodeColMarked.Count > 0)
                Repositionne_Affichage();
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());
            _frmMain.Configuration_Menu_Rapide();
        }
        else // Erreur
        {
            // The link was not found, so the open group is cancelled and no history element is
            // kept.
            _oPlanning.Historique.Annuler_Groupe();
        }

        // Mettre à jour la selection du gantt
        Xgantt_Nouvelle_Selection_Nodes(true);
    }

    #region "Charger Gantt"

    /// <summary>
    /// Ensures the colour map holds one entry per palette colour, keyed by the decimal string of
    /// its ARGB value, plus entries for INACTIF and the two selection colours. Entries are created
    /// only when their key is absent, so repeated calls add no duplicates. The keys must match the
    /// values written into node colour fields; for example, Chargement_Construire_Lignes_Node
    /// writes INACTIF for greyed lines.
    /// </summary>
    private void Chargement_Charger_Maps_Couleurs()
    {
        // Charger la palette de couleur dans la map
        obj_gantt.MapCollection.SelectMaps(VcMapType.Auto);
        VcMap map = obj_gantt.MapCollection.MapByName(MAP_COULEUR);

        foreach (claCouleur oCouleur in new claPaletteDP().Couleurs.Values)
        {
            // ARGB is formatted with ToString, so the key is the signed decimal integer. It must
            // be formatted the same way wherever node colour fields are filled.
            if (map.GetMapEntry(oCouleur.ARGB.ToString()) is null)
            {
                VcMapEntry mapEntry = map.CreateEntry();
                mapEntry.DataFieldValue = oCouleur.ARGB.ToString();
                mapEntry.LegendText = "";
                mapEntry.Color = oCouleur.Color;
            }
        }
        if (map.GetMapEntry(INACTIF.ToString()) is null)
        {
            VcMapEntry mapEntry = map.CreateEntry();
            mapEntry.DataFieldValue = INACTIF.ToString();
            mapEntry.LegendText = "INACTIF";
            mapEntry.Color = System.Drawing.Color.FromArgb(INACTIF);
        }

        if (map.GetMapEntry(eCouleurs.SELECTIONNE.ToString()) is null)
        {
            VcMapEntry mapEntry = map.CreateEntry();
            mapEntry.DataFieldValue = eCouleurs.SELECTIONNE.ToString();
            mapEntry.LegendText = "";
            mapEntry.Color = System.Drawing.Color.FromArgb((int)eCouleurs.SELECTIONNE);
        }

        if (map.GetMapEntry(eCouleurs.SELECTIONNE_PARENT.ToString()) is null)
        {
            VcMapEntry mapEntry = map.CreateEntry();
            mapEntry.DataFieldValue = eCouleurs.SELECTIONNE_PARENT.ToString();
            mapEntry.LegendText = "";
            mapEntry.Color = System.Drawing.Color.FromArgb((int)eCouleurs.SELECTIONNE_PARENT);
        }
    }

    /// <summary>
    /// Adds one entry to the marker pattern map per code in the table, keyed by the code's string
    /// form, for example "-1" for a solid fill. Several codes map to the same pattern, and each
    /// code still gets its own entry. Hashtable enumeration order is not defined, so the grouping
    /// comments in the table do not set the order in which entries are created.
    /// </summary>
    private void Chargement_Charger_Maps_Motifs_Marqueurs()
    {
        obj_gantt.MapCollection.SelectMaps(VcMapType.Auto);
        VcMap map = obj_gantt.MapCollection.MapByName(MAP_PATTERN_MARQUEUR);

        // mise a jour du tableau de motifs
        System.Collections.Hashtable Tab_TypePattern = new(){ 
        { -1, VcFillPattern.SolidColor },  // Motif plein

        // Motifs Rouge en 1er, puis Bleu, Vert, Jaune, Noir
        { 6, VcFillPattern.BackwardDiagonal },
        { 7, VcFillPattern.ForwardDiagonal },
        { 8, VcFillPattern.DiagonalCross },
        { 9, VcFillPattern.DiagonalHatch },
        { 10, VcFillPattern.DownwardHatch },
        { 11, VcFillPattern.HorizontalHatch },
        { 34, VcFillPattern.ReyonnantsBD },
        { 35, VcFillPattern.ReyonnantsHD},

        { 32, VcFillPattern.RowsBlue },
        { 33, VcFillPattern.RowsGreen },
        { 31, VcFillPattern.RowsRed },
        { 30, VcFillPattern.RowsBlack },
        { 0, VcFillPattern.ForwardDiagonalYellow },
        { 25, VcFillPattern.BackwardDiagonalYellow },
        { 29, VcFillPattern.DiagonalHatchBlack },
        { 1, VcFillPattern.ForwardDiagonalGray },
        { 24, VcFillPattern.BackwardDiagonalBlack },
        { 28, VcFillPattern.DiagonalHatchYellow },
        { 19, VcFillPattern.DownwardHatchYellow },
        { 3, VcFillPattern.DiagonalHatchGreen },
        { 23, VcFillPattern.DiagonalHatchBlue },
        { 18, VcFillPattern.DownwardHatchBlue },
        { 2, VcFillPattern.DiagonalHatchRed },
        { 22, VcFillPattern.DownwardHatchGreen },
        { 43, VcFillPattern.DashedUpwardDiagonalRedToRed },
        { 4, VcFillPattern.DownwardHatchMixture },

        // Bleu, Vert
        { 48, VcFillPattern.UpwardHatchMixture },
        { 49, VcFillPattern.DashedDownwardDiagonalGreenToGreen },
        { 50, VcFillPattern.DashedDownwardDiagonalBlueToBlue },

        { 41, VcFillPattern.DashedUpwardDiagonalRedToRed },
        { 44, VcFillPattern.ForwardDiagonalDarkRedToDarkRed },
        { 51, VcFillPattern.ForwardDiagonalGreenToGreen },
        { 5, VcFillPattern.HorizontalHatchMixture },
        { 52, VcFillPattern.ForwardDiagonalBlueToBlue },
        { 42, VcFillPattern.DashedUpwardDiagonalGreenToGreen },
        { 47, VcFillPattern.ForwardDiagonalIceToIce },

        // Verts, jaunes, gris
        { 39, VcFillPattern.DashedUpwardDiagonalGreenToGreen },
        { 38, VcFillPattern.DashedDownwardDiagonalYellowToYellow },
        { 45, VcFillPattern.DashedUpwardDiagonalYellowToYellow },
        { 40, VcFillPattern.DashedUpwardDiagonalBlueToBlue },
        { 37, VcFillPattern.DashedDownwardDiagonalGrayToGray },
        { 36, VcFillPattern.DashedDownwardDiagonalBlueToBlue }};


        foreach (System.Collections.DictionaryEntry oMotif in Tab_TypePattern)
        {
            VcMapEntry mapEntry = map.CreateEntry();
            mapEntry.DataFieldValue = oMotif.Key.ToString();
            mapEntry.LegendText = "";
            mapEntry.Pattern = (VcFillPattern)oMotif.Value;
        }
    }

    /// <summary>
    /// Returns a 5×2 array for one task. Column 0 holds the text of each display line and column 1
    /// its colour value. Lines from NB_LIGNE_PAR_TACHE up to 4 are padded with an empty text and
    /// -99999999.
    /// </summary>
    private object[,] Chargement_Construire_Lignes_Node(dsTache1.TACHERow p_rowTache)
    {
        int n;
        object[,] Lignes = new object[5, 2];

        // MAJ de la couleur d'inactivité dans le cas de la mise en évidence:
        bool bForcerVisible = false;
        bool bMiseEnEvidenceActive = false;
        // With highlighting on, a task outside the current highlight list gets INACTIF on every
        // line. Tasks in the list are drawn as they would be with highlighting off.
        if (_frmMain.MiseEnEvidenceActive())
        {
            bMiseEnEvidenceActive = true;

            if (_frmMain.MiseEnEvidenceTache_Existe_Liste_Courante(p_rowTache.ID_TACHE))
                bForcerVisible = true;
        }

        // NB_LIGNE_PAR_TACHE must be at most 5, otherwise n indexes past the 5-row arrays.
        int n2 = _oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE - 1;
        for (n = 0; n <= n2; ++n)
        {
            string sTxtAffiche;
            if (_tab_Zone_Layer[n, 0].Length > 0)
            {
                // Déttermination de la chaine de cracatères a affché
                sTxtAffiche = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, _tab_Zone_Layer[n, 0]);
                // Up to three zone values are joined with " - ". The separator is added only when
                // the text so far is non-empty. Example: values "", "B", "C" give "" then "B" then
                // "B - C". Values "A" and "" give "A - ", because only the text before the
                // separator is tested.
                if (_tab_Zone_Layer[n, 1].Length > 0)
                {
                    sTxtAffiche = sTxtAffiche + (sTxtAffiche.Length > 0 ? " - " : "") + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, _tab_Zone_Layer[n, 1]);
                    if (_tab_Zone_Layer[n, 2].Length > 0)
                    {
                        sTxtAffiche = sTxtAffiche + (sTxtAffiche.Length > 0 ? " - " : "") + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, _tab_Zone_Layer[n, 2]);
                    }
                }
            }
            else
            {
                // Pas de texte a affiché
                sTxtAffiche = "";
            }

            // Déttermination de la couleur a affiché
            int nColorNode;

            // Regarder si la ligne est visible:
            // La tache ne doit pas etre visible si on est en mode mise en évidence inactif pour cette vue
            if (bForcerVisible | !bMiseEnEvidenceActive)
            {
                // Regarder si la couleur doit etre affichée:
                // la couleur est imposée ET la tache n'est pas terminée en reel
                if (_tab_Impose_Couleur[n] && !p_rowTache.FLAG_TACHE_TERMINEE)
                {
                    // A line gets a colour only when its colour is imposed and the task is not
                    // flagged as finished. It then uses the colour zone's value if a zone is set,
                    // or the default colour if not. Any other case gets -99999999, the same value
                    // used for padded lines.
                    if (_tab_Couleur_Layer[n].Length > 0)
                    {
                        // Affichage d'une zone qui défini la couleur
                        nColorNode = _oAppDonnee.GetCouleur_ByCleDonnee(p_rowTache, _tab_Couleur_Layer[n]);
                    }
                    else
                    {
                        // Couleur imposée par défaut :
                        nColorNode = _p.CouleurDefaut.ARGB;
                    }
                }
                else
                {
                    // Pas de texte affiché
                    nColorNode = -99999999;
                }
            }
            else
            {
                // On les affiche en gris clair:
                nColorNode = INACTIF;
            }
            Lignes[n, 0] = sTxtAffiche;
            Lignes[n, 1] = nColorNode;
        }
        for (n = _oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE; n <= 4; ++n)
        {
            Lignes[n, 0] = "";
            Lignes[n, 1] = -99999999;
        }
        return Lignes;
    }

    /// <summary>
    /// Rebuilds every visible task node and then every link whose two endpoint rows are visible.
    /// Progress moves from 75 to 90 across the tasks and is then set to 95 for the links.
    /// </summary>
    private void Chargement_Charger_Taches_et_Liens()
    {
        dsTache1.TACHERow oTacheSource, oTacheDestination;

        short nLangueMax = 4;
        string sLangue;
        int nNbTachesLues = 0;
        int nNbTachesTotal = _oPlanning.dsTache.TACHE.Rows.Count;
        // The bar value is 75 plus 15 times the fraction of tasks read. nLangueMax is set one
        // above each value shown, so updates are throttled. With 100 tasks: task 1 gives 75 and
        // shows it (next threshold 76); task 8 gives 76 and is skipped; task 14 gives 77 and is
        // shown.
        short nBarreDeb = 75, nBarreFin = 90;
        int nNbTachesAffichees = 0;

        // messages de progression
        sLangue = _oBag.Local.GetText(0, "_#2750", "Chargement des tâches", Array.Empty<string>());
        _oBag.Progression.ModifierProgression1(80, sLangue);

        // ressources visibles
        dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] oRessourceVisibles = _oFormStatus.AffichageActif.GetSectionsVisible();
        dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] oSectionVisibles = _oFormStatus.AffichageActif.GetRessourcesVisible();

        // Charger les projections + ArrondieMinPlandif
        Xgantt_Ajoute_Projections();

        // Reset de la couleur d'évidence:
        _donneeTri = null;
        // The sort, group and projection caches and the highlight lists are cleared before loading
        // so each node's data is computed fresh. The same reset runs again once loading is done.
        _donneeProTri = null;
        _donneeGrp = null;
        _donneePro = null;
        _oAppDonnee.ResetListes();
        f_ResetCouleur();

        // On charge toutes les taches:
        foreach (claAppGestionTache oTache in _oPlanning.Collection_Taches.Values)
        {
            nNbTachesLues += 1;

            var pourc = nNbTachesLues / (double)nNbTachesTotal;
            var valbarre16 = (short)Math.Round(nBarreDeb + (nBarreFin - nBarreDeb) * pourc);
            if (valbarre16 > nLangueMax)
            {
                _oBag.Progression.ModifierProgression1(valbarre16, sLangue);
                nLangueMax = (short)(valbarre16 + 1);
            }

            // Only tasks that pass the visibility filter for the visible resource and section rows
            // become nodes.
            if (_oFormStatus.Tache_Est_Visible(oTache.Enregistrement, oRessourceVisibles, oSectionVisibles))
            {
                Chargement_Ajouter_1_Node(oTache);
                nNbTachesAffichees++;
            }
        }

        // Si aucune tâche n'est affichée, on en affiche une quand meme, vide.
        if (nNbTachesAffichees == 0 && claAppGestionRessource.GetListe(_oBag, _oPlanning).Count > 0)
        {
            // When no task is visible but at least one resource exists, a placeholder task "-1" is
            // built on the first resource, starting now with duration 1, so the gantt shows at
            // least one node.
            claAppGestionTache OuvrageVide = new(_oBag, _oPlanning);
            OuvrageVide.Ajouter("-1");
            OuvrageVide.ChangeCodeRessource(claAppGestionRessource.GetListe(_oBag, _oPlanning)[0].Code_Ressource, true, DialogResult.No, true);
            OuvrageVide.Date_Debut_Tache = DateTime.Now;
            OuvrageVide.Duree_Passage_Prevue = 1;
            Chargement_Ajouter_1_Node(OuvrageVide);
        }

        // charger tous les liens
        _oBag.Progression.ModifierProgression1(95, _oBag.Local.GetText(0, "_#2216", "Chargement des liens", Array.Empty<string>()));
        // Every current link row is examined, and a link is drawn only when the rows of both its
        // tasks pass the same visibility filter as the nodes.
        foreach (dsLien0.LIENRow rowLien in (dsLien0.LIENRow[])_oPlanning.dsLien.LIEN.Select("", "", DataViewRowState.CurrentRows))
        {
            oTacheSource = _oPlanning.dsTache.TACHE.FindByID_TACHE(rowLien.ID_TACHE_SOURCE);
            oTacheDestination = _oPlanning.dsTache.TACHE.FindByID_TACHE(rowLien.ID_TACHE_DESTINATION);

            if (_oFormStatus.Tache_Est_Visible(oTacheSource, oRessourceVisibles, oSectionVisibles) && _oFormStatus.Tache_Est_Visible(oTacheDestination, oRessourceVisibles, oSectionVisibles))
                Chargement_Ajouter_1_Lien(rowLien);
        }
        oRessourceVisibles = null;
        oSectionVisibles = null;

        // Reset de la couleur d'évidence:
        _oAppDonnee.ResetListes();
        f_ResetCouleur();
    }

    /// <summary>
    /// Fills a 65-slot data array for the "Maindata" table. The task ID goes into slot 0, which is
    /// the record key, and into slot 54. The Node_Set* helpers fill the rest, and the inactive
    /// marking is applied only while highlighting is active.
    /// </summary>
    protected VcNode Chargement_Ajouter_1_Node(dsTache1.TACHERow p_rowTache)
    {
        long lngIDTache = p_rowTache.ID_TACHE;
        object[] aData = new object[65];

        // Identifiant
        aData[0] = lngIDTache;  // KEY
        aData[54] = lngIDTache; // Task identifier

        //  Mettre à jour les dates de planif
        Node_SetDates(aData, p_rowTache);

        //  Mettre a jour les projetés
        Node_SetProjection(aData, p_rowTache);

        // Ajout de l'affichage
        Node_SetAffichage(aData, p_rowTache);

        // On charge si la tache est terminée ou pas_            
        Node_SetEtatTache(aData, p_rowTache);

        // Alertes
        Node_SetAlerte(aData, p_rowTache);

        // Taille des marqueurs
        Node_SetTailleMarqueurs(aData, p_rowTache);

        // on charge les markers
        Node_SetMarqueurs(aData, p_rowTache);

        // SetColorInactif:
        if (_frmMain.MiseEnEvidenceActive())
            Node_SetInactif(aData);

        Gantt.DataTableCollection.DataTableByName("Maindata").DataRecordCollection.Add(aData);

        return default;
    }

    /// <summary>
    /// Deletes the records of every outgoing and incoming link of the node before deleting the
    /// node, so that no link record keeps pointing at the removed node.
    /// </summary>
    protected void Chargement_Supprimer_1_Node(NETRONIC.XGantt.VcNode p_node)
    {
        // Retirer les liens sortants
        if (p_node.OutgoingLinks.Count > 0)
            foreach (VcLink oLink2 in p_node.OutgoingLinks)
                obj_gantt.DeleteLinkRecord(oLink2.AllData);

        // Retirer les liens entrants
        if (p_node.IncomingLinks.Count > 0)
            foreach (VcLink oLink2 in p_node.IncomingLinks)
                obj_gantt.DeleteLinkRecord(oLink2.AllData);

        // retirer de la liste des nodes
        p_node.Delete();
    }

    /// <summary>
    /// Draws the task's incoming and outgoing links whose other task is loaded and visible.
    /// Visibility is checked with null resource and section lists. Calling this for a link that is
    /// already drawn reuses the existing record.
    /// </summary>
    protected void Chargement_Ajouter_Liens_du_Node(claAppGestionTache p_Tache)
    {
        claAppGestionLien oLien;
        claAppGestionTache oTache = default;

        // Ajouter les liens entrants:
        foreach (var oLien2 in p_Tache.LiensEntrants(false))
        {
            oLien = oLien2;
            if (oLien.EstCharger && claAppGestionTache.Factory(_oPlanning, oLien.Identifiant_Source, ref oTache, false) && _oFormStatus.Tache_Est_Visible(oTache.Enregistrement, null, null))
                Chargement_Ajouter_1_Lien(oLien.Enregistrement);
        }

        // Ajouter les liens sortants:
        foreach (var oLien2 in p_Tache.LiensSortants(false))
        {
            oLien = oLien2;
            if (oLien.EstCharger && claAppGestionTache.Factory(_oPlanning, oLien.Identifiant_Destination, ref oTache, false) && _oFormStatus.Tache_Est_Visible(oTache.Enregistrement, null, null))
                Chargement_Ajouter_1_Lien(oLien.Enregistrement);
        }
    }

    /// <summary>
    /// Builds the link record values: identifier, source, destination, type code, duration and two
    /// zeros. Types 1 to 4 map to FS, FF, SS and SF; any other value leaves the type code null.
    /// Example: type 3 with duration 2 gives id, src, dst, "SS", "2", "0", "0". An existing record
    /// with the same identifier is returned unchanged, so its data is not refreshed.
    /// </summary>
    protected VcDataRecord Chargement_Ajouter_1_Lien(long p_idSource, long p_idDetination, short p_TypeLien, int p_Duree)
    {
        string[] aDatas =
        [claAppGestionLien.Identifiant_Lien(p_idSource, p_idDetination, 1, 1), p_idSource.ToString(), p_idDetination.ToString(), null, p_Duree.ToString(), 0.ToString(), 0.ToString()];

        // Lien
        switch (p_TypeLien)
        {
            case 1:
                {
                    aDatas[3] = "FS"; // Fin-Debut
                    break;
                }
            case 2:
                {
                    aDatas[3] = "FF"; // Fin-Fin
                    break;
                }
            case 3:
                {
                    aDatas[3] = "SS"; // Debut-Debut
                    break;
                }
            case 4:
                {
                    aDatas[3] = "SF"; // Debut-Fin
                    break;
                }
        }

        VcDataRecord RecLien;

        // Ajout d'une tache
        VcDataRecordCollection oRecsL = Gantt.DataTableCollection.DataTableByName("Relations").DataRecordCollection;
        RecLien = oRecsL.DataRecordByID(aDatas[0]);
        if (RecLien == null)
            RecLien = oRecsL.Add(aDatas);

        return RecLien;
    }

    protected VcDataRecord Chargement_Ajouter_1_Lien(dsLien0.LIENRow p_rowLien)
    {
        return this.Chargement_Ajouter_1_Lien(p_rowLien.ID_TACHE_SOURCE, p_rowLien.ID_TACHE_DESTINATION, p_rowLien.TYPE_LIEN, p_rowLien.DUREE_LIEN);
    }

    /// <summary>
    /// Copies the active display mode into the arrays read by Chargement_Construire_Lignes_Node,
    /// mapping its 1-based getters to 0-based slots, and works out the total width of the
    /// horizontal markers.
    /// </summary>
    private void Chargement_Memoriser_Mode_Affichage()
    {
        int n, nn;
        claAppgestionConfigMarqueur oConfigMarqueurs = new(_oBag, _oPlanning);

        // Bornes des couleur
        for (n = 0; n <= 4; n++)
        {
            for (nn = 0; nn <= 2; nn++)
                _tab_Zone_Layer[n, nn] = _oFormStatus.AffichageActif.Enregistrement.get_ZONE_LAYER(n + 1, nn + 1);
            _tab_Impose_Couleur[n] = _oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(n + 1);
            _tab_Couleur_Layer[n] = _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(n + 1);
        }

        // Marqueurs Horizontaux

        _Nb_MarqueursH_Visibles = 0;
        // The loop scans markers from 5 down to 1 and stops at the first one that is both active
        // and shown. Its number becomes the visible count. Example: markers 2 and 4 qualify, so
        // the count is 4 and the width is 4 times the registry marker width. When none qualifies,
        // both the count and the width stay 0. Decharger runs on both exit paths.
        for (int nMarq = 5; nMarq >= 1; nMarq--)        // Le marqueur le plus haut est prioritaire
        {
            if (oConfigMarqueurs.Charger(nMarq))
            {
                if (oConfigMarqueurs.EstActif() && _oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR((short)nMarq))
                {
                    _Nb_MarqueursH_Visibles = nMarq;
                    oConfigMarqueurs.Decharger();
                    break;
                }
            }
            oConfigMarqueurs.Decharger();

        }
        _Largeur_Ensemble_MarqueursH = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Numerique, eCleSysRegistre_Taches.PlnTachesLargeurDessinMarqueur) * _Nb_MarqueursH_Visibles;

    }

    /// <summary>
    /// Creates or reuses the workday calendars in the control. "WorkDay" gets a work interval and
    /// "NonWorkDay" gets a non-work interval. Each day type in JOUR_TYPE_OLD gets a non-work
    /// interval first, then one work interval per active time range. Calendars are created only
    /// when missing, but intervals are added on every call.
    /// </summary>
    private void Chargement_Charger_JoursType_Old()
    {
        VcWorkdayCollection oJours = obj_gantt.WorkdayCollection;

        // Journée travaillée
        VcWorkday oJourTravaille = oJours.WorkdayByName("WorkDay");
        if (oJourTravaille is null)
            oJourTravaille = oJours.CreateWorkday("WorkDay");
        oJourTravaille.AddWorkInterval(DateTime.Today.Date, DateTime.Today.Date);

        // Journée non travaillée
        VcWorkday oJourNonTravaille = oJours.WorkdayByName("NonWorkDay");
        if (oJourNonTravaille is null)
            oJourNonTravaille = oJours.CreateWorkday("NonWorkDay");
        oJourNonTravaille.AddNonWorkInterval(DateTime.Today.Date, DateTime.Today.Date);

        // Jours types et leurs plages travaillées
        foreach (DataRow oRow in _oPlanning.dsCalendrier.JOUR_TYPE_OLD.Select("", "", DataViewRowState.CurrentRows))
        {
            var rowJourType = (dsCalendrier.JOUR_TYPE_OLDRow)oRow;
            VcWorkday oJourType = oJours.WorkdayByName(rowJourType.COD_JOUR_TYPE);
            if (oJourType is null)
                oJourType = oJours.CreateWorkday(rowJourType.COD_JOUR_TYPE);
            oJourType.AddNonWorkInterval(DateTime.Today.Date, DateTime.Today.Date);

            // Each range is placed on today's date plus its time-of-day offsets. For example, a
            // range from 08:00 to 12:00 becomes today 08:00 to today 12:00.
            if (rowJourType.FLAG_PLAGE_1_ACTIVE)
                oJourType.AddWorkInterval(DateTime.Today.Date.Add(rowJourType.DP_PLAGE_1_DEBUT), DateTime.Today.Date.Add(rowJourType.DP_PLAGE_1_FIN));
            if (rowJourType.FLAG_PLAGE_2_ACTIVE)
                oJourType.AddWorkInterval(DateTime.Today.Date.Add(rowJourType.DP_PLAGE_2_DEBUT), DateTime.Today.Date.Add(rowJourType.DP_PLAGE_2_FIN));
            if (rowJourType.FLAG_PLAGE_3_ACTIVE)
                oJourType.AddWorkInterval(DateTime.Today.Date.Add(rowJourType.DP_PLAGE_3_DEBUT), DateTime.Today.Date.Add(rowJourType.DP_PLAGE_3_FIN));
            if (rowJourType.FLAG_PLAGE_4_ACTIVE)
                oJourType.AddWorkInterval(DateTime.Today.Date.Add(rowJourType.DP_PLAGE_4_DEBUT), DateTime.Today.Date.Add(rowJourType.DP_PLAGE_4_FIN));
            if (rowJourType.FLAG_PLAGE_5_ACTIVE)
                oJourType.AddWorkInterval(DateTime.Today.Date.Add(rowJourType.DP_PLAGE_5_DEBUT), DateTime.Today.Date.Add(rowJourType.DP_PLAGE_5_FIN));
        }
    }
    #endregion
}
