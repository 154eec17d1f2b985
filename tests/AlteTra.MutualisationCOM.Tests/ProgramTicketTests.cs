using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlteTra.MutualisationAgent;
using AlteTra.MutualisationProtocol;
using MutualisationCOM;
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
		/// Its Main with the domain's "args", on a central store of its own; its user reads every dialog it opens (kept for "dialogues") and answers
		/// it with its default: OK on the ticket's dialog (its windows then, in "fenetres"), close on the others. Its
		/// agent's port goes in "port".
		/// </summary>
		public static void Demarre()
		{
			// Its central store in a folder of its own, not the machine's common one.
			AlteTra.Velnefen.Main.ClientSettings.Instance.SetNomServeurOrchestra(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Orchestra_" + Guid.NewGuid().ToString("N"))).FullName);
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
						dialogue.BeginInvoke((Action)(() =>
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
						}));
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
		/// Its windows closed, the program ends.
		/// </summary>
		public static void Ferme()
		{
			_utilisateur?.Dispose();
			foreach (Form fenetre in Application.OpenForms.Cast<Form>().ToArray())
				fenetre.BeginInvoke((Action)fenetre.Close);
			_programme?.Join(10000);
		}
	}

	public partial class MutualisationTests
	{
		/// <summary>
		/// The payroll application's ticket for a company file the program does not know: the program, on its central
		/// store, shows the file's DSN tracking window and asks whether to create the file; its user's default answer
		/// (« Retourner en paie ») gives no ticket, and no other message is shown.
		/// </summary>
		[Fact]
		public void TheTicketOfAnUnknownCompanyFileAsksToCreateItOverTheDsnTrackingWindowOfTheCentralStore()
		{
			string cheminDS = Path.GetDirectoryName(typeof(MutualisationCOMManager).Assembly.Location);
			string dossiers = Path.Combine(Path.GetTempPath(), "PaieDossiers_" + Guid.NewGuid().ToString("N"));
			var domaine = AppDomain.CreateDomain("AlteTra.Desktop", null, new AppDomainSetup { ApplicationBase = cheminDS, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile });
			var id = Guid.NewGuid();
			var type = (TypeDeclaration)TypeDeclaration_V2.DSN_Toutes;
			domaine.SetData("args", MutualisationAgentHelper.GetArgs(id, cheminDS, dossiers, "SAGE", "PRODUIT=PME", type).Split(' '));
			try
			{
				domaine.DoCallBack(Programme.Demarre);
				// The port its multicast helper would announce (off in the tests).
				SbfMulticastHelper.Instance.MainHostPort = (int)domaine.GetData("port");

				Guid ticket = new MutualisationCOMManager().TicketSynchronisation(id, cheminDS, "SOCIETE_T", dossiers, "SAGE", "PRODUIT=PME", DateTime.Today.AddMonths(-1), DateTime.Now, type);

				domaine.DoCallBack(Programme.Lit);
				Assert.Equal(Guid.Empty, ticket);
				Assert.Equal("TicketSynchroFiche: Impossible de trouver le dossier des déclarations sociales correspondant à votre dossier de paie. Voulez-vous :",
					Assert.Single((string[])domaine.GetData("dialogues")));
				Assert.Contains("DSN_SuiviDeclarations", (string[])domaine.GetData("fenetres"));
			}
			finally
			{
				domaine.DoCallBack(Programme.Ferme);
				AppDomain.Unload(domaine);
			}
		}
	}
}
