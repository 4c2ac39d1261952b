/*
 * Edits a date, a time or both in one Windows Forms user control made of two inner text boxes,
 * with a painted label, day name and picker buttons that open a calendar dialog or an hours menu.
 * The single stored value is _BoxDate, where 1900-01-01 (INTERNAL_NULLDATE) means empty;
 * f_Afficher_Date writes it into the boxes and f_Valider_Saisie parses them back, committing
 * through f_Changer_Date, which raises DateChanged on a change. Layout is recomputed inside every
 * OnPaint. Keys, focus and validation of the inner boxes are filtered and re-raised as this
 * control's events, and BindData maps database nulls to the empty value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public class VSDateTimeBox : UserControl
	{
		/// <summary>
		/// Container that owns cms_Heure, which InitializeComponent creates with it, so disposing
		/// the container in Dispose also disposes the menu.
		/// </summary>
		private IContainer components;
		private TextBox _TextBox1;
		/// <summary>
		/// Hours menu whose entries are rebuilt on every Opening from _Plages and _Creneau; its
		/// size is fixed at 50x200 with AutoSize off, so long lists scroll instead of growing.
		/// </summary>
		private ContextMenuStrip _cms_Heure;
		/// <summary>
		/// First and last time entries of the menu, recorded after each rebuild so the mouse-wheel
		/// handler can tell when scrolling has reached either end.
		/// </summary>
		private ToolStripMenuItem _First_cms_Item;
		private ToolStripMenuItem _Last_cms_Item;
		/// <summary>
		/// Entry with the latest time not after the typed time; stays null when the typed time is
		/// earlier than every entry.
		/// </summary>
		private ToolStripItem _Current_cms_Item;
		/// <summary>
		/// Number of entries that follow _Current_cms_Item; cms_Heure_Opened moves at most three
		/// entries past the current one based on it.
		/// </summary>
		private int _Nb_Items_After_Current;
		private TextBox _TextBox2;
		private Font _TextBox1Font;
		private Font _TextBox2Font;

		#region " Code généré par le Concepteur de composants "

		/// <summary>
		/// InitializeComponent must run first, because InitializeProperties sets colors on both
		/// boxes and fills them through f_Afficher_Date.
		/// </summary>
		public VSDateTimeBox()
		{

			// Cet appel est requis par le Concepteur de composants.
			InitializeComponent();
			InitializeProperties();

		}

		//UserControl remplace Dispose pour nettoyer la liste des composants.
		protected override void Dispose(bool disposing)
		{
			// Managed parts are released only on explicit disposal: components goes first, then
			// Internal_Dispose detaches handlers and releases images, calendar, label font and
			// both boxes.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				Internal_Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The Synchronized accessors lock on the instance. The setter moves all eight handlers
		/// from the old box to the new one, so a replaced box no longer raises into this control;
		/// InitializeComponent writes the field directly and wires the handlers itself.
		/// </summary>
		internal virtual TextBox TextBox1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get => _TextBox1;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBox1 != null)
				{
					_TextBox1.KeyDown -= TextBox1_KeyDown;
					_TextBox1.KeyPress -= TextBox1_KeyPress;
					_TextBox1.KeyUp -= TextBox1_KeyUp;
					_TextBox1.Enter -= TextBox1_Enter;
					_TextBox1.Leave -= TextBox1_Leave;
					_TextBox1.GotFocus -= TextBox1_GotFocus;
					_TextBox1.Validating -= TextBox1_Validating;
					_TextBox1.Validated -= TextBox1_Validated;
				}
				_TextBox1 = value;
				if (_TextBox1 != null)
				{
					_TextBox1.KeyDown += TextBox1_KeyDown;
					_TextBox1.KeyPress += TextBox1_KeyPress;
					_TextBox1.KeyUp += TextBox1_KeyUp;
					_TextBox1.Enter += TextBox1_Enter;
					_TextBox1.Leave += TextBox1_Leave;
					_TextBox1.GotFocus += TextBox1_GotFocus;
					_TextBox1.Validating += TextBox1_Validating;
					_TextBox1.Validated += TextBox1_Validated;
				}
			}
		}

		/// <summary>
		/// Same handler-swapping pattern as TextBox1, applied to the hours menu's Opened, Opening
		/// and MouseWheel events.
		/// </summary>
		internal virtual ContextMenuStrip cms_Heure
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get => _cms_Heure;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_cms_Heure != null)
				{
					_cms_Heure.Opened -= cms_Heure_Opened;
					_cms_Heure.Opening -= cms_Heure_Opening;
					_cms_Heure.MouseWheel -= contextMenuStrip_MouseWheel;
				}
				_cms_Heure = value;
				if (_cms_Heure != null)
				{
					_cms_Heure.Opened += cms_Heure_Opened;
					_cms_Heure.Opening += cms_Heure_Opening;
					_cms_Heure.MouseWheel += contextMenuStrip_MouseWheel;
				}
			}
		}

		/// <summary>
		/// Same handler-swapping pattern as TextBox1, for the time box.
		/// </summary>
		internal virtual TextBox TextBox2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get => _TextBox2;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				if (_TextBox2 != null)
				{
					_TextBox2.KeyDown -= TextBox2_KeyDown;
					_TextBox2.KeyPress -= TextBox2_KeyPress;
					_TextBox2.KeyUp -= TextBox2_KeyUp;
					_TextBox2.Enter -= TextBox2_Enter;
					_TextBox2.Leave -= TextBox2_Leave;
					_TextBox2.GotFocus -= TextBox2_GotFocus;
					_TextBox2.Validating -= TextBox2_Validating;
					_TextBox2.Validated -= TextBox2_Validated;
				}
				_TextBox2 = value;
				if (_TextBox2 != null)
				{
					_TextBox2.KeyDown += TextBox2_KeyDown;
					_TextBox2.KeyPress += TextBox2_KeyPress;
					_TextBox2.KeyUp += TextBox2_KeyUp;
					_TextBox2.Enter += TextBox2_Enter;
					_TextBox2.Leave += TextBox2_Leave;
					_TextBox2.GotFocus += TextBox2_GotFocus;
					_TextBox2.Validating += TextBox2_Validating;
					_TextBox2.Validated += TextBox2_Validated;
				}
			}
		}

		//REM : NE MODIFIEZ PAS (REFORMATTEZ) la procédure InitializeComponent avec l'éditeur de code. 
		//Vous pouvez la modifier avec un autre éditeur.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new Container();
			_TextBox1 = new TextBox();
			_TextBox1.KeyDown += TextBox1_KeyDown;
			_TextBox1.KeyPress += TextBox1_KeyPress;
			_TextBox1.KeyUp += TextBox1_KeyUp;
			_TextBox1.Enter += TextBox1_Enter;
			_TextBox1.Leave += TextBox1_Leave;
			_TextBox1.GotFocus += TextBox1_GotFocus;
			_TextBox1.Validating += TextBox1_Validating;
			_TextBox1.Validated += TextBox1_Validated;
			_TextBox2 = new TextBox();
			_TextBox2.KeyDown += TextBox2_KeyDown;
			_TextBox2.KeyPress += TextBox2_KeyPress;
			_TextBox2.KeyUp += TextBox2_KeyUp;
			_TextBox2.Enter += TextBox2_Enter;
			_TextBox2.Leave += TextBox2_Leave;
			_TextBox2.GotFocus += TextBox2_GotFocus;
			_TextBox2.Validating += TextBox2_Validating;
			_TextBox2.Validated += TextBox2_Validated;
			_cms_Heure = new ContextMenuStrip(components);
			_cms_Heure.Opened += cms_Heure_Opened;
			_cms_Heure.Opening += cms_Heure_Opening;
			_cms_Heure.MouseWheel += contextMenuStrip_MouseWheel;
			SuspendLayout();
			// 
			// _TextBox1
			// 
			_TextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_TextBox1.Font = _TextBox1Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			_TextBox1.HideSelection = false;
			_TextBox1.Location = new System.Drawing.Point(118, 8);
			_TextBox1.Name = "_TextBox1";
			_TextBox1.Size = new System.Drawing.Size(88, 20);
			_TextBox1.TabIndex = 0;
			// 
			// _TextBox2
			// 
			_TextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			_TextBox2.Font = _TextBox2Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			_TextBox2.HideSelection = false;
			_TextBox2.Location = new System.Drawing.Point(234, 7);
			_TextBox2.Name = "_TextBox2";
			_TextBox2.Size = new System.Drawing.Size(36, 20);
			_TextBox2.TabIndex = 1;
			_TextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// _cms_Heure
			// 
			_cms_Heure.AutoSize = false;
			_cms_Heure.MaximumSize = new System.Drawing.Size(500, 200);
			_cms_Heure.Name = "_ContextMenuStrip1";
			_cms_Heure.ShowImageMargin = false;
			_cms_Heure.ShowItemToolTips = false;
			_cms_Heure.Size = new System.Drawing.Size(50, 200);
			// 
			// VSDateTimeBox
			// 
			Controls.Add(_TextBox2);
			Controls.Add(_TextBox1);
			Name = "VSDateTimeBox";
			Size = new System.Drawing.Size(300, 40);
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion

		#region " Propriétés "

		#region " Divers "

		/// <summary>
		/// Read-only and reports only the date box, so the time part of a DateTime value is not
		/// included.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new string Text
		{
			get => TextBox1.Text;
		}

		/// <summary>
		/// The setter clamps any non-empty value into MinDate..MaxDate and redisplays it, but
		/// raises no DateChanged; only f_Changer_Date raises that event.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(typeof(DateTime), "#01/01/1900#")]
		public DateTime BoxDate
		{
			get => _BoxDate;
			set
			{
				// The empty value skips clamping, so it can always be stored. Example: a value one
				// day before MinDate is stored as MinDate itself.
				if (value != INTERNAL_NULLDATE)
				{
					if (value < _MinDate)
					{
						value = _MinDate;
					}
					else if (value > _MaxDate)
					{
						value = _MaxDate;
					}
				}
				_BoxDate = value;
				f_Afficher_Date();
			}
		}

		/// <summary>
		/// Changing the type recreates formats and regex, redisplays the value and clears
		/// _ImageLoaded so the next paint loads only the icons the new type needs.
		/// </summary>
		[Category("Box")]
		[DefaultValue(typeof(eDateTimeBoxDataType), "Date"), Description("Type de données de la valeur contenue dans ce controle.")]
		public eDateTimeBoxDataType BoxDataType
		{
			get => _BoxDataType;
			set
			{
				_BoxDataType = value;
				f_Init_BoxFormat();
				f_Afficher_Date();
				_ImageLoaded = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Values before 1900-01-01 are raised to it; a later value also pulls MaxDate up when
		/// needed, so MinDate &lt;= MaxDate keeps holding. The stored BoxDate is not re-clamped
		/// here.
		/// </summary>
		[Category("Box")]
		[DefaultValue(typeof(DateTime), "#01/01/1900#"), Description("Valeur minimale autorisée en saisie.")]
		public DateTime MinDate
		{
			get => _MinDate;
			set
			{
				if (value < new DateTime(1900, 1, 1))
				{
					_MinDate = new DateTime(1900, 1, 1);
				}
				else
				{
					_MinDate = value;
					if (_MaxDate < value)
					{
						_MaxDate = value;
					}
				}
			}
		}

		/// <summary>
		/// Mirror of MinDate: capped at 2999-12-31, and lowering it below MinDate pulls MinDate
		/// down to the same value.
		/// </summary>
		[Category("Box")]
		[DefaultValue(typeof(DateTime), "#12/31/2999#"), Description("Valeur maximale autorisée en saisie.")]
		public DateTime MaxDate
		{
			get => _MaxDate;
			set
			{
				if (value > new DateTime(2999, 12, 31))
				{
					_MaxDate = new DateTime(2999, 12, 31);
				}
				else
				{
					_MaxDate = value;
					if (_MinDate > value)
					{
						_MinDate = value;
					}
				}
			}
		}

		#endregion

		#region " Box "

		/// <summary>
		/// Applies to the date box only; the time box keeps the style given in InitializeComponent.
		/// </summary>
		[Category("Box")]
		[DefaultValue(typeof(BorderStyle), "FixedSingle"), Description("Style de la bordure du controle.")]
		public BorderStyle BorderStyle
		{
			get => TextBox1.BorderStyle;
			set
			{
				TextBox1.BorderStyle = value;
				Invalidate();
			}
		}

		[Category("Box")]
		[DefaultValue(typeof(HorizontalAlignment), "Left"), Description("Alignement horizontal de la partie date.")]
		public System.Windows.Forms.HorizontalAlignment TextAlign
		{
			get => TextBox1.TextAlign;
			set
			{
				TextBox1.TextAlign = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Painted to the left of the first visible box by f_DrawLabel, and also used as the
		/// caption of every validation message box.
		/// </summary>
		[Category("Libellé")]
		[Localizable(true)]
		[DefaultValue("")]
		[Description("Texte du libellé devant la boite de saisie de la valeur.")]
		public string LabelText
		{
			get => _LabelText;
			set
			{
				_LabelText = value;
				Invalidate();
			}
		}

		[Category("Libellé")]
		[DefaultValue(""), Description("Fonte du libellé.")]
		public Font LabelFont
		{
			get => _LabelFont;
			set
			{
				_LabelFont = value;
				Invalidate();
			}
		}

		[Category("Libellé")]
		[DefaultValue(true), Description("Indique si le libellé doit être souligné.")]
		public bool LabelUnderLine
		{
			get => _LabelUnderline;
			set
			{
				_LabelUnderline = value;
				Invalidate();
			}
		}

		/// <summary>
		/// -1 right-aligns the boxes against the control's right edge; any value from 0 up is a
		/// fixed left position that f_DrawTextBox multiplies by the X scale factor.
		/// </summary>
		[Category("Box")]
		[DefaultValue(-1), Description("Position gauche de la partie 'boite' du controle.")]
		public int BoxLeft
		{
			get => _BoxLeft;
			set
			{
				_BoxLeft = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Design-size width; f_DrawTextBox and f_DrawButtons multiply it by _XScaleFactor, so 80
		/// becomes 100 at a 1.25 scale.
		/// </summary>
		[Category("Box")]
		[Localizable(true)]
		[DefaultValue(80), Description("Largeur de la partie 'date' du controle.")]
		public int BoxWidth
		{
			get => _DateBoxWidth;
			set
			{
				_DateBoxWidth = value;
				Invalidate();
			}
		}

		[Category("Box")]
		[Localizable(true)]
		[DefaultValue(36), Description("Largeur de la partie 'heure' du controle.")]
		public int TimeBoxWidth
		{
			get => _TimeBoxWidth;
			set
			{
				_TimeBoxWidth = value;
				Invalidate();
			}
		}

		[Category("Libellé")]
		[DefaultValue(typeof(StringAlignment), "Near"), Description("Alignement horizontal du libellé.")]
		public StringAlignment LabelAlignment
		{
			get => _LabelAlignment;
			set
			{
				_LabelAlignment = value;
				Invalidate();
			}
		}

		#endregion

		#region " Couleurs "

		/// <summary>
		/// The normal colors reach the boxes only while they are editable; otherwise they are
		/// stored and applied when ReadOnly is switched off.
		/// </summary>
		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Window"), Description("Indique la couleur d'arrière-plan de la boite de saisie.")]
		public Color BoxBackColor
		{
			get => _BoxBackColor;
			set
			{
				_BoxBackColor = value;
				if (TextBox1.ReadOnly == false)
				{
					TextBox1.BackColor = value;
					TextBox2.BackColor = value;
				}
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "WindowText"), Description("Indique la couleur du texte de la valeur dans la boite de saisie.")]
		public Color BoxForeColor
		{
			get => _BoxForeColor;
			set
			{
				_BoxForeColor = value;
				if (TextBox1.ReadOnly == false)
				{
					TextBox1.ForeColor = value;
					TextBox2.ForeColor = value;
				}
			}
		}

		/// <summary>
		/// Read-only counterpart of BoxBackColor, applied at once only if the control is currently
		/// read-only.
		/// </summary>
		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "LemonChiffon"), Description("Indique la couleur d'arrière-plan de la boite de saisie lorsque le controle est en lecture seule.")]
		public Color BoxRoBackColor
		{
			get => _BoxRoBackColor;
			set
			{
				_BoxRoBackColor = value;
				if (TextBox1.ReadOnly)
				{
					TextBox1.BackColor = value;
					TextBox2.BackColor = value;
				}
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte de la valeur dans la boite de saisie lorsque le controle est en lecture seule.")]
		public Color BoxRoForeColor
		{
			get => _BoxRoForeColor;
			set
			{
				_BoxRoForeColor = value;
				if (TextBox1.ReadOnly)
				{
					TextBox1.ForeColor = value;
					TextBox2.ForeColor = value;
				}
			}
		}

		/// <summary>
		/// Color of the underline that f_DrawLabel draws below the label; the setter does not
		/// repaint, so a change shows on the next paint.
		/// </summary>
		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Window"), Description("Indique la couleur de la ligne sous le libellé.")]
		public Color LineColor
		{
			get => _LineColor;
			set
			{
				_LineColor = value;
			}
		}

		/// <summary>
		/// Calendar settings are only stored here and copied onto the calendar each time
		/// f_Ouvrir_calendrier opens it.
		/// </summary>
		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "LemonChiffon"), Description("indique la couleur d'arrière-plan du calendrier.")]
		public Color CalBackColor
		{
			get => _CalBackColor;
			set
			{
				_CalBackColor = value;
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte dans le calendrier.")]
		public Color CalForeColor
		{
			get => _CalForeColor;
			set
			{
				_CalForeColor = value;
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Gold"), Description("Indique la couleur d'arrière-plan du titre du calendrier.")]
		public Color CalTitleBackColor
		{
			get => _CalTitleBackColor;
			set
			{
				_CalTitleBackColor = value;
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Black"), Description("Indique la couleur du texte du titre dans le calendrier.")]
		public Color CalTitleForeColor
		{
			get => _CalTitleForeColor;
			set
			{
				_CalTitleForeColor = value;
			}
		}

		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "Palegoldenrod"), Description("Indique la couleur des jours en dehors du mois affiché dans le calendrier.")]
		public Color CalTrailingForeColor
		{
			get => _CalTrailingForeColor;
			set
			{
				_CalTrailingForeColor = value;
			}
		}

		/// <summary>
		/// Brush color of the day-name text drawn by f_DrawDayNameText.
		/// </summary>
		[Category("Couleurs")]
		[DefaultValue(typeof(Color), "RoyalBlue"), Description("Indique la couleur du texte affiché à gauche de la zone de saisie.")]
		public Color LeftTextForeColor
		{
			get => _LeftTextForeColor;
			set
			{
				_LeftTextForeColor = value;
			}
		}

		#endregion

		#region " Autres "

		/// <summary>
		/// Switches both boxes together, removes the Selectable style while read-only, swaps in the
		/// matching color pair and repaints at once so the buttons change to disabled rendering.
		/// </summary>
		[Category("Box")]
		[DefaultValue(false), Description("indique si la valeur est en lecture seule.")]
		public new bool ReadOnly
		{
			get => TextBox1.ReadOnly;
			set
			{
				TextBox1.ReadOnly = value;
				TextBox2.ReadOnly = value;
				SetStyle(ControlStyles.Selectable, !value);
				if (value == true)
				{
					TextBox1.BackColor = _BoxRoBackColor;
					TextBox1.ForeColor = _BoxRoForeColor;
					TextBox2.BackColor = _BoxRoBackColor;
					TextBox2.ForeColor = _BoxRoForeColor;
				}
				else
				{
					TextBox1.BackColor = _BoxBackColor;
					TextBox1.ForeColor = _BoxForeColor;
					TextBox2.BackColor = _BoxBackColor;
					TextBox2.ForeColor = _BoxForeColor;
				}
				Invalidate();
				Refresh();
			}
		}

		/// <summary>
		/// Takes effect through f_Afficher_Date, which fills _DayNameText; the setter only
		/// repaints, so the day name appears once the value is displayed again.
		/// </summary>
		[Category("Box")]
		[DefaultValue(false), Description("Indique si le nom du jour est affiché.")]
		public bool DayNameVisible
		{
			get => _DayNameVisible;
			set
			{
				_DayNameVisible = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Hiding the time button also changes layout: f_DrawTextBox then leaves no room for it,
		/// and f_DrawButtons does not draw it.
		/// </summary>
		[Category("Box")]
		[DefaultValue(true), Description("Indique si le bouton de picker des heures est visible.")]
		public bool TimeBtnVisible
		{
			get => _TimeBtnVisible;
			set
			{
				_TimeBtnVisible = value;
				Invalidate();
			}
		}

		[Category("Calendrier")]
		[DefaultValue(false), Description("Indique si les boutons de raccourci seront affichés à coté du calendrier.")]
		public bool CalButtonsVisible
		{
			get => _CalButtonsVisible;
			set
			{
				_CalButtonsVisible = value;
				Invalidate();
			}
		}

		[Category("Calendrier")]
		[DefaultValue(false), Description("Indique si les numéros de semaine seront affichés.")]
		public bool CalShowWeekNumbers
		{
			get => _CalShowWeekNumbers;
			set
			{
				_CalShowWeekNumbers = value;
			}
		}

		/// <summary>
		/// Becomes true once f_Ouvrir_calendrier shows the calendar.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CalendarOpened
		{
			get => _CalendarOpened;
		}

		/// <summary>
		/// Static, so one assignment changes the message for every instance; an empty string makes
		/// f_Afficher_message use its built-in French text.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static string Msg_IncorrectTime
		{
			get => _Msg_IncorrectTime;
			set
			{
				_Msg_IncorrectTime = value;
			}
		}

		[Browsable(false)]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static string Msg_IncorrectValue
		{
			get => _Msg_IncorrectValue;
			set
			{
				_Msg_IncorrectValue = value;
			}
		}

		/// <summary>
		/// In this message %1 and %2 are replaced by MinDate and MaxDate, formatted as date or
		/// date-time depending on the type.
		/// </summary>
		[Browsable(false)]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public static string Msg_MinMax
		{
			get => _Msg_MinMax;
			set
			{
				_Msg_MinMax = value;
			}
		}

		/// <summary>
		/// Time ranges listed by the hours menu, one group per range with a separator line between
		/// groups; when empty, the menu uses one default VSTimeSlot.
		/// </summary>
		[Browsable(false)]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.Generic.List<VSTimeSlot> Plages
		{
			get => _Plages;
			set
			{
				_Plages = value;
			}
		}

		/// <summary>
		/// Step in minutes between menu entries; each range lists From, From plus one step, and so
		/// on up to and including To.
		/// </summary>
		[Category("Box")]
		[DefaultValue(30), Description("Le creneau horaire dans la liste de sélection d'une heure.")]
		public short Creneau
		{
			get => _Creneau;
			set
			{
				_Creneau = value;
			}
		}

		[Category("Box")]
		[DefaultValue(false), Description("Sélection automatique des textes sur la prise de focus")]
		public bool SelectOnFocus
		{
			get => _blnSelectFieldOnFocus;
			set
			{
				_blnSelectFieldOnFocus = value;
			}
		}

		/// <summary>
		/// Values above 0 place the time box at that left position, unscaled, taking priority over
		/// TimeBoxInterval and BoxLeft; 0 and -1 fall back to computed placement.
		/// </summary>
		[Category("Box")]
		[DefaultValue(-1), Description("Position gauche de la box heure")]
		public int TimeBoxLeft
		{
			get => _intTimeBoxLeft;
			set
			{
				_intTimeBoxLeft = value;
				Invalidate();
			}
		}

		/// <summary>
		/// When above 0, this is the gap added after the date button in a BoxLeft layout, or a
		/// shift added to the right-aligned time box.
		/// </summary>
		[Category("Box")]
		[DefaultValue(-1), Description("Interval entre la box date et la box heure")]
		public int TimeBoxInterval
		{
			get => _intTimeBoxInterval;
			set
			{
				_intTimeBoxInterval = value;
				Invalidate();
			}
		}

		#endregion

		#endregion

		#region " Membres "

		private static string _Msg_IncorrectValue = "";
		private static string _Msg_IncorrectTime = "";
		private static string _Msg_MinMax = "";
		/// <summary>
		/// Value that means empty; BoxDate, display and binding all compare against it, and it
		/// equals the default MinDate.
		/// </summary>
		private static DateTime INTERNAL_NULLDATE = DateTime.Parse("1900-01-01");
		#endregion
		/// <summary>
		/// Draws the pushed highlight and the disabled images of the buttons; disposed in
		/// Internal_Dispose.
		/// </summary>
		private VSColorManager _ColorMan;
		/// <summary>
		/// Current culture's date format, captured once in InitializeProperties; date parsing, the
		/// key filter and separator insertion all use this captured copy.
		/// </summary>
		private DateTimeFormatInfo _DateTimeInfo;
		private DateTime _BoxDate;
		private eDateTimeBoxDataType _BoxDataType;
		private string _BoxDateFormat;
		private string _BoxTimeFormat;
		private string _BoxDateTimeFormat;
		private System.Text.RegularExpressions.Regex _BoxTimeRegex;
		private int _BoxLeft = -1;
		private int _DateBoxWidth = 80;
		private int _TimeBoxWidth = 36;
		private StringAlignment _LabelAlignment;
		private StringFormat _LabelFormat;
		private string _LabelText = "";
		private bool _LabelUnderline = true;
		private Font _LabelFont;
		private Color _BoxBackColor;
		private Color _BoxForeColor;
		private Color _BoxRoBackColor;
		private Color _BoxRoForeColor;
		private Color _LeftTextForeColor;
		private Color _LineColor;
		private VSPickerCalendar _oCalendar;
		private bool _CalButtonsVisible = false;
		private bool _CalendarOpened;
		private Color _CalBackColor;
		private Color _CalForeColor;
		private Color _CalTitleBackColor;
		private Color _CalTitleForeColor;
		private Color _CalTrailingForeColor;
		private bool _CalShowWeekNumbers;
		/// <summary>
		/// False makes the next OnPaint reload the icons.
		/// </summary>
		private bool _ImageLoaded;
		private Image _DateBtnImage;
		/// <summary>
		/// Client rectangle of the date button: size and Y come from f_SetButtonsBounds, X from
		/// f_DrawButtons, and the mouse handlers hit-test it.
		/// </summary>
		private Rectangle _DateBtnBounds;
		/// <summary>
		/// Pressed state between mouse down and mouse up, drawn as a pushed highlight.
		/// </summary>
		private bool _DateBtnClic;
		private Image _TimeBtnImage;
		private Rectangle _TimeBtnBounds;
		private bool _TimeBtnClic;
		private bool _TimeBtnVisible = true;
		private bool _DayNameVisible = false;
		private string _DayNameText = "";
		private DateTime _MinDate;
		private DateTime _MaxDate;
		private System.Collections.Generic.List<VSTimeSlot> _Plages = new System.Collections.Generic.List<VSTimeSlot>();
		private short _Creneau = 30;
		/// <summary>
		/// Scale from design pixels to the parent form's current scaling, refreshed on every paint
		/// by f_Init_ScaleFactor.
		/// </summary>
		private float _XScaleFactor = 1;
		private float _YScaleFactor = 1;
		private Binding _BindData;
		private bool _blnSelectFieldOnFocus = false;
		private int _intTimeBoxLeft = -1;
		private int _intTimeBoxInterval = -1;

		#region " Initialisation "

		private void InitializeProperties()
		{
			// Owner-drawn with double buffering, because OnPaint draws the label, day name and
			// buttons itself.
			SetStyle((ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer), true);

			_LabelFormat = new StringFormat();
			_LabelAlignment = StringAlignment.Near;
			// New font built from the control's current font, so LabelFont starts equal to it but
			// is owned and disposed by this control.
			_LabelFont = new Font(Font, Font.Style);
			{
				// Reference alias to the field, so the settings below change _LabelFormat itself.
				ref StringFormat withBlock = ref _LabelFormat;
				withBlock.Alignment = StringAlignment.Near;
				withBlock.LineAlignment = StringAlignment.Center;
				withBlock.Trimming = StringTrimming.EllipsisCharacter;
				withBlock.FormatFlags = StringFormatFlags.NoWrap;
			}
			_DateBtnBounds = new Rectangle(0, 0, 0, 0);
			_TimeBtnBounds = new Rectangle(0, 0, 0, 0);

			_BoxBackColor = SystemColors.Window;
			_BoxForeColor = SystemColors.WindowText;
			_BoxRoBackColor = Color.LemonChiffon;
			_BoxRoForeColor = Color.Black;
			_LineColor = SystemColors.Window;

			TextBox1.BackColor = _BoxBackColor;
			TextBox2.BackColor = _BoxBackColor;
			TextBox1.ForeColor = _BoxForeColor;
			TextBox2.ForeColor = _BoxForeColor;
			// Time box stays hidden until f_DrawTextBox shows it for the DateTime or Time type.
			TextBox2.Visible = false;

			_CalBackColor = Color.LemonChiffon;
			_CalForeColor = Color.Black;
			_CalTitleBackColor = Color.Gold;
			_CalTitleForeColor = Color.Black;
			_CalTrailingForeColor = Color.PaleGoldenrod;
			_CalShowWeekNumbers = false;

			_LeftTextForeColor = Color.RoyalBlue;

			_ColorMan = new VSColorManager();
			_DateTimeInfo = CultureInfo.CurrentCulture.DateTimeFormat;
			_BoxDataType = eDateTimeBoxDataType.Date;
			_MinDate = new DateTime(1900, 1, 1);
			_MaxDate = new DateTime(2999, 12, 31);
			// Starts empty, so the f_Afficher_Date call below leaves both boxes blank.
			_BoxDate = INTERNAL_NULLDATE;
			_Creneau = 30;
			_intTimeBoxLeft = -1;
			_intTimeBoxInterval = -1;

			// Formats must exist before f_Afficher_Date formats the value.
			f_Init_BoxFormat();
			f_Afficher_Date();
		}

		/// <summary>
		/// Public. Besides the images and color manager, it detaches binding, calendar, menu and
		/// box handlers before disposing each object, so no handler stays attached to a disposed
		/// object.
		/// </summary>
		public void Internal_Dispose()
		{

			// ne pas oublier de dispose si des éléments sont dessinées dans l'initialisation !
			if (_DateBtnImage != null)
				_DateBtnImage.Dispose();
			if (_TimeBtnImage != null)
				_TimeBtnImage.Dispose();
			if (_ColorMan != null)
				_ColorMan.Dispose();

			if (_BindData != null)
			{
				_BindData.Format -= OnBindingFormat;
				_BindData.Parse -= OnBindingParse;
			}

			if (_oCalendar != null)
			{
				_oCalendar.DateSelected -= SelectionDateCalendrier;
				_oCalendar.Dispose();
			}
			// LabelFont is owned by the control and set to null so a second call does not dispose
			// it again.
			if (_LabelFont != null)
			{
				_LabelFont.Dispose();
				_LabelFont = null;
			}
			if (_cms_Heure != null)
			{

				_cms_Heure.Opened -= cms_Heure_Opened;
				_cms_Heure.Opening -= cms_Heure_Opening;
				_cms_Heure.MouseWheel -= contextMenuStrip_MouseWheel;

				_cms_Heure.Dispose();
			}
			if (_TextBox1 != null)
			{
				_TextBox1.KeyDown -= TextBox1_KeyDown;
				_TextBox1.KeyPress -= TextBox1_KeyPress;
				_TextBox1.KeyUp -= TextBox1_KeyUp;
				_TextBox1.Enter -= TextBox1_Enter;
				_TextBox1.Leave -= TextBox1_Leave;
				_TextBox1.GotFocus -= TextBox1_GotFocus;
				_TextBox1.Validating -= TextBox1_Validating;
				_TextBox1.Validated -= TextBox1_Validated;
				// The layout gives the boxes the control's own font (TB.Font = Font), which is shared
				// (the form's, even once the control has left it): only the font the box was created with is disposed.
				if (ReferenceEquals(_TextBox1.Font, _TextBox1Font))
					_TextBox1.Font.Dispose();
				_TextBox1.Dispose();
			}
			if (_TextBox2 != null)
			{
				_TextBox2.KeyDown -= TextBox1_KeyDown;
				_TextBox2.KeyPress -= TextBox1_KeyPress;
				_TextBox2.KeyUp -= TextBox1_KeyUp;
				_TextBox2.Enter -= TextBox1_Enter;
				_TextBox2.Leave -= TextBox1_Leave;
				_TextBox2.GotFocus -= TextBox1_GotFocus;
				_TextBox2.Validating -= TextBox1_Validating;
				_TextBox2.Validated -= TextBox1_Validated;
				if (ReferenceEquals(_TextBox2.Font, _TextBox2Font))
					_TextBox2.Font.Dispose();
				_TextBox2.Dispose();
			}
		}

		/// <summary>
		/// Compares the parent form's current auto-scale dimensions with the base 6x13 font cell or
		/// 96 DPI. Example: Dpi mode at 120 gives 1.25 on both axes; Font mode at 7x15 gives about
		/// 1.167 and 1.154. No form, empty dimensions or another mode give 1.
		/// </summary>
		private void f_Init_ScaleFactor()
		{
			if (ParentForm == null || ParentForm.CurrentAutoScaleDimensions.IsEmpty)
			{
				_XScaleFactor = 1f;
				_YScaleFactor = 1f;
				return;
			}
			if (ParentForm.AutoScaleMode == AutoScaleMode.Font)
			{
				_XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 6;
				_YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 13;
			}
			else if (ParentForm.AutoScaleMode == AutoScaleMode.Dpi)
			{
				_XScaleFactor = ParentForm.CurrentAutoScaleDimensions.Width / 96;
				_YScaleFactor = ParentForm.CurrentAutoScaleDimensions.Height / 96;
			}
			else
			{
				_XScaleFactor = 1f;
				_YScaleFactor = 1f;
			}
		}

		/// <summary>
		/// Loads only the icons the data type shows and disposes the one it hides, so a Time box
		/// has no date image and a Date box no time image; the ResourceManager is created at most
		/// once per call.
		/// </summary>
		private void f_LoadIcons()
		{
			ResourceManager rm = null;
			// Load the date image only if necessary
			if (_BoxDataType != eDateTimeBoxDataType.Time)
			{
				rm = new ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
				_DateBtnImage = (Image)rm.GetObject("cal_calendrier16");
			}
			else
			{
				if (_DateBtnImage != null)
					_DateBtnImage.Dispose();
				_DateBtnImage = null;
			}

			// Load the time image only if necessary
			if (_BoxDataType != eDateTimeBoxDataType.Date)
			{
				if (rm == null)
				{
					rm = new ResourceManager("Calrevo.Controls.resImages", GetType().Assembly);
				}
				_TimeBtnImage = (Image)rm.GetObject("clock16");
			}
			else
			{
				if (_TimeBtnImage != null)
					_TimeBtnImage.Dispose();
				_TimeBtnImage = null;
			}
			// Set even when a resource came back null; f_DrawButtons then draws a plain rectangle
			// where the image would be.
			_ImageLoaded = true;
		}

		#endregion

		#region " Gestion de l'affichage "

		/// <summary>
		/// Positions the visible boxes, relying on button widths already set by f_SetButtonsBounds.
		/// With BoxLeft at -1 the boxes are right-aligned, with 3 pixels before each button.
		/// </summary>
		private void f_DrawTextBox()
		{
			int BoxLeft = Convert.ToInt32(Math.Round(_BoxLeft * _XScaleFactor));
			int DateWidth = Convert.ToInt32(Math.Round(_DateBoxWidth * _XScaleFactor));
			int TimeWidth = Convert.ToInt32(Math.Round(_TimeBoxWidth * _XScaleFactor));

			switch (_BoxDataType)
			{
				case eDateTimeBoxDataType.Date:
					{
						TextBox TB = TextBox1;
						TB.Visible = true;
						TB.Top = 0;
						TB.Width = DateWidth;
						if (_BoxLeft > -1)
						{
							TB.Left = BoxLeft;
						}
						else
						{
							// Example: Width 300, DateWidth 80 and a 16-pixel button give Left =
							// 300-80-16-3 = 201; the button then starts at 201+80+3 = 284 and ends
							// at the right edge.
							TB.Left = Width - DateWidth - _DateBtnBounds.Width - 3;
						}
						// The boxes take the control's font on every paint, which is why
						// Internal_Dispose checks which font a box holds.
						TB.Font = Font;
						TextBox2.Visible = false;
						break;
					}
				case eDateTimeBoxDataType.DateTime:
					{
						TextBox TB = TextBox1;
						TB.Visible = true;
						TB.Top = 0;
						TB.Width = DateWidth;
						if (_BoxLeft > -1)
						{
							TB.Left = BoxLeft;
						}
						else if (TimeBtnVisible)
						{
							// Right-aligned DateTime layout with three 3-pixel gaps. Example:
							// Width 300, DateWidth 80, TimeWidth 36 and both buttons 16 give
							// 300-80-16-36-16-9 = 143; the time box then lands at 300-36-16-3 =
							// 245 and its button at 284.
							TB.Left = Width - DateWidth - _DateBtnBounds.Width - TimeWidth - _TimeBtnBounds.Width - 9;
						}
						else
						{
							TB.Left = Width - DateWidth - _DateBtnBounds.Width - TimeWidth - 6;
						}
						TB.Font = Font;
						TextBox TB2 = TextBox2;
						TB2.Visible = true;
						TB2.Top = 0;
						TB2.Width = TimeWidth;
						// Only values above 0 count here, whereas a BoxLeft of 0 is a valid
						// position.
						if (_intTimeBoxLeft > 0)
						{
							TB2.Left = _intTimeBoxLeft;
						}
						else if (_intTimeBoxInterval > 0)
						{
							if (_BoxLeft > -1)
							{
								TB2.Left = BoxLeft + DateWidth + _DateBtnBounds.Width + _intTimeBoxInterval;
							}
							else if (TimeBtnVisible)
							{
								TB2.Left = Width - TB2.Width - _TimeBtnBounds.Width - 3 + _intTimeBoxInterval;
							}
							else
							{
								TB2.Left = Width - TB2.Width + _intTimeBoxInterval;
							}
						}
						else if (_BoxLeft > -1)
						{
							TB2.Left = BoxLeft + DateWidth + _DateBtnBounds.Width + 6;
						}
						else if (TimeBtnVisible)
						{
							TB2.Left = Width - TB2.Width - _TimeBtnBounds.Width - 3;
						}
						else
						{
							TB2.Left = Width - TB2.Width;
						}
						TB2.Font = Font;
						break;
					}
				case eDateTimeBoxDataType.Time:
					{
						TextBox1.Visible = false;
						TextBox TB = TextBox2;
						TB.Visible = true;
						TB.Top = 0;
						TB.Width = TimeWidth;
						if (_BoxLeft > -1)
						{
							TB.Left = BoxLeft;
						}
						else if (TimeBtnVisible)
						{
							TB.Left = Width - TB.Width - _TimeBtnBounds.Width - 3;
						}
						else
						{
							TB.Left = Width - TB.Width;
						}
						TB.Font = Font;
						break;
					}
			}
		}

		/// <summary>
		/// The label spans from x 0 to the left edge of the first visible box over the full height,
		/// drawn in gray when the control is disabled.
		/// </summary>
		private void f_DrawLabel(Graphics g)
		{
			Rectangle myLabelBounds = default(Rectangle);
			SolidBrush myLabelBrush;
			if (Enabled)
			{
				myLabelBrush = new SolidBrush(ForeColor);
			}
			else
			{
				myLabelBrush = new SolidBrush(SystemColors.GrayText);
			}

			myLabelBounds.X = 0;
			myLabelBounds.Y = 0;
			if (_BoxDataType == eDateTimeBoxDataType.Time)
			{
				myLabelBounds.Width = TextBox2.Left;
			}
			else
			{
				myLabelBounds.Width = TextBox1.Left;
			}
			myLabelBounds.Height = Height;
			// Alignment is set again on each paint because f_DrawDayNameText changes the same
			// StringFormat to Far and Near.
			_LabelFormat.Alignment = _LabelAlignment;
			_LabelFormat.LineAlignment = StringAlignment.Center;

			// Drawing errors are swallowed so a failing label does not stop the day name and
			// buttons from being painted.
			try
			{
				g.DrawString(_LabelText, _LabelFont, myLabelBrush, myLabelBounds, _LabelFormat);
			}
			catch (Exception)
			{

			}

			if (_LabelUnderline)
			{
				Pen myLinePen;
				// Underline on the bottom pixel row, as wide as the label area.
				Point myLinePoint1 = new Point(0, Height - 1);
				Point myLinePoint2 = new Point(myLabelBounds.Width, Height - 1);
				myLinePen = new Pen(_LineColor);
				g.DrawLine(myLinePen, myLinePoint1, myLinePoint2);
				myLinePen.Dispose();
			}
			myLabelBrush.Dispose();
		}

		/// <summary>
		/// Draws the abbreviated day name right-aligned just left of the visible box, inside the
		/// label area, so it overlaps any label text there.
		/// </summary>
		private void f_DrawDayNameText(Graphics g)
		{
			Rectangle myTextBounds = default(Rectangle);
			SolidBrush myBrush = new SolidBrush(_LeftTextForeColor);

			if (_DayNameText.Length == 0)
				return;
			// Width is measured so the text's right edge meets the box's left edge.
			myTextBounds.Width = Convert.ToInt32(Math.Ceiling(g.MeasureString(_DayNameText, Font).Width));
			if (_BoxDataType == eDateTimeBoxDataType.Time)
			{
				myTextBounds.X = TextBox2.Left - myTextBounds.Width;
			}
			else
			{
				myTextBounds.X = TextBox1.Left - myTextBounds.Width;
			}
			myTextBounds.Y = 2;
			myTextBounds.Height = Height - 2;
			_LabelFormat.Alignment = StringAlignment.Far;
			_LabelFormat.LineAlignment = StringAlignment.Near;
			try
			{
				g.DrawString(_DayNameText, Font, myBrush, myTextBounds, _LabelFormat);
			}
			catch (Exception)
			{
			}
			myBrush.Dispose();
		}

		/// <summary>
		/// Without an image the button is a square Height-2 pixels wide; either way the size is
		/// scaled and centered vertically, one pixel higher. Example: Height 20 and a 16x16 image
		/// at scale 1 give Y = (20-16)/2-1 = 1. X is set later by f_DrawButtons, since it depends
		/// on box positions.
		/// </summary>
		private void f_SetButtonsBounds()
		{
			Size ImageSize;

			if (_DateBtnImage == null)
			{
				ImageSize = new Size(Height - 2, Height - 2);
			}
			else
			{
				ImageSize = _DateBtnImage.Size;
			}
			ImageSize.Width = (int)Math.Round(ImageSize.Width * _XScaleFactor);
			ImageSize.Height = (int)Math.Round(ImageSize.Height * _YScaleFactor);

			_DateBtnBounds.Y = (Height - ImageSize.Height) / 2 - 1;
			_DateBtnBounds.Width = ImageSize.Width;
			_DateBtnBounds.Height = ImageSize.Height;

			if (_TimeBtnImage == null)
			{
				ImageSize = new Size(Height - 2, Height - 2);
			}
			else
			{
				ImageSize = _TimeBtnImage.Size;
			}
			ImageSize.Width = (int)Math.Round(ImageSize.Width * _XScaleFactor);
			ImageSize.Height = (int)Math.Round(ImageSize.Height * _YScaleFactor);

			_TimeBtnBounds.Y = (Height - ImageSize.Height) / 2 - 1;
			_TimeBtnBounds.Width = ImageSize.Width;
			_TimeBtnBounds.Height = ImageSize.Height;
		}

		/// <summary>
		/// Sets each button's X to its box's left plus scaled width plus 3, then draws it: a
		/// rectangle when the image is missing, a pushed highlight while pressed, disabled
		/// rendering when read-only.
		/// </summary>
		private void f_DrawButtons(Graphics g)
		{
			Pen myPenDummy;
			int DateWidth = Convert.ToInt32(Math.Round(_DateBoxWidth * _XScaleFactor));
			int TimeWidth = Convert.ToInt32(Math.Round(_TimeBoxWidth * _XScaleFactor));

			// Draw Date Button if necessary
			if (_BoxDataType != eDateTimeBoxDataType.Time)
			{
				_DateBtnBounds.X = TextBox1.Left + DateWidth + 3;
				if (_DateBtnImage == null)
				{
					myPenDummy = new Pen(Color.Black, 1);
					g.DrawRectangle(myPenDummy, _DateBtnBounds);
					myPenDummy.Dispose();
				}
				else
				{
					if (_DateBtnClic == true)
					{
						_ColorMan.DrawButtonHighlight(g, _DateBtnBounds, false, VSColorManager.HighlightMode.Pushed);
					}
					if (!TextBox1.ReadOnly)
					{
						g.DrawImage(_DateBtnImage, _DateBtnBounds);
					}
					else
					{
						_ColorMan.DrawImageDisabled(g, _DateBtnImage, _DateBtnBounds, BackColor);
					}
				}
			}

			// Draw Time Button if necessary
			if (_BoxDataType != eDateTimeBoxDataType.Date && _TimeBtnVisible == true)
			{
				_TimeBtnBounds.X = TextBox2.Left + TimeWidth + 3;
				if (_TimeBtnImage == null)
				{
					myPenDummy = new Pen(Color.Black, 1);
					g.DrawRectangle(myPenDummy, _TimeBtnBounds);
					myPenDummy.Dispose();
					// This return only skips the rest of the time-button drawing, which is the
					// last step of the method.
					return;
				}
				if (_TimeBtnClic == true)
				{
					_ColorMan.DrawButtonHighlight(g, _TimeBtnBounds, false, VSColorManager.HighlightMode.Pushed);
				}
				if (!TextBox2.ReadOnly)
				{
					g.DrawImage(_TimeBtnImage, _TimeBtnBounds);
				}
				else
				{
					_ColorMan.DrawImageDisabled(g, _TimeBtnImage, _TimeBtnBounds, BackColor);
				}
			}
		}

		#endregion

		#region " Gestion des dateTime "

		/// <summary>
		/// 'd' and 'g' follow the current culture's short patterns, while the time is always
		/// 24-hour 'HH:mm'.
		/// </summary>
		private void f_Init_BoxFormat()
		{
			_BoxDateFormat = "d";
			_BoxTimeFormat = "HH:mm";
			_BoxDateTimeFormat = "g";
			// Three optional alternatives anchored to the whole text: 'point' is digits, colon,
			// digits; 'heure' is digits, an h and optional digits; 'entier' is a remaining run
			// that starts with a non-h character. Example: '14:05' fills point, '930' fills
			// entier.
			_BoxTimeRegex = new System.Text.RegularExpressions.Regex(@"^[\s]{0,}((?<point>([\d]{1,})[\s]*:+[\s]*([\d]{1,})))?((?<heure>([\d]{1,})[\s]*[h|H][\s]{0,}([\d]{0,})))?((?<entier>[^h|H][\d^h^:]*))?$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// Lets the user type eight digits without separators. Example: with '/' as separator,
		/// '12345678' becomes '12/34/5678'; any other length, or text already holding a separator,
		/// is left alone.
		/// </summary>
		private void f_Add_Separator()
		{
			string Str = TextBox1.Text.Trim();
			if (Str.IndexOf(_DateTimeInfo.DateSeparator) == -1 & Str.Length == 8)
			{
				TextBox1.Text = Str.Substring(0, 2) + _DateTimeInfo.DateSeparator + Str.Substring(2, 2) + _DateTimeInfo.DateSeparator + Str.Substring(4, 4);
			}
		}

		/// <summary>
		/// Central setter used by validation and the calendar: it raises DateChanged only when the
		/// value really differs, but always redisplays so the boxes show the normalized text. No
		/// clamping happens here.
		/// </summary>
		private void f_Changer_Date(DateTime p_Date)
		{
			if (_BoxDate != p_Date)
			{
				_BoxDate = p_Date;
				f_Afficher_Date();
				DateChanged?.Invoke(this, new EventArgs());
			}
			else
			{
				f_Afficher_Date();
			}
		}

		/// <summary>
		/// Quoted separators keep the output in the fixed form yyyy-MM-dd HH:mm:ss in any culture;
		/// OnBindingParse uses it for string targets.
		/// </summary>
		private string f_Format_Date_ISO(DateTime p_Date)
		{
			return p_Date.ToString("yyyy'-'MM'-'dd HH':'mm':'ss");
		}

		private void f_Afficher_Date()
		{
			// Empty is tested on the date part only, so in Time mode a value on the empty day
			// still shows its time. Example: the empty day at 09:30 leaves the date box blank and
			// shows '09:30' in the time box.
			if (_BoxDate.Date == INTERNAL_NULLDATE)
			{
				_DayNameText = "";
				TextBox1.Text = "";
				if (_BoxDataType == eDateTimeBoxDataType.Time)
				{
					TextBox2.Text = _BoxDate.ToString(_BoxTimeFormat);
				}
				else
				{
					TextBox2.Text = "";
				}
			}
			else
			{
				if (_DayNameVisible)
				{
					_DayNameText = _BoxDate.ToString("ddd");
				}
				else
				{
					_DayNameText = "";
				}
				TextBox1.Text = _BoxDate.ToString(_BoxDateFormat);
				TextBox2.Text = _BoxDate.ToString(_BoxTimeFormat);
			}
			// Repaint so the day name and layout follow the new text.
			Invalidate();
		}

		/// <summary>
		/// Handles the calendar's DateSelected. A picked day at midnight keeps the typed time when
		/// the type includes a time and the time box parses: '14:05' adds 845 minutes.
		/// </summary>
		private void SelectionDateCalendrier(object sender, DateRangeEventArgs e)
		{
			int myIntMinutes = 0;
			DateTime newDate = e.Start;

			if (_BoxDataType != eDateTimeBoxDataType.Date && newDate.TimeOfDay == TimeSpan.Zero && f_Valider_Saisie_Heure(ref myIntMinutes) == true)
			{
				newDate = newDate.AddMinutes(myIntMinutes);
			}
			f_Changer_Date(newDate);
		}

		private void f_Ouvrir_calendrier()
		{
			Rectangle myScreenRect;
			DateTime newDate;
			int myIntMinutes = 0;

			// The calendar is created once and reused; every setting below is copied again on each
			// opening, so property changes made since the last opening apply.
			if (_oCalendar == null)
			{
				_oCalendar = new VSPickerCalendar();
				_oCalendar.DateSelected += SelectionDateCalendrier;
			}

			{
				ref VSPickerCalendar withBlock = ref _oCalendar;
				withBlock.MinDate = _MinDate;
				withBlock.MaxDate = _MaxDate;
				withBlock.BackColor = _CalBackColor;
				withBlock.ForeColor = _CalForeColor;
				withBlock.TitleBackColor = _CalTitleBackColor;
				withBlock.TitleForeColor = _CalTitleForeColor;
				withBlock.TrailingForeColor = _CalTrailingForeColor;
				withBlock.ButtonsVisible = _CalButtonsVisible;
				withBlock.ShowWeekNumbers = _CalShowWeekNumbers;
				// Opens at the date button's screen position.
				myScreenRect = RectangleToScreen(_DateBtnBounds);
				withBlock.Location = myScreenRect.Location;
				// Starts on today when the box is empty or its text does not parse.
				if (TextBox1.Text.Length == 0)
				{
					withBlock.CurrentDate = DateTime.Today;
				}
				else
				{
					try
					{
						withBlock.CurrentDate = DateTime.Parse(TextBox1.Text, _DateTimeInfo, DateTimeStyles.AllowWhiteSpaces);
					}
					catch (Exception)
					{
						withBlock.CurrentDate = DateTime.Today;
					}
				}
			}

			_CalendarOpened = true;
			// Modal, so this returns only after the user closes the calendar.
			if (_oCalendar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				newDate = _oCalendar.CurrentDate;
				// Same time-keeping rule as SelectionDateCalendrier; if that handler already
				// applied this value, f_Changer_Date raises no second DateChanged.
				if (_BoxDataType != eDateTimeBoxDataType.Date && newDate.TimeOfDay == TimeSpan.Zero && f_Valider_Saisie_Heure(ref myIntMinutes) == true)
				{
					newDate = newDate.AddMinutes(myIntMinutes);
				}
				f_Changer_Date(newDate);
				// With a time part, focus goes on to the time box; a Date box moves focus to the
				// next control, falling back to the date box if that step throws.
				if (_BoxDataType != eDateTimeBoxDataType.Date)
				{
					TextBox2.Focus();
				}
				else
				{
					try
					{
						ParentForm.SelectNextControl(this, true, true, true, true);
						ParentForm.ActiveControl.Focus();
					}
					catch
					{
						TextBox1.Focus();
					}
				}
			}
			else
			{
				TextBox1.Focus();
				TextBox1.SelectionLength = 0;
			}
		}

		private void f_Ouvrir_Menu_Contextuel_Heures()
		{
			// A DateTime box with no date gets no menu, matching TextBox2_GotFocus, which skips
			// the time box in that state.
			if (_BoxDataType == eDateTimeBoxDataType.DateTime && _BoxDate == INTERNAL_NULLDATE)
				return;

			var myTextBox = TextBox2;
			myTextBox.Focus();
			myTextBox.SelectionStart = myTextBox.TextLength;
			myTextBox.SelectionLength = 0;
			myTextBox.ScrollToCaret();

			cms_Heure.Visible = true;

			// Shown at the time button in client coordinates, 11 pixels above its top; the Opening
			// event rebuilds the entries before they appear.
			cms_Heure.Show(this, _TimeBtnBounds.X, _TimeBtnBounds.Y - 11);

			cms_Heure.Focus();

		}

		/// <summary>
		/// Rebuilds the entries from scratch and resets every tracking field. A typed time that
		/// does not parse counts as 0 minutes, so only a 00:00 entry can become current and nothing
		/// is highlighted.
		/// </summary>
		private void MenuContextuel_Heure_Construire(object sender, CancelEventArgs e)
		{
			VSTimeSlot myPlage;
			bool myFirst = false;
			bool myBlnHeureOk = false;
			int myIntMinutes = 0;

			cms_Heure.Items.Clear();
			_First_cms_Item = null;
			_Last_cms_Item = null;
			_Current_cms_Item = null;
			_Nb_Items_After_Current = 0;

			myBlnHeureOk = f_Valider_Saisie_Heure(ref myIntMinutes);
			if (myBlnHeureOk == false)
			{
				myIntMinutes = 0;
			}

			if (_Plages.Count == 0)
			{
				myPlage = new VSTimeSlot();
				MenuContextuel_Heure_Ajouter_Plage(myPlage, myIntMinutes, myBlnHeureOk);
			}
			else
			{
				foreach (var myPlage_loopVariable in _Plages)
				{
					myPlage = myPlage_loopVariable;
					// A separator goes between ranges, never before the first one.
					if (myFirst == true)
					{
						cms_Heure.Items.Add("-");
					}
					myFirst = true;
					MenuContextuel_Heure_Ajouter_Plage(myPlage, myIntMinutes, myBlnHeureOk);
				}
			}
			// The first and last items are time entries, because separators are only added between
			// ranges.
			_First_cms_Item = (ToolStripMenuItem)cms_Heure.Items[0];
			_Last_cms_Item = (ToolStripMenuItem)cms_Heure.Items[cms_Heure.Items.Count - 1];
		}

		/// <summary>
		/// Adds one entry per step from FromTime to ToTime inclusive. Example: 08:00 to 10:00 with
		/// a 30-minute step gives five entries; a typed 09:05 (545 minutes) makes 09:00 current
		/// with 2 entries after it, and only an exact 09:00 would be colored green.
		/// </summary>
		private void MenuContextuel_Heure_Ajouter_Plage(VSTimeSlot p_Plage, int p_MinutesAvant, bool p_HeureCorrecte)
		{
			TimeSpan myTimeBefore;
			ToolStripMenuItem myItem;
			TimeSpan myCreneau = new TimeSpan(0, _Creneau, 0);

			myTimeBefore = p_Plage.FromTime;
			while (TimeSpan.Compare(myTimeBefore, p_Plage.ToTime) < 1)
			{
				string myText = myTimeBefore.ToString("hh\\:mm");
				myItem = (ToolStripMenuItem)cms_Heure.Items.Add(myText, null, MenuContextuel_Heure_Changer);
				// Each later entry not after the typed time replaces the current one, so across
				// ranges the last such entry wins and the counter restarts.
				if (p_MinutesAvant >= myTimeBefore.TotalMinutes)
				{
					_Current_cms_Item = myItem;
					_Nb_Items_After_Current = 0;
				}
				else if (_Current_cms_Item != null)
				{
					_Nb_Items_After_Current += 1;
				}
				if (p_HeureCorrecte == true && p_MinutesAvant == myTimeBefore.TotalMinutes)
				{
					myItem.BackColor = Color.LightGreen;
				}
				myTimeBefore = myTimeBefore.Add(myCreneau);
			}
		}

		/// <summary>
		/// A menu item's ToString gives its text, so the chosen 'hh:mm' replaces the time box;
		/// validation passes true, which skips the MinDate/MaxDate check, and Validated is raised
		/// directly.
		/// </summary>
		private void MenuContextuel_Heure_Changer(object sender, EventArgs e)
		{
			var TB2 = TextBox2;
			TB2.Text = sender.ToString();
			f_Valider_Saisie(true);
			TB2.Focus();
			TB2.SelectionStart = TB2.TextLength;
			TB2.SelectionLength = 0;
			TB2.ScrollToCaret();
			Validated?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Discards the parsed value; the argument reaches the skip-range parameter, so true
		/// bypasses the MinDate/MaxDate check.
		/// </summary>
		protected virtual bool f_Valider_Saisie(bool p_Valider_MinMax)
		{
			object myObj = null;
			return f_Valider_Saisie(p_Valider_MinMax, out myObj);

		}

		/// <summary>
		/// Parses the visible boxes into one value; on failure it shows a message and restores the
		/// displayed value, and on success it commits through f_Changer_Date. p_saut_date_heure
		/// skips only the range check.
		/// </summary>
		private bool f_Valider_Saisie(bool p_saut_date_heure, out object p_Value)
		{
			DateTime myDateTime;
			int myIntMinutes = 0;
			p_Value = null;
			if (_BoxDataType == eDateTimeBoxDataType.Time)
			{
				if (f_Valider_Saisie_Heure(ref myIntMinutes) == true)
				{
					// Time mode keeps the current date part and replaces the time; no range check
					// applies on this path.
					myDateTime = _BoxDate.Date.AddMinutes(myIntMinutes);
				}
				else
				{
					f_Afficher_message(2);
					f_Afficher_Date();
					return false;
				}
			}
			else if (TextBox1.Text.Trim().Length > 0)
			{
				try
				{
					// Separators are inserted before parsing, so eight raw digits are accepted.
					f_Add_Separator();
					myDateTime = DateTime.Parse(TextBox1.Text, _DateTimeInfo, DateTimeStyles.AllowWhiteSpaces);
				}
				catch (Exception)
				{
					TextBox1.Select(0, TextBox1.Text.Length);
					f_Afficher_message(0);
					f_Afficher_Date();
					return false;
				}

				if (_BoxDataType == eDateTimeBoxDataType.DateTime)
				{
					// An empty time box yields 0 minutes, so a DateTime with no time is stored at
					// midnight.
					if (f_Valider_Saisie_Heure(ref myIntMinutes) == true)
					{
						myDateTime = myDateTime.AddMinutes(myIntMinutes);
					}
					else
					{
						f_Afficher_message(2);
						f_Afficher_Date();
						return false;
					}
				}

				// Non-short-circuit operators, but every operand is a plain comparison, so the
				// result equals the && and || form.
				if (!p_saut_date_heure & (myDateTime < _MinDate | myDateTime > _MaxDate))
				{
					TextBox1.Select(1, TextBox1.Text.Length);
					f_Afficher_message(1);
					f_Afficher_Date();
					return false;
				}
			}
			else
			{
				// A blank date box empties the value for both the Date and DateTime types.
				myDateTime = INTERNAL_NULLDATE;
			}
			f_Changer_Date(myDateTime);
			p_Value = myDateTime;
			return true;
		}

		/// <summary>
		/// Reads the time box as minutes after midnight, replacing 'h' with ':' first, so '14h05'
		/// reads like '14:05' (845). Digits without a colon get one inserted by length: '9' is 9:00
		/// (540), '930' is 9:30 (570), '1430' is 14:30 (870); five or more digits fail. Empty text
		/// is accepted as 0.
		/// </summary>
		private bool f_Valider_Saisie_Heure(ref int p_intMinutes)
		{
			var mymatch = _BoxTimeRegex.Match(TextBox2.Text.ToLower().Replace("h", ":"));
			var myStrEntier = mymatch.Groups["entier"].Value.Trim();
			var myStrPoint = mymatch.Groups["point"].Value.Trim();
			p_intMinutes = 0;
			bool blnProgrammatic = false;
			if (TextBox2.Text.Trim().Length == 0)
			{
				p_intMinutes = 0;
				blnProgrammatic = true;
			}
			else if (!string.IsNullOrEmpty(myStrEntier))
			{
				if (myStrEntier.IndexOf(":") > 0)
				{
					if (f_Extraire_Saisie_Heure(ref p_intMinutes, myStrEntier) == true && p_intMinutes == 0)
					{
						blnProgrammatic = true;
					}
				}
				else
				{
					switch (myStrEntier.Length)
					{
						case 1:
						case 2:
							myStrEntier = myStrEntier + ":";
							break;
						case 3:
							myStrEntier = myStrEntier.Substring(0, 1) + ":" + myStrEntier.Substring(1);
							break;
						case 4:
							myStrEntier = myStrEntier.Substring(0, 2) + ":" + myStrEntier.Substring(2);
							break;
						default:
							myStrEntier = string.Empty;
							p_intMinutes = 0;
							break;
					}
					if (!string.IsNullOrEmpty(myStrEntier) && f_Extraire_Saisie_Heure(ref p_intMinutes, myStrEntier) == true && p_intMinutes == 0)
					{
						blnProgrammatic = true;
					}
				}
			}
			else if (!string.IsNullOrEmpty(myStrPoint))
			{
				if (f_Extraire_Saisie_Heure(ref p_intMinutes, myStrPoint) == true && p_intMinutes == 0)
				{
					blnProgrammatic = true;
				}
			}
			// Minutes are 0 both after a failed extraction and for a valid midnight;
			// blnProgrammatic marks the valid cases, empty text or a parsed 00:00, so only
			// failures return false. Example: '99' becomes '99:', the hour exceeds 23 and false is
			// returned.
			if (blnProgrammatic == false && p_intMinutes == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The text must contain a colon, because details[1] is read unconditionally. Hours above
		/// 23 or minutes above 59 reset the result to 0 and return false. Example: "14:05" gives
		/// 14*60+5 = 845. Non-numeric or out-of-range parts also return false.
		/// </summary>
		private bool f_Extraire_Saisie_Heure(ref int p_intMinutes, string p_chaine_points)
		{
			var details = p_chaine_points.Split(':');
			int myInt;
			p_intMinutes = 0;
			// An empty hour part counts as 0, so ':30' gives 30.
			if (details[0].Length > 0)
			{
				if (!int.TryParse(details[0].Trim(), out myInt) || myInt > 23)
				{
					p_intMinutes = 0;
					return false;
				}
				else
				{
					p_intMinutes = myInt * 60;
				}
			}
			// An empty minute part counts as 0, so '14:' gives 840.
			if (details[1].Length > 0)
			{
				if (!int.TryParse(details[1].Trim(), out myInt) || myInt > 59)
				{
					p_intMinutes = 0;
					return false;
				}
				else
				{
					p_intMinutes = p_intMinutes + myInt;
				}
			}
			return true;
		}

		/// <summary>
		/// Index 1 means out of range, 2 a bad time, any other value a bad date; the message box
		/// blocks until closed and uses LabelText as its caption.
		/// </summary>
		private void f_Afficher_message(int Index)
		{
			string myString;
			switch (Index)
			{
				case 1: // Hors limite
					{
						string myStrFmt;
						if (_BoxDataType == eDateTimeBoxDataType.DateTime)
						{
							myStrFmt = _BoxDateTimeFormat;
						}
						else
						{
							myStrFmt = _BoxDateFormat;
						}
						if (_Msg_MinMax.Length > 0)
						{
							// Example: a Msg_MinMax of 'Between %1 and %2' gets both bounds in the
							// date or date-time pattern.
							myString = _Msg_MinMax.Replace("%1", _MinDate.ToString(myStrFmt));
							myString = myString.Replace("%2", _MaxDate.ToString(myStrFmt));
						}
						else
						{
							myString = "La date doit être comprise entre le " + _MinDate.ToString(myStrFmt) + " et le " + _MaxDate.ToString(myStrFmt) + ".";
						}

						break;
					}
				case 2: // erreur de saisie de l'heure
					{
						if (_Msg_IncorrectTime.Length > 0)
						{
							myString = _Msg_IncorrectTime;
						}
						else
						{
							myString = "Heure incorrecte. Veuillez saisir au format Heures:Minutes.";
						}

						break;
					}
				default:
					{
						if (_Msg_IncorrectValue.Length > 0)
						{
							myString = _Msg_IncorrectValue + " : " + TextBox1.Text;
						}
						else
						{
							myString = "Date incorrecte : " + TextBox1.Text;
						}

						break;
					}
			}
			MessageBox.Show(myString, LabelText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		#endregion

		#region " Méthodes Publiques "

		/// <summary>
		/// Keeps a popup of FormSize inside the primary display's working area, starting from the
		/// date button's screen position. Example: a working width of 1920, a popup 250 wide and
		/// the button at x 1800 give x 1670.
		/// </summary>
		public Point f_Calculer_PopUp_Location(Size FormSize, Rectangle BtnBounds)
		{
			Rectangle ScreenRect = RectangleToScreen(_DateBtnBounds);
			Rectangle WorkArea = SystemInformation.WorkingArea;

			Point p = default(Point);
			if (ScreenRect.Left + FormSize.Width > WorkArea.Width)
			{
				p.X = WorkArea.Width - FormSize.Width;
			}
			else
			{
				p.X = ScreenRect.Left;
			}
			if (ScreenRect.Top + FormSize.Height > WorkArea.Height)
			{
				p.Y = WorkArea.Height - FormSize.Height;
			}
			else
			{
				p.Y = ScreenRect.Top;
			}
			return p;
		}

		/// <summary>
		/// Binds BoxDate to DataMember; the Format and Parse handlers translate between database
		/// nulls or strings and the empty value, and Internal_Dispose detaches them.
		/// </summary>
		public void BindData(object DataSource, string DataMember)
		{
			_BindData = new Binding("BoxDate", DataSource, DataMember);
			DataBindings.Add(_BindData);
			_BindData.Format += OnBindingFormat;
			_BindData.Parse += OnBindingParse;
		}

		public Point Get_LeftPopUp_Location(Size FormSize)
		{
			return f_Calculer_PopUp_Location(FormSize, _DateBtnBounds);
		}

		public void SelectAll()
		{
			switch (_BoxDataType)
			{
				case eDateTimeBoxDataType.Date:
				case eDateTimeBoxDataType.DateTime:
					{
						if (TextBox1.Text.Length > 0)
						{
							TextBox1.SelectAll();
						}
						break;
					}
				case eDateTimeBoxDataType.Time:
					{
						if (TextBox2.Text.Length > 0)
						{
							TextBox2.SelectAll();
						}
						break;
					}
			}
		}

		/// <summary>
		/// Empties the value directly, with no validation and no DateChanged.
		/// </summary>
		public void SetNullDate()
		{
			_BoxDate = INTERNAL_NULLDATE;
			f_Afficher_Date();
		}

		/// <summary>
		/// Compares the full value, so a Time value on the empty day with a non-midnight time does
		/// not count as null here, unlike the date-only test in f_Afficher_Date.
		/// </summary>
		public bool IsNullDate()
		{
			return _BoxDate == INTERNAL_NULLDATE;
		}

		/// <summary>
		/// Takes a design width and applies the parent form's scale factor; for example, 200 at
		/// 1.25 gives 250.
		/// </summary>
		public void SetNewWidth(int p_Width)
		{
			f_Init_ScaleFactor();
			Width = Convert.ToInt32(Math.Round(p_Width * _XScaleFactor));
		}

		public void ClearPlages()
		{
			_Plages.Clear();
		}

		public void AddPlage(VSTimeSlot p_Plage)
		{
			_Plages.Add(p_Plage);
		}

		#endregion

		#region " Evènements "

		public event System.EventHandler LeftButtonClick;

		/// <summary>
		/// KeyPress, KeyDown and KeyUp are raised from the inner boxes' handlers with this control
		/// as sender.
		/// </summary>
		public event KeyPressEventHandler KeyPress;

		public event KeyEventHandler KeyDown;

		public event KeyEventHandler KeyUp;
		/// <summary>
		/// Validating passes the inner box as sender; ValidatingValue follows it with the parsed
		/// value and can still cancel.
		/// </summary>
		public event CancelEventHandler Validating;

		public event VSCancelEventHandler ValidatingValue;
		public event EventHandler Validated;

		/// <summary>
		/// Raised only by f_Changer_Date, when the value really changes.
		/// </summary>
		public event EventHandler DateChanged;

		#endregion



		private void OnImageListHandleRecreated(object sender, EventArgs e)
		{
			_ImageLoaded = false;
			Invalidate();
		}

		#region " Méthodes Surchargées "

		/// <summary>
		/// Layout happens here on each paint, in a required order: scale factors, icons, Height
		/// matched to the date box, button sizes (which need Height), box positions (which need
		/// button widths), then label, day name and buttons (which need box positions).
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			f_Init_ScaleFactor();
			if (_ImageLoaded == false)
				f_LoadIcons();
			Height = TextBox1.Height;
			f_SetButtonsBounds();
			f_DrawTextBox();
			f_DrawLabel(pe.Graphics);
			f_DrawDayNameText(pe.Graphics);
			f_DrawButtons(pe.Graphics);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Resizing only repaints; the new layout is computed in OnPaint.
			Invalidate();
		}

		/// <summary>
		/// A press only marks the button and repaints it pushed; the picker opens on mouse up.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (DesignMode == true)
				return;
			if (_DateBtnBounds.Contains(e.X, e.Y) && TextBox1.ReadOnly == false && _BoxDataType != eDateTimeBoxDataType.Time)
			{
				_DateBtnClic = true;
				Invalidate(_DateBtnBounds);
			}
			else if (_TimeBtnBounds.Contains(e.X, e.Y) && TextBox2.ReadOnly == false && _BoxDataType != eDateTimeBoxDataType.Date)
			{
				_TimeBtnClic = true;
				Invalidate(_TimeBtnBounds);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (DesignMode == true)
				return;
			//Garde fou
			if (ActiveControl == null)
			{
				// si this n'a pas le focus (car dans "AcceptButton" d'un formulaire) 
				// cela génère une erreur dans f_Ouvrir_Calendrier() / f_Ouvrir_Menu_Contextuel_heures()
				return;
			}

			// The flag is cleared and the button repainted before the modal calendar opens.
			if (_DateBtnClic & TextBox1.ReadOnly == false)
			{
				_DateBtnClic = false;
				Invalidate(_DateBtnBounds);
				f_Ouvrir_calendrier();
			}
			else if (_TimeBtnClic & TextBox2.ReadOnly == false)
			{
				_TimeBtnClic = false;
				Invalidate(_TimeBtnBounds);
				f_Ouvrir_Menu_Contextuel_Heures();
			}
		}

		/// <summary>
		/// Shows a hand cursor over an enabled button that the current type displays.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (TextBox1.ReadOnly == false && _DateBtnBounds.Contains(e.X, e.Y) && _BoxDataType != eDateTimeBoxDataType.Time)
			{
				Cursor = Cursors.Hand;
			}
			else if (TextBox2.ReadOnly == false && _TimeBtnBounds.Contains(e.X, e.Y) && _BoxDataType != eDateTimeBoxDataType.Date)
			{
				Cursor = Cursors.Hand;
			}
			else
			{
				Cursor = Cursors.Default;
			}
		}

		#endregion

		#region " Gestion du clavier "

		/// <summary>
		/// Subscribers see the key first and can mark it handled to suppress the built-in keys.
		/// Escape restores the stored value's text, Enter validates without the range check and
		/// moves on when it succeeds, and Ctrl+A selects all.
		/// </summary>
		private void TextBox1_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDown?.Invoke(this, e);
			if (e.Handled == true)
				return;
			switch (e.KeyValue)
			{
				case (int)Keys.Escape:
					TextBox1.Text = _BoxDate.ToString(_BoxDateFormat);
					TextBox1.SelectionLength = 0;
					e.Handled = true;
					break;
				case  (int)Keys.Enter:
					if (f_Valider_Saisie(true))
					{
						ParentForm.SelectNextControl(this, true, true, true, true);
					}
					else
					{
						TextBox1.Focus();
					}
					e.Handled = true;
					break;
				case (int)Keys.A:
					if (e.Control)
					{
						TextBox1.SelectAll();
						e.Handled = true;
					}
					break;
			}

		}

		/// <summary>
		/// Same handling for the time box, with Escape restoring the 'HH:mm' text.
		/// </summary>
		private void TextBox2_KeyDown(object sender, KeyEventArgs e)
		{
			KeyDown?.Invoke(this, e);
			if (e.Handled)
				return;
			switch (e.KeyValue)
			{
				case (int)Keys.Escape:
					TextBox2.Text = _BoxDate.ToString(_BoxTimeFormat);
					TextBox2.SelectionLength = 0;
					e.Handled = true;
					break;
				case (int)Keys.Enter:
					if (f_Valider_Saisie(true))
					{
						ParentForm.SelectNextControl(this, true, true, true, true);
					}
					else
					{
						TextBox2.Focus();
					}
					e.Handled = true;
					break;
				case (int)Keys.A:
					if (e.Control)
					{
						TextBox2.SelectAll();
						e.Handled = true;
					}
					break;
			}
		}

		private void TextBox1_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits, the culture's date separator when it is one character, and control keys
			// reach the box; rejected keys are not forwarded to KeyPress subscribers.
			if (!char.IsDigit(e.KeyChar) && !(e.KeyChar.ToString() == _DateTimeInfo.DateSeparator) && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			else
			{
				KeyPress?.Invoke(this, e);
			}
		}

		private void TextBox2_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only digits, ':', 'h', 'H' and control keys are accepted.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != ':' && e.KeyChar != 'h' && e.KeyChar != 'H' && !char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			else
			{
				KeyPress?.Invoke(this, e);
			}
		}

		private void TextBox1_KeyUp(object sender, KeyEventArgs e)
		{
			// Up and Down are marked handled and not forwarded; every other key goes to KeyUp
			// subscribers.
			switch (e.KeyValue)
			{
				case (int)Keys.Up:
					e.Handled = true;
					break;
				case (int)Keys.Down:
					e.Handled = true;
					break;
				default:
					KeyUp?.Invoke(this, e);
					break;
			}
		}

		private void TextBox2_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyValue)
			{
				case (int)Keys.Up:
					e.Handled = true;
					break;
				case (int)Keys.Down:
					e.Handled = true;
					break;
				default:
					KeyUp?.Invoke(this, e);
					break;
			}
		}

		#endregion

		#region " Gestion de la prise du focus "

		/// <summary>
		/// With SelectOnFocus the text is selected; otherwise the control's own Enter handling runs
		/// through base.OnEnter.
		/// </summary>
		private void TextBox1_Enter(object sender, EventArgs e)
		{
			if (!TextBox1.ReadOnly)
			{
					if (_blnSelectFieldOnFocus)
					{
						TextBox1.Focus();
						TextBox1.SelectAll();
					}
					else
					{
						base.OnEnter(e);
					}
			}

		}

		private void TextBox1_Leave(object sender, EventArgs e)
		{
			TextBox1.SelectionStart = 0;
			TextBox1.SelectionLength = 0;
			// Runs validation directly with a new CancelEventArgs whose result is discarded, so a
			// failed entry shows its message and restores the displayed value, but focus still
			// leaves.
			TextBox1_Validating(TextBox1, new CancelEventArgs());

		}

		private void TextBox2_Enter(object sender, EventArgs e)
		{
			if (!TextBox2.ReadOnly)
			{
				if (_blnSelectFieldOnFocus)
				{
					TextBox2.Focus();
					TextBox2.SelectAll();
				}
			}
		}

		private void TextBox2_Leave(object sender, EventArgs e)
		{
			TextBox2.SelectionStart = 0;
			TextBox2.SelectionLength = 0;
			TextBox2_Validating(TextBox1, new CancelEventArgs());
		}

		private void TextBox1_GotFocus(object sender, EventArgs e)
		{
			// A read-only box passes focus on to the next control so it cannot be edited; any
			// failure in doing so is ignored.
			if (TextBox1.ReadOnly)
			{
				try
				{
					if (ParentForm != null)
					{
						ParentForm.SelectNextControl(this, true, true, true, true);
						ParentForm.ActiveControl.Focus();
					}
				}
				catch
				{

				}
			}
			else if (_blnSelectFieldOnFocus)
			{
				TextBox1.SelectAll();
			}

		}

		private void TextBox2_GotFocus(object sender, EventArgs e)
		{
			if (TextBox2.ReadOnly == true)
			{
				try
				{
					if (ParentForm != null)
					{
						ParentForm.SelectNextControl(this, true, true, true, true);
						ParentForm.ActiveControl.Focus();
					}
				}
				catch
				{

				}
			}
			else if (_BoxDataType == eDateTimeBoxDataType.DateTime && _BoxDate.Date == INTERNAL_NULLDATE)
			{
				if (ParentForm != null)
				{
					ParentForm.SelectNextControl(this, true, true, true, true);
					ParentForm.ActiveControl.Focus();
				}
			}
			else if (_blnSelectFieldOnFocus)
			{
				TextBox2.SelectAll();
			}
		}

		#endregion

		#region " Gestion de la perte du focus "

		private void TextBox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			object newval = null;
			// When focus is moving to the time box the pair is edited together, so the range check
			// and the public events are skipped and only the final exit validates the range.
			bool blnSautDateHeure = ActiveControl == TextBox2;
			if (f_Valider_Saisie(blnSautDateHeure, out newval))
			{
				if (!blnSautDateHeure)
				{
					Validating?.Invoke(sender, e);
					if (!e.Cancel)
					{
						// Subscribers get the parsed value and can still cancel.
						var e2 = new VSCancelEventArgs(e.Cancel, newval);
						ValidatingValue?.Invoke(this, e2);
						e.Cancel = e2.Cancel;
					}
				}
			}
			else
			{
				// Cancelling keeps focus in the box.
				e.Cancel = true;
			}
		}

		private void TextBox2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			object newval = null;
			bool blnSautDateHeure = ActiveControl == TextBox1;
			if (f_Valider_Saisie(blnSautDateHeure, out newval))
			{
				if (!blnSautDateHeure)
				{
					Validating?.Invoke(sender, e);
					if (!e.Cancel)
					{
						var e2 = new VSCancelEventArgs(e.Cancel, newval);
						ValidatingValue?.Invoke(this, e2);
						e.Cancel = e2.Cancel;
					}
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		private void TextBox1_Validated(object sender, System.EventArgs e)
		{
			// Raised only when focus leaves the pair, not when it moves from date to time.
			if (ActiveControl != TextBox2)
			{
				Validated?.Invoke(this, e);
			}
		}

		private void TextBox2_Validated(object sender, System.EventArgs e)
		{
			if (ActiveControl != TextBox1)
			{
				Validated?.Invoke(this, e);
			}
		}

		#endregion

		#region " Gestionnaire d'évènements du menu d'heures "

		/// <summary>
		/// Selects the current entry and sends up to three Down keys, which moves the selection
		/// that far down the fixed-height menu so entries after the current time are shown.
		/// Example: with 2 entries after it, two Down keys are sent.
		/// </summary>
		private void cms_Heure_Opened(object sender, EventArgs e)
		{
			int i;

			if (_Current_cms_Item != null)
			{
				_Current_cms_Item.Select();
				if (_Nb_Items_After_Current > 0)
				{
					var loopTo = Math.Min(3, _Nb_Items_After_Current);
					for (i = 1; i <= loopTo; i++)
					{
						SendKeys.SendWait("{DOWN}");
					}
					SendKeys.Flush();
				}
			}
		}

		private void cms_Heure_Opening(object sender, CancelEventArgs e)
		{
			MenuContextuel_Heure_Construire(sender, e);
		}

		/// <summary>
		/// Scrolls the fixed-height menu by one entry per wheel event, selecting the top or bottom
		/// visible item and sending Up or Down, and stops once the first or last entry is already
		/// visible. Menus with fewer than three items are ignored.
		/// </summary>
		private void contextMenuStrip_MouseWheel(object sender, MouseEventArgs e)
		{
			var myMenu = (ContextMenuStrip)sender;
			if (myMenu == null || myMenu.Items.Count < 3)
				return;
			var myDelta = e.Delta > 0;
			var myUpItem = myMenu.GetItemAt(myMenu.DisplayRectangle.Left, myMenu.DisplayRectangle.Top + myMenu.Padding.Top);
			var myDownItem = myMenu.GetItemAt(myMenu.DisplayRectangle.Left, myMenu.DisplayRectangle.Bottom - myMenu.Padding.Bottom - 1);
			myMenu.Select();
			if (myDelta)
			{
				if (myUpItem != _First_cms_Item)
				{
					myUpItem.Select();
					SendKeys.SendWait("{UP}");
					SendKeys.Flush();
				}
			}
			else if (myDownItem != null && _Last_cms_Item != myDownItem)
			{
				myDownItem.Select();
				SendKeys.SendWait("{DOWN}");
				SendKeys.Flush();
			}
		}

		#endregion


		/// <summary>
		/// Source to control: DBNull and strings that do not parse, empty strings included, become
		/// the empty value; strings that parse become dates, and other values pass through
		/// unchanged.
		/// </summary>
		private void OnBindingFormat(object sender, ConvertEventArgs cevent)
		{
			if (cevent.Value is DBNull)
			{
				cevent.Value = INTERNAL_NULLDATE;
			}
			else
			{
				// Dans le cas ou un champ date est ''
				if (cevent.Value is string)
				{
					DateTime myDate;
					if (!DateTime.TryParse((string)cevent.Value, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out myDate))
						cevent.Value = INTERNAL_NULLDATE;
					else
						cevent.Value = myDate;
				}
			}
		}

		/// <summary>
		/// Control to source: the empty value becomes DBNull, and for string targets the date is
		/// written in the fixed ISO-like text.
		/// </summary>
		private void OnBindingParse(object sender, ConvertEventArgs cevent)
		{
			if ((DateTime)cevent.Value == INTERNAL_NULLDATE)
			{
				cevent.Value = DBNull.Value;
			}
			else if (cevent.DesiredType == typeof(string))
			{
				cevent.Value = f_Format_Date_ISO((DateTime)cevent.Value);
			}
		}

	}
}
