// Stands in for Supervizor: it opens the company the connector hands over in its argument file
// ("-l <language> -p <file>") and records the opening in supervizor.log beside the program.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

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

            var arguments = JObject.Parse(File.ReadAllText(argsFile));
            var backupFile = (string)arguments["backupFile"];
            if (backupFile != null && !File.Exists(backupFile))
            {
                Console.Error.WriteLine($"Erreur : sauvegarde {backupFile} introuvable");
                return 2;
            }

            var line = $"{DateTime.Now:s} langue={ValueOf(args, "-l")} dossier={arguments["companyCode"]} siret={arguments["companySiret"]} exercice={arguments["exercice"]} port={arguments["expertPort"]} sauvegarde={backupFile}";
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "supervizor.log"), line + Environment.NewLine);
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
