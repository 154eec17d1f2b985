using System.IO;
using iTextSharp.text.pdf;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// Joins PDFs one after the other.
    /// </summary>
    internal static class PdfPrinter
    {
        /// <summary>
        /// The pages of the first PDF, then those of the second; a missing or empty one is skipped.
        /// </summary>
        public static MemoryStream Concat(MemoryStream premier, MemoryStream second)
        {
            if (premier == null || premier.Length == 0)
                return second ?? premier;
            if (second == null || second.Length == 0)
                return premier;

            var output = new MemoryStream();
            var copie = new PdfCopyFields(output);
            copie.AddDocument(new PdfReader(premier.ToArray()));
            copie.AddDocument(new PdfReader(second.ToArray()));
            copie.Close();
            return new MemoryStream(output.ToArray());
        }
    }
}
