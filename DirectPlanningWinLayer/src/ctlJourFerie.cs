/*
 * A single holiday row holding a label box, a date box limited to one year, and a delete button
 * that raises Supprime. The fields cache the label and date: setters push values into the child
 * boxes, while Validated events and Validate copy them back.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	public partial class ctlJourFerie : UserControl
	{

		public ctlJourFerie()
		{
			InitializeComponent();
		}

		#region Membres


		private string _strCode;
		private string _strLibelle;
		private DateTime _dteDate;

		private bool _blnValid;
		private int _intAnnee;
		#endregion

		#region Proprietes

		public string Libelle
		{
			get
			{
				return _strLibelle;
			}
			set
			{
				_strLibelle = value;
				txt_Libelle.BoxText = value;
			}
		}

		public DateTime Date
		{
			get
			{
				return _dteDate;
			}
			set
			{
				_dteDate = value;
				dte_Jour.BoxDate = value;
			}
		}

		public int Annee
		{
			get
			{
				return _intAnnee;
			}
			set
			{
				_intAnnee = value;
				// A year outside the range DateTime accepts makes these constructors throw.
				dte_Jour.MinDate = new DateTime(_intAnnee, 1, 1);
				dte_Jour.MaxDate = new DateTime(_intAnnee, 12, 31);
			}
		}

		public bool Valid
		{
			get
			{
				return _blnValid;
			}
		}
		#endregion

		#region Méthodes


		/// <summary>
		/// Fails on a blank or whitespace-only label, or a date left at the year's first day. Only
		/// success stores both values and sets Valid; a failed call leaves Valid as it was.
		/// </summary>
		public bool Validate()
		{
			if (Information.IsNumeric(string.Empty))
			{
				return false;
			}
			if (txt_Libelle.BoxText.Trim().Length == 0)
			{
				return false;
			}
			if (dte_Jour.BoxDate == dte_Jour.MinDate)
			{
				return false;
			}
			_strLibelle = txt_Libelle.BoxText;
			_dteDate = dte_Jour.BoxDate;
			_blnValid = true;
			return true;
		}

		#endregion

		#region Handles
		/// <summary>
		/// Letters B–Z and numpad 1–9 pass. Unmodified top-row 1–9 are suppressed except 6 and 8.
		/// Other keys, including A, 0 and numpad 0, are suppressed unless they are minus, Insert,
		/// Delete or Backspace.
		/// </summary>
		private void txt_Code_KeyDown(object sender, KeyEventArgs e)
		{

			if (e.KeyCode > Keys.A && e.KeyCode <= Keys.Z)
			{
				// Lettre de B à Z -> pas d'action
			}
			else if (e.KeyCode > Keys.D0 && e.KeyCode <= Keys.D9)
			{
				if (e.Modifiers == Keys.None && e.KeyCode != Keys.D8 && e.KeyCode != Keys.D6)
				{
					e.SuppressKeyPress = true;
					e.Handled = true;
				}
			}
			else if (e.KeyCode > Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			{
				// Numpad 1 à Numpad 9 -> pas d'action
			}
			else if (e.KeyCode != Keys.Subtract & e.KeyCode != Keys.Insert & e.KeyCode != Keys.Delete & e.KeyCode != Keys.Back)
			{
				e.SuppressKeyPress = true;
				e.Handled = true;
			}

		}


		public event SupprimeEventHandler Supprime;

		public delegate void SupprimeEventHandler(object sender, EventArgs e);

		private void btn_Supprimer_Click(object sender, EventArgs e)
		{
			if (Supprime != null)
			{
				Supprime(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Updates the cached date on each edit, without the checks Validate applies.
		/// </summary>
		private void dte_Jour_Validated(object sender, EventArgs e)
		{
			_dteDate = dte_Jour.BoxDate;
		}
		private void txt_Libelle_Validated(object sender, EventArgs e)
		{
			_strLibelle = txt_Libelle.BoxText;
		}
		#endregion
	}
}
