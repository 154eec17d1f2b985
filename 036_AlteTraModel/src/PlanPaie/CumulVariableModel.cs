/*
 * Describes the metadata of the cumul entity, which extends CalculModel with type, nature and flag
 * properties and four Dependent collections that reach into association entities. The constructor
 * first builds the scalar descriptors. It then builds the collections, whose key expressions match
 * this object's InstanceId against other entities' keys. Next it marks the model as an entity with
 * create, delete and update services. Finally it runs ConstructorUserCode, which adds a preference
 * on the inherited LibelleCourtProperty. The collection and registration methods follow the same
 * pattern as the other PlanPaie models, typed to ICumulVariable.
 */
using System;

using Valdera.Script;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;



namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// The class is abstract, so subclasses chain to the protected constructor. That constructor
    /// passes "CumulVariable" to CalculModel and uses the same string as TableName.
    /// </summary>
    [Serializable]
    /// <summary>
    ///  Description of CumulVariable model entity
    /// </summary>
    public abstract class CumulVariableModel : CalculModel
    {
        #region Predefined members
        public readonly UbiProperty TypeCumulProperty;
        public readonly UbiProperty RecalculAutoriseProperty;
        public readonly UbiProperty NatureCumulProperty;
        public readonly UbiProperty DescriptionProperty;
        public readonly UbiProperty NonStockeProperty;
        public readonly UbiProperty EstFiscalProperty;
        public readonly UbiProperty AssociationsCumulVariableProperty;
        public readonly UbiProperty AssociationsSousCumulVariableCumulVariableProperty;
        public readonly UbiProperty AssociationsCumulVariableSousCumulVariableProperty;
        public readonly UbiProperty AssociationsCalculDonneeCumulVariableProperty;
        #endregion

        #region Constructor
        protected CumulVariableModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "CumulVariable")
        {
            // TypeCumul and NatureCumul take enum domains built from TypeScaleEnum and
            // NatureCumul. Together with RecalculAutorise, NonStocke and EstFiscal they carry the
            // NotNull flag. Description is the only property here built without flags.
            TypeCumulProperty = new UbiProperty(this,
                                                "TypeCumul",
                                                Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeScaleEnum), false),
                                                UbiProperty.Flags.NotNull);

            RecalculAutoriseProperty = new UbiProperty(this,
                                                       "RecalculAutorise",
                                                       Valdera.Kernel.Core.UbiBoolean.DefaultDomain,
                                                       UbiProperty.Flags.NotNull);

            NatureCumulProperty = new UbiProperty(this,
                                                  "NatureCumul",
                                                  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.NatureCumul), false),
                                                  UbiProperty.Flags.NotNull);

            DescriptionProperty = new UbiProperty(this,
                                                  "Description",
                                                  UbiMemo.Domain.Make(true));

            NonStockeProperty = new UbiProperty(this,
                                                "NonStocke",
                                                UbiBoolean.DefaultDomain,
                                                UbiProperty.Flags.NotNull);

            EstFiscalProperty = new UbiProperty(this,
                                                "EstFiscal",
                                                UbiBoolean.DefaultDomain,
                                                UbiProperty.Flags.NotNull);

            // This collection matches against IAssociationCumulVariable.IdxSecondaryKey.
            // AssociationCumulVariableModel builds that key as IdCumulVariable then IdVariable, so
            // this cumul's InstanceId lines up with IdCumulVariable and the trailing * covers
            // IdVariable.
            AssociationsCumulVariableProperty = new UbiProperty(this,
                                                                "AssociationsCumulVariable",
                                                                UbiCollection.DefaultDomain,
                                                                "IAssociationCumulVariable.IdxSecondaryKey(InstanceId,*)",
                                                                UbiProperty.Flags.Dependent);

            // Two collections reach IAssociationCumulVariableSousCumulVariable: this one through
            // its ByCumulVariable index, and the next one through its secondary key. The same
            // association entity is therefore reached from a cumul by two different keys.
            AssociationsSousCumulVariableCumulVariableProperty = new UbiProperty(this,
                                                                                 "AssociationsSousCumulVariableCumulVariable",
                                                                                 UbiCollection.DefaultDomain,
                                                                                 "IAssociationCumulVariableSousCumulVariable.ByCumulVariable(InstanceId,*)",
                                                                                 UbiProperty.Flags.Dependent);

            AssociationsCumulVariableSousCumulVariableProperty = new UbiProperty(this,
                                                                                 "AssociationsCumulVariableSousCumulVariable",
                                                                                 UbiCollection.DefaultDomain,
                                                                                 "IAssociationCumulVariableSousCumulVariable.IdxSecondaryKey(InstanceId,*)",
                                                                                 UbiProperty.Flags.Dependent);

            // This collection goes through the ByCumulVariable index of
            // IAssociationCalculDonneeCumulVariable and, like the collections above, is keyed on
            // this object's InstanceId.
            AssociationsCalculDonneeCumulVariableProperty = new UbiProperty(this,
                                                                            "AssociationsCalculDonneeCumulVariable",
                                                                            UbiCollection.DefaultDomain,
                                                                            "IAssociationCalculDonneeCumulVariable.ByCumulVariable(InstanceId,*)",
                                                                            UbiProperty.Flags.Dependent);



            // The other PlanPaie models shown here leave IsEntity and the three service flags
            // untouched in their constructors, while this model sets all four.
            IsEntity = true;
            HasCreateService = true;
            HasDeleteService = true;
            HasUpdateService = true;
            TableName = "CumulVariable";
            CanHaveFactoryPatcher = true;


            ConstructorUserCode();
        }
        #endregion

        #region Typed collections
        public new UbiList<ICumulVariable> NewCollection()
        {
            // The cast goes through object so that the compiler accepts it. At run time it throws
            // InvalidCastException unless base.NewCollection returns a UbiList<ICumulVariable>.
            return (UbiList<ICumulVariable>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(
           object[] contents, UbiExpression[] sortExpressions,
           int sortBits, object[] restrictingValues, bool readOnly)
        {
            // This override always builds a UbiList<ICumulVariable> owned by this model, which is
            // the type the parameterless overload casts to.
            return new UbiList<ICumulVariable>(this, contents,
                                               sortExpressions, sortBits,
                                               restrictingValues, readOnly);
        }
        #endregion

        #region Required overloads : ResourceManager and RegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the entity interface, in the same form as the names used
            // in UbiDomainThunk elsewhere in the PlanPaie models.
            return "AlteTra.Model.PlanPaie.ICumulVariable";
        }

        /// <summary>
        /// Returns the resource global manager for this factory (used by this and any derived factories)
        /// </summary>
        /// <returns>resource manager</returns>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Shared with the other PlanPaie models, which return the same PlanPaieBaseStrings
            // manager.
            return PlanPaieBaseStrings.ResourceManager;
        }
        #endregion

        #region Constructor user code
        private void ConstructorUserCode()
        {
            // This runs after the constructor has built every descriptor. LibelleCourtProperty is
            // not declared in this class, so it comes from a base model.
            AddPreferences(new UbiProperty[] { LibelleCourtProperty });
        }
        #endregion
    }
}
