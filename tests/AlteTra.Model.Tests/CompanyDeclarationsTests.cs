/*
 * Integration tests for the payroll declaration engines. Each test builds a company in its own
 * newly created database through _newCompany, then drives one engine or helper. _newCompany reads
 * the server name and admin login from configuration, creates a uniquely named database and
 * initialises a cache on the payroll world. It then commits a company with one establishment, E01,
 * plus a declarations row and an MSA emitter row keyed to E01. Each test opens UbiTransactionScope
 * blocks on the returned manager to add its own data, runs the code under test and asserts on the
 * output. The _new helpers create DADSU rows inside the caller's scope.
 */
using System;
using System.Collections;
using System.Security;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.DeclarationDSIJ.Calculs;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using Sage.Common.Tools.Base;
using Sage.Common.Tools.Configuration;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Model.Tests
{
	/// <summary>
	/// The declaration engines run on a company file of the payroll world on the MariaDB of App.config.
	/// </summary>
	public class CompanyDeclarationsTests : IClassFixture<MariaDbServer>
	{
		/// <summary>
		/// Shared by every test: database creation and the connection info of each cache both use
		/// this one dialect instance.
		/// </summary>
		private static readonly SbfSqlDialect _dialect = UbiMySqlDialect.Instance;

		/// <summary>
		/// Runs once, before the first test or _newCompany call in this class, so every cache built
		/// below is created after SetServerSide has been called.
		/// </summary>
		static CompanyDeclarationsTests()
		{
			Valdera.Kernel.Core.UbiCore.SetServerSide();
		}

		/// <summary>
		/// Returns the root manager of a new database that holds one committed company. Every call
		/// creates another database, so no two tests see each other's data.
		/// </summary>
		private static IPaieMainManager _newCompany()
		{
			SecureString adminPassword = SctConfiguration.GetStringValue("Paie.Orchestra.AdminPassword", "").ConvertToSecureString();
			// The database name is model_ followed by a GUID in N format, 32 hex digits without
			// hyphens, so names don't repeat across tests or runs.
			string url = _dialect.CreateDataBase(SctConfiguration.GetStringValue("Paie.Orchestra.ServerName", null), "model_" + Guid.NewGuid().ToString("N"),
				SctConfiguration.GetStringValue("Paie.Orchestra.AdminLogin", null), adminPassword);
			// The cache connects to the returned url with UbiCache's own database login and
			// password, not with the admin credentials used to create the database.
			var cache = new UbiCache(new SbfSqlConnectionInfo(_dialect, url, UbiCache.DatabaseLogin, UbiCache.DatabasePassword, null, ""), PaieWorld.Instance);
			// The three initialisation calls run in this sequence before RootObject is read. The
			// cast that follows throws InvalidCastException if the world's root is not an
			// IPaieMainManager.
			cache.BeforeCacheInitialized();
			cache.InitializeTables();
			cache.CacheInitialized();
			IPaieMainManager mainManager = (IPaieMainManager)cache.RootObject;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Reuses a company the new database already holds, else creates one, so code S01
				// and the links below land on that company either way.
				ISociete societe = mainManager.DossierManager.Societe ?? mainManager.DossierManager.CreateSociete();
				societe.Code = "S01";
				// The profile and parameters are linked in both directions, child to company and
				// company to child.
				ISocieteProfil profil = mainManager.DossierManager.CreateSocieteProfil();
				profil.Societe = societe;
				societe.SocieteProfil = profil;
				ISocieteParametres parametres = mainManager.DossierManager.CreateSocieteParametres();
				parametres.Societe = societe;
				societe.SocieteParametres = parametres;
				IEtablissement etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "E01";
				etablissement.RaisonSociale = "FERME DU VAL";
				// The first nine digits of this Siret are what
				// DtsMsaOfAQuarterStartsWithTheCompanyRecord expects at the very start of the MSA
				// flux.
				etablissement.Siret = "73282932000074";
				societe.EtablissementPrincipal = etablissement;
				societe.MSACodeMSAEmission = "21";
				// Both rows refer to E01 only through its InstanceId, which is already read here,
				// before the commit.
				mainManager.DeclarationsManager.CreateEtablissementDeclarations().IdEtablissement = etablissement.InstanceId;
				mainManager.DeclarationMSAManager.CreateParametrageMSAEmetteur().IdEtablissementFixe = etablissement.InstanceId;
				scope.Commit();
			}
			return mainManager;
		}

		[Fact]
		public void DtsMsaOfAQuarterStartsWithTheCompanyRecord()
		{
			IPaieMainManager mainManager = _newCompany();
			IMSA msa;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A second-quarter period, 1 April to 30 June 2024. The PE11 record is expected to
				// report this as quarter 2 of 2024.
				msa = mainManager.DeclarationMSAManager.CreateMSA();
				msa.DateDebut = new UbiDate(2024, 4, 1);
				msa.DateFin = new UbiDate(2024, 6, 30);
				scope.Commit();
			}

			// Generation must report no errors before the flux is built from the same MSA
			// InstanceId, so a failing generation stops the test here rather than at a missing
			// record further down.
			Assert.Equal(0, mainManager.DeclarationMSAManager.GenererDTSMSA(msa.InstanceId, 0).ErrorCount);
			string flux = mainManager.DeclarationMSAManager.GenererFluxDTSMSA(msa.InstanceId, true, 0);

			// Company record PE11: SIREN, name, euro, real, 1 record, 2nd quarter 2024, MSA body 21.
			Assert.StartsWith("732829320 ", flux);
			// The flux opens with the nine-digit SIREN from E01's Siret followed by a space, and
			// E01's RaisonSociale follows the PE11 tag with no separator.
			Assert.Contains("PE11FERME DU VAL", flux);
			Assert.Contains("ER000012202421", flux);
		}

		[Fact]
		public void CiceReportOfAYearWithoutPayslipsCarriesTheYearsRate()
		{
			IPaieMainManager mainManager = _newCompany();
			ICICE cice;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Exercice 2016 in a database with no payslips at all; the report still has to
				// come out with a rate and an empty employee list.
				cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2016;
				scope.Commit();
			}

			// GenererCICE must succeed on an empty year. The report is then loaded from a fresh
			// GetCICEByPK read, not from the local cice reference.
			Assert.Equal(0, mainManager.DeclarationCICEManager.GenererCICE(cice.InstanceId, false, 0).ErrorCount);
			RapportCICE rapport = RapportCICEHelper.ChargerCICE(mainManager.DeclarationCICEManager.GetCICEByPK(cice.InstanceId), mainManager, 0);

			// 6.00 is the built-in 2016 rate, expected when the company stores none.
			// CiceRateSavedInTheCompanyOverridesTheBuiltInRateOfItsYear shows a stored 5.5
			// replacing it.
			Assert.Equal(6.00m, rapport.TauxCICE_HorsBTP);
			// With no payslips, the last month done is expected to be 31 December 2015, the last
			// day of the year before the exercise.
			Assert.Equal(new UbiDate(2015, 12, 31), rapport.DernierMoisRealise);
			Assert.Empty(rapport.SalariesInclusRapport);
		}

		[Fact]
		public void CiceEmployeeAddedByEntryThenMarkedExcludedIsDeletedFromTheIncludedList()
		{
			IPaieMainManager mainManager = _newCompany();
			ICICE cice;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2016;
				scope.Commit();
			}
			Assert.Equal(0, mainManager.DeclarationCICEManager.GenererCICE(cice.InstanceId, false, 0).ErrorCount);
			RapportCICE rapport = RapportCICEHelper.ChargerCICE(mainManager.DeclarationCICEManager.GetCICEByPK(cice.InstanceId), mainManager, 0);
			// CreeSalarieVide builds an empty employee line, and AjouteSalaries adds it once, as
			// the count of 1 asks, so the included list goes from zero entries to one.
			RapportCICEHelper.AjouteSalaries(RapportCICEHelper.CreeSalarieVide(rapport), 1, rapport);
			RapportCICESalarie ajoute = Assert.Single(rapport.SalariesInclusRapport);
			// The manually added employee is flagged as excluded before deletion. SupprimeSalaries
			// receives a one-item list holding that same object and must report true and leave the
			// included list empty.
			ajoute.ExclusionCICE = true;

			Assert.True(RapportCICEHelper.SupprimeSalaries(new RapportCICEListe<RapportCICESalarie>(new[] { ajoute }), rapport));

			Assert.Empty(rapport.SalariesInclusRapport);
		}

		[Fact]
		public void CiceReportSavedKeepsTheStoredValuesOfElementsItDoesNotShow()
		{
			IPaieMainManager mainManager = _newCompany();
			ICICE cice;
			ICICESalarieBulletin projection;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				cice = mainManager.DeclarationCICEManager.CreateCICE();
				cice.Exercice = 2016;
				scope.Commit();
			}
			Assert.Equal(0, mainManager.DeclarationCICEManager.GenererCICE(cice.InstanceId, false, 0).ErrorCount);
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Written straight to the stored tables, outside the report: an employee under the
				// establishment row GenererCICE created, with a projection bulletin whose
				// Ex2012Brut is 1500.
				ICICESalarie salarie = mainManager.DeclarationCICEManager.CreateCICESalarie();
				salarie.IdCICE = cice.InstanceId;
				// FirstElement relies on GenererCICE having created an establishment row for the
				// company's establishment.
				salarie.IdCICEEtablissement = cice.CICEEtablissements.FirstElement.InstanceId;
				salarie.Code = "S01";
				salarie.Nom = "MARTIN";
				projection = mainManager.DeclarationCICEManager.CreateCICESalarieBulletin();
				projection.IdCICESalarie = salarie.InstanceId;
				projection.TypeValeur = TypeValeurCICE.Projection;
				projection.Ex2012Brut = 1500m;
				scope.Commit();
			}

			RapportCICE rapport = RapportCICEHelper.ChargerCICE(mainManager.DeclarationCICEManager.GetCICEByPK(cice.InstanceId), mainManager, 0);
			// Round trip: the report is loaded, and what GetInfosSauvegarde extracts from it is
			// saved back into the same cice with a new error container.
			RapportCICEHelper.SauvegarderCICE(RapportCICEHelper.GetInfosSauvegarde(rapport), cice, mainManager, new UbiErrorContainer(), 0);

			// Ex2012Brut is not an element of a 2016 report.
			Assert.Equal(1500m, mainManager.DeclarationCICEManager.GetCICESalarieBulletinByPK(projection.InstanceId).Ex2012Brut);
		}

		[Fact]
		public void CiceRateSavedInTheCompanyOverridesTheBuiltInRateOfItsYear()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Load(-1) fills the list before the 2016 entry is added. Save writes it inside
				// the scope, which is then committed.
				var taux = new ListeInfosTauxCICE(mainManager);
				taux.Load(-1);
				taux.Add(new InfoTauxCICE(2016, 5.5m));
				taux.Save();
				scope.Commit();
			}

			// Worked example: 2016 returns the stored 5.5 instead of the built-in 6.00, while
			// 2017, with nothing stored, falls back to its built-in 7.00.
			Assert.Equal(5.5m, ListeInfosTauxCICE.GetValeurExercice(2016, mainManager));
			Assert.Equal(7.00m, ListeInfosTauxCICE.GetValeurExercice(2017, mainManager));
		}

		[Fact]
		public void DucsSelectionAddingAnEstablishmentTwiceListsItOnceWithItsPaymentDate()
		{
			IPaieMainManager mainManager = _newCompany();
			IOrganisme urssaf;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An Urssaf-type body is committed so the DUCS selection has a stored organisme to
				// pair with E01.
				urssaf = mainManager.DossierManager.CreateOrganisme();
				urssaf.Code = "URS";
				urssaf.RaisonSociale = "URSSAF DU VAL";
				urssaf.TypeOrganisme = TypeOrganismeEnum.Urssaf;
				scope.Commit();
			}
			IEtablissement etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
			var selection = new DUCSHelper.ListeOrganismesEtEtablissements();

			// The same body, establishment and payment date are added twice, and the second Add
			// returns the entry for that body.
			selection.Add(urssaf, etablissement, new UbiDate(2024, 5, 15), 0, 0, 0);
			DUCSHelper.ListeEtablissementsParOrganisme entree = selection.Add(urssaf, etablissement, new UbiDate(2024, 5, 15), 0, 0, 0);

			Assert.Single(selection);
			Assert.Single(entree.Etablissements);
			// The payment date is keyed by establishment InstanceId, so the duplicate Add leaves
			// one establishment with one date, 15 May 2024.
			Assert.Equal(new UbiDate(2024, 5, 15), entree.DatesPaiementEtablissement[etablissement.InstanceId]);
		}

		[Fact]
		public void DadsuBeneficiariesOfAnEstablishmentAreOnlyThoseItPaidFeesTo()
		{
			IPaieMainManager mainManager = _newCompany();
			IEtablissementDADSU etablissementDADSU;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Two establishments, each with its own DADSU row and one fee: E01 pays NOTAIRE as
				// B01, and E02 pays AVOCAT as B02.
				IEtablissement autreEtablissement = mainManager.DossierManager.CreateEtablissement();
				autreEtablissement.Code = "E02";
				autreEtablissement.RaisonSociale = "CAVE DU VAL";
				etablissementDADSU = _newEtablissementDADSU(mainManager, mainManager.DossierManager.Societe.EtablissementPrincipal);
				IEtablissementDADSU autreEtablissementDADSU = _newEtablissementDADSU(mainManager, autreEtablissement);
				_newHonoraire(mainManager, etablissementDADSU, _newBeneficiaire(mainManager, "B01", "NOTAIRE"));
				_newHonoraire(mainManager, autreEtablissementDADSU, _newBeneficiaire(mainManager, "B02", "AVOCAT"));
				scope.Commit();
			}

			// Asked for E01's DADSU row only, the query must return B01 alone, because B02 is paid
			// only by E02.
			var beneficiaires = PaieQueriesHelper.GetEtablissementDADSUBeneficiaires(etablissementDADSU, mainManager);

			Assert.Equal("B01", Assert.Single(beneficiaires).Code);
		}

		[Fact]
		public void DadsuContractListsThePeriodsLinkedToIt()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// The contract's own foreign keys are random GUIDs that point at no rows; only the
				// period's link back to the contract matters here.
				IDADSUSalarieContratOrganisme contrat = mainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganisme();
				contrat.IdDADSUSalarie = Guid.NewGuid();
				contrat.IdSalarieContratExterne = Guid.NewGuid();
				contrat.DateDebut = new UbiDate(2024, 1, 1);
				IDADSUSalarieContratOrganismePeriode periode = mainManager.DeclarationDADSUManager.CreateDADSUSalarieContratOrganismePeriode();
				periode.IdDADSUSalariePeriodeActivite = Guid.NewGuid();
				// Setting this foreign key is the only link made. No commit follows, yet the
				// contract's child collection is expected to hold the period.
				periode.IdDADSUSalarieContratOrganisme = contrat.InstanceId;

				Assert.Same(periode, Assert.Single(contrat.DADSUSalarieContratOrganismePeriodes));
				// The lookup by the period's activity-period id must return the same object
				// instance that was created, not a copy.
				Assert.Same(periode, contrat.GetFromDADSUSalarieContratOrganismePeriodes(periode.IdDADSUSalariePeriodeActivite));
			}
		}

		/// <summary>
		/// Creates a DADSU row for the given establishment inside the caller's transaction and
		/// commits nothing itself.
		/// </summary>
		private static IEtablissementDADSU _newEtablissementDADSU(IPaieMainManager mainManager, IEtablissement etablissement)
		{
			IEtablissementDADSU etablissementDADSU = mainManager.DeclarationDADSUManager.CreateEtablissementDADSU();
			etablissementDADSU.IdEtablissement = etablissement.InstanceId;
			return etablissementDADSU;
		}

		/// <summary>
		/// Builds a fee beneficiary with the fixed activity CONSEIL; only the code and name vary
		/// between callers.
		/// </summary>
		private static IBeneficiaireDADSU _newBeneficiaire(IPaieMainManager mainManager, string code, string nom)
		{
			IBeneficiaireDADSU beneficiaire = mainManager.DeclarationDADSUManager.CreateBeneficiaireDADSU();
			beneficiaire.Code = code;
			beneficiaire.Nom = nom;
			beneficiaire.Activite = "CONSEIL";
			return beneficiaire;
		}

		/// <summary>
		/// Links a fee dated 15 March 2024 to a DADSU establishment row and a beneficiary through
		/// their InstanceIds. The fee isn't returned, because callers only need the link to exist.
		/// </summary>
		private static void _newHonoraire(IPaieMainManager mainManager, IEtablissementDADSU etablissementDADSU, IBeneficiaireDADSU beneficiaire)
		{
			IHonoraireDADSU honoraire = mainManager.DeclarationDADSUManager.CreateHonoraireDADSU();
			honoraire.IdEtablissementDADSU = etablissementDADSU.InstanceId;
			honoraire.IdBeneficiaireDADSU = beneficiaire.InstanceId;
			honoraire.Date = new UbiDate(2024, 3, 15);
		}

		[Fact]
		public void DefaultSocialSecurityBodyTypeIsTheEmployeesOwnWhenHeExcludesNone()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				IEtablissement etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
				// The employee's post is associated with one body, whose type is MSA, so the
				// default social security body type is expected to be MSA.
				IOrganisme msa = mainManager.DossierManager.CreateOrganisme();
				msa.Code = "MSA";
				msa.TypeOrganisme = TypeOrganismeEnum.MSA;
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.SalariePoste.Etablissement = etablissement;
				IAssociationSalariePosteOrganisme association = mainManager.SalariesManager.CreateAssociationSalariePosteOrganisme();
				association.IdSalariePoste = salarie.SalariePoste.InstanceId;
				association.IdOrganisme = msa.InstanceId;

				// The employee is passed in two argument positions and every other context
				// argument is null. The assert runs inside the scope with no commit.
				var fonctions = new AlteTra.Model.Bulletins.FonctionsPaie(salarie, null, salarie, etablissement, mainManager.DossierManager.Societe, null, null, null, null, null, null);

				Assert.Equal("MSA", fonctions.TypeOrganismeSecuParDefaut());
			}
		}

		[Fact]
		public void CumulativeListingPutsASubtractedVariableAmongTheSubtractedOnes()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Set before the plan objects are created and cleared with null once the listing
				// has been built, so the current plan update is in place for both steps.
				PaieVariablesThread.SetMiseAJourPlanPaieEnCours(mainManager.PlanPaieManager.CreateMiseAJourPlanPaie());
				ICumulVariable cumul = mainManager.PlanPaieManager.CreateCumulVariable();
				IVariable variable = mainManager.PlanPaieManager.CreateVariable();
				IAssociationCumulVariable association = mainManager.PlanPaieManager.CreateAssociationCumulVariable();
				association.IdCumulVariable = cumul.InstanceId;
				association.IdVariable = variable.InstanceId;
				// Subtraction must route the variable to ListeVariablesSoustraites and leave
				// ListeVariablesAdditionnees empty.
				association.Sens = AjoutEnum.Soustraction;
				// The association gets a current period version before the listing is initialised
				// from it.
				association.VersionEnCours = (IAssociationCumulVariableVersion)association.CreatePeriodeVersion();
				// The listing object comes from the model factory for this cumul and is filled by
				// InitialiseEdition on the next line.
				var liste = (AlteTra.Model.PlanPaie.Editions.IListeCumulsVariables)PaieModel.Instance.PlanPaieEditionsModel.ListeCumulsVariablesModel.CreateObject(cumul);

				new CumulVariableHelperObject(cumul).InitialiseEdition(liste);
				PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);

				Assert.Empty(liste.ListeVariablesAdditionnees);
				Assert.Single(liste.ListeVariablesSoustraites);
			}
		}

		[Fact]
		public void DsijOfAnEmployeeTakesHerCivilityFromThePayroll()
		{
			IPaieMainManager mainManager = _newCompany();
			ISalarie salarie;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmployeur().PrendreEtablissementSalarie = true;
				mainManager.DeclarationDSIJManager.CreateParametrageDSIJEmetteur().PrendreEtablissementPrincipal = true;
				salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				// Mme is the civility the attestation must carry once the DSIJ is loaded.
				salarie.Civilite = CiviliteEnum.Mme;
				salarie.SalariePoste.Etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
				salarie.SalariePoste.DateEntree = new UbiDate(2015, 1, 1);
				salarie.SalariePoste.EtablissementTauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				salarie.SalariePoste.EtablissementTauxAT.Etablissement = salarie.SalariePoste.Etablissement;
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = salarie.SalariePoste.InstanceId;
				scope.Commit();
			}
			// A stoppage from 4 to 15 March 2024 is created for the committed employee, then
			// reloaded by InstanceId through ChargerDSIJ, which can add to errors through the ref
			// argument.
			IDSIJ dsij = mainManager.DeclarationDSIJManager.NouvelleDSIJ(salarie, new UbiDate(2024, 3, 4), new UbiDate(2024, 3, 15));
			var errors = new UbiErrorContainer();

			DSIJPaieManager manager = mainManager.DeclarationDSIJManager.ChargerDSIJ(dsij.InstanceId, ref errors);

			// "02" is Madame in the DSIJ civility table.
			Assert.Equal("02", manager.AttestationDeSalaireManager.AttestationDeSalaire.ContexteSalarie.Pphysique.Nom.Civilite);
		}

		[Fact]
		public void PayslipListsAMorningHalfDayAsAm()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.SalariePoste.Etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
				INatureEvenement nature = mainManager.PlanningsManager.CreateNatureEvenement();
				nature.Code = "CP";
				IEvenement evenement = mainManager.PlanningsManager.CreateEvenement();
				evenement.IdSalariePoste = salarie.SalariePoste.InstanceId;
				evenement.IdNatureEvenement = nature.InstanceId;
				// A single-day event: start, end and validity are all 4 March 2024, and only the
				// morning flag is set.
				evenement.DateDebut = evenement.DateFin = evenement.DateValidite = new UbiDate(2024, 3, 4);
				evenement.Matin = true;
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(2024, 3, 1);
				bulletin.DateFin = new UbiDate(2024, 3, 31);

				// The expected text uses UbiDate's own string conversion, so AfficheEvenements
				// must render the date the same way, followed by AM for the morning half-day.
				Assert.Equal("Le " + new UbiDate(2024, 3, 4) + " AM", bulletin.AfficheEvenements("CP", TypeCommentaireBulletinEnum.Modele1));
			}
		}

		[Fact]
		public void AnonymisationMovesABirthdayOnTheTwentyNinthOfFebruaryToTheTwentyEighth()
		{
			IPaieMainManager mainManager = _newCompany();
			ISalarie salarie;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// Before the employee is created, the company gets a payroll year and E01 gets
				// address, bank, parameters and DADSU rows.
				mainManager.DossierManager.Societe.AnneePaie = 2024;
				IEtablissement etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
				mainManager.DossierManager.CreateEtablissementAdresse().IdEtablissement = etablissement.InstanceId;
				IEtablissementBanque banque = mainManager.DossierManager.CreateEtablissementBanque();
				banque.IdEtablissement = etablissement.InstanceId;
				etablissement.IdBanquePrincipale = banque.InstanceId;
				mainManager.DossierManager.CreateEtablissementParametres().Etablissement = etablissement;
				_newEtablissementDADSU(mainManager, etablissement);
				salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				// A 29 February birthday in the leap year 1996.
				salarie.DateNaissance = new UbiDate(1996, 2, 29);
				ISalariePoste poste = salarie.SalariePoste;
				poste.DateEntree = new UbiDate(2020, 1, 1);
				poste.Etablissement = etablissement;
				poste.EtablissementTauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				poste.EtablissementTauxAT.Etablissement = etablissement;
				poste.EtablissementTauxAT.CodeRisque = "251ZA";
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				scope.Commit();
			}

			new AnonymisationHelper(mainManager).TraitementAnonymisation("SOCIETE ANONYME");

			// Worked example: the date is expected to move from 1996 to 1997. 1997 is not a leap
			// year and has no 29 February, so the date lands on 28 February 1997.
			Assert.Equal(new UbiDate(1997, 2, 28), mainManager.SalariesManager.GetSalarieByPK(salarie.InstanceId).DateNaissance);
		}

		[Fact]
		public void ChargesStatementListsAContributionOfAnEstablishmentWithoutABodyOfItsType()
		{
			IPaieMainManager mainManager = _newCompany();
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// An Urssaf-type contribution rubric, while the company holds no Urssaf body; the
				// statement must still list the contribution under E01.
				IRubrique rubrique = mainManager.PlanPaieManager.CreateRubrique();
				rubrique.Code = "MALADIE";
				rubrique.TypeRubrique = TypeRubriqueEnum.Cotisation;
				rubrique.TypeOrganisme = TypeOrganismeEnum.Urssaf;
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.SalariePoste.Etablissement = mainManager.DossierManager.Societe.EtablissementPrincipal;
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = salarie.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(2024, 3, 1);
				bulletin.DateFin = new UbiDate(2024, 3, 31);
				IBulletinRubrique ligne = mainManager.BulletinsManager.CreateBulletinRubrique();
				ligne.IdBulletin = bulletin.InstanceId;
				ligne.IdRubrique = rubrique.InstanceId;
				// The line's base is 2000, but the statement is checked on the employer amount of
				// 140, not on the base.
				ligne.Base = 2000m;
				// The employer amount, as the payslip calculation leaves it on the line.
				BulletinRubriqueModel modele = (BulletinRubriqueModel)((UbiBaseObject)ligne).GetFactory();
				modele.MontantPatronalProperty.SetInstanceValue((UbiBaseObject)ligne, 140m);
				var entetes = new Hashtable();

				// The statement covers the payslip's own dates in March 2024, and
				// InitialiseEdition fills entetes with headers keyed by establishment code.
				new EtatChargesHelperObject(mainManager.EtatsDePaieManager.GenereEtatCharges(bulletin.DateDebut, bulletin.DateFin, TypeEtatCharges.EtatCharges)).InitialiseEdition(entetes);

				// IsAssignableFrom fails if nothing, or an object of another type, is stored under
				// E01.
				IEtatChargesEntete entete = Assert.IsAssignableFrom<IEtatChargesEntete>(entetes["E01"]);
				Assert.Equal(140m, Assert.Single(entete.EtatChargesRubrique).MontantPatronal);
			}
		}
	}
}
