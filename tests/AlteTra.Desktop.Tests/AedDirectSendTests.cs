using System.Linq;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DadsuCreationTests
	{
		[Fact]
		public void UneAttestationEmployeurGenereeEstEnvoyeeEnDirectAvecLEmetteurDADSU()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU aed;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// (the DADS-U sender is the one the company file makes at its opening: a new one takes the main establishment)
				// An attestation as its creation dialog makes it.
				aed = mainManager.DeclarationDADSUManager.CreateDADSU();
				aed.Message = MessageDADSU.AED;
				DADSUPaieHelper.PatchNormeAED(aed, mainManager);
				aed.IdSalarie = salarie.InstanceId;
				aed.DateDebut = new UbiDate(2024, 1, 1);
				aed.AEDDateFinContrat = new UbiDate(2024, 6, 30);
				aed.DateFin = new UbiDate(2024, 6, 28);
				scope.Commit();
			}
			int avant = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Count;
			using (var suivi = new AED_SuiviDeclarations(null))
			{
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, aed, true, false, null)));
				string flux = PaieAppelsMainManagerHelper.DADSU.GenererFlux(suivi, mainManager, aed.InstanceId, false, null);
				Assert.Contains("S10.G01.00.001.001,'732829320'", flux);
				// Sent directly as the batch send sends each generated attestation: posted through 019 to the filing client.
				var erreurs = new UbiErrorContainer();
				Assert.True(PaieDirectHelper.EnvoiDADSUDirect(DADSUPaieManager.MessageDADSUToMessageDADSU_Cahier(aed.Message), flux, aed, false, null, false, null, erreurs), string.Join("\n", erreurs.Errors.Cast<UbiError>().Select(e => e.Message)));
			}
			var envoi = Eai.Services.Declarations.Adaptor.DeclarationAdaptor.Outbox.Skip(avant).Single();
			Assert.Equal(Eai.Services.Declarations.Protocol.DeclarationTypeEnum.EdiAttestationEmployeur, envoi.Type);
			Assert.Equal("73282932000074", envoi.TaxDebtor.TaxDebtorId);
			Assert.Contains("S30.G01.00.001,'" + salarie.NoSSNumero + "'", envoi.Data);
		}
	}
}
