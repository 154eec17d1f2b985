using System.Collections.Generic;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AlteTra.Report.ReportHelpers.Main
{
    /// <summary>
    /// Fills the fields of a PDF form, stamps a watermark (draft, takeover) across the pages of a PDF,
    /// and joins PDFs one after the other.
    /// </summary>
    public static class PdfHelper
    {
        internal enum TypeWaterMark
        {
            Brouillon,
            Reprise
        }

        /// <summary>
        /// Keys that name no field of the form are ignored. A draft gets the draft watermark.
        /// </summary>
        internal static MemoryStream FillPdf(Stream pdf, Dictionary<string, string> fieldList, bool brouillon)
        {
            var output = new MemoryStream();
            var reader = new PdfReader(pdf);
            var stamper = new PdfStamper(reader, output);
            foreach (var field in fieldList)
            {
                stamper.AcroFields.SetField(field.Key, field.Value ?? "");
            }

            if (brouillon)
            {
                Stamp(reader, stamper, TypeWaterMark.Brouillon);
            }

            stamper.Writer.CloseStream = false;
            stamper.Close();
            output.Position = 0;
            return output;
        }

        internal static byte[] AddWaterMark(byte[] pdf, TypeWaterMark waterMark)
        {
            var output = new MemoryStream();
            var reader = new PdfReader(pdf);
            var stamper = new PdfStamper(reader, output);
            Stamp(reader, stamper, waterMark);
            stamper.Close();
            return output.ToArray();
        }

        /// <summary>
        /// The pages of the first PDF, then those of the second; a missing one is skipped.
        /// </summary>
        public static byte[] Concat(byte[] premier, byte[] second)
        {
            if (premier == null || second == null)
            {
                return premier ?? second;
            }

            var output = new MemoryStream();
            var copie = new PdfCopyFields(output);
            copie.AddDocument(new PdfReader(premier));
            copie.AddDocument(new PdfReader(second));
            copie.Close();
            return output.ToArray();
        }

        private static void Stamp(PdfReader reader, PdfStamper stamper, TypeWaterMark waterMark)
        {
            var texte = waterMark == TypeWaterMark.Brouillon ? "BROUILLON" : "REPRISE";
            var font = BaseFont.CreateFont(BaseFont.HELVETICA_BOLD, BaseFont.WINANSI, false);
            for (var page = 1; page <= reader.NumberOfPages; page++)
            {
                var size = reader.GetPageSize(page);
                var content = stamper.GetOverContent(page);
                content.BeginText();
                content.SetFontAndSize(font, 80);
                content.SetRgbColorFill(200, 200, 200);
                content.ShowTextAligned(Element.ALIGN_CENTER, texte, size.Width / 2, size.Height / 2, 45);
                content.EndText();
            }
        }
    }
}
