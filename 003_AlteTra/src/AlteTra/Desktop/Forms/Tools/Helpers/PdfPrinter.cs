using System.IO;
using AlteTra.Report.ReportHelpers.Main;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// Joins PDFs one after the other (through the report part's PdfHelper).
    /// </summary>
    internal static class PdfPrinter
    {
        /// <summary>
        /// The pages of the first PDF, then those of the second; a missing or empty one is skipped.
        /// </summary>
        public static MemoryStream Concat(MemoryStream premier, MemoryStream second)
        {
            byte[] pdf = PdfHelper.Concat(premier?.Length > 0 ? premier.ToArray() : null, second?.Length > 0 ? second.ToArray() : null);
            return pdf == null ? premier : new MemoryStream(pdf);
        }
    }
}
