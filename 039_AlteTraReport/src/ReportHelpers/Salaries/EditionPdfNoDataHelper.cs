using System;
using System.IO;
using Valdera.Kernel.Core;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.Salaries
{
    public static class EditionPdfNoDataHelper
    {
        private const string nomPdf = "Resources\\AucuneDonneeAImprimer.pdf";
        
        /// <summary>
        /// The path is built once, relative to the application's bin folder, the first time the
        /// class is used.
        /// </summary>
        private static readonly string pathPdf = Path.Combine(PaieOutils.GetApplicationBinPath(), nomPdf);
        
        /// <summary>
        /// Edition avec le pdf AucuneDonneeAImprimer et pas de choix de l'utilisateur possible.
        /// Pas d'edition multiple, pas de possibilité d'archivage.
        /// </summary>
        public static byte[] Edition()
        {
            // Any read failure is logged and turned into a null result, so callers must handle
            // null instead of catching an exception.
            try
            {
                return File.ReadAllBytes(pathPdf);
            }
            catch (Exception e)
            {
                var exc = new Exception("Erreur lors de la lecture du pdf", e);
                UbiLog.Exception(exc);
                return null;
            }
        }
    }
}
