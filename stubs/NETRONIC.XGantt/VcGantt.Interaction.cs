// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers.
// What the user does with the mouse and keys, and the events it raises: clicks and double clicks on
// nodes, links, rows, the scale and the diagram; marking; dragging nodes (in time and to another row),
// date lines and the scale; creating nodes and links; deleting; scrolling; tooltips; printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace NETRONIC.XGantt
{
    public partial class VcGantt
    {
        private Point _pointAppui;
        private MouseButtons _boutonAppui;
        private VcNode _noeudAppui;
        private VcDateLine _ligneAppui;
        private bool _echelleAppui;
        private bool _glisse;
        private Point _pointCourant;
        private VcLink _lienChoisi;
        private object _objetInfoBulle;

        private void InitialiserInterface()
        {
            _barreH = new HScrollBar { Dock = DockStyle.Bottom };
            _barreV = new VScrollBar { Dock = DockStyle.Right };
            _barreH.Scroll += BarreHorizontale;
            _barreV.Scroll += BarreVerticale;
            Controls.Add(_barreH);
            Controls.Add(_barreV);
            _infoBulle = new ToolTip();
            MettreAJourBarres();
        }

        private void MettreAJourBarres()
        {
            if (_barreH == null) return;
            int totalMinutes = (int)Math.Max(1, Math.Min(int.MaxValue / 2, (_timeScaleEnd - _timeScaleStart).TotalMinutes));
            int vueMinutes = (int)Math.Max(1, Math.Min(totalMinutes, ZoneDiagramme.Width / PixelsParMinute));
            _barreH.Minimum = 0;
            _barreH.Maximum = totalMinutes;
            _barreH.LargeChange = vueMinutes;
            _barreH.SmallChange = Math.Max(1, vueMinutes / 10);
            _barreH.Value = (int)Math.Max(0, Math.Min(totalMinutes - vueMinutes + 1, (_debutVue - _timeScaleStart).TotalMinutes));
            int lignes = _structureAJour ? _lignes.Count : Lignes().Count;
            _barreV.Minimum = 0;
            _barreV.Maximum = Math.Max(0, lignes - 1);
            _barreV.LargeChange = LignesVisibles;
            _barreV.Value = Math.Max(0, Math.Min(_premiereLigne, _barreV.Maximum));
        }

        /// <summary>
        /// The horizontal bar scrolls the view; at an end of the time scale the program is told how the
        /// user scrolled, so that it may widen the scale.
        /// </summary>
        private void BarreHorizontale(object sender, ScrollEventArgs e)
        {
            bool auDebut = _debutVue <= _timeScaleStart, aLaFin = FinVue >= _timeScaleEnd;
            VcScrollAction? action = null;
            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement when auDebut: action = VcScrollAction.ScrollToStartDate; break;
                case ScrollEventType.LargeDecrement when auDebut: action = VcScrollAction.ScrollPageLeft; break;
                case ScrollEventType.First when auDebut: action = VcScrollAction.ScrollToLeftmostStartDate; break;
                case ScrollEventType.SmallIncrement when aLaFin: action = VcScrollAction.ScrollToEndDate; break;
                case ScrollEventType.LargeIncrement when aLaFin: action = VcScrollAction.ScrollPageRight; break;
                case ScrollEventType.Last when aLaFin: action = VcScrollAction.ScrollToRightmostEndDate; break;
            }
            if (action != null)
            {
                VcDiagramHorizontalScrolling?.Invoke(this, new VcDiagramHorizontalScrollingEventArgs(action.Value, _debutVue, FinVue));
                PlacerVue(_debutVue);
                return;
            }
            PlacerVue(Decaler(_timeScaleStart, e.NewValue));
        }

        private void BarreVerticale(object sender, ScrollEventArgs e)
        {
            var args = new VcComponentScrollingEventArgs();
            VcComponentScrolling?.Invoke(this, args);
            if (!args.Continuer)
            {
                e.NewValue = _premiereLigne;
                return;
            }
            _premiereLigne = e.NewValue;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            MettreAJourBarres();
            VcViewComponentsSizeModified?.Invoke(this, new VcViewComponentsSizeModifiedEventArgs());
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if ((ModifierKeys & (Keys.Control | Keys.Alt)) != 0) return;
            if ((ModifierKeys & Keys.Shift) != 0)
                PlacerVue(Decaler(_debutVue, -e.Delta / 120.0 * ZoneDiagramme.Width / 4 / PixelsParMinute));
            else
                PlacerLigne(Math.Max(0, _premiereLigne - e.Delta / 40), VcVerticalAlignment.vcTop);
        }

        /// <summary>Runs a user action; an error is passed to the program's handler when there is one.</summary>
        private void Executer(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex) when (VcErrorOccuring != null)
            {
                VcErrorOccuring(this, new VcErrorOccuringEventArgs());
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            _pointAppui = _pointCourant = e.Location;
            _boutonAppui = e.Button;
            _glisse = false;
            _noeudAppui = null;
            _ligneAppui = null;
            _echelleAppui = false;
            if (e.Button != MouseButtons.Left) return;
            if (e.Y < HauteurEchelle && e.X >= LargeurTable) _echelleAppui = true;
            else if (e.X >= LargeurTable)
            {
                _ligneAppui = LigneDateA(e.X, true);
                if (_ligneAppui == null) _noeudAppui = NoeudA(e.X, e.Y);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && (_noeudAppui != null || _ligneAppui != null || _echelleAppui))
            {
                if (Math.Abs(e.X - _pointAppui.X) + Math.Abs(e.Y - _pointAppui.Y) > 4) _glisse = true;
                _pointCourant = e.Location;
                if (_glisse) Invalidate();
                return;
            }
            if (e.Button == MouseButtons.None) Executer(() => InfoBulle(e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Executer(() =>
            {
                if (_glisse)
                {
                    _glisse = false;
                    if (_noeudAppui != null) FinirGlissementNoeud(e.Location);
                    else if (_ligneAppui != null) FinirGlissementLigneDate(e.X);
                    else if (_echelleAppui) FinirGlissementEchelle(e.X);
                    Invalidate();
                }
                else if (e.Clicks <= 1)
                {
                    Clic(e);
                }
                _noeudAppui = null;
                _ligneAppui = null;
                _echelleAppui = false;
            });
        }

        private void Clic(MouseEventArgs e)
        {
            bool gauche = e.Button == MouseButtons.Left, droite = e.Button == MouseButtons.Right;
            if (!gauche && !droite) return;
            if (e.Y < HauteurEchelle)
            {
                if (droite && e.X >= LargeurTable) VcTimeScaleRightClicking?.Invoke(this, new VcTimeScaleClickingEventArgs(e.X, e.Y));
                return;
            }
            if (e.X < LargeurTable)
            {
                VcGroup groupe = GroupeA(e.Y);
                if (groupe == null) return;
                if (droite) VcGroupRightClicking?.Invoke(this, new VcGroupClickingEventArgs(groupe, e.X, e.Y));
                else MarquerGroupe(groupe);
                return;
            }
            VcDateLine ligneDate = LigneDateA(e.X, false);
            if (droite && ligneDate != null)
            {
                VcDateLineRightClicking?.Invoke(this, new VcDateLineClickingEventArgs(ligneDate, e.X, e.Y));
                return;
            }
            VcNode noeud = NoeudA(e.X, e.Y);
            if (noeud != null)
            {
                var args = new VcNodeClickingEventArgs(noeud, VcLocation.vcLocationNone, e.X, e.Y);
                if (droite)
                {
                    VcNodeRightClicking?.Invoke(this, args);
                    return;
                }
                // The click marks the node after the program is told, whatever it answers: its
                // handlers keep their own list of marked nodes by the mark the node has before.
                VcNodeLeftClicking?.Invoke(this, args);
                MarquerNoeud(noeud, (ModifierKeys & Keys.Control) != 0);
                return;
            }
            List<VcLink> liens = LiensA(e.X, e.Y);
            if (liens.Count > 0)
            {
                if (droite) VcLinksRightClicking?.Invoke(this, new VcLinksClickingEventArgs(new VcLinkCollection(liens), e.X, e.Y));
                else _lienChoisi = liens[0];
                Invalidate();
                return;
            }
            _lienChoisi = null;
            var clic = new VcDiagramClickingEventArgs(e.X, e.Y);
            if (droite)
            {
                VcDiagramRightClicking?.Invoke(this, clic);
                return;
            }
            VcDiagramLeftClicking?.Invoke(this, clic);
            if (!clic.Continuer) return;
            if ((int)InteractionMode == 1) CreerNoeud(e.X, e.Y);
            else DemarquerTout();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left) return;
            Executer(() =>
            {
                if (e.Y < HauteurEchelle)
                {
                    if (e.X >= LargeurTable) VcTimeScaleLeftDoubleClicking?.Invoke(this, new VcTimeScaleClickingEventArgs(e.X, e.Y));
                    return;
                }
                if (e.X < LargeurTable)
                {
                    VcGroup groupe = GroupeA(e.Y);
                    if (groupe == null) return;
                    var args = new VcGroupClickingEventArgs(groupe, e.X, e.Y);
                    VcGroupLeftDoubleClicking?.Invoke(this, args);
                    if (args.Continuer && groupe.SousGroupes.Count > 0)
                    {
                        groupe.Collapsed = !groupe.Collapsed;
                        Rafraichir();
                    }
                    return;
                }
                VcNode noeud = NoeudA(e.X, e.Y);
                if (noeud != null)
                {
                    VcNodeLeftDoubleClicking?.Invoke(this, new VcNodeClickingEventArgs(noeud, VcLocation.vcLocationNone, e.X, e.Y));
                    return;
                }
                List<VcLink> liens = LiensA(e.X, e.Y);
                if (liens.Count > 0)
                {
                    VcLinksLeftDoubleClicking?.Invoke(this, new VcLinksClickingEventArgs(new VcLinkCollection(liens), e.X, e.Y));
                    return;
                }
                VcDiagramLeftDoubleClicking?.Invoke(this, new VcDiagramClickingEventArgs(e.X, e.Y));
            });
        }

        private VcGroup GroupeA(int y)
        {
            int ligne = _premiereLigne + (y - HauteurEchelle) / HauteurLigne;
            List<Ligne> lignes = Lignes();
            return ligne >= 0 && ligne < lignes.Count ? lignes[ligne].Groupe : null;
        }

        private void MarquerGroupe(VcGroup groupe)
        {
            foreach (VcGroup g in _groupes.Values) g.Marked = g == groupe;
            Invalidate();
        }

        /// <summary>Marks the node alone, or (with Ctrl) turns its mark over; the program is told.</summary>
        private void MarquerNoeud(VcNode noeud, bool ajouter)
        {
            if (ajouter) noeud.Marked = !noeud.Marked;
            else
            {
                foreach (VcNode n in Noeuds()) n.Marked = n == noeud;
            }
            VcNodesMarked?.Invoke(this, new VcNodesMarkedEventArgs());
        }

        private void DemarquerTout()
        {
            List<VcNode> marques = Noeuds().Where(n => n.Marked).ToList();
            if (marques.Count == 0) return;
            foreach (VcNode n in marques) n.Marked = false;
            VcNodesMarked?.Invoke(this, new VcNodesMarkedEventArgs());
        }

        /// <summary>The values the fields of each grouping level take in the row under y (null when no row).</summary>
        private Dictionary<int, string> ChampsDeLigne(int y)
        {
            VcGroup groupe = GroupeA(y);
            if (groupe == null) return null;
            var champs = new Dictionary<int, string>();
            for (VcGroup g = groupe; g != null; g = g.SuperGroup)
                if (g.GroupingLevel < _configuration.Groupements.Count) champs[_configuration.Groupements[g.GroupingLevel].ChampNoeud] = g.ID;
            for (int n = groupe.GroupingLevel + 1; n < _configuration.Groupements.Count; n++)
                champs[_configuration.Groupements[n].ChampNoeud] = "";
            return champs;
        }

        /// <summary>Creation mode: a node of one day at the clicked date and row, if the program lets it be made.</summary>
        private void CreerNoeud(int x, int y)
        {
            if (!NodeCreationAllowed) return;
            VcDataTable table = DataTableCollection.DataTableByName(_configuration.TableNoeuds);
            DateTime debut = GetDate(x);
            int taille = Math.Max(Math.Max(_configuration.ChampDebut, _configuration.ChampFin), table.Definition.ChampCle) + 1;
            var valeurs = new object[taille];
            int numero = table.Collection.Count + 1;
            while (table.Collection.DataRecordByID(numero) != null) numero++;
            valeurs[table.Definition.ChampCle] = numero.ToString();
            valeurs[_configuration.ChampDebut] = debut;
            valeurs[_configuration.ChampFin] = debut.AddDays(1);
            var nouveau = new VcNode(this, new VcDataRecord(table, valeurs)) { LigneCreation = GroupeA(y) };
            Dictionary<int, string> champs = ChampsDeLigne(y);
            if (champs != null) foreach (KeyValuePair<int, string> c in champs) nouveau.set_DataField(c.Key, c.Value);
            var args = new VcNodeCreatingEventArgs(nouveau);
            VcNodeCreating?.Invoke(this, args);
            if (!args.Continuer) return;
            table.Collection.Add(nouveau.Record.Champs);
            VcNodeCreated?.Invoke(this, new VcNodeCreatedEventArgs(true));
        }

        /// <summary>
        /// A dragged node moves in time by the distance dragged, and to the row it is dropped on; the
        /// marked nodes move with it when it is marked. Each change is put to the program, which may refuse it.
        /// In link mode, the drag draws a link from the node to the node it ends on.
        /// </summary>
        private void FinirGlissementNoeud(Point fin)
        {
            if ((int)InteractionMode == 2)
            {
                VcNode cible = NoeudA(fin.X, fin.Y);
                if (cible != null && cible != _noeudAppui) CreerLien(_noeudAppui, cible);
                return;
            }
            if ((int)InteractionMode != 0) return;
            double minutes = (fin.X - _pointAppui.X) / PixelsParMinute;
            int pas = Math.Max(1, (int)TimeUnitsPerStep);
            TimeSpan decalage = TimeSpan.FromMinutes(Math.Round(minutes / pas) * pas);
            Dictionary<int, string> champs = GroupeA(fin.Y) != GroupeA(_pointAppui.Y) ? ChampsDeLigne(fin.Y) : null;
            List<VcNode> noeuds = _noeudAppui.Marked ? Noeuds().Where(n => n.Marked).ToList() : new List<VcNode> { _noeudAppui };
            foreach (VcNode n in noeuds)
            {
                VcNode ancien = n.Copie();
                n.set_DataField(_configuration.ChampDebut, n.Debut + decalage);
                n.set_DataField(_configuration.ChampFin, n.Fin + decalage);
                if (champs != null) foreach (KeyValuePair<int, string> c in champs) n.set_DataField(c.Key, c.Value);
                var args = new VcNodeModifyingEventArgs(n, ancien);
                VcNodeModifying?.Invoke(this, args);
                if (!args.Continuer) n.Record.Remplacer(ancien.Record.Champs);
            }
            Rafraichir();
        }

        private void CreerLien(VcNode predecesseur, VcNode successeur)
        {
            VcDataTable table = DataTableCollection.DataTableByName(_configuration.TableLiens);
            int taille = new[] { table.Definition.ChampCle, _configuration.ChampPredecesseur, _configuration.ChampSuccesseur, _configuration.ChampTypeLien }.Max() + 1;
            var valeurs = new object[taille];
            valeurs[table.Definition.ChampCle] = predecesseur.ID + "-" + successeur.ID;
            valeurs[_configuration.ChampPredecesseur] = predecesseur.ID;
            valeurs[_configuration.ChampSuccesseur] = successeur.ID;
            valeurs[_configuration.ChampTypeLien] = "FS";
            var lien = new VcLink(this, new VcDataRecord(table, valeurs));
            var args = new VcLinkCreatingEventArgs(lien);
            VcLinkCreating?.Invoke(this, args);
            if (!args.Continuer) return;
            VcDataRecord rec = table.Collection.Add(lien.Record.Champs);
            var cree = (VcLink)(rec.Objet ??= new VcLink(this, rec));
            VcLinkCreated?.Invoke(this, new VcLinkCreatedEventArgs(cree));
        }

        private void FinirGlissementLigneDate(int x)
        {
            DateTime ancienne = _ligneAppui.Date;
            _ligneAppui.Date = GetDate(x);
            var args = new VcDateLineModifyingEventArgs(_ligneAppui);
            VcDateLineModifying?.Invoke(this, args);
            if (!args.Continuer) _ligneAppui.Date = ancienne;
        }

        /// <summary>Dragging the scale widens or narrows its unit; the program may refuse the new width.</summary>
        private void FinirGlissementEchelle(int x)
        {
            VcTimeScaleSection section = TimeScaleCollection.Active?.get_Section(0);
            if (section == null) return;
            int largeur = Math.Max(1, (int)Math.Round(section.UnitWidth * (1 + (x - _pointAppui.X) / 200.0)));
            var args = new VcTimeScaleSectionRescalingEventArgs(largeur);
            VcTimeScaleSectionRescaling?.Invoke(this, args);
            if (args.Continuer) section.UnitWidth = largeur;
            PlacerVue(_debutVue);
        }

        private void DessinerGlissement(Graphics g)
        {
            if (!_glisse) return;
            if (_noeudAppui != null)
            {
                int ligne = LigneDuNoeud(_noeudAppui);
                if (ligne < 0) return;
                if ((int)InteractionMode == 2)
                {
                    g.DrawLine(Pens.Black, _pointAppui, _pointCourant);
                    return;
                }
                Rectangle r = RectangleDuNoeud(_noeudAppui, ligne);
                r.Offset(_pointCourant.X - _pointAppui.X, _pointCourant.Y - _pointAppui.Y);
                using (var pointille = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    g.DrawRectangle(pointille, r);
            }
            else if (_ligneAppui != null)
            {
                g.DrawLine(Pens.OrangeRed, _pointCourant.X, HauteurEchelle, _pointCourant.X, ClientSize.Height);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.KeyCode != Keys.Delete) return;
            Executer(Supprimer);
        }

        /// <summary>The Delete key removes the marked nodes, else the chosen link, each if the program lets it.</summary>
        private void Supprimer()
        {
            List<VcNode> marques = Noeuds().Where(n => n.Marked).ToList();
            foreach (VcNode n in marques)
            {
                // The deleting arguments are built without the node, so a handler in this stub
                // cannot tell which marked node it is being asked about, unlike XGantt, whose
                // node-deleting event arguments carry the node.
                var args = new VcNodeDeletingEventArgs();
                VcNodeDeleting?.Invoke(this, args);
                if (args.Continuer) n.Delete();
            }
            if (marques.Count > 0 || _lienChoisi == null) return;
            VcLink lien = _lienChoisi;
            _lienChoisi = null;
            // The arguments name no link, so a handler in this stub learns nothing of which link
            // would go, unlike XGantt, which hands the link to be deleted to the handler.
            var demande = new VcLinkDeletingEventArgs();
            VcLinkDeleting?.Invoke(this, demande);
            if (!demande.Continuer) return;
            lien.Delete();
            VcLinkDeleted?.Invoke(this, new VcLinkDeletedEventArgs());
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            var args = new VcDragEventArgs(drgevent.Effect);
            VcDragOver?.Invoke(this, args);
            drgevent.Effect = args.Effect;
        }

        /// <summary>Asks the program the tooltip of what is under the mouse, when that changes.</summary>
        private void InfoBulle(int x, int y)
        {
            object objet = null;
            VcObjectType type = VcObjectType.vcUndefinedObject;
            if (!IdentifyObjectAt(x, y, ref objet, ref type)) objet = null;
            if (objet is VcCalendarGrid) objet = GetDate(x).Date;
            if (Equals(objet, _objetInfoBulle)) return;
            _objetInfoBulle = objet;
            string texte = "";
            if (objet != null && VcToolTipTextSupplying != null)
            {
                object touche = type == VcObjectType.Grid ? (object)TimeScaleCollection.Active.get_Section(0).get_CalendarGrid(0) : objet;
                var args = new VcToolTipTextSupplyingEventArgs(touche, type, x, y);
                VcToolTipTextSupplying(this, args);
                if (args.Continuer) texte = args.Text;
            }
            _infoBulle.AutoPopDelay = Math.Max(100, Math.Min(32000, ToolTipDuration));
            _infoBulle.SetToolTip(this, texte);
        }

        // ---------------------------------------------------------------- dialogs and printing

        /// <summary>Shows the node's fields to edit; the change is put to the program, which may refuse it.</summary>
        public void ShowNodeEditDialog(VcNode noeud)
        {
            if (noeud == null) return;
            object[] champs = noeud.Record.Champs;
            using (var fenetre = new Form { Text = noeud.ID, Width = 420, Height = 480, StartPosition = FormStartPosition.CenterParent })
            {
                var grille = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false };
                grille.Columns.Add("Index", "#");
                grille.Columns.Add("Valeur", "");
                grille.Columns[0].ReadOnly = true;
                for (int i = 0; i < champs.Length; i++) grille.Rows.Add(i, Convert.ToString(champs[i]));
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                fenetre.Controls.Add(grille);
                fenetre.Controls.Add(ok);
                fenetre.AcceptButton = ok;
                if (fenetre.ShowDialog(FindForm()) != DialogResult.OK) return;
                VcNode ancien = noeud.Copie();
                for (int i = 0; i < champs.Length; i++)
                {
                    string texte = Convert.ToString(grille.Rows[i].Cells[1].Value);
                    if (texte == Convert.ToString(champs[i])) continue;
                    noeud.set_DataField(i, champs[i] == null ? texte : Convert.ChangeType(texte, champs[i].GetType()));
                }
                var args = new VcNodeModifyingEventArgs(noeud, ancien);
                VcNodeModifying?.Invoke(this, args);
                if (!args.Continuer) noeud.Record.Remplacer(ancien.Record.Champs);
                Rafraichir();
            }
        }

        private PrintDocument Document()
        {
            if (_document == null)
            {
                _document = new PrintDocument();
                _document.PrintPage += ImprimerPage;
            }
            _document.DocumentName = Printer.DocumentName;
            _document.DefaultPageSettings.Landscape = Printer.Orientation != VcOrientation.vcoPortraitFitToPage;
            return _document;
        }

        /// <summary>One page: the header boxes' lines, then the chart as shown from the time scale's start to its end, fitted to the page.</summary>
        private void ImprimerPage(object sender, PrintPageEventArgs e)
        {
            Rectangle marges = e.MarginBounds;
            float y = marges.Top;
            foreach (VcBorderBox boite in BorderArea.Boites)
                foreach (KeyValuePair<int, string> ligne in boite.Lignes)
                {
                    Font police = boite.get_TextFont(ligne.Key);
                    e.Graphics.DrawString(ligne.Value, police, Brushes.Black, marges.Left, y);
                    y += police.GetHeight(e.Graphics);
                }
            DateTime debutVue = _debutVue;
            _debutVue = _timeScaleStart;
            _minutesPage = CalendrierCondense?.CalcDuration(_timeScaleStart, _timeScaleEnd) ?? (_timeScaleEnd - _timeScaleStart).TotalMinutes;
            using (var image = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height)))
            {
                using (Graphics g = Graphics.FromImage(image)) Dessiner(g, new Rectangle(Point.Empty, ClientSize));
                _minutesPage = 0;
                _debutVue = debutVue;
                float echelle = Math.Min(marges.Width / (float)image.Width, (marges.Bottom - y) / image.Height);
                e.Graphics.DrawImage(image, marges.Left, y, image.Width * echelle, image.Height * echelle);
            }
            e.HasMorePages = false;
        }

        public void ShowPrintDialog()
        {
            using (var dialogue = new PrintDialog { Document = Document() })
                if (dialogue.ShowDialog(FindForm()) == DialogResult.OK) _document.Print();
        }

        public void ShowPrintPreviewDialog()
        {
            using (var dialogue = new PrintPreviewDialog { Document = Document() })
                dialogue.ShowDialog(FindForm());
        }

        public void ShowPageSetupDialog()
        {
            using (var dialogue = new PageSetupDialog { Document = Document() })
                dialogue.ShowDialog(FindForm());
        }
    }
}
