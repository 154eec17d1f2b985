using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Forms.Tools;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationProtocol;
using MutualisationCOM;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Proxy;
using Xunit;

namespace AlteTra.MutualisationCOM.Tests
{
	/// <summary>
	/// The program (003), started with the COM arguments in a domain of its own beside the COM component (as the
	/// component starts it beside itself): its central store is the SQL Server Compact file Orchestra.sdf (the stand-in).
	/// </summary>
	internal static class Programme
	{
		private const BindingFlags Tous = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
		private static Thread _programme;
		private static System.Threading.Timer _utilisateur;
		private static readonly List<string> _dialogues = new List<string>();

		/// <summary>
		/// Its Main with the domain's "args", on the central store of the folder "orchestra"; its user reads every dialog it opens (kept for "dialogues") and answers
		/// it with its default: OK on the ticket's dialog (its windows then, in "fenetres"), close on the others. Its
		/// agent's port goes in "port".
		/// </summary>
		public static void Demarre()
		{
			// Its central store in the folder "orchestra", not the machine's common one.
			AlteTra.Velnefen.Main.ClientSettings.Instance.SetNomServeurOrchestra(Directory.CreateDirectory((string)AppDomain.CurrentDomain.GetData("orchestra")).FullName);
			MethodInfo main = Assembly.Load("AlteTra.Desktop").EntryPoint;
			_programme = new Thread(() => main.Invoke(null, new object[] { AppDomain.CurrentDomain.GetData("args") }));
			_programme.SetApartmentState(ApartmentState.STA);
			_programme.Start();
			_utilisateur = new System.Threading.Timer(_ =>
			{
				try
				{
					foreach (Form dialogue in Application.OpenForms.Cast<Form>().ToArray().Where(f => f.Modal && f.Visible && f.Tag as string != "lu"
						&& f.GetType().Name != "DSN_SuiviDeclarations" && f.GetType().Name != "PaieProgressBarAsync"))
					{
						dialogue.Tag = "lu";
						dialogue.BeginInvoke(() =>
						{
							object message = (dialogue.GetType().GetField("_lbMessage", Tous) ?? dialogue.GetType().GetField("msgbox_text", Tous))?.GetValue(dialogue);
							lock (_dialogues)
								_dialogues.Add(dialogue.GetType().Name + ": " + ((message as Control)?.Text ?? message));
							if (dialogue.GetType().Name == "TicketSynchroFiche")
							{
								AppDomain.CurrentDomain.SetData("fenetres", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name).ToArray());
								dialogue.DialogResult = DialogResult.OK;
							}
							else
								dialogue.Close();
						});
					}
				}
				catch (InvalidOperationException)
				{
					// the list of forms changed while it was read: read again at the next tick
				}
			}, null, 200, 200);
			while (System.Runtime.Remoting.RemotingConfiguration.GetRegisteredWellKnownServiceTypes().Length == 0 && _programme.IsAlive)
				Thread.Sleep(100);
			AppDomain.CurrentDomain.SetData("port", SbfMulticastHelper.Instance.MainHostPort);
		}

		/// <summary>
		/// The dialogs read, in "dialogues".
		/// </summary>
		public static void Lit()
		{
			lock (_dialogues)
				AppDomain.CurrentDomain.SetData("dialogues", _dialogues.ToArray());
		}

		/// <summary>
		/// On the company file its ticket opened, in its DSN tracking window: an establishment, then the monthly DSN that
		/// the window's "Create" makes for it (its id in "dsn").
		/// </summary>
		public static void CreeUneDSN()
		{
			var fenetre = Application.OpenForms.OfType<DSN_SuiviDeclarations>().Single();
			fenetre.Invoke(() =>
			{
				IPaieMainManager mainManager = PaieDesktopManager.CurrentPaieMainManager;
				IEtablissement etablissement;
				using (var scope = new UbiTransactionScope(mainManager))
				{
					etablissement = mainManager.DossierManager.CreateEtablissement();
					etablissement.Code = "ETAB";
					etablissement.RaisonSociale = "ATELIER MARTIN";
					etablissement.Siret = "73282932000074";
					mainManager.DossierManager.Societe.EtablissementPrincipal = etablissement;
					mainManager.DossierManager.CreateEtablissementParametres().Etablissement = etablissement;
					mainManager.DeclarationDADSUManager.CreateEtablissementDADSU().IdEtablissement = etablissement.InstanceId;
					scope.Commit();
				}
				var parametres = new CreationDSNParametres(DSNPaieHelper.GetVersionCahierFromPaieMainManager(mainManager), NatureDSN.DSNMensuelle, false);
				parametres.AddEtablissementDSNMensuelle(etablissement, CreationDSNParametres.ChampDeclarationDSNEnum.Totale, mainManager);
				AppDomain.CurrentDomain.SetData("dsn", SaisieDSNHelper.CreationDSNs(fenetre, mainManager, parametres).Single());
			});
		}

		/// <summary>
		/// The declarations its DSN tracking window lists (their ids in "liste").
		/// </summary>
		public static void Liste()
		{
			var fenetre = Application.OpenForms.OfType<DSN_SuiviDeclarations>().Single();
			var source = typeof(DSN_SuiviDeclarations).GetMethod("GetDataSource", Tous);
			fenetre.Invoke(() => AppDomain.CurrentDomain.SetData("liste",
				((IEnumerable<DSNListeHelper.VueDSN>)source.Invoke(fenetre, new object[] { DeclarationsHelper.FiltreEnum.Toutes })).Select(v => v.IdDeclarationSuivi).ToArray()));
		}

