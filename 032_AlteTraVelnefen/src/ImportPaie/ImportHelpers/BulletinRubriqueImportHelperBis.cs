using Valdera.Kernel.Core;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    /// <summary>
    /// Classe helper pour l'import d'une rubrique d'un objet <see cref="IPaieTransactable"/>
    /// </summary>
    internal partial class BulletinRubriqueImportHelperBis : DonneeImportHelperBis
    {

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BulletinRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
            : base(elementsParent, mainManager)
        {
            ////Rien à faire en plus
        }

        /// <summary>
        /// Objet InfosURSSAF
        /// </summary>
        private ElementsImport _infosUrssaf;
    }
}
