/*
 * Keeps two ListViews in step with two sequences of ISelectionListe and turns each move between
 * them into an event that carries the element's integer code. Setting ListeAssocie or
 * ListeDisponible rebuilds its list through f_Remplir, which stores each element in its item's
 * Tag. f_Code later reads ChampsCode from that Tag, so the Champs properties should be set before
 * the lists. Buttons, double clicks and drops all go through f_Associer, f_Retirer and f_Deplacer.
 * These move the ListViewItem first and raise the event afterwards, leaving _lstAssocie and
 * _lstDisponible as they were set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Deux listes côte à côte : à gauche les éléments associés (dans leur ordre), à droite ceux qui
    /// peuvent l'être, groupés par ChampsGroupement. Un élément passe d'une liste à l'autre par les
    /// boutons, un double clic ou un glisser-déposer (déposé sur un élément associé, il s'insère après
    /// lui quand ActionInserer) ; les boutons Monter et Descendre le déplacent quand ActionTrier. Le
    /// contrôle déplace l'élément et lève l'évènement avec son code (ChampsCode), qu'il lit par
    /// ISelectionListe ; en consultation, rien ne bouge.
    /// </summary>
    public class ctlListeSelection : UserControl
    {
        public delegate void AjouterItemEventHandler(int p_idItem);
        public delegate void RetirerItemEventHandler(int p_idItem);
        public delegate void OrdreMonterEventHandler(int p_idItem);
        public delegate void OrdreDescendreEventHandler(int p_idItem);
        /// <summary>
        /// idItem is the code of the dropped element and p_idAfter is the code of the associated
        /// element it now follows.
        /// </summary>
        public delegate void InsererItemEventHandler(int idItem, int p_idAfter);

        public event AjouterItemEventHandler AjouterItem;
        public event RetirerItemEventHandler RetirerItem;
        public event OrdreMonterEventHandler OrdreMonter;
        public event OrdreDescendreEventHandler OrdreDescendre;
        public event InsererItemEventHandler InsererItem;

        internal ToolStrip ts_Actions;
        internal ToolStripButton ts_btn_Ajouter;
        internal ToolStripButton ts_btn_Retirer;
        internal ToolStripButton ts_btn_Haut;
        internal ToolStripButton ts_btn_Bas;
        internal Label lbl_TitreGauche;
        internal Label lbl_TitreDroit;
        internal ListView lvw_Associe;
        internal ListView lvw_Disponible;

        private IEnumerable<ISelectionListe> _lstAssocie;
        private IEnumerable<ISelectionListe> _lstDisponible;
        /// <summary>
        /// Starts in Consultation, so nothing can move until ModeSaisie is set to another mode.
        /// </summary>
        private eModeSaisie _ModeSaisie = eModeSaisie.Consultation;
        private bool _blnActionTrier = true;

        public ctlListeSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by f_Code through Convert.ToInt32, so each element's value under this key must
        /// convert to an int.
        /// </summary>
        public string ChampsCode { get; set; } = string.Empty;
        public string ChampsLibelle { get; set; } = string.Empty;
        /// <summary>
        /// When empty, the right list shows no groups at all.
        /// </summary>
        public string ChampsGroupement { get; set; } = string.Empty;

        /// <summary>Le texte de chaque groupe est TexteFamille suivi de la famille quand AfficheTexteTitreFamille.</summary>
        public string TexteFamille { get; set; } = string.Empty;
        public bool AfficheTexteTitreFamille { get; set; }

        /// <summary>Un élément déposé sur un élément associé s'insère après lui.</summary>
        public bool ActionInserer { get; set; } = true;

        /// <summary>Les éléments associés se montent et se descendent.</summary>
        public bool ActionTrier
        {
            get => _blnActionTrier;
            set { _blnActionTrier = value; f_Agencer(); }
        }

        public eModeSaisie ModeSaisie
        {
            get => _ModeSaisie;
            set { _ModeSaisie = value; f_Agencer(); }
        }

        public string TitreGauche { get => lbl_TitreGauche.Text; set => lbl_TitreGauche.Text = value; }
        public string TitreDroit { get => lbl_TitreDroit.Text; set => lbl_TitreDroit.Text = value; }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set
            {
                // Sets both lists directly; the Consultation check only takes effect the next time
                // f_Agencer runs.
                base.AllowDrop = value;
                lvw_Associe.AllowDrop = value;
                lvw_Disponible.AllowDrop = value;
            }
        }

        public IEnumerable<ISelectionListe> ListeAssocie
        {
            get => _lstAssocie;
            // The left list is filled without groups, and a null sequence gives an empty list.
            set { _lstAssocie = value; f_Remplir(lvw_Associe, value, false); }
        }

        public IEnumerable<ISelectionListe> ListeDisponible
        {
            get => _lstDisponible;
            set { _lstDisponible = value; f_Remplir(lvw_Disponible, value, true); }
        }

        /// <summary>
        /// True for every mode except Consultation.
        /// </summary>
        private bool Modifiable => _ModeSaisie != eModeSaisie.Consultation;

        /// <summary>
        /// Runs from the ActionTrier and ModeSaisie setters and at the end of InitializeComponent.
        /// Ajouter and Retirer are never disabled here; the action methods check Modifiable
        /// themselves.
        /// </summary>
        private void f_Agencer()
        {
            lvw_Associe.AllowDrop = AllowDrop && Modifiable;
            lvw_Disponible.AllowDrop = AllowDrop && Modifiable;
            ts_btn_Haut.Enabled = _blnActionTrier && Modifiable;
            ts_btn_Bas.Enabled = _blnActionTrier && Modifiable;
        }

        private void f_Remplir(ListView p_Liste, IEnumerable<ISelectionListe> p_Elements, bool p_blnGrouper)
        {
            p_Liste.BeginUpdate();
            p_Liste.Items.Clear();
            // Groups are cleared with the items, so a refill keeps no family from the previous
            // sequence.
            p_Liste.Groups.Clear();
            foreach (ISelectionListe w_Element in p_Elements ?? Enumerable.Empty<ISelectionListe>())
            {
                // The ChampsLibelle value is the visible text, and the Tag holds the element for
                // f_Code.
                var w_Item = new ListViewItem(Convert.ToString(w_Element[ChampsLibelle])) { Tag = w_Element };
                if (p_blnGrouper && !string.IsNullOrEmpty(ChampsGroupement))
                {
                    string w_strFamille = Convert.ToString(w_Element[ChampsGroupement]);
                    // Groups[key] gives null for an unknown family, so the first element of each
                    // family creates the group and later ones reuse it. For example, with
                    // TexteFamille "Famille" and family "A", the header is "Famille A" when
                    // AfficheTexteTitreFamille is set, otherwise "A".
                    ListViewGroup w_Groupe = p_Liste.Groups[w_strFamille]
                        ?? p_Liste.Groups.Add(w_strFamille, AfficheTexteTitreFamille ? TexteFamille + " " + w_strFamille : w_strFamille);
                    w_Item.Group = w_Groupe;
                }
                p_Liste.Items.Add(w_Item);
            }
            p_Liste.EndUpdate();
        }

        private int f_Code(ListViewItem p_Item)
        {
            return Convert.ToInt32(((ISelectionListe)p_Item.Tag)[ChampsCode]);
        }

        #region Actions

        /// <summary>Associe l'élément disponible p_Item, après p_Apres quand il est donné (ActionInserer), sinon en fin de liste.</summary>
        private void f_Associer(ListViewItem p_Item, ListViewItem p_Apres)
        {
            // Acts only on an item that is currently in the right list.
            if (!Modifiable || p_Item == null || p_Item.ListView != lvw_Disponible)
                return;
            lvw_Disponible.Items.Remove(p_Item);
            // The left list has no groups, so the item drops the right list's group.
            p_Item.Group = null;
            if (ActionInserer && p_Apres != null)
            {
                // Example: dropped on the item at index 2, the new item lands at index 3. When
                // ActionInserer is false, a drop on an item still appends.
                lvw_Associe.Items.Insert(p_Apres.Index + 1, p_Item);
                InsererItem?.Invoke(f_Code(p_Item), f_Code(p_Apres));
            }
            else
            {
                lvw_Associe.Items.Add(p_Item);
                AjouterItem?.Invoke(f_Code(p_Item));
            }
        }

        private void f_Retirer(ListViewItem p_Item)
        {
            if (!Modifiable || p_Item == null || p_Item.ListView != lvw_Associe)
                return;
            lvw_Associe.Items.Remove(p_Item);
            // The item joins the end of the right list with no group, since only f_Remplir assigns
            // groups.
            lvw_Disponible.Items.Add(p_Item);
            RetirerItem?.Invoke(f_Code(p_Item));
        }

        private void f_Deplacer(bool p_blnDescendre)
        {
            // MultiSelect is off, so SelectedItems[0] is the only selection.
            if (!Modifiable || !_blnActionTrier || lvw_Associe.SelectedItems.Count == 0)
                return;
            ListViewItem w_Item = lvw_Associe.SelectedItems[0];
            int w_intIndex = w_Item.Index + (p_blnDescendre ? 1 : -1);
            // Example: in a three-item list, Monter on index 0 gives -1 and Descendre on index 2
            // gives 3. Both return without moving anything or raising an event.
            if (w_intIndex < 0 || w_intIndex >= lvw_Associe.Items.Count)
                return;
            lvw_Associe.Items.Remove(w_Item);
            lvw_Associe.Items.Insert(w_intIndex, w_Item);
            // Reselects the moved item so that repeated Monter or Descendre clicks keep acting on
            // it.
            w_Item.Selected = true;
            if (p_blnDescendre)
                OrdreDescendre?.Invoke(f_Code(w_Item));
            else
                OrdreMonter?.Invoke(f_Code(w_Item));
        }

        private static ListViewItem f_Selection(ListView p_Liste)
        {
            // Null when nothing is selected, and every action method ignores null.
            return p_Liste.SelectedItems.Count > 0 ? p_Liste.SelectedItems[0] : null;
        }

        private void ts_btn_Ajouter_Click(object sender, EventArgs e) => f_Associer(f_Selection(lvw_Disponible), null);
        private void ts_btn_Retirer_Click(object sender, EventArgs e) => f_Retirer(f_Selection(lvw_Associe));
        private void ts_btn_Haut_Click(object sender, EventArgs e) => f_Deplacer(false);
        private void ts_btn_Bas_Click(object sender, EventArgs e) => f_Deplacer(true);
        private void lvw_Disponible_DoubleClick(object sender, EventArgs e) => f_Associer(f_Selection(lvw_Disponible), null);
        private void lvw_Associe_DoubleClick(object sender, EventArgs e) => f_Retirer(f_Selection(lvw_Associe));

        private void lvw_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged payload is the ListViewItem itself, which lvw_DragOver and lvw_DragDrop
            // read back.
            if (Modifiable)
                ((ListView)sender).DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvw_DragOver(object sender, DragEventArgs e)
        {
            var w_Item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            // Move is allowed only for an item coming from the other list. Foreign data, or an
            // item dropped back on its own list, gets None.
            e.Effect = w_Item != null && w_Item.ListView != sender ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Déposé à gauche, l'élément est associé (après l'élément visé) ; déposé à droite, il est retiré.</summary>
        private void lvw_DragDrop(object sender, DragEventArgs e)
        {
            var w_Item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (w_Item == null)
                return;
            if (sender == lvw_Associe)
            {
                // Drop coordinates are screen-based. GetItemAt returns null over empty space, so
                // the item is then appended.
                System.Drawing.Point w_Point = lvw_Associe.PointToClient(new System.Drawing.Point(e.X, e.Y));
                f_Associer(w_Item, lvw_Associe.GetItemAt(w_Point.X, w_Point.Y));
            }
            else
            {
                // f_Retirer ignores the item unless it comes from the left list.
                f_Retirer(w_Item);
            }
        }

        #endregion

        /// <summary>
        /// Builds the toolbar and a two-by-two table with the titles above lvw_Associe (left) and
        /// lvw_Disponible (right). Each list gets one headerless column and shares the drag
        /// handlers. f_Agencer runs last so that the buttons and drop settings match the default
        /// Consultation mode.
        /// </summary>
        private void InitializeComponent()
        {
            ts_Actions = new ToolStrip();
            ts_btn_Ajouter = new ToolStripButton();
            ts_btn_Retirer = new ToolStripButton();
            ts_btn_Haut = new ToolStripButton();
            ts_btn_Bas = new ToolStripButton();
            lbl_TitreGauche = new Label();
            lbl_TitreDroit = new Label();
            lvw_Associe = new ListView();
            lvw_Disponible = new ListView();
            var w_tlp = new TableLayoutPanel();
            SuspendLayout();

            ts_btn_Ajouter.Text = "Ajouter";
            ts_btn_Ajouter.Click += ts_btn_Ajouter_Click;
            ts_btn_Retirer.Text = "Retirer";
            ts_btn_Retirer.Click += ts_btn_Retirer_Click;
            ts_btn_Haut.Text = "Monter";
            ts_btn_Haut.Click += ts_btn_Haut_Click;
            ts_btn_Bas.Text = "Descendre";
            ts_btn_Bas.Click += ts_btn_Bas_Click;
            ts_Actions.Items.AddRange(new ToolStripItem[] { ts_btn_Haut, ts_btn_Bas, ts_btn_Retirer, ts_btn_Ajouter });
            ts_Actions.Dock = DockStyle.Top;
            ts_Actions.GripStyle = ToolStripGripStyle.Hidden;

            foreach (ListView w_Liste in new[] { lvw_Associe, lvw_Disponible })
            {
                w_Liste.Dock = DockStyle.Fill;
                w_Liste.View = View.Details;
                w_Liste.HeaderStyle = ColumnHeaderStyle.None;
                w_Liste.Columns.Add(string.Empty, 300);
                w_Liste.FullRowSelect = true;
                w_Liste.HideSelection = false;
                w_Liste.MultiSelect = false;
                w_Liste.ItemDrag += lvw_ItemDrag;
                w_Liste.DragOver += lvw_DragOver;
                w_Liste.DragDrop += lvw_DragDrop;
            }
            lvw_Associe.DoubleClick += lvw_Associe_DoubleClick;
            lvw_Disponible.DoubleClick += lvw_Disponible_DoubleClick;
            lbl_TitreGauche.Dock = DockStyle.Fill;
            lbl_TitreDroit.Dock = DockStyle.Fill;

            w_tlp.Dock = DockStyle.Fill;
            w_tlp.ColumnCount = 2;
            w_tlp.RowCount = 2;
            w_tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            w_tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            w_tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20));
            w_tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            w_tlp.Controls.Add(lbl_TitreGauche, 0, 0);
            w_tlp.Controls.Add(lbl_TitreDroit, 1, 0);
            w_tlp.Controls.Add(lvw_Associe, 0, 1);
            w_tlp.Controls.Add(lvw_Disponible, 1, 1);

            Controls.Add(w_tlp);
            Controls.Add(ts_Actions);
            Name = "ctlListeSelection";
            Size = new System.Drawing.Size(600, 300);
            ResumeLayout(false);
            PerformLayout();
            f_Agencer();
        }
    }
}
