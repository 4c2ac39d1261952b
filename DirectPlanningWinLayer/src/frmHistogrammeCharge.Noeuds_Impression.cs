/*
 * Builds per-resource task tables for the load histogram and prints its charts. init_nodes reads
 * the current resource rows into parallel tables of codes and counts. It then files each current
 * task under its resource, using one table for scheduled tasks and another for tasks still to
 * plan, whose labels carry a " [*]" suffix. PrintDocument_PrintPage is a page callback that keeps
 * the index of the next chart between calls, so one print run can span several pages. On the last
 * page it resets that index, so the next document starts from the first chart.
 */
namespace DirectPlanning.WinLayer {
    public partial class frmHistogrammeCharge : global::System.Windows.Forms.Form {

        /// <summary>
        /// Returns 0 when every current task matched a resource, or when there are no resources at
        /// all, in which case no table is allocated. Returns -1 at the first task whose resource
        /// code is unknown, leaving the tables partly filled.
        /// </summary>
        private int init_nodes() {
            bool Existe;
            int Tot, i;
            string v_codress;
            dsRessource0.RESSOURCERow[] Rows;
            System.DateTime Max = System.DateTime.MinValue;
            Rows = (dsRessource0.RESSOURCERow[])_oPlanning.dsRessource.RESSOURCE.Select("", "", global::System.Data.DataViewRowState.CurrentRows);
            if (Rows.Length > 0) {
                v_NbRessource = Rows.Length;
                // The six tables are indexed alike: slot k of each one refers to the k-th resource
                // row, in the order Select returned them.
                this.v_tabNode = new TYPE_NODE[v_NbRessource][];
                this.v_tabNbNode = new int[v_NbRessource];
                this.v_tabRessource = new string[v_NbRessource];
                this.v_tabNodeAplanif = new TYPE_NODE[v_NbRessource][];
                this.v_tabNbNodeAplanif = new int[v_NbRessource];
                this.v_tabRessourceAplanif = new string[v_NbRessource];
                Tot = 0;
                foreach (dsRessource0.RESSOURCERow Row in Rows) {
                    this.v_tabRessource[Tot] = Row.COD_RESSOURCE;
                    this.v_tabNbNode[Tot] = 0;
                    // The to-plan label is the code plus " [*]". To-plan tasks are later matched
                    // against this label, not against the bare code.
                    this.v_tabRessourceAplanif[Tot] = Row.COD_RESSOURCE + " [*]";
                    this.v_tabNbNodeAplanif[Tot] = 0;
                    Tot += 1;
                }
                Tot = 0;
                foreach (dsTache1.TACHERow Row in _oPlanning.dsTache.TACHE.Select("", "", global::System.Data.DataViewRowState.CurrentRows)) {
                    if (!(Row.RowState == System.Data.DataRowState.Deleted)) {
                        v_codress = Row.COD_RESSOURCE;
                        // The flag only chooses the destination table; the two branches otherwise
                        // fill a node the same way.
                        if (!Row.FLAG_TACHE_A_PLANIFIER) {
                            Existe = true;
                            for (i = 0; i <= v_NbRessource - 1; i++) {
                                // Matching uses the current culture and ignores case, kana type
                                // and width, so a task coded "abc" is filed under resource "ABC";
                                // a null code compares as an empty string.
                                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(v_codress ?? "", this.v_tabRessource[i] ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
                                    Existe = false;
                                    break;
                                }
                            }
                            // Existe stays true only when the loop ends without a match, which
                            // also leaves i equal to v_NbRessource.
                            if (Existe) {
                                return -1;
                            }
                            // Array.Resize creates the inner array while it is still null, then
                            // grows it to count + 2. The first task for a resource gives length 2
                            // and writes index 0; the second gives length 3 and writes index 1.
                            global::System.Array.Resize(ref this.v_tabNode[i], this.v_tabNbNode[i] + 1 + 1);
                            this.v_tabNode[i][this.v_tabNbNode[i]] = new TYPE_NODE();
                            this.v_tabNode[i][this.v_tabNbNode[i]].DateDebut = Row.DATE_DEBUT_TACHE;
                            this.v_tabNode[i][this.v_tabNbNode[i]].DateFin = Row.DATE_FIN_TACHE;
                            this.v_tabNode[i][this.v_tabNbNode[i]].Duree = (int)Row.DUREE_TACHE_PLANIFIEE;
                            this.v_tabNode[i][this.v_tabNbNode[i]].Ressource = i;
                            if (this.v_tabNode[i][this.v_tabNbNode[i]].DateFin > Max) {
                                Max = this.v_tabNode[i][this.v_tabNbNode[i]].DateFin;
                            }
                            // The count is raised only after the node is filled, so it doubles as
                            // the next write index.
                            this.v_tabNbNode[i] += 1;
                        } else {
                            Existe = true;
                            for (i = 0; i <= v_NbRessource - 1; i++) {
                                if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(v_codress + " [*]", this.v_tabRessourceAplanif[i] ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) {
                                    Existe = false;
                                    break;
                                }
                            }
                            if (Existe) {
                                return -1;
                            }
                            global::System.Array.Resize(ref this.v_tabNodeAplanif[i], this.v_tabNbNodeAplanif[i] + 1 + 1);
                            this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]] = new TYPE_NODE();
                            this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].DateDebut = Row.DATE_DEBUT_TACHE;
                            this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].DateFin = Row.DATE_FIN_TACHE;
                            this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].Duree = (int)Row.DUREE_TACHE_PLANIFIEE;
                            this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].Ressource = i;
                            if (this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].DateFin > Max) {
                                Max = this.v_tabNodeAplanif[i][this.v_tabNbNodeAplanif[i]].DateFin;
                            }
                            this.v_tabNbNodeAplanif[i] += 1;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Réalise l'aperçu avant impression.
        /// </summary>
        /// <param name="sender">Le sender.</param>
        /// <param name="e">Les PrintPageEventArgs.</param>
        private void PrintDocument_PrintPage(object sender, global::System.Drawing.Printing.PrintPageEventArgs e) {
            // Scale and margins are reset on every page before any size is read from
            // _Win_Print.MarginBounds.
            _Win_Print.Reinitialiser_Echelle_et_Marges(e);

            int yDepart = e.PageSettings.Margins.Top;

            if (_printChart == null) { // graphe de charges de l'onglet principal
                // la page mesure la moitié de la hauteur du papier (et donc des graphiques) :
                // on dessine donc deux graphiques par page d'impression.
                for (int i = 0; i <= 1; i++) {
                    // imprimer, si ça ne déborde pas, le graphique suivant
                    if (_printNumGraphEnCours < flp_Graphique.Controls.Count) {
                        ((System.Windows.Forms.DataVisualization.Charting.Chart)flp_Graphique.Controls[_printNumGraphEnCours]).Printing.PrintPaint(e.Graphics, new System.Drawing.Rectangle(0, yDepart, _Win_Print.MarginBounds.Width, _Win_Print.MarginBounds.Height / 2));
                        // Préparer : graphique suivant et position de dessin pour le graphique suivant
                        _printNumGraphEnCours += 1;
                        // Each chart takes half the margin height, so the second chart starts
                        // right below the first. With five charts, the pages hold charts 0–1, 2–3
                        // and then 4.
                        yDepart += _Win_Print.MarginBounds.Height / 2;
                    }
                }

                // S'il reste des graphiques : ajouter une page pour eux
                if (_printNumGraphEnCours < flp_Graphique.Controls.Count) {
                    // The print engine calls this handler again while HasMorePages is true, and
                    // drawing resumes at _printNumGraphEnCours.
                    e.HasMorePages = true;
                } else { // sinon, tout a été imprimé : relancer pour un autre document
                    _printNumGraphEnCours = 0;
                    _printYcourant = 0;
                }
            } else { // graphe d'affectation lancé depuis les liens de ressources : 1 graphe par page
                // Only the top half of the printable area is used, and HasMorePages is never set
                // on this path, so it prints a single page.
                _printChart.Printing.PrintPaint(e.Graphics, new System.Drawing.Rectangle(0, yDepart, _Win_Print.MarginBounds.Width, _Win_Print.MarginBounds.Height / 2));
                //Préparer pour un autre document
                _printNumGraphEnCours = 0;
                _printYcourant = 0;
            }
        }
    }
}
