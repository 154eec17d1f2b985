using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.Declarations;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using AlteTra.Model.ModeleCalcul;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    class EmetteurDADSUImportHelperBis : EmetteurDeclarationImportHelperBis
    {
        #region constructeurs
        /// <summary>
        /// The declaration type is fixed to DADS. All import behaviour comes from the base helper.
        /// </summary>
        public EmetteurDADSUImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(TypeDeclarationEnum.DADS, elementsParent, mainManager) { }
        #endregion
    }
}
