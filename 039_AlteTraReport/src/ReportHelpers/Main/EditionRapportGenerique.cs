/*
 * Builds a simple report from a title, a company label and a list of messages. It binds one header
 * row and one line per message to the two data sources of the generic report. An empty message
 * list gives a report with only the header.
 */
using System.Collections.Generic;

using Microsoft.Reporting.WinForms;

using ReportParameter = Microsoft.Reporting.WinForms.ReportParameter;

namespace AlteTra.Report.ReportHelpers.Main
{
    internal class EditionRapportGenerique : Edition
    {
        internal EditionRapportGenerique(string titre, string libelleSociete, List<string> messages)
            : base(AlteTra.Report.ReportDesign.ListeRapports.EditionRapportGeneriqueNomRapport, "ESP")
        {
            // Holds a single row, since the header dataset carries one title and one company
            // label.
            var enTetes = new List<EnteteRapportGenerique>();

            enTetes.Add(new EnteteRapportGenerique(titre, libelleSociete));

            var lignes = new List<LigneRapportGenerique>();

            foreach (var it in messages)
            {
                lignes.Add(new LigneRapportGenerique(it));
            }

            // Data sources are added after the base constructor has already loaded the definition
            // and set the parameters.
            Report.DataSources.Add(new ReportDataSource(AlteTra.Report.ReportDesign.ListeRapports.EditionRapportGeneriqueEnTete_DS, enTetes));
            Report.DataSources.Add(new ReportDataSource(AlteTra.Report.ReportDesign.ListeRapports.EditionRapportGeneriqueLigne_DS, lignes));
        }
    }

    /// <summary>
    /// Row type for the header dataset; its property names are what the report fields bind to.
    /// </summary>
    public class EnteteRapportGenerique
    {
        public string Titre { get; set; }

        public string LibelleSociete { get; set; }

        public EnteteRapportGenerique(string titre, string libelleSociete)
        {
           Titre = titre;
           LibelleSociete = libelleSociete; 
        }
    }

    public class LigneRapportGenerique
    {
        public LigneRapportGenerique(string ligne)
        {
            Ligne = ligne; 
        }
        
        public string Ligne { get; set; }
    }
}
