/*
 * Draws a thin progress strip for a task. FixerEtat stores a state and a percentage and shows or
 * hides the inner panel. The panel's Paint handler then builds a bitmap from that state and paints
 * it through a texture brush: yellow with a blue share for a started task, gray for a finished
 * one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheNavigationEtatAvancement : System.Windows.Forms.UserControl
    {
        private EtatTache _eEtatTache;
        private short _etatAvancement;
        #region Constructeurs
        public ctlDetailTacheNavigationEtatAvancement() : base()
		{

			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			// Going through the Panel1 setter removes and re-adds the Paint handler that
			// InitializeComponent attached, so the handler stays subscribed once.
			Panel1 = _Panel1;
			_Panel1.Name = "Panel1";
		}

        #endregion
        #region Méthodes Privées
        /// <summary>
        /// A not-started task hides the strip; any other state shows it, and the drawing follows on
        /// the panel's next paint.
        /// </summary>
        public void FixerEtat(EtatTache p_etatTache, short p_EtatAvancement = 0)
        {
            _etatAvancement = p_EtatAvancement;
            _eEtatTache = p_etatTache;
            if (_eEtatTache == EtatTache.NonCommencee)
            {
                Panel1.Visible = false;
            }
            else
            {
                Panel1.Visible = true;
            }
        }

        private Image f_GetTexureBrush()
        {

            Bitmap bmp = new Bitmap(Panel1.Width, Panel1.Height);
            Graphics g = Graphics.FromImage(bmp);

            // States other than started or finished leave the new bitmap untouched, so the strip
            // paints as transparent pixels.
            if (_eEtatTache == EtatTache.Commencee)
            {
                g.FillRectangle(Brushes.Yellow, new Rectangle(0, 0, Panel1.Width, Panel1.Height));
                if (_etatAvancement > 0)
                {
                    var sbr = new SolidBrush(Color.FromArgb(111, 189, 255));
                    // The blue part spans the percentage of the width: 40 on a 148-pixel panel
                    // gives 0.40 × 148 = 59.2, rounded to 59 pixels.
                    g.FillRectangle(sbr, new Rectangle(0, 0, (int)System.Math.Round((_etatAvancement / 100d) * Panel1.Width), Panel1.Height));
                    sbr.Dispose();
                }
            }
            else if (_eEtatTache == EtatTache.Terminee)
            {
                g.FillRectangle(Brushes.Gray, new Rectangle(0, 0, Panel1.Width, Panel1.Height));

            }
            g.Dispose();
            return bmp;
        }
        private void Panel1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = Panel1.CreateGraphics();
            Image img = f_GetTexureBrush();
            TextureBrush tb = new TextureBrush(img);
            g.FillRectangle(tb, new Rectangle(0, 0, Panel1.Width, Panel1.Height));
            tb.Dispose();
            img.Dispose();
            g.Dispose();
        }
        #endregion
    }
}
