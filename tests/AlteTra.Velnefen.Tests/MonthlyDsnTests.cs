/*
 * Builds a company file with one establishment and one employee, reopens it, and asks the DSN
 * manager for a monthly DSN covering the whole establishment. The result comes back through
 * CreerDSNs_GetResult as an error container and a list of created DSN ids. The test expects no
 * errors, exactly one id, and a stored DSN of monthly nature still in progress.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Sql.Drivers.SqlServerCE.Tests;
using Xunit;

namespace AlteTra.Velnefen.Tests
{
	/// <summary>
	/// A monthly DSN of a company file, created as the DSN window asks the DSN manager.
	/// </summary>
	public class MonthlyDsnTests : IClassFixture<MariaDbServer>
	{
		[Fact]
		public void MonthlyDsnIsCreatedForTheEstablishment()
		{
			string url = CompanyFileTests._newDatabase();
			IPaieMainManager mainManager = CompanyFileTests._open(url);
			IEtablissement etablissement;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				ISociete societe = mainManager.DossierManager.CreateSociete();
				societe.Code = "SOC";
				// Profile and parameters are linked to the company through navigation properties
				// here, not through ids as in the payment tests.
				mainManager.DossierManager.CreateSocieteProfil().Societe = societe;
				mainManager.DossierManager.CreateSocieteParametres().Societe = societe;
				etablissement = mainManager.DossierManager.CreateEtablissement();
				etablissement.Code = "ETAB";
				etablissement.RaisonSociale = "ATELIER MARTIN";
				etablissement.Siret = "73282932000074";
				mainManager.DossierManager.CreateEtablissementParametres().Etablissement = etablissement;
				ISalarie salarie = mainManager.SalariesManager.CreateSalarie();
				salarie.Code = "S001";
				salarie.Nom = "MARTIN";
				ISalariePoste poste = salarie.SalariePoste;
				poste.DateEntree = new Valdera.Kernel.DateTime.UbiDate(2020, 1, 1);
				poste.Etablissement = etablissement;
				// The accident-at-work rate is built inline rather than with _newEtablissement,
				// and is linked to the establishment through its navigation property.
				poste.EtablissementTauxAT = mainManager.DossierManager.CreateEtablissementTauxAT();
				poste.EtablissementTauxAT.Etablissement = etablissement;
				poste.EtablissementTauxAT.CodeRisque = "251ZA";
				poste.EtablissementTauxAT.TauxAT = 1.5m;
				mainManager.DeclarationCICEManager.CreateSalariePosteCICE().IdSalariePoste = poste.InstanceId;
				scope.Commit();
			}

			// Reopening means the DSN is built from committed data; the establishment object
			// passed below still comes from the first cache.
			mainManager = CompanyFileTests._open(url);
			var infosLogicielPaie = new PaieOutils.InfosLogicielPaie("DS", "AlteTra", "19.50", "AlteTra");
			// The specification version is read from the opened file, so the parameters follow
			// whatever version it holds.
			var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager), NatureDSN.DSNMensuelle, false);
			parametres.AddEtablissementDSNMensuelle(etablissement, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, mainManager);
			PaieOutils.AffichageProgression.ResultatAsync.CreerDSNs_GetResult(
				mainManager.DeclarationDSNManager.CreerDSNs(parametres, DeclarationsHelper.GetClientIDPourBlocage(mainManager), infosLogicielPaie, 0),
				out UbiErrorContainer errors, out List<Guid> idsDSN);

			Assert.True(errors.ErrorCount == 0, errors.ToException().Message);
			// The created DSN is read by primary key through yet another cache, so its nature and
			// status are those stored.
			var dsn = CompanyFileTests._open(url).DeclarationDSNManager.GetDSNAncetreByPK(Assert.Single(idsDSN));
			Assert.Equal(NatureDSN.DSNMensuelle, dsn.Nature);
			Assert.Equal(StatutDSN.EnCours, dsn.Statut);
		}
	}
}
