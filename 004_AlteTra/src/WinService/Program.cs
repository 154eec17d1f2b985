using Sage.Common.Tools.Configuration;
using AlteTra.CalculsDADSU;
using AlteTra.CalculsDADSU.Tools;
using AlteTra.Model.Main;
using AlteTra.Orchestra.Velnefen.MasterData;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using Valdera.Kernel.Core;

namespace AlteTra.WinService
{
	internal static class Program
	{
		/// <summary>
		/// Main method.
		/// </summary>
		private static void Main()
		{
			// Set the current directory to the application location.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

			ServiceBase[] servicesToRun = new ServiceBase[] { new PaieOrchestra() };

			// Any value other than "none", including the default "prod", gets live updates; the
			// comparison is case-sensitive.
			string environment = SctConfiguration.GetStringValue("MasterData.Environment", "prod");
			string rootUrl = SctConfiguration.GetStringValue("MasterData.RootUrl", "https://www.editeur-paie.example/fr/redir/dynamiccontent/declarations-sociales");

			// The reference-data source is set before ServiceBase.Run, which blocks until the
			// service stops.
			if (environment == "none")
			{
				CalculsDadsuServices.Init(new MasterDataServiceNoUpdate());
			}
			else // Prod ou Test
			{
				CalculsDadsuServices.Init(new MasterDataService(rootUrl, PaieVersion.CurrentVersionDS, environment));
			}

			// FrameworkDisplayName de l'assembly en cour.
			try
			{
				var assembly = Assembly.GetExecutingAssembly();
				// First() throws when the attribute is absent; the empty catch keeps the service
				// starting anyway.
				var x = assembly.GetCustomAttributes(true).OfType<System.Runtime.Versioning.TargetFrameworkAttribute>().First();
				UbiLog.Debug("SERVICE - FrameworkName : " + x.FrameworkName);
				UbiLog.Debug("SERVICE - FrameworkDisplayName : " + x.FrameworkDisplayName);
			}
			catch
			{
				// Ne pas bloquer si on ne peut pas récupérer la version.
			}
			ServiceBase.Run(servicesToRun);
		}
	}
}
