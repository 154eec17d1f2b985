/*
 * Packs a DateTime into year·10000 + month·100 + day, dropping the time, and unpacks it by
 * division and remainder.
 */
using System;

namespace AlteTra.Model.PlanPaie
{
	public static class ScriptHelper
	{
		public static int ConvertDateToInteger(DateTime date)
		{
			return (date.Year * 10000 + date.Month * 100 + date.Day);
		}

		public static DateTime ConvertIntegerToDate(int i)
		{
			return new DateTime(i / 10000, (i / 100) % 100, i % 100);
		}
	}
}
