using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>Partie dessinée à droite d'un VSSplitButton.</summary>
    public enum eSplitButtonType
    {
        /// <summary>Une flèche de liste déroulante à droite du texte.</summary>
        Dropdown = 0,
    }

    /// <summary>
    /// Bouton qui reste enfoncé (Pressed) ; avec Radio, l'enfoncer relâche les autres boutons Radio
    /// du même parent. Une flèche de liste (Dropdown) est dessinée dans sa partie droite.
    /// </summary>
    public class VSSplitButton : Button
    {
        private const int LARGEUR_FLECHE = 14;
        private bool _blnPressed;
        private eSplitButtonType _SplitButtonType = eSplitButtonType.Dropdown;

        /// <summary>Le bouton fait partie d'un groupe dont un seul est enfoncé à la fois.</summary>
        public bool Radio { get; set; }

        public eSplitButtonType SplitButtonType
        {
            get { return _SplitButtonType; }
            set
            {
                _SplitButtonType = value;
                Padding = value == eSplitButtonType.Dropdown ? new Padding(0, 0, LARGEUR_FLECHE, 0) : Padding.Empty;
                Invalidate();
            }
        }

        /// <summary>Bouton enfoncé ; en Radio, enfoncer celui-ci relâche les autres du groupe.</summary>
        public bool Pressed
        {
            get { return _blnPressed; }
            set
            {
                if (_blnPressed == value)
                    return;
                _blnPressed = value;
                if (value && Radio && Parent != null)
                {
                    foreach (Control w_Frere in Parent.Controls)
                    {
                        if (w_Frere is VSSplitButton w_Bouton && w_Bouton != this && w_Bouton.Radio)
                            w_Bouton.Pressed = false;
                    }
                }
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            Rectangle w_Cadre = ClientRectangle;
            if (_blnPressed)
            {
                using (var w_Fond = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
                    pevent.Graphics.FillRectangle(w_Fond, w_Cadre);
                ControlPaint.DrawBorder3D(pevent.Graphics, w_Cadre, Border3DStyle.Sunken);
            }
            if (_SplitButtonType == eSplitButtonType.Dropdown)
            {
                int w_X = w_Cadre.Right - LARGEUR_FLECHE / 2 - 4;
                int w_Y = w_Cadre.Top + w_Cadre.Height / 2 - 1;
                Point[] w_Fleche = { new Point(w_X - 3, w_Y), new Point(w_X + 4, w_Y), new Point(w_X, w_Y + 4) };
                using (var w_Encre = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                    pevent.Graphics.FillPolygon(w_Encre, w_Fleche);
            }
        }
    }
}