		/// <summary>
		/// Its windows closed, the program ends.
		/// </summary>
		public static void Ferme()
		{
			_utilisateur?.Dispose();
			foreach (Form fenetre in Application.OpenForms.Cast<Form>().ToArray())
				fenetre.BeginInvoke(fenetre.Close);
			_programme?.Join(10000);
		}
	}

	public partial class MutualisationTests
	{
		private static readonly string _cheminDS = Path.GetDirectoryName(typeof(MutualisationCOMManager).Assembly.Location);
		private static readonly TypeDeclaration _dsn = (TypeDeclaration)TypeDeclaration_V2.DSN_Toutes;

		/// <summary>
		/// The program (Programme) started with the COM arguments of the file id and product options, beside the COM
		/// component, on the central store of the given folder.
		/// </summary>
		private static AppDomain _demarre(Guid id, string options, string dossiers, string orchestra)
		{
			var domaine = AppDomain.CreateDomain("AlteTra.Desktop", null, new AppDomainSetup { ApplicationBase = _cheminDS, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile });
			domaine.SetData("args", MutualisationAgentHelper.GetArgs(id, _cheminDS, dossiers, "SAGE", options, _dsn).Split(' '));
			domaine.SetData("orchestra", orchestra);
			domaine.DoCallBack(Programme.Demarre);
			// The port its multicast helper would announce (off in the tests).
			SbfMulticastHelper.Instance.MainHostPort = (int)domaine.GetData("port");
			return domaine;
		}

		private static void _ferme(AppDomain domaine)
		{
			domaine.DoCallBack(Programme.Ferme);
			AppDomain.Unload(domaine);
		}

		private static string _dossierTemp(string nom)
		{
			return Path.Combine(Path.GetTempPath(), nom + "_" + Guid.NewGuid().ToString("N"));
		}

		/// <summary>
		/// The example's ticket on a new company file, as the PE payroll product asks it for a file it never synchronised
		/// (the initialisation id): the program creates the file with no question and gives the file's id. The next ticket,
		/// with that id, from the program started again, opens the file, and its DSN tracking window lists the DSN created
		/// after the first.
		/// </summary>
		[Fact]
		public void TheTicketOfANewCompanyFileCreatesItAndTheNextOneListsItsDsn()
		{
			string dossiers = _dossierTemp("PaieDossiers"), orchestra = _dossierTemp("Orchestra");
			AppDomain domaine = _demarre(Guid.Empty, "PRODUIT=PE", dossiers, orchestra);
			Guid ticket, dsn;
			try
			{
				ticket = new MutualisationCOMManager().TicketSynchronisation(Guid.Empty, _cheminDS, "SOCIETE_N", dossiers, "SAGE", "PRODUIT=PE", DateTime.Today.AddMonths(-1), DateTime.Now, _dsn);
				domaine.DoCallBack(Programme.Lit);
				Assert.Empty((string[])domaine.GetData("dialogues"));
				Assert.NotEqual(Guid.Empty, ticket);
				Assert.True(File.Exists(Path.Combine(dossiers, "SOCIETE_N.sdf")));
				domaine.DoCallBack(Programme.CreeUneDSN);
				dsn = (Guid)domaine.GetData("dsn");
			}
			finally
			{
				_ferme(domaine);
			}

			domaine = _demarre(ticket, "PRODUIT=PE", dossiers, orchestra);
			try
			{
				Assert.Equal(ticket, new MutualisationCOMManager().TicketSynchronisation(ticket, _cheminDS, "SOCIETE_N", dossiers, "SAGE", "PRODUIT=PE", DateTime.Today, DateTime.Now, _dsn));
				domaine.DoCallBack(Programme.Liste);
				domaine.DoCallBack(Programme.Lit);
				Assert.Empty((string[])domaine.GetData("dialogues"));
				Assert.Contains(dsn, (Guid[])domaine.GetData("liste"));
			}
			finally
			{
				_ferme(domaine);
			}
		}

		/// <summary>
		/// The payroll application's ticket for a company file the program does not know: the program, on its central
		/// store, shows the file's DSN tracking window and asks whether to create the file; its user's default answer
		/// (« Retourner en paie ») gives no ticket, and no other message is shown.
		/// </summary>
		[Fact]
		public void TheTicketOfAnUnknownCompanyFileAsksToCreateItOverTheDsnTrackingWindowOfTheCentralStore()
		{
			string dossiers = _dossierTemp("PaieDossiers");
			var id = Guid.NewGuid();
			AppDomain domaine = _demarre(id, "PRODUIT=PME", dossiers, _dossierTemp("Orchestra"));
			try
			{
				Guid ticket = new MutualisationCOMManager().TicketSynchronisation(id, _cheminDS, "SOCIETE_T", dossiers, "SAGE", "PRODUIT=PME", DateTime.Today.AddMonths(-1), DateTime.Now, _dsn);

				domaine.DoCallBack(Programme.Lit);
				Assert.Equal(Guid.Empty, ticket);
				Assert.Equal("TicketSynchroFiche: Impossible de trouver le dossier des déclarations sociales correspondant à votre dossier de paie. Voulez-vous :",
					Assert.Single((string[])domaine.GetData("dialogues")));
				Assert.Contains("DSN_SuiviDeclarations", (string[])domaine.GetData("fenetres"));
			}
			finally
			{
				_ferme(domaine);
			}
		}
	}
}
