/*
 * Imports one variable line of a calculation setting as an IAssociationCalculDonneeVariable of the
 * parent calculation datum. CodeVariable is resolved with ImportHelper.GetPKVariable. The shared
 * ParametrageCalculImportHelperBis looks up existing associations by variable id, nature and unit,
 * and receives new ones through SetAssoVariable. Unlike the rubric lines, there is no element,
 * zero-significance or pay group to fill.
 */
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel.Meta;
using System;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
    internal partial class ParametrageCalculVariableImportHelperBis : DonneeImportHelperBis
    {
        private string _codeVariable
        {
            get { return FindValueAsString("CodeVariable"); }
        }

        public ParametrageCalculVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager, ParametrageCalculImportHelperBis calculImport)
            : base(elementsParent, mainManager)
        {
            _calculImport = calculImport;
        }

        protected override bool VerifiePrimaryKey()
        {
            // Rows whose code yields no variable id are rejected.
            return ImportHelper.GetPKVariable(_codeVariable, MainManager).HasValue;
        }

        protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
        {
            // idVariable.Value relies on the key check having succeeded; a null id would throw
            // InvalidOperationException.
            Guid? idVariable = ImportHelper.GetPKVariable(_codeVariable, MainManager);
            IAssociationCalculDonneeVariable assoVariable = MainManager.DeclarationsManager.CreateAssociationCalculDonneeVariable();
            assoVariable.IdCalculDonnee = parent.InstanceId;
            assoVariable.IdVariable = idVariable.Value;
            assoVariable.Nature = SetString(_natureKey, assoVariable.Nature);
            assoVariable.Unite = SetString(_uniteKey, assoVariable.Unite);
            assoVariable.DateDebutValidite = SetDate(_debutValiditeKey, assoVariable.DateDebutValidite);
            assoVariable.DateFinValidite = SetDate(_finValiditeKey, assoVariable.DateFinValidite);
            _calculImport.SetAssoVariable(assoVariable);
            return assoVariable;
        }

        protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
        {
            ICalculDonnee calculDonnee = parent as ICalculDonnee;
            Guid? idVariable = ImportHelper.GetPKVariable(_codeVariable, MainManager);
            if (calculDonnee != null && idVariable != null)
            {
                // The lookup key takes nature and unit from the row itself, read with null as the
                // existing value.
                string nature = SetString(_natureKey, null);
                string unite = SetString(_uniteKey, null);
                return _calculImport.GetAssoVariable(idVariable.Value, nature, unite);
            }
            return null;
        }

        protected override void RemplitPaieObject()
        {
            // Nature, unit and dates are rewritten so a found association takes the row's values;
            // Sens and NatureParentPaie are set only here, not at creation.
            IAssociationCalculDonneeVariable assoVariable = (IAssociationCalculDonneeVariable)Transactable;
            assoVariable.Sens = (AjoutEnum)SetEnum("Sens", assoVariable.Sens);
            assoVariable.Nature = SetString(_natureKey, assoVariable.Nature);
            assoVariable.NatureParentPaie = SetString(_natureParent, assoVariable.NatureParentPaie);
            assoVariable.Unite = SetString(_uniteKey, assoVariable.Unite);
            assoVariable.DateDebutValidite = SetDate(_debutValiditeKey, assoVariable.DateDebutValidite);
            assoVariable.DateFinValidite = SetDate(_finValiditeKey, assoVariable.DateFinValidite);
        }
    }
}
