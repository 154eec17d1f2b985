// Stands in for DSN-Val (DSN-CTL), the outside Windows program that checks a DSN file, which can't
// be had: it checks the file's lines and envelope count and writes its report in the layout the
// desktop program's report window reads (envoi/envoi_bilan, envoi_anomalie, declaration counters).
// Usage: DSN-CTL <declaration file> <report file>
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DsnCtl
{
    internal static class Program
    {
        private static readonly Regex _ligne = new Regex(@"^(S\d{2}\.G\d{2}\.\d{2}\.\d{3}),'(.*)'$");

        private static int Main(string[] args)
        {
            if (args.Length < 2 || !File.Exists(args[0]))
            {
                Console.Error.WriteLine("Usage: DSN-CTL <declaration file> <report file>");
                return 2;
            }

            string[] lignes = File.ReadAllLines(args[0], Encoding.GetEncoding("ISO-8859-1"));
            var anomalies = new List<XElement>();
            int nbRubriques = 0, nbSalaries = 0;
            string totalDeclare = null;
            bool emetteur = false;
            // Only three things are checked here: the rubrique,'valeur' line format, the presence
            // of S10.G00.00.001, and the declared rubric total. The real DSN-Val checks the file
            // against the whole DSN norm, so a file that gets OK here may still be refused there.
            for (int i = 0; i < lignes.Length; i++)
            {
                if (lignes[i].Length == 0)
                    continue;
                Match m = _ligne.Match(lignes[i]);
                if (!m.Success)
                {
                    anomalies.Add(_anomalie("CCH-10", i + 1, "Ligne hors du format rubrique,'valeur'.", null, lignes[i]));
                    continue;
                }
                nbRubriques++;
                string rubrique = m.Groups[1].Value;
                if (rubrique == "S10.G00.00.001") emetteur = true;
                if (rubrique == "S21.G00.30.001") nbSalaries++;
                if (rubrique == "S90.G00.90.001") totalDeclare = m.Groups[2].Value;
            }
            if (!emetteur)
                anomalies.Add(_anomalie("CCH-11", 1, "Rubrique obligatoire absente : nom du logiciel (S10.G00.00.001).", "S10.G00.00.001", null));
            if (totalDeclare != null && totalDeclare != nbRubriques.ToString())
                anomalies.Add(_anomalie("CCH-12", lignes.Length, "Le nombre total de rubriques déclaré (" + totalDeclare + ") ne correspond pas au nombre de rubriques du fichier (" + nbRubriques + ").", "S90.G00.90.001", totalDeclare));

            var rapport = new XDocument(
                new XElement("rapport", new XAttribute("version", "DSN-CTL stand-in 1.0"),
                    new XElement("envoi",
                        new XElement("date_reception", DateTime.Now.ToString("dd/MM/yyyy")),
                        new XElement("heure_reception", DateTime.Now.ToString("HH:mm:ss")),
                        new XElement("envoi_bilan",
                            new XElement("envoi_etat", anomalies.Count == 0 ? "OK" : "KO"),
                            new XElement("envoi_contenu", new XElement("salaries", nbSalaries)),
                            new XElement("envoi_compteurs", new XElement("envoi_categorie", "total"), new XElement("nombre", anomalies.Count))),
                        anomalies),
                    new XElement("declaration",
                        new XElement("declaration_bilan",
                            new XElement("declaration_compteurs", new XElement("categorie", "bloquant"), new XElement("nombre", anomalies.Count))))));
            rapport.Save(args[1]);
            return 0;
        }

        private static XElement _anomalie(string code, int numeroLigne, string message, string rubrique, string valeur)
        {
            return new XElement("envoi_anomalie",
                new XElement("description",
                    new XElement("code", code),
                    new XElement("numero_ligne", numeroLigne),
                    new XElement("message", message),
                    new XElement("categorie", "bloquant")),
                new XElement("valeurs",
                    new XElement("rubrique_declenchante",
                        new XElement("identifiant", rubrique),
                        new XElement("valeur", valeur))));
        }
    }
}
