using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Report.ReportHelpers.DeclarationDSN;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsnWindowTests
	{
		[Fact]
		public void LesCotisationsDUneDSNGenereeDonnentLeVersementALaCaisse()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			IBulletinRubrique ligne;
			using (var scope = new UbiTransactionScope(mainManager))
			{
				(mainManager.DeclarationDSNManager.ParametrageDSNEmetteur ?? mainManager.DeclarationDSNManager.CreateParametrageDSNEmetteur()).PrendreEtablissementPrincipal = true;
				// The establishment's supplementary pension fund and its contract, declared in the DSN, paid by online payment.
				ICaisseExterne caisse = mainManager.LienPaieExterneManager.CreateCaisseExterne();
				caisse.Code = "ARRCO";
				caisse.TypeOrganisme = TypeOrganismeEnum.Arrco;
				caisse.Siret = "77573002500014";
				IEtablissementContratExterne contrat = mainManager.LienPaieExterneManager.CreateEtablissementContratExterne();
				contrat.IdEtablissement = etablissement.InstanceId;
				contrat.IdCaisseExterne = caisse.InstanceId;
				contrat.IDContrat = "RC1";
				contrat.ModePaiement = ModePaiementDUCSEnum.Telereglement;
				contrat.NePasDeclarerDSN = false;
				// The DSN calculation of the contribution amount (S21.G00.81.004) sums the employer amount of the pension pay item for code 131 under the base type 03.
				IRubrique retraite = mainManager.PlanPaieManager.CreateRubrique();
				retraite.Code = "RETCOMP";
				ICalculDSN calcul = mainManager.DeclarationDSNManager.CreateCalculDSN();
				calcul.Code = "S21.G00.81.004";
				calcul.TypeCalcul = TypeCalculDonnee.Somme;
				IAssociationCalculDonneeRubrique association = mainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
				association.IdCalculDonnee = calcul.InstanceId;
				association.IdRubrique = retraite.InstanceId;
				association.Nature = "131";
				association.NatureParent = "03";
				association.Element = TypeElementCalculDonneeEnum.ValeurPatronale;
				// MARTIN is covered by the contract; his payslip of the declared month has its pension line paid to the fund under it.
				ISalarie martin = mainManager.SalariesManager.GetAllSalaries().First(s => s.Nom == "MARTIN");
				ISalarieContratExterne contratSalarie = mainManager.LienPaieExterneManager.CreateSalarieContratExterne();
				contratSalarie.IdSalarie = martin.InstanceId;
				contratSalarie.IdCaisseExterne = caisse.InstanceId;
				contratSalarie.IDContrat = "RC1";
				contratSalarie.NePasDeclarerDSN = false;
				contratSalarie.IntituleDossierContratSocial = "RETRAITE COMPLEMENTAIRE";
				IBulletin bulletin = mainManager.BulletinsManager.CreateBulletin();
				bulletin.IdSalariePoste = martin.SalariePoste.InstanceId;
				bulletin.DateDebut = new UbiDate(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
				bulletin.DateFin = bulletin.DateDebut.EndOfMonth;
				bulletin.DatePaiement = bulletin.DateFin;
				ligne = mainManager.BulletinsManager.CreateBulletinRubrique();
				ligne.IdBulletin = bulletin.InstanceId;
				ligne.IdRubrique = retraite.InstanceId;
				ligne.Base = 2100m;
				ligne.ValeurPatronale = 99.12m;
				ligne.IdCaisseDADSU = caisse.InstanceId;
				ligne.IDContratDADSU = "RC1";
				scope.Commit();
			}
			string montant = ligne.ValeurPatronale.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));

				// The declaration's file: the employee's contribution to the fund, and the establishment's payment to it.
				string[] lignes = PaieAppelsMainManagerHelper.DSN.GenererFlux(fenetre, mainManager, id, false, null).Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
				int cotisation = Array.IndexOf(lignes, "S21.G00.81.001,'131'");
				Assert.True(cotisation > 0, string.Join("\n", lignes));
				Assert.Equal("S21.G00.81.004,'" + montant + "'", lignes[cotisation + 1]);
				int versement = Array.IndexOf(lignes, "S21.G00.20.001,'77573002500014'");
				Assert.True(versement > 0, string.Join("\n", lignes));
				Assert.Equal("S21.G00.20.005,'" + montant + "'", lignes[versement + 1]);

				// The payments preparation, as the window's "Payments" item opens it over the declared month: its grid lists the payment.
				var parametres = new ParametresVersements { DateDebut = _lignesOnglet(fenetre).Single().Date, DateFin = _lignesOnglet(fenetre).Single().Date.EndOfMonth };
				int selections = 0;
				List<DSNListeHelper.VueVersementOpsDSN> versements = null;
				_formulairesLus(() => Forms.DSN.Editions.EditionDSN.Imprime(fenetre, Forms.DSN.Editions.EditionDSN.DSNTypeRapportEnum.Versements, false, null, false, mainManager, parametres), d =>
				{
					// (the selection shows again once the grid is closed: then cancelled)
					if (d is Forms.DSN.Editions.DSNSelectionVersementsPreparation selection)
					{
						// the user chooses the supplementary pension payments, those of the declaration's fund
						var types = (Forms.Tools.PaieCBEnum)typeof(Forms.DSN.Editions.DSNSelectionVersementsPreparation).GetField("CBEnumTypeVersements", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(selection);
						return selection.BeginInvoke(selections++ == 0 ? () => { types.SelectedValue = DSNListeHelper.versementRetraite; selection.BtOK.PerformClick(); } : (Action)(() => selection.DialogResult = DialogResult.Cancel)) != null;
					}
					if (d is DSNRapportVersements)
						versements = ((DSNListeHelper.ListeVueVersementOpsDSN)d.GetType().GetField("listeVersementsLocal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).ToList();
					return false;
				});
				DSNListeHelper.VueVersementOpsDSN ligneVersement = Assert.Single(versements);
				Assert.Equal(TypeOrganismeEnum.Arrco, ligneVersement.TypeOrganisme);
				Assert.Equal(ligne.ValeurPatronale, ligneVersement.Montant);

				fenetre.Show();
				// « Imprimer » → « Analyse des versements »: the selection, shown as a grid over the supplementary pension
				// payments (shown again once the grid is closed: then cancelled); the grid lists the fund's payment.
				selections = 0;
				List<VersementCumul> cumuls = null;
				var textes = _formulairesLus(() => ((Janus.Windows.Ribbon.CommandBase)_champ(fenetre, "btVersements")).PerformClick(), d =>
				{
					if (d is Forms.DSN.Editions.DSNSelectionVersements selection)
						return selection.BeginInvoke(selections++ == 0 ? () =>
						{
							selection.RbGrille.Checked = true;
							((PaieCBEnum)_champ(selection, "CBEnumTypeVersements")).SelectedValue = DSNListeHelper.versementRetraite;
							selection.BtOK.PerformClick();
						} : (Action)(() => selection.DialogResult = DialogResult.Cancel)) != null;
					if (d is DSNRapportVersementsEasyDSN rapport)
						cumuls = (List<VersementCumul>)((PaieGrille)_champ(rapport, "Liste")).DataSource;
					return false;
				});
				Assert.True(cumuls != null, string.Join(" | ", textes));
				VersementCumul cumul = Assert.Single(cumuls);
				Assert.Equal(TypeOrganismeEnum.Arrco, cumul.TypeOrganisme);
				Assert.Contains(ligne.ValeurPatronale, cumul.Montants.Values);
			}
		}

		[Fact]
		public void LaSelectionDesVersementsMontreSesBoutonsOKEtAnnuler()
		{
			_newCompanyFile(out _);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				fenetre.Show();
				// « DSN Easy » → « Analyse des versements »: the selection dialog (OK / Annuler) with its two buttons' captions.
				string[] boutons = null;
				_formulairesLus(() => ((Janus.Windows.Ribbon.CommandBase)_champ(fenetre, "btVersements")).PerformClick(), d =>
				{
					if (d is Forms.DSN.Editions.DSNSelectionVersements selection)
						boutons = new[] { selection.BtOK.Text, ((Control)selection.CancelButton).Text };
					return false;
				});
				Assert.Equal(new[] { "OK", "Annuler" }, boutons);
			}
		}

		[Fact]
		public void LaListeINDesPeriodicitesCocheesNOuvrePasSurUneVirgule()
		{
			_newCompanyFile(out _);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				// The payments tabs' condition on the checked periodicities, the first label not in the reference table.
				var predicat = typeof(Forms.Declarations.Pages.Ancetre_SuiviDeclarations).GetMethod("PredicatSQLListeEnumPeriodiciteSurSelecteurMultiPeriodes", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(fenetre, new object[] { new object[] { "Bimestrielle", "Trimestrielle" } });
				Assert.Equal("(" + (short)PeriodiciteEnum.Trimestrielle + ")", predicat);
			}
		}
	}
}
