using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Méthodes d'impression communes aux écrans : aperçu, impression directe, mise en page,
    /// échelle ajustée à la page, titre et bas de page, suivi des pages et des paragraphes.
    /// Le formulaire garde la main sur le dessin dans son PrintPage ; cet objet le place.
    /// </summary>
    public class claWinPrint
    {
        private readonly claBag _oBag;
        private readonly PrintDocument _oDocument;
        private int _intNumPage;
        private Rectangle _rctMarges;

        public claWinPrint(claBag p_oBag, PrintDocument p_oDocument)
        {
            _oBag = p_oBag;
            _oDocument = p_oDocument;
            _oDocument.BeginPrint += Document_BeginPrint;
        }

        /// <summary>Mise en page du document (orientation, papier, marges).</summary>
        public PageSettings PageSettings => _oDocument.DefaultPageSettings;

        /// <summary>Vrai : Ajuster_Echelle_Impression réduit le dessin pour qu'il tienne dans les marges.</summary>
        public bool AdjustmentVisible { get; set; }

        /// <summary>Échelle appliquée au dessin de la page en cours (1 = taille réelle).</summary>
        public float PrintScale { get; private set; } = 1f;

        /// <summary>Zone imprimable de la page en cours, relevée par Reinitialiser_Echelle_et_Marges.</summary>
        public Rectangle MarginBounds => _rctMarges;

        /// <summary>Numéro du paragraphe en cours d'impression (0 = le premier).</summary>
        public int Paragraph { get; private set; }

        /// <summary>Position verticale où le paragraphe suivant commence.</summary>
        public int Y { get; set; }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            _intNumPage = 0;
            Paragraph = 0;
            Y = 0;
            PrintScale = 1f;
        }

        public void NewPage()
        {
            _intNumPage += 1;
        }

        public void NextParagraph()
        {
            Paragraph += 1;
        }

        /// <summary>Remet l'échelle à 1 et relève les marges de la page.</summary>
        public void Reinitialiser_Echelle_et_Marges(PrintPageEventArgs e)
        {
            e.Graphics.ResetTransform();
            PrintScale = 1f;
            _rctMarges = e.MarginBounds;
        }

        /// <summary>
        /// Échelle qui fait tenir p_intLargeur x p_intHauteur dans les marges (jamais agrandi), appliquée
        /// au dessin autour du coin haut gauche des marges, qui reste en place.
        /// </summary>
        public void Ajuster_Echelle_Impression(PrintPageEventArgs e, int p_intLargeur, int p_intHauteur)
        {
            _rctMarges = e.MarginBounds;
            PrintScale = 1f;
            if (AdjustmentVisible)
            {
                if (p_intLargeur > _rctMarges.Width)
                    PrintScale = (float)_rctMarges.Width / p_intLargeur;
                if (p_intHauteur > _rctMarges.Height)
                    PrintScale = Math.Min(PrintScale, (float)_rctMarges.Height / p_intHauteur);
            }
            e.Graphics.ResetTransform();
            e.Graphics.TranslateTransform(_rctMarges.X * (1 - PrintScale), _rctMarges.Y * (1 - PrintScale));
            e.Graphics.ScaleTransform(PrintScale, PrintScale);
        }

        /// <summary>Titre centré dans la marge du haut, à taille réelle.</summary>
        public void Imprimer_Titre(PrintPageEventArgs e, string p_strTitre)
        {
            GraphicsState w_Etat = e.Graphics.Save();
            e.Graphics.ResetTransform();
            using (Font w_Font = new Font(SystemFonts.DefaultFont.FontFamily, 14, FontStyle.Bold))
            {
                SizeF w_Taille = e.Graphics.MeasureString(p_strTitre, w_Font, e.MarginBounds.Width);
                RectangleF w_Zone = new RectangleF(e.MarginBounds.X, e.MarginBounds.Y - w_Taille.Height - 4, e.MarginBounds.Width, w_Taille.Height);
                using (StringFormat w_Format = new StringFormat { Alignment = StringAlignment.Center })
                    e.Graphics.DrawString(p_strTitre, w_Font, Brushes.Black, w_Zone, w_Format);
            }
            e.Graphics.Restore(w_Etat);
        }

        /// <summary>
        /// Bas de page à taille réelle, sous la marge du bas : date et utilisateur à gauche, numéro de page
        /// à droite ; p_blnTrait trace un trait au-dessus.
        /// </summary>
        public void Imprimer_bas_page(PrintPageEventArgs e, bool p_blnTrait)
        {
            GraphicsState w_Etat = e.Graphics.Save();
            e.Graphics.ResetTransform();
            Rectangle w_Marges = e.MarginBounds;
            using (Font w_Font = new Font(SystemFonts.DefaultFont.FontFamily, 8))
            {
                float w_Y = w_Marges.Bottom + 4;
                if (p_blnTrait)
                    e.Graphics.DrawLine(Pens.Black, w_Marges.Left, w_Y, w_Marges.Right, w_Y);
                RectangleF w_Zone = new RectangleF(w_Marges.X, w_Y + 2, w_Marges.Width, w_Font.GetHeight(e.Graphics) + 2);
                string w_strGauche = DateTime.Now.ToString("g");
                if (_oBag != null && !string.IsNullOrEmpty(_oBag.LoginUser))
                    w_strGauche += " - " + _oBag.LoginUser;
                e.Graphics.DrawString(w_strGauche, w_Font, Brushes.Black, w_Zone);
                using (StringFormat w_Format = new StringFormat { Alignment = StringAlignment.Far })
                    e.Graphics.DrawString(_intNumPage.ToString(), w_Font, Brushes.Black, w_Zone, w_Format);
            }
            e.Graphics.Restore(w_Etat);
        }

        /// <summary>Boîte de mise en page ; vrai si l'utilisateur l'a validée.</summary>
        public bool Configurer_Impression()
        {
            using (PageSetupDialog w_Dialogue = new PageSetupDialog { Document = _oDocument })
                return w_Dialogue.ShowDialog() == DialogResult.OK;
        }

        public void Ouvrir_Apercu()
        {
            using (PrintPreviewDialog w_Apercu = new PrintPreviewDialog { Document = _oDocument })
            {
                ((Form)w_Apercu).WindowState = FormWindowState.Maximized;
                w_Apercu.ShowDialog();
            }
        }

        /// <summary>Imprime sur l'imprimante du document, sans boîte de dialogue.</summary>
        public void Impression_Directe()
        {
            _oDocument.Print();
        }
    }
}
