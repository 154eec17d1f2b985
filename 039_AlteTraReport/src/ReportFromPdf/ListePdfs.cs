using System;
using System.Reflection;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace AlteTra.Report.ReportFromPdf
{
    internal static class ListePdfs
    {
        internal const string DSIJ_CheminS3201 = "AlteTra.Report.ReportFromPdf.DSIJ.S3201.pdf";
        internal const string DSIJ_CheminS3202 = "AlteTra.Report.ReportFromPdf.DSIJ.S3202.pdf";
        internal const string DSIJ_CheminS6202 = "AlteTra.Report.ReportFromPdf.DSIJ.S6202.pdf";

        #region méthodes de battleFrame
        /// <summary>
        /// Methode reccueraut un stream d'apres le nom d'un PDF dans une dll
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static Stream GetPdfStream(String name)
        {
            // The name must be the full manifest resource name of a resource embedded in this
            // assembly. An unknown name gives null, not an exception, and the caller must dispose
            // the stream it gets back.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }


        #endregion

    }
}
