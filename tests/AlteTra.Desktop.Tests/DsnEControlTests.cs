/*
 * Runs the DSN tracking window's control against a local HTTP service and checks the report it
 * opens, then checks which employee an anomaly inside an INS block is tied to. The service helper
 * answers four requests in order: the authorization, the upload of the declaration, the control
 * request, which returns send id 1, and the report for that id. The first test points the
 * program's two control URLs at the listener only while it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Desktop.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Sage.Common.Tools.Configuration;
using Xunit;

namespace AlteTra.Desktop.Tests
{
	public partial class DsnWindowTests
	{
		/// <summary>
		/// The DSN control web service on a free loopback port, as the client calls it: authorization, upload of the zipped
		/// declaration, control request, then its report (the eContrôles XML bilan, one blocking anomaly).
		/// </summary>
		private static HttpListener _serviceEControles(out string racine)
		{
			// Binding to port 0 lets the system choose a free loopback port, which is read and
			// then released so that the HttpListener can take it.
			var port = new TcpListener(IPAddress.Loopback, 0);
			port.Start();
			racine = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
			port.Stop();
			var service = new HttpListener();
			service.Prefixes.Add(racine);
			service.Start();
			string blob = racine + "blob/dsn";
			string rapport = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><!--Version : eControles stand-in--><!--Date : 2026-12-14 06:00:00--><rapport><envoi><envoi_bilan/></envoi><declaration><declaration_anomalie><description><code>CCH-11</code><message>SIRET inconnu</message><categorie>bloquant</categorie></description><valeurs><rubrique_declenchante><identifiant>S21.G00.11.001</identifiant><valeur>00074</valeur></rubrique_declenchante></valeurs></declaration_anomalie></declaration></rapport>";
			new Thread(() =>
			{
				while (service.IsListening)
				{
					HttpListenerContext ctx;
					// GetContext throws once the listener is stopped or disposed at the end of the
					// test, and that ends the thread.
					try { ctx = service.GetContext(); } catch (Exception) { return; }
					string chemin = ctx.Request.Url.AbsolutePath;
					ctx.Request.InputStream.CopyTo(Stream.Null);
					// Replies depend on the path. The authorization gives the upload address on
					// this same listener, and the control request returns send id 1.
					// /api/DsnControl/1 returns the report as a base64 JSON string, and any other
					// path gets an empty body.
					string reponse = chemin == "/api/DsnControlAuthorizations" ? "{\"DeclarationPath\":\"" + blob + "\",\"Authenticated\":true}"
						: chemin == "/api/DsnControl" ? "{\"IdEnvoi\":\"1\",\"EstimatedTime\":1}"
						: chemin == "/api/DsnControl/1" ? "\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(rapport)) + "\"" : "";
					// Upload paths are answered 201 Created, with an ETag and a Last-Modified
					// value in HTTP date format.
					if (chemin.StartsWith("/blob/"))
					{
						ctx.Response.StatusCode = (int)HttpStatusCode.Created;
						ctx.Response.AddHeader("ETag", "\"0x1\"");
						ctx.Response.AddHeader("Last-Modified", DateTime.UtcNow.ToString("R"));
					}
					byte[] octets = Encoding.UTF8.GetBytes(reponse);
					ctx.Response.ContentType = "application/json";
					ctx.Response.ContentLength64 = octets.Length;
					ctx.Response.OutputStream.Write(octets, 0, octets.Length);
					ctx.Response.Close();
				}
			}) { IsBackground = true }.Start();
			return service;
		}

		[Fact]
		public void LesEControlesOuvrentLeRapportDuServiceAvecSonAnomalie()
		{
			IPaieMainManager mainManager = _newCompanyFile(out IEtablissement etablissement);
			// The current URLs are kept so that the finally block can put them back.
			string ancienneAuth = SctConfiguration.GetStringValue("DsnControlAuthUrl"), ancienneUrl = SctConfiguration.GetStringValue("DsnControlUrl");
			using (HttpListener service = _serviceEControles(out string racine))
			using (var fenetre = new DSN_SuiviDeclarations(NatureDSN.DSNMensuelle, false, null))
			{
				try
				{
					// (the program's temporary folder, set at its start)
					PaieOutils.InitDSGlobalTempFolderPath(Path.Combine(Path.GetTempPath(), "dsnw_" + Guid.NewGuid().ToString("N")));
					SctConfiguration.SetStringValue("DsnControlAuthUrl", racine + "api/DsnControlAuthorizations");
					SctConfiguration.SetStringValue("DsnControlUrl", racine + "api/DsnControl");
					Guid id = Assert.Single(_creeDSNMensuelle(fenetre, mainManager, etablissement));
					_dialoguesFermes(() => PaieAppelsMainManagerHelper.DSN.RegenererDSN(fenetre, mainManager, id, true, null));

					// The window's "eContrôles" on its selected declaration: the report window lists the service's anomaly.
					List<string> messages = null;
					// The private eContrôles handler is invoked with every row of the window's
					// tab, each cast to a tracking entry.
					var textes = _formulairesLus(() => typeof(DSN_SuiviDeclarations).GetMethod("_DsnECtlControle", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(fenetre, new object[] { _lignesOnglet(fenetre).Cast<AlteTra.Model.Declarations.IDeclarationSuivi>().ToList() }), d =>
					{
						if (d is DSN_CTLReport)
							messages = ((List<DSN_CTLReport.AnomalieReportDTO>)typeof(DSN_CTLReport).GetField("_listAnomaliesToShow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Select(a => a.ErreurDescription).ToList();
						return false;
					});
					// Only the report window is read, with nothing after its type name, and it
					// lists just the one blocking anomaly.
					Assert.Equal(new[] { "DSN_CTLReport: " }, textes);
					Assert.Equal(new[] { "SIRET inconnu" }, messages);
				}
				finally
				{
					// Restoring here means a failed assertion cannot leave later tests pointed at
					// the closed listener.
					SctConfiguration.SetStringValue("DsnControlAuthUrl", ancienneAuth);
					SctConfiguration.SetStringValue("DsnControlUrl", ancienneUrl);
					PaieOutils.CleanDSGlobalTempFolderPath();
				}
			}
		}

		[Fact]
		public void UneAnomalieDuBlocINSDUnSalarieEstRattacheeACeSalarieMemeSiUnHomonymeLeSuit()
		{
			// Two employees with the same surname: their INS blocks open on the same line text.
			string flux = string.Join("\r\n", "S10.G00.00.001,'SAGE'", "S89.G00.91.001,'MARTIN'", "S89.G00.91.002,'JEAN'", "S89.G00.91.016,'1800175123456'",
				"S89.G00.91.001,'MARTIN'", "S89.G00.91.002,'LUCIE'", "S89.G00.91.016,'2850275123457'");
			using (var items = new DSNCtlFluxItemId(flux))
			{
				string nom = null, prenoms = null, matricule = null;
				// An anomaly on line 3, the first employee's first name.
				Assert.True(items.GetInformationsINS(3, ref nom, ref prenoms, ref matricule));
				Assert.Equal("JEAN", prenoms);
				Assert.Equal("1800175123456", matricule);
			}
		}
	}
}
