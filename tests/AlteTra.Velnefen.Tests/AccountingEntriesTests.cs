using System.Text;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// The month's accounting entries of a company file, generated from an accounting scheme and exported as text.
	/// </summary>
	public class AccountingEntriesTests : IClassFixture<MariaDbServer>
	{
		[Fact]
		public void EntriesOfTheSchemeAreGeneratedAndExported()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			UbiDate debut = new UbiDate(2024, 1, 1), fin = new UbiDate(2024, 1, 31);
			ISchemaEcritures schema;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An employee whose January payslip gives 1500 of net pay (the payslip as the calculation leaves it).
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = CompanyFileTests._newEtablissement(mainManager, "E01");
				poste.EtablissementTauxAT = poste.Etablissement.PremierTauxAT;
				poste.DateEntree = debut;
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				ICumul net = mainManager.PlanPaieManager.CreateCumul();
				net.Code = "NET";
				net.Libelle = "Net a payer";
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = poste.InstanceId;
				bulletin.DateDebut = debut;
				bulletin.DateFin = fin;
				IBulletinCumul bulletinCumul = mainManager.BulletinsManager.CreateBulletinCumul();
				bulletinCumul.IdBulletin = bulletin.InstanceId;
				bulletinCumul.IdCumul = net.InstanceId;
				bulletinCumul.Valeur = 1500m;

				// The scheme: one piece in the OD journal, crediting account 421 with the net pay.
				IComptabiliteManager comptabilite = mainManager.ComptabiliteManager;
				schema = comptabilite.CreateSchemaEcritures();
				schema.Code = "PAIE";
				IJournal journal = comptabilite.CreateJournal();
				journal.Code = "OD";
				IPiece piece = comptabilite.CreatePiece();
				piece.IdSchema = schema.InstanceId;
				piece.IdJournal = journal.InstanceId;
				piece.Utilisee = true;
				ICompteGeneral compte = comptabilite.CreateCompteGeneral();
				compte.Code = "421";
				compte.Libelle = "Remunerations dues";
				IEcriture ecriture = comptabilite.CreateEcriture();
				ecriture.IdPiece = piece.InstanceId;
				ecriture.IdCompteGeneral = compte.InstanceId;
				ecriture.Sens = SensComptableEnum.Credit;
				IAssociationEcritureCumul association = comptabilite.CreateAssociationEcritureCumul();
				association.IdEcriture = ecriture.InstanceId;
				association.IdCumul = net.InstanceId;
				association.Ajout = AjoutEnum.Addition;
				scope.Commit();
			}

			IGenerationEcriture generation = mainManager.ComptabiliteManager.GenereEcriture(debut, fin, new[] { schema });
			string texte = Encoding.GetEncoding(1252).GetString(mainManager.ComptabiliteManager.GenerationTXT(generation, TypeExportComptable.FormatBrut, false));

			// One line of the OD journal on the month's last day: account 421 credited with the net pay.
			Assert.Contains("OD\t31012024\t", texte);
			Assert.Contains("\t421\t", texte);
			Assert.Contains("\t\t1500.00\t", texte);
		}
	}
}
