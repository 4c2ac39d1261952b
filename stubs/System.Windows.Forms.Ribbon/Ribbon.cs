// Stand-in for the ribbon library (System.Windows.Forms.Ribbon*): written from the program's callers
// (004 frmMain*). The Ribbon is a control at the top of the form: a row with the orb menu, the quick
// access buttons and the tabs, and below it the panels of the active tab, each item a plain control
// (button, check box, combo box, text box) that raises the item's events when the user uses it.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// In this stub it is a plain Form with nothing added, unlike the library's RibbonForm, which
    /// draws its own window frame for the ribbon.
    /// </summary>
    public class RibbonForm : Form
    {
    }

    public class RibbonLocalizeEvenArgs : EventArgs
    {
        public RibbonLocalizeEvenArgs(bool blnToolTip) { this.blnToolTip = blnToolTip; }
        public bool blnToolTip { get; }
    }

    /// <summary>A drop-down list of ribbon items.</summary>
    public class RibbonPopup : ToolStripDropDown
    {
        public int BorderRoundness { get; set; }
    }

    /// <summary>The menu shown by the orb button ("Fichier").</summary>
    public class RibbonOrbDropDown : RibbonPopup
    {
        public RibbonItemCollection MenuItems { get; } = new RibbonItemCollection();
        /// <summary>
        /// These three sizes are stored but never read in this stub; the library uses them to lay
        /// out the orb menu's columns and rows.
        /// </summary>
        public int ContentButtonsMinWidth { get; set; }
        public int ContentRecentItemsMinWidth { get; set; }
        public int MenuItemHeight { get; set; }
    }

    public class Ribbon : Control
    {
        public delegate void RibbonLocalizeEventHandler(object sender, RibbonLocalizeEvenArgs e);

        private readonly FlowLayoutPanel _barreOnglets = new FlowLayoutPanel();
        private readonly FlowLayoutPanel _barrePanneaux = new FlowLayoutPanel();
        private readonly Button _boutonOrb = new Button();
        private readonly ToolTip _infoBulles = new ToolTip();
        private RibbonTab _activeTab;
        private bool _minimized;
        private bool _reconstructionPrevue;
        private string _texteDefaut;
        private string _toolTipDefaut;

        public event RibbonLocalizeEventHandler Localise;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 130;
            _barreOnglets.Dock = DockStyle.Top;
            _barreOnglets.Height = 30;
            _barreOnglets.WrapContents = false;
            _barrePanneaux.Dock = DockStyle.Fill;
            _barrePanneaux.WrapContents = false;
            _barrePanneaux.AutoScroll = true;
            _boutonOrb.AutoSize = true;
            _boutonOrb.Click += (s, e) => ShowOrbDropDown();
            Controls.Add(_barrePanneaux);
            Controls.Add(_barreOnglets);
            Tabs.Modifiee += (s, e) => PrevoirReconstruction();
            QuickAccessToolbar.Items.Modifiee += (s, e) => PrevoirReconstruction();
        }

        public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();
        public RibbonQuickAccessToolbar QuickAccessToolbar { get; } = new RibbonQuickAccessToolbar();
        /// <summary>
        /// In this stub, OrbStyle, ThemeColor, BorderMode, RibbonTabFont, TabsMargin, TabSpacing
        /// and ItemImageToTextSpacing are only stored, and nothing reads them. The library's ribbon
        /// paints itself with a renderer that uses these settings, so changing them here alters
        /// nothing on screen.
        /// </summary>
        public RibbonOrbStyle OrbStyle { get; set; }
        public RibbonTheme ThemeColor { get; set; }
        public RibbonWindowMode BorderMode { get; set; }
        public Font RibbonTabFont { get; set; }
        public Padding TabsMargin { get; set; }
        public int TabSpacing { get; set; }
        public int ItemImageToTextSpacing { get; set; }
        public string Code_Localisation { get; set; } = "_#0000";
        public string Code_Localisation_ToolTip { get; set; } = "_#0000";
        public string Default_Localisation => _texteDefaut ?? Text;
        public string Default_Localisation_ToolTip => _toolTipDefaut ?? "";

        public string OrbText
        {
            get => _boutonOrb.Text;
            set => _boutonOrb.Text = value;
        }

        /// <summary>The tab whose panels are shown; the first visible tab when none was chosen.</summary>
        public RibbonTab ActiveTab
        {
            get
            {
                if (_activeTab != null && Tabs.Contains(_activeTab) && _activeTab.Visible) return _activeTab;
                foreach (RibbonTab tab in Tabs)
                    if (tab.Visible) return tab;
                return null;
            }
            set
            {
                _activeTab = value;
                PrevoirReconstruction();
            }
        }

        /// <summary>A minimized ribbon shows its tabs only; choosing a tab shows its panels again.</summary>
        public bool Minimized
        {
            get => _minimized;
            set
            {
                _minimized = value;
                _barrePanneaux.Visible = !value;
                Height = value ? _barreOnglets.Height + 2 : 130;
            }
        }

        public void Set_Localisation(string texte, bool blnToolTip)
        {
            if (blnToolTip) _toolTipDefaut ??= "";
            else { _texteDefaut ??= Text; Text = texte; }
        }

        /// <summary>Asks the program for the text of the ribbon and of each element, then of each tooltip.</summary>
        public void Localiser()
        {
            foreach (bool blnToolTip in new[] { false, true })
            {
                var e = new RibbonLocalizeEvenArgs(blnToolTip);
                Localise?.Invoke(this, e);
                foreach (object element in Elements())
                    Localise?.Invoke(element, e);
            }
        }

        /// <summary>Every tab, panel and item of the ribbon, drop-down items included.</summary>
        private IEnumerable<object> Elements()
        {
            var elements = new List<object>();
            elements.Add(QuickAccessToolbar);
            AjouterItems(elements, QuickAccessToolbar.Items);
            AjouterItems(elements, OrbDropDown.MenuItems);
            foreach (RibbonTab tab in Tabs)
            {
                elements.Add(tab);
                foreach (RibbonPanel panel in tab.Panels)
                {
                    elements.Add(panel);
                    AjouterItems(elements, panel.Items);
                }
            }
            return elements;
        }

        private static void AjouterItems(List<object> elements, IEnumerable<RibbonItem> items)
        {
            foreach (RibbonItem item in items)
            {
                elements.Add(item);
                if (item is RibbonButton bouton) AjouterItems(elements, bouton.DropDownItems);
                else if (item is RibbonComboBox combo) AjouterItems(elements, combo.DropDownItems);
                else if (item is RibbonItemGroup groupe) AjouterItems(elements, groupe.Items);
            }
        }

        public void ShowOrbDropDown()
        {
            RemplirMenu(OrbDropDown.Items, OrbDropDown.MenuItems);
            OrbDropDown.Show(_boutonOrb, new Point(0, _boutonOrb.Height));
        }

        public void HideOrbDropDown()
        {
            OrbDropDown.Close();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Reconstruire();
        }

        /// <summary>A change in the ribbon's elements redraws it once, when the program is idle again.</summary>
        private void PrevoirReconstruction()
        {
            if (_reconstructionPrevue || !IsHandleCreated) return;
            _reconstructionPrevue = true;
            BeginInvoke(new Action(Reconstruire));
        }

        private void Reconstruire()
        {
            _reconstructionPrevue = false;
            foreach (object element in Elements())
            {
                var e = (RibbonElement)element;
                e.Modifie -= ElementModifie;
                e.Modifie += ElementModifie;
            }
            _barreOnglets.SuspendLayout();
            _barrePanneaux.SuspendLayout();
            _barreOnglets.Controls.Clear();
            _barrePanneaux.Controls.Clear();
            _barreOnglets.Controls.Add(_boutonOrb);
            foreach (RibbonItem item in QuickAccessToolbar.Items)
                if (item.Visible) _barreOnglets.Controls.Add(CreerControle(item, true));
            RibbonTab active = ActiveTab;
            foreach (RibbonTab tab in Tabs)
            {
                if (!tab.Visible) continue;
                var onglet = new Button { Text = tab.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Enabled = tab.Enabled, FlatStyle = FlatStyle.Flat };
                if (tab == active) onglet.Font = new Font(Font, FontStyle.Bold);
                if (tab.Etat == eTabEtat.Information) onglet.ForeColor = Color.Blue;
                else if (tab.Etat == eTabEtat.Alerte) onglet.ForeColor = Color.Red;
                RibbonTab cible = tab;
                onglet.Click += (s, e) => { ActiveTab = cible; if (Minimized) Minimized = false; };
                _barreOnglets.Controls.Add(onglet);
            }
            if (active != null)
                foreach (RibbonPanel panel in active.Panels)
                    if (panel.Visible) _barrePanneaux.Controls.Add(CreerPanneau(panel));
            _barreOnglets.ResumeLayout();
            _barrePanneaux.ResumeLayout();
        }

        private void ElementModifie(object sender, EventArgs e) => PrevoirReconstruction();

        private Control CreerPanneau(RibbonPanel panel)
        {
            var cadre = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = true,
                BorderStyle = BorderStyle.FixedSingle,
                Enabled = panel.Enabled,
                BackColor = panel.BackColor
            };
            var items = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                WrapContents = true,
                AutoSize = true,
                MaximumSize = new Size(0, 78)
            };
            foreach (RibbonItem item in panel.Items)
                if (item.Visible) items.Controls.Add(CreerControle(item));
            cadre.Controls.Add(items);
            cadre.Controls.Add(new Label { Text = panel.Text, AutoSize = true, ForeColor = panel.ForeColor });
            return cadre;
        }

        /// <summary>The plain control that shows one item and passes the user's actions to it; a quick access button (icone) shows its image only, at an icon button's size.</summary>
        private Control CreerControle(RibbonItem item, bool icone = false)
        {
            Control controle;
            switch (item)
            {
                case RibbonButton bouton:
                    controle = CreerBouton(bouton, icone);
                    break;
                case RibbonCheckBox caseACocher:
                {
                    var cb = new CheckBox { Text = item.Text, Checked = item.Checked, AutoSize = true };
                    cb.CheckedChanged += (s, e) => caseACocher.Checked = cb.Checked;
                    controle = cb;
                    break;
                }
                case RibbonComboBox combo:
                    controle = CreerCombo(combo);
                    break;
                case RibbonUpDown upDown:
                {
                    var ligne = CreerLigneTexte(upDown);
                    var haut = new Button { Text = "+", Width = 22, Height = 22 };
                    var bas = new Button { Text = "-", Width = 22, Height = 22 };
                    haut.Click += (s, e) => upDown.ClicHaut();
                    bas.Click += (s, e) => upDown.ClicBas();
                    ligne.Controls.Add(haut);
                    ligne.Controls.Add(bas);
                    if (!string.IsNullOrEmpty(upDown.TextBoxUnit)) ligne.Controls.Add(new Label { Text = upDown.TextBoxUnit, AutoSize = true });
                    controle = ligne;
                    break;
                }
                case RibbonTextBox texte:
                    controle = CreerLigneTexte(texte);
                    break;
                case RibbonItemGroup groupe:
                {
                    var ligne = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
                    foreach (RibbonItem sousItem in groupe.Items)
                        if (sousItem.Visible) ligne.Controls.Add(CreerControle(sousItem));
                    controle = ligne;
                    break;
                }
                case RibbonSeparator separateur:
                {
                    var trait = new Label { Text = separateur.DisplayBlank ? "" : (string.IsNullOrEmpty(item.Text) ? "|" : item.Text), AutoSize = separateur.FixedWidth <= 0 };
                    if (separateur.FixedWidth > 0) trait.Width = separateur.FixedWidth;
                    controle = trait;
                    break;
                }
                default:
                    controle = new Label { Text = item.Text, AutoSize = true };
                    break;
            }
            controle.Enabled = item.Enabled;
            if (!string.IsNullOrEmpty(item.ToolTip) && item.ToolTipVisible) _infoBulles.SetToolTip(controle, item.ToolTip);
            return controle;
        }

        private Control CreerBouton(RibbonButton bouton, bool icone)
        {
            var ligne = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            var b = new Button { Text = icone ? "" : bouton.Text, AutoSize = !icone, Size = icone ? new Size(24, 24) : new Size(75, 23), FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageBeforeText };
            Image image = bouton.SmallImage ?? bouton.Image;
            if (image != null && image.Width <= 32) b.Image = image;
            if (bouton.Checked || bouton.HighLight) b.BackColor = SystemColors.Highlight;
            b.Click += (s, e) =>
            {
                if (bouton.OuvreListeAuClic) OuvrirListe(bouton, b);
                else bouton.PerformClick();
            };
            ligne.Controls.Add(b);
            if (bouton.DropDownItems.Count > 0)
            {
                var fleche = new Button { Text = "▾", Width = 20, Height = b.Height, FlatStyle = FlatStyle.Flat };
                fleche.Click += (s, e) => OuvrirListe(bouton, fleche);
                ligne.Controls.Add(fleche);
            }
            return ligne;
        }

        private void OuvrirListe(RibbonButton bouton, Control sous)
        {
            var liste = new ContextMenuStrip();
            RemplirMenu(liste.Items, bouton.DropDownItems);
            liste.Closed += (s, e) => bouton.ListeOuverte = null;
            bouton.ListeOuverte = liste;
            liste.Show(sous, new Point(0, sous.Height));
        }

        /// <summary>Fills a menu with the given items: buttons as menu entries (with their own sub-items), separators as lines.</summary>
        private static void RemplirMenu(ToolStripItemCollection menu, IEnumerable<RibbonItem> items)
        {
            menu.Clear();
            foreach (RibbonItem item in items)
            {
                if (!item.Visible) continue;
                if (item is RibbonSeparator)
                {
                    menu.Add(new ToolStripSeparator());
                    continue;
                }
                var entree = new ToolStripMenuItem(item.Text) { Enabled = item.Enabled, Checked = item.Checked, ToolTipText = item.ToolTip };
                if (item is RibbonButton bouton)
                {
                    entree.Image = bouton.SmallImage ?? bouton.Image;
                    if (bouton.DropDownItems.Count > 0) RemplirMenu(entree.DropDownItems, bouton.DropDownItems);
                }
                RibbonItem cible = item;
                entree.Click += (s, e) => cible.PerformClick();
                menu.Add(entree);
            }
        }

        private Control CreerCombo(RibbonComboBox combo)
        {
            var ligne = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            if (!string.IsNullOrEmpty(combo.Text)) ligne.Controls.Add(new Label { Text = combo.Text, AutoSize = true });
            var liste = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = Math.Max(combo.TextBoxWidth, 80) };
            var items = new List<RibbonItem>();
            foreach (RibbonItem item in combo.DropDownItems)
            {
                if (item is RibbonSeparator || !item.Visible) continue;
                items.Add(item);
                liste.Items.Add(item.Text);
            }
            liste.SelectedIndex = items.IndexOf(combo.SelectedItem);
            liste.SelectionChangeCommitted += (s, e) =>
            {
                if (liste.SelectedIndex >= 0) combo.SelectionnerParUtilisateur(items[liste.SelectedIndex]);
            };
            ligne.Controls.Add(liste);
            return ligne;
        }

        private static FlowLayoutPanel CreerLigneTexte(RibbonTextBox texte)
        {
            var ligne = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            if (!string.IsNullOrEmpty(texte.Text)) ligne.Controls.Add(new Label { Text = texte.Text, AutoSize = true });
            var boite = new TextBox { Text = texte.TextBoxText, Width = texte.TextBoxWidth, ReadOnly = !texte.AllowTextEdit };
            // Leaving the box validates what the user typed there, not a box left untouched (a form's closing validates every box).
            boite.Validated += (s, e) => { if (boite.Modified) { boite.Modified = false; texte.ValiderSaisie(boite.Text); } };
            boite.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) texte.ValiderSaisie(boite.Text); };
            ligne.Controls.Add(boite);
            return ligne;
        }
    }
}
