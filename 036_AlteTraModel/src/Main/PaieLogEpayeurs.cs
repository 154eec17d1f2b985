/*
 * Writes one tab-separated data-log line of user code, company base code and action as soon as it
 * is constructed; disposing adds nothing further.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Main
{
	public class PaieLogEpayeurs : PaieLog, System.IDisposable
	{
        internal const string Tabulation = "\t";

        public PaieLogEpayeurs(string codeUtilisateur, string codeBaseSociete, string raisonSociale, string action)
        {
            // Padding to 15 keeps columns aligned, e.g. "AB" gains 13 spaces; a null user code
            // stays null and adds nothing, while a null base code or company name makes PadRight
            // throw.
            codeUtilisateur = codeUtilisateur?.PadRight(15, ' ');

            codeBaseSociete = codeBaseSociete.PadRight(15, ' ');
            raisonSociale = raisonSociale.PadRight(20, ' ');
            UbiLog.DataLog(nameof(PaieLogEpayeurs), codeUtilisateur + Tabulation + codeBaseSociete + Tabulation + action);
        }

        /// <summary>
        /// The line is written by the constructor; nothing is left to release.
        /// </summary>
        public void Dispose()
        {
        }
	}
}
