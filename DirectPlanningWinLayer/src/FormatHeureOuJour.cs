/*
 * Renders a date as day/month if its date is after today, else as hour:minute. GetFormat offers
 * this object only as ICustomFormatter. Format parses non-DateTime arguments from their text and
 * returns "???" when that fails.
 */
using System;

namespace DirectPlanning.WinLayer
{
	public class FormatHeureOuJour : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			if (formatType == typeof(ICustomFormatter))
				return this;

			return null;
		}

		public string Format(string fmt, object arg, IFormatProvider formatProvider)
		{
			var dateValeur = DateTime.MinValue;

			if (arg.GetType() == typeof(DateTime))
				dateValeur = (DateTime) arg;
			else if (!DateTime.TryParse(arg.ToString(), out dateValeur))
				return "???";

			/// Au-delà d'aujourd'hui : afficher le jour, sinon l'heure
			if (dateValeur.Date > DateTime.Today)
				return dateValeur.ToString("dd'/'MM");

			return dateValeur.ToString("HH:mm");
		}
	}
}
