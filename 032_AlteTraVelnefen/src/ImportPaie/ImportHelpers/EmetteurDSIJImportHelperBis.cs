/*
 * Import helper for DSIJ emitter data; it reuses the shared declaration emitter helper and only
 * fixes the declaration type to DSIJ.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.ImportPaie;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers {
    internal class EmetteurDSIJImportHelperBis : EmetteurDeclarationImportHelperBis {

        public EmetteurDSIJImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager) 
            : base(TypeDeclarationEnum.DSIJ, elementsParent, mainManager) {
        }
    }

}
