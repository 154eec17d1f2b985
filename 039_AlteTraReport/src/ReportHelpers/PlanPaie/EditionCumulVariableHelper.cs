/*
 * Static front end over EditionListeCumulsVariables that returns the cumul variable list as PDF
 * bytes. Each public method builds a fresh report object and renders it once. Edition lists every
 * cumul variable. EditionSpecifiques applies the origin filter in the report constructor, which
 * can drop some of them.
 */
using System.Runtime;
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
	public static class EditionCumulVariableHelper
	{
		private static byte[] GetEditionPdf(IPaieMainManager mainManager, bool specifiques)
		{
			var edition = new EditionListeCumulsVariables(mainManager, specifiques);
			return edition.PrintToPdf();
		}

		public static byte[] Edition(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager, false);
		}

		public static byte[] EditionSpecifiques(IPaieMainManager mainManager)
		{
			return GetEditionPdf(mainManager, true);
		}
	}
}
