/*
 * Shows one task as a clickable tile with labels for the machine, the task and the start date, a
 * progress strip along the top and a diagonal gradient behind them. Each text setter writes both
 * its field and the matching label. Clicks on the tile, its panel, its labels or its strip all run
 * one handler, which calls the single callback stored by LorsDuClicSurItem. Resizing stretches the
 * strip and keeps the date label in the bottom-right corner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTacheNavigationListeTachesItem : System.Windows.Forms.UserControl
	{
        private string _strLibeleMachine;
        private string _strDateDebutTache;
        private string _strLibelleTache;
        private long _lngTacheId = 0;
        private Color _oCouleurFondA = Color.White;
        private Color _oCouleurFondB = Color.Red;
        public static readonly Color DEFAULT_COLOR = Color.Transparent;




        /// <summary>
        /// Null until LorsDuClicSurItem is called and reset by Dispose; while null, clicks do
        /// nothing.
        /// </summary>
        private Action _callBack = null;


		#region Constructeurs
		public ctlDetailTacheNavigationListeTachesItem() : base()
		{

			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			// Reassigning through the property setter unhooks and rehooks the click handler, so it
			// stays attached once.
			CtlDetailTacheNavigationEtatAvancement1 = _CtlDetailTacheNavigationEtatAvancement1;
			_CtlDetailTacheNavigationEtatAvancement1.Name = "CtlDetailTacheNavigationEtatAvancement1";
		}

		public void Dispose()
		{
			// Clears every tooltip and drops the callback before the base disposal runs.
			ToolTip1.RemoveAll();
			_callBack = null;
			base.Dispose();
		}

		~ctlDetailTacheNavigationListeTachesItem()
		{
		}
		#endregion
		#region "Privates Methodes"
		/// <summary>
		/// Only one callback is kept, so a second call replaces the first, and null makes clicks do
		/// nothing.
		/// </summary>
		public void LorsDuClicSurItem(Action callback)
		{
			_callBack = callback;
		}
		#endregion

        #region "Publiques Properties"
        public string LibelleMachine
        {
            get
            {
                return _strLibeleMachine;
            }
            set
            {
                _strLibeleMachine = value;
                lbl_LibelleMachine.Text = _strLibeleMachine;
            }
        }

        public string LibelleTache
        {
            get
            {
                return _strLibelleTache;
            }
            set
            {
                _strLibelleTache = value;
                lbl_TexteLigneModeAffichage.Text = value;
            }
        }

        public string DateDebutTache
        {
            get
            {
                return _strDateDebutTache;
            }
            set
            {
                _strDateDebutTache = value;
                lbl_DateDebutTache.Text = _strDateDebutTache;
            }
        }

        public long TacheId
        {
            get
            {
                return _lngTacheId;
            }
            set
            {
                _lngTacheId = value;
            }
        }

        public System.Drawing.Color CouleurFondA
        {
            get
            {
                return _oCouleurFondA;
            }
            set
            {
                _oCouleurFondA = value;
                this.Invalidate();
            }
        }

        public System.Drawing.Color CouleurFondB
        {
            get
            {
                return _oCouleurFondB;
            }
            set
            {
                _oCouleurFondB = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Each child shows its own tooltip while hovered, so the same text goes on the panel and
        /// on every label.
        /// </summary>
        public void FixerInformationsToolTip(string p_texte)
        {
            ToolTip1.SetToolTip(Panel1, p_texte);
            ToolTip1.SetToolTip(lbl_LibelleMachine, p_texte);
            ToolTip1.SetToolTip(lbl_TexteLigneModeAffichage, p_texte);
            ToolTip1.SetToolTip(lbl_DateDebutTache, p_texte);
        }

        public void FixerEtat(EtatTache p_etatTache, short p_etatAvancement)
        {
            if (p_etatTache == EtatTache.Terminee)
            {
                // A finished task ends its gradient in white; the field is written directly, so no
                // invalidation is requested here.
                this._oCouleurFondB = Color.White;
            }
            CtlDetailTacheNavigationEtatAvancement1.FixerEtat(p_etatTache, p_etatAvancement);
        }

        #endregion

        #region "Events"
        private void ctlDetailTacheNavigationListeTachesItem_Click(object sender, EventArgs e)
		{
			if (_callBack != null)
			{
				_callBack();
			}
		}

		private void ctlDetailTacheNavigationListeTachesItem_Resize(object sender, EventArgs e)
		{
			// With the designer size 204×68 and a 68×15 date label: left = 204 − 68 − 4 = 132 and
			// top = 68 − 15 − 4 = 49. Both text labels become 128 wide. The date label auto-sizes,
			// so its width follows its text.
			CtlDetailTacheNavigationEtatAvancement1.Width = this.Width;
			var left = this.Width - lbl_DateDebutTache.Width - 4;
			lbl_DateDebutTache.Left = left;
			lbl_DateDebutTache.Top = this.Height - lbl_DateDebutTache.Height - 4;
			lbl_LibelleMachine.Width = left - 4;
			lbl_TexteLigneModeAffichage.Width = left - 4;
		}

        private void Panel_Paint(object sender, PaintEventArgs e)
        {

            Rectangle rec = new Rectangle(0, 0, Panel1.Width, Panel1.Height);
            // ForwardDiagonal runs from CouleurFondA at the upper-left to CouleurFondB at the
            // lower-right, which is white to red with the defaults.
            Brush br = new LinearGradientBrush(rec, CouleurFondA, CouleurFondB, LinearGradientMode.ForwardDiagonal);
            e.Graphics.FillRectangle(br, rec);
            br.Dispose();
        }
        #endregion


    }
}
