/*
 * Exercises DUCS generation on a fresh company file built with the CompanyFileTests helpers. One
 * test generates the same organism, establishment and period twice and checks that the reopened
 * file holds a single DUCS, the one from the second call, with its payment date. The other builds
 * the transport-tax inputs directly, without running their constructors, and calls the manager's
 * non-public TraitementTat through reflection to check how the amount is rounded into the
 * generated record.
 */
using System.Reflection;
using System.Runtime.Serialization;
using AlteTra.GenerationCOPLAT.Cahier;
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.EtatsDePaie;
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

			// The first call only creates the DUCS that the second, identical call must replace;
			// both share the same error container by ref.
			mainManager.DeclarationDUCSManager.GenereDUCS(null, urssaf.InstanceId, etablissement.InstanceId, null, false, false, false, debut, fin, paiement, false, ref errors);
			IDUCS ducs = mainManager.DeclarationDUCSManager.GenereDUCS(null, urssaf.InstanceId, etablissement.InstanceId, null, false, false, false, debut, fin, paiement, false, ref errors);

			Assert.True(errors.ErrorCount == 0, errors.ToException().Message);
			// Assert.Single on a freshly reopened cache proves one DUCS remains, and its id must
			// be the one returned by the second call.
			IDUCS lu = Assert.Single(CompanyFileTests._open(url).DeclarationDUCSManager.GetAllDUCSs());
			Assert.Equal(ducs.InstanceId, lu.InstanceId);
			Assert.Equal(paiement, lu.DatePaiement);
		}

		[Fact]
		public void TransportTaxAmountIsRoundedToTheAmountDecimals()
		{
			IPaieMainManager mainManager = CompanyFileTests._open(CompanyFileTests._newDatabase());
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				mainManager.DossierManager.CreateSocieteProfil().Societe = societe;
				mainManager.DossierManager.CreateSocieteParametres().Societe = societe;
				// Rate and amount decimals differ so the result shows which one applies: 12.35
				// stays 12.35 with two decimals, whereas zero decimals would give 12.
				societe.DecimalesTaux = 0;
				societe.DecimalesMontant = 2;
				scope.Commit();
			}
			// GetUninitializedObject skips every constructor, so only the members assigned here
			// hold values.
			var ligne = (DUCSHelper.LigneCotisationDUCS)FormatterServices.GetUninitializedObject(typeof(DUCSHelper.LigneCotisationDUCS));
			ligne.EtatChargeRubrique = new EtatChargesRubrique(null, (UbiMainManager)mainManager) { MontantGlobal = 12.35m };
			var cotisations = (DUCSHelper.DeclarationCotisationsDUCS)FormatterServices.GetUninitializedObject(typeof(DUCSHelper.DeclarationCotisationsDUCS));
			cotisations.LignesTAT = new DUCSHelper.ListLigneCotisationDUCS(null, DUCSHelper.TypeTraitementDUCS.Generation, MessageDucsCahier.RecapituCotisationsOrdre) { ligne };
			var declaration = new DucsDeclaration(null, new DucsContexte(TypeOperationDUCS.Generation));
			var unite = new DucsUniteDeclaree(declaration);

			// TraitementTat is a non-public instance method, reached by reflection and given the
			// declaration, the contributions and the declared unit in that order.
			mainManager.DeclarationDUCSManager.GetType().GetMethod("TraitementTat", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(mainManager.DeclarationDUCSManager, new object[] { declaration, cotisations, unite });

			// The last transport record added is checked, with any comma turned into a period so
			// the result does not depend on the culture's decimal separator.
			Assert.Equal("12.35", ((TATTransport)unite.ListeTransportsTAT.DernierEnfant().EnregistrementCoplat).Montant1.Replace(',', '.'));
		}
	}
}
