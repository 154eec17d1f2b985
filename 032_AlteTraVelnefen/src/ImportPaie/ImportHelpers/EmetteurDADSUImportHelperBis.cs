/*
 * Emitter import helper for the DADS declaration; it fixes TypeDeclarationEnum.DADS for the base
 * emitter helper and adds no behaviour of its own.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class EmetteurDADSUImportHelperBis : EmetteurDeclarationImportHelperBis
    {
        public EmetteurDADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(TypeDeclarationEnum.DADS, elementsParent, mainManager)
        {
        }
    }
}
