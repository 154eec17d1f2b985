// Stands in for Supervizor: it opens the company the connector hands over in its argument file
// ("-l <language> -p <file>") and records the opening in supervizor.log beside the argument file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;

namespace Supervizor
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var argsFile = ValueOf(args, "-p");
            if (argsFile == null || !File.Exists(argsFile))
            {
                Console.Error.WriteLine("Erreur : fichier d'arguments introuvable");
                return 1;
            }

            var arguments = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(argsFile));
            arguments.TryGetValue("backupFile", out var backupFile);
            if (backupFile != null && !File.Exists(backupFile))
            {
                Console.Error.WriteLine($"Erreur : sauvegarde {backupFile} introuvable");
                return 2;
            }

            string Arg(string name) => arguments.TryGetValue(name, out var value) ? value : null;
            var line = $"{DateTime.Now:s} langue={ValueOf(args, "-l")} dossier={Arg("companyCode")} siret={Arg("companySiret")} exercice={Arg("exercice")} port={Arg("expertPort")} sauvegarde={backupFile}";
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(argsFile)), "supervizor.log"), line + Environment.NewLine);
            Console.WriteLine(line);
            return 0;
        }

        private static string ValueOf(string[] args, string option)
        {
            var index = Array.IndexOf(args, option);
            return index >= 0 && index + 1 < args.Length ? args[index + 1] : null;
        }
    }
}
