using DirectPlanning;
using static DirectPlanning.dsTache1;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        #region [Action_Nodes_Coller]

        /// <summary>
        /// Paste requested from the Gantt itself. It works only on a planning in modification
        /// and on a RESSOURCE projection, and hands over to the main form's copy handling.
        /// </summary>
        public void Action_Nodes_Coller()
        {
            DateTime dtmPlanif = DateTime.MinValue;
            string strResCode = string.Empty;
            string strGroupName = string.Empty;

            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
                return;

            if (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee != "RESSOURCE") // Pas de Drag & Drop sur une classification autre que RESSOURCE
                return;

            // Recherche des informations concernant la ressource cible
            if (Node_Valide(_NodeCurr))
            {
                dtmPlanif = Conversions.ToDate(_NodeCurr.get_DataField(NODE_DATE_FIN_TACHE));
                strResCode = (string)_NodeCurr.get_DataField(NODE_COD_GROUPEMENT);
                strGroupName = (string)_NodeCurr.get_DataField(NODE_COD_PROJECTION);
            }
            else if (_blnDeplacementTache)
                return;

            // With no valid node under the cursor and no move in progress, the resource code and
            // group name are passed empty. The last argument is true when this is a copy rather
            // than a move.
            _frmMain.Deplacement_FromCopie(strResCode, strGroupName, dtmPlanif, !_blnDeplacementTache);
        }
        #endregion
        #region [Action_Nodes_Coller]
        /// <summary>
        /// Pastes the copied tasks onto the group row p_GroupName, under p_SuperGroupName, at
        /// p_DateClic. DateTime.MinValue means no date was clicked. The paste runs only on a
        /// planning in modification on a RESSOURCE projection.
        /// </summary>
        public void Action_Nodes_Coller(string p_SuperGroupName, string p_GroupName, DateTime p_DateClic)
        {
            TACHERow oTacheCible = null;
            TACHERow oTacheSrc;
            DataView oSelTache = new DataView();
            dsLien0 dsCopieLien;
            string strRessCode = "";
            string strRessCodeSrc = "";
            string strRessCodeDst = "";
            bool blnAffectationTache;
            var ListeTacheCible = new List<TACHERow>();
            claModifTache oModifTache;
            claAppHistorique oHistorique = null;
            var ColTachesCopiees = new List<long>();          // La liste des tâches copiées ne conserve que les identifiants afin de ne pas créer d'objet (sauf claAppGestionTache)
            var ColTaches = new List<claAppGestionTache>();


            // An empty copy buffer returns before anything is frozen or any history group is
            // opened.
            if (_oPlanning.dsCopieTache.TACHE.Rows.Count == 0)
            {
                // Aucun élément à copier - on quitte la sub
                return;
            }

            // Vérification du mode de saisie
            if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
            {
                // Uniquement sur un planning en modification
                return;
            }

            if (_oFormStatus.AffichageActif.ZoneProjection.TypeDonnee != "RESSOURCE") // Pas de collage dans une classification autre que RESSOURCE
                return;

            // The form is frozen only if it is not already frozen, and unfrozen at the end only
            // by the call that froze it.
            bool blnGeler = _blnFormulaire_Geler == false;
            if (blnGeler)
                Formulaire_Geler_Application(true);

            // Dupliquer le dataset des liens pour pouvoir faire des substitutions d'identifiants
            dsCopieLien = (dsLien0)_oPlanning.dsCopieLien.Copy();
            // The links are worked on in a copy so that identifier substitutions never touch
            // _oPlanning.dsCopieLien. AcceptChanges puts every copied row in the unchanged state
            // first.
            dsCopieLien.AcceptChanges();

            // On vérifie s'il s'agit d'un affectation (uniquement un GroupName renseigné et tous les éléments copiés ont le même code ressource)
            if (p_GroupName.Length > 0)
            {
                // On vérifie s'il s'agit d'un affectation (uniquement un GroupName renseigné et tous les éléments copiés ont le même code ressource)
                blnAffectationTache = true;
                // Only current rows are read, so copied rows marked as deleted never take part in
                // the check.
                foreach (DataRow oElem in _oPlanning.dsCopieTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
                {
                    oTacheSrc = (TACHERow)oElem;
                    strRessCodeSrc = _oAppDonnee.GetDonnee_ByCleDonnee(oTacheSrc, _oFormStatus.AffichageActif.ZoneProjection.Key);
                    // strRessCode starts empty, so the first non-empty source code becomes the
                    // reference. Any later source with a different code ends the check and the
                    // paste is then not an assignment.
                    if (strRessCode == null || strRessCode.Length == 0)
                    {
                        strRessCode = strRessCodeSrc;
                    }
                    else if (strRessCodeSrc != strRessCode)
                    {
                        blnAffectationTache = false;
                        break;
                    }
                }
            }
            else
            {
                // Without a target group name the paste is never an assignment, and the copies
                // keep their source resource.
                blnAffectationTache = false;
            }
            if (blnAffectationTache == true)
            {
                // Récupération du code de ressource cible
                strRessCodeDst = _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneProjection, p_GroupName);

                // Identification du code de la ressource cible
                if (p_SuperGroupName.Length > 0)
                {
                    _ = _oAppDonnee.GetCode_ByZone(_oFormStatus.AffichageActif.ZoneGroupement, p_SuperGroupName);
                }
            }

            // Ouverture d'un bloc d'historique
            _oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(0, "_#2743", "Coller une ou plusieurs tâche(s)", new string[0])
                                                    , eTypeGroupeHistorique.GroupStandard
                                                    , eTypeActionGroupeHistorique.Aucune
                                                    , GetDateGauche()
                                                    , GetListeTacheSelectionnee());

            // Everything between the group opened above and Valider_Groupe below is recorded as
            // one undo step for the whole paste.
            oSelTache.Table = _oPlanning.dsCopieTache.TACHE;
            // Tri pour que les dernières tâches soient placées en premier (permet ainsi de ne pas déplacer des éléments qui viennent
            // d'être créés
            oSelTache.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName;
            // Définition de la date de départ du collage
            if (p_DateClic == DateTime.MinValue)
            {
                // When no date was clicked, the paste date falls back to the latest start among
                // the copied tasks. For example, copies starting on the 3rd and the 7th give the
                // 7th.
                p_DateClic = (DateTime)_oPlanning.dsCopieTache.TACHE.Compute("MAX(" + _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + ")", "");
            }
            else if (_oPlanning.Type_Planning != eTypePlanning.Service)
            {
                // A clicked date goes through the main form's start-date adjustment, except in a
                // Pert planning where it is kept as clicked.
                p_DateClic = _frmMain.Deplacement_Ajuste_Date_Debut(p_DateClic, true);
            }
            // The loop visits the copied rows from the latest start date to the earliest, and each
            // copy is created in that order.
            oSelTache.Sort = _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " DESC";
            foreach (DataRowView oElem in oSelTache)
            {
                oTacheSrc = (TACHERow)oElem.Row;

                // Vérification si une tâche parente vient d'être créée
                foreach (claAppGestionTache oElemGestionHisto in ColTaches)
                {
                    long lngIdentifiant = oElemGestionHisto.Identifiant;
                    long lngIdTacheSrc = oTacheSrc.ID_TACHE;

                }

                // Création d'une nouvelle tâche par dupplication de la source
                claAppGestionTache oGestionTachePart = new claAppGestionTache(_oBag, _oPlanning);
                if (!oGestionTachePart.Dupliquer(oTacheSrc.ID_TACHE))
                {
                    MessageBox.Show(this, _oBag.Local.GetText(0, "_#2205", "Impossible de copier la tâche %1 (Code erreur : '%2')", new string[] { Conversions.ToString(oTacheSrc.ID_TACHE), Conversions.ToString(1) }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // Mise à jour de la nouvelle tâche
                    oTacheCible = oGestionTachePart.Enregistrement;
                    ColTachesCopiees.Add(oGestionTachePart.Identifiant);
                    // Every copy starts as not started, with time-entry method 0, whatever the
                    // source had.
                    oGestionTachePart.Commencer = false;
                    oGestionTachePart.Methode_Saisie_Temps = (short)0;
                    // Fixe la date de départ de la copie à la date de collage
                    oGestionTachePart.Assigne_Date_Debut_Tache(p_DateClic, false);

                    // Affectation de la nouvelle tâche à une ressource
                    if (blnAffectationTache == true)
                    {
                        // If the resource change is refused, this copy is skipped before any
                        // validation or save. Its identifier has already been added to
                        // ColTachesCopiees.
                        if (!oGestionTachePart.ChangeCodeRessource(strRessCodeDst, false, DialogResult.No, true)) // Impossible d'opérer un changement de ressource dans ce cas
                        {
                            MessageBox.Show(this, _oBag.Local.GetText(0, "_#2744", "Impossible de copier la tâche %1 (Code erreur : '%2 : Changement de ressource non autorisé')", new string[] { Conversions.ToString(oTacheSrc.ID_TACHE), Conversions.ToString(2) }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            continue;
                        }

                        // A target group name ending in " [*]" leaves the copy unscheduled, and
                        // any other group schedules it. This only happens when the paste is an
                        // assignment.
                        if (p_GroupName.EndsWith(" [*]"))
                            oGestionTachePart.Non_Planifier();
                        else
                            oGestionTachePart.Planifier();
                    }

                    // Substitution des identifiants de tâches dans les liens temporaires
                    foreach (dsLien0.LIENRow oLien in dsCopieLien.LIEN.Rows)
                    {
                        if (oLien.ID_TACHE_SOURCE == oTacheSrc.ID_TACHE)
                        {
                            oLien.ID_TACHE_SOURCE = oTacheCible.ID_TACHE;
                        }
                        else if (oLien.ID_TACHE_DESTINATION == oTacheSrc.ID_TACHE)
                        {
                            oLien.ID_TACHE_DESTINATION = oTacheCible.ID_TACHE;
                        }
                    }

                    // Enregistrer la nouvelle tâche
                    // Forcer le calcul de durée PP si nécessaire
                    if (!oGestionTachePart.Imposer_Duree_Passage_Prevue)
                    {
                        // The planned pass duration is recalculated only when it is not imposed,
                        // so an imposed duration carries over to the copy unchanged.
                        oGestionTachePart.Calcul_Temps_Passage_Prevue(true, decimal.MinusOne);
                    }

                    // Forcer le calcul de durée RP si nécessaire
                    if (!oGestionTachePart.Imposer_Duree_Reglage_Prevue)
                    {
                        // The planned setup duration follows the same rule: an imposed value is
                        // kept and any other value is recalculated.
                        oGestionTachePart.Calcul_Temps_Reglage_Prevu(true, -1, 0L);
                    }

                    // Forcer l'actualisation du libellé de contrainte s'il y a lieu
                    if (!string.IsNullOrWhiteSpace(oGestionTachePart.Lib_Alerte_Manuelle) == true)
                    {
                        // Clearing and then restoring the same text makes the setter run on a real
                        // change, so the constraint label is rebuilt even though its value ends up
                        // unchanged.
                        string strTMP = oGestionTachePart.Lib_Alerte_Manuelle;
                        oGestionTachePart.Lib_Alerte_Manuelle = string.Empty;
                        oGestionTachePart.Lib_Alerte_Manuelle = strTMP;
                    }

                    int plntErreur = -1;
                    // plntErreur starts at -1 and is passed by reference to Valider.
                    if (oGestionTachePart.Valider(ref plntErreur) == true)
                    {
                        // Valider les tâches parentes
                        foreach (claAppGestionTache oGestionTachePere in ColTaches)
                        {
                            int plntErreurPere = -1;
                            if (!oGestionTachePere.Valider(ref plntErreurPere))
                            {
                                _ = MessageBox.Show(this, _oBag.Local.GetText(0, "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", new string[]{
                                                                                                                        oGestionTachePere.Identifiant.ToString()
                                                                                                                                                           , Conversions.ToString(4)
                                                                                                                                                           , oGestionTachePart.Dernier_Message
                                                                                                                                                       }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                foreach (claAppGestionTache oElem2 in ColTaches)
                                {
                                    oElem2.Annuler();
                                    oElem2.Decharger();
                                }
                            }
                        }

                        // Enregistrer la tâches ansi créées
                        if (!oGestionTachePart.Enregistrer())
                        {
                            _ = MessageBox.Show(this, _oBag.Local.GetText(0, "_#2207", "Impossible d'enregistrer la tâche %1 (Code erreur : '%2 : %3')", new string[]{
                                                                                                                Conversions.ToString(oTacheSrc.ID_TACHE)
                                                                                                               , Conversions.ToString(3)
                                                                                                               , oGestionTachePart.Dernier_Message
                                                                                                           }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // A failed save skips the links, alerts, display change and history
                            // for this copy only, and the paste goes on with the next task.
                            continue;
                        }
                        else
                        {
                            // This list is local to one task, so handled links are not shared
                            // between copies.
                            var ColLiensTraites = new List<long>();
                            // Recalculer les liens de la tache (liens entrants et sortants, jour:semaine:mois)
                            oGestionTachePart.Actualise_LiensSortants();
                            oGestionTachePart.Actualise_LiensEntrants();
                            // ColLiensTraites starts empty for each task and collects the links
                            // already handled by the routing update.
                            oGestionTachePart.Actualise_Gamme(ColLiensTraites);
                        }

                        foreach (claAppGestionTache oElem3 in ColTaches)
                        {
                            oElem3.Enregistrer();
                            oElem3.Decharger();
                            var ColLiensTraites = new List<long>();
                            // Recalculer les liens de la tâches enregistrées (liens entrants et sortants, jour:semaine:mois)
                            oElem3.Actualise_LiensSortants();
                            oElem3.Actualise_LiensEntrants();
                            oElem3.Actualise_Gamme(ColLiensTraites);
                        }

                        // Forcer l'actualisation des alertes de la tache
                        oGestionTachePart.Calcul_Alertes(true);

                        // Chaîner le changement pour ramener à l'affichage
                        oModifTache = new claModifTache(oTacheCible.ID_TACHE);
                        // The change is queued as an addition so the display picks up the new
                        // task.
                        oModifTache.Action = eTypeActionModification.Ajout;
                        oModifTache.ModifierTout();
                        _oPlanning.ColModifTache.Add(oModifTache);

                        // Ajouter à la liste des tâches modifiées
                        ListeTacheCible.Add(oTacheCible);

                        // Enregistrer dans l'historique
                        oHistorique = new claAppHistorique();
                        oHistorique.Initialiser(eTypeActionModification.Ajout
                                               , eTypeElementModification.Tache
                                               , oTacheCible
                                               );
                        // If the history refuses the element, only the history entry is dropped;
                        // the task itself stays saved.
                        if (!_oPlanning.Historique.Ajouter_Element(oHistorique))
                        {
                            // Impossible d'ajouter l'élément à l'historique
                            oHistorique.Dispose();
                            oHistorique = null;
                        }
                    }
                    else
                    {
                        _ = MessageBox.Show(this, _oBag.Local.GetText(0, "_#2208", "Impossible de valider la tâche %1 (Code erreur : '%2 : %3')", new string[]{
                                                                                                                Conversions.ToString(oTacheSrc.ID_TACHE)
                                                                                                               , Conversions.ToString(4)
                                                                                                               , oGestionTachePart.Dernier_Message
                                                                                                           }), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A copy that fails validation is reported and skipped in the same way,
                        // and the remaining tasks are still pasted.
                        continue;
                    }
                }
            }

            // Mise à jour de la liste déroulante des tâches sélectionnées
            _ = GetListeTacheSelectionnee();


            // Fermeture du bloc d'historique
            _oPlanning.Historique.Valider_Groupe(GetDateGauche(), GetListeTacheSelectionnee());

            // Libérer le tableau de déplacement
            _frmMain.Deplacement_Efface_Tableau()
                ;
            if (blnGeler)
                Formulaire_Geler_Application(false);
        }
        #endregion
    }
}
