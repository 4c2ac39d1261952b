using System;
using System.Globalization;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Écriture des valeurs dans les expressions de filtre des DataTable (Select, RowFilter,
	/// Compute).
	/// </summary>
	public static class SqlTools
	{
		/// <summary>
		/// Chaîne dont les apostrophes sont doublées, entourée d'apostrophes si v_bolWithQuote.
		/// </summary>
		public static string PrepareString(this string v_strValue, bool v_bolWithQuote = true)
		{
			string w_strValeur = (v_strValue ?? string.Empty).Replace("'", "''");
			return v_bolWithQuote ? "'" + w_strValeur + "'" : w_strValeur;
		}

		/// <summary>Date sous la forme #MM/dd/yyyy HH:mm:ss# que lisent les expressions.</summary>
		public static string PrepareDateTime(this DateTime v_dteValue)
		{
			return "#" + v_dteValue.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
		}

		/// <summary>Valeur écrite selon son type : texte, date, booléen, nombre ou NULL.</summary>
		public static string Prepare(object v_oValue)
		{
			if (v_oValue == null || v_oValue is DBNull)
				return "NULL";
			if (v_oValue is string w_strValeur)
				return PrepareString(w_strValeur, true);
			if (v_oValue is DateTime w_dteValeur)
				return PrepareDateTime(w_dteValeur);
			if (v_oValue is bool w_blnValeur)
				return w_blnValeur ? "true" : "false";
			if (v_oValue is IFormattable w_Nombre && !(v_oValue is Enum))
				return w_Nombre.ToString(null, CultureInfo.InvariantCulture);
			if (v_oValue is Enum)
				return Convert.ToInt64(v_oValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			return PrepareString(v_oValue.ToString(), true);
		}

		/// <summary>Ajoute la condition au filtre par AND ; une condition vide ne change rien.</summary>
		public static void addAnd(ref string p_strFiltre, string p_strCondition)
		{
			if (string.IsNullOrWhiteSpace(p_strCondition))
				return;
			if (string.IsNullOrWhiteSpace(p_strFiltre))
				p_strFiltre = p_strCondition;
			else
				p_strFiltre = "(" + p_strFiltre + ") AND (" + p_strCondition + ")";
		}
	}
}
