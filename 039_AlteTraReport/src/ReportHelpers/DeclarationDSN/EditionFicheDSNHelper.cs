using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Class helper pour l'édition d'une déclaration DSN sur papier.
    /// </summary>
	public class EditionFicheDSNHelper
    {
        /// <summary>
        /// Edition d'une déclaration DSN sur papier.
        /// </summary>
        /// <param name="mainManager">Manager principal.</param>
        /// <param name="dadsu">La DADSU lue au format XML</param>
        /// <param name="messageDadsu">Le message (S20.*) de la DADSU à exploiter pour l'édition.</param>
        /// <param name="infosLogicielPaie">Informations sur le logiciel de paie.</param>
        public static byte[] Edition(IPaieMainManager mainManager, IDADSU dadsu,
            MessageDADSU messageDadsu,
            PaieOutils.InfosLogicielPaie infosLogicielPaie)
        {
            // This method always returns null, so callers get no bytes for a paper declaration and
            // must handle a null result.
            return null;
        }
    }
}
