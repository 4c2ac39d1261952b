/*
 * Handles the events of the compatible machines screen for one operation. The screen has two
 * trees: available machines, and compatible machines grouped by family. It also has setup and rate
 * settings for the selected machine. Buttons, double-clicks and drag and drop call the f_Action_
 * methods and then recompute button states from the selected node. A node's kind comes from the
 * type of the row in its Tag. Handlers that write data first test _blnFormulaireCharger, and code
 * that changes controls itself clears that flag so their events do not write back. Machine
 * defaults go to _oclaRessource, and operation-on-machine values go to _oclaActiviteRessource.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Évènements de l'écran des machines compatibles : les boutons et arbres mènent aux actions sur
    /// les familles et les machines, les options de réglage et de cadence aux changements de mode,
    /// les formules programmables au choix d'une formule du planning.
    /// </summary>
    public partial class frmMachinesCompatibles
    {
        #region Messages des objets de gestion

        /// <summary>Les messages de l'objet de gestion s'affichent sur cet écran.</summary>
        private void f_AddHandler(ref claAppGestionRoot p_oGestion)
        {
            if (p_oGestion == null)
                return;
            // Removing before adding keeps a repeated call from hooking the handler twice, so each
            // message shows once.
            p_oGestion.Message_Court -= f_Message_Court;
            p_oGestion.Message_Court += f_Message_Court;
            p_oGestion.Active_Evenement_Message = true;
        }

        private void f_RemoveHandler(ref claAppGestionRoot p_oGestion)
        {
            if (p_oGestion != null)
                p_oGestion.Message_Court -= f_Message_Court;
        }

        private void f_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // The title is prefixed with "DirectPlanning : ", and the button pressed goes back
            // through p_Args.Retour.
            p_Args.Retour = MessageBox.Show(this, p_strMessage, "DirectPlanning : " + p_strTitre, p_Boutons, p_Icon);
        }

        #endregion

        #region Barres de boutons

        /// <summary>
        /// A node is a machine when its Tag is a RESSOURCE row; a null node is neither a machine
        /// nor a family.
        /// </summary>
        private static bool f_Est_Machine(TreeNode p_Node) => p_Node?.Tag is dsRessource0.RESSOURCERow;

        private static bool f_Est_Famille(TreeNode p_Node) => p_Node?.Tag is dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow;

        /// <summary>Une machine se retire ou s'ouvre ; une famille se renomme, et se supprime quand elle est vide.</summary>
        private void Actualise_Barre_Bouton_Compatible(TreeNode p_Node)
        {
            ts_btn_Supprimer_Machine.Enabled = _blnDroitModification && f_Est_Machine(p_Node);
            // Opening a machine's detail needs no modification right; every other action does.
            ts_btn_Modifier_Machine.Enabled = f_Est_Machine(p_Node);
            ts_btn_Modifier_Famille.Enabled = _blnDroitModification && f_Est_Famille(p_Node);
            ts_btn_Supprimer_Famille.Enabled = _blnDroitModification && f_Est_Famille(p_Node) && p_Node.Nodes.Count == 0;
            ts_btn_Nouvelle_Famille.Enabled = _blnDroitModification;
        }

        /// <summary>Une machine disponible s'ajoute quand une famille ou une machine compatible est choisie.</summary>
        private void Actualise_Barre_Bouton_Disponible(TreeNode p_Node)
        {
            // Adding needs a machine selected in the available tree and some node selected in the
            // compatible tree as the target.
            ts_btn_Ajouter_Machine.Enabled = _blnDroitModification && f_Est_Machine(p_Node) && trv_Machines_Compatibles.SelectedNode != null;
        }

        private void ts_btn_Nouvelle_Famille_Click(object sender, EventArgs e)
        {
            f_Action_Nouvelle_Famille();
            // States are recomputed from whatever node is selected once the action is done.
            Actualise_Barre_Bouton_Compatible(trv_Machines_Compatibles.SelectedNode);
        }

        private void ts_btn_Modifier_Famille_Click(object sender, EventArgs e)
        {
            f_Action_Modification_Famille();
        }

        private void ts_btn_Supprimer_Famille_Click(object sender, EventArgs e)
        {
            f_Action_Suppression_Famille();
            Actualise_Barre_Bouton_Compatible(trv_Machines_Compatibles.SelectedNode);
        }

        private void ts_btn_Ajouter_Machine_Click(object sender, EventArgs e)
        {
            TreeNode w_Source = trv_Machine_Disponibles.SelectedNode;
            TreeNode w_Destination = null;
            if (f_Est_Machine(w_Source))
                f_Action_Ajoute_Machine_Compatible(ref w_Source, ref w_Destination);
            Actualise_Barre_Bouton_Disponible(trv_Machine_Disponibles.SelectedNode);
        }

        private void ts_btn_Supprimer_Machine_Click(object sender, EventArgs e)
        {
            TreeNode w_Source = trv_Machines_Compatibles.SelectedNode;
            if (f_Est_Machine(w_Source))
                f_Action_Supprime_Machine_Compatible(ref w_Source);
            Actualise_Barre_Bouton_Compatible(trv_Machines_Compatibles.SelectedNode);
        }

        private void ts_btn_Modifier_Machine_Click(object sender, EventArgs e)
        {
            if (f_Est_Machine(trv_Machines_Compatibles.SelectedNode))
                f_Action_Formulaire_Detail_Ressource();
        }

        private void btn_terminer_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Arbres

        private void trv_Machines_Compatibles_DoubleClick(object sender, EventArgs e)
        {
            if (f_Est_Machine(trv_Machines_Compatibles.SelectedNode))
                f_Action_Formulaire_Detail_Ressource();
        }

        /// <summary>Le choix d'une machine affiche ses réglages et cadences pour l'opération.</summary>
        private void trv_Machines_Compatibles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // While the form loads, no machine details are loaded. Selecting a family loads with
            // an empty code.
            if (_blnFormulaireCharger)
                f_Charger_Info_Machine_Compatible(f_Est_Machine(e.Node) ? ((dsRessource0.RESSOURCERow)e.Node.Tag).COD_RESSOURCE : string.Empty);
            Actualise_Barre_Bouton_Compatible(e.Node);
            // The add button also depends on the compatible tree's selection, so it is recomputed
            // as well.
            Actualise_Barre_Bouton_Disponible(trv_Machine_Disponibles.SelectedNode);
        }

        private void trv_Machine_Disponibles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Actualise_Barre_Bouton_Disponible(e.Node);
        }

        /// <summary>Seule une machine se glisse, et seulement en modification ; l'arbre de départ est retenu.</summary>
        private void f_Glisser(TreeView p_Arbre, ItemDragEventArgs e)
        {
            if (_blnDroitModification && f_Est_Machine(e.Item as TreeNode))
            {
                // The source tree's name is kept in _DragObjectName; the drop handlers use it to
                // tell an add from a move.
                _DragObjectName = p_Arbre.Name;
                // DoDragDrop blocks until the drop ends. The node itself is the dragged data,
                // which is why the targets test for TreeNode.
                p_Arbre.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        private void trv_Machines_Compatibles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            f_Glisser(trv_Machines_Compatibles, e);
        }

        private void trv_Machine_Disponibles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            f_Glisser(trv_Machine_Disponibles, e);
        }

        private void tvw_DragEnter(object sender, DragEventArgs e)
        {
            // Any TreeNode is accepted as a move; its kind and origin are checked on drop.
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void trv_Machines_Compatibles_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Posée sur une famille (ou sur une de ses machines), une machine disponible y devient compatible, une machine compatible y change de famille.</summary>
        private void trv_Machines_Compatibles_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode w_Source = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // Drop coordinates are in screen space, so they are converted to the tree's client
            // space before the node is looked up. A drop on empty space does nothing.
            TreeNode w_Destination = trv_Machines_Compatibles.GetNodeAt(trv_Machines_Compatibles.PointToClient(new Point(e.X, e.Y)));
            if (w_Source == null || w_Destination == null)
                return;
            // A drop on a machine targets that machine's parent family.
            if (f_Est_Machine(w_Destination))
                w_Destination = w_Destination.Parent;
            // Coming from the available tree it is an add; from anywhere else, in practice the
            // compatible tree itself, it is a move between families.
            if (_DragObjectName == trv_Machine_Disponibles.Name)
                f_Action_Ajoute_Machine_Compatible(ref w_Source, ref w_Destination);
            else
                f_Action_Deplace_Machine_Compatible(ref w_Source, ref w_Destination);
            Actualise_Barre_Bouton_Compatible(trv_Machines_Compatibles.SelectedNode);
        }

        /// <summary>Une machine compatible reposée dans les machines disponibles cesse d'être compatible.</summary>
        private void trv_Machine_Disponibles_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode w_Source = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // Only a node dragged from the compatible tree is removed; a drop of an available
            // machine back onto its own tree does nothing.
            if (w_Source != null && _DragObjectName == trv_Machines_Compatibles.Name)
                f_Action_Supprime_Machine_Compatible(ref w_Source);
            Actualise_Barre_Bouton_Compatible(trv_Machines_Compatibles.SelectedNode);
        }

        #endregion

        #region Opération et unité

        /// <summary>Une autre opération : celle affichée est enregistrée, puis l'écran se recharge sur la nouvelle.</summary>
        private void lst_Operation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_blnFormulaireCharger)
                return;
            // The current operation is saved and the form closed before a new
            // claAppGestionActivite is created and the screen is reconfigured for the newly
            // selected code.
            Formulaire_Enregistrer();
            Formulaire_Fermer();
            _oclaActivite = new claAppGestionActivite(_oBag, _oPlanning);
            Formulaire_Configurer(GetCodeOperationSelection(), _blnDroitModification);
        }

        private void txt_Operation_LeftButtonClick(object sender, EventArgs e)
        {
            // Needs a loaded operation. The detail opens read-only with no parent list.
            if (!_oclaActivite.EstCharger)
                return;
            using (var w_frm = new frmDetailOperation(_oBag, _oPlanning, null, new claPaletteDP()))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, _oclaActivite.Enregistrement.COD_ACTIVITE);
                w_frm.ShowDialog(this);
            }
        }

        private void txt_Unite_Oeuvre_LeftButtonClick(object sender, EventArgs e)
        {
            // Nothing opens without a loaded operation, or when its unit code is empty or blank.
            if (!_oclaActivite.EstCharger || string.IsNullOrWhiteSpace(_oclaActivite.Enregistrement.COD_UNITE_OEUVRE))
                return;
            using (var w_frm = new frmDetailUnite_Oeuvre(_oBag, _oPlanning, null, new claPaletteDP()))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, _oclaActivite.Enregistrement.COD_UNITE_OEUVRE);
                w_frm.ShowDialog(this);
            }
        }

        /// <summary>Les réglages et cadences de la machine affichée se copient vers d'autres machines de l'opération.</summary>
        private void btn_Copier_Vers_Click(object sender, EventArgs e)
        {
            if (_oclaRessource == null || !_oclaRessource.EstCharger)
                return;
            // Pending edits are saved before the pop-up reads the source machine and the
            // operation.
            Formulaire_Enregistrer();
            using (var w_frm = new frmPopUpRessource(_oBag, _oPlanning))
            {
                w_frm.ressourceOrigine = _oclaRessource.Enregistrement;
                w_frm.Activite_Ressource = _oclaActivite;
                w_frm.Affiche_Panel_Filtres = true;
                w_frm.Formulaire_Configurer();
                w_frm.ShowDialog(this);
            }
        }

        #endregion

        #region Réglages

        private void chk_Reglage_Impose_CheckedChanged(object sender, EventArgs e)
        {
            f_Active_Option_Reglage(chk_Reglage_Impose.Checked);
        }

        /// <summary>
        /// Le choix d'une option de réglage change le mode de la machine ; refusé ou inchangé, les
        /// options reprennent celui qu'elle a.
        /// </summary>
        private void f_Option_Reglage(RadioButton p_Option, int p_intOption)
        {
            if (!_blnFormulaireCharger || !p_Option.Checked || _oclaActiviteRessource == null || !_oclaActiviteRessource.EstCharger)
                return;
            // The flag is cleared during the change so control events it raises are ignored. When
            // the change is refused, the setup panel is reloaded from the record, which rechecks
            // the machine's current option.
            _blnFormulaireCharger = false;
            bool w_blnChange = f_Action_Option_Reglage_Change(p_intOption);
            _blnFormulaireCharger = true;
            if (!w_blnChange)
                f_Charger_Info_Machine_Compatible_Reglage();
        }

        /// <summary>
        /// Options 1 to 3 reach f_Action_Option_Reglage_Change: 1 from rdo_Reglage_Imposer, 2 and 3
        /// from the one- and two-element options.
        /// </summary>
        private void rdo_Reglage_Imposer_CheckedChanged(object sender, EventArgs e) => f_Option_Reglage(rdo_Reglage_Imposer, 1);

        private void rdo_Reglage_1_Tech_CheckedChanged(object sender, EventArgs e) => f_Option_Reglage(rdo_Reglage_1_Tech, 2);

        private void rdo_Reglage_2_Tech_CheckedChanged(object sender, EventArgs e) => f_Option_Reglage(rdo_Reglage_2_Tech, 3);

        private void btn_Saisie_Reglage_1_tech_Click(object sender, EventArgs e)
        {
            f_Action_Formulaire_Reglage_1_Element();
        }

        private void btn_Saisie_Reglage_2_Tech_Click(object sender, EventArgs e)
        {
            f_Action_Formulaire_Reglage_2_Elements();
        }

        /// <summary>Le temps de réglage imposé de l'opération sur la machine.</summary>
        private void txt_Reglage_Impose_Validated(object sender, EventArgs e)
        {
            // Written only when TYPE_IMPOSITION_DUREE_REGLAGE is 1, the value rdo_Reglage_Imposer
            // passes; an empty box stores 0.
            if (_blnFormulaireCharger && _oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger && _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_DUREE_REGLAGE == 1)
                _oclaActiviteRessource.Enregistrement.DUREE_REGLAGE = Convert.ToDouble(txt_Reglage_Impose.Valeur ?? 0d);
        }

        /// <summary>Le temps de réglage par défaut de la machine.</summary>
        private void txt_Reglage_defaut_Validated(object sender, EventArgs e)
        {
            // An empty box stores 0 as the machine's default setup time.
            if (_blnFormulaireCharger && _oclaRessource != null && _oclaRessource.EstCharger)
                _oclaRessource.Enregistrement.DUREE_REGLAGE = Convert.ToDouble(txt_Reglage_defaut.Valeur ?? 0d);
        }

        #endregion

        #region Cadences

        private void chk_Cadence_Impose_CheckedChanged(object sender, EventArgs e)
        {
            f_Active_Option_Cadence(chk_Cadence_Impose.Checked);
        }

        /// <summary>Comme pour les réglages : le mode de cadence suit l'option choisie, sinon les options reprennent le sien.</summary>
        private void f_Option_Cadence(RadioButton p_Option, int p_intOption)
        {
            if (!_blnFormulaireCharger || !p_Option.Checked || _oclaActiviteRessource == null || !_oclaActiviteRessource.EstCharger)
                return;
            _blnFormulaireCharger = false;
            bool w_blnChange = f_Action_Option_Cadence_Change(p_intOption);
            _blnFormulaireCharger = true;
            if (!w_blnChange)
                f_Charger_Info_Machine_Compatible_Cadence();
        }

        /// <summary>
        /// Options 1 to 4 reach f_Action_Option_Cadence_Change: imposed, range, range with one
        /// element, range with two elements.
        /// </summary>
        private void rdo_Cadence_Impose_CheckedChanged(object sender, EventArgs e) => f_Option_Cadence(rdo_Cadence_Impose, 1);

        private void rdo_Cadence_Plage_CheckedChanged(object sender, EventArgs e) => f_Option_Cadence(rdo_Cadence_Plage, 2);

        private void rdo_Cadence_Plage_1_Tech_CheckedChanged(object sender, EventArgs e) => f_Option_Cadence(rdo_Cadence_Plage_1_Tech, 3);

        private void rdo_Cadence_Plage_2_Tech_CheckedChanged(object sender, EventArgs e) => f_Option_Cadence(rdo_Cadence_Plage_2_Tech, 4);

        private void btn_Cadence_Plage_Click(object sender, EventArgs e)
        {
            f_Action_Formulaire_Cadence_Plage();
        }

        private void btn_Cadence_Plage_1_Tech_Click(object sender, EventArgs e)
        {
            f_Action_Formulaire_Cadence_1_Element();
        }

        private void btn_Cadence_Plage_2_Tech_Click(object sender, EventArgs e)
        {
            f_Action_Formulaire_Cadence_2_Elements();
        }

        /// <summary>Une cadence imposée n'est pas négative.</summary>
        private void txt_Cadence_Impose_Validating(object sender, CancelEventArgs e)
        {
            // Only text that parses as a negative number cancels, which keeps focus in the box:
            // "-2" is refused, while "abc" passes here.
            e.Cancel = double.TryParse(txt_Cadence_Impose.BoxText, out double w_dblCadence) && w_dblCadence < 0;
        }

        private void txt_Cadence_Impose_ValidatingValue(object sender, VSCancelEventArgs e)
        {
            // Null and DBNull pass; any other value below zero is refused.
            e.Cancel = e.Value != null && e.Value != DBNull.Value && Convert.ToDouble(e.Value) < 0;
        }

        /// <summary>La cadence imposée de l'opération sur la machine ; une cadence nulle reste signalée en couleur.</summary>
        private void txt_Cadence_Impose_Validated(object sender, EventArgs e)
        {
            // Written only when TYPE_IMPOSITION_CADENCE is 1, the value rdo_Cadence_Impose passes.
            if (!_blnFormulaireCharger || _oclaActiviteRessource == null || !_oclaActiviteRessource.EstCharger || _oclaActiviteRessource.Enregistrement.TYPE_IMPOSITION_CADENCE != 1)
                return;
            _oclaActiviteRessource.Enregistrement.CADENCE = Convert.ToDouble(txt_Cadence_Impose.Valeur ?? 0d);
            // A rate of 0 turns the box salmon; any other value restores the window colour.
            txt_Cadence_Impose.BoxBackColor = _oclaActiviteRessource.Enregistrement.CADENCE == 0d ? Color.Salmon : SystemColors.Window;
        }

        /// <summary>La cadence moyenne par défaut de la machine.</summary>
        private void txt_Cadence_Defaut_Validated(object sender, EventArgs e)
        {
            // The default rate is stored as an integer; an empty box stores 0.
            if (_blnFormulaireCharger && _oclaRessource != null && _oclaRessource.EstCharger)
                _oclaRessource.Enregistrement.CADENCE_MOYENNE = Convert.ToInt32(txt_Cadence_Defaut.Valeur ?? 0);
        }

        #endregion

        #region Formules programmables

        /// <summary>Les boutons de la formule de réglage suivent la case : choisir, consulter, retirer.</summary>
        private void f_Action_Active_Formule_Expert_Reglage(bool p_blnActif)
        {
            f_Active_Formule(txt_Expert_Reglage, p_blnActif);
        }

        private void f_Action_Active_Formule_Expert_Cadence(bool p_blnActif)
        {
            f_Active_Formule(txt_Expert_Cadence, p_blnActif);
        }

        private void f_Active_Formule(VSTextBox p_txt, bool p_blnActif)
        {
            // Choosing (right button) and removing (second right button) need both the
            // modification right and an active box. Viewing (left button) needs only an active
            // box. Deactivating also clears the shown name.
            p_txt.RbtnEnabled = _blnDroitModification && p_blnActif;
            p_txt.Rbtn2Enabled = _blnDroitModification && p_blnActif;
            p_txt.LbtnEnabled = p_blnActif;
            if (!p_blnActif)
                p_txt.BoxText = string.Empty;
        }

        /// <summary>
        /// Cochée, la case fait choisir une formule (sans choix, elle se décoche) ; décochée, la
        /// formule est retirée.
        /// </summary>
        private void f_Case_Formule(bool p_blnReglage)
        {
            // Ignored while the flag is cleared, so the unchecking done inside f_Retirer_Formule
            // does not loop back here.
            if (!_blnFormulaireCharger || _oclaActiviteRessource == null || !_oclaActiviteRessource.EstCharger)
                return;
            if (p_blnReglage ? chk_Expert_Reglage.Checked : chk_Expert_Cadence.Checked)
                f_Choisir_Formule(p_blnReglage, true);
            else
                f_Retirer_Formule(p_blnReglage);
        }

        private void f_Choisir_Formule(bool p_blnReglage, bool p_blnActivation)
        {
            VSTextBox w_txt = p_blnReglage ? txt_Expert_Reglage : txt_Expert_Cadence;
            // The current formula id is passed so the picker can start on it.
            int w_idCourant = p_blnReglage ? _oclaActiviteRessource.Identifiant_Methode_Calcul_Reglage : _oclaActiviteRessource.Identifiant_Methode_Calcul_Cadence;
            int w_id = f_Affiche_Picker_Methode_Calcul(w_txt, w_idCourant, p_blnReglage ? eTypeMethodeCalcul.TempsReglage : eTypeMethodeCalcul.Cadence, p_blnActivation);
            // -1 means no choice: the formula is removed and the box unchecked.
            if (w_id == -1)
            {
                f_Retirer_Formule(p_blnReglage);
                return;
            }
            if (p_blnReglage)
            {
                _oclaActiviteRessource.Mode_Expert_Actif_Reglage = true;
                _oclaActiviteRessource.Identifiant_Methode_Calcul_Reglage = w_id;
            }
            else
            {
                _oclaActiviteRessource.Mode_Expert_Actif_Cadence = true;
                _oclaActiviteRessource.Identifiant_Methode_Calcul_Cadence = w_id;
            }
            w_txt.Value = f_getLibelleMethodeCalcul(w_id);
            f_Active_Formule(w_txt, true);
        }

        private void f_Retirer_Formule(bool p_blnReglage)
        {
            // Unchecking the box raises CheckedChanged, which f_Case_Formule ignores while the
            // flag is cleared. The previous value is restored rather than set to true, so a call
            // made during loading leaves loading in progress.
            bool w_blnCharge = _blnFormulaireCharger;
            _blnFormulaireCharger = false;
            if (p_blnReglage)
            {
                _oclaActiviteRessource.Mode_Expert_Actif_Reglage = false;
                // 0 is the no-formula id; f_Affiche_Detail_Methode_Calcul opens nothing for ids of
                // 0 or less.
                _oclaActiviteRessource.Identifiant_Methode_Calcul_Reglage = 0;
                chk_Expert_Reglage.Checked = false;
                f_Action_Active_Formule_Expert_Reglage(false);
            }
            else
            {
                _oclaActiviteRessource.Mode_Expert_Actif_Cadence = false;
                _oclaActiviteRessource.Identifiant_Methode_Calcul_Cadence = 0;
                chk_Expert_Cadence.Checked = false;
                f_Action_Active_Formule_Expert_Cadence(false);
            }
            _blnFormulaireCharger = w_blnCharge;
        }

        /// <summary>Les formules actives du type donné, dans leur ordre ; -1 sans choix (ou, à l'activation, quand le choix est abandonné).</summary>
        private int f_Affiche_Picker_Methode_Calcul(VSTextBox p_txt, int p_idCourant, eTypeMethodeCalcul p_Type, bool p_blnActivation)
        {
            int w_id = p_idCourant;
            using (var w_frm = new frmPickerLibre(_oBag))
            {
                w_frm.ds_ListeCodes = _oPlanning.dsMethodesCalcul;
                w_frm.Nom_DataTable = _oPlanning.dsMethodesCalcul.METHODES_CALCUL.TableName;
                w_frm.Nom_Colonne_Code = "ID";
                w_frm.Nom_Colonne_Libelle = "LIBELLE";
                w_frm.Largeur_Colonne_Code = 60;
                // Only active formulas of the requested type are offered; the type is compared as
                // the enum's integer value.
                w_frm.FiltreGrille = "FLAG_ACTIF = 1 AND TYPE = " + ((int)p_Type).ToString();
                w_frm.Options_Visible = false;
                w_frm.Titre = _oBag.Local.GetText(Asy.Id_Res, "_#3617", "Sélection d'une formule programmable");
                w_frm.SelectionMultiplePermise = false;
                Rectangle w_Rectangle = p_txt.RectangleToScreen(p_txt.ClientRectangle);
                // The picker sits just above the box, right edges aligned: a box at screen (400,
                // 500), 200 px wide, with a 300 by 250 picker gives (300, 250).
                w_frm.Location = new Point(w_Rectangle.X + p_txt.Width - w_frm.Width, w_Rectangle.Y - w_frm.Height);
                w_frm.Code_Initial = p_idCourant.ToString();
                w_frm.Ajoute_Colonne(0, "ID", "ID", typeof(int), true, 100);
                w_frm.Ajoute_Colonne(1, "LIBELLE", _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), typeof(string), true, -1);
                w_frm.Ajoute_Colonne(2, "ORDRE", "ORDRE", typeof(int), false, 100);
                // Rows are sorted by ORDRE.
                w_frm.Tri = "ORDRE";
                w_frm.Formulaire_Configurer();
                // OK takes the first chosen code; no code, or one that is not a number, gives -1.
                // On Cancel the current id is kept when changing a formula, but -1 is returned
                // when the box was just checked, so the check is undone. For example, with current
                // id 7, Cancel from the right button returns 7.
                if (w_frm.ShowDialog(this) == DialogResult.OK)
                    w_id = w_frm.Code_Choisi.Length > 0 && int.TryParse(w_frm.Code_Choisi[0], out int w_idChoisi) ? w_idChoisi : -1;
                else if (p_blnActivation)
                    w_id = -1;
            }
            return w_id;
        }

        private void f_Affiche_Detail_Methode_Calcul(int p_idMethode)
        {
            // Ids of 0 or less mean no formula, so nothing opens.
            if (p_idMethode <= 0)
                return;
            using (var w_frm = new frmDetailMethodeCalcul(_oBag, _oPlanning, null))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, eTypeMethodeCalcul.undefined, p_idMethode, eContexteExecution.Client);
                w_frm.ShowDialog(this);
            }
        }

        private void chk_Expert_Reglage_CheckedChanged(object sender, EventArgs e) => f_Case_Formule(true);

        private void chk_Expert_Cadence_CheckedChanged(object sender, EventArgs e) => f_Case_Formule(false);

        /// <summary>
        /// Without a record the id is 0 and nothing opens.
        /// </summary>
        private void txt_Expert_Reglage_LeftButtonClick(object sender, EventArgs e) => f_Affiche_Detail_Methode_Calcul(_oclaActiviteRessource?.Identifiant_Methode_Calcul_Reglage ?? 0);

        private void txt_Expert_Cadence_LeftButtonClick(object sender, EventArgs e) => f_Affiche_Detail_Methode_Calcul(_oclaActiviteRessource?.Identifiant_Methode_Calcul_Cadence ?? 0);

        private void txt_Expert_Reglage_RightButtonClick(object sender, EventArgs e)
        {
            // Changing needs the box checked. Passing false means a cancelled picker keeps the
            // current formula.
            if (chk_Expert_Reglage.Checked && _oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger)
                f_Choisir_Formule(true, false);
        }

        private void txt_Expert_Cadence_RightButtonClick(object sender, EventArgs e)
        {
            if (chk_Expert_Cadence.Checked && _oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger)
                f_Choisir_Formule(false, false);
        }

        private void txt_Expert_Reglage_RightButton2Click(object sender, EventArgs e)
        {
            // Removal needs only a loaded record; f_Retirer_Formule unchecks the box itself.
            if (_oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger)
                f_Retirer_Formule(true);
        }

        private void txt_Expert_Cadence_RightButton2Click(object sender, EventArgs e)
        {
            if (_oclaActiviteRessource != null && _oclaActiviteRessource.EstCharger)
                f_Retirer_Formule(false);
        }

        #endregion
    }
}
