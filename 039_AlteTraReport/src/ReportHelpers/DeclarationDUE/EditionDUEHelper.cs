/*
 * Renders the DUE declaration to PDF and saves it on the declaration. There are two report
 * definitions, the declaration itself and its report, and the rapport flag chooses between them.
 * Both receive the same four one-row data sources, built from the declaration, its employee, the
 * employee's position and the employee's address. The helper renders inside a transaction and
 * stores the bytes in FichierPdf or RapportPdf before committing.
 */
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.Main;
using AlteTra.Report.BindingObjects;
using AlteTra.Report.ReportDesign;
using AlteTra.Report.ReportHelpers.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.ReportHelpers.DeclarationDUE
{
	internal class EditionDUE : Edition
	{
		internal EditionDUE(IDUE due) : base(ListeRapports.DUE_Report, "ESP")
		{
			var salarie = due.Salarie;
			_mainManager = due.MainManager;

			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUE_DS, GetDUEData(due)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalarie_DS, GetSalarieData(salarie)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalariePoste_DS, GetSalariePosteData(salarie)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalarieAdresse_DS, GetSalarieAdresseData(salarie)));
		}

		/// <summary>
		/// This overload differs only in loading DUE_ReportRapport; it adds the same data sources
		/// as the other constructor.
		/// </summary>
		internal EditionDUE(IDUE due, bool rapport) : base(ListeRapports.DUE_ReportRapport, "ESP")
		{
			var salarie = due.Salarie;
			_mainManager = due.MainManager;

			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUE_DS, GetDUEData(due)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalarie_DS, GetSalarieData(salarie)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalariePoste_DS, GetSalariePosteData(salarie)));
			Report.DataSources.Add(new ReportDataSource(ListeRapports.DUESalarieAdresse_DS, GetSalarieAdresseData(salarie)));
		}

		/// <summary>
		/// Each data source is a one-element list that wraps a single business object.
		/// </summary>
		private List<DUEBindingObject> GetDUEData(IDUE due)
		{
			var _Items = new List<DUEBindingObject>();
			var row = new DUEBindingObject();
			row.SetBusinessObject(due);
			_Items.Add(row);
			return _Items;
		}

		private List<SalarieBindingObject> GetSalarieData(Model.Salaries.ISalarie salarie)
		{
			var _Items = new List<SalarieBindingObject>();
			var row = new SalarieBindingObject();
			row.SetBusinessObject(salarie);
			_Items.Add(row);
			return _Items;
		}

		private List<SalariePosteBindingObject> GetSalariePosteData(Model.Salaries.ISalarie salarie)
		{
			var _Items = new List<SalariePosteBindingObject>();
			var row = new SalariePosteBindingObject();
			row.SetBusinessObject(salarie.SalariePoste);
			_Items.Add(row);
			return _Items;
		}

		private List<PersonneAdresseBindingObject> GetSalarieAdresseData(Model.Salaries.ISalarie salarie)
		{
			var _Items = new List<PersonneAdresseBindingObject>();
			var row = new PersonneAdresseBindingObject();
			row.SetBusinessObject(salarie.Adresse);
			_Items.Add(row);
			return _Items;
		}
	}

	public static class EditionDUEHelper
	{
		private static byte[] GetEditionPdf(IDUE due, bool rapport)
		{
			// The null is cast so that the call binds to the ISalarie overload of PrintToPdf.
			if(rapport)
				return new EditionDUE(due, rapport).PrintToPdf((Model.Salaries.ISalarie)null);
			else
				return new EditionDUE(due).PrintToPdf((Model.Salaries.ISalarie)null);
		}

		public static void Edition(IPaieMainManager mainManager, IDUE due, bool rapport)
		{
			// A null declaration is ignored and nothing is stored.
			if (due == null) return;
			// false stores the declaration PDF in FichierPdf, and true stores the report PDF in
			// RapportPdf. Each write is committed in its own transaction.
			if(!rapport)
			{
				using (var scope = new UbiTransactionScope(mainManager))
				{
					due.FichierPdf = GetEditionPdf(due, rapport);
					scope.Commit();
				}
			}
			else
			{
				using (var scope = new UbiTransactionScope(mainManager))
				{
					due.RapportPdf = GetEditionPdf(due, rapport);
					scope.Commit();
				}
			}
		}
	}
}
