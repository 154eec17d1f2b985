/*
 * Converts dates between UbiDate and text in the declaration's culture, and passes null straight
 * through in both directions.
 */
using System;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Cahier
{
	public class DADSUPaieDateHelper : DADSUDateHelper
	{
		// help to avoid using UbiDate.ToString that uses "T" format
		public static String UbiDateToString(UbiDate date)
		{
			if (date == null)
				return null;

			// The "d" short date pattern of the declaration culture is used instead of the type's
			// own ToString.
			return date.ToString("d", CultureInfoHelper.DadsuCultureInfo);
		}

		public static UbiDate StringToUbiDate(String date)
		{
			if (date == null)
				return null;

			// The inherited StringToNullableDateTime does the parsing, and its nullable result is
			// wrapped as an UbiDate.
			UbiDate value = UbiDate.FromNullableDateTime(StringToNullableDateTime(date));
			return value;
		}
	}
}
