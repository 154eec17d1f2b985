/*
 * Builds a one-month payroll in a fresh company file, then runs payment generation for chosen
 * establishments and checks its output: the issuer batch, the SEPA XML and CFONB files it
 * produces, and the errors it reports. Each test sets up a company, an establishment with its
 * accident-at-work rate, an employee paid by transfer and a payslip whose net-to-pay cumulative
 * gives the amount. _iban writes account numbers into bank records field by field. GenerePaiement
 * returns the payment and fills a by-ref error container that later steps read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Paiements;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// The month's transfers of net pay of a company file and their payment files (SEPA, CFONB).
	/// </summary>
	public class PaymentFileTests : IClassFixture<MariaDbServer>
	{
		/// <summary>
		/// An IBAN as the bank sheet takes it: the country, the key, then groups of four characters.
		/// </summary>
		private static void _iban(IBanque banque, IPays pays, string iban, string bic)
		{
			// The first two characters of the IBAN string are never stored here; the country is
			// set through the Pays record instead.
			banque.Pays = pays;
			banque.SaisieIBAN = true;
			// For a 27-character IBAN, characters 2-3 are the key, five groups of four follow from
			// index 4 to 23, and Substring(24) keeps the last three; a string shorter than 24
			// characters makes these calls throw.
			banque.IBANCle = iban.Substring(2, 2);
			banque.IBAN1 = iban.Substring(4, 4);
			banque.IBAN2 = iban.Substring(8, 4);
			banque.IBAN3 = iban.Substring(12, 4);
			banque.IBAN4 = iban.Substring(16, 4);
			banque.IBAN5 = iban.Substring(20, 4);
			banque.IBAN6 = iban.Substring(24);
			banque.CodeBIC = bic;
		}

		[Fact]
		public void NetPayIsTransferredInThePaymentFiles()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			UbiDate debut = new UbiDate(2024, 1, 1), fin = new UbiDate(2024, 1, 31);
			IEtablissement etablissement;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The company (its settings: pay from every payslip of the period) and its establishment, paying from its main account.
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				// Parameters and profile are tied to the company by id.
				mainManager.DossierManager.CreateSocieteParametres().IdSociete = societe.InstanceId;
				mainManager.DossierManager.CreateSocieteProfil().IdSociete = societe.InstanceId;
				etablissement = CompanyFileTests._newEtablissement(mainManager, "E01");
				etablissement.RaisonSociale = "ATELIER MARTIN";
				mainManager.DossierManager.CreateEtablissementAdresse().IdEtablissement = etablissement.InstanceId;
				IPays france = mainManager.InfosGlobalesManager.CreatePays();
				france.Code = "FR";
				france.CodeISO2 = "FR";
				IEtablissementBanque banqueEtablissement = mainManager.DossierManager.CreateEtablissementBanque();
				banqueEtablissement.IdEtablissement = etablissement.InstanceId;
				_iban(banqueEtablissement, france, "FR7630001007941234567890185", "BDFEFRPPXXX");
				// Marks this account as the establishment's main one; the second test leaves it
				// out so that generation refuses the establishment.
				etablissement.IdBanquePrincipale = banqueEtablissement.InstanceId;

				// An employee paid by transfer whose January payslip gives 1500 of net pay.
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				// The employee's main bank record is reached through the new employee and only
				// needs filling in.
				_iban(salarie.SalarieBanquePrincipale, france, "FR7610107001011234567890129", "BREDFRPPXXX");
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = etablissement;
				poste.EtablissementTauxAT = etablissement.PremierTauxAT;
				poste.DateEntree = debut;
				// Transfer mode puts the employee's net pay into the transfer batch.
				poste.SalariePosteParametres.ModePaiement = ModePaiementEnum.VIR;
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				ICumul net = mainManager.PlanPaieManager.CreateCumul();
				// The cumulative carries the net-to-pay code, which is what ties the payslip value
				// below to the amount paid.
				net.Code = CstDonnees.Instance.Cumul.NetAPayer;
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = poste.InstanceId;
				// The payslip covers exactly the period later passed to GenerePaiement.
				bulletin.DateDebut = debut;
				bulletin.DateFin = fin;
				IBulletinCumul bulletinCumul = mainManager.BulletinsManager.CreateBulletinCumul();
				bulletinCumul.IdBulletin = bulletin.InstanceId;
				bulletinCumul.IdCumul = net.InstanceId;
				bulletinCumul.Valeur = 1500m;
				scope.Commit();
			}

			UbiErrorContainer errors = new UbiErrorContainer();
			// Only the establishments whose ids are listed are paid; the null and false arguments
			// are passed the same way in every test.
			IPaiement paiement = mainManager.PaiementsManager.GenerePaiement(debut, fin, new List<Guid> { etablissement.InstanceId }, null, false, ref errors);
			Assert.True(errors.ErrorCount == 0, errors.ToException().Message);
			// Exactly one issuer is expected: the establishment paying from its main account.
			IPaiementEmetteur emetteur = Assert.Single(paiement.PaiementsEmetteur);
			// SEPA output is decoded as UTF-8 and CFONB as ASCII before the text checks.
			string sepa = Encoding.UTF8.GetString(mainManager.PaiementsManager.GenereSEPAEmetteur(emetteur));
			string cfonb = Encoding.ASCII.GetString(mainManager.PaiementsManager.GenereCFONBEmetteur(emetteur));

			// Both full IBANs appear, so the pieces stored by _iban are rebuilt with country
			// letters; the amount is written with two decimals, 1500 giving 1500.00.
			Assert.Contains("<IBAN>FR7630001007941234567890185</IBAN>", sepa);
			Assert.Contains("<InstdAmt Ccy=\"EUR\">1500.00</InstdAmt>", sepa);
			// The employee's IBAN appears as recipient. In the CFONB check that follows, 1500
			// becomes 150000 cents zero-padded to 16 digits, and Split yields one more piece than
			// there are matches, so Length - 1 = 2 counts the transfer line and the total line.
			Assert.Contains("<IBAN>FR7610107001011234567890129</IBAN>", sepa);
			// The domestic (CFONB) file: the employee's transfer line and the total line, amounts in cents.
			Assert.Equal(2, cfonb.Split(new[] { "0000000000150000" }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void EstablishmentWithoutBankAccountIsReportedAndGetsNoTransfer()
		{
			IPaieMainManager mainManager = CompanyFileTests._open(CompanyFileTests._newDatabase());
			UbiDate debut = new UbiDate(2024, 1, 1), fin = new UbiDate(2024, 1, 31);
			IEtablissement etablissement;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The establishment has no main bank account; its employee, paid by transfer, has 1500 of net pay.
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				mainManager.DossierManager.CreateSocieteParametres().IdSociete = societe.InstanceId;
				mainManager.DossierManager.CreateSocieteProfil().IdSociete = societe.InstanceId;
				etablissement = CompanyFileTests._newEtablissement(mainManager, "E01");
				IPays france = mainManager.InfosGlobalesManager.CreatePays();
				france.Code = "FR";
				france.CodeISO2 = "FR";
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				_iban(salarie.SalarieBanquePrincipale, france, "FR7610107001011234567890129", "BREDFRPPXXX");
				ISalariePoste poste = salarie.SalariePoste;
				poste.Etablissement = etablissement;
				poste.EtablissementTauxAT = etablissement.PremierTauxAT;
				poste.DateEntree = debut;
				poste.SalariePosteParametres.ModePaiement = ModePaiementEnum.VIR;
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				ICumul net = mainManager.PlanPaieManager.CreateCumul();
				net.Code = CstDonnees.Instance.Cumul.NetAPayer;
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = poste.InstanceId;
				bulletin.DateDebut = debut;
				bulletin.DateFin = fin;
				IBulletinCumul bulletinCumul = mainManager.BulletinsManager.CreateBulletinCumul();
				bulletinCumul.IdBulletin = bulletin.InstanceId;
				bulletinCumul.IdCumul = net.InstanceId;
				bulletinCumul.Valeur = 1500m;
				scope.Commit();
			}

			UbiErrorContainer errors = new UbiErrorContainer();
			// Generation still returns a payment here, with no issuer, and reports the missing
			// establishment account in the error container.
			IPaiement paiement = mainManager.PaiementsManager.GenerePaiement(debut, fin, new List<Guid> { etablissement.InstanceId }, null, false, ref errors);

			Assert.Empty(paiement.PaiementsEmetteur);
			Assert.Contains("RIB etablissement", errors.ToException().Message);
		}

		[Fact]
		public void NoEmployeeGivesNoTransferBatch()
		{
			IPaieMainManager mainManager = CompanyFileTests._open(CompanyFileTests._newDatabase());
			UbiErrorContainer errors = new UbiErrorContainer();

			// An empty establishment list on an empty file gives no payment object at all, only
			// the error.
			IPaiement paiement = mainManager.PaiementsManager.GenerePaiement(new UbiDate(2024, 1, 1), new UbiDate(2024, 1, 31), new List<Guid>(), null, false, ref errors);

			Assert.Null(paiement);
			Assert.Contains("Aucun salarié trouvé", errors.ToException().Message);
		}
	}
}
