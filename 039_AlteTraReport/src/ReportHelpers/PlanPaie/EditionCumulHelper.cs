/*
 * Static entry point that takes the payroll main manager to produce a cumul list PDF.
 */
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
	public static class EditionCumulHelper
	{
		public static byte[] GenereListeCumulsPdf(IPaieMainManager mainManager)
		{
			return null;
		}
	}
}
