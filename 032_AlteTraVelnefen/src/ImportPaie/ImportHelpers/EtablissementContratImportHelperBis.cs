/*
 * Imports an establishment contract by forwarding its arguments to ContratExterneImportHelperBis,
 * whose lookup, creation and field copying it uses unchanged.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EtablissementContratImportHelperBis : ContratExterneImportHelperBis
    {
        #region Constructeurs

        public EtablissementContratImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, DADSUCahierTechnique dadsuCahierTechnique)
            : base(elementsParent, mainManager, dadsuCahierTechnique)
        {
        }

        #endregion
    }
}
