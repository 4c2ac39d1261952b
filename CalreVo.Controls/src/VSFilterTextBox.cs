/*
 * Turns text typed into the box into a row-filter expression for one or more columns, written in
 * Dataset expression syntax or SQL Server syntax depending on Engine. BuildFilter chooses the
 * input text, sets the engine tokens, then routes the text by column count, by whether it is a ';'
 * list, and by ColumnType to builders that return either a filter fragment or the sentinel "?" for
 * bad syntax. Ranges for numbers, dates and durations are parsed by one small state machine; date
 * bounds then get a second pass that turns them into literals or date-part expressions.
 * SetDataValue works the other way, formatting a value for display and storing it in _Value, which
 * BuildFilter then prefers over the box text. The builders share the engine token fields and
 * _DatePartCharacter, so f_Preparer_selon_moteur must run before any of them.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace CalreVo.Controls
{
	public class VSFilterTextBox : VSTextBox
	{
		private System.ComponentModel.IContainer components;

		//UserControl overrides dispose to clean up the component list.
		public void Dispose()
		{
			base.Dispose();
		}
		protected override void Dispose(bool disposing)
		{
			// components is only created by InitializeComponent, so the null check covers a
			// dispose before construction has finished and the finalizer path, where disposing is
			// false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Written only by BuildFilter; it is empty when the box is empty or when the last build
		/// failed.
		/// </summary>
		private string _Filter = "";
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Chaine sql de filtrage.")
		]
		public string Filter
		{
			get
			{
				return this._Filter;
			}
		}

		/// <summary>
		/// Appended to BoxText when a build fails and stripped again at the start of the next
		/// BuildFilter, so repeated failures do not pile it up.
		/// </summary>
		private string _FilterErrorFlag = " (?)";
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(" (?)"),
		System.ComponentModel.Description("Chaine de témoin d'erreur dans la chaine de filtrage.")
		]
		public string FilterErrorFlag
		{
			get
			{
				return _FilterErrorFlag;
			}
			set
			{
				this._FilterErrorFlag = value;
			}
		}

		/// <summary>
		/// May hold several names separated by ';'; each is filtered with the same text and the
		/// results are joined with OR.
		/// </summary>
		private string _ColumnName = "";
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Nom de la colonne associée au contrôle.")
		]
		public string ColumnName
		{
			get { return _ColumnName; }
			set { _ColumnName = value; }
		}

		private eFilterTextBoxColumnType _ColumnType;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(eFilterTextBoxColumnType.String),
		System.ComponentModel.Description("Type de donnée.")
		]
		public eFilterTextBoxColumnType ColumnType
		{
			get { return _ColumnType; }
			set { _ColumnType = value; }
		}

		/// <summary>
		/// When true, the column is wrapped in a CONVERT or CAST for numeric types, and dates and
		/// booleans are written as quoted strings instead of native literals.
		/// </summary>
		private bool _ColumnCast = false;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(false),
		System.ComponentModel.Description("Indique que la colonne est en réalité de type string et doit être convertie.")
		]
		public bool ColumnCast
		{
			get { return _ColumnCast; }
			set { _ColumnCast = value; }
		}

		/// <summary>
		/// Chooses the wildcard, the boolean tokens, the date literal format and the date-part
		/// handling; only SQLServer allows year/quarter/month filters.
		/// </summary>
		private eFilterTextBoxEngine _Engine;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(eFilterTextBoxEngine.Dataset),
		System.ComponentModel.Description("Moteur du support des données.")
		]
		public eFilterTextBoxEngine Engine
		{
			get { return _Engine; }
			set { _Engine = value; }
		}

		/// <summary>
		/// Prefixed to the bracketed column name as Alias.[Col], unless a relation set by
		/// SetRelation replaces the column reference.
		/// </summary>
		private string _TableAlias = "";
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Alias de la table.")
		]
		public string TableAlias
		{
			get { return _TableAlias; }
			set { _TableAlias = value; }
		}

		/// <summary>
		/// For String columns, a bare value without wildcards produces col='x' when this is true
		/// and col LIKE 'x*' when false.
		/// </summary>
		private bool _DefaultOperatorIsEqual;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(false),
		System.ComponentModel.Description("Indique si l'opérateur par défaut est '='.")
		]
		public bool DefaultOperatorIsEqual
		{
			get { return _DefaultOperatorIsEqual; }
			set { _DefaultOperatorIsEqual = value; }
		}

		// Chaines de filtrage selon moteur.
		private string _Engine_Joker = "*";
		private string _Engine_True = "True";
		private string _Engine_False = "False";


		// Libellés contrôle
		private VSPickerCalendar _oCalendar;
		private bool _CalendarOpened;

		/// <summary>
		/// Letter of the date component being filtered in the current value; reset to '\0' by each
		/// call of the numeric/date parser and shared by all three of its bounds, so
		/// "&gt;A2020&lt;2024" reuses the 'A' for the second bound.
		/// </summary>
		private char _DatePartCharacter;


		/// <summary>
		/// Used only for SQL Server cast columns; when empty, the ISO-like yyyy-MM-dd formats
		/// apply.
		/// </summary>
		private string _SQLDateFormat = "";
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Format Date SQL imposé.")
		]
		public string SQLDateFormat
		{
			get { return _SQLDateFormat; }
			set { _SQLDateFormat = value; }
		}

		/// <summary>
		/// Stands in for NULL: "=" and "&lt;&gt;" on a date column compare ISNULL(col, MinDate),
		/// and a date bound shorter than two characters or equal to "0" becomes this date.
		/// </summary>
		private DateTime _MinDate;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Date minimale si le filtre ne contient que =.")
		]
		public DateTime MinDate
		{
			get { return _MinDate; }
			set { _MinDate = value; }
		}

		/// <summary>
		/// Defaults make a bare "=" match dates stored as NULL or before 1900-01-01, and make
		/// filtering case-insensitive.
		/// </summary>
		public VSFilterTextBox():base()
		{

			//Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			_MinDate = new DateTime(1900, 1, 1);
			_blnCaseSensitive = false;
		}

		private string _strRelationName;
		private string _strColumnRelationName;
		private bool _blnRelationActive;
		/// <summary>
		/// Both names must be non-blank to switch the relation on; otherwise it is switched off and
		/// the previous names stay unused. A null argument throws on Trim. While active, every
		/// column, including each one in a ';' list of ColumnName, is written as
		/// Parent(relation).column.
		/// </summary>
		public void SetRelation(string p_strRelationName, string p_strColumnRelationName)
		{
			if(p_strColumnRelationName.Trim().Length > 0 && p_strRelationName.Trim().Length > 0)
			{
				_strRelationName = p_strRelationName;
				_strColumnRelationName = p_strColumnRelationName;
				_blnRelationActive = true;
			}
			else
			{
				_blnRelationActive = false;
			}
		}
		private bool _blnCaseSensitive ;
		[
		System.ComponentModel.Category("Filtre"),
		DefaultValue(""),
		System.ComponentModel.Description("Le filtre est sensible à la caste")
		]
		public bool CaseSensitive
		{
			get { return _blnCaseSensitive; }
			set { _blnCaseSensitive = value; }
		}

		/// <summary>
		/// True when the trimmed text is a single plain value: for Boolean columns any non-empty
		/// text counts, otherwise none of &lt; &gt; ; : * % may appear. '=' is allowed, so "=12"
		/// counts as one value.
		/// </summary>
		public bool ContainsOneValue()
		{
			char[] c = { '<', '>', ';', ':', '*', '%' };
			if (string.IsNullOrEmpty(this.BoxText.Trim()))
			{
				return false;
			}
			else
			{
				if (_ColumnType == eFilterTextBoxColumnType.Boolean)
				{
					return true;
				}
				else
				{
					return (this.BoxText.IndexOfAny(c) == -1);
				}
			}
		}
		/// <summary>
		/// Removes every '=' and trims, so "= 12" gives "12"; returns "" when ContainsOneValue is
		/// false.
		/// </summary>
		public string GetOneValue()
		{
			if (ContainsOneValue())
			{
				return this.BoxText.Replace("=", "").Trim();
			}
			else
			{
				return "";
			}
		}
		/// <summary>
		/// Returns false and marks the box only when a builder returns "?"; empty input gives true
		/// with an empty Filter. Only _Filter and BoxText are written, so callers must read Filter
		/// after each call.
		/// </summary>
		public bool BuildFilter()
		{


			// Construit le filtrage selon le texte saisi et le type de filrage choisi
			// return true si la syntaxe pour le filtrage du texte check
			// Return faux si une erreur est detectée.

			// Remplacer
			// prix<1000;3000<prix
			// prix<1000;prix>3000
			// prix>1000;prix<3000
			// avec   (prix>1000 or prix<3000)
			// Ex <1000;>3000


			this._Filter = "";

			// traduit l'entrée vers l'éventuel moteur

			bool f = true;
			string m_ChaineTemp;


			m_ChaineTemp = "";
			// Must come before any builder, since the wildcard count, LIKE patterns and boolean
			// literals all read the tokens set here for the current Engine and ColumnCast.
			f_Preparer_selon_moteur();


			// Removes a flag left by an earlier failed build so it is not parsed as part of the
			// filter.
			this.BoxText = this.BoxText.Replace(this._FilterErrorFlag, "");
			string strFilterLocaleText;
			// A value stored by SetDataValue (a parsed date or a number of minutes) wins over the
			// displayed text, so the parser sees its ToString form rather than the formatted
			// display such as "2:15".
			if (this._Value == null)
			{
				strFilterLocaleText = this.BoxText;
			}
			else
			{
				strFilterLocaleText = this._Value.ToString();
			}


			if (!_blnCaseSensitive)
			{
				if (this._Value == null)
				{
					strFilterLocaleText = this.BoxText;
				}
				else
				{
					strFilterLocaleText = this._Value.ToString();
				}
			}
			// Nothing typed means no restriction, which is not treated as an error.
			if (strFilterLocaleText.Length == 0)
			{
				this._Filter = "";
				return true;
			}


			// Any ';' in ColumnName selects the OR-joined multi-column path, even when there are
			// only two names.
			if (this._ColumnName.IndexOf(";") > -1)
			{
				m_ChaineTemp = f_Construire_filtrage_multicolonnes(strFilterLocaleText);
			}
			else
			{
				m_ChaineTemp = f_Construire_filtrage_1_colonne(strFilterLocaleText, this._ColumnName);
			}

			// "?" is the shared failure sentinel of every builder; for example "1.5" on an Integer
			// column fails here because '.' is rejected for that type.
			if (m_ChaineTemp == "?")
			{
				this._Filter = "";
				f = false;
				this.BoxText = this.BoxText + this._FilterErrorFlag;
			}
			else
			{
				this._Filter = m_ChaineTemp;
			}


			return f;
		}
		/// <summary>
		/// Formats Text for the column type, storing the parsed value in _Value for Date, DateTime
		/// and duration columns, then either shows it or, with p_EraseIfEquals, clears the box when
		/// the formatted text equals what is already shown, so sending the same value twice toggles
		/// it off. _Value is set even in the clearing case.
		/// </summary>
		public void SetDataValue(string Text, bool p_EraseIfEquals = true)
		{
			switch (this._ColumnType)
			{
				case eFilterTextBoxColumnType.Date:
					Text = f_Afficher_Date(Text);
					break;
				case eFilterTextBoxColumnType.DateTime:
					Text = f_Afficher_DateTime(Text);
					break;
				case eFilterTextBoxColumnType.MinTimeSpan:
				case eFilterTextBoxColumnType.IntTimeSpan:
					Text = f_Afficher_MinTimeSpan(Text);
					break;
			}
			// Compares the formatted text, not the raw one, so "2024-03-05" matches a box already
			// showing that date in the "d" format of the current culture.
			if (p_EraseIfEquals)
			{
				if ((Text ?? "") == (this.BoxText ?? ""))
				{
					this.BoxText = string.Empty;
					return;
				}
			}
			this.BoxText = Text;
		}

		/// <summary>
		/// Text that cannot be parsed is shown as is and leaves _Value unchanged.
		/// </summary>
		private string f_Afficher_Date(string Text)
		{
			if (DateTime.TryParse(Text, out var dvar))
			{
				this._Value = dvar;
				return dvar.ToString("d");
			}
			else
			{
				return Text;
			}
		}
		/// <summary>
		/// Same as f_Afficher_Date but shows the "g" format, short date plus short time.
		/// </summary>
		private string f_Afficher_DateTime(string Text)
		{
			if (DateTime.TryParse(Text, out var dvar))
			{
				this._Value = dvar;
				return dvar.ToString("g");
			}
			else
			{
				return Text;
			}
		}

		/// <summary>
		/// Treats Text as minutes and shows whole hours and padded minutes, with no day part: 135
		/// gives 2.25 hours, floored to 2, and 15 minutes, so "2:15"; 1500 gives "25:00".
		/// </summary>
		private string f_Afficher_MinTimeSpan(string Text)
		{
			if (double.TryParse(Text, out var dvar))
			{
				this._Value = dvar;
				TimeSpan ts = TimeSpan.FromMinutes(dvar);
				return Math.Floor(ts.TotalHours).ToString() + ":" + ts.Minutes.ToString().PadLeft(2, '0');
			}
			else
			{
				return Text;
			}
		}
		/// <summary>
		/// SQL Server uses '%' as wildcard and 1/0 for booleans, the Dataset engine uses '*' and
		/// True/False; a cast column compares against the strings '1'/'0' on either engine.
		/// </summary>
		private void f_Preparer_selon_moteur()
		{
			if (_Engine == eFilterTextBoxEngine.SQLServer)
			{
				_Engine_Joker = "%";
				if (_ColumnCast)
				{
					_Engine_True = "'1'";
					_Engine_False = "'0'";
				}
				else
				{
					_Engine_True = "1";
					_Engine_False = "0";
				}
			}
			else
			{
				_Engine_Joker = "*";
				if (_ColumnCast)
				{
					_Engine_True = "'1'";
					_Engine_False = "'0'";

				}
				else
				{
					_Engine_True = "True";
					_Engine_False = "False";
				}
			}

		}
		/// <summary>
		/// The quoted separators in the format strings give literal characters whatever the
		/// culture. For 5 March 2024: SQL Server with cast gives '2024-03-05', SQL Server without
		/// cast gives CONVERT(datetime,'20240305',112), Dataset gives #03/05/2024#.
		/// </summary>
		private string f_Date_ToLitteral(DateTime p_Date)
		{
			string m_Date;
			if (_Engine == eFilterTextBoxEngine.SQLServer)
			{
				if (_ColumnCast)
				{
					if (!string.IsNullOrEmpty(this._SQLDateFormat))
					{
						m_Date = "'" + p_Date.ToString(this._SQLDateFormat) + "'";
					}
					else
					{
						m_Date = "'" + p_Date.ToString("yyyy'-'MM'-'dd") + "'";
					}
				}
				else
				{
					m_Date = "CONVERT(datetime,'" + p_Date.ToString("yyyyMMdd") + "',112)";
				}
			}
			else
			{
				m_Date = "#" + p_Date.ToString("MM'/'dd'/'yyyy") + "#";
			}
			return m_Date;
		}
		/// <summary>
		/// Like f_Date_ToLitteral but keeps the time: SQL Server without cast gives
		/// CONVERT(datetime,'2024-03-05 10:30:00.000',121) with milliseconds, Dataset gives
		/// #03/05/2024 10:30:00#.
		/// </summary>
		private string f_DateTime_ToLitteral(DateTime p_Date)
		{
			string m_Date;
			if (_Engine == eFilterTextBoxEngine.SQLServer)
			{
				if (_ColumnCast)
				{
					if (!string.IsNullOrEmpty(this._SQLDateFormat))
					{
						m_Date = "'" + p_Date.ToString(this._SQLDateFormat) + "'";
					}
					else
					{
						// par defaut format ANSI
						m_Date = "'" + p_Date.ToString("yyyy'-'MM'-'dd HH':'mm':'ss") + "'";
					}
				}
				else
				{
					// avec millisec
					m_Date = "CONVERT(datetime,'" + p_Date.ToString("yyyy'-'MM'-'dd HH':'mm':'ss'.'fff") + "',121)";
				}
			}
			else
			{
				m_Date = "#" + p_Date.ToString("MM'/'dd'/'yyyy HH':'mm':'ss") + "#";
			}
			return m_Date;

		}

		/// <summary>
		/// Spaces and ':' both have meaning later (spaces are removed, ':' means a range), so a
		/// time written after a date is first encoded with letters. "2024-03-05 10:30:45" becomes
		/// "2024-03-05H10N30Z45", which f_Preparer_Dates_SQL turns back into a parsable date and
		/// time.
		/// </summary>
		private string f_Preparer_Dates_Filtre(string p_Text)
		{
			// Ajoute des espaces après les ":" present dans les dates pour l'analyse par string
			// mais les retirent pour tout le filtrage.
			// seuls les blancs correspondant à des jours seront conservés.
			int i, m_Longueur;
			string m_Text;

			m_Text = p_Text;
			// Stopping at Length-2 keeps i+2 inside the string for the digit checks, and the i > 2
			// test keeps i-3 at or above zero.
			m_Longueur = p_Text.Length - 2;
			for (i = p_Text.IndexOf(":"); (i > -1 && i < m_Longueur); i = p_Text.IndexOf(":", i + 1))
			{
				if (i > 2)
				{
					if (m_Text[i - 3] == 'N')
					{
						// time combiné
						if (char.IsDigit(m_Text, i - 2) && char.IsDigit(m_Text, i - 1) && char.IsDigit(m_Text, i + 1) && char.IsDigit(m_Text, i + 2))
						{
							// A colon three characters after an 'N' is the seconds separator of an
							// already encoded hh:mm, so it becomes 'Z'.
							m_Text = m_Text.Substring(0, i) + "Z" + m_Text.Substring(i + 1);
						}
					}
					else if (char.IsWhiteSpace(m_Text, i - 3))
					{
						if (char.IsDigit(m_Text, i - 2) && char.IsDigit(m_Text, i - 1) && char.IsDigit(m_Text, i + 1) && char.IsDigit(m_Text, i + 2))
						{
							// " 10:30" with a two-digit hour becomes "H10N30", keeping the length
							// unchanged.
							m_Text = m_Text.Substring(0, i - 3) + "H" + m_Text.Substring(i - 2, 2) + "N" + m_Text.Substring(i + 1);
						}
					}
					else if (char.IsWhiteSpace(m_Text, i-2))
					{
						if (char.IsDigit(m_Text, i - 1) && char.IsDigit(m_Text, i + 1) && char.IsDigit(m_Text, i + 2))
						{
							// A one-digit hour is padded, so " 9:30" becomes "H09N30".
							m_Text = m_Text.Substring(0, i - 2) + "H0" + m_Text.Substring(i - 1, 1) + "N" + m_Text.Substring(i + 1);
						}
					}
				}

			}

			// Colons left after this pass are not part of a time and act as range separators in
			// the numeric/date parser.
			return m_Text.Replace(" ", "");
		}

		/// <summary>
		/// Rewrites one bound of a date comparison in place: the value becomes a date literal, or
		/// for SQL Server a date-part comparison in which the column itself may change to year(...)
		/// or month(...). Returns false on an unparsable date or on mixing two different part
		/// letters.
		/// </summary>
		private bool f_Analyser_Dates_SQL(ref string p_ColumnName, ref string p_Operateur, ref string p_Valeur)
		{
			// les dates SQL peuvent contenir /:-
			// il faut donc supprimer les espaces

			// analyse des  complement de date (jour mois annee)
			char m_Char;

			// An empty or one-character bound, which includes unused bounds, becomes MinDate and
			// succeeds; the final assembly ignores bounds that have no operator.
			if (p_Valeur.Length < 2 || p_Valeur == "0")
			{
				// Ok date valeur par défaut la date mini.
				p_Valeur = this.f_DateTime_ToLitteral(this._MinDate);
				return true;
			}

			// le premier caractère derermine si on est en présence d'un complement de date ou d'une date
			m_Char = p_Valeur.ToUpper()[0];

			// A value beginning with a digit is a full date unless a part letter was already seen
			// in this parse and the value is shorter than five characters, as with the "2024" in
			// ">A2020<2024".
			if (this._Engine == eFilterTextBoxEngine.SQLServer)
			{
				// Premier caractère : Chiffre -> composante de date
				//                   : Element de date
				if (char.IsDigit(m_Char))
				{
					// aucune lettre de date encore presente ni indiquée
					if (_DatePartCharacter == '\0')
					{
						// il s'agit d'une date entière
						return f_Preparer_Dates_SQL(ref p_Operateur, ref p_Valeur);
					}
					// si len de Valeur < 5 L'element de date n'a pas été traité dans le cas FTJM
					if (p_Valeur.Length < 5)
					{
						// traitement d'éléments de date
						return f_Preparer_Element_Dates_SQL(ref p_ColumnName, ref p_Operateur, ref p_Valeur);
					}
					else
					{
						// il s'agit d'une date entière raccourcie à 5 caractères au mini
						return f_Preparer_Dates_SQL(ref p_Operateur, ref p_Valeur);
					}
				}
				else
				{
					// The first letter met fixes the part for every bound of this parse;
					// "A2020<M5" fails because 'M' differs from 'A'.
					if (_DatePartCharacter == '\0')
					{
						// nouvelle date du premier type
						_DatePartCharacter = m_Char;
					}
					else if (_DatePartCharacter != m_Char)
					{
						// erreur car 2 composates différentes de dates en même temps
						return false;
					}

					// 1ere lettre est le type du filtre: F T J ou M
					p_Valeur = p_Valeur.Substring(1);

					// Il s'agit d'une date incomplete, annee ou mois unique etc
					// traitement d'éléments de date
					return f_Preparer_Element_Dates_SQL(ref p_ColumnName, ref p_Operateur, ref p_Valeur);
				}
			}
			else
			{
				// Les dates Access sont stockee serveur comme des DateTime normales dotees de millisecondes.
				return f_Preparer_Dates_SQL(ref p_Operateur, ref p_Valeur);
			}
		}
		/// <summary>
		/// The value must be an integer. 'A'/'Y' compare year(col) and 'M' compares month(col) with
		/// the operator unchanged; any other letter fails.
		/// </summary>
		private bool f_Preparer_Element_Dates_SQL(ref string p_ColumnName, ref string p_Operateur, ref string p_Valeur)
		{
			int m_Nombre;
			if (!int.TryParse(p_Valeur, out m_Nombre))
			{
				return false;
			}
			switch (_DatePartCharacter)
			{
				case 'A':
				case 'Y':
					p_ColumnName = "year(" + p_ColumnName + ")";
					break;
				case 'Q':
				case 'T':
					// Trimestre
					// Trois types de filtre une valeur x ou un intervalle >x<y ou une liste x;y
					p_ColumnName = "month(" + p_ColumnName + ")";
					// A quarter is turned into a range of months: for 2, Liminf = (2-1)*3+1 = 4
					// and LimSup = 6, so "=T2" gives month(col) IN (4,5,6) and ">T2" gives
					// month(col)>6.
					int m_Liminf = (int.Parse(p_Valeur) - 1) * 3 + 1;
					int m_LimSup = int.Parse(p_Valeur) * 3;
					switch (p_Operateur ?? "")
					{
						case ">":
							p_Valeur = m_LimSup.ToString();
							break;
						case ">=":
							p_Valeur = m_Liminf.ToString();
							break;
						case "<":
							p_Valeur = m_Liminf.ToString();
							break;
						case "<=":
							p_Valeur = m_LimSup.ToString();
							break;
						case "<>":
							p_Operateur = " NOT IN ";
							p_Valeur = "(" + m_Liminf.ToString() + "," + (m_Liminf + 1).ToString() + "," + m_LimSup.ToString() + ")";
							break;
						default:
							p_Operateur = " IN ";
							p_Valeur = "(" + m_Liminf.ToString() + "," + (m_Liminf + 1).ToString() + "," + m_LimSup.ToString() + ")";
							break;
					}
					break;
				case 'M':
					p_ColumnName = "month(" + p_ColumnName + ")";
					break;
				default:
					return false;
			}
			return true;
		}

		/// <summary>
		/// Rewrites operator and value so that a date without a time covers the whole day.
		/// "&gt;2024-03-05" becomes "&gt;=" on 2024-03-06 and "&lt;=2024-03-05" becomes "&lt;" on
		/// 2024-03-06; an 'H' in the value marks an encoded time and keeps the operator exact.
		/// </summary>
		private bool f_Preparer_Dates_SQL(ref string p_Operateur, ref string p_Valeur)
		{

			string m_Valeur, m_Operateur;
			DateTime m_Date;
			bool m_AddDay = false;
			bool m_Ok = false;
			// cas spécial des dates
			m_Operateur = p_Operateur;

			if (m_Operateur == ">")
			{
				if (p_Valeur.IndexOf("H") == -1)
				{
					m_AddDay = true;
					m_Operateur = ">=";
				}
			}
			if (m_Operateur == "<=")
			{
				if (p_Valeur.IndexOf("H") == -1)
				{
					m_AddDay = true;
					m_Operateur = "<";
				}
			}
			p_Operateur = m_Operateur;

			// Undoes the encoding of f_Preparer_Dates_Filtre before parsing; parsing follows the
			// current culture.
			m_Valeur = p_Valeur.Replace("H", " ").Replace("N", ":").Replace("Z", ":");
			if (DateTime.TryParse(m_Valeur, out m_Date))
			{
				if (m_AddDay)
				{
					m_Date = m_Date.AddDays(1);
				}
				// A parsed value at midnight is written as a date literal, anything else as a
				// date-time literal.
				if (m_Date.Date == m_Date)
				{
					p_Valeur = f_Date_ToLitteral(m_Date);
				}
				else
				{
					p_Valeur = f_DateTime_ToLitteral(m_Date);
				}
				m_Ok = true;
			}

			return m_Ok;
		}

		/// <summary>
		/// Only numeric types are converted; other types keep the column expression unchanged on
		/// both engines.
		/// </summary>
		private string f_Preparer_Cast_Colonne(string p_ColumnName)
		{
			string m_ColumnName;
			switch (this._Engine)
			{
				case eFilterTextBoxEngine.Dataset:
					switch (this._ColumnType)
					{
						case eFilterTextBoxColumnType.Integer:
							m_ColumnName = "CONVERT(" + p_ColumnName + ",'System.Int32')";
							break;
						case eFilterTextBoxColumnType.Decimal:
						case eFilterTextBoxColumnType.Pourcent:
							m_ColumnName = "CONVERT(" + p_ColumnName + ",'System.Decimal')";
							break;
						default:
							m_ColumnName = p_ColumnName;
							break;
					}
					break;
				case eFilterTextBoxEngine.SQLServer:
					switch (this._ColumnType)
					{
						case eFilterTextBoxColumnType.Integer:
							m_ColumnName = "CAST(" + p_ColumnName + " AS integer)";
							break;
						case eFilterTextBoxColumnType.Decimal:
						case eFilterTextBoxColumnType.Pourcent:
							m_ColumnName = "CAST(" + p_ColumnName + " AS decimal(15,2))";
							break;
						default:
							m_ColumnName = p_ColumnName;
							break;
					}
					break;
				default:
					m_ColumnName = p_ColumnName;
					break;
			}
			return m_ColumnName;
		}

		/// <summary>
		/// Accepts optional day (d/j), hour (h/:) and minute (optional m) parts, each a run of
		/// digits, and replaces the value with total minutes: "2j3h15" gives 2*1440 + 3*60 + 15 =
		/// 3075.
		/// </summary>
		private bool f_Preparer_MinTimeSpan_SQL(ref string p_Valeur)
		{
			// convertit jj:hh:mm en minutes
			// les parties à droite peuvent être absentes
			// remplacent dans p_valeur
			try
			{
				// Every group is optional, so the pattern also matches an empty string; the length
				// test below rejects that case.
				Match m = Regex.Match(p_Valeur, @"^((?<day>\d+)[dj])?((?<hour>\d+)[h:])?((?<min>\d+)m?)?$", RegexOptions.IgnoreCase);
				if (!m.Success || p_Valeur.Length == 0)
				{
					return false;
				}
				int day = m.Groups["day"].Success ? int.Parse(m.Groups["day"].Value) : 0;
				int hour = m.Groups["hour"].Success ? int.Parse(m.Groups["hour"].Value) : 0;
				int min = m.Groups["min"].Success ? int.Parse(m.Groups["min"].Value) : 0;
				p_Valeur = (day * 1440 + hour * 60 + min).ToString();
			}
			catch (Exception)
			{
				//probleme de match
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only for a non-empty string of digits with at most one '.', and '.' only for
		/// Decimal and Pourcent columns; a '-' or an empty item fails.
		/// </summary>
		private bool f_Controler_valeur_numerique(string p_Text)
		{

			// controle la validité de la syntaxe pour comparer des nombres

			bool m_Decimal, OK;
			int i;
			char m_Char;

			m_Decimal = false;
			OK = true;
			if (p_Text.Length > 0)
			{
				for (i = 0; i <= p_Text.Length - 1; i++)
				{
					m_Char = p_Text[i];
					if (m_Char.ToString() == ".")
					{
						if (this._ColumnType == eFilterTextBoxColumnType.Decimal || this._ColumnType == eFilterTextBoxColumnType.Pourcent)
						{
							if (!m_Decimal)
							{
								m_Decimal = true;
							}
							else
							{
								OK = false;
								break;
							}
						}
						else
						{
							OK = false;
							break;
						}
					}
					else
					{
						if (!char.IsDigit(m_Char))
						{
							OK = false;
							break;
						}
					}

				}
			}
			else
			{
				OK = false;
			}
			return OK;

		}

		/// <summary>
		/// Builds one filter per column from the same text and joins them with OR inside
		/// parentheses: "dupont" on "nom;prenom" gives ([nom] LIKE 'dupont*' OR [prenom] LIKE
		/// 'dupont*') with the Dataset engine. A "?" for the first column returns "?" at once.
		/// </summary>
		private string f_Construire_filtrage_multicolonnes(string p_Text)
		{
			// Menu et entree au filtrage pour le formulaire
			// Decoupe les colonnes
			// controle s il s agit de temps caractere ou de nombre decimal
			// premiere verif sur la premiere chaine
			int i, j;
			string[] m_Colonnes;
			string m_Filtrage;
			m_Colonnes = this._ColumnName.Split(new char[] { ';' });
			m_Filtrage = f_Construire_filtrage_1_colonne(p_Text, m_Colonnes[0]);


			for (i = 1, j = m_Colonnes.Length - 1; i <= j; i++)
			{
				if (m_Filtrage != "?")
				{
					m_Filtrage = m_Filtrage + " OR " + f_Construire_filtrage_1_colonne(p_Text, m_Colonnes[i]);
				}
			}
			if (m_Filtrage != "?")
			{
				m_Filtrage = "(" + m_Filtrage + ")";
			}
			return m_Filtrage;
		}

		private string f_Construire_filtrage_1_colonne(string p_Text, string p_ColumnName)
		{
			// construit un formatage acceptable pour une seule colonne

			string m_Text;
			// A relation reference replaces both the alias and the bracketed name.
			if (!_blnRelationActive)
			{
				if (!string.IsNullOrEmpty(this._TableAlias))
				{
					m_Text = this._TableAlias + ".[" + p_ColumnName + "]";
				}
				else
				{
					m_Text = "[" + p_ColumnName + "]";
				}
			}
			else
			{
				m_Text = " Parent(" + _strRelationName + ")." + _strColumnRelationName;
			}

			if (this._ColumnCast)
			{
				m_Text = f_Preparer_Cast_Colonne(m_Text);
			}
			// An exclusion written after other values becomes its own list item: "a<>b" becomes
			// "a;<>b", which yields [nom] IN ('a') AND [nom] NOT IN ('b').
			if (p_Text.Contains("<>") && !p_Text.StartsWith("<>"))
			{
				p_Text = p_Text.Replace("<>", ";<>");
			}

			// An escaped "\;" does not count as a separator; the list builder for strings turns it
			// back into a literal ';'.
			if (p_Text.Replace("\\;", "").IndexOf(";") > -1)
			{
				return f_Construire_filtrage_liste(p_Text, m_Text);
			}
			else
			{
				return f_Construire_filtrage_simple(p_Text, m_Text);
			}
		}


		/// <summary>
		/// Normalises the text per column type before handing it to the matching builder; types not
		/// listed give "?".
		/// </summary>
		private string f_Construire_filtrage_simple(string p_Text, string p_ColumnName)
		{
			// Interprete le filtre unique en fonction
			// du type de colonne

			// Retourne une chaine vide si la syntaxe est incorrecte
			string m_FiltrageTexte = "";

			switch (this._ColumnType)
			{
				case eFilterTextBoxColumnType.String:
				case eFilterTextBoxColumnType.Text:
					// Both '%' and '*' are accepted from the user and mapped to the wildcard of
					// the current engine.
					p_Text = p_Text.Replace("%", _Engine_Joker).Replace("*", _Engine_Joker);
					m_FiltrageTexte = f_Construire_filtrage_simple_string(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.Integer:
				case eFilterTextBoxColumnType.Decimal:
				case eFilterTextBoxColumnType.Pourcent:
					// Allows "1 000,5" to be read as 1000.5 by removing spaces and turning the
					// comma into a dot.
					p_Text = p_Text.Replace(" ", "").Replace(",", ".");
					m_FiltrageTexte = f_Construire_filtrage_simple_numeric_date(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.Date:
				case eFilterTextBoxColumnType.DateTime:
					p_Text = f_Preparer_Dates_Filtre(p_Text);
					m_FiltrageTexte = f_Construire_filtrage_simple_numeric_date(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.MinTimeSpan:
				case eFilterTextBoxColumnType.IntTimeSpan:
					// supprime les blancs entre lettre et chiffre
					// mais garde le '-'
					p_Text = p_Text.ToLower().Replace("min", "m").Replace("day", "d").Replace("jour", "j").Replace(" ", "");
					// Shortens "min", "day" and "jour" to the letters that
					// f_Preparer_MinTimeSpan_SQL expects and removes spaces, so "1 day 2h" becomes
					// "1d2h".
					m_FiltrageTexte = f_Construire_filtrage_simple_numeric_date(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.Boolean:
					m_FiltrageTexte = f_Construire_filtrage_simple_boolean(p_Text, p_ColumnName);
					break;
				default:
					m_FiltrageTexte = "?";
					break;
			}
			return m_FiltrageTexte;

		}

		/// <summary>
		/// Character-driven parser with three bounds: state 1 collects an upper bound after '&lt;',
		/// state 2 a lower bound after '&gt;', state 3 a single comparison (=, &lt;&gt;, or a bare
		/// value). Each *_part1 holds the column expression and *_part2 the value. "&lt;1000" gives
		/// [prix]&lt;1000, and both "&gt;1000&lt;3000" and "&lt;3000&gt;1000" give ([prix]&gt;1000
		/// AND [prix]&lt;3000).
		/// </summary>
		private string f_Construire_filtrage_simple_numeric_date(string p_Text, string p_ColumnName)
		{
			string m_FiltrageTexte = "";
			string m_Borne1_part1 = "";
			string m_Borne2_part1 = "";
			string m_Borne3_part1 = "";
			string m_Operateur1 = "";
			string m_Operateur2 = "";
			string m_Operateur3 = "";
			string m_Borne1_part2 = "";
			string m_Borne2_part2 = "";
			string m_Borne3_part2 = "";
			string m_Count = " AND ";

			char m_Char;
			bool m_Ok = true;
			bool m_Decimal = false;
			short m_State = 0;

			// Resets the date-part letter so a new value does not inherit the one from a previous
			// value or list item.
			_DatePartCharacter = '\0';

			// cas spécial = sql demande is null pour gerer cas null en date
			if (this._ColumnType != eFilterTextBoxColumnType.MinTimeSpan && this._ColumnType != eFilterTextBoxColumnType.IntTimeSpan)
			{
				// "::" means an exclusive range and ':' an inclusive one: "1::5" becomes ">1<5"
				// and "1:5" becomes ">=1<=5". Durations are skipped because ':' separates hours
				// from minutes there.
				if (p_Text.IndexOf("::") > -1)
				{
					p_Text = ">" + p_Text.Replace("::", "<");
				}
				if (p_Text.IndexOf(":") > -1)
				{
					p_Text = ">=" + p_Text.Replace(":", "<=");
				}
			}
			// A bare "=" or "<>" tests for a missing value by comparing ISNULL(col, 0) with 0, or
			// ISNULL(col, MinDate) with MinDate for dates: "=" gives ISNULL([prix],0)=0.
			if (p_Text == "=" || p_Text == "<>")
			{
				if (this._ColumnType == eFilterTextBoxColumnType.Date || this._ColumnType == eFilterTextBoxColumnType.DateTime)
				{
					p_Text = p_Text + this._MinDate.ToString("yyyy'-'MM'-'dd");
				}
				else
				{
					p_Text = p_Text + 0.ToString();
				}
				p_ColumnName = "ISNULL(" + p_ColumnName + "," + ((this._ColumnType == eFilterTextBoxColumnType.Date || this._ColumnType == eFilterTextBoxColumnType.DateTime) ? f_Date_ToLitteral(_MinDate) : "0") + ")";
			}


			// Etat de départ sans borne
			m_Borne1_part1 = p_ColumnName;
			m_Borne2_part1 = p_ColumnName;
			m_Borne3_part1 = p_ColumnName;
			int i, j;
			// On an error, m_Ok becomes false and the loop stops; the rest of the text is not
			// read.
			for (i = 0, j = p_Text.Length - 1; i <= j; i++)
			{
				m_Char = p_Text[i];
				// Comparaison des caracteres pour determiner l'état
				if (char.IsDigit(m_Char))
				{
					// Etat du filtrage selon valeur precedente
					switch (m_State)
					{
						case 1:
							m_Borne1_part2 = m_Borne1_part2 + m_Char;
							break;
						case 2:
							m_Borne2_part2 = m_Borne2_part2 + m_Char;
							break;
						case 3:
							m_Borne3_part2 = m_Borne3_part2 + m_Char;
							break;
						default:
							// etat initial
							m_State = 3;
							m_Operateur3 = "=";
							m_Borne3_part2 = m_Char.ToString();
							break;
					}
				}
				else if (m_Char.ToString() == ".")
				{
					// One decimal point per bound: m_Decimal is reset when an operator starts a
					// new bound, and ".5" is stored as "0.5".
					if (this._ColumnType == eFilterTextBoxColumnType.Decimal || this._ColumnType == eFilterTextBoxColumnType.Pourcent)
					{
						if (!m_Decimal)
						{
							switch (m_State)
							{
								case 1:
									if (string.IsNullOrEmpty(m_Borne1_part2))
									{
										m_Borne1_part2 = "0.";
									}
									else if (char.IsDigit(m_Borne1_part2[m_Borne1_part2.Length - 1]))
									{
										m_Borne1_part2 = m_Borne1_part2 + ".";
									}
									else
									{
										m_Ok = false;
									}
									break;
								case 2:
									if (string.IsNullOrEmpty(m_Borne2_part2))
									{
										m_Borne2_part2 = "0.";
									}
									else if (char.IsDigit(m_Borne2_part2[m_Borne2_part2.Length - 1]))
									{
										m_Borne2_part2 = m_Borne2_part2 + ".";
									}
									else
									{
										m_Ok = false;
									}
									break;
								case 3:
									if (string.IsNullOrEmpty(m_Borne3_part2))
									{
										m_Borne3_part2 = "0.";
									}
									else if (char.IsDigit(m_Borne3_part2[m_Borne3_part2.Length - 1]))
									{
										m_Borne3_part2 = m_Borne3_part2 + ".";
									}
									else
									{
										m_Ok = false;
									}
									break;
								default:
									// etat initial
									m_State = 3;
									m_Operateur3 = "=";
									m_Borne3_part2 = "0.";
									break;
							}

							if (!m_Ok)
							{
								break;
							}
							m_Decimal = true;
							continue;
						}
					}

					// le decimal a deja ete rencontre
					m_Ok = false;
					break;
				}
				else if (m_Char.ToString() == "-")
				{
					// For Decimal and Integer, '-' is accepted only as the first character of a
					// bound; for dates and durations it is part of the value, and for any other
					// type it fails.
					if (this._ColumnType == eFilterTextBoxColumnType.Decimal | this._ColumnType == eFilterTextBoxColumnType.Integer)
					{
						switch (m_State)
						{
							case 1:
								if (string.IsNullOrEmpty(m_Borne1_part2))
								{
									m_Borne1_part2 = m_Char.ToString();
								}
								else
								{
									m_Ok = false;
								}
								break;
							case 2:
								if (string.IsNullOrEmpty(m_Borne2_part2))
								{
									m_Borne2_part2 = m_Char.ToString();
								}
								else
								{
									m_Ok = false;
								}
								break;
							case 3:
								if (string.IsNullOrEmpty(m_Borne3_part2))
								{
									m_Borne3_part2 = m_Char.ToString();
								}
								else
								{
									m_Ok = false;
								}
								break;
							default:
								// etat initial
								m_State = 3;
								m_Operateur3 = "=";
								m_Borne3_part2 = m_Char.ToString();
								break;
						}
						if (!m_Ok)
						{
							break;
						}
					}
					else if (this._ColumnType == eFilterTextBoxColumnType.Date || this._ColumnType == eFilterTextBoxColumnType.DateTime ||
						this._ColumnType == eFilterTextBoxColumnType.MinTimeSpan || this._ColumnType == eFilterTextBoxColumnType.IntTimeSpan)
					{
						// le tiret fait partie de la date
						switch (m_State)
						{
							case 1:
								m_Borne1_part2 = m_Borne1_part2 + m_Char;
								break;
							case 2:
								m_Borne2_part2 = m_Borne2_part2 + m_Char;
								break;
							case 3:
								m_Borne3_part2 = m_Borne3_part2 + m_Char;
								break;
							default:
								// etat initial
								m_State = 3;
								m_Operateur3 = "=";
								m_Borne3_part2 = m_Char.ToString();
								break;
						}
					}
					else
					{
						m_Ok = false;
						break;
					}
				}
				else if (m_Char.ToString() == "<")
				{
					// '<' after a finished lower bound moves to state 1, which is how ">1000<3000"
					// gets its second bound; '<' in state 3 fails, so a value must follow its
					// operators.
					switch (m_State)
					{
						case 1:
						case 3:
							// signe inferieur deja trouvé avant ou < en fin de chaine = d'ou erreur
							m_Ok = false;
							break;
						case 2:
							// si deuxieme valeur deja faite ou deuxieme valeur non entree d'ou erreur
							if (m_Operateur1.Length > 0 | string.IsNullOrEmpty(m_Borne2_part2))
							{
								m_Ok = false;
							}
							else
							{
								m_State = 1;
								m_Operateur1 = "<";
							}
							break;
						default:
							m_State = 1;
							m_Operateur1 = "<";
							break;
					}
					if (!m_Ok)
					{
						break;
					}
					m_Decimal = false;
				}
				else if (m_Char.ToString() == ">")
				{
					// '>' right after '<' with no value yet turns the pair into the "<>" operator
					// of state 3; after an upper bound it starts the lower bound, so "<3000>1000"
					// keeps its order.
					switch (m_State)
					{
						case 1:
							if (m_Operateur2.Length > 0)
							{
								m_Ok = false;
							}
							else if (string.IsNullOrEmpty(m_Borne1_part2))
							{
								// operateur <> en cas > en premier dans la chaine premiere
								m_State = 3;
								m_Operateur3 = "<>";
								m_Operateur1 = "";
							}
							else
							{
								// conserve l'ordre dans les bornes au cas d'un numeric avec borne <bornemaxi && borne_min>
								m_State = 2;
								m_Operateur2 = ">";
							}
							break;
						case 2:
						case 3:
							// si deuxieme valeur deja faite ou deuxieme valeur non entree d'ou erreur
							m_Ok = false;
							break;
						default:
							m_State = 2;
							m_Operateur2 = ">";
							break;
					}
					if (!m_Ok)
					{
						break;
					}
					m_Decimal = false;
				}
				else if (m_Char.ToString() == "=")
				{
					// '=' only extends a '<' or '>' that has no value yet, giving "<=" and ">=";
					// on its own it starts a state-3 equality.
					switch (m_State)
					{
						case 1:
							// "<" support de <=
							if (m_Operateur1 == "<" & string.IsNullOrEmpty(m_Borne1_part2))
							{
								m_Operateur1 = m_Operateur1 + "=";
							}
							else
							{
								m_Ok = false;
							}
							break;
						case 2:
							if (m_Operateur2 == ">" & string.IsNullOrEmpty(m_Borne2_part2))
							{
								m_Operateur2 = m_Operateur2 + "=";
							}
							else
							{
								m_Ok = false;
							}
							break;
						case 3:
							m_Ok = false;
							break;
						default:
							m_State = 3;
							m_Operateur3 = "=";
							break;
					}
					if (!m_Ok)
					{
						break;
					}
					m_Decimal = false;
				}
				else
				{
					// Autres caractères tolérés dans les dates et durées
					if (this._ColumnType == eFilterTextBoxColumnType.Date || this._ColumnType == eFilterTextBoxColumnType.DateTime ||
						this._ColumnType == eFilterTextBoxColumnType.MinTimeSpan || this._ColumnType == eFilterTextBoxColumnType.IntTimeSpan)
					{
						// Letters, '/', ':' and encoded time markers are kept in the current bound
						// for dates and durations; any such character fails for numbers.
						switch (m_State)
						{
							case 1:
								m_Borne1_part2 = m_Borne1_part2 + m_Char;
								break;
							case 2:
								m_Borne2_part2 = m_Borne2_part2 + m_Char;
								break;
							case 3:
								m_Borne3_part2 = m_Borne3_part2 + m_Char;
								break;
							default:
								m_State = 3;
								m_Operateur3 = "=";
								m_Borne3_part2 = m_Char.ToString();
								break;
						}
					}
					else
					{
						m_Ok = false;
						break;
					}
				}

			}

			//'SQL Server date et heures
			switch (this._ColumnType)
			{
				case eFilterTextBoxColumnType.Date:
				case eFilterTextBoxColumnType.DateTime:
					// cas liste de dates complétes separés par des ';'
					if (m_Operateur3.Length > 0)
					{
						// An operator with no value, as in a lone "<>" after the ISNULL rewrite
						// produced none, fails.
						if (string.IsNullOrEmpty(m_Borne3_part2))
						{
							m_Ok = false;
						}
						else if (char.IsDigit(m_Borne3_part2[0]))
						{
							// A full date given as one value is turned into a range so it covers
							// the whole day after f_Preparer_Dates_SQL: "=2024-03-05" becomes
							// >=2024-03-05 AND <2024-03-06, and "<>2024-03-05" becomes
							// >=2024-03-06 OR <2024-03-05.
							if (m_Operateur3 == "<>")
							{
								m_Count = " OR ";
								m_Operateur1 = "<";
								m_Borne1_part2 = m_Borne3_part2;
								m_Operateur2 = ">";
								m_Borne2_part2 = m_Borne3_part2;
							}
							else
							{
								m_Count = " AND ";
								m_Operateur1 = "<=";
								m_Borne1_part2 = m_Borne3_part2;
								m_Operateur2 = ">=";
								m_Borne2_part2 = m_Borne3_part2;
							}

							m_Operateur3 = "";
							m_Borne3_part2 = "";
						}
						else
						{
							m_Ok = f_Analyser_Dates_SQL(ref m_Borne3_part1, ref m_Operateur3, ref m_Borne3_part2);
						}
					}
					// Unused bounds are also analysed; they get MinDate but are dropped at
					// assembly because their operator is empty.
					if (m_Ok)
					{
						m_Ok = f_Analyser_Dates_SQL(ref m_Borne2_part1, ref m_Operateur2, ref m_Borne2_part2);
					}
					if (m_Ok)
					{
						m_Ok = f_Analyser_Dates_SQL(ref m_Borne1_part1, ref m_Operateur1, ref m_Borne1_part2);
					}

					break;
				case eFilterTextBoxColumnType.MinTimeSpan:
				case eFilterTextBoxColumnType.IntTimeSpan:
					// An empty bound is not an error; a non-empty one must convert to minutes, so
					// "1:30" gives [col]=90.
					if (!f_Preparer_MinTimeSpan_SQL(ref m_Borne1_part2) && m_Borne1_part2.Length > 0)
					{
						m_Ok = false;
					}
					if (!f_Preparer_MinTimeSpan_SQL(ref m_Borne2_part2) && m_Borne2_part2.Length > 0)
					{
						m_Ok = false;
					}
					if (!f_Preparer_MinTimeSpan_SQL(ref m_Borne3_part2) && m_Borne3_part2.Length > 0)
					{
						m_Ok = false;
					}
					break;
				default:
					// Every operator that was typed must have a value, so ">" or "5<=" alone fail.
					if (!string.IsNullOrEmpty(m_Operateur3) && string.IsNullOrEmpty(m_Borne3_part2))
					{
						m_Ok = false;
					}
					if (!string.IsNullOrEmpty(m_Operateur1) && string.IsNullOrEmpty(m_Borne1_part2))
					{
						m_Ok = false;
					}
					if (!string.IsNullOrEmpty(m_Operateur2) && string.IsNullOrEmpty(m_Borne2_part2))
					{
						m_Ok = false;
					}
					break;
			}

			// A state-3 comparison takes priority; otherwise the lower bound comes first and is
			// joined to the upper one with m_Count, which is " OR " only for the date exclusion
			// built above.
			if (m_Ok)
			{
				// Trois type de filtre
				// >5 <5 >5<10 en fonction des chaines >>  << >< >= ...
				if (m_Operateur3.Length > 0)
				{
					m_FiltrageTexte = m_Borne3_part1 + m_Operateur3 + m_Borne3_part2;
				}
				else if (m_Operateur2.Length > 0)
				{
					m_FiltrageTexte = m_Borne2_part1 + m_Operateur2 + m_Borne2_part2;
					if (m_Operateur1.Length > 0)
					{
						m_FiltrageTexte = "(" + m_FiltrageTexte + m_Count + m_Borne1_part1 + m_Operateur1 + m_Borne1_part2 + ")";
					}
				}
				else
				{
					m_FiltrageTexte = m_Borne1_part1 + m_Operateur1 + m_Borne1_part2;
				}
			}
			else
			{
				m_FiltrageTexte = "?";
			}
			return m_FiltrageTexte;
		}


		/// <summary>
		/// Handles one string value: "=x" for exact match, "&lt;x" or "&gt;x&lt;y" for ranges, a
		/// lone wildcard for non-empty, one or two wildcards for LIKE patterns, and a bare value as
		/// a prefix LIKE. With the Dataset engine, "abc" gives [nom] LIKE 'abc*' and "&lt;&gt;abc"
		/// gives  NOT [nom] LIKE 'abc*'. Text columns accept only the wildcard and bare forms.
		/// </summary>
		private string f_Construire_filtrage_simple_string(string p_Text, string p_ColumnName)
		{

			// Interprete le filtre unique en fonction
			// du type de colonne

			// Retourne une chaine vide si la syntaxe est incorrecte

			string m_FiltrageTexte = "?";
			string m_StringOperateur = "";
			string m_Operateur = "=";
			int m_Count = 0;

			// cas spécial = sql demande is null pour gerer cas null en date
			if (p_Text.IndexOf("::") > -1)
			{
				// Same ':' and "::" range rewrite as the numeric parser, so "a:m" becomes
				// ">=a<=m".
				p_Text = ">" + p_Text.Replace("::", "<");
			}
			if (p_Text.IndexOf(":") > -1)
			{
				p_Text = ">=" + p_Text.Replace(":", "<=");
			}

			// Counted before "<>" is removed; '<' and '>' are never the wildcard, so the count is
			// unaffected.
			m_Count = f_Compter_Joker(p_Text);
			if (p_Text == "<>")
			{
				// equivalent is not
				m_StringOperateur = " NOT ";
				m_Operateur = "<>";
				p_Text = "";
			}
			else if (p_Text.StartsWith("<>"))
			{
				m_StringOperateur = " NOT ";
				m_Operateur = "<>";
				p_Text = p_Text.Substring(2).TrimStart();
			}
			// Surrounding quotes typed by the user are removed, then each remaining apostrophe is
			// doubled so that it remains inside the quoted literal.
			p_Text = p_Text.Trim().Trim('\'', '\"');
			p_Text = p_Text.Replace("'", "''");


			// Only the exact-match form keeps the "<>" operator; on a Text column it fails.
			if (p_Text.StartsWith("="))
			{
				if (this._ColumnType == eFilterTextBoxColumnType.String)
				{
					m_FiltrageTexte = p_ColumnName + m_Operateur + "'" + p_Text.Substring(1).TrimStart() + "'";
				}
				else
				{
					m_FiltrageTexte = "?";
				}
			}
			else if (p_Text.StartsWith(">") || p_Text.StartsWith("<"))
			{
				if (this._ColumnType == eFilterTextBoxColumnType.String)
				{
					m_FiltrageTexte = f_Construire_filtrage_simple_string_bornes(p_Text, p_ColumnName);
				}
				else
				{
					m_FiltrageTexte = "?";
				}
			}
			else if ((p_Text ?? "") == (this._Engine_Joker ?? ""))
			{
				// The wildcard alone means "has any non-blank content"; SQL Server uses RTRIM
				// inside LEN, the Dataset expression uses TRIM.
				if (this._Engine == eFilterTextBoxEngine.SQLServer)
				{
					m_FiltrageTexte = "LEN(RTRIM(" + p_ColumnName + "))>0";
				}
				else
				{
					m_FiltrageTexte = "LEN(TRIM(" + p_ColumnName + "))>0";
				}
			}
			else if (m_Count > 2)
			{
				//'Ex %mot%texte% impossible
				m_FiltrageTexte = "?";
			}
			else if (m_Count > 0)
			{
				// The " NOT " prefix is added only when the pattern is valid, so a "?" stays
				// recognisable to the caller.
				m_FiltrageTexte = f_Construire_Joker(p_Text, m_Count, p_ColumnName);
				if (m_FiltrageTexte != "?")
				{
					m_FiltrageTexte = m_StringOperateur + m_FiltrageTexte;
				}
			}
			else
			{
				if (this._ColumnType == eFilterTextBoxColumnType.String)
				{
					// An empty remaining value, as after a lone "<>", gives col<>'' instead of a
					// LIKE.
					if (this._DefaultOperatorIsEqual || p_Text.Length == 0)
					{
						m_FiltrageTexte = p_ColumnName + m_Operateur + "'" + p_Text + "'";
					}
					else
					{
						m_FiltrageTexte = m_StringOperateur + p_ColumnName + " LIKE '" + p_Text + this._Engine_Joker + "'";
					}
				}
				else
				{
					m_FiltrageTexte = m_StringOperateur + p_ColumnName + " LIKE '" + p_Text + this._Engine_Joker + "'";
				}
			}
			return m_FiltrageTexte;
		}

		/// <summary>
		/// Builds one or two quoted string comparisons: "&gt;=a&lt;=m" finds '&lt;' at 3, extends
		/// it to "&lt;=" because '=' follows, takes "a" between the operators and "m" after them,
		/// and gives [nom]&gt;= 'a' AND [nom]&lt;= 'm'. A lone bound such as "&gt;k" gives
		/// [nom]&gt; 'k'.
		/// </summary>
		private string f_Construire_filtrage_simple_string_bornes(string p_Text, string p_ColumnName)
		{
			string m_FiltrageTexte;
			int m_Pos;
			string m_Borne1, m_Borne2, m_Operateur1, m_Operateur2;

			m_FiltrageTexte = "?";
			if (p_Text.StartsWith(">="))
			{
				m_Operateur1 = ">=";
				m_Operateur2 = "<";
			}
			else if (p_Text.StartsWith(">"))
			{
				m_Operateur1 = ">";
				m_Operateur2 = "<";
			}
			else if (p_Text.StartsWith("<="))
			{
				m_Operateur1 = "<=";
				m_Operateur2 = ">";
			}
			else if (p_Text.StartsWith("<"))
			{
				m_Operateur1 = "<";
				m_Operateur2 = ">";
			}
			else
			{
				return "?";
			}

			// 1 caractère min entre operateur et borne
			if (p_Text.Length == m_Operateur1.Length)
			{
				return "?";
			}

			// Only the opposite operator can start a second bound, so ">a>b" is read as a single
			// bound with value "a>b".
			m_Pos = p_Text.IndexOf(m_Operateur2);
			if (m_Pos == -1)
			{
				m_FiltrageTexte = p_ColumnName + m_Operateur1 + " '" + p_Text.Substring(m_Operateur1.Length).Trim() + "'";
			}
			else
			{
				if (m_Pos < p_Text.Length - 1 && p_Text.Substring(m_Pos + 1, 1) == "=")
				{
					m_Operateur2 = m_Operateur2 + "=";
				}

				// Both bounds must be non-empty after trimming; "><m" or ">a<" give "?".
				if (m_Pos > m_Operateur1.Length && m_Pos < p_Text.Length - m_Operateur2.Length)
				{
					m_Borne1 = p_Text.Substring(m_Operateur1.Length, m_Pos - m_Operateur1.Length).Trim();
					m_Borne2 = p_Text.Substring(m_Pos + m_Operateur2.Length).Trim();
					if (m_Borne1.Length > 0 && m_Borne2.Length > 0)
					{
						m_FiltrageTexte = p_ColumnName + m_Operateur1 + " '" + m_Borne1 + "'";
						m_FiltrageTexte = m_FiltrageTexte + " AND " + p_ColumnName + m_Operateur2 + " '" + m_Borne2 + "'";
					}
					else
					{
						m_FiltrageTexte = "?";
					}
				}
				else
				{
					m_FiltrageTexte = "?";
				}
			}
			return m_FiltrageTexte;

		}

		/// <summary>
		/// Maps yes/no words in French and English, their initials and 1/0 to the engine tokens; a
		/// leading "&lt;&gt;" swaps them, so "&lt;&gt;oui" gives col=False on the Dataset engine
		/// without cast. Any other word gives "?".
		/// </summary>
		private string f_Construire_filtrage_simple_boolean(string p_Text, string p_ColumnName)
		{
			string m_FiltrageTexte = "";

			bool m_NotEqual = false;
			if (p_Text.StartsWith("<>"))
			{
				p_Text = p_Text.Substring(2).TrimStart();
				m_NotEqual = true;
			}
			string p_TextLower = p_Text.ToLower().Trim() ?? "";
			switch (p_TextLower)
			{
				case "true":
				case "vrai":
				case "oui":
				case "yes":
				case "1":
				case "o":
				case "t":
				case "v":
				case "y":
					m_FiltrageTexte = p_ColumnName + "=" + (m_NotEqual ? _Engine_False : _Engine_True);
					break;
				case "faux":
				case "non":
				case "false":
				case "no":
				case "0":
				case "f":
				case "n":
					m_FiltrageTexte = p_ColumnName + "=" + (m_NotEqual ? _Engine_True : _Engine_False);
					break;
				default:
					m_FiltrageTexte = "?";
					break;
			}

			return m_FiltrageTexte;
		}

		/// <summary>
		/// Lists are supported only for String, Text, Integer, Decimal, Pourcent and Date; a
		/// DateTime, duration or Boolean list gives "?".
		/// </summary>
		private string f_Construire_filtrage_liste(string p_Text, string p_ColumnName)
		{
			// Commence par apprecier le type de colonne concernee
			// Voit ensuite quel est l'operateur utilise
			// Analyse la liste
			// Retourne un filtre acceptable q

			string m_FiltrageTexte = "";

			switch (this._ColumnType)
			{
				case eFilterTextBoxColumnType.String:
				case eFilterTextBoxColumnType.Text:
					m_FiltrageTexte = f_Construire_filtrage_liste_string(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.Integer:
				case eFilterTextBoxColumnType.Decimal:
				case eFilterTextBoxColumnType.Pourcent:
					p_Text = p_Text.Replace(" ", "").Replace(",", ".");
					m_FiltrageTexte = f_Construire_filtrage_liste_numeric(p_Text, p_ColumnName);
					break;
				case eFilterTextBoxColumnType.Date:
					p_Text = f_Preparer_Dates_Filtre(p_Text);
					m_FiltrageTexte = f_Construire_filtrage_liste_date(p_Text, p_ColumnName);
					break;
				default:
					m_FiltrageTexte = "?";
					break;
			}
			return m_FiltrageTexte;
		}

		/// <summary>
		/// Plain items go into IN (...), wildcard items into OR-joined LIKE tests, and once an item
		/// starts with "&lt;&gt;", it and every later item become exclusions joined with AND.
		/// "a;b*;&lt;&gt;c;d" gives ([nom] LIKE 'b*' OR [nom] IN ('a')) AND [nom] NOT IN ('c','d').
		/// A second "&lt;&gt;" or any item with more than two wildcards returns "?".
		/// </summary>
		private string f_Construire_filtrage_liste_string(string p_Text, string p_ColumnName)
		{
			int i;
			string[] m_Liste;
			string m_Valeur = "";
			string m_Filtrage = "";
			string m_M = "";
			string m_IN = "";
			string m_OUT = "";
			string m_Text_in = "";
			string m_Text_out = "";
			bool m_inside = false;
			bool m_outside = false;
			bool m_and = false;
			bool m_not = false;
			int m_Count;
			bool m_OR_in = false;
			bool m_OR_out = false;

			p_Text = p_Text.Replace("%", _Engine_Joker).Replace("*", _Engine_Joker);
			// The escaped separator is hidden under a placeholder before splitting and restored on
			// each item, so "a\;b" stays one value "a;b".
			p_Text = p_Text.Replace("\\;", "[&#59]").Replace("'", "''");


			m_Liste = p_Text.Split(new char[] { ';' });
			int j;
			for (i = 0, j = m_Liste.GetUpperBound(0); i <= j; i++)
			{
				// ';' encode
				m_Valeur = m_Liste[i].Replace("[&#59]", ";").Trim();
				// en cas de ";" en fin de chaine'
				if (m_Valeur.Length == 0)
				{
					// Empty items, as from a trailing ';' or ";;", are skipped.
					continue;
				}
				if (m_Valeur.StartsWith("<>"))
				{
					if (m_not)
					{
						return "?";
					}
					m_not = true;
					m_Valeur = m_Valeur.Substring(2).TrimStart();
				}
				m_Count = f_Compter_Joker(m_Valeur);
				if (m_Count > 2)
				{
					// Ex %mot%texte% impossible
					return "?";
				}
				if (m_not)
				{
					if (m_Count > 0)
					{
						m_M = f_Construire_Joker(m_Valeur, m_Count, p_ColumnName);
						if (m_M == "?")
						{
							return "?";
						}
						if (!m_OR_out)
						{
							m_Text_out = " NOT " + m_M;
							m_OR_out = true;
						}
						else
						{
							m_Text_out = m_Text_out + " AND NOT " + m_M;
						}
					}
					else
					{
						if (!m_outside)
						{
							// operateur et premiere valeur sans joker
							m_OUT = p_ColumnName + " NOT IN ('" + m_Valeur;
							m_outside = true;
						}
						else
						{
							// autres valeurs liste negation
							m_OUT = m_OUT + "','" + m_Valeur;
						}
					}
				}
				else
				{
					if (m_Count > 0)
					{
						m_M = f_Construire_Joker(m_Valeur, m_Count, p_ColumnName);
						if (m_M == "?")
						{
							return "?";
						}
						if (!m_OR_in)
						{
							m_Text_in = m_M;
							m_OR_in = true;
						}
						else
						{
							m_Text_in = m_Text_in + " OR " + m_M;
							m_inside = true;
						}
					}
					else
					{
						if (!m_and)
						{
							m_IN = p_ColumnName + " IN ('" + m_Valeur;
							m_and = true;
						}
						else
						{
							m_IN = m_IN + "','" + m_Valeur;
						}
					}
				}
			}


			if (m_and)
			{
				// fermeture des guillemets
				m_IN = m_IN + "')";
			}
			if (m_outside)
			{
				m_OUT = m_OUT + "')";
			}
			// Plain and wildcard inclusions are alternatives, so they are joined with OR.
			if (m_OR_in & m_and)
			{
				m_Filtrage = m_Text_in + " OR " + m_IN;
				m_inside = true;
			}
			else if (m_OR_in)
			{
				m_Filtrage = m_Text_in;
			}
			else if (m_and)
			{
				m_Filtrage = m_IN;
			}

			// Parentheses are added only when an OR joins inclusions and exclusions follow with
			// AND; a single inclusion part needs none.
			if (m_inside && (m_OR_out | m_outside))
			{
				m_Filtrage = "(" + m_Filtrage + ")";
			}

			// juxtaposition entrees et sorties
			if (m_OR_out)
			{
				if ((m_Filtrage.Length > 0))
				{
					m_Filtrage = m_Filtrage + " AND ";
				}
				m_Filtrage = m_Filtrage + m_Text_out;
			}
			if (m_outside)
			{
				if ((m_Filtrage.Length > 0))
				{
					m_Filtrage = m_Filtrage + " AND ";
				}
				m_Filtrage = m_Filtrage + m_OUT;
			}
			return m_Filtrage;
		}

		/// <summary>
		/// A leading "&lt;&gt;" negates the whole list: "&lt;&gt;1;2;3" gives [prix] NOT IN
		/// (1,2,3). Every item must pass f_Controler_valeur_numerique, so a negative number or an
		/// empty item gives "?".
		/// </summary>
		private string f_Construire_filtrage_liste_numeric(string p_Text, string p_ColumnName)
		{
			int i, j;
			string[] m_Liste;
			string m_Filtrage = "";
			string m_not = "";

			if (p_Text.IndexOf("<>") == 0)
			{
				m_not = " NOT";
				p_Text = p_Text.Substring(2).TrimStart();
			}
			m_Liste = p_Text.Split(new char[] { ';' });
			if (f_Controler_valeur_numerique(m_Liste[0]))
			{
				m_Filtrage = p_ColumnName + m_not + " IN (" + m_Liste[0];
				for (i = 1, j = m_Liste.GetUpperBound(0); i <= j; i++)
				{
					if (f_Controler_valeur_numerique(m_Liste[i]))
					{
						m_Filtrage = m_Filtrage + "," + m_Liste[i];
					}
					else
					{
						return "?";
					}
				}
				m_Filtrage = m_Filtrage + ")";
			}
			else
			{
				return "?";
			}
			return m_Filtrage;
		}

		/// <summary>
		/// Each item goes through the single-value date parser and the results are joined with AND,
		/// so several plain dates cannot all match a single row; from the first "&lt;&gt;" on,
		/// every item is prefixed with "&lt;&gt;" and excludes its whole day.
		/// </summary>
		private string f_Construire_filtrage_liste_date(string p_Text, string p_ColumnName)
		{
			int i, j;
			string[] m_Liste;
			string m_Valeur;
			string m_Filtrage = "";
			bool m_not = false;
			bool m_FirstOne = false;

			m_Liste = p_Text.Split(new char[] { ';' });
			for (i = 0, j = m_Liste.GetUpperBound(0); i <= j; i++)
			{
				m_Valeur = m_Liste[i].Trim();
				if (m_Valeur.Length == 0)
				{
					continue;
				}
				if (m_Valeur.StartsWith("<>"))
				{
					if (m_not)
					{
						return "?";
					}
					m_not = true;
					m_Valeur = m_Valeur.Substring(2).TrimStart();
				}
				if (m_FirstOne)
				{
					m_Filtrage = m_Filtrage + " AND ";
				}
				else
				{
					m_FirstOne = true;
				}
				string m_Item;
				if (m_not)
				{
					m_Item = f_Construire_filtrage_simple_numeric_date("<>" + m_Valeur, p_ColumnName);
				}
				else
				{
					m_Item = f_Construire_filtrage_simple_numeric_date(m_Valeur, p_ColumnName);
				}
				if (m_Item == "?")
				{
					return "?";
				}
				m_Filtrage = m_Filtrage + m_Item;
			}
			return m_Filtrage;
		}
		/// <summary>
		/// Counts characters equal to the current engine wildcard, so it depends on
		/// f_Preparer_selon_moteur having run.
		/// </summary>
		private int f_Compter_Joker(string p_chaine)
		{
			int i;
			int m_Count = 0;
			int lp;
			for (i = 0, lp = p_chaine.Length - 1; i <= lp; i++)
			{
				if ((p_chaine.Substring(i, 1) ?? "") == (this._Engine_Joker ?? ""))
				{
					m_Count = m_Count + 1;
				}
			}
			return m_Count;
		}

		/// <summary>
		/// Two wildcards must sit at both ends ("*abc*" gives [nom] LIKE '*abc*'); one wildcard at
		/// either end is a plain LIKE. One in the middle is split into a prefix and a suffix test:
		/// "ab*cd" gives ([nom] LIKE 'ab*' AND [nom] LIKE '*cd'). Any other count returns "".
		/// </summary>
		private string f_Construire_Joker(string p_Text, int p_Nb_Jokers, string p_ColumnName)
		{
			string m_Filtrage = "";
			if (p_Nb_Jokers == 2)
			{
				//Méthode(transformée) : Valuer(contient) MID(Valeur,2,Len(Valeur) -2,[Colonne])
				//'Utilisation : Identique mais sous forme optimisée: LIKE
				if (!p_Text.StartsWith(this._Engine_Joker) || !p_Text.EndsWith(this._Engine_Joker))
				{
					m_Filtrage = "?";
				}
				else
				{
					m_Filtrage = p_ColumnName + " LIKE '" + p_Text + "'";
				}
			}
			else if (p_Nb_Jokers == 1)
			{
				if (p_Text.StartsWith(this._Engine_Joker) || p_Text.EndsWith(this._Engine_Joker))
				{
					// cas normal de like
					m_Filtrage = p_ColumnName  + " LIKE '" + p_Text + "'";
				}
				else
				{
					//Associer ponctuellement ou
					// deux expressions avec caractère * et pas d'égalité stricte
					// '*' ne peut se trouver en début ou fin de string
					m_Filtrage = " (" + p_ColumnName  + " LIKE '" + p_Text.Substring(0, p_Text.IndexOf(this._Engine_Joker) + 1) + "' AND " + p_ColumnName + " LIKE '" + p_Text.Substring(p_Text.IndexOf(_Engine_Joker)) + "')";
				}
			}

			return m_Filtrage;
		}
	}
}
