/*
 * Generates an establishment's DUCS for one organism and period twice, with the same arguments,
 * and checks through a fresh cache that the file then holds a single DUCS. That DUCS is the one
 * from the second run, carrying its payment date. Records are set up with the shared helpers of
 * CompanyFileTests.
 */
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// The DUCS of an organism for an establishment and a period.
	/// </summary>
	public class DucsTests : IClassFixture<MariaDbServer>
	{
		[Fact]
		public void GeneratingAgainReplacesThePeriodsDucs()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			IEtablissement etablissement;
			IOrganisme urssaf;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				etablissement = CompanyFileTests._newEtablissement(mainManager, "E01");
				urssaf = mainManager.DossierManager.CreateOrganisme();
				urssaf.Code = "URSSAF";
				scope.Commit();
			}
			UbiDate debut = new UbiDate(2024, 1, 1), fin = new UbiDate(2024, 1, 31), paiement = new UbiDate(2024, 2, 15);
			UbiErrorContainer errors = new UbiErrorContainer();

			// The same error container goes by ref to both runs, so the zero-error check below
			// covers both.
			mainManager.DeclarationDUCSManager.GenereDUCS(null, urssaf.InstanceId, etablissement.InstanceId, null, false, false, false, debut, fin, paiement, false, ref errors);
			IDUCS ducs = mainManager.DeclarationDUCSManager.GenereDUCS(null, urssaf.InstanceId, etablissement.InstanceId, null, false, false, false, debut, fin, paiement, false, ref errors);

			Assert.True(errors.ErrorCount == 0, errors.ToException().Message);
			// Exactly one stored DUCS whose id is the second result's means the second run
			// replaced the first rather than adding to it.
			IDUCS lu = Assert.Single(CompanyFileTests._open(url).DeclarationDUCSManager.GetAllDUCSs());
			Assert.Equal(ducs.InstanceId, lu.InstanceId);
			Assert.Equal(paiement, lu.DatePaiement);
		}
	}
}
