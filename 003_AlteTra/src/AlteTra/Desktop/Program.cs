/*
 * Starts the desktop application. It prepares a shared temp folder, optional helper-system config
 * and process-wide settings, then either hands control to the COM start path when the arguments
 * mark a COM call, or, on direct launch, runs update downloads, version, Orchestra and connection
 * checks before showing the DSN tracking window. Direct launch also requires a configured value
 * that matches the current day. Whatever happens inside the try, the finally block unlocks
 * declarations held by this client, disposes the COM object, closes any proxy session, cleans the
 * temp folder and stops threads. Application_ThreadException reports exceptions raised on the UI
 * thread.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Sage.Common.Tools.Threading;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Winforms.Controls.Validators;

using AlteTra.Desktop.Forms;
using AlteTra.Desktop.Forms.Commun;
using AlteTra.Desktop.SageUpdate;
using AlteTra.Desktop.Main;
using AlteTra.Desktop.COM;
using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Desktop.Forms.DSN.Pages;
using AlteTra.Model.Declarations;
using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU;
using AlteTra.Orchestra.Velnefen.MasterData;
using AlteTra.Desktop.Forms.Tools.Templates;
using AlteTra.Model.Main;
using AlteTra.Desktop.Forms.DADSU.Pages;
using AlteTra.HelperSystem.Model;

namespace AlteTra.Desktop
{
	static class Program
	{
		/// <summary>
		/// Read only after the first Application.Run returns, so when it is true the MDI form opens
		/// once the tracking window has closed.
		/// </summary>
		public static bool SwitchMenu;

		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            // Set first so later steps can use the folder; the finally block removes it through
            // CleanDSGlobalTempFolderPath.
            PaieOutils.InitDSGlobalTempFolderPath(Path.Combine(Path.GetTempPath(), PaieOutils.SageDSTempFolderName));
            # region [HELPER_SYSTEM] Initialize
            var isDebug = SctConfiguration.GetBooleanValue("Debug.InitHelperSystemConfigOnStartup", false);

			if (isDebug) {
				HelperSystemConfig.Init();
			}
			#endregion
			UbiCore.SetServerSide(); //permet de récupérer les erreurs de bindings
			PaieDesktopCOM paieCom = null;
			PaieSettings.AppelCOM = AppelsCOMHelper.EstAppelCOM(args);
			if (!PaieSettings.AppelCOM) //APPEL COM 
			{
				DateTime maintenant = DateTime.Now;
				// "AllowAccesDirect" must equal the product of the current year, month and day.
				// The default of 0 never matches because that product is always positive, so
				// without the setting Main returns before any UI or logging setup.
				if (SctConfiguration.GetIntValue("AllowAccesDirect", 0) != maintenant.Year * maintenant.Month * maintenant.Day)
				{
					return;
				}
			}

			// Only non-NPE runs mark the application as Desktop; NPE runs instead replace a
			// "<missing>" dialect with SqlServer.
			if (!PaieSettings.PourNPE)
			{
				CstLogicielPaie.ApplicationEnCours = TypeApplication.Desktop;
			}
			else if (UbiCache.DatabaseDialect.Equals("<missing>"))
			{
				UbiCache.DatabaseDialect = "SqlServer";
			}
            // Direct-launch settings, skipped for COM calls.
            if (!PaieSettings.AppelCOM)
			{
				PaieSettings.SetAnneeDADSULancementDirect();
				PaieSettings.SetDSNEasyLancementDirect();
				PaieSettings.SetInfosConfig();
			}
			PaieSettings.SetPathAideRubriquePaie();
			//on a des fois besoin de log les connexions pour debug seulement
			PaieDesktopManager.DoLog = File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\DebugCnx.txt");
			// Connection logging is on only when DebugCnx.txt exists in the base directory; the
			// version and terminal session id are logged first.
			if (PaieDesktopManager.DoLog)
			{
                UbiLog.Debug(string.Format("------------------------ DS V{0} Fichier DebugCnx.txt trouvé >>>TSE Id = {1}", PaieVersion.CurrentVersionDSPourAffichage, System.Diagnostics.Process.GetCurrentProcess().SessionId));
            }
			
			// These must run before any form is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            //init des logs
            UbiLog.Initialize();

            string environment = SctConfiguration.GetStringValue("MasterData.Environment", "prod");
            string url = SctConfiguration.GetStringValue("MasterData.RootUrl", "https://www.editeur.example/fr/redir/dynamiccontent/declarations-sociales");

            // "none" installs a master-data service that never updates; any other value, "prod" by
            // default, builds a MasterDataService from the URL, the current version and the
            // environment.
            if (environment == "none")
            {
                CalculsDadsuServices.Init(new AlteTra.CalculsDADSU.Tools.MasterDataServiceNoUpdate());
            }
            else
            {
                CalculsDadsuServices.Init(new MasterDataService(url, PaieVersion.CurrentVersionDS, environment));
            }

			// Informational only: any failure, such as First() finding no attribute, is swallowed
			// so startup continues.
			try
			{
				TargetFrameworkAttribute frameworkAttribute = Assembly.GetExecutingAssembly().GetCustomAttributes(true).OfType<TargetFrameworkAttribute>().First();
				UbiLog.Debug("DESKTOP - FrameworkName : " + frameworkAttribute.FrameworkName);
				UbiLog.Debug("DESKTOP - FrameworkDisplayName : " + frameworkAttribute.FrameworkDisplayName);
			}
			catch
			{
			}

			try
			{
                //on met en place le formulaire de summary des exceptions
                UbiValidationSummary.Instance.SummaryFormType = typeof(PaieValidationSummary);
				// Called before the COM/direct split so both paths share the returned object,
				// which finally disposes when non-null.
				paieCom = AppelsCOMHelper.InitialiseMutex(args);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
				if (PaieSettings.AppelCOM)
				{
					AppelsCOMHelper.DemarreAppli(args);
				}
				else
				{
					using (EaiSageUpdateHelper sageUpdateHelper = new EaiSageUpdateHelper())
					{
						sageUpdateHelper.DownloadUpdatesIfAny(null, false, false);
                        sageUpdateHelper.GetMessages(null);
                    }
					// A failed check throws UbiException, which the catch below logs, so no window
					// is shown but the finally block still runs.
					if (!PaieDesktopManager.VerifieVersionClientServeur())
						throw new UbiException("Problème de version entre le client et le serveur");

					if(!PaieDesktopManager.CanLaunchOrchestra(new DADSU_SuiviDeclarations(null), null, null))
						throw new UbiException("Impossible de démarrer Orchestra");

					// Application.Run blocks until the tracking window closes.
					if (PaieDesktopHelper.VerifyConnexion(false, null))
					{
						var showBuilders = false;
						Form frmNavigue = new DSN_SuiviDeclarations(NatureDSN.DSN, showBuilders, null);
						frmNavigue.ShowInTaskbar = true;
						Application.Run(frmNavigue);
					}

					if(SwitchMenu)
						Application.Run(new MDIDeclaratifForm());
				}
			}
			catch (Exception ex)
			{
                UbiLog.Exception(ex);
			}
			finally
			{
				if (PaieDesktopManager.CurrentPaieMainManager != null)
					DeclarationsHelper.DebloqueToutesDeclarationsPosteClient(null, PaieDesktopManager.CurrentPaieMainManager);
				if (paieCom != null) paieCom.Dispose();
				if (PaieDesktopManager.UseProxies)
				{
					PaieDesktopManager.CloseProxySession();
				}
				PaieOutils.CleanDSGlobalTempFolderPath();
                //on s'assure 5s max avant de tuer un processus qui n'a pas terminé
                SctThread.StopAll(5000);
            }

		}

        /// <summary>
        /// Logs the exception, then shows its message, adding the inner exception's message on a
        /// new line when one exists.
        /// </summary>
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            UbiLog.Exception(e.Exception);
            if (e.Exception.InnerException != null)
                MessageBox.Show(e.Exception.Message + "\r\n" + e.Exception.InnerException.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(e.Exception.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
	}
}
