using System.Collections.Generic;
using System.Globalization;

namespace CalreVo.Controls
{
	public class VSLanguageBox : VSComboBox
	{
		/// <summary>
		/// Rebuilds the list each call: French first, then one entry per startup subfolder holding
		/// the product's satellite resource assembly.
		/// </summary>
		public void Fill(string p_SelectedKey = "fr")
		{
			string _exe = null;
			List<string> _pr = new List<string>();
			//On vide la liste
			this.Items.Clear();

			//Ajoute la langue native
			this.AddKey(fm_GetLibelle("fr"), "fr");

			//On récupère le nom de l'exécutable
			_exe = System.Windows.Forms.Application.ProductName + ".resources.dll";

			//On récupère la liste des dossiers
			foreach (string s in System.IO.Directory.GetDirectories(System.Windows.Forms.Application.StartupPath + "\\"))
				_pr.Add(s);

			// Recherche s'il y a les resources de langues
			foreach (string _folder in _pr)
			{
				if (System.IO.File.Exists(_folder + "\\" + _exe))
				{
					// Removing the parent path leaves the folder name, e.g. "C:\App\de" becomes
					// "\de", and the slash is then stripped, giving "de".
					string _keydir = _folder.Replace(System.IO.Path.GetDirectoryName(_folder), "");
					_keydir = _keydir.Replace("\\", "");

					//Ajoute la liste dans la combo (partie visible)
					AddKey(fm_GetLibelle(_keydir), _keydir);
				}
			}

			// French is selected first so that a key that matches no entry leaves French selected.
			this.SelectedKey = "fr";

			//Si le paramètre de la fonction est différent c'est qu'il faut utiliser un autre code langue que le français
			if (p_SelectedKey.Trim().Length > 0)
				this.SelectedKey = p_SelectedKey;
		}

		private string fm_GetLibelle(string p_Code)
		{
			string _result;
			switch (p_Code.Replace("\\", ""))
			{
				case "fr":
					_result = "Français";
					break;
				case "en":
					_result = "English";
					break;
				case "es":
					_result = "Espanol";
					break;
				case "de":
					_result = "Deutsch";
					break;
				default:
					CultureInfo _c = null;
					// Codes that are not valid culture names throw here; the raw folder name is
					// then used as the label.
					try
					{
						_c = new CultureInfo(p_Code.Replace("\\", ""));

					}
					catch (System.Exception)
					{
						_result = p_Code.Replace("\\", "");
						break;
					}
					_result = _c.DisplayName;
					break;
			}
			return _result;
		}
	}
}
