using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	/// <summary>
	/// The DSN window's lists it opens from its menus: shareholding entries, send identifiers, contributions per establishment.
	/// </summary>
	public partial class DsnWindowTests
	{
		[Fact]
		public void UneLigneDActionsSaisiePourUnSalarieEstEnregistreeEtListee()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			ISalarie salarie = mainManager.SalariesManager.GetAllSalaries().First(s => s.Nom == "MARTIN");
			using (var scope = new UbiTransactionScope(mainManager))
			{
				// A shares line as the shares sheet saves it.
				ISalarieActionsDSN action = mainManager.DeclarationDSNManager.CreateSalarieActionsDSN();
				action.MatriculeSalarie = salarie.Code;
				action.NombreActions = 12;
				action.ValeurUnitaireAction = 15.5m;
				action.DateDSN = new UbiDate(2026, 11, 1);
				scope.Commit();
			}
			// The shares list as the DSN window's "Actions" menu opens it, for its period.
			using (var liste = (SalarieActionnariatDSN_Liste)Activator.CreateInstance(typeof(SalarieActionnariatDSN_Liste), BindingFlags.Instance | BindingFlags.NonPublic, null,
				new object[] { null, new UbiDate(2026, 1, 1), new UbiDate(2026, 12, 31), TypeActionnariatDSN.Action }, null))
			{
				Assert.Empty(_dialoguesFermes(() => liste.Show()));
				var ligne = Assert.Single((DSNListeHelper.ListeVuesSalarieActionsDSN)liste.BindingSource.DataSource);
				Assert.Equal("MARTIN", ligne.NomSalarie);
				Assert.Equal(12, ligne.NombreActions);
			}
		}

		[Fact]
		public void LaListeDesIdentifiantsDEnvoiMontreCeluiDeLaDSN()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				using (var scope = new UbiTransactionScope(mainManager))
				{
					// The send identifier the filing returns, as the send saves it.
					IIdentifiantEnvoi envoi = mainManager.DeclarationDSNManager.CreateIdentifiantEnvoi();
					envoi.InstanceIdDSN = id;
					envoi.Identifiant = "ENV-0042";
					scope.Commit();
				}
				// The window's "send identifiers" item on its one selected declaration.
				using (var liste = new DSN_ListIdentifiantsEnvois(fenetre, id))
				{
					Assert.Empty(_dialoguesFermes(() => liste.Show()));
					var grille = (Forms.Tools.PaieGrille)typeof(DSN_ListIdentifiantsEnvois).GetField("_grilleIdentifiants", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(liste);
					Assert.Equal("ENV-0042", Assert.Single(((System.Collections.IEnumerable)grille.DataSource).Cast<IIdentifiantEnvoi>()).Identifiant);
				}
			}
		}

		[Fact]
		public void LaListeDesCotisationsParEtablissementSOuvreSurUneDSNGeneree()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
				_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));
				// The window's "contributions per establishment" item.
				using (var liste = (DSNListeCotisationEtablissement)Activator.CreateInstance(typeof(DSNListeCotisationEtablissement), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { fenetre }, null))
				{
					Assert.Empty(_dialoguesFermes(() => liste.Show()));
					Assert.Equal(mainManager.DeclarationDSNManager.GetAllCotisationEtablissementDSNs().Count, liste.BindingSource.Count);
					// Its close button (the lists' Close action) reads « Fermer » and closes the list as cancelled.
					var fermer = (Button)_champ(liste, "_btFermer");
					Assert.Equal("Fermer", fermer.Text);
					fermer.PerformClick();
					Assert.False(liste.Visible);
					Assert.Equal(DialogResult.Cancel, liste.DialogResult);
				}
			}
		}
	}
}
