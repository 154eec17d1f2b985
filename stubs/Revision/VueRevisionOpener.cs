// Stands in for Revision.VueRevisionOpener of the revision module of Coala.
using System.IO;

namespace Revision
{
    /// <summary>
    /// Opens the revisions of a company.
    /// </summary>
    public static class VueRevisionOpener
    {
        /// <summary>
        /// The description of the cycles of a revision, as markup:
        /// &lt;Revision Superviseur=".." Signataire=".."&gt;&lt;Cycle Nom=".." Code=".." Reviseur=".."&gt;path of the cycle&lt;/Cycle&gt;...&lt;/Revision&gt;,
        /// kept in cycles.xml of the revision's folder; empty when the revision has none.
        /// </summary>
        public static string DescriptionCyclesOneRevision(string companyCode, string pathRevision)
        {
            string file = Path.Combine(pathRevision, "cycles.xml");
            return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
        }
    }
}
