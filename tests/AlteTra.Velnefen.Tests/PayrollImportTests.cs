/*
 * Imports XML payroll files into a fresh company file and reads the result back through a new
 * cache on the same URL. Each file is written to a temp file and its main elements are counted
 * with ImportHelper.GetMainElementsCount. That count is passed to ImportPaieManager.Import
 * together with the error container and the report, as the desktop does and as the private _import
 * helper repeats for later tests. One test feeds raw bytes to AjouteImport instead, to check that
 * a total which is not a number is refused and named in the errors.
 */
using System.IO;
using System.Text;
using AlteTra.Model.Bulletins;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.ImportPaie.ImportHelpers;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// A payroll file of another payroll program imported into a company file.
	/// </summary>
	public class PayrollImportTests : IClassFixture<MariaDbServer>
	{
		[Fact]
		public void ImportedEmployeeIsReadBack()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The establishment is committed before the import, whose file names it by
				// CodeEtablissement.
				CompanyFileTests._newEtablissement(mainManager, "E01");
				scope.Commit();
			}
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "<Paie><Salarie><Code>S002</Code><Nom>DURAND</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-01-01</DateEntree></Salarie></Paie>");
			UbiErrorContainer errors = new UbiErrorContainer();
			string rapport = null;

			// As the desktop does: count the main elements, then import the file.
			int count = ImportHelper.GetMainElementsCount(file, errors, 0);
			Assert.True(mainManager.ImportPaieManager.Import(file, count, ref errors, null, ref rapport, false));

			// The import report is appended to the error message so a failure shows both.
			Assert.True(errors.ErrorCount == 0, errors.ToException().Message + rapport);
			Assert.Equal("DURAND", CompanyFileTests._open(url).SalariesManager.GetSalarieBySK("S002").Nom);
		}

		[Fact]
		public void ImportingAKnownEmployeeAgainUpdatesIt()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				CompanyFileTests._newEtablissement(mainManager, "E01");
				scope.Commit();
			}

			_import(mainManager, "<Paie><Salarie><Code>S002</Code><Nom>DURAND</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-01-01</DateEntree></Salarie></Paie>");
			// The second file repeats the code with a new name and no establishment element.
			_import(mainManager, "<Paie><Salarie><Code>S002</Code><Nom>DUPONT</Nom></Salarie></Paie>");

			// A single employee proves the second import updated the known one instead of adding
			// another, and the kept establishment shows that omitted elements leave stored values
			// in place.
			ISalarie salarie = Assert.Single(CompanyFileTests._open(url).SalariesManager.GetAllSalaries());
			Assert.Equal("DUPONT", salarie.Nom);
			Assert.Equal("E01", salarie.SalariePoste.Etablissement.Code);
		}

		[Fact]
		public void PayslipsDsijTotalIsImported()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				CompanyFileTests._newEtablissement(mainManager, "E01");
				scope.Commit();
			}

			// The payslip finds its employee through CodeSalarie, which matches the employee
			// declared earlier in the same file.
			_import(mainManager, "<Paie><Salarie><Code>S002</Code><Nom>DURAND</Nom><CodeEtablissement>E01</CodeEtablissement><DateEntree>2024-01-01</DateEntree></Salarie>"
				+ "<Bulletin><CodeSalarie>S002</CodeSalarie><DateDebut>2024-01-01</DateDebut><DateFin>2024-01-31</DateFin>"
				+ "<CumulsDSIJ><CumulDSIJ><CodeCumul>IJ01</CodeCumul><Valeur>150</Valeur></CumulDSIJ></CumulsDSIJ></Bulletin></Paie>");

			IBulletin bulletin = Assert.Single(CompanyFileTests._open(url).BulletinsManager.GetAllBulletins());
			// Each cumul element becomes one external DSIJ total on the payslip, whose Code is the
			// element's CodeCumul.
			Assert.Equal("IJ01", Assert.Single(bulletin.BulletinCumulsDSIJExternes).Code);
		}

		[Fact]
		public void PayslipTotalThatIsNotANumberIsReported()
		{
			IPaieMainManager mainManager = CompanyFileTests._open(CompanyFileTests._newDatabase());
			UbiErrorContainer errors = new UbiErrorContainer();

			// The value contains a letter, so it is not a number; AjouteImport is expected to
			// return null and to name the value in the errors.
			IImport import = mainManager.ImportPaieManager.AjouteImport(Encoding.UTF8.GetBytes("<Paie><Bulletin><CodeSalarie>S002</CodeSalarie>"
				+ "<CumulsDSIJ><CumulDSIJ><CodeCumul>IJ01</CodeCumul><Valeur>15O</Valeur></CumulDSIJ></CumulsDSIJ></Bulletin></Paie>"), ref errors, null);

			Assert.Null(import);
			Assert.Contains("15O", errors.ToException().Message);
		}

		/// <summary>
		/// Writes the content to a fresh temp file and imports it, failing the calling test at once
		/// if any error was collected.
		/// </summary>
		private static void _import(IPaieMainManager mainManager, string contenu)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, contenu);
			UbiErrorContainer errors = new UbiErrorContainer();
			string rapport = null;
			mainManager.ImportPaieManager.Import(file, ImportHelper.GetMainElementsCount(file, errors, 0), ref errors, null, ref rapport, false);
			Assert.True(errors.ErrorCount == 0, errors.ToException().Message + rapport);
		}
	}
}
