using System;
using System.Globalization;

namespace CalreVo.Kernel
{
	/// <summary>
	/// Calculs de dates. Les semaines sont celles de la norme ISO 8601 : elles commencent le lundi
	/// et la semaine 1 d'une année est celle qui contient son premier jeudi.
	/// </summary>
	public static class DateTimeTools
	{
		/// <summary>Numéro du jour dans la semaine : 1 pour lundi ... 7 pour dimanche.</summary>
		public static int GetDayOfWeek(DateTime p_Date)
		{
			return p_Date.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)p_Date.DayOfWeek;
		}

		/// <summary>Lundi, à minuit, de la semaine de p_Date.</summary>
		public static DateTime GetFirstDayOfWeek(DateTime p_Date)
		{
			return p_Date.Date.AddDays(1 - GetDayOfWeek(p_Date));
		}

		/// <summary>Dimanche, à minuit, de la semaine de p_Date.</summary>
		public static DateTime GetLastDayOfWeek(DateTime p_Date)
		{
			return GetFirstDayOfWeek(p_Date).AddDays(6);
		}

		/// <summary>Premier jour, à minuit, du mois de p_Date.</summary>
		public static DateTime GetFirstDayOfMonth(DateTime p_Date)
		{
			return new DateTime(p_Date.Year, p_Date.Month, 1);
		}

		/// <summary>Lundi de la semaine 1 de l'année : la semaine qui contient le 4 janvier.</summary>
		public static DateTime GetFirstDayOfFirstWeek(int p_Annee)
		{
			return GetFirstDayOfWeek(new DateTime(p_Annee, 1, 4));
		}

		/// <summary>Numéro de la semaine de p_Date dans son année.</summary>
		public static int GetWeekOfYear(DateTime p_Date)
		{
			// L'année de la semaine est celle de son jeudi.
			DateTime w_Jeudi = GetFirstDayOfWeek(p_Date).AddDays(3);
			return (w_Jeudi.DayOfYear - 1) / 7 + 1;
		}

		public static DateTime GetMaxDate(DateTime p_Date1, DateTime p_Date2)
		{
			return p_Date1 >= p_Date2 ? p_Date1 : p_Date2;
		}

		public static DateTime GetMinDate(DateTime p_Date1, DateTime p_Date2)
		{
			return p_Date1 <= p_Date2 ? p_Date1 : p_Date2;
		}

		/// <summary>Date et heure au format ISO 8601 (yyyy-MM-ddTHH:mm:ss).</summary>
		public static string DateTimeToISO(DateTime p_Date)
		{
			return p_Date.ToString("s", CultureInfo.InvariantCulture);
		}

		/// <summary>Date et heure courantes écrites pour un nom de fichier : yyyyMMdd_HHmmss.</summary>
		public static string NowToFileNameString()
		{
			return DateTime.Now.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
		}
	}
}
