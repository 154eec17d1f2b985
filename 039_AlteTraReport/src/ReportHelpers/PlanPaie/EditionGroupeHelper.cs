/*
 * Front end over EditionListeGroupes that returns the variable group list as PDF bytes or as Excel
 * bytes. Every member is static, so the class is never instantiated. Each call builds a new report
 * object from the main manager and renders it once, so nothing carries over between calls.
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
	public class EditionGroupeHelper
	{
		private static byte[] GetEditionPdf(IPaieMainManager mainManager)
		{
			var edition = new EditionListeGroupes(mainManager);
			return edition.PrintToPdf();
		}

		public static byte[] Edition(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager);
		}

		private static byte[] GetEditionExcel(IPaieMainManager mainManager)
		{
			return new EditionListeGroupes(mainManager).PrintToExcel();
		}

		public static byte[] EditionExcel(IPaieMainManager mainManager)
		{
			return GetEditionExcel(mainManager);
		}
	}
}
