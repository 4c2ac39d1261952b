/*
 * Wraps a VSProgressBar so the user can set a 0–100 percentage with the mouse. MouseDown records
 * where the press started and raises Etat_Avancement_Start_Changing. Each left-button MouseMove
 * maps the pointer X to a percentage, pushes it through Etat_Avancement and raises
 * Etat_Avancement_Change. MouseUp keeps the dragged value, or snaps a near-stationary click to 0,
 * 25, 50, 75 or 100, then raises Change followed by End_Changing. The three handlers share the
 * press flag, the start position and the moved flag, so they rely on Down, Move, Up arriving in
 * that order.
 */
using System;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class ctlBarreProgression : UserControl
    {
        public ctlBarreProgression()
        {
            InitializeComponent();
            // Percentages a plain click snaps to, used in MouseUp along with 0 and 100.
            w_tabGrilleSub = new short[] { 25, 50, 75 };
            // Click thresholds for the snap: below 18 gives 0, 18–37 gives 25, 38–62 gives 50,
            // 63–79 gives 75, and 80 or more gives 100.
            w_tabGrilleClick = new short[] { 18, 38, 63, 80 };

            // These run after InitializeComponent, so they replace the colours and alignment set
            // there.
            prgProgression.InnerTextVAlignment = System.Drawing.StringAlignment.Center;
            prgProgression.InnerTextHAlignment = System.Drawing.StringAlignment.Center;
            prgProgression.Progress_BackColor = System.Drawing.Color.White;
            prgProgression.Progress_ForeColor = System.Drawing.Color.LightSkyBlue;

        }
        ~ctlBarreProgression()
        {
        }
        /// <summary>
        /// Disposes the inner bar first, then the base control.
        /// </summary>
        public void Dispose()
        {
            prgProgression.Dispose();
            base.Dispose();
        }

        public delegate void Etat_Avancement_ChangeEventHandler(object sender, EventArgs e);

        public delegate void Etat_Avancement_Start_ChangingEventHandler(object sender, EventArgs e);
        public delegate void Etat_Avancement_End_ChangingEventHandler(object sender, EventArgs e);

        public event Etat_Avancement_ChangeEventHandler Etat_Avancement_Change;

        public event Etat_Avancement_Start_ChangingEventHandler Etat_Avancement_Start_Changing;
        public event Etat_Avancement_End_ChangingEventHandler Etat_Avancement_End_Changing;

        /// <summary>
        /// The setter only stores the value, updates the bar and repaints; it raises no event, so
        /// code that sets it directly is not reported through Etat_Avancement_Change.
        /// </summary>
        public int Etat_Avancement
        {
            get
            {
                return _intEtat_Avancement;
            }
            set
            {
                _intEtat_Avancement = value;
                prgProgression.Value = _intEtat_Avancement;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Minimum and Maximum live only on the inner bar, and the mouse handlers still compute
        /// values in 0–100 whatever they are set to.
        /// </summary>
        public int Valeur_Minimum
        {
            get
            {
                return prgProgression.Minimum;
            }
            set
            {
                prgProgression.Minimum = value;
            }
        }

        public int Valeur_Maximum
        {
            get
            {
                return prgProgression.Maximum;
            }
            set
            {
                prgProgression.Maximum = value;
            }
        }

        public System.Drawing.StringAlignment InnerTextHAlignment
        {
            get
            {
                return prgProgression.InnerTextHAlignment;
            }
            set
            {
                prgProgression.InnerTextHAlignment = value;
                this.Invalidate();
            }
        }

        public System.Drawing.StringAlignment InnerTextVAlignment
        {
            get
            {
                return prgProgression.InnerTextVAlignment;
            }
            set
            {
                prgProgression.InnerTextVAlignment = value;
                this.Invalidate();
            }
        }

        public string InnerText
        {
            get
            {
                return prgProgression.InnerText;
            }
            set
            {
                prgProgression.InnerText = value;
            }
        }

        public System.Drawing.Color Progress_BackColor
        {
            get
            {
                return prgProgression.Progress_BackColor;
            }
            set
            {
                prgProgression.Progress_BackColor = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color Progress_ForeColor
        {
            get
            {
                return prgProgression.Progress_ForeColor;
            }
            set
            {
                prgProgression.Progress_ForeColor = value;
                this.Invalidate();
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool Afficher_Valeur
        {
            get
            {
                return prgProgression.Afficher_Valeur;
            }
            set
            {
                prgProgression.Afficher_Valeur = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// While true, all three mouse handlers ignore input.
        /// </summary>
        bool _blnActionEncours = false;
        /// <summary>
        /// Set on MouseDown; Move and Up do nothing unless it is set.
        /// </summary>
        bool _blnPrgDown = false;
        /// <summary>
        /// Becomes true once the pointer drifts more than 5 px from the press point and is cleared
        /// on MouseUp; it decides between drag and snap.
        /// </summary>
        bool _blnPrgMouve;
        /// <summary>
        /// X of the press in the bar's own pixel coordinates, compared against later X values.
        /// </summary>
        int _intPositionInitiale;
        int _intEtat_Avancement;

        short[] w_tabGrilleClick;
        short[] w_tabGrilleSub;

        private void prgProgression_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point xy = e.Location;
            if (_blnActionEncours)
                return;
            _intPositionInitiale = e.Location.X;
            _blnPrgDown = true;

            Etat_Avancement_Start_Changing?.Invoke(this, EventArgs.Empty);
        }

        private void prgProgressione_MouseMove(object sender, MouseEventArgs e)
        {
            if ((_blnActionEncours | !_blnPrgDown))
                return;
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point xy = e.Location;
                // Pointer X as a share of bar width, capped at 100. For example, X = 149 on a 298
                // px bar gives 50, and X = 400 gives 100.
                int X = (int)Math.Round(Math.Min((double)xy.X / prgProgression.Width * 100.0d, 100.0d));
                // Dragging left past the bar gives a negative X, which this clamps to 0.
                X = Math.Max(0, X);
                // Once set, the flag stays true for the rest of the gesture, even if the pointer
                // comes back near the start.
                if (Math.Abs(_intPositionInitiale - xy.X) > 5)
                    _blnPrgMouve = true;
                Etat_Avancement = X;
                // Raised on every move event while the button is held, even when the percentage
                // has not changed.
                Etat_Avancement_Change?.Invoke(this, EventArgs.Empty);
            }
        }

        private void prgProgression_MouseUp(object sender, MouseEventArgs e)
        {
            System.Drawing.Point xy = e.Location;
            if ((_blnActionEncours | !_blnPrgDown))
                return;
            // Same mapping as MouseMove, so a drag ends on the value under the pointer.
            int X = (int)Math.Round(Math.Min((double)xy.X / prgProgression.Width * 100.0d, 100.0d));
            X = Math.Max(0, X);
            // Only a press that never moved beyond 5 px is treated as a click and snapped.
            if (!_blnPrgMouve)
            {
                // For example, a click at 40 % falls in [38, 63) and becomes 50, and a click at 85
                // % becomes 100.
                if (X < w_tabGrilleClick[0])
                    X = 0;
                else if (X >= w_tabGrilleClick[0] && X < w_tabGrilleClick[1])
                    X = w_tabGrilleSub[0];
                else if (X >= w_tabGrilleClick[1] && X < w_tabGrilleClick[2])
                    X = w_tabGrilleSub[1];
                else if (X >= w_tabGrilleClick[2] && X < w_tabGrilleClick[3])
                    X = w_tabGrilleSub[2];
                else
                    X = 100;
            }
            // Cleared so the next press starts out as a click.
            _blnPrgMouve = false;
            Etat_Avancement = X;
            // Change is raised before End_Changing, so listeners see the final value before the
            // end notice.
            Etat_Avancement_Change?.Invoke(this, EventArgs.Empty);
            Etat_Avancement_End_Changing?.Invoke(this, EventArgs.Empty);
        }

        private void prgProgression_Click(object sender, EventArgs e)
        {
        }
    }
}
