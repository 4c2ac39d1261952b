using System;
using System.Linq;

namespace CalreVo.Kernel
{
	/// <summary>Numéro de version en parties séparées par des points, comparées nombre à nombre.</summary>
	public class claVersion : IComparable
	{
		private readonly int[] _Parties;

		public claVersion(string p_strVersion)
		{
			_Parties = (p_strVersion ?? string.Empty).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(p => int.TryParse(p.Trim(), out int n) ? n : 0).ToArray();
		}

		/// <summary>
		/// Compare à une autre version (claVersion ou texte) : négatif si celle-ci est plus
		/// ancienne, 0 si égale, positif si plus récente ; une partie absente vaut 0.
		/// </summary>
		public int CompareTo(object p_Autre)
		{
			claVersion w_Autre = p_Autre as claVersion ?? new claVersion(Convert.ToString(p_Autre));
			for (int i = 0; i < Math.Max(_Parties.Length, w_Autre._Parties.Length); i++)
			{
				int w_Ecart = (i < _Parties.Length ? _Parties[i] : 0).CompareTo(i < w_Autre._Parties.Length ? w_Autre._Parties[i] : 0);
				if (w_Ecart != 0)
					return w_Ecart;
			}
			return 0;
		}
	}
}
