using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning;
using DirectPlanning.AppLayer;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Pastes the tasks held in the copy buffer at p_DateClic, optionally onto the resource
        /// named by p_GroupName. Every created row is logged in one history group, so the paste can
        /// be undone as a single action.
        /// </summary>
        public void old_Action_Nodes_Coller(string p_SuperGroupName, string p_GroupName, DateTime p_DateClic)
        {
            // Fonctionnalité : Collage de tâche
            // On essaie de coller le node avec la date passée en paramètre
            // On essaie de les coller dans la grille de groupement

            dsTache1.TACHERow oTache;

            dsLien0.LIENRow oLien;

            dsTache1.TACHERow oNouvelleTache;
            dsLien0.LIENRow oNouveauLien;
            var oDv = new DataView();
            var oDtLiaison = default(dsLien0);

            string strProjection = "";
            string strResult = "";
            string code_mach = "";
            bool blnAffecte;
            var oListTACHE = new List<dsTache1.TACHERow>();
            var oModif = default(claModifTache);
            claAppHistorique oHistorique = null;

            // Variables propres au lissage des tâches
            var blnPlanif = false;
            var lisIdTacheLissage = new List<long>();
            var oListTacheAppLayer = new List<claAppGestionTache>();

            // S'il n'y a rien a coller, on sort
            if (_oPlanning.dsCopieTache.TACHE.Rows.Count == 0)
                return;

            // Dégeler le formulaire si ce n'est pas déjà fait
            if (_blnFormulaire_Geler == false)
            {
                // The form is frozen here only if it was not frozen already. blnPlanif records
                // that, so the end of the method unfreezes only what this call froze.
                Formulaire_Geler_Application(true);
                blnPlanif = true;
            }

            // Copier la liste des liens à traiter
            oDtLiaison = (dsLien0)_oPlanning.dsCopieLien.Copy();
            // The links are remapped on this working copy, so the copy buffer keeps its original
            // task IDs for a later paste. AcceptChanges gives the copied rows an unchanged state
            // before they are edited.
            oDtLiaison.AcceptChanges();

            // Début du traitement en mode sélection multi machine
            if ((p_GroupName.Length > 0))
            {
                blnAffecte = true;
                // A resource is only assigned when every copied task has the same projection
                // value. For example, tasks on A and A go to the clicked group, but tasks on A and
                // B keep their own resources.
                foreach (var tmp_oTache in _oPlanning.dsCopieTache.TACHE.Select("", "", DataViewRowState.CurrentRows).ToList())
                {
                    oTache = (dsTache1.TACHERow)tmp_oTache;
                    // Prépare la projection souhaitée
                    strResult = _oAppDonnee.GetDonnee_ByCleDonnee(oTache, _oFormStatus.AffichageActif.ZoneProjection.Key);
                    // An empty projection result never becomes the reference value; the next
                    // non-empty value is used for comparison instead.
                    if (string.IsNullOrEmpty(strProjection))
                    {
                        strProjection = strResult;
                    }
                    else
                    {
                        if (strResult != strProjection)
                        {
                            blnAffecte = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                blnAffecte = false;
            }

            // récupère la code du nom de groupement passé en paramètre
            if (blnAffecte)
            {
                // code_mach is the target resource code, used by ChangeCodeRessource for every
                // pasted task.
                code_mach = _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneProjection, p_GroupName);
                // Ajoute le groupe
                if (p_SuperGroupName.Length > 0)
                    _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneGroupement, p_SuperGroupName);
            }

            // ajoute une section dans l'historique
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2743", "Coller une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee());

            // On parcourt la DataView
            oDv.Table = _oPlanning.dsCopieTache.TACHE;
            // Tasks are pasted in order of their start date, so the created tasks follow the same
            // sequence as the originals.
            oDv.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName;

            // On ajoute les lignes dans la BD
            foreach (DataRowView tmp_oLigne in oDv)
            {
                oTache = (dsTache1.TACHERow)tmp_oLigne.Row;
                var oApp = new claAppGestionTache(_oBag, _oPlanning);

                // Mode collage
                if (!_blnCouperEnCours)
                {
                    // Charge la tache demandée
                    if (!oApp.Dupliquer(oTache.ID_TACHE))
                    {
                        // Impossible de dupliquer la tâche %1 (Code erreur : '%2')
                        MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2205", "Impossible de copier la tâche %1 (Code erreur : '%2')", oTache.ID_TACHE.ToString(), 1.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Each created ID is kept so that links, constraints and alerts can be
                    // recalculated after all tasks exist.
                    lisIdTacheLissage.Add(oApp.Identifiant);

                    // On est en mode coller, on ne fait pas changer les états jusqu'au calcul des dates alertes
                    oApp.Commencer = false;
                    oApp.Methode_Saisie_Temps = 0;   // L'historique doit évaluer forcément tous les champs

                    oHistorique = new claAppHistorique();
                    // History must be recorded here, before the date and resource change below. If
                    // the history refuses the element, it is disposed and the paste goes on
                    // without it.
                    oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, oApp.Enregistrement);

                    if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                    {
                        oHistorique.Dispose();
                        oHistorique = null;
                    }
                }
                // Mode couper/coller
                else
                {
                    // For a cut, the original row is reproduced under a new ID instead of being
                    // duplicated through the application layer.
                    var tmp_oTache = _oPlanning.dsTache.TACHE.InitNewRow();

                    // On effectue une copie post létale des éléments de la tâche pour éviter les collisions
                    oApp.Ajouter("");
                    long lngNewTacheID = oApp.Identifiant;
                    // On copie les identifiants temporaires pour conserver les liens
                    oApp.Annuler();
                    oApp.Decharger();

                    // La nouvelle ligne et l'ancienne on les mêmes valeurs
                    tmp_oTache.ItemArray = oTache.ItemArray;
                    // SAUF l'ID qui doit être recalculé
                    tmp_oTache.ID_TACHE = lngNewTacheID;
                    // If another task already carries the same ERP ID, the new row gets "0", so
                    // two tasks never share a non-zero ERP ID from this paste.
                    if (_oPlanning.dsTache.TACHE.Select(_oPlanning.dsTache.TACHE.ID_TACHE_ERPColumn.ColumnName + SqlTools.PrepareString(tmp_oTache.ID_TACHE_ERP, true)).Length != 0)
                    {
                        tmp_oTache.ID_TACHE_ERP = "0";
                    }


                    // The new ID is recorded as soon as it is reserved. If a later step skips this
                    // task, it is still reloaded in the final passes.
                    lisIdTacheLissage.Add(lngNewTacheID);

                    // Copie profonde des elements techniques venant du copier/coller
                    // Création de la tâche propre dans le dataset et modification des liaisons correspondantes

                    // Création de la tâche dans la BD
                    _oPlanning.dsTache.TACHE.AddTACHERow(tmp_oTache);

                    oHistorique = new claAppHistorique();
                    oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, tmp_oTache);

                    if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                    {
                        oHistorique.Dispose();
                        oHistorique = null;
                    }

                    // Eléments techniques
                    foreach (var tmp_dsCopieToTacheEleTek in oTache.GetTACHE_ELEMENT_TECHNIQUERows())
                    {
                        // The technical element row is keyed by its element number and the new
                        // task ID. The copy therefore never collides with the original's elements.
                        dsTache1.TACHE_ELEMENT_TECHNIQUERow tmp_dsTacheToTacheEle = _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE.InitNewRow((int)tmp_dsCopieToTacheEleTek.NUM_ELEMENT_TECHNIQUE, lngNewTacheID);
                        tmp_dsTacheToTacheEle.COD_ELEMENT_TECHNIQUE = tmp_dsCopieToTacheEleTek.COD_ELEMENT_TECHNIQUE;
                        tmp_dsTacheToTacheEle.ID_TACHE = lngNewTacheID;
                        _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE.AddTACHE_ELEMENT_TECHNIQUERow(tmp_dsTacheToTacheEle);

                        oHistorique = new claAppHistorique();
                        oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.eTypeElement_ElemTechnique, tmp_dsTacheToTacheEle);

                        if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                        {
                            oHistorique.Dispose();
                            oHistorique = null;
                        }
                    }

                    // On récupère les marqueurs de la tâche d'origine pour les affecter à la nouvelle tâche
                    foreach (var tmp_oAncienMarqueur in _oPlanning.dsCopieTache.TACHE_MARQUEUR.FindByID_TACHE(oTache.ID_TACHE))
                    {
                        // Markers are read from the copy buffer by the old task ID and rewritten
                        // onto the new ID. All other marker columns are copied as they are.
                        var oNewMarqueur = (dsTache1.TACHE_MARQUEURRow)_oPlanning.dsTache.TACHE_MARQUEUR.NewRow();
                        // On copie le contenu de l'ancien marqueyr dans le nouveau
                        oNewMarqueur.ItemArray = tmp_oAncienMarqueur.ItemArray;
                        oNewMarqueur.ID_TACHE = lngNewTacheID;
                        _oPlanning.dsTache.TACHE_MARQUEUR.AddTACHE_MARQUEURRow(oNewMarqueur);

                        oHistorique = new claAppHistorique();
                        oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Marqueur, oNewMarqueur);

                        if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                        {
                            oHistorique.Dispose();
                            oHistorique = null;
                        }
                    }

                    // On recopie les mémos sur la nouvelle tâche
                    foreach (var tmp_oTacheMemo in oTache.GetTACHE_MEMORows())
                    {
                        // Memos are copied field by field onto the new task. Unlike the other
                        // child rows, they get no history entry.
                        var oTacheMemo = _oPlanning.dsTache.TACHE_MEMO.InitNewRow();
                        oTacheMemo.TACHE_MEMO_USER = tmp_oTacheMemo.TACHE_MEMO_USER;
                        oTacheMemo.ID_USER = tmp_oTacheMemo.ID_USER;
                        oTacheMemo.ID_TACHE = lngNewTacheID;
                        oTacheMemo.FLAG_ALERTE = tmp_oTacheMemo.FLAG_ALERTE;
                        oTacheMemo.DATE_MODIFICATION = tmp_oTacheMemo.DATE_MODIFICATION;
                        _oPlanning.dsTache.TACHE_MEMO.AddTACHE_MEMORow(oTacheMemo);
                    }

                    // On charge la tache créée
                    // (on ne peut pas le faire plus tôt, car la tache doit être créée avant )
                    if (!claAppGestionTache.Factory(_oPlanning, lngNewTacheID, ref oApp, true))
                    {
                        // Impossible de charger la tâche %1 (Code erreur : '%2')
                        MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2206", "Impossible de charger la tâche %1 (Code erreur : '%2')", oTache.ID_TACHE.ToString(), 1.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // On bloque les etats terminer et commencé en cas de coupé-Collé afin de ne pas changer les états des tâches liées
                    oApp.Terminer = false;
                    oApp.Commencer = false;
                }

                // Fixe la date de départ de la tache
                oNouvelleTache = oApp.Enregistrement;
                // DateTime.MinValue means no date was clicked. The start is then set one minute
                // before the task's own end, for example an end at 10:00 gives a start at 09:59.
                if ((p_DateClic == DateTime.MinValue))
                {
                    oApp.Date_Debut_Tache = oNouvelleTache.DATE_FIN_TACHE.AddMinutes(-1);
                }
                else
                {
                    oApp.Date_Debut_Tache = p_DateClic;
                }

                // Affecte la ligne à la machine si nécessaire
                if ((blnAffecte))
                {
                    // If the resource change is refused, the task is skipped and none of the later
                    // steps run for it: no validation, no save, no link remap.
                    if (!oApp.ChangeCodeRessource(code_mach, false, DialogResult.No, true))
                    {
                        // Impossible de copier la tâche %1 (Code erreur : '%2 : Changement de ressource non autorisé')
                        MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2744", "Impossible de copier la tâche %1 (Code erreur : '%2 : Changement de ressource non autorisé')", oTache.ID_TACHE.ToString(), 2.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }

                    // Si on a collé en bas du planning, on force l'état à planifier
                    if (p_GroupName.EndsWith(" [*]"))
                    {
                        oNouvelleTache.FLAG_TACHE_A_PLANIFIER = true;
                    }
                    else
                    {
                        oNouvelleTache.FLAG_TACHE_A_PLANIFIER = false;
                    }
                }

                // On garde une trace des TACHE_ID pour les lignes de liens
                foreach (dsLien0.LIENRow tmp_oLien in oDtLiaison.LIEN.Rows)
                {
                    // Links are remapped one task at a time. A link keeps its old ID on any end
                    // whose task was not pasted or was skipped above.
                    oLien = tmp_oLien;
                    // Remet à jour les liaisons si nécessaire
                    if (oLien.ID_TACHE_SOURCE == oTache.ID_TACHE)
                    {
                        oLien.ID_TACHE_SOURCE = oNouvelleTache.ID_TACHE;
                    }
                    else if (oLien.ID_TACHE_DESTINATION == oTache.ID_TACHE)
                    {
                        oLien.ID_TACHE_DESTINATION = oNouvelleTache.ID_TACHE;
                    }
                }

                // Lissage
                if (!oApp.Imposer_Duree_Passage_Prevue)
                {
                    oApp.Calcul_Temps_Passage_Prevue(true);
                }

                if (!oApp.Imposer_Duree_Reglage_Prevue)
                {
                    oApp.Calcul_Temps_Reglage_Prevu(true);
                }

                // Raffraichit les alertes manuelles
                if (!string.IsNullOrWhiteSpace(oApp.Lib_Alerte_Manuelle))
                {
                    // Clearing the label and setting it again makes the setter run again, which
                    // refreshes the manual alert for the new position.
                    string tmpLib = oApp.Lib_Alerte_Manuelle;
                    oApp.Lib_Alerte_Manuelle = string.Empty;
                    oApp.Lib_Alerte_Manuelle = tmpLib;
                }

                // On valide le tout
                int intResultat = -1;
                // If validation fails, the task is neither saved nor logged for modification. Its
                // ID stays in lisIdTacheLissage, however.
                if (!oApp.Valider(ref intResultat))
                {
                    // Impossible de valider la tâche %1 (Code erreur : '%2 : %3')
                    MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", oTache.ID_TACHE.ToString(), 4.ToString(), oApp.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                foreach (claAppGestionTache tmp_oListTache in oListTacheAppLayer)
                {
                    int intResultatListe = -1;
                    if (!tmp_oListTache.Valider(ref intResultatListe))
                    {
                        // Impossible de valider la tâche %1 (Code erreur : '%2 : %3')
                        MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", tmp_oListTache.Identifiant.ToString(), 4.ToString(), oApp.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                        // On annule tous les changements
                        foreach (claAppGestionTache tmp_oAnnuleTache in oListTacheAppLayer)
                        {
                            tmp_oAnnuleTache.Annuler();
                            tmp_oAnnuleTache.Decharger();
                        }
                    }
                }

                // Et on sauve
                if (!oApp.Enregistrer())
                {
                    // Impossible d'enregistrer la tâche %1 (Code erreur : '%2 : %3')
                    MessageBox.Show(this, _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2207", "Impossible d'enregistrer la tâche %1 (Code erreur : '%2 : %3')", oTache.ID_TACHE.ToString(), 3.ToString(), oApp.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }

                // On sauve la classe à la fin
                foreach (claAppGestionTache tmp_oListTache in oListTacheAppLayer)
                {
                    tmp_oListTache.Enregistrer();
                    tmp_oListTache.Decharger();
                }

                //Calcul alertes
                oApp.Calcul_Alertes(true);

                // On sauvegarde chaque modification espérée pour la modification en base à la fin
                oModif = new claModifTache(oNouvelleTache.ID_TACHE);
                // The task is queued as a creation with every field marked as modified, so the
                // later update to the base writes it in full.
                oModif.Action = eTypeActionModification.Ajout;
                oModif.ModifierTout();
                _oPlanning.ColModifTache.Add(oModif);

                // Sauvegarde de la nouvelle tâche pour l'aide à la planification
                oListTACHE.Add(oNouvelleTache);

                oApp.Decharger();
            }

            var lisIdTacheSource = new List<long>();
            // Every link in the working copy is added to the live link table, each one with its
            // own history entry.
            foreach (var tmp_oLien in oDtLiaison.LIEN.Rows)
            {
                oLien = (dsLien0.LIENRow)tmp_oLien;
                // On copie les nouveaux liens vers les nouvelles tâches dans la base
                oNouveauLien = _oPlanning.dsLien.LIEN.NewLIENRow();
                DataRow tmp_oNouveauLien = oNouveauLien;
                CalreVo.Kernel.DatasetTools.CopyRow(oLien, ref tmp_oNouveauLien);
                _oPlanning.dsLien.LIEN.AddLIENRow(oNouveauLien);
                // The source IDs collected here drive the successor recalculation below. A source
                // can appear once for each of its links.
                lisIdTacheSource.Add(oNouveauLien.ID_TACHE_SOURCE);

                oHistorique = new claAppHistorique();
                oHistorique.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Lien, oNouveauLien);

                if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                {
                    oHistorique.Dispose();
                    oHistorique = null;
                }
            }

            // On parcourt tous les liens spécifiques
            foreach (long lngLienTacheId in lisIdTacheSource)
            {
                // The ID is narrowed to int before Factory is called.
                int intLienTacheId = (int)lngLienTacheId;
                claAppGestionTache oCurrentAppTache = null;

                // On calcul les successeurs sur la tâche en clonant les mises à jour et en réinitalisant les méthodes de saisies
                if (claAppGestionTache.Factory(_oPlanning, intLienTacheId, ref oCurrentAppTache, true))
                {
                    List<claAppGestionTache> lisSuccesseurs = oCurrentAppTache.Reporter_Enfants(false);
                    // A null successor list stops the whole loop, so the remaining sources are not
                    // processed.
                    if ((lisSuccesseurs == null))
                        break;

                    oListTacheAppLayer.AddRange(lisSuccesseurs);
                }
            }

            // On sauve les nouvelles valeures calculées
            foreach (claAppGestionTache tmp_oApp in oListTacheAppLayer)
            {
                int intResultatApp = -1;
                if (tmp_oApp.Valider(ref intResultatApp))
                    tmp_oApp.Enregistrer();
            }

            // On securise le tout en recalculant les dates, les liaisons les alertes
            foreach (long lngTacheId in lisIdTacheLissage)
            {
                claAppGestionTache oAppTache = null;
                if (claAppGestionTache.Factory(_oPlanning, lngTacheId, ref oAppTache, true))
                {
                    oAppTache.Actualise_LiensEntrants();
                    oAppTache.Actualise_LiensSortants();
                    oAppTache.PropagerContraintes(false);
                }
            }

            foreach (long lngTacheId in lisIdTacheLissage)
            {
                claAppGestionTache oAppTache = null;
                if (claAppGestionTache.Factory(_oPlanning, lngTacheId, ref oAppTache, true))
                {
                    oAppTache.ReinitCalcul(true);
                    oAppTache.Calcul_Alertes(true);
                }
            }

            // Enfin, on effectue les requetes d'aide à la planifcation sur toutes les tâches crées dans la boucle
            try
            {
                // If planning assistance throws, it is switched off together with the calage, and
                // the planning menu is rebuilt to match.
                _oPlanning.IndusTache_AutomatePlanificationCollection(oListTACHE, ClaAppPlanning.ePlanif_MajAlertes.Planif_Alertes_Reporter, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            }
            catch (claException ex)
            {
                MessageBox.Show(this, ex.Message, "DirectPlanning : " + _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            // <Actualise_Grilles? et application du collage>
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            // The selection is cleared and then only the pasted tasks are marked, so after the
            // paste the user sees exactly the new nodes.
            Action_SelectionnerTout(false);

            foreach (long lngNODEID in lisIdTacheLissage)
            {
                Marquer_Noeud(obj_gantt.GetNodeByID((int)lngNODEID), true);
            }
            Xgantt_Nouvelle_Selection_Nodes(true);

            Repositionne_Affichage();

            // This closes the history group opened before the loop, using the current view date
            // and selection.
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());

            _frmMain.Planning_rendreInvalideOrdonnancement();

            // Regeler le formulaire si nécessaire
            if ((blnPlanif == true))
                Formulaire_Geler_Application(false);

            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();

            f_Selection_Premiere_Tache_Node(true);
            Xgantt_Nouvelle_Selection_Nodes(true);
        }

        /// <summary>
        /// Moves every marked node to resource p_code. All lock warnings are gathered first and
        /// shown in a single dialog, then each task is reassigned, saved and logged in one history
        /// group.
        /// </summary>
        public void Action_Nodes_Deplacer_vers_Machine(string p_code)
        {
            // Fonctionnalité : Affectation de tâche
            // On essaie d'affecter les tâche à la machine passée en paramètre
            // On essaie d'affecter les tâche dans la grille de groupement

            VcNode Nd = default(VcNode);

            // Valeurs des verrous
            bool[] Valeurs = (bool[])Array.CreateInstance(typeof(System.Boolean), 0);

            string Message = String.Empty;

            bool MsgAffiche = false;

            // Traitement des avertissements
            DialogResult Reponse = new DialogResult();

            var Liste = new List<dsTache1.TACHERow>();

            long lngIDTacheFenetre;

            // Variable propre au lissage des tâches
            claAppGestionTache oApp = null;

            bool blnPlanifier = false;

            // <Dégeler le formulaire>
            if (_blnFormulaire_Geler == false)
            {
                Formulaire_Geler_Application(true);
                blnPlanifier = true;
            }
            // </Dégeler le formulaire>
            _oBag.Progression.Titre = _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2209", "Traitement en cours…");

            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2745", "Déplacement d'une ou plusieurs tâches"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, GetDateGauche(), GetListeTacheSelectionnee().ToList());

            // <Vérifie toutes les affectations proposées>

            foreach (VcNode tmp_Nd in _NodeColMarked)
            {
                Nd = tmp_Nd;
                if (claAppGestionTache.Factory(_oPlanning, long_DataField(Nd, NODE_ID), ref oApp, true))
                {
                    // A false result only means there is a warning to show. The task itself is not
                    // changed in this first pass.
                    if (!oApp.Message_Change_Ressource(p_code, ref Valeurs, ref Message))
                    {
                        // On reste dans l'état planifier

                        //Mécanisme d'affichage de fenêtre d'avertissement unique
                        MsgAffiche = true;
                    }
                }
            }

            //'Vérifier les avertissements
            lngIDTacheFenetre = -1;
            if (MsgAffiche == true)
            {
                // « Continuer » (Yes) goes on; « Continuer et ouvrir le détail » (OK) also remembers
                // the first marked task so its detail window opens at the end. If the user cancels,
                // the method leaves before any task is changed.
                DialogResult w_Choix = _frmMain.Affiche_Avertissement(_NodeColMarked.Count > 1, Valeurs, Message);
                if (w_Choix == DialogResult.OK)
                {
                    lngIDTacheFenetre = long_DataField(_NodeColMarked.FirstNode(), 0);
                }
                else if (w_Choix != DialogResult.Yes)
                {
                    _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee().ToList());
                    if (blnPlanifier == true)
                        Formulaire_Geler_Application(false);

                    return;
                }
            }
            else
            {
                // When there is no warning, No is passed to ChangeCodeRessource. After a confirmed
                // warning, Reponse keeps its default value.
                Reponse = DialogResult.No;
            }

            // <Boucle traitement des tâches>
            int i = 0;
            // Compteur de progression
            int nTacheSelectionnee = _NodeColMarked.Count;

            foreach (VcNode tmp_Nd in _NodeColMarked)
            {
                Nd = tmp_Nd;
                // Obtention des données
                claModifTache oModif;
                var oHistorique = new claAppHistorique();
                // The progress value is computed from i and the number of marked nodes, so the bar
                // advances with the share of tasks processed.
                _oBag.Progression.ModifierProgression1((short)Math.Round(i / (double)nTacheSelectionnee * 100 - 30), "Traitement des tâches");
                if (claAppGestionTache.Factory(_oPlanning, long_DataField(Nd, NODE_ID), ref oApp, true))
                {
                    // The history entry is taken before ChangeCodeRessource, so undo can restore
                    // the previous resource.
                    oHistorique.Initialiser(eTypeActionModification.Affectationressource, eTypeElementModification.Tache, oApp.Enregistrement);

                    if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                    {
                        oHistorique.Dispose();
                        oHistorique = null;
                    }

                    // On enregistre l'intention de recalcul
                    oModif = new claModifTache(oApp.Enregistrement.ID_TACHE);
                    oModif.ModifierTout();
                    _oPlanning.ColModifTache.Add(oModif);

                    // A refused move closes the history group and undoes it entirely, so tasks
                    // already moved in this loop are reverted as well, and the method returns.
                    if (oApp.ChangeCodeRessource(p_code, false, Reponse, true) == false)
                    {
                        // On annule les changements effectués

                        /// erreur lors du déplacement de la tâche %1 vers la ressource %2
                        MessageBox.Show(
                        this,
                        _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2746",
                        "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/" +
                        "%3%/" +
                        "Les modifications sont annulées.",
                        oApp.Enregistrement.ID_TACHE.ToString(),
                        p_code,
                        oApp.Dernier_Message
                        ),
                        "DirectPlanning 4",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);

                        List<long> id = GetListeTacheSelectionnee().ToList();
                        if (_oPlanning.Historique.Valider_Groupe(GetDateGauche(), id))
                        {
                            _oPlanning.Historique.Defaire(_oBag);
                        }

                        oApp.Decharger();
                        if (blnPlanifier == true)
                            Formulaire_Geler_Application(false);
                        return;
                    }

                    Liste.Add(oApp.Enregistrement);
                }

                // Validation and saving run after the resource change. If validation fails, only
                // this task is cancelled; the others keep their move.
                var Resultat = -1;
                if (oApp.Valider(ref Resultat))
                {
                    oApp.Enregistrer();
                }
                else
                {
                    /// Erreur lors du déplacement de la tâche %1 vers la ressource %2
                    MessageBox.Show(
                        this,
                        _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#2746",
                        "Erreur lors du déplacement de la tâche %1 vers la ressource %2 :%/" +
                        "%3%/" +
                        "Les modifications sont annulées.",
                        oApp.Enregistrement.ID_TACHE.ToString(),
                        p_code,
                        oApp.Dernier_Message
                        ),
                        "DirectPlanning 4",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    oApp.Annuler();
                }
            }

            //'On actualise l'affichage de la tache si necessaire
            if (oApp != null && oApp.EstCharger && !oApp.Est_Planifier)
            {
                Xgantt_Ajoute_Projection(oApp);
            }

            // The progress bar shows 70 during planning assistance and 90 during the task update
            // that follows.
            _oBag.Progression.ModifierProgression1(70, "Lissage des tâches");
            try
            {
                _oPlanning.IndusTache_AutomatePlanificationCollection(Liste, ClaAppPlanning.ePlanif_MajAlertes.Planif_Alertes_Reporter, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.Non, ClaAppPlanning.ePlanif_VerifVerrouillees.Non);
            }
            catch (claException ex)
            {
                // On desactive l'aide à la planfication

                MessageBox.Show(this, ex.Message,
                    "DirectPlanning : " + _oBag.Local.GetText((int)CalreVo.Kernel.ClaLocalisation.eLocalisation.ErrorMessage, "_#0184", "Erreur"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // If planning assistance throws, it is switched off together with the calage, and
                // the planning menu is rebuilt to match.
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                _frmMain.Configuration_Menu_Planification();
            }

            _oBag.Progression.ModifierProgression1((short)90, "Modification des tâches");

            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);

            _frmMain.Actualise_Grilles_Formulaire_Ressource();

            List<long> idTacheValider = GetListeTacheSelectionnee().ToList();
            // This closes the history group opened at the start, so the whole move is undone as
            // one step.
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), idTacheValider);

            // Regeler le formulaire si nécessaire
            if (blnPlanifier == true)
                Formulaire_Geler_Application(false);

            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();

            // -1 means no warning was confirmed, so no detail window is opened.
            if (lngIDTacheFenetre != -1)
            {
                Action_Nodes_Detail(lngIDTacheFenetre);
            }
        }
    }
}
