/*
 * Thin static front end over EditionListeCumuls that returns rendered report bytes, as Excel or
 * PDF. Every public call builds a new report object, so no state is shared between calls.
 */
using Microsoft.Reporting.WinForms;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.PlanPaie.Editions;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

namespace AlteTra.Report.ReportHelpers.PlanPaie
{
	public static class EditionCumulRubriqueHelper
	{
		private static byte[] GetEditionExcel(IPaieMainManager mainManager)
		{
			return new EditionListeCumuls(mainManager, false).PrintToExcel();
		}

		/// <summary>
		/// Excel output always passes false for specifiques, so it lists every cumul.
		/// </summary>
		public static byte[] EditionExcel(IPaieMainManager mainManager)
		{
			return GetEditionExcel(mainManager);
		}

		private static byte[] GetEditionPdf(IPaieMainManager mainManager, bool specifiques)
		{
			var edition = new EditionListeCumuls(mainManager, specifiques);
			return edition.PrintToPdf();
		}

		public static byte[] Edition(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager, false);
		}

		/// <summary>
		/// Passes true so the PDF keeps only cumuls that pass the origin filter in
		/// EditionListeCumuls' constructor.
		/// </summary>
		public static byte[] EditionSpecifiques(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager, true);
		}
	}
}
