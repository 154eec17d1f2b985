using AlteTra.Desktop.Forms.DSIJ.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.Main;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSIJ wizard's send page's « Attestation papier ».
	/// </summary>
	public partial class DsijMsaCiceWindowTests
	{
		[Fact]
		public void DsijWizardsPaperAttestationShowsTheAttestation()
		{
			IDSIJ dsij = _arretAvecSalaires(out IPaieMainManager mainManager);

			using (var assistant = new AssistantDSIJ(PaieAssistantHelper.ModeOuvertureEnum.Modification, dsij.InstanceId, null))
			{
				assistant.Show();
				for (int page = 0; page < 3; page++)
					PaieAssistantHelper.BtSuivantClick(assistant);
				// « Attestation papier » opens the attestation's edition (« Edition »), as the window's « Imprimer » does.
				Assert.Equal(new[] { "Edition" }, _messages(() => _champ<PaieButton>(_page<FicheDSIJ_Envoi>(assistant), "_btAttestationPapier").PerformClick()));
			}
		}
	}
}
