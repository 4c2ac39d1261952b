using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        #region Popup Menu Nodes
        /// <summary>
        /// Evenement associé au click sur le menu contextuel "Fractionner la tâche" 
        /// </summary>
        private void pop_Tache_Fractionner_Click(object sender, EventArgs e)
        {
            eTypeSubdivision p_Type = eTypeSubdivision.Avant;
            VcNode noeud = null;
            Form formulaire = null;
            Action_Node_Subdiviser(p_Type, ref noeud, ref formulaire);
        }

        /// <summary>
        /// Evenement associé au click sur le menu contextuel "Fusionner les tâches" 
        /// </summary>
        private void FusionnerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VcNode noeud = null;
            Form formulaire = null;
            Action_Node_Fusionner(ref noeud, ref formulaire);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Lier les tâches"     </summary>
        private void pop_Tache_Lier_Click(object sender, EventArgs e)
        {
            Action_Nodes_Lier();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Caler la gamme à gauche"     </summary>
        private void pop_Tache_Caler_Gamme_A_Gauche_Click(object sender, EventArgs e)
        {
            Action_CalerAgaucheGamme();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Caler la gamme à droite"     </summary>
        private void pop_Tache_Caler_Gamme_A_Droite_Click(object sender, EventArgs e)
        {
            Interaction.MsgBox("TODO");
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Calendriers et échelle du temps"     </summary>
        private void popCalendrierEchelle_Click(object sender, EventArgs e)
        {
            _frmMain.Action_Affiche_Calendriers_Echelle();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Détail de la tâche" (dialogue XGantt)     </summary>
        private void pop_Tache_Detail_XGantt_Click(object sender, EventArgs e)
        {
            obj_gantt.ShowNodeEditDialog(_NodeCurr);
        }
        #endregion

        #region Popup Menu Links
        /// <summary>   Evenement associé au click sur le menu contextuel "Modifier le lien"     </summary>
        private void pop_Lien_Modifier_Click(object sender, EventArgs e)
        {
            // The detail dialog opens only when a link is current.
            if (_LinkCurr is not null)
                Action_Liens_Detail(_LinkCurr);
        }
        /// <summary>   Evenement associé au click sur le menu contextuel "Supprimer le lien"     </summary>
        private void pop_Lien_Supprimer_Click(object sender, EventArgs e)
        {
            Action_Liens_Supprimer();
        }
        #endregion

        #region Popup Menu Diagramme
        private void pop_Diagramme_Localiser_Click(object sender, EventArgs e)
        {
            // The menu item's Tag carries the data type to locate.
            string p_strTypeDonnee = Conversions.ToString(((ToolStripMenuItem)sender).Tag);
            _frmMain.Action_Localiser_Taches(null, p_strTypeDonnee);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Planifier"     </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="e">        Event information. </param>
        private void pop_Diagramme_Planifier_Click(object sender, EventArgs e)
        {
            // The menu item's Tag carries the data type to plan.
            string p_strTypeDonnee = Conversions.ToString(((ToolStripMenuItem)sender).Tag);
            _frmMain.Action_Planifier_Taches(p_strTypeDonnee);
        }

        private void pop_Diagramme_Coller_Click(object sender, EventArgs e)
        {
            // (-1, -1) means no diagram click is recorded. The point is reset after use, so every
            // paste needs a fresh right-click.
            if (_DiagramClicPoint.X > -1 && _DiagramClicPoint.Y > -1)
            {
                // Only the X coordinate matters, since GetDate maps a horizontal position to a
                // date.
                var Date = obj_gantt.GetDate(_DiagramClicPoint.X);
                // on met a jour 'AD_PS' dataset_Tache_X_Data directement pour les taches concernées 
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                // The start date is adjusted before the copies are generated. The copies, the move
                // and the scroll all use this adjusted date.
                Date = _octrlDeplacement.Action_Deplacement_Ajuste_Date_Debut(Date, true);
                // The last argument is the negation of _blnDeplacementTache.
                _octrlDeplacement.Action_Deplacement_Genere_From_Copie(_SuperGroupNameCurr, Conversions.ToString(_GroupCurr.get_DataField(0)), Date, !_blnDeplacementTache);
                _octrlDeplacement.Action_Deplacement(false, Date, true, -1, false, false);
                var listeNodesIds = new List<long>();
                // The values of ListeTacheCreerCopie are the IDs of the new copies. They are
                // selected before Valider_Groupe so that GetListeTacheSelectionnee hands the
                // copies to the history.
                foreach (long l in _octrlDeplacement.ListeTacheCreerCopie.Values)
                    listeNodesIds.Add(l);
                Action_Node_Selection_Tache_From_Liste(ref listeNodesIds);
                Action_Aller_UneDate(Date, 0.2M);
                // Application du VALIDER GROUPE
                object dateGauche = GetDateGauche();
                var listeTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(dateGauche, ref listeTaches);
                // décharger la tabRessources de toute la liste pour passer en mode Normal
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
                _DiagramClicPoint = new Point(-1, -1);
                // On reactive la flag de MAJ des The Task de XGantt une fois le deplacement effectué
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                _frmMain.Configuration_Menu_Rapide();
            }
        }

        private void pop_Diagramme_Deplace_Selection_Click(object sender, EventArgs e)
        {
            var listeTriee = new SortedList<DateTime, long>();
            // The selection is moved only when a diagram click is recorded, and nothing happens
            // when no node is selected.
            if (_DiagramClicPoint.X > -1 && _DiagramClicPoint.Y > -1)
            {
                // on met a jour 'DATE_DEBUT' dans le recordset_Tache_X_Data directement pour les taches concernées dans _TabTachesDeplacement ET ENLEVER LE GROUPE 
                var Date = obj_gantt.GetDate(_DiagramClicPoint.X);
                // update selectedNodes tri sur Date => listeTriee => _octrlDeplacement.Action_Deplacement_Genere_From_Liste
                var ListeTache = new List<long>();
                VcNodeCollection noeuds;
                noeuds = Gantt.NodeCollection;
                noeuds.SelectNodes(VcSelectionType.VcST_Selected);
                if (noeuds.Count == 0)
                    return;
                foreach (VcNode noeud in noeuds)
                {
                    var Date_d = Conversions.ToDate(noeud.get_DataField(2));
                    // plusieurs noeuds peuvent avoir la meme date
                    while (listeTriee.ContainsKey(Date_d))
                        Date_d = Date_d.AddSeconds(1);
                    listeTriee.Add(Date_d, Conversions.ToLong(noeud.ID));
                }

                // The IDs come out in ascending start-date order, and ties keep the order in which
                // the collection enumerated them.
                ListeTache = listeTriee.Values.ToList();
                _octrlDeplacement.ActiveMAJTachesXGantt = true;
                _octrlDeplacement.Action_Deplacement_Genere_From_Liste(ref ListeTache, _SuperGroupNameCurr, Conversions.ToString(_GroupCurr.get_DataField(0)), Date, !_blnDeplacementTache, false, false);
                _octrlDeplacement.Action_Deplacement(true, Date, false, -1, false, false);
                // -1 means no task needs review. Any other value is the ID of a task that is then
                // opened in Affichage mode.
                if (_octrlDeplacement.TacheDeplacementModifier != -1)
                {
                    Form formulaire = null;
                    Action_Modifier_Tache(_octrlDeplacement.TacheDeplacementModifier, eModeSaisie.Affichage, ref formulaire);
                }
                // Application du VALIDER GROUPE
                object dateGauche = GetDateGauche();
                var listeTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(dateGauche, ref listeTaches);
                // décharger la tabRessources de toute la liste pour passer en mode Normal
                _octrlDeplacement.tabRessourcesDeplacement.Clear();
                _frmMain.Configuration_Menu_Rapide();
                // The click point is reset last, so the next move needs a new right-click.
                _DiagramClicPoint = new Point(-1, -1);
            }
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Activer mode navigation"     </summary>
        private void pop_Diagramme_Naviguer_Click(object sender, EventArgs e)
        {
            Active_Mode_Deplacement();
        }

        private void pop_Diagramme_NaviguerVueGlobale_Click(object sender, EventArgs e)
        {
            Action_Afficher_VueGlobale(true);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Creer une tache"     </summary>
        private void pop_Diagramme_Creer_Tache_Click(object sender, EventArgs e)
        {
            string tag = Conversions.ToString(((ToolStripMenuItem)sender).Tag);
            int ID_Ligne = -1;
            DateTime localDateHeureClick = default;
            bool blnMajGroupesRessources = false;
            // CRI472 - 17/03/2017 - Ajout d'une actiion dans l'historique via un Ajouter avant l'ajout de la tache
            string libelleGroupe = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2150", "Ajout d'une tâche", new string[0]);
            object dateGauche = GetDateGauche();
            var listeTaches = GetListeTacheSelectionnee();
            _oPlanning.Historique.Ajouter_Groupe(libelleGroupe, eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, dateGauche, ref listeTaches);
            // A trailing " [*]" on the tag marks a group whose resource groups must be updated. It
            // is removed before the tag is used as a type.
            if (!string.IsNullOrEmpty(tag))
            {
                if (tag.EndsWith(" [*]"))
                {
                    tag = tag.Replace(" [*]", string.Empty);
                    blnMajGroupesRessources = true;
                }
            }

            // Quid de la date du pointeur ??
            if (_DiagramClicPoint.X > -1 && _DiagramClicPoint.Y > -1)
                localDateHeureClick = obj_gantt.GetDate(_DiagramClicPoint.X);
            // Cas particulier du creation de remarques sur le projet
            VcNode nouveauNoeud;
            if (string.IsNullOrEmpty(tag))
            {
                nouveauNoeud = null;
                int idLigneProjet = -1;
                // ID_Ligne is still -1 here, so this argument is true. ID_Ligne is not passed on
                // this path, so it stays -1 below.
                Action_Node_Ajouter(ref nouveauNoeud, "", ID_Ligne != 0, ref idLigneProjet, DateTime.MinValue);
            }
            else
            {
                // creation d'une tache pour une entite ou un element technique ou encore un service ou une direction
                nouveauNoeud = null;
                Action_Node_Ajouter(ref nouveauNoeud, tag, blnMajGroupesRessources, ref ID_Ligne, localDateHeureClick);
            }

            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // The group is validated only when a line ID came back; otherwise every action
            // recorded since Ajouter_Groupe is dropped.
            if (ID_Ligne != -1)
            {
                // annule la SELECTION complete
                Action_SelectionnerTout(false);
                Action_SelectionnerNoeud(ID_Ligne, false, true);
                Xgantt_Nouvelle_Selection_Nodes(true);
                Repositionne_Affichage();
                // CRI472 - 17/03/2017 - Validation des actions faites dans l'historique
                object dateGaucheValidation = GetDateGauche();
                listeTaches = GetListeTacheSelectionnee();
                _oPlanning.Historique.Valider_Groupe(dateGaucheValidation, ref listeTaches);
            }
            else
                // CRI472 - 17/03/2017 - Abandon des actions faites dans l'historique
                _oPlanning.Historique.Annuler_Groupe();

            // The undo and redo buttons are refreshed on both paths, because validating and
            // abandoning a group both change what can be undone.
            _frmMain.rbtQuick_Annuler.Enabled = (bool)_oPlanning.Historique.Defaire_Possible;
            _frmMain.rbtQuick_Retablir.Enabled = (bool)_oPlanning.Historique.Refaire_Possible;
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Rechercher"     </summary>
        private void pop_Diagramme_Rechercher_Click(object sender, EventArgs e)
        {
            string strTypeVoulu = string.Empty;
            claZoneDonnee zone = Xgantt_Get_ZoneProjection_LevelCurr();
            strTypeVoulu = Conversions.ToString(_GroupCurr.get_DataField(0));
            _frmMain.Action_Rechercher_Taches(zone, strTypeVoulu);
        }

        private void pop_Diagramme_Calendrier_Click(object sender, EventArgs e)
        {
            // The calendar opens at the date under the recorded click's X position.
            _frmMain.Action_Afficher_1_Calendrier(Conversions.ToString(pop_Diagramme_Calendrier.Tag), getGantt().GetDate(_DiagramClicPoint.X));
        }

        private void pop_Diagramme_ModeSelection_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VcInteractionMode.VcM_SelectionTool);
        }

        private void pop_Diagramme_ModeCreationTache_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VcInteractionMode.VcM_NodeCreationTool);
        }

        private void pop_Diagramme_ModeCreationLien_Click(object sender, EventArgs e)
        {
            Action_Changer_ModePointeur(VcInteractionMode.VcM_LinkCreationTool);
        }


        #endregion

        #region Popup Menu Projection

        /// <summary>   Evenement associé au click sur le menu contextuel "Projection"     </summary>
        private void pop_Projection_Projection_Click(object sender, EventArgs e)
        {
            var frmTmp = new frmDetailRessource(_oBag, _oPlanning, null, new claPaletteDP());
            eModeSaisie intModeSaisie;
            // The dialog opens editable (Affichage) only when the planning is in Consultation or
            // Affichage, is not frozen or restricted, and the user has ModifierDonnees access or
            // the Modification role. Every other case opens it frozen (Gele).
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Gele | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modification)))
                {
                    intModeSaisie = eModeSaisie.Affichage;
                }
                else
                {
                    intModeSaisie = eModeSaisie.Gele;
                }
            }
            else if (_oPlanning.ModeSaisie == eModeSaisie.Affichage)
            {
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Gele | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modification)))
                {
                    intModeSaisie = eModeSaisie.Affichage;
                }
                else
                {
                    intModeSaisie = eModeSaisie.Gele;
                }
            }
            else
            {
                intModeSaisie = eModeSaisie.Gele;
            }

            frmTmp.Formulaire_Configurer(intModeSaisie, ((ToolStripMenuItem)sender).Tag);
            bool blnControle_Gele = default;
            // All work below runs only when the dialog was not cancelled and reported changed
            // data.
            if (!(frmTmp.ShowDialog(ParentForm) == DialogResult.Cancel))
            {
                if (frmTmp.Donnees_Modifiees)
                {
                    // The application is frozen here only if it was not already frozen, and
                    // blnControle_Gele records that. Only a freeze taken here is released at the
                    // end.
                    if (!_blnFormulaire_Geler)
                    {
                        _frmMain.Formulaire_Geler_Application(true, true);
                        blnControle_Gele = true;
                        // attention on ne dégèle pas si déjà gelé au moment du déclenchement
                    }
                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                    var claModifTache = new claModifTache(0);
                    claModifTache.ModifLignes = true;
                    try
                    {
                        // relancer le calcul sur toutes les taches pour actualiser l'Etat Charge/Decharge
                        // ET lancer le calcul des Alertes CheckPoint 
                        dsTache1.TACHERow tacheRow = null;
                        // Passing a null row replans every task, which refreshes the load state
                        // and the CheckPoint alerts. Any exception is swallowed, so the refresh
                        // and history steps below still run.
                        _oPlanning.IndusTache_AutomatePlanification(ref tacheRow, null, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Oui, ClaAppPlanning.ePlanif_VerifVerrouillees.Non, false);
                    }
                    catch (Exception ex)
                    {
                    }

                    _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                    _frmMain.MDI_Raffraichir_Donnees("RESSOURCE");
                    // The whole undo history is cleared after a resource change, so edits made
                    // before it can no longer be undone.
                    _oPlanning.Historique.Effacer_Tout();
                    _frmMain.Configuration_Menu_Rapide();
                    if (blnControle_Gele == true)
                        _frmMain.Formulaire_Geler_Application(false, true);
                }
            }

            _frmMain.Configuration_Menu_Charger_Criteres_Rapides();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Autre Détail"     </summary>
        private void pop_Projection_Autre_Click(object sender, EventArgs e)
        {
            frmAdvDetailRoot formObj = null;
            if (((ToolStripMenuItem)sender).Tag is null)
                return;
            string strCodeEntiteDemande;
            int intNumEntiteDemande;
            // The runtime type of the item's Tag decides which detail form opens: an ENTITE row or
            // an ELEMENT_TECHNIQUE row.
            var tagType = ((ToolStripMenuItem)sender).Tag.GetType();
            if (tagType == typeof(dsEntite0.ENTITERow))
            {
                formObj = new frmDetailEntite(_oBag, _oPlanning, null, new claPaletteDP());
                strCodeEntiteDemande = ((dsEntite0.ENTITERow)((ToolStripMenuItem)sender).Tag).COD_ENTITE;
                intNumEntiteDemande = ((dsEntite0.ENTITERow)((ToolStripMenuItem)sender).Tag).NUM_ENTITE;
                // Conversions.ToShort(true) returns -1 under Visual Basic rules, so the product is
                // 1 only when the planning is frozen.
                if ((Conversions.ToShort(_oPlanning.ModeSaisie == eModeSaisie.Gele) * -1) == 1)
                    ((frmDetailEntite)formObj).Formulaire_Configurer(eModeSaisie.Gele, intNumEntiteDemande, strCodeEntiteDemande);
                else if (!(_oPlanning.ModeSaisie == eModeSaisie.Gele | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ProjectionsRessources)))
                    ((frmDetailEntite)formObj).Formulaire_Configurer(eModeSaisie.Affichage, intNumEntiteDemande, strCodeEntiteDemande);
                else
                {
                    ((frmDetailEntite)formObj).Formulaire_Configurer(eModeSaisie.Gele, intNumEntiteDemande, strCodeEntiteDemande);
                }
            }
            else if (tagType == typeof(dsElementTechnique0.ELEMENT_TECHNIQUERow))
            {
                formObj = new frmDetailElementTech(_oBag, _oPlanning, null, new claPaletteDP());
                strCodeEntiteDemande = ((dsElementTechnique0.ELEMENT_TECHNIQUERow)((ToolStripMenuItem)sender).Tag).COD_ELEMENT_TECHNIQUE;
                intNumEntiteDemande = ((dsElementTechnique0.ELEMENT_TECHNIQUERow)((ToolStripMenuItem)sender).Tag).NUM_ELEMENT_TECHNIQUE;
                if (!(_oPlanning.ModeSaisie == eModeSaisie.Gele | _oPlanning.Acces_Restreint) & (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Modification)))
                    ((frmDetailElementTech)formObj).Formulaire_Configurer(eModeSaisie.Affichage, intNumEntiteDemande, strCodeEntiteDemande);
                else
                {
                    ((frmDetailElementTech)formObj).Formulaire_Configurer(eModeSaisie.Gele, intNumEntiteDemande, strCodeEntiteDemande);
                }
            }

            formObj.ShowDialog(ParentForm);
            if (formObj.Donnees_Modifiees)
                Action_Changer_Affichage(FormStatus.AffichageActif.Id_Mode_Affichage, false, false, true);
            formObj.Dispose();
            _frmMain.Configuration_Menu_Charger_Criteres_Rapides();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Rechercher"     </summary>
        private void pop_Projection_Rechercher_Click(object sender, EventArgs e)
        {
            string strTypeVoulu = string.Empty;
            claZoneDonnee zone = Xgantt_Get_ZoneProjection_LevelCurr();
            strTypeVoulu = Conversions.ToString(_GroupCurr.get_DataField(0));
            // The " [*]" marker is removed so that the search gets the plain type.
            strTypeVoulu = strTypeVoulu.Replace(" [*]", "");
            _frmMain.Action_Rechercher_Taches(zone, strTypeVoulu);
        }

        private void pop_Projection_Charge_Click(object sender, EventArgs e)
        {
            string strTypeVoulu = string.Empty;
            var portee = ePorteeRessource.Defaut;
            claZoneDonnee zone = Xgantt_Get_ZoneProjection_LevelCurr();
            // No chart is shown when there is no current projection zone.
            if (zone is not null)
            {
                // A RESSOURCE zone with NumDonnee 1 shows a per-person chart for the label without
                // " [*]". Every other zone charts the whole group with its label unchanged, suffix
                // included.
                if (Operators.CompareString(zone.TypeDonnee, "RESSOURCE", true) == 0 && zone.NumDonnee == 1)
                {
                    strTypeVoulu = _GroupCurr.get_DataField(0).ToString().Replace(" [*]", "");
                    portee = ePorteeRessource.Collaborateur;
                    string clefRessource = claStrDonnee.BuildKey(_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee, _oFormStatus.AffichageActif.ZoneProjection.NumDonnee);
                }
                else
                {
                    strTypeVoulu = Conversions.ToString(_GroupCurr.get_DataField(0));
                    portee = ePorteeRessource.GROUPE;
                }

                _frmMain.Action_Afficher_Histogramme(portee, strTypeVoulu);
            }
        }

        private void pop_Projection_Calendrier_Click(object sender, EventArgs e)
        {
            // The calendar opens at the left visible date, not at a clicked date.
            _frmMain.Action_Afficher_1_Calendrier(Conversions.ToString(((ToolStripMenuItem)sender).Tag), GetDateGauche());
        }

        private void pop_Projection_Localiser_Click(object sender, EventArgs e)
        {
            string strTypeVoulu = string.Empty;
            claZoneDonnee zone = Xgantt_Get_ZoneProjection_LevelCurr();
            strTypeVoulu = Conversions.ToString(_GroupCurr.get_DataField(0));
            // The " [*]" marker is removed before the tasks are located.
            strTypeVoulu = strTypeVoulu.Replace(" [*]", "");
            _frmMain.Action_Localiser_Taches(zone, strTypeVoulu);
        }

        private void pop_Projection_Planifier_Click(object sender, EventArgs e)
        {
            string strTypeVoulu = string.Empty;
            claZoneDonnee zone = Xgantt_Get_ZoneProjection_LevelCurr();
            strTypeVoulu = Conversions.ToString(_GroupCurr.get_DataField(0));
            // The " [*]" marker is removed before the tasks are planned.
            strTypeVoulu = strTypeVoulu.Replace(" [*]", "");
            _frmMain.Action_Planifier_Taches(strTypeVoulu);
        }

        private void pop_projection_RegroupementDesGammesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _frmMain.Action_Regrouper_Gamme_Ressource(Conversions.ToString(((ToolStripMenuItem)sender).Tag));
        }
        #endregion

        #region Popup Menu Echelle

        private void pop_Echelle_1_Click(object sender, EventArgs e)
        {
            // Both dates are left at DateTime.MinValue. The condensed setting is reapplied after
            // every scale change from the ribbon checkbox.
            Action_Changer_EchelleTemps(1, DateTime.MinValue, DateTime.MinValue);
            Action_Condenser_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Echelle temps - Semestriel" sur la grille de projection     </summary>
        private void pop_Echelle_2_Click(object sender, EventArgs e)
        {
            // The scale code matches the menu entry; the condensed setting is reapplied from the
            // ribbon checkbox.
            Action_Changer_EchelleTemps(2, DateTime.MinValue, DateTime.MinValue);
            Action_Condenser_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Echelle temps - Trimestriel" sur la grille de projection     </summary>
        private void pop_Echelle_3_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(3, DateTime.MinValue, DateTime.MinValue);
            Action_Condenser_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Echelle temps - Mensuel" sur la grille de projection     </summary>
        private void pop_Echelle_4_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(4, DateTime.MinValue, DateTime.MinValue);
            Action_Condenser_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Echelle temps - Hebdomadaire" sur la grille de projection     </summary>
        private void pop_Echelle_5_Click(object sender, EventArgs e)
        {
            Action_Changer_EchelleTemps(5, DateTime.MinValue, DateTime.MinValue);
            Action_Condenser_EchelleTemps(_frmMain.rckAffichage_Temps_Condenser.Checked);
        }


        /// <summary>   Evenement associé au click sur le menu contextuel "Date de début de planification"     </summary>
        private void pop_Echelle_DebutOrdo_Click(object sender, EventArgs e)
        {
            // The guide date line (LigneGuide) gives the new scheduling start.
            DateTime p_Date = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;
            Change_Date_Ordonnancement(p_Date, true);
        }

        /// <summary>
        /// Invalidates the scheduling, then, when scheduling is active, moves its start (p_Debut
        /// true) or end (false) to p_Date. It updates the four limit date lines and centres the
        /// view on p_Date.
        /// </summary>
        public void Change_Date_Ordonnancement(DateTime p_Date, bool p_Debut)
        {
            // Invalidation runs even when scheduling turns out to be inactive and the method
            // returns.
            _frmMain.Planning_rendreInvalideOrdonnancement();
            if (!_oPlanning.OrdonnancementActif())
                return;
            bool blnResultat;
            bool blnControle_Gele = default;
            int intContinuer;
            // The form is frozen only if it was not already frozen. Only a freeze taken here is
            // undone, and the progression bar is stopped only in that case, on success and on
            // failure alike.
            if (!_blnFormulaire_Geler)
            {
                Formulaire_Geler_Application(true);
                blnControle_Gele = true;
                intContinuer = 0;
            }
            else
                intContinuer = _oBag.Progression.Valeur_Courante1;
            blnResultat = _oPlanning.IndusTache_ChangeDatesOrdonnancement(p_Date, p_Debut);
            if (blnResultat == true)
            {
                // mise a jour DateLine Ordonnancement
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(true);
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinOrdo").Date = _oPlanning.IndusTache_GetDatesOrdonnancement(false);
                obj_gantt.DateLineCollection.DateLineByName("LigneLimitePlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(true);
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteFinPlanif").Date = _oPlanning.IndusTache_GetDatesPlanification(false);

                // mise a jour de l'affichage des taches ET des contraintes.
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmMain.Configuration_Menu_Planification();
                obj_gantt.ScrollToDate(p_Date, VcHorizontalAlignment.HA_Center, 1);
                Refresh();
                if (blnControle_Gele == true)
                {
                    _oBag.Progression.Stop();
                    Formulaire_Geler_Application(false);
                }
            }
            else
            {
                if (blnControle_Gele == true)
                {
                    _oBag.Progression.Stop();
                    Formulaire_Geler_Application(false);
                }
            }
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Date de fin de planification"     </summary>
        private void pop_Echelle_FinOrdo_Click(object sender, EventArgs e)
        {
            // The guide date line gives the new scheduling end.
            DateTime p_Date = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;
            Change_Date_Ordonnancement(p_Date, false);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Editer les différentes dates de la planification"     </summary>
        private void pop_Echelle_Editer_Click(object sender, EventArgs e)
        {
            if (Action_Afficher_Formulaire_Dates() == true)
            {
                DateTime p_Date;
                DateTime p_DateGuide = obj_gantt.DateLineCollection.DateLineByName("LigneGuide").Date;
                p_Date = obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date;
                obj_gantt.DateLineCollection.DateLineByName("LigneLimiteOrdo").Date = p_Date;
                _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
                _frmMain.Configuration_Menu_Planification();
                // After the dates are edited, the view is centred on the LigneLimiteOrdo date.
                obj_gantt.ScrollToDate(p_Date, VcHorizontalAlignment.HA_Center, 1);
                Refresh();
            }
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Aller à une date"     </summary>
        private void pop_Echelle_Aller_Click(object sender, EventArgs e)
        {
            _frmMain.Action_Aller_UneDate();
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Aller à la date du jour"     </summary>
        private void pop_Echelle_AllerDateJour_Click(object sender, EventArgs e)
        {
            Action_Aller(eNavigationXgantt.AujourdHui);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Aller à la fin de planification"     </summary>
        private void pop_Echelle_AllerFinPlanif_Click(object sender, EventArgs e)
        {
            Action_Aller(eNavigationXgantt.FinPlanning);
        }

        /// <summary>   Evenement associé au click sur le menu contextuel "Aller au début de planification"     </summary>
        private void pop_Echelle_AllerDebutPlanif_Click(object sender, EventArgs e)
        {
            Action_Aller(eNavigationXgantt.DebutPlanning);
        }

        private void obj_gantt_MouseDown(object sender, MouseEventArgs e)
        {
            object obj;
            VcObjectType ObjType = default;
            // bouton gauche enfonce
            // shift n'est pas enfonce
            // ctrl n'est pas enfonce
            if (e.Button == MouseButtons.Left)
            {
                // Only an exact Shift or exact Control is excluded. A plain left click, or
                // Shift+Control together, can change the current node.
                if (ModifierKeys != Keys.Shift & ModifierKeys != Keys.Control)
                {
                    obj = null;
                    if (Gantt.IdentifyObjectAt(e.X, e.Y, ref obj, ref ObjType))
                    {
                        if (ObjType == VcObjectType.VcOB_Node)
                            _NodeCurr = Gantt.GetNodeByID(((VcNode)(obj)).ID);
                    }
                }
            }

            // The flag is set for every mouse button, not only for the left one.
            _blnMousedown = true;
        }

        private void obj_gantt_MouseEnter(object sender, EventArgs e)
        {
            if (_frmMain is not null)
            {
                // The main form takes focus only when it lacks it and the search window is either
                // absent, or visible, not minimized and not overlapping the main form. A minimized
                // or hidden search window blocks the focus change.
                if (_frmMain.frmRechercherTache is null || (_frmMain.frmRechercherTache.WindowState != FormWindowState.Minimized && ((Control)_frmMain.frmRechercherTache).Visible))
                {
                    if (_frmMain.frmRechercherTache is null || !((Control)_frmMain).Bounds.IntersectsWith(_frmMain.frmRechercherTache.Bounds))
                    {
                        if (!((Control)_frmMain).Focused)
                        {
                            ((Control)_frmMain).Focus();
                        }
                    }
                }
            }
        }

        private void obj_gantt_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.Handled = true; // ainsi on empeche la touche entrée de selectionner une tache suivante auto
        }

        private void obj_gantt_VcNodeLeftClicking(object sender, VcNodeClickingEventArgs e)
        {
            try
            {
                VcNode TheNode;
                TheNode = e.Node;
                Xgantt_After_Clic_Tache(ref TheNode);
                // A node that is already marked is taken out of the click-order list; any other
                // node is appended. _NodeOrder therefore keeps the order in which nodes were
                // picked.
                if (e.Node.Marked)
                {
                    foreach (var intIDLigne in _NodeOrder)
                    {
                        var oNodeTmp = obj_gantt.GetNodeByID(intIDLigne);
                        if (Conversions.ToBoolean(Conversions.ToBoolean(Node_Valide(ref oNodeTmp)) && Operators.CompareString(oNodeTmp.ID, e.Node.ID, true) == 0))
                        {
                            // The loop stops right after the removal, because changing a List<T>
                            // while a foreach runs over it makes the next MoveNext throw
                            // InvalidOperationException.
                            _NodeOrder.Remove(intIDLigne);
                            break;
                        }
                    }
                }
                else
                {
                    _NodeOrder.Add(Conversions.ToInteger(e.Node.ID));
                }

                // AllData with its ';' separators removed and trimmed to nothing counts as a node
                // without data. Such a click, or one with no current node, keeps XGantt's default
                // handling; any other click is skipped.
                if (_NodeCurr is null || _NodeCurr.AllData.ToString().Replace(";", "").Trim().Length == 0)
                    e.ReturnStatus = VcReturnStatus.VcRS_Default;
                else
                    e.ReturnStatus = VcReturnStatus.VcRS_Skip;

                _NodeModifying_cptNode1 = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>   Evenement associé au double-click sur une tâche. Ouvre la fiche de détail de la tâche </summary>
        /// <param name="sender">   Source of the event. </param>
        /// <param name="eventArgs">        VcNodeClickingEventArgs. </param>
        private void obj_Gantt_VcNodeLeftDoubleClicking(object sender, VcNodeClickingEventArgs eventArgs)
        {
            long idLigne;
            VcNode monNoeud;
            idLigne = Conversions.ToLong(eventArgs.Node.ID);
            monNoeud = Gantt.GetNodeByID(idLigne);
            // Only a valid node is marked before its detail form opens.
            if (Conversions.ToBoolean(Node_Valide(ref monNoeud)))
                Marquer_Noeud(ref monNoeud, true);

            // The application stays frozen for the whole time the detail form is open and is
            // released afterwards.
            _frmMain.Formulaire_Geler_Application(true, true);
            VcNode noeudDetail = eventArgs.Node;
            Form formulaire = null;
            Action_Nodes_Detail(ref noeudDetail, eModeSaisie.Affichage, ref formulaire);
            _frmMain.Formulaire_Geler_Application(false, true);
            eventArgs.ReturnStatus = VcReturnStatus.VcRS_Default;
            Focus();
        }
        #endregion
    }
}
