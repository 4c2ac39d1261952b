/*
 * Part of the main ribbon window that turns processing message ids into short localized texts and
 * notification icons, shows highlights, message boxes and status updates, and routes ribbon clicks
 * to planning actions. Text and icon lookups are two parallel switches on the same message ids, so
 * a new id needs a case in both to get both a text and an icon. Public display methods hand each
 * request to a private f_ method through the form's SafeInvokeMin or SafeInvokeAsync helper
 * instead of changing controls directly. The search-by-task and task-list windows are kept in two
 * fields, and the close methods reset those fields to null. The remaining handlers only forward to
 * Action_ methods, the Gantt form, or the idle flag.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using VelneTro;
using DirectPlanning;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using ActivityEventArgs = Winforms.Components.ApplicationIdleData.ActivityEventArgs;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        ///     Retourne le libellé court d'un message de traitement
        /// </summary>
        private string f_getMessageTraitementCourt(string p_IdMessage, string p_strComp1, string p_strComp2)
        {
            // The result starts empty, and every branch of the switch assigns it, so the method
            // never returns an unset value.
            string w_strMessage = string.Empty;
            // A null id becomes "", which matches no case and falls through to the diagnostic
            // default branch.
            switch (p_IdMessage ?? "")
            {
                case "_#1152":
                {
                    // Each case passes the resource set, a lookup key and a French fallback text
                    // to GetText, plus the complements when the fallback text has %1 or %2
                    // markers.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Création d'une copie de sauvegarde en cours…");
                    break;
                }
                case "_#1143":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, " Le répertoire d'import %1 n'existe pas.", p_strComp1);
                    break;
                }
                case "_#1157":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Epuration des imports archivés en cours…");
                    break;
                }
                case "_#1155":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Epuration des copies de sauvegarde en cours…");
                    break;
                }
                case "_#1153":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Centralisation de la copie de sauvegarde en cours…");
                    break;
                }
                case "_#1154":
                {
                    // Both complements go in as one argument, joined by a newline, so the single
                    // %1 marker in the fallback text receives both values.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Impossible d'enregistrer le planning vers %1", p_strComp1 + Environment.NewLine + p_strComp2);
                    break;
                }
                     case "_#1151":
                {
                    // The lookup key here is not the incoming message id but a separate key, so
                    // renaming this entry in the resources means changing that key, not the case
                    // label.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3406", "Le planning a été modifié, vous pouvez l'actualiser (F5).");
                    break;
                }
                case "_#1146":
                {
                    // As for the previous case, the text is looked up under a key different from
                    // the message id.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3407", "Vous n'êtes plus détenteur du verrou sur le planning.");
                    break;
                }
                case "_#1144":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, " De nouveaux éléments à importer sont en attente.");
                    break;
                }
                case "_#1159":
                {
                    // The two complements fill %1 and %2 in order, so callers must pass them in
                    // the order the text expects.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "%1 %2 a tenté de modifier le planning.", p_strComp1, p_strComp2);
                    break;
                }
                case "_#1147":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "Disponible pour modification");
                    break;
                }
                case "_#1148":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "En maintenance");
                    break;
                }
                case "_#1149":
                {
                    // Same argument layout as the attempted-modification message: the first
                    // complement goes to %1 and the second to %2.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, p_IdMessage, "En cours de modification par %1 %2", p_strComp1, p_strComp2);
                    break;
                }
                case "_#1150":
                {
                    // Another entry whose text is looked up under its own key rather than under
                    // the message id.
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3408", "Pensez à sauvegarder régulièrement votre planning.");
                    break;
                }
                case "_#2176":
                {
                    w_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3409", "Une nouvelle version de ObvaLio est disponible.");
                    break;
                }
                default:
                {
                    // For an unknown id, the raw inputs are returned on three lines instead of a
                    // translation. For example, id "X" with complements "a" and "b" gives "Error :
                    // X", "Add 1 : a" and "Add 2 : b", each on its own line.
                    w_strMessage = "Error : " + p_IdMessage + Environment.NewLine + "Add 1 : " + p_strComp1 + Environment.NewLine + "Add 2 : " + p_strComp2;
                    break;
                }
            }
            return w_strMessage;
        }

        /// <summary>
        ///     Retourne l'icône associée à un message de traitement
        /// </summary>
        private Icon f_getIconeMessageTraitement(string p_IdMessage)
        {
            // Same null-to-empty guard as the text lookup, so a null id reaches the default branch
            // and gets no icon.
            switch (p_IdMessage ?? "")
            {
                // These six ids have texts in f_getMessageTraitementCourt but deliberately return
                // no icon, exactly like an unknown id in the default branch.
                case "_#1152":
                case "_#1143":
                case "_#1157":
                case "_#1155":
                case "_#1153":
                case "_#1154":
                {
                    return null;
                }
                case "_#1151":
                {
                    // Each remaining id loads a bitmap from the image resources into a local
                    // variable, because CreateIcon takes its argument by ref and a property cannot
                    // be passed that way.
                    Bitmap Image_64x64 = My.Resources.Images.notification_actualise_bleu;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1146":
                {
                    Bitmap Image_64x64 = My.Resources.Images.Verrou;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1144":
                {
                    Bitmap Image_64x64 = My.Resources.Images.notification_import_long;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1159":
                {
                    Bitmap Image_64x64 = My.Resources.Images.notification_tentative_modification_orange;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1147":
                {
                    Bitmap Image_64x64 = My.Resources.Images.notification_planning_disponible_vert;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1148":
                {
                    Bitmap Image_64x64 = My.Resources.Images.Maintenance;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1149":
                {
                    Bitmap Image_64x64 = My.Resources.Images.notification_tentative_modification_blanc;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#1150":
                {
                    Bitmap Image_64x64 = My.Resources.Images.notification_a_sauvegarder;
                    return CreateIcon(ref Image_64x64);
                }
                case "_#2176":
                {
                    Bitmap Image_64x64 = My.Resources.Images.Software_Update;
                    return CreateIcon(ref Image_64x64);
                }
                default:
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Only turns highlights on. Nothing in this method switches them off, and an enum value
        /// without a case leaves every control unchanged.
        /// </summary>
        private void f_Affiche_MiseEnEvidence(eMiseEnEvidence p_MiseEnEvidence)
        {
            switch (p_MiseEnEvidence)
            {
                case eMiseEnEvidence.Actualiser:
                {
                    // The refresh request lights both the menu button and the quick-access button,
                    // so the user sees it in either place.
                    rbtMenu_Actualiser.HighLight = true;
                    rbtQuick_Rafraichir.HighLight = true;
                    break;
                }

                case eMiseEnEvidence.BasculeModification:
                {
                    rbt_Statut_Basculer.HighLight = true;
                    break;
                }

                case eMiseEnEvidence.Import_Elements:
                {
                    rbt_Statut_Importer.HighLight = true;
                    // Besides the highlight, the import request also enables the import menu
                    // entries.
                    f_Active_Menu_Import(true);
                    break;
                }

                case eMiseEnEvidence.Notification:
                {
                    rtxt_Statut_Notification.HighLight = true;
                    break;
                }
            }
        }

        private void f_Affiche_Message(string p_strMessage, string p_strComp1, string p_strComp2)
        {
        }

        /// <summary>
        /// The button the user clicked is written to p_Args.Retour, so the caller reads the answer
        /// from the argument object. p_Args must therefore not be null, and when the window is
        /// hidden at least one form must be open.
        /// </summary>
        private void f_Gestion_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // When the main window is hidden, the box is owned by the first open form instead, so
            // it still has an owner. The title is always prefixed with "ObvaLio : ".
            if (Visible)
                p_Args.Retour = MessageBox.Show(this, p_strMessage, "ObvaLio : " + p_strTitre, p_Boutons, p_Icon);
            else
                p_Args.Retour = MessageBox.Show(Application.OpenForms[0], p_strMessage, "ObvaLio : " + p_strTitre, p_Boutons, p_Icon);
        }

        /// <summary>
        ///     Fermeture FRM / Recherche par Tache
        /// </summary>
        private void f_Recherche_Tache_Fermer()
        {
            // If the form was already disposed elsewhere, it is not closed again, but the field is
            // still cleared. Calling this method twice is therefore harmless, and
            // frmRechercherTache returns null afterwards.
            if (_frmRechercheTaches != null)
            {
                if (!_frmRechercheTaches.IsDisposed)
                {
                    _frmRechercheTaches.Close();
                    _frmRechercheTaches.Dispose();
                }
                _frmRechercheTaches = null;
            }
        }

        /// <summary>
        ///     Fermeture FRM / Liste des Taches
        /// </summary>
        private void f_Liste_Tache_Fermer()
        {
            // Same close, dispose and clear pattern as the search window, applied to the task-list
            // window field.
            if (_frmListeTaches != null)
            {
                if (!_frmListeTaches.IsDisposed)
                {
                    _frmListeTaches.Close();
                    _frmListeTaches.Dispose();
                }
                _frmListeTaches = null;
            }
        }

        /// <summary>
        /// Exposes the search window field as it stands, so callers get null once
        /// f_Recherche_Tache_Fermer has run.
        /// </summary>
        public frmDetailListeParametrable frmRechercherTache => _frmRechercheTaches;

        /// <summary>
        ///     Recherche par Tache / MAJ Evidence
        /// </summary>
        /// <param name="p_Valeur_Contexte"></param>
        private void f_Recherche_Tache_Agencer_MAJ_Evidence(object p_Valeur_Contexte)
        {
            // Does nothing without an Evidence object or when the context value is not exactly an
            // eCleCriteresRapides; after this check both casts below succeed.
            if (Evidence == null || !(p_Valeur_Contexte.GetType() == typeof(eCleCriteresRapides)))
                return;
            // IndexFenetreListe picks which window gets the highlight settings: 0 targets the
            // search window, and any other value targets the task list. The window that is not
            // targeted always has both flags forced to false.
            if (Evidence.IndexFenetreListe == 0)
            {
                if (_frmRechercheTaches != null)
                {
                    // Active needs the highlight ribbon option checked, and Filter needs the
                    // sub-diagram option checked, and both need the key Cle_Statut. For example,
                    // with index 0, highlight checked, sub-diagram unchecked and Cle_Statut, the
                    // search window gets Active true and Filter false, and the list gets both
                    // false.
                    _frmRechercheTaches.Mise_En_Evidence_Active = rbtAccueil_Mise_Evidence.Checked && (eCleCriteresRapides)p_Valeur_Contexte == eCleCriteresRapides.Cle_Statut;
                    _frmRechercheTaches.Mise_En_Evidence_Filter = rbtAccueil_Sous_Diagramme.Checked && (eCleCriteresRapides)p_Valeur_Contexte == eCleCriteresRapides.Cle_Statut;
                }
                if (_frmListeTaches != null)
                {
                    _frmListeTaches.Mise_En_Evidence_Active = false;
                    _frmListeTaches.Mise_En_Evidence_Filter = false;
                }
            }
            else
            {
                if (_frmRechercheTaches != null)
                {
                    _frmRechercheTaches.Mise_En_Evidence_Active = false;
                    _frmRechercheTaches.Mise_En_Evidence_Filter = false;
                }
                if (_frmListeTaches != null)
                {
                    // Same two rules as in the index-0 branch, but applied to the task-list
                    // window.
                    _frmListeTaches.Mise_En_Evidence_Active = rbtAccueil_Mise_Evidence.Checked && (eCleCriteresRapides) p_Valeur_Contexte == eCleCriteresRapides.Cle_Statut;
                    _frmListeTaches.Mise_En_Evidence_Filter = rbtAccueil_Sous_Diagramme.Checked && (eCleCriteresRapides)p_Valeur_Contexte == eCleCriteresRapides.Cle_Statut;
                }
            }
        }

        /// <summary>
        /// Unchecking both ribbon options is done inside the invoke helper, so this can be called
        /// the same way as the other public display methods below.
        /// </summary>
        public void DesactiveEvidenceFiltrage()
        {
            this.SafeInvokeMin(() =>
            {
                rbtAccueil_Mise_Evidence.Checked = false;
                rbtAccueil_Sous_Diagramme.Checked = false;
            });
        }
        
        /// <summary>
        /// Each public method below only wraps its private f_ counterpart in an invoke helper. The
        /// first group uses SafeInvokeMin and the second uses SafeInvokeAsync, so changing the
        /// helper may change how the caller is synchronised with the window.
        /// </summary>
        public void Affiche_StatutPlanning(string p_Statut, string p_strComp1, string p_strComp2)
        {
            this.SafeInvokeMin(() => f_Statut_Planning(p_Statut, p_strComp1, p_strComp2));
        }

        public void Ajoute_Notification(DateTime p_Date, string p_Notification, string p_strComp1, string p_strComp2)
        {
            this.SafeInvokeMin(() => f_Ajoute_Notification(p_Date, p_Notification, p_strComp1, p_strComp2));
        }

        public void Affiche_MiseEnEvidence(eMiseEnEvidence p_MiseEnEvidence)
        {
            this.SafeInvokeMin(() => f_Affiche_MiseEnEvidence(p_MiseEnEvidence));
        }

        public void Affiche_MessageErreur(string p_strMessage, string p_strComp1, string p_strComp2)
        {
            this.SafeInvokeMin(() => f_Affiche_MessageErreur(p_strMessage, p_strComp1, p_strComp2));
        }
        public void Affiche_Message(string p_strMessage, string p_strComp1, string p_strComp2)
        {
            this.SafeInvokeAsync(() => f_Affiche_Message(p_strMessage, p_strComp1, p_strComp2));
        }
        
        public void Affiche_ToolTip(string p_strMessage, string p_strComp1, string p_strComp2)
        {
            this.SafeInvokeAsync(() => f_Affiche_ToolTip(p_strMessage, p_strComp1, p_strComp2));
        }
        
        public void Affiche_Notification()
        {
            this.SafeInvokeAsync(() => f_Affiche_Notification());
        }
        public void SetStatut(eTabEtat p_Etat)
        {
            this.SafeInvokeAsync(() => f_SetStatut(p_Etat));
        }

        /// <summary>
        ///     Ouvre la feneêtre de choix de machine
        /// </summary>
        private void f_Nouveau_Picker(object sender, EventArgs e)
        {
            // Builds the machine picker over the resource dataset, naming the table and its code
            // and label columns, and preselects the machine of the current Gantt task. That task
            // must exist, or reading COD_RESSOURCE fails.
            var w_frmWorkerPickerCalendrier = new frmPickerRessource(_oBag, _oPlanning);
            w_frmWorkerPickerCalendrier.FiltreGrille = "";
            w_frmWorkerPickerCalendrier.ds_ListeCodes = _oPlanning.dsRessource;
            w_frmWorkerPickerCalendrier.Nom_DataTable = "RESSOURCE";
            w_frmWorkerPickerCalendrier.Nom_Colonne_Code = "COD_RESSOURCE";
            w_frmWorkerPickerCalendrier.Nom_Colonne_Libelle = "LIB_RESSOURCE";
            w_frmWorkerPickerCalendrier.Code_Initial = _frmGantt.getCurrent_Tache.COD_RESSOURCE;
            w_frmWorkerPickerCalendrier.Options_Visible = false;
            w_frmWorkerPickerCalendrier.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#1325", "Liste de sélection des machines");
            // All data settings are assigned before Formulaire_Configurer and Codes_Filtrer_Liste
            // run, and the location is set between those two calls.
            w_frmWorkerPickerCalendrier.Formulaire_Configurer();
            w_frmWorkerPickerCalendrier.Location = new Point(0, 0);
            w_frmWorkerPickerCalendrier.Codes_Filtrer_Liste();
            if (w_frmWorkerPickerCalendrier.ShowDialog1(this) == DialogResult.OK)
            {
                // Only the first chosen code is used as the target machine for moving the selected
                // Gantt nodes.
                string w_COD_RESSOURCE_DEST = w_frmWorkerPickerCalendrier.Code_Choisi[0];
                _frmGantt.Action_Nodes_Deplacer_vers_Machine(w_COD_RESSOURCE_DEST);
            }
        }

        private void rbt_Planifier_Taches_Click(object sender, EventArgs e)
        {
            // The planify button passes false and the unplanify button passes true to the same
            // Gantt toggle.
            _frmGantt.Action_Nodes_Bascule_APlanifier_Evidences(false);
        }

        private void rbt_Deplanifier_Taches_Click(object sender, EventArgs e)
        {
            _frmGantt.Action_Nodes_Bascule_APlanifier_Evidences(true);
        }

        private void rbt_Terminer_Taches_Click(object sender, EventArgs e)
        {
            _frmGantt.Action_Nodes_Bascule_Termine_Evidences();
        }

        /// <summary>
        ///     Replacer sur la vue trame complete (affiche et rafraichit la Chrono)
        /// </summary>
        private void rbtAller_vue_globale_Click(object sender, EventArgs e)
        {
            Action_Afficher_VueGlobale(true);
            rbtAccueil_Navigation.RedrawItem();
        }

        /// <summary>
        ///     Reporter de plusieurs heures
        /// </summary>
        private void rbtEdition_Reporter_A_Plusieurs_heures_Click(object sender, EventArgs e)
        {
            // Every report and duplicate handler calls Action_DupliquerReporter_Taches with a
            // report type and a flag: false moves the tasks and true duplicates them. When a third
            // argument is given, it is the amount in that type's unit; otherwise the amount is
            // left to the action.
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, false);
        }

        private void rbtEdition_Reporter_A_Une_date_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport._Date_, false);
        }

        private void rbtEdition_Reporter_A_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Jours, false);
        }

        private void rbtEdition_Reporter_A_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, false);
        }

        private void rbtEdition_Reporter_A_Click(object sender, EventArgs e)
        {
            // Uses the same arguments as the several-hours handler above, so both buttons behave
            // alike.
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, false);
        }

        private void rbtEdition_Reporter_A_1_Sem_Click(object sender, EventArgs e)
        {
            // Type_Semaines with an amount of 1 moves by one week; the 2-week variant below passes
            // 2.
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, false, 1);
        }

        private void rbtEdition_Reporter_A_2_Sem_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, false, 2);
        }

        private void rbtEdition_Reporter_A_24h_Click(object sender, EventArgs e)
        {
            // Rp_Heure with 24 moves by 24 hours; the 48-hour variant passes 48.
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, false, 24);
        }

        private void rbtEdition_Reporter_A_48h_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, false, 48);
        }

        private void rbtEdition_Creer_Tache_Click(object sender, EventArgs e)
        {
            Action_Node_Ajouter();
        }

        private void rbt_Statut_Importer_Click(object sender, EventArgs e)
        {
            Action_Importer_Nouveau_Elements(true, false);
        }

        private void rbtEdition_Dupliquer_Endroit_Click(object sender, EventArgs e)
        {
            // Duplicating in place uses its own report type, Rp_Duplication, with an amount of 1
            // and the duplicate flag set.
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Duplication, true, 1);
        }

        private void rbtEdition_Dupliquer_24h00_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, true, 24);
        }

        private void rbtEdition_Dupliquer_48h00_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, true, 48);
        }

        private void rbtEdition_Dupliquer_1_Sem_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, true, 1);
        }

        private void rbtEdition_Dupliquer_2_Sem_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, true, 2);
        }

        private void rbtEdition_Dupliquer_Une_Date_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport._Date_, true);
        }

        private void rbtEdition_Dupliquer_Plusieurs_Heures_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Rp_Heure, true);
        }

        private void rbtEdition_Dupliquer_Plusieurs_Jours_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Jours, true);
        }

        private void rbtEdition_Dupliquer_Plusieurs_Semaines_Click(object sender, EventArgs e)
        {
            Action_DupliquerReporter_Taches(eTypeReport.Type_Semaines, true);
        }

        private void rbtAffichage_Actualise_Click(object sender, EventArgs e)
        {
            MDI_Raffraichir_Affichage(true);
        }

        private void frmMain_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel event is forwarded only when the Gantt form exists, so scrolling before it
            // is created is ignored.
            if (_frmGantt != null)
                _frmGantt.Mouse_Wheel(e);
        }

        private void rbt_Statut_Signaler_Click(object sender, EventArgs e)
        {
            Action_Signaler_Modification();
        }

        private void rbt_Statut_Journal_Click(object sender, EventArgs e)
        {
            // The button's Tag holds the last chosen journal action. Only an int equal to 1 opens
            // the import journal, and any other value, including null or a non-int, opens the
            // journal folder.
            if (rbt_Statut_Journal.Tag is int && (int)rbt_Statut_Journal.Tag == 1)
                Action_Visualiser_Journal_Import();
            else
                Action_Ouvrir_Dossier_Journaux_Import();
        }

        private void rbt_Import_Journal_Click(object sender, EventArgs e)
        {
            // Passes 1, the value the status button's Tag check treats as "view journal", before
            // performing that action.
            Menu_Ruban_Agencer_btn_Statut_Journal(1);
            Action_Visualiser_Journal_Import();
        }

        private void rbt_Import_Dossier_Click(object sender, EventArgs e)
        {
            // Passes 2, which the status button's Tag check treats as "open folder", before
            // opening the folder.
            Menu_Ruban_Agencer_btn_Statut_Journal(2);
            Action_Ouvrir_Dossier_Journaux_Import();
        }

        private void rbt_APropos_Utilisateur_Click(object sender, EventArgs e)
        {
            Action_Affiche_Options_Utilisateur();
        }

        private void rbt_APropos_Documentation_Click(object sender, EventArgs e)
        {
            Action_Affiche_Documentation();
        }

        private void rbt_APropos_APropos_Click(object sender, EventArgs e)
        {
            Action_Affiche_Apropos();
        }

        private void rbt_APropos_Recherche_Click(object sender, EventArgs e)
        {
            Action_Rechercher_Mise_A_Jour();
            // A full garbage collection is forced each time the update check returns.
            GC.Collect();
        }

        private void Action_Affiche_MiseAJour(Version w_Version)
        {
            // The dialog is configured with the version before being shown modally, and it is
            // disposed once it closes.
            var w_frm_MAJ_Dispo = new frmMiseAJourDisponible(_oBag, _oPlanning);
            w_frm_MAJ_Dispo.Formulaire_Configurer(w_Version);
            w_frm_MAJ_Dispo.ShowDialog(this);
            w_frm_MAJ_Dispo.Dispose();
        }

        private void Action_Affiche_NotesMiseAJour()
        {
            claMarkDown.ShowHTMLFichierReadme(_oBag);
        }

        /// <summary>
        ///     Ouverture de la gestion des calendriers (liste heures + ressource)
        /// </summary>
        private void rbtDonnees_Calendriers_Echelle_Temps_Click(object sender, EventArgs e)
        {
            Action_Affiche_Calendriers_Echelle();
        }

        private void rbtCalendriers_Lots_Click(object sender, EventArgs e)
        {
            // The Divers drop-down is closed first, so it does not stay open behind the lots
            // dialog.
            rbtCalendriers_Divers.CloseDropDown();
            Action_Affiche_Calendriers_Lots();
        }

        private void rbtDonnees_Calendrier_Generale_Click(object sender, EventArgs e)
        {
            Action_Affiche_Calendriers_Ressource();
        }

        private void rbtDonnees_Calendrier_Detail_Click(object sender, EventArgs e)
        {
            Action_Affiche_Calendriers_Detail("");
        }

        private void rbtCalendriers_JF_Click(object sender, EventArgs e)
        {
            Action_Affiche_Gestion_Jour_Feries();
        }

        ~frmMain()
        {
        }
        
        private void ApplicationIdle1_Activity(object sender, ActivityEventArgs e)
        {
            // _blnIdle follows the idle component: any activity clears it, and the Idle event sets
            // it.
            _blnIdle = false;
        }

        private void ApplicationIdle1_Idle(object sender, EventArgs e)
        {
            _blnIdle = true;
        }

        private void ApplicationIdle1_Stopped(object sender, EventArgs e)
        {
            // The flag is saved before the restart and restored after it, so it holds the same
            // value as before even if Start raises one of the handlers above.
            var w_Idle = _blnIdle;
            ApplicationIdle1.Start();
            _blnIdle = w_Idle;
        }

        private void rckAffichage_Select_A_Planifier_CheckBoxCheckChanged(object sender, EventArgs e)
        {
            if (_frmGantt != null)
            {
                // The option is inverted: when the checkbox is checked,
                // AffichageExclusionAPlanifier is false, and when it is unchecked it is true.
                _frmGantt.FormStatus.AffichageExclusionAPlanifier = !rckAffichage_Select_A_Planifier.Checked;
                // After the projections are reloaded, the search window is closed rather than left
                // open over them, and the display is then refreshed. None of this happens while
                // the Gantt form is null.
                _frmGantt.Recharge_Projections();
                f_Recherche_Tache_Fermer();
                MDI_Raffraichir_Affichage(true);
            }
        }

        private void rbtAffichage_Alertes_Click(object sender, EventArgs e)
        {
            // Shows or hides the alert window through the corresponding action.
            Action_Bacule_FenetreAlerte();
        }
    }
}
