using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DADS-U editor and the DADS-U edition read a generated declaration back, its sub-groups included.
	/// </summary>
	public partial class DadsuCreationTests
	{
		/// <summary>
		/// A group of the editor's tree and the groups under it, by their numbers.
		/// </summary>
		private static IEnumerable<string> _blocs(RubriqueBase rubrique)
		{
			var groupe = rubrique as RubriqueGroupe;
			return groupe == null ? new string[0] : new[] { groupe.Numero }.Concat(groupe.GroupesEnfantsMessageEnCoursEvaluation.Cast<RubriqueBase>().SelectMany(_blocs));
		}

		[Fact]
		public void LEditeurDUneAttestationGenereeMontreSesPeriodesDActiviteEtSaRupture()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU aed;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An attestation as its creation dialog makes it: a contract from January to June.
				aed = mainManager.DeclarationDADSUManager.CreateDADSU();
				aed.Message = MessageDADSU.AED;
				DADSUPaieHelper.PatchNormeAED(aed, mainManager);
				aed.IdSalarie = salarie.InstanceId;
				aed.DateDebut = new UbiDate(2024, 1, 1);
				aed.AEDDateFinContrat = new UbiDate(2024, 6, 30);
				aed.DateFin = new UbiDate(2024, 6, 28);
				scope.Commit();
			}
			using (var suivi = new AED_SuiviDeclarations(null))
			{
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, aed, true, false, null)));
				// Opened as the editor opens it, its blocks tree in the complete view.
				IDADSU ouverte = null;
				DADSUPaieManager dadsuPaieManager = null;
				Assert.True(SaisieDADSUHelper.OuvreDADSU(suivi, mainManager, ref ouverte, ref dadsuPaieManager, aed.InstanceId, false, false, false, null));
				var blocs = dadsuPaieManager.AffichageClient_Arbre(ouverte.Message, false).Cast<RubriqueBase>().SelectMany(_blocs).ToList();
				// The employee's block holds one activity period a month, the last one with the contract's break.
				Assert.Single(blocs, "S30.G01.00");
				Assert.Equal(6, blocs.Count(b => b == "S40.G01.00"));
				Assert.Equal("S48.G55.00", blocs[blocs.LastIndexOf("S40.G01.00") + 1]);
			}
		}

		[Fact]
		public void LEditionDUneDADSUGenereeListeLesBlocsDeSesSalaries()
		{
			IPaieMainManager mainManager = _newCompany(out ISalarie salarie);
			IDADSU dadsu;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				foreach (ISalarie paye in mainManager.SalariesManager.GetAllSalaries())
				{
					IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
					bulletin.IdSalariePoste = paye.SalariePoste.InstanceId;
					bulletin.DateDebut = new UbiDate(2020, 12, 1);
					bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
				}
				dadsu = mainManager.DeclarationDADSUManager.CreateDADSU();
				dadsu.Message = MessageDADSU.Complete;
				dadsu.DateDebut = new UbiDate(2020, 1, 1);
				dadsu.DateFin = new UbiDate(2020, 12, 31);
				scope.Commit();
			}
			using (var suivi = new DADSU_SuiviDeclarations(null))
			{
				Assert.Empty(_messages(() => PaieAppelsMainManagerHelper.DADSU.RegenererDADSU(suivi, mainManager, dadsu, true, false, null)));
				// Printed from the tracking window (no declaration loaded: the edition reads it), all blocks asked.
				var rapport = new Microsoft.Reporting.WinForms.LocalReport();
				var infos = PaieDirectHelper.GetInfosLogicielPaie();
				dadsu = mainManager.DeclarationDADSUManager.GetDADSUByPK(dadsu.InstanceId);
				using (AlteTra.Report.ReportHelpers.DeclarationDADSU.EditionDADSUHelper.SetLocalReport(0, rapport, false, dadsu.Libelle, null, dadsu, infos, dadsu.Message, true, true, true, null, null, false, null, null, true, null, null))
				{
					string edition = System.Text.Encoding.UTF8.GetString(rapport.Render("WORD"));
					// The blocks table lists each employee with his activity period, each with its values.
					Assert.Contains("<td>S30.G01.00 - Salari&#233; : MAR - MARTIN ", edition);
					Assert.Contains("<td>S30.G01.00 - Salari&#233; : DUR - DURAND ", edition);
					Assert.Equal(2, Regex.Matches(edition, "<td>S40.G01.00 - P&#233;riode d&#39;activit&#233; : Du 01/01/2020 au 31/12/2020</td>").Count);
					Assert.Equal(2, Regex.Matches(edition, "<td>S40.G01.00.001</td><td>[^<]*</td><td>01/01/2020</td>").Count);
				}
			}
		}
	}
}
