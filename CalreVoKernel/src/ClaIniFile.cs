using System;
using System.IO;
using System.Windows.Forms;

namespace CalreVo.Kernel
{
	public class ClaIniFile
	{
		/// <summary>Dossier des données de l'utilisateur pour ce programme, créé s'il manque.</summary>
		public static string Get_UserAppData_Path()
		{
			string w_strChemin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName);
			Directory.CreateDirectory(w_strChemin);
			return w_strChemin;
		}
	}
}
