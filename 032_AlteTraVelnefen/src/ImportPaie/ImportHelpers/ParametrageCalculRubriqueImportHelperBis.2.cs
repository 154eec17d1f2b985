using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{

	/// <summary>
	/// Variant of the rubrique import that keeps associations in the parent calculation helper
	/// instead of reading them from the calculation object.
	/// </summary>
	internal class ParametrageCalculRubriqueImportHelperBis : DonneeImportHelperBis
    {
        private ParametrageCalculImportHelperBis _calculImport;
        private string _codeRubrique
        {
            get
            {
                return FindValueAsString("CodeRubrique");
            }
        }

        public ParametrageCalculRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, ParametrageCalculImportHelperBis calculImport)
            : base(elementsParent, mainManager)
        {
            _calculImport = calculImport;
        }

        protected override bool VerifiePrimaryKey()
        {
            return ImportHelper.GetPKRubrique(_codeRubrique, MainManager) != null;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            Guid? rubriqueId = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);

            IAssociationCalculDonneeRubrique retour = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
            retour.IdCalculDonnee = parent.InstanceId;
            retour.IdRubrique = (Guid)rubriqueId;

            // Registers the new association with the parent helper so later lookups by pay-item id
            // find it.
            _calculImport.SetAssoRubrique(retour);
            return retour;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee cal = parent as ICalculDonnee;
            Guid? rubriqueId = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);
            if (cal != null && rubriqueId != null)
            {
                // The lookup goes through the parent helper, so associations created earlier in
                // the same import are found as well.
                return _calculImport.GetAssoRubrique((Guid)rubriqueId);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            IAssociationCalculDonneeRubrique associationCalculDonneeRubrique = (IAssociationCalculDonneeRubrique)Transactable;
            // Unlike the other variant, each field falls back to the stored value when the import
            // omits it.
            associationCalculDonneeRubrique.Sens = (AjoutEnum)((int)SetEnum("Sens", associationCalculDonneeRubrique.Sens));
            associationCalculDonneeRubrique.Element = (TypeElementCalculDonneeEnum)((int)SetEnum("Element", associationCalculDonneeRubrique.Element));
            associationCalculDonneeRubrique.Nature = SetString("Nature", associationCalculDonneeRubrique.Nature);
        }
    }
}
