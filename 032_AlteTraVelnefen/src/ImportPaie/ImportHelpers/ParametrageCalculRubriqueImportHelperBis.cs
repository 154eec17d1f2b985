/*
 * Imports one rubric line of a calculation setting as an IAssociationCalculDonneeRubrique under
 * the parent calculation datum. The CodeRubrique column is resolved to a rubric id through
 * ImportHelper.GetPKRubrique. Existing associations are looked up through the owning
 * ParametrageCalculImportHelperBis by rubric id, nature and unit, and new ones are handed to it
 * through SetAssoRubrique. Filling then copies the following from the row: sense, element, nature
 * and parent nature, unit, validity dates, the zero-significance flag and pay group.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using System;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class ParametrageCalculRubriqueImportHelperBis : DonneeImportHelperBis
    {
        private string _codeRubrique
        {
            get { return FindValueAsString("CodeRubrique"); }
        }

        /// <summary>
        /// calculImport is the parent calculation helper, shared by the rubric rows of that
        /// calculation and used here both for lookup and for registering new associations.
        /// </summary>
        public ParametrageCalculRubriqueImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, ParametrageCalculImportHelperBis calculImport)
            : base(elementsParent, mainManager)
        {
            _calculImport = calculImport;
        }

        protected override bool VerifiePrimaryKey()
        {
            // The row is accepted only when its code yields a rubric id.
            return ImportHelper.GetPKRubrique(_codeRubrique, MainManager).HasValue;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // idRubrique.Value relies on VerifiePrimaryKey having accepted this code; a null id
            // would throw InvalidOperationException.
            Guid? idRubrique = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);
            IAssociationCalculDonneeRubrique assoRubrique = MainManager.DeclarationsManager.CreateAssociationCalculDonneeRubrique();
            assoRubrique.IdCalculDonnee = parent.InstanceId;
            assoRubrique.IdRubrique = idRubrique.Value;
            // Nature and unit are set at creation because, with the rubric id, they make up the
            // key TrouvePaieObject passes to GetAssoRubrique.
            assoRubrique.Nature = SetString(_natureKey, assoRubrique.Nature);
            assoRubrique.Unite = SetString(_uniteKey, assoRubrique.Unite);
            assoRubrique.DateDebutValidite = SetDate(_debutValiditeKey, assoRubrique.DateDebutValidite);
            assoRubrique.DateFinValidite = SetDate(_finValiditeKey, assoRubrique.DateFinValidite);
            assoRubrique.ZeroSignificatif = SetBool(_zeroSignificatif, assoRubrique.ZeroSignificatif);
            assoRubrique.GroupePaie = SetString(_groupeKey, assoRubrique.GroupePaie);
            _calculImport.SetAssoRubrique(assoRubrique);
            return assoRubrique;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee calculDonnee = parent as ICalculDonnee;
            Guid? idRubrique = ImportHelper.GetPKRubrique(_codeRubrique, MainManager);
            if (calculDonnee != null && idRubrique != null)
            {
                // Nature and unit are read with null as the existing value, giving the row's own
                // values for the lookup key.
                string nature = SetString(_natureKey, null);
                string unite = SetString(_uniteKey, null);
                return _calculImport.GetAssoRubrique(idRubrique.Value, nature, unite);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            // Nature, unit, dates, ZeroSignificatif and GroupePaie are written again so a found
            // association also takes the row's values; Sens, Element and NatureParentPaie are set
            // only here. The cast throws if Transactable is not an
            // IAssociationCalculDonneeRubrique.
            IAssociationCalculDonneeRubrique assoRubrique = (IAssociationCalculDonneeRubrique)Transactable;
            assoRubrique.Sens = (AjoutEnum)SetEnum("Sens", assoRubrique.Sens);
            assoRubrique.Element = (TypeElementCalculDonneeEnum)SetEnum("Element", assoRubrique.Element);

            assoRubrique.Nature = SetString(_natureKey, assoRubrique.Nature);
            assoRubrique.NatureParentPaie = SetString(_natureParent, assoRubrique.NatureParentPaie);
            assoRubrique.Unite = SetString(_uniteKey, assoRubrique.Unite);
            assoRubrique.DateDebutValidite = SetDate(_debutValiditeKey, assoRubrique.DateDebutValidite);
            assoRubrique.DateFinValidite = SetDate(_finValiditeKey, assoRubrique.DateFinValidite);
            assoRubrique.ZeroSignificatif = SetBool(_zeroSignificatif, assoRubrique.ZeroSignificatif);
            assoRubrique.GroupePaie = SetString(_groupeKey, assoRubrique.GroupePaie);
        }
    }
}
