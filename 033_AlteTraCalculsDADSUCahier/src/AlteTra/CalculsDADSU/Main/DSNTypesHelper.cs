/*
 * Converts between cahier versions and their enum names. StringToVersion matches names exactly and
 * case-sensitively, and falls back to PHASE1V1 for null or unknown strings.
 */
using System;

namespace AlteTra.CalculsDADSU.Main
{
	namespace DSN
	{
		public static class DSNTypesHelper
		{
			public static string VersionToString(VersionDSN_Cahier value)
			{
				return value.ToString();
			}

			public static VersionDSN_Cahier StringToVersion(string value)
			{
				foreach (VersionDSN_Cahier member in Enum.GetValues(typeof(VersionDSN_Cahier)))
				{
					if (member.ToString() == value)
					{
						return member;
					}
				}

				return VersionDSN_Cahier.PHASE1V1;
			}
		}
	}
}
