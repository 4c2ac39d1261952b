/*
 * Lets the user pick resources, or resource groups, from a two-level tree and keeps the last
 * confirmed choice for callers to read. A caller sets PreSelection, Titre, SelectionGroupes and
 * the exclusions, then calls Formulaire_Configurer once before showing the form; that builds the
 * tree, checks it and records the starting choice. OK copies the tree's checked leaves into the
 * kept list, and every cancel path rebuilds the checks from that list. The "all" box and the tree
 * update each other, and the shared _blnActionEnCours flag stops each one from reacting to the
 * changes the other makes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Choix de ressources (machines) dans l'arbre de leurs groupes : filtre des vues de calendriers
    /// ou destinations d'une copie. OK garde le choix ; Annuler et Echap rendent le dernier choix
    /// gardé. La fenêtre est cachée, pas fermée, pour être rouverte avec son état.
    /// </summary>
    public class frmSelectionMachine : Form
    {
        private readonly claBag _oBag;
        /// <summary>
        /// Supplies the planning type, the registry label and the resource tables that are read
        /// when the tree is built.
        /// </summary>
        private readonly AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// The kept choice: the leaf codes checked at the last OK or at Formulaire_Configurer.
        /// Selection returns this same list object, so a caller holding it sees it cleared and
        /// refilled on each OK.
        /// </summary>
        private readonly List<string> _lstMachineSelectionnee = new List<string>();
        /// <summary>
        /// Starts true, so FiltreActif is false before any configuration.
        /// </summary>
        private bool _blnToutSelectionner = true;
        /// <summary>
        /// Raised while code changes the checks or the "all" box, so both handlers ignore the
        /// events raised by those changes instead of feeding back into each other.
        /// </summary>
        private bool _blnActionEnCours;

        internal Label lbl_Titre_Machines;
        internal VSCheckBox chk_ToutesMachines;
        internal VSTriStateTreeview trv_List;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmSelectionMachine(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            // InitializeComponent must run first, because Formulaire_Localiser writes into the
            // controls it creates.
            InitializeComponent();
            Formulaire_Localiser();
        }

        private void InitializeComponent()
        {
            lbl_Titre_Machines = new Label { Location = new Point(12, 9), Size = new Size(420, 30), Name = "lbl_Titre_Machines" };
            chk_ToutesMachines = new VSCheckBox { Location = new Point(12, 42), Size = new Size(300, 20), Name = "chk_ToutesMachines" };
            trv_List = new VSTriStateTreeview { Location = new Point(12, 66), Size = new Size(420, 250), Name = "trv_List" };
            btn_OK = new Button { Location = new Point(276, 326), Size = new Size(75, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(357, 326), Size = new Size(75, 23), Name = "btn_Annuler" };
            chk_ToutesMachines.CheckedChanged += chk_ToutesMachines_CheckedChanged;
            trv_List.AfterCheck += trv_List_AfterCheck;
            btn_OK.Click += btn_OK_Click;
            btn_Annuler.Click += (s, e) => f_Annuler();
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Titre_Machines, chk_ToutesMachines, trv_List, btn_OK, btn_Annuler });
            ClientSize = new Size(444, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Name = "frmSelectionMachine";
            ResumeLayout(false);
        }

        /// <summary>Codes des ressources choisies au dernier OK (toutes quand tout est choisi).</summary>
        public List<string> Selection => _lstMachineSelectionnee;

        public bool Toutes_Machines => _blnToutSelectionner;

        /// <summary>Vrai quand le dernier choix gardé écarte des ressources.</summary>
        public bool FiltreActif => !_blnToutSelectionner;

        /// <summary>Faux : l'arbre s'ouvre sans ressource cochée (par défaut, toutes le sont).</summary>
        public bool PreSelection { get; set; } = true;

        /// <summary>Texte au-dessus de l'arbre ; vide : le texte par défaut.</summary>
        public string Titre { get; set; } = string.Empty;

        /// <summary>Vrai : l'arbre offre les groupes de ressources (sections), pas les ressources.</summary>
        public bool SelectionGroupes { get; set; }

        /// <summary>
        /// The tree reads this only when it is built, so exclusions must be added before
        /// Formulaire_Configurer. The list is only tested with Contains, so a duplicate code has no
        /// extra effect.
        /// </summary>
        private readonly List<string> _lstMachineExclue = new List<string>();

        /// <summary>Le code (ressource, ou groupe avec SelectionGroupes) n'est pas offert dans l'arbre.</summary>
        public void AddMachineExclue(string p_strCode)
        {
            _lstMachineExclue.Add(p_strCode);
        }

        /// <summary>
        /// Remplit l'arbre, coché selon PreSelection ; à appeler une fois, avant le premier affichage.
        /// Faux quand il n'offre rien à choisir.
        /// </summary>
        public bool Formulaire_Configurer()
        {
            // Under the flag, the Checked change below does not run f_Force_Selection_Machines a
            // second time through its handler, and each CheckNode does not recompute the "all"
            // box.
            _blnActionEnCours = true;
            Remplit_TreeView_Machine();
            chk_ToutesMachines.Checked = PreSelection;
            f_Force_Selection_Machines(PreSelection);
            _blnToutSelectionner = PreSelection;
            _blnActionEnCours = false;
            if (Titre.Length > 0)
                lbl_Titre_Machines.Text = Titre;
            // Records the starting state as the kept choice, so a cancel before the first OK
            // restores the preselection.
            f_Enregistre_Selection();
            // A group whose resources are all excluded still adds an empty branch, so a tree made
            // only of empty branches returns false.
            foreach (TreeNode w_Groupe in trv_List.Nodes)
                if (w_Groupe.Nodes.Count > 0)
                    return true;
            return false;
        }

        private void Formulaire_Localiser()
        {
            // Scheduling planning uses machine wording. Any other type puts the plural resource
            // label from the system registry into the %1 of each text.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                lbl_Titre_Machines.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3053", "Sélection des machines affichées");
                chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3941", "Sélectionner toutes les machines");
                Text = _oBag.Local.GetText(Asy.Id_Res, "_#3180", "Sélection des machines");
            }
            else
            {
                string w_strLibPluriel = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.DPPlanning, eCleSysRegistre_Ressource.LibRessource_Pluriel));
                lbl_Titre_Machines.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3240", "Sélection des ressources '%1'", w_strLibPluriel);
                chk_ToutesMachines.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3242", "Sélectionner toutes les ressources '%1'", w_strLibPluriel);
                Text = lbl_Titre_Machines.Text;
            }
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set, so Escape reaches this method whichever control has focus.
            if (e.KeyCode == Keys.Escape)
                f_Annuler();
            base.OnKeyDown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A close that ends with a Cancel result restores the tree to the kept choice, the
            // same as the Annuler button does.
            if (DialogResult == DialogResult.Cancel)
                f_Annuler();
            base.OnFormClosing(e);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The tree's current checks become the kept choice before the result is set.
            f_Enregistre_Selection();
            DialogResult = DialogResult.OK;
            // The form is hidden rather than closed, so the tree and the kept choice remain for
            // the next showing.
            Hide();
        }

        // L'arbre reprend le dernier choix gardé.
        private void f_Annuler()
        {
            DialogResult = DialogResult.Cancel;
            // Under the flag, the box change and each CheckNode below do not fire the handlers, so
            // restoring the tree cannot change the kept state.
            _blnActionEnCours = true;
            chk_ToutesMachines.Checked = _blnToutSelectionner;
            // Every leaf is unchecked first, and then only the kept leaves are checked again. When
            // the kept "all" flag is set, every leaf is checked.
            f_Force_Selection_Machines(false);
            foreach (TreeNode w_Groupe in trv_List.Nodes)
                foreach (TreeNode w_Noeud in w_Groupe.Nodes)
                    if (_blnToutSelectionner || _lstMachineSelectionnee.Contains((string)w_Noeud.Tag))
                        trv_List.CheckNode(w_Noeud);
            _blnActionEnCours = false;
            Hide();
        }

        // « Toutes » suit l'arbre : décochée dès qu'un nœud l'est, cochée quand tous les groupes le sont.
        private void trv_List_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_blnActionEnCours)
                return;
            _blnActionEnCours = true;
            // Starts true, so a tree with no branches counts as all checked. A single top-level
            // node that is not checked makes it false.
            bool w_blnTout = true;
            foreach (TreeNode w_Groupe in trv_List.Nodes)
                w_blnTout &= trv_List.IsNodeChecked(w_Groupe);
            // The box is set under the flag, so chk_ToutesMachines_CheckedChanged does not act on
            // it. Without the flag, unchecking one resource would clear the box, and that handler
            // would then uncheck every leaf.
            chk_ToutesMachines.Checked = w_blnTout;
            _blnActionEnCours = false;
        }

        private void chk_ToutesMachines_CheckedChanged(object sender, EventArgs e)
        {
            // Only a change the user makes reaches this call, and it checks or unchecks every
            // leaf. Each CheckNode raises trv_List_AfterCheck, which sets the box under the flag,
            // so the chain stops there.
            if (!_blnActionEnCours)
                f_Force_Selection_Machines(chk_ToutesMachines.Checked);
        }

        // Une branche par groupe de ressources (par ordre), ses ressources en feuilles (Tag : le code).
        private void Remplit_TreeView_Machine()
        {
            trv_List.Nodes.Clear();
            if (SelectionGroupes)
            {
                // Une seule branche : les groupes en feuilles (Tag : le code du groupe).
                TreeNode w_NoeudRacine = new TreeNode(Text);
                trv_List.Nodes.Add(w_NoeudRacine);
                // An empty filter with CurrentRows takes every row that is not deleted, sorted by
                // ORDRE.
                foreach (dsRessource0.GROUPE_RESSOURCERow w_Groupe in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", "ORDRE ASC", DataViewRowState.CurrentRows))
                    if (!_lstMachineExclue.Contains(w_Groupe.COD_GROUPE_RESSOURCE))
                        w_NoeudRacine.Nodes.Add(new TreeNode(w_Groupe.LIB_GROUPE_RESSOURCE + "   [" + w_Groupe.COD_GROUPE_RESSOURCE + "]") { Tag = w_Groupe.COD_GROUPE_RESSOURCE });
                trv_List.ExpandAll();
                return;
            }
            foreach (dsRessource0.GROUPE_RESSOURCERow w_Groupe in _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", "ORDRE ASC", DataViewRowState.CurrentRows))
            {
                TreeNode w_NoeudGroupe = new TreeNode(w_Groupe.LIB_GROUPE_RESSOURCE);
                // A branch is added for every group, even when all of its resources are excluded.
                trv_List.Nodes.Add(w_NoeudGroupe);
                // The group code goes through SqlTools.PrepareString before it is placed in the
                // filter expression. Resources are sorted by ORDRE within their group.
                foreach (dsRessource0.RESSOURCERow w_Ressource in _oPlanning.dsRessource.RESSOURCE.Select("COD_GROUPE_RESSOURCE = " + SqlTools.PrepareString(w_Groupe.COD_GROUPE_RESSOURCE, true), "ORDRE ASC", DataViewRowState.CurrentRows))
                    if (!_lstMachineExclue.Contains(w_Ressource.COD_RESSOURCE))
                        w_NoeudGroupe.Nodes.Add(new TreeNode(w_Ressource.LIB_RESSOURCE + "   [" + w_Ressource.COD_RESSOURCE + "]") { Tag = w_Ressource.COD_RESSOURCE });
            }
            trv_List.ExpandAll();
        }

        private void f_Force_Selection_Machines(bool p_blnCoche)
        {
            // Only second-level nodes are checked or unchecked. Top-level nodes are never set
            // directly here.
            foreach (TreeNode w_Groupe in trv_List.Nodes)
                foreach (TreeNode w_Noeud in w_Groupe.Nodes)
                    if (p_blnCoche)
                        trv_List.CheckNode(w_Noeud);
                    else
                        trv_List.UncheckNode(w_Noeud);
        }

        private void f_Enregistre_Selection()
        {
            // The kept "all" flag follows the box, not a count of the checked leaves.
            _blnToutSelectionner = chk_ToutesMachines.Checked;
            // The list is cleared and refilled in place, so the object returned by Selection never
            // changes.
            _lstMachineSelectionnee.Clear();
            // Codes come from each leaf's Tag, in tree order. With SelectionGroupes they are group
            // codes.
            foreach (TreeNode w_Groupe in trv_List.Nodes)
                foreach (TreeNode w_Noeud in w_Groupe.Nodes)
                    if (trv_List.IsNodeChecked(w_Noeud))
                        _lstMachineSelectionnee.Add((string)w_Noeud.Tag);
        }
    }
}
