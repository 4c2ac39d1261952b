/*
 * Handles the load histogram form's UI events. Two side panels act as exclusive tabs that resize
 * the left strip. The preview and print buttons, and a chart's own print event, reset the shared
 * print fields before calling _Win_Print, so each job starts at graph zero and position zero. The
 * remaining handlers refresh the diagram, close the form, export, and keep each chart as wide as
 * its container. It also declares a node struct and scale and mode enums.
 */
namespace DirectPlanning.WinLayer
{
    using System;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class frmHistogrammeCharge : Form
    {
        private void lbl_voletConstruction_Click(object sender, EventArgs e)
        {
            if (pan_construction.Visible)
            {
                // Fermer Onglet construction
                pan_construction.Visible = false;
                lbl_voletConstruction.ImageIndex = 0;

                if (pan_selection.Visible == false)
                {
                    // When neither panel is open, the strip shrinks to the tab label plus a 2
                    // pixel margin.
                    pan_gauche.Width = lbl_voletConstruction.Width + 2;
                }
            }
            else
            {
                // Ouvrir Onglet construction
                pan_construction.Visible = true;
                lbl_voletConstruction.ImageIndex = 1;

                // The open width is label, panel and a 5 pixel margin, e.g. label 20 and panel 200
                // give 225.
                pan_gauche.Width = lbl_voletConstruction.Width + pan_construction.Width + 5;
            }

            // Either branch hides the selection panel, so at most one panel is ever visible; the
            // width was already set above.
            pan_selection.Visible = false;
            lbl_voletSelection.ImageIndex = 0;
        }


        private void lbl_selection_Click(object sender, EventArgs e)
        {
            if (pan_selection.Visible)
            {
                // Fermer Onglet sélection
                pan_selection.Visible = false;
                lbl_voletSelection.ImageIndex = 0;

                if (pan_construction.Visible == false)
                {
                    // Mirrors the construction handler: the strip collapses only when the
                    // construction panel is also hidden.
                    pan_gauche.Width = lbl_voletSelection.Width + 2;
                }
            }
            else
            {
                // Ouvrir Onglet sélection
                pan_selection.Visible = true;
                lbl_voletSelection.ImageIndex = 1;

                pan_gauche.Width = lbl_voletSelection.Width + pan_selection.Width + 5;
            }

            // Opening or closing selection always hides construction, keeping the two panels
            // exclusive.
            pan_construction.Visible = false;
            lbl_voletConstruction.ImageIndex = 0;
        }


        private void btn_Apercu_Click(object sender, EventArgs e)
        {
            _printNumGraphEnCours = 0;
            _printYcourant = 0;
            // A null chart here, versus the sending chart in Diagramme_evt_Print, is the only
            // difference between these print paths.
            _printChart = null;
            _Win_Print.PageSettings.Landscape = true;
            _Win_Print.Ouvrir_Apercu();
        }


        private void btn_imprimer_Click(object sender, EventArgs e)
        {
            _printNumGraphEnCours = 0;
            _printYcourant = 0;
            _printChart = null;

            _Win_Print.PageSettings.Landscape = true;
            _Win_Print.Impression_Directe();
        }


        private void btn_exportExcel_Click(object sender, EventArgs e)
        {
        }


        private void btn_actualiser_Click(object sender, EventArgs e)
        {
            Diagramme_Actualiser();
        }


        private void btn_fermer_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void Diagramme_evt_Print(object sender, EventArgs e)
        {
            _printNumGraphEnCours = 0;
            _printYcourant = 0;
            // The cast throws InvalidCastException if the sender is not a CtlChart.
            _printChart = (CtlChart)sender;
            _Win_Print.PageSettings.Landscape = true;
            _Win_Print.Impression_Directe();
        }


        private void flp_Graphique_Resize(object sender, EventArgs e)
        {
            foreach (Control result in flp_Graphique.Controls)
            {
                // Each chart takes the full panel width, so the flow panel stacks them one per
                // row.
                result.Width = flp_Graphique.Width;
            }
        }


        private void btn_ts_Actions_Export_Click(object sender, EventArgs e)
        {
            Action_Exporter_Excel(eTypeExportFichier.Excel);
        }


        private struct TYPE_NODE
        {
            public int Indice;
            public dsTache1.TACHERow RowTache;
            public int Ressource;
            public int Duree;
            public DateTime DateDebut;
            public DateTime DateFin;
        }


        private enum eHistogramme_echelle
        {
            /// <summary>
            /// Values start at 1, so the default value 0 matches no scale.
            /// </summary>
            Jour = 1,
            Semaine = 2,
            Mois = 3
        }

        private enum eHistogramme_mode
        {
            Tout,
            Groupe,
            Ressource,
        }
    }
}
