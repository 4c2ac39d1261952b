/*
 * Stores four independent settings: the Titre string, the Largeur integer, and the CalageDroite
 * and AutoSize flags. Each is exposed through a property that reads or writes its field directly,
 * with no checks.
 */
using System;

namespace DirectPlanning.WinLayer
{
	public class claTitre
	{
		private bool _Autosize;
		private bool _blnCalageDroite;
		private string _strTitre;
		private int _intLargeur;


		public bool AutoSize
		{
			get
			{
				return _Autosize;
			}
			set
			{
				_Autosize = value;
			}
		}

		public bool CalageDroite
		{
			get
			{
				return _blnCalageDroite;
			}
			set
			{
				_blnCalageDroite = value;
			}
		}

		public string Titre
		{
			get
			{
				return _strTitre;
			}
			set
			{
				_strTitre = value;
			}
		}

		public int Largeur
		{
			get
			{
				return _intLargeur;
			}
			set
			{
				_intLargeur = value;
			}
		}

		/// <summary>
		/// Defaults give an empty Titre rather than null, Largeur -1 and both flags false.
		/// </summary>
		public claTitre()
		{
			this._strTitre = String.Empty;
			this._intLargeur = -1;
			this._blnCalageDroite = false;
			this._Autosize = false;
		}
	}
}
