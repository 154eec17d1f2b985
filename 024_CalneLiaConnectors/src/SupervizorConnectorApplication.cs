/*
 * Opens the Supervizor desktop program on the current accounting period, optionally after
 * generating an archive of it. The generate and open actions share one path: resolve the period
 * from ContextGetter, write the zip if asked, write a JSON argument file to the temp folder, find
 * the install path in the registry and start the executable on that file. The process is not
 * waited for, so the returned task is complete as soon as the launch has been requested.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using CalneLia.CloudConnector.Services;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.Accounting;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Core.Common;
using Sage.Expert.Kernel.Service.Http;
using static System.Environment;

namespace CalneLia.Connectors
{
    public class SupervizorConnectorApplication : ConnectorApplication
    {
        public SupervizorConnectorApplication(Guid companyId, Guid organizationId, Guid applicationId, IPayloadGenerator payloadGenerator) : base(companyId, organizationId, applicationId)
        {
            // The generator is required even for "open", which never uses it, because one instance
            // serves both actions.
            Generator = payloadGenerator ?? throw new ArgumentNullException(nameof(payloadGenerator));

        }

        public IPayloadGenerator Generator { get; }

        public override Task ExecuteActionAsync(string actionName, string editorName)
        {
            // Action names are exact and case-sensitive; any other name throws
            // NotSupportedException.
            switch (actionName)
            {
                case "generateThenOpen":
                    return GenerateThenOpen();
                case "open":
                    return Open();
                default:
                    throw new NotSupportedException($"Action {actionName} not supported");
            }
        }

        private Task Open(bool generate)
        {
            var context = ContextGetter?.Invoke();
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context), "Context can not be defined");
            }

            var exercice = (IAccountingPeriod)((ReferenceEs)context).Get();
            string backupFilename = null;
            if (generate)
            { 
                // Generation de l'archive
                backupFilename = Path.Combine(EnvironementHelper.NomRepertoireTemp(), exercice.PeriodCode + ".zip");
                // FileMode.Create overwrites any earlier archive for the same period: a period
                // code "P1" always writes P1.zip in the temp folder. The stream is closed before
                // its path is passed on.
                using (var fileStream = new FileStream(backupFilename, FileMode.Create, FileAccess.Write))
                {
                    Generator.Generate(context, fileStream);
                }
            }

            // Sauvegarde des meta-données
            var args = new
            {
                expertPort = CoalaHTTP.SocketPort.ToString(),
                companyCode = exercice.CompanyCode,
                companySiret = exercice.CompanySiren,
                exercice = exercice.PeriodCode,
                backupFile = backupFilename
            };
            // backupFilename is reused for the JSON file. The zip path was already captured in
            // args.backupFile, which stays null when nothing was generated. The same JSON file is
            // overwritten on every call.
            backupFilename = Path.Combine(EnvironementHelper.NomRepertoireTemp(), "supervizorargs.json");
            File.WriteAllText(backupFilename, JsonConvert.SerializeObject(args));

            //Recherche du chemin de l'exe trough la registry
            var is64BitProcess = !string.IsNullOrEmpty(GetEnvironmentVariable("PROCESSOR_ARCHITEW6432"));

            // When PROCESSOR_ARCHITEW6432 is set, the WOW6432Node key is read; otherwise the plain
            // SOFTWARE key is. A missing key throws.
            var keySupervizor = Registry.LocalMachine.OpenSubKey(is64BitProcess ? @"SOFTWARE\WOW6432Node\Supervizor" : @"SOFTWARE\Supervizor");
            if (keySupervizor == null)
            {
                throw new Exception("Supervizor ne semble pas installé");
            }

            // The "PATH" value is joined directly to Supervizor\Supervizor.exe, so the stored path
            // must end with a separator. The -p argument hands the JSON argument file to the
            // program.
            var startInfo = new ProcessStartInfo
            {
                FileName = (keySupervizor.GetValue("Path".ToUpper()) as string) + $@"Supervizor\Supervizor.exe",
                Arguments = $"-l 55 -p \"{backupFilename}\""
            };

            //lancement de supervizor
            new Process { StartInfo = startInfo }.Start();
            
            // The started process is not waited for, so failures inside Supervizor are not
            // reported here.
            return Task.CompletedTask;
        }
        private Task GenerateThenOpen()
        {
            return Open(true);
        }

        private Task Open()
        {
            return Open(false);
        }
    }
}
