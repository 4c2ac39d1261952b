/*
 * Draws one task as a "ticket": a bordered panel filled with a background color, one colored text
 * line per line of the display mode, up to two rounded alert bands (manual first, then automatic)
 * and a vertical strip for markers 6 to 10. The full constructor loads the display mode and sets
 * up the strip. Assigning Tache or Font, or calling Actualise_Affichage, recomputes colors, alert
 * flags and heights into fields. The panel's Paint handler then draws from those fields. When the
 * computed height changes, Actualise_Hauteur lets the parent lay itself out again. Resizing
 * repositions the panel and the strip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DirectPlanning.AppLayer;
using CalreVo.Tools;

namespace DirectPlanning.WinLayer
{
	public partial class ctlDetailTicket : UserControl
	{
		#region "Constructor"
		public delegate void Actualise_HauteurEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised by f_Actualise_Affichage only after it has changed Height, that is when the
		/// computed height differs from the height at entry.
		/// </summary>
		public event Actualise_HauteurEventHandler Actualise_Hauteur;

		public delegate void ClickMarqueurEventHandler(object sender, EventClickMarqueurTache e);

		/// <summary>
		/// Relays clicks from the marker strip. Strip slots 1 to 5 are renumbered to markers 6 to
		/// 10.
		/// </summary>
		public event ClickMarqueurEventHandler ClickMarqueur;

		#endregion

		#region "Constantes"

		/// <summary>
		/// Pixel height of one text line. It is used for the control height, the paint positions
		/// and the marker strip height.
		/// </summary>
		private int CONST_HAUTEUR_LIGNE = 20;
		private int CONST_ECART_HAUT_PANEL = 5;
		/// <summary>
		/// Height of one alert band. Half of it, rounded, is the corner radius of the band.
		/// </summary>
		private int CONST_HAUTEUR_ALERTE = 21;

		#endregion

		#region "Variable de travail"
		private claAppGestionModeAffichage _oclaModeAffichage;
		private claBag _oBag;

		private ClaAppPlanning _oPlanning;

		private claAppGestionTache _oTache;

		private Font _oFont;

		private bool _blnErreurChargement;

		private Color _clrCouleurAlerte;

		private bool _blnAfficheAlerte;

		private bool _blnAfficheAlerteManuelle;

		private string _strAlerte;

		private Color _clrCouleurFond;

		private int _intLargeurLigne;

		/// <summary>
		/// Written by f_Dessine_Lignes for each line drawn and read right after in the Paint
		/// handler to fill the area below the lines. If there are no lines, it keeps its previous
		/// value.
		/// </summary>
		private Color _clrDerniereLigne;
		/// <summary>
		/// Re-entrance guard: while a refresh is running, nested calls to f_Actualise_Affichage
		/// return at once.
		/// </summary>
		private bool _blnActualisation;

		private Color[] _arrCouleur;

		private string[] _arrTexte;

		private bool[] _arrInit;

		#endregion

		#region "Proprietes"

		public claAppGestionTache Tache
		{
			get
			{
				return _oTache;
			}

			set
			{
				_oTache = value;
				// With no display mode loaded, or with a null or unloaded task, the refresh
				// returns without changing anything.
				f_Actualise_Affichage();
			}
		}

		public override Font Font
		{
			get
			{
				return _oFont;
			}

			set
			{
				if (_oFont is not null)
				{
					_oFont.Dispose();
				}

				// Copies the family, size and style into a new Font after disposing the previous
				// one, so the caller's font is not the one kept here.
				_oFont = new Font(value.FontFamily, value.Size, value.Style);
				f_Actualise_Affichage();
			}
		}

		public claAppGestionModeAffichage ModeAffichage
		{
			get
			{
				return _oclaModeAffichage;
			}
		}


		#endregion

		#region "Methode de travail"
		/// <summary>
		/// Sets defaults only. Without the full constructor, _oclaModeAffichage stays null, so
		/// refresh and painting do nothing.
		/// </summary>
		public ctlDetailTicket()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call.
			_blnErreurChargement = false;

			_oFont = new Font("Microsoft Sans Serif", 8f);
			_clrCouleurAlerte = Color.Empty;
			_blnAfficheAlerte = false;
			_blnAfficheAlerteManuelle = false;
			_strAlerte = string.Empty;
			_blnActualisation = false;

			// Lignes à 6 maximum
			Array.Resize(ref _arrCouleur, 5 + 1);

			Array.Resize(ref _arrTexte, 5 + 1);

			Array.Resize(ref _arrInit, 5 + 1);
		}

		/// <summary>
		/// A failed load only sets _blnErreurChargement; marker setup still runs. _oPlanning must
		/// be assigned before Formulaire_Initialise_Marqueur, which reads its marker configuration.
		/// </summary>
		public ctlDetailTicket(claBag p_obag, ClaAppPlanning p_oPlanning, int p_intIdModeAffichage, claAppGestionTache p_oTache) : this()
		{
			_oclaModeAffichage = new claAppGestionModeAffichage(p_obag, p_oPlanning);							// Classe d'application
			_oclaModeAffichage.Lecture_Seule = true;

			_oTache = p_oTache;
			_oPlanning = p_oPlanning;
			_oBag = p_obag;

			if (!_oclaModeAffichage.Charger(p_intIdModeAffichage))
			{
				_blnErreurChargement = true;
			}

			SuspendLayout();

			Formulaire_Initialise_Marqueur();
			ResumeLayout();
		}

		public void Dispose()
		{
			if (_oFont != null)
			{
				_oFont.Dispose();
			}

			ctl_Marqueurs_V.Dispose();

			_oclaModeAffichage = null;

			base.Dispose();
		}

		private void f_Actualise_Affichage()
		{
			string libSynth = string.Empty;
			int intCouleurAlerte = 0;
			int intNewHauteur = Height;
			int intHauteurCalculee = Height;

			if (_blnActualisation)
			{
				return;
			}

			_blnActualisation = true;

			SuspendLayout();

			if (_oclaModeAffichage is null || (!_oclaModeAffichage.EstCharger) || _oTache is null || !_oTache.EstCharger)
			{
				_blnActualisation = false;
				ResumeLayout();
				return;
			}

			// The ticket color comes either from the display mode's ticket rule or from the color
			// zone configured for the ticket background.
			if (!_oclaModeAffichage.Change_Couleur_Fond_Ticket)
			{
				_clrCouleurFond = _oclaModeAffichage.GetCouleurTicket(_oTache);
			}
			else
			{
				_clrCouleurFond = (Color)_oclaModeAffichage.GetCouleur(_oTache, _oclaModeAffichage.ZONE_COULEUR_FOND_TICKET);
			}

			if (_oTache.A_Planifier)
			{
				// This colors the control around the panel, which is the 40-pixel side margins.
				BackColor = Color.FromArgb(255, 233, 216);
			}
			else
			{
				BackColor = Color.White;
			}

			// Uses the non-short-circuit &, so both tests always run. The manual band shows when
			// the manual text is not blank and the manual alert is not acknowledged.
			if (!string.IsNullOrWhiteSpace(_oTache.Lib_Alerte_Manuelle) & !_oTache.Alertes.Alerte_Manuelle_Acquitee())
			{
				_blnAfficheAlerteManuelle = true;
			}
			else
			{
				_blnAfficheAlerteManuelle = false;
			}

			// The automatic band needs two or more alerts, or exactly one while the manual band is
			// hidden.
			if (_oTache.Alertes.get_Count(false) > 1 || (_oTache.Alertes.get_Count(false) == 1 && (!_blnAfficheAlerteManuelle)))
			{
				int intNumAlerte = 0;
				int intCurrentAlerte = _oTache.Alertes.getAlertePrioritaireSansAlerteManuelle(ref intNumAlerte);
				libSynth = _oTache.Alertes.GetLibAlerte_Tache(intCurrentAlerte, intNumAlerte, ref intCouleurAlerte, true, _oTache.Identifiant, null);

				_blnAfficheAlerte = true;
				// Couleurs
				_clrCouleurAlerte = Color.FromArgb(intCouleurAlerte);
				// label au powerTip de l'alerte
				_strAlerte = libSynth;
			}
			else
			{
				// cacher l'affichage de libellé aerte
				_blnAfficheAlerte = false;
			}

			// Example: 3 lines with both bands gives 60 + 15 + 26 + 26 = 127. The panel is then
			// 127 - 10 - 2 = 115. With no bands it is 75, and the panel is 63.
			intHauteurCalculee = _oclaModeAffichage.Nombre_Ligne_Tache * CONST_HAUTEUR_LIGNE + 3 * CONST_ECART_HAUT_PANEL + (_blnAfficheAlerte ? CONST_HAUTEUR_ALERTE + CONST_ECART_HAUT_PANEL : 0) + (_blnAfficheAlerteManuelle ? CONST_HAUTEUR_ALERTE + CONST_ECART_HAUT_PANEL : 0);

			pnl_Ticket_Fond.Height = intHauteurCalculee - 2 * CONST_ECART_HAUT_PANEL - 2;
			f_Actualise_Marqueurs();
			Invalidate(true);
			ResumeLayout(true);

			// Compared against the height read at entry, so the event fires only on a real change.
			if (intNewHauteur != intHauteurCalculee)
			{
				Height = intHauteurCalculee;
				Actualise_Hauteur?.Invoke(this, EventArgs.Empty);
			}

			_blnActualisation = false;
		}

		/// <summary>
		/// Reads marker numbers 1 to 10, but only 6 to 10 count, mapped to strip slots 1 to 5. A
		/// slot is active when its label is not blank. The last active slot limits the strip
		/// height: with 4 lines and labels on markers 6 and 8, the last slot is 3, so the height is
		/// 60. With no labels, the height is 0.
		/// </summary>
		private void Formulaire_Initialise_Marqueur()
		{
			int i = 0;
			dsConfigMarqueur0.CONFIG_MARQUEURRow oRow;
			int intHauteursouhaitee;
			int intHauteur = 0;

			if (_oclaModeAffichage.Affiche_Marqueur_Verticaux())
			{
				intHauteursouhaitee = _oclaModeAffichage.Nombre_Ligne_Tache * CONST_HAUTEUR_LIGNE;

				for (i = 1; i <= 10; i++)
				{
					oRow = _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR((short)i);
					if (i >= 6 && oRow is not null)
					{
						if (oRow.LABEL_MARQUEUR.Trim().Length > 0)
						{
							ctl_Marqueurs_V.set_MarqueurActif(i - 5, true);
							ctl_Marqueurs_V.SetToolTipMarqueur(i - 5, oRow.LABEL_MARQUEUR);
							// Dernier marqueur actif
							intHauteur = i - 5;
						}
					}
				}

				if (intHauteur < _oclaModeAffichage.Nombre_Ligne_Tache)
				{
					// 20 here is the same value as CONST_HAUTEUR_LIGNE.
					intHauteursouhaitee = intHauteur * 20;
				}

				ctl_Marqueurs_V.Height = intHauteursouhaitee;

				ctl_Marqueurs_V.Visible = true;
			}
			else
			{
				ctl_Marqueurs_V.Visible = false;
			}
		}

		private void f_Actualise_Marqueurs()
		{
			bool blnInactifVisible = true;

			for (int i = 6; i <= 10; i++)
			{
				// blnInactifVisible is passed by reference. Each call sets it before it is copied
				// to the same slot.
				ctl_Marqueurs_V.set_MarqueurBrush(i - 5, _oTache.ColGestionMarqueurs.GetBrushMarqueur((short)i, ref blnInactifVisible));

				ctl_Marqueurs_V.set_MarqueurInactifVisible(i - 5, blnInactifVisible);
			}

			ctl_Marqueurs_V.Refresh();
		}

		private void f_Resize_Controle()
		{
			// Leaves 40 pixels on each side of the panel. The strip sits at the panel's right edge
			// with a 5-pixel gap.
			pnl_Ticket_Fond.Width = Width - 80;

			pnl_Ticket_Fond.Top = CONST_ECART_HAUT_PANEL;
			pnl_Ticket_Fond.Left = 40;

			ctl_Marqueurs_V.Top = 0;
			ctl_Marqueurs_V.Left = pnl_Ticket_Fond.Width - (ctl_Marqueurs_V.Width + 5);

			ctl_Marqueurs_V.BringToFront();

			Invalidate();
		}

		private void f_Dessine_Alerte(Graphics p_Graphic, Rectangle p_Rect)
		{
			SolidBrush oBrush;
			Rectangle oRect = p_Rect;

			if (_blnAfficheAlerte)
			{
				oBrush = new SolidBrush(_clrCouleurAlerte);

				// Math.Round uses banker's rounding, so 10.5 becomes 10.
				int intPayne = System.Convert.ToInt32(Math.Round(CONST_HAUTEUR_ALERTE / 2d));

				oRect.X += 2;
				oRect.Width -= 4;

				// The band is inset 2 pixels on each side. The text is placed from the original
				// rectangle, 10 pixels in and 3 pixels down.
				p_Graphic.FillRoundedRectangle(oBrush, oRect, intPayne);

				oBrush.Dispose();

				oRect = p_Rect;
				p_Graphic.DrawString(_strAlerte, _oFont, Brushes.Black, (float)(oRect.Left + 10), (float)(oRect.Top + 3));
			}
		}

		private void f_Dessine_AlerteManuelle(Graphics p_Graphic, Rectangle p_Rect)
		{
			SolidBrush oBrush;
			Rectangle oRect = p_Rect;

			if (_blnAfficheAlerteManuelle)
			{
				// Same drawing as f_Dessine_Alerte, but the color and text come from the task's
				// manual alert.
				oBrush = new SolidBrush(Color.FromArgb(_oTache.GetCouleurAlerte_Manuelle()));

				int intPayne = System.Convert.ToInt32(Math.Round(CONST_HAUTEUR_ALERTE / 2d));

				oRect.X += 2;
				oRect.Width -= 4;

				p_Graphic.FillRoundedRectangle(oBrush, oRect, intPayne);

				oBrush.Dispose();

				oRect = p_Rect;
				p_Graphic.DrawString(_oTache.Lib_Alerte_Manuelle, _oFont, Brushes.Black, (float)(oRect.Left + 10), (float)(oRect.Top + 3));
			}
		}

		private void f_Dessine_Fond(Graphics p_Graphic, Rectangle p_Rect)
		{
			SolidBrush oBrush;
			Rectangle oRect = p_Rect;

			try
			{
				// An empty background color, or a zero-sized rectangle, falls through to a yellow
				// fill.
				if (!(_clrCouleurFond.IsEmpty) && ((p_Rect.Size.Width > 0) && (p_Rect.Size.Height > 0)))
				{
					if (_oclaModeAffichage.Active_Couleur_Degradee)
					{
						oBrush = new SolidBrush(_clrCouleurAlerte);

						if (_blnAfficheAlerte)
						{
							// The gradient is computed over a rectangle 5 pixels taller at top and
							// bottom, but only p_Rect is filled, so the colors at the edges do not
							// fully reach white or the background color.
							oRect.Inflate(0, CONST_ECART_HAUT_PANEL);
						}

						LinearGradientBrush ogrpBrush = new LinearGradientBrush(oRect, Color.White, _clrCouleurFond, LinearGradientMode.Vertical);
						oRect = p_Rect;
						p_Graphic.FillRectangle(ogrpBrush, oRect);

						ogrpBrush.Dispose();
						oBrush.Dispose();
					}
					else
					{
						oBrush = new SolidBrush(_clrCouleurFond);
						p_Graphic.FillRectangle(oBrush, oRect);

						oBrush.Dispose();
					}
				}
				else
				{
					oBrush = new SolidBrush(Color.Yellow);
					p_Graphic.FillRectangle(oBrush, oRect);

					oBrush.Dispose();
				}
			}
			catch (Exception ex)
			{
				// Paint errors are only logged with their stack trace and are not rethrown.
				_oBag.AjouterJournalEtTrace(ex.StackTrace, eCodeTrace.RECETTE_SILENCIEUX);
			}
		}

		private void f_Dessine_Lignes(Graphics p_Graphic, Rectangle p_Rect)
		{
			string libZone = string.Empty;
			Color clrCouleurLigne;
			int posY = 0;

			bool blnAfficheMarqueur = _oclaModeAffichage.Affiche_Marqueur_Verticaux();

			// Lines marked identical take their text and color from the line rules. The other
			// lines read their text from a zone, and their color from a color zone when that
			// option is set.
			for (short i = 1, loopTo = _oclaModeAffichage.Nombre_Ligne_Tache; i <= loopTo; i++)
			{
				if (_oclaModeAffichage.get_Ligne_Identique(i))
				{
					libZone = _oclaModeAffichage.GetTexteLigne(i, _oTache, true);
					clrCouleurLigne = _oclaModeAffichage.GetCouleurLigne(i, _oTache, true);

					_arrCouleur[i] = clrCouleurLigne;
					_arrTexte[i] = libZone;
				}
				else
				{
					libZone = _oclaModeAffichage.getTexte(_oTache, _oclaModeAffichage.get_Zone_Libelle_Ligne(i));

					if (_oclaModeAffichage.get_Change_Couleur_Ligne_Ticket(i))
					{
						clrCouleurLigne = (Color)_oclaModeAffichage.GetCouleur(_oTache, _oclaModeAffichage.get_Zone_Couleur_Ligne(i));
					}
					else
					{
						clrCouleurLigne = _oclaModeAffichage.GetCouleurLigne(i, _oTache, true);
					}

					_arrInit[i] = true;

					_arrCouleur[i] = clrCouleurLigne;
					_arrTexte[i] = libZone;
				}

				if (!(clrCouleurLigne.IsEmpty))
				{
					using (SolidBrush oBrush = new SolidBrush(clrCouleurLigne))
					{
						if (blnAfficheMarqueur == true)
						{
							// Bands start at y 0 and step 20 pixels, spanning the clip width. The
							// text sits 10 pixels in and 4 pixels down.
							p_Graphic.FillRectangle(oBrush, new Rectangle(p_Rect.Left, posY, p_Rect.Width, CONST_HAUTEUR_LIGNE));
						}
						else
						{
							p_Graphic.FillRectangle(oBrush, new Rectangle(p_Rect.Left, posY, p_Rect.Width, CONST_HAUTEUR_LIGNE));
						}
					}
				}

				_clrDerniereLigne = clrCouleurLigne;

				p_Graphic.DrawString(libZone, _oFont, Brushes.Black, 10, posY + 4);
				posY += CONST_HAUTEUR_LIGNE;
			}
		}

		#endregion

		#region "Evenements"

		public void Actualise_Affichage()
		{
			f_Actualise_Affichage();
		}

		private void ctlDetailTicket_Resize(object sender, EventArgs e)
		{
			f_Resize_Controle();
		}

		private void pnl_Ticket_Fond_Paint(object sender, PaintEventArgs e)
		{
			int intlignes = 0;

			if (_oclaModeAffichage is null || (!_oclaModeAffichage.EstCharger) || _oTache is null || !_oTache.EstCharger)
			{
				return;
			}

			f_Dessine_Fond(e.Graphics, e.ClipRectangle);

			f_Dessine_Lignes(e.Graphics, e.ClipRectangle);

			// Example with 3 lines: intlignes is 65, the filler starts at y 55, the manual band at
			// 63, and the automatic band at 89 once 26 is added.
			intlignes = _oclaModeAffichage.Nombre_Ligne_Tache * CONST_HAUTEUR_LIGNE + CONST_ECART_HAUT_PANEL;

			Rectangle oRect;


			// Dessiner le fond de l'alerte manuelle (coloration + marge verticale)
			if (!this._clrDerniereLigne.IsEmpty)
			{
				// Fills from just above the end of the lines to the bottom of the panel with the
				// last line's color, behind both alert bands.
				oRect = new Rectangle(e.ClipRectangle.X, intlignes - 2 * CONST_ECART_HAUT_PANEL, e.ClipRectangle.Width, pnl_Ticket_Fond.Height - (intlignes - 2 * CONST_ECART_HAUT_PANEL));

				using (SolidBrush oBrush = new SolidBrush(this._clrDerniereLigne))
				{
					e.Graphics.FillRectangle(oBrush, oRect);

					oBrush.Dispose();
				}
			}


			// Dessiner l'affichage de l'alerte manuelle
			if (_blnAfficheAlerteManuelle)
			{
				oRect = new Rectangle(e.ClipRectangle.X, intlignes - 2, e.ClipRectangle.Width, CONST_HAUTEUR_ALERTE);
				f_Dessine_AlerteManuelle(e.Graphics, oRect);

				intlignes = intlignes + CONST_HAUTEUR_ALERTE + CONST_ECART_HAUT_PANEL;
			}


			// Dessiner l'affichage de l'alerte automatique
			if (_blnAfficheAlerte)
			{
				oRect = new Rectangle(e.ClipRectangle.X, intlignes - 2, e.ClipRectangle.Width, CONST_HAUTEUR_ALERTE);
				f_Dessine_Alerte(e.Graphics, oRect);
			}
		}

		private void ctl_Marqueurs_V_ClickMarqueur(object sender, EventClickMarqueurTache e)
		{
			// Strip slot n becomes marker n + 5, which matches the mapping in
			// Formulaire_Initialise_Marqueur.
			ClickMarqueur?.Invoke(this, new EventClickMarqueurTache((short)(e.Num_Marqueur + 5)));
		}

		~ctlDetailTicket()
		{
			// Disposes the font in case Dispose was not called.
			if (_oFont != null)
			{
				_oFont.Dispose();
			}
		}
	}
	#endregion

}
