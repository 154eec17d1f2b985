/*
 * Loads an RDLC report definition as XML and keeps its page width, height and four margins as the
 * unit strings written in it, such as "8.5in". All reading happens once, in the constructor, and
 * the properties never change afterwards.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AlteTra.Report.ReportDesign;

namespace AlteTra.Report.ReportHelpers.Main
{
    /// <summary>
    /// Page size and margins of an RDLC definition. Values the definition leaves out take the
    /// report defaults (8.5in x 11in, no margin).
    /// </summary>
    public class RDLCManager
    {
        public enum TypeResource
        {
            EmbeddedResource
        }

        public string PathAndName { get; }
        public string PageWidth { get; }
        public string PageHeight { get; }
        public string TopMargin { get; }
        public string LeftMargin { get; }
        public string RightMargin { get; }
        public string BottomMargin { get; }

        public RDLCManager(TypeResource typeResource, string pathAndName)
        {
            PathAndName = pathAndName;
            XDocument definition;
            // The stream is disposed as soon as XDocument.Load returns, because the whole
            // definition is then held in memory.
            using (Stream stream = ListeRapports.GetReportDefinition(pathAndName))
            {
                definition = XDocument.Load(stream);
            }

            PageWidth = Lit(definition, "PageWidth", "8.5in");
            PageHeight = Lit(definition, "PageHeight", "11in");
            TopMargin = Lit(definition, "TopMargin", "0in");
            LeftMargin = Lit(definition, "LeftMargin", "0in");
            RightMargin = Lit(definition, "RightMargin", "0in");
            BottomMargin = Lit(definition, "BottomMargin", "0in");
        }

        private static string Lit(XDocument definition, string nom, string defaut)
        {
            // Matches on the local name only, so the RDLC schema namespace needs no handling, and
            // the first match in document order wins. The default applies only when no such
            // element exists; an empty element yields an empty string.
            return definition.Descendants().FirstOrDefault(e => e.Name.LocalName == nom)?.Value ?? defaut;
        }
    }
}
