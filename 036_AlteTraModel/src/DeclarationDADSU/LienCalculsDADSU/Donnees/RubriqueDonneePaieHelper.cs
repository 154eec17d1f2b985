/*
 * Static conversions between payroll reference objects and their codes, plus a stepwise hourly
 * wage table. Get methods return the code, or null for a null object. Set methods look up the
 * instance by code and return its InstanceId, or null when nothing matches.
 */
using System;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees
{
	public static class RubriqueDonneePaieHelper
	{
		#region Requêtes et opérations simples

		public static string GetPaysCodeISO2(IPays pays)
		{
		    return pays != null ? pays.CodeISO2 : null;
        }

		public static Guid? SetPaysCodeISO2(string codeISO2, IPaieMainManager mainManager)
		{
			// The lookup goes through the global infos manager, so mainManager must not be null.
			IPays paysISO2 = mainManager.InfosGlobalesManager.GetPaysByIdxPaysByCodeISO2(codeISO2);
			if (paysISO2 != null)
				return paysISO2.InstanceId;

			return null;
		}

		/// <summary>
		/// Thresholds are checked from newest to oldest, and the first one that is not after the
		/// requested date gives the rate. Any date before every threshold gets the final value.
		/// </summary>
		public static decimal GetSmicHoraireBrutAtDate(UbiDate dateDemandee)
		{
			if (dateDemandee >= new UbiDate(2018, 1, 1))
				return 9.88m;
			if (dateDemandee >= new UbiDate(2017, 1, 1))
				return 9.76m;
			if (dateDemandee >= new UbiDate(2016, 1, 1))
				return 9.67m;
			if (dateDemandee >= new UbiDate(2015, 1, 1))
				return 9.61m;
			if (dateDemandee >= new UbiDate(2014, 1, 1))
				return 9.53m;
			if (dateDemandee >= new UbiDate(2013, 1, 1))
				return 9.43m;
			if (dateDemandee >= new UbiDate(2012, 7, 1))
				return 9.40m;
			if (dateDemandee >= new UbiDate(2012, 1, 1))
				return 9.22m;
			if (dateDemandee >= new UbiDate(2011, 12, 1))
				return 9.19m;
			if (dateDemandee >= new UbiDate(2011, 1, 1))
				return 9.00m;

			return 8.86m;
		}

		public static string GetAPECode(IApe ape)
		{
		    return ape != null ? ape.Code : null;
		}

		public static Guid? SetAPECode(string code, IPaieMainManager mainManager)
		{
			// Looks the APE up by its code. An unknown code gives null, which the caller stores as
			// the establishment's IdAPE.
			IApe ape = mainManager.InfosGlobalesManager.GetApeBySK(code);
			if (ape != null)
				return ape.InstanceId;

			return null;
		}

		#endregion
	}
}
