/*
 * Pastes the tasks held in the planning's copy buffer into the Gantt planning. Outside a cut each
 * task is duplicated; during a cut it is rebuilt as a new row with a new identifier, along with
 * its technical elements, markers and notes. Each pasted task is dated from the clicked date, can
 * be moved to the resource of the clicked row, and is then validated and saved. The buffered links
 * are rewritten to the new identifiers and added, then linked successors are shifted, constraints
 * propagated, automatic planning rerun, and the display and selection refreshed. The additions are
 * logged between Ajouter_Groupe and Valider_Groupe of the history, and the form is frozen during
 * the paste if it was not already.
 */
#region "Imports"

using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Kernel;
using CalreVo.Kernel.Resources;
using CalreVo.Kernel.Table;

#endregion

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// p_SuperGroupName and p_GroupName are the labels of the clicked row and p_DateClic the
        /// clicked date; an empty p_GroupName disables the resource change, and DateTime.MinValue
        /// as date makes each task start one minute before its own end.
        /// </summary>
        public void old_Action_Nodes_Coller(string p_SuperGroupName, string p_GroupName, DateTime p_DateClic)
        {
            dsTache1.TACHERow TacheRow;
            dsTache1.TACHERow NvTacheRow;
            dsLien0.LIENRow LienRow;
            dsLien0.LIENRow NewLienRow;
            // View over the copy buffer, sorted by start date further down, that drives the main
            // loop.
            DataView NomTacheView = new DataView();
            dsLien0 dsLienCopy;
            string CodeOrigine = "";
            string CleOrigine = "";
            string CodeResDestination = "";
            string CodeGrpDestination = "";
            bool libelleValide;
            // True only when this call froze the form, so only then is it unfrozen at the end.
            bool oldVar_blnformulairegeler = false;
            // Receives each new task row for the automatic planning run after the loop.
            var TacheGroupListeTaches = new Collection();
            claModifTache oModifTache;
            // Identifiers of each task created by the paste, used for link refresh, recalculation
            // and node marking.
            var tblIdTachesCopiees = new List<long>();
            // Filled with successor tasks from Reporter_Enfants after the links are created, then
            // validated and saved.
            var tblTachesEnfants = new List<claAppGestionTache>();
            int idxErreur;
            {
                var withBlock = _oPlanning.dsCopieTache.TACHE;
                // This return comes before freezing and before the history group opens, so nothing
                // has to be undone.
                if (withBlock.Rows.Count == 0)
                    return;
                if (!_blnFormulaire_Geler)
                {
                    Formulaire_Geler_Application(true);
                    // Il faut dégeler à la fin
                    oldVar_blnformulairegeler = true;
                }
                // Works on a copy with AcceptChanges applied, so the identifier rewrites below
                // leave the buffer unchanged and a later paste of the same buffer starts from the
                // original identifiers.
                dsLienCopy = (dsLien0)_oPlanning.dsCopieLien.Copy();
                dsLienCopy.AcceptChanges();
                {
                    // libelleValide stays true only when a group label is given and every buffered
                    // task has the same projection-zone value, compared case-insensitively; e.g.
                    // "R1", "r1", "R2" set CleOrigine to "R1", accept "r1", then stop at "R2" with
                    // false.
                    if (p_GroupName.Length > 0)
                    {
                        libelleValide = true;
                        // An empty filter and sort return every current row; deleted rows are left
                        // out.
                        var arow = withBlock.Select("", "", DataViewRowState.CurrentRows);
                        for (int pRow = 0, loopTo = arow.Length - 1; pRow <= loopTo; pRow++)
                        {
                            TacheRow = (dsTache1.TACHERow)arow[pRow];
                            CodeOrigine = _oAppDonnee.GetDonnee_ByCleDonnee(ref TacheRow, _oFormStatus.AffichageActif.ZoneProjection.Key);
                            // An empty value leaves CleOrigine empty, so the next row's value
                            // becomes the reference instead.
                            if (CleOrigine == null || CleOrigine.Length == 0)
                            {
                                CleOrigine = CodeOrigine;
                            }
                            else if (Operators.CompareString(CodeOrigine, CleOrigine, true) != 0)
                            {
                                libelleValide = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        libelleValide = false;
                    }
                    if (libelleValide)
                    {
                        // S'il n'y a qu'une seule Ressource, on propose la Ressource dans le Panel
                        claZoneDonnee zoneProjection = _oFormStatus.AffichageActif.ZoneProjection;
                        // Converts the clicked group label into the resource code given to each
                        // pasted task below.
                        CodeResDestination = _oAppDonnee.GetCode_ByZone(ref zoneProjection, p_GroupName);
                        if (p_SuperGroupName.Length > 0)
                        {
                            claZoneDonnee zoneGroupement = _oFormStatus.AffichageActif.ZoneGroupement;
                            // The super-group label is converted through the grouping zone rather
                            // than the projection zone.
                            CodeGrpDestination = _oAppDonnee.GetCode_ByZone(ref zoneGroupement, p_SuperGroupName);
                        }
                    }
                    // HISTORIQUE : Début du groupe
                    object argp_DateRepère = GetDateGauche();
                    List<long> argp_IDsTaches = GetListeTacheSelectionnee();
                    // Opens the history group; every Ajouter_Element call below runs before
                    // Valider_Groupe closes it with the end-of-paste view date and selection.
                    _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2743", "Coller une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, argp_DateRepère, ref argp_IDsTaches);
                }
            }
            // ici on trie un DataView
            NomTacheView.Table = _oPlanning.dsCopieTache.TACHE;
            // Ascending sort on the start date column, so tasks are pasted in the order of their
            // original start.
            NomTacheView.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName;
            // Bouclage des tâches à copier
            foreach (DataRowView oRowView in NomTacheView)
            {
                TacheRow = (dsTache1.TACHERow)oRowView.Row;

                // Initialisation de la tache
                claAppGestionTache AppTacheSource = new claAppGestionTache(ref _oBag, ref _oPlanning);
                // ici on instancie l'objet AppTacheSource 
                long IdTache;
                dsTache1.TACHERow NewTacheRow;
                // Outside a cut, Dupliquer creates the copy from the identifier; during a cut, the
                // row is rebuilt by hand in the else branch.
                if ((_blnCouperEnCours == false))
                {
                    if (AppTacheSource.Dupliquer((object)TacheRow.ID_TACHE) == false)
                    {
                        // A failed duplicate skips only this task, with error code 1; the rest of
                        // the buffer is still pasted.
                        MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2205", "Impossible de copier la tâche %1 (Code erreur : '%2')", TacheRow.ID_TACHE.ToString(), 1.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    else
                    {
                        tblIdTachesCopiees.Add(AppTacheSource.Identifiant);
                        AppTacheSource.Commencer = false;
                        AppTacheSource.Methode_Saisie_Temps = 0;
                        {
                            var withBlock = new claAppHistorique();
                            DataRow argoEnregistrement = AppTacheSource.Enregistrement;
                            withBlock.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, ref argoEnregistrement);
                            // Only a history element refused by Ajouter_Element is disposed here;
                            // an accepted one is left with the history.
                            if (_oPlanning.Historique.Ajouter_Element(ref withBlock) == false)
                            {
                                withBlock.Dispose();
                            }
                        }
                    }
                }
                else
                {
                    var withBlock = _oPlanning.dsTache.TACHE;
                    NewTacheRow = withBlock.InitNewRow(0); // Row pré-remplie avec valeurs par défaut
                    // Ajouter followed by Annuler and Decharger serves only to obtain IdTache; the
                    // row actually added to the table is NewTacheRow.
                    AppTacheSource.Ajouter("");
                    // Ajout fait et validé ici car il faut un identifiant si ajout contrainte !!!
                    IdTache = AppTacheSource.Identifiant;
                    AppTacheSource.Annuler();
                    AppTacheSource.Decharger();
                    // Récupération des données de la tâche à copier
                    NewTacheRow.ItemArray = TacheRow.ItemArray;
                    NewTacheRow.ID_TACHE = (int)IdTache;
                    // ID :  auto-incrémentation impossible ds colonne; récupération ID par AppTache
                    if (_oPlanning.dsTache.TACHE.Select(_oPlanning.dsTache.TACHE.ID_TACHE_ERPColumn.ColumnName + SqlTools.PrepareString(NewTacheRow.ID_TACHE_ERP, true), "", DataViewRowState.CurrentRows).Length > 0)
                        NewTacheRow.ID_TACHE_ERP = "0";
                    tblIdTachesCopiees.Add(IdTache);
                    _oPlanning.dsTache.TACHE.AddTACHERow(NewTacheRow);
                    {
                        var withBlock1 = new claAppHistorique();
                        DataRow argoElement = NewTacheRow;
                        withBlock1.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Tache, ref argoElement);
                        NewTacheRow = (dsTache1.TACHERow)argoElement;
                        if (_oPlanning.Historique.Ajouter_Element(ref withBlock1) == false)
                        {
                            withBlock1.Dispose();
                        }
                    }
                    {
                        var withBlock1 = _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE;
                        // Si la tâche à copier a des éléments techniques
                        dsTache1.TACHE_ELEMENT_TECHNIQUERow[] Rows = TacheRow.GetTACHE_ELEMENT_TECHNIQUERows();
                        // Each technical element is recreated with its number and code under the
                        // new identifier and logged in the history.
                        for (int i = 0, loopTo1 = Rows.Length - 1; i <= loopTo1; i++)
                        {
                            dsTache1.TACHE_ELEMENT_TECHNIQUERow NewRow;
                            dsTache1.TACHE_ELEMENT_TECHNIQUERow RowOrigine = Rows[i];
                            NewRow = withBlock1.InitNewRow((int)RowOrigine.NUM_ELEMENT_TECHNIQUE, (int)IdTache);
                            NewRow.COD_ELEMENT_TECHNIQUE = RowOrigine.COD_ELEMENT_TECHNIQUE;
                            NewRow.ID_TACHE = (int)IdTache;
                            withBlock1.AddTACHE_ELEMENT_TECHNIQUERow(NewRow);
                            {
                                var withBlock16 = new claAppHistorique();
                                DataRow argoElement1 = NewRow;
                                withBlock16.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.eTypeElement_ElemTechnique, ref argoElement1);
                                NewRow = (dsTache1.TACHE_ELEMENT_TECHNIQUERow)argoElement1;
                                if (_oPlanning.Historique.Ajouter_Element(ref withBlock16) == false)
                                {
                                    withBlock16.Dispose();
                                }
                            }
                        }
                    }
                    {
                        var withBlock1 = _oPlanning.dsTache.TACHE_MARQUEUR;
                        // Si la tâche à copier a des marqueurs
                        dsTache1.TACHE_MARQUEURRow[] Rows = _oPlanning.dsCopieTache.TACHE_MARQUEUR.FindByID_TACHE(TacheRow.ID_TACHE);
                        for (int i = 0, loopTo2 = Rows.Length - 1; i <= loopTo2; i++)
                        {
                            dsTache1.TACHE_MARQUEURRow NewRow;
                            dsTache1.TACHE_MARQUEURRow RowOrigine = Rows[i];
                            NewRow = (dsTache1.TACHE_MARQUEURRow)_oPlanning.dsTache.TACHE_MARQUEUR.NewRow();
                            NewRow.ItemArray = RowOrigine.ItemArray;
                            NewRow.ID_TACHE = (int)IdTache;
                            withBlock1.AddTACHE_MARQUEURRow(NewRow);
                            {
                                var withBlock16 = new claAppHistorique();
                                DataRow argoElement2 = NewRow;
                                withBlock16.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.Marqueur, ref argoElement2);
                                NewRow = (dsTache1.TACHE_MARQUEURRow)argoElement2;
                                if (_oPlanning.Historique.Ajouter_Element(ref withBlock16) == false)
                                {
                                    withBlock16.Dispose();
                                }
                            }
                        }
                    }
                    {
                        var withBlock1 = _oPlanning.dsTache.TACHE_MEMO;
                        // Si la tâche à copier a des notes
                        foreach (dsTache1.TACHE_MEMORow RowOrigine in TacheRow.GetTACHE_MEMORows())
                        {
                            // Une ligne par note
                            var NewRow = withBlock1.InitNewRow();
                            NewRow.TACHE_MEMO_USER = RowOrigine.TACHE_MEMO_USER;
                            NewRow.ID_USER = RowOrigine.ID_USER;
                            NewRow.ID_TACHE = (int)IdTache;
                            NewRow.FLAG_ALERTE = RowOrigine.FLAG_ALERTE;
                            NewRow.DATE_MODIFICATION = RowOrigine.DATE_MODIFICATION;
                            withBlock1.AddTACHE_MEMORow(NewRow);
                        }
                    }
                    // Loads AppTacheSource on the new identifier so the steps below act on the
                    // pasted row; if loading fails the task is skipped with code 1.
                    if (claAppGestionTache.Factory(ref _oPlanning, IdTache, ref AppTacheSource, true) == false)
                    {
                        MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2206", "Impossible de charger la tâche %1 (Code erreur : '%2')", TacheRow.ID_TACHE.ToString(), 1.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    AppTacheSource.Terminer = false;
                    AppTacheSource.Commencer = false;
                }
                // On recupere la nouvelle tâche
                NvTacheRow = AppTacheSource.Enregistrement;
                // récupération de la tâche
                // on se sert de la date du clic uniquement si la sélection ne comprend qu'un ligne
                if (DateTime.Compare(p_DateClic, DateTime.MinValue) == 0)
                {
                    AppTacheSource.Date_Debut_Tache = NvTacheRow.DATE_FIN_TACHE.AddMinutes(-1d);
                }
                else
                {
                    AppTacheSource.Date_Debut_Tache = p_DateClic;
                }
                // Lien ressource si uniquement si sélection monoressource / Double-clic pas modif ressource 
                // on ne copie pas non plus les tâches marquées à planifier
                if (libelleValide)
                {
                    // Moves the task to the destination resource; if the change is refused the
                    // task is skipped with code 2.
                    if ((AppTacheSource.ChangeCodeRessource(CodeResDestination, false, DialogResult.No, true) == false))
                    {
                        MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2744", "Impossible de copier la tâche %1 (Code erreur : '%2 : Changement de ressource non autorisé')", TacheRow.ID_TACHE.ToString(), 2.ToString()), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    // Flag Type Tache 
                    if (p_GroupName.EndsWith(" [*]"))
                        // groupe '{0} [*]'";
                        NvTacheRow.FLAG_TACHE_A_PLANIFIER = true;
                    else
                    {
                        NvTacheRow.FLAG_TACHE_A_PLANIFIER = false;
                    }
                }
                // Points the buffered links at the new identifier; because of the else-if, a link
                // whose source and destination are both this task only has its source rewritten.
                foreach (dsLien0.LIENRow currentLienRow in dsLienCopy.LIEN.Rows)
                {
                    LienRow = currentLienRow;
                    if (LienRow.ID_TACHE_SOURCE == TacheRow.ID_TACHE)
                        LienRow.ID_TACHE_SOURCE = NvTacheRow.ID_TACHE;
                    else if (LienRow.ID_TACHE_DESTINATION == TacheRow.ID_TACHE)
                        LienRow.ID_TACHE_DESTINATION = NvTacheRow.ID_TACHE;
                }
                // Planned run and setup durations are recomputed only when they are not imposed on
                // the task.
                if ((AppTacheSource.Imposer_Duree_Passage_Prevue == false))
                    AppTacheSource.Calcul_Temps_Passage_Prevue(true, decimal.MinusOne);
                if ((AppTacheSource.Imposer_Duree_Reglage_Prevue == false))
                    AppTacheSource.Calcul_Temps_Reglage_Prevu(true, -1, 0L);
                if (string.IsNullOrWhiteSpace(AppTacheSource.Lib_Alerte_Manuelle) == false)
                {
                    // The text is cleared and assigned back, so the property setter runs again
                    // ending with the original value.
                    string tmp = AppTacheSource.Lib_Alerte_Manuelle;
                    AppTacheSource.Lib_Alerte_Manuelle = string.Empty;
                    AppTacheSource.Lib_Alerte_Manuelle = tmp;
                }
                idxErreur = -1;
                // idxErreur is reset to -1 before each Valider call.
                if (AppTacheSource.Valider(ref idxErreur))
                {
                    // After a failed child validation and its message, every child manager in the
                    // list is cancelled and unloaded.
                    foreach (claAppGestionTache objAppTache in tblTachesEnfants)
                    {
                        idxErreur = -1;
                        if (objAppTache.Valider(ref idxErreur) == false)
                        {
                            MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", objAppTache.Identifiant.ToString(), 4.ToString(), AppTacheSource.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Annulation de tous les chgts dans objAppTache() (champs modifiés, mais pas enregistré)
                            foreach (claAppGestionTache obT in tblTachesEnfants)
                            {
                                obT.Annuler();
                                obT.Decharger();
                            }
                        }
                    }
                    // A save failure skips the task with code 3; it is then neither recorded as
                    // modified nor sent to planning, but its identifier is already in
                    // tblIdTachesCopiees.
                    if (AppTacheSource.Enregistrer() == false)
                    {
                        MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2207", "Impossible d'enregistrer la tâche %1 (Code erreur : '%2 : %3')", TacheRow.ID_TACHE.ToString(), 3.ToString(), AppTacheSource.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                    else
                    {
                        // Enregistrement des tâches Enfants de AppTacheSource()
                        foreach (claAppGestionTache obT in tblTachesEnfants)
                        {
                            obT.Enregistrer();
                            obT.Decharger();
                        }
                    }
                    // Après l'enregistrement
                    AppTacheSource.Calcul_Alertes(true);  // Calcul alerte Fermeture
                }
                else
                {
                    // A validation failure skips the task with code 4 and the manager's last
                    // message.
                    MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", TacheRow.ID_TACHE.ToString(), 4.ToString(), AppTacheSource.Dernier_Message), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                // Records the task in the planning's modification collection as an addition with
                // every field marked modified.
                oModifTache = new claModifTache(NvTacheRow.ID_TACHE) { Action = eTypeActionModification.Ajout };
                // On met tjs à jour les tâches dont la date de fin vient de chager --> historisation
                oModifTache.ModifierTout();  // création
                _oPlanning.ColModifTache.Add(ref oModifTache);
                // Collection utilisée pour l'indusation à l'apppel de GetListeTache_SursollicitationCollection
                // stockage de la liste des taches qui vient d'etre creer 
                TacheGroupListeTaches.Add((object)NvTacheRow, null, null, null);
                // Unloads the manager; each iteration creates a fresh one.
                AppTacheSource.Decharger();
            }

            // Création des liens
            var tblParents = new List<int>();
            // Every buffered link is added, including links whose identifiers were not rewritten
            // because the task at that end was not pasted.
            foreach (dsLien0.LIENRow currentLienRow1 in dsLienCopy.LIEN.Rows)
            {
                LienRow = currentLienRow1;
                NewLienRow = _oPlanning.dsLien.LIEN.NewLIENRow();
                DataRow argoLien = NewLienRow;
                // CopyRow fills the new link row from the rewritten buffer row.
                DatasetTools.CopyRow(LienRow, ref argoLien);
                _oPlanning.dsLien.LIEN.AddLIENRow(NewLienRow);
                // A task that is source of several links appears several times, so
                // Reporter_Enfants is called once per entry.
                tblParents.Add((int)NewLienRow.ID_TACHE_SOURCE);
                {
                    var withBlock1 = new claAppHistorique();
                    DataRow argoElement3 = NewLienRow;
                    withBlock1.Initialiser(eTypeActionModification.Ajout, eTypeElementModification.eTypeElement_Contrainte, ref argoElement3);
                    NewLienRow = (dsLien0.LIENRow)argoElement3;
                    if (_oPlanning.Historique.Ajouter_Element(ref withBlock1) == false)
                    {
                        withBlock1.Dispose();
                    }
                }
            }
            // For each link source, Reporter_Enfants returns the successors to shift; a null
            // result ends the whole loop, so later sources are not processed.
            foreach (int IdTacheParent in tblParents)
            {
                claAppGestionTache objT = null;
                if (claAppGestionTache.Factory(ref _oPlanning, IdTacheParent, ref objT, true))
                {
                    List<long> tblIdExclus = null;
                    IEnumerable<claAppGestionTache> tblEnfants = objT.Reporter_Enfants(false, ref tblIdExclus, -1, DateTime.MinValue);
                    if (tblEnfants != null)
                        tblTachesEnfants.AddRange(tblEnfants);
                    else
                    {
                        break;
                    }
                }
            }

            // Validation et enregistrement des tâches reportées
            foreach (claAppGestionTache tmpLoopVar_objT in tblTachesEnfants)
            {
                var invalideObjT = tmpLoopVar_objT;
                idxErreur = -1;
                // Successors that fail validation are not saved, and no message is shown.
                if (invalideObjT.Valider(ref idxErreur))
                    invalideObjT.Enregistrer();
            }
            // Link refresh and constraint propagation run only after every link has been added.
            foreach (long IdTacheCopiees in tblIdTachesCopiees)
            {
                claAppGestionTache objT = null;
                if (claAppGestionTache.Factory(ref _oPlanning, IdTacheCopiees, ref objT, true))
                {
                    objT.Actualise_LiensEntrants();
                    objT.Actualise_LiensSortants();
                    objT.PropagerContraintes(false);
                }
            }
            // Recalcul nouvelles dates et durées des tâches copiées
            foreach (long IdTacheCopiees in tblIdTachesCopiees)
            {
                claAppGestionTache objT = null;
                if (claAppGestionTache.Factory(ref _oPlanning, IdTacheCopiees, ref objT, true))
                {
                    // This second pass, after propagation, resets the calculation and recomputes
                    // alerts on each pasted task.
                    objT.ReinitCalcul(true);
                    objT.Calcul_Alertes(true);
                }
            }
            // A claException from the planning run shows its message, disables planning assist and
            // calage, and reconfigures the planning menu; the pasted tasks are kept.
            try
            {
                // Recalcul de la planif + ressource affectées à la copie des Tâches + alertes
                _oPlanning.IndusTache_AutomatePlanificationCollection(ref TacheGroupListeTaches, ClaAppPlanning.ePlanif_MajAlertes.Oui, ClaAppPlanning.ePlanif_Historisation.Oui, ClaAppPlanning.ePlanif_ActivationManuelle.ParamAppel, ClaAppPlanning.ePlanif_VerifVerrouillees.ParamAppel);
                // Et mise à jour globale de l'affichage
            }
            catch (claException ex)
            {
                // SetProjectError and ClearProjectError set and clear the Visual Basic Err state
                // around the handling.
                ProjectData.SetProjectError(ex);
                claException oErr = ex;
                MessageBox.Show(this, oErr.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                _oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
                // Désactive la planification / pas de calage ds planning
                _frmMain.Configuration_Menu_Planification();  // Désactive le menu
                ProjectData.ClearProjectError();
            }
            // Si la recup de la planif a été faite --> afficher le resultat
            _frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, true);
            // Clears the selection, then marks the node of each pasted task so the new tasks are
            // the ones marked.
            Action_SelectionnerTout(false);
            foreach (var idTache in tblIdTachesCopiees)
            {
                var n = _obj_gantt.GetNodeByID((int)idTache);
                Marquer_Noeud(ref n, true);
            }

            // Vider semelles
            Xgantt_Nouvelle_Selection_Nodes(true);
            // Pas de scroll nécessaire : nouvelle tâche sur la ligne visible (pas de changement d'affichage)
            Repositionne_Affichage();
            // Fin du groupe
            object argp_DateFin = GetDateGauche();
            List<long> argp_IDsTachesFin = GetListeTacheSelectionnee();
            // Closes the history group opened before the paste, with the current left date and
            // selection.
            _oPlanning.Historique.Valider_Groupe(argp_DateFin, ref argp_IDsTachesFin);

            // Scheduling is flagged invalid after every paste that got past the empty-buffer
            // check.
            _frmMain.Planning_rendreInvalideOrdonnancement();

            // Unfreezes only if this call did the freezing, leaving a caller's freeze in place.
            if (oldVar_blnformulairegeler)
                Formulaire_Geler_Application(false);
            _frmMain.Configuration_Menu_Rapide();
            _frmMain.Configuration_Menu_Fichier();
            // Selects the first task node before the selection change is applied once more.
            f_Selection_Premiere_Tache_Node(true);
            // Sinon tâches masquées si rapproche : écouteur Has_be_seen
            Xgantt_Nouvelle_Selection_Nodes(true);
        }
    }
}
