/*
 * Describes the metadata of a grid tranche: a label, a comparison operator of type
 * TypeOperateurEnum, and a tested value stored as a raw value plus a domain descriptor, all
 * attached to a grid version. The tranche reaches its numbered lines through the Dependent
 * GrilleTrancheLignes collection, which matches its InstanceId against the leading column of the
 * GrilleTrancheLigne secondary key. Its own secondary key pairs the version id with the inherited
 * InstanceId. IdGrilleVersion is referenced to IPaieTransactable.InstanceId, as in
 * GrilleResultatModel.
 */
using System;

using Valdera.Script;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;


using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    /// <summary>
    /// The class is abstract, so subclasses chain to the protected constructor, which uses
    /// "GrilleTranche" both as the entity name and as TableName.
    /// </summary>
    [Serializable]
    /// <summary>
    ///  Description of GrilleTranche model entity
    /// </summary>
    public abstract class GrilleTrancheModel : PaieTransactableModel
    {
        #region Predefined members
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty OperateurProperty;
        public readonly UbiProperty ValeurTesteeDomaineProperty;
        public readonly UbiProperty ValeurTesteeStockeeProperty;
        public readonly UbiProperty ValeurTesteeProperty;
        public readonly UbiProperty IdGrilleVersionProperty;
        public readonly UbiProperty GrilleTrancheLignesProperty;
        public readonly UbiProperty GrilleVersionProperty;
        #endregion

        #region Constructor
        protected GrilleTrancheModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "GrilleTranche")
        {
            LibelleProperty = new UbiProperty(this,
                                              "Libelle",
                                              UbiString.Domain.Make(100,
                                                                    UbiString.Domain.CmpEnum.Exact,
                                                                    UbiString.Domain.CharConstraintEnum.None,
                                                                    false, true));

            // Operateur takes its domain from TypeOperateurEnum and is NotNull. Libelle, built
            // just above, has no flags.
            OperateurProperty = new UbiProperty(this,
                                                "Operateur",
                                                Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.TypeOperateurEnum), false),
                                                UbiProperty.Flags.NotNull);

            // Unlike the Valeur domain descriptors in GrilleResultatModel and
            // GrilleTrancheLigneModel, this one carries only the Design flag and is not marked
            // with SetIsResult.
            ValeurTesteeDomaineProperty = new UbiProperty(this,
                                                          "ValeurTesteeDomaine",
                                                          UbiVariant.DomainDescriptorDomain,
                                                          UbiProperty.Flags.Design);

            ValeurTesteeStockeeProperty = new UbiProperty(this,
                                                          "ValeurTesteeStockee",
                                                          UbiVariant.RawValueDomain.Make(8000));

            // ValeurTestee must be built after ValeurTesteeStockee and ValeurTesteeDomaine,
            // because its domain is made from those two field values, which are null until
            // assigned.
            ValeurTesteeProperty = new UbiProperty(this,
                                                   "ValeurTestee",
                                                   Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurTesteeStockeeProperty, ValeurTesteeDomaineProperty),
                                                   UbiProperty.Flags.Static);

            IdGrilleVersionProperty = new UbiProperty(this,
                                                      "IdGrilleVersion",
                                                      UbiGuid.DefaultDomain,
                                                      UbiProperty.Flags.NotNull);

            // This collection matches against GrilleTrancheLigne's secondary key (IdGrilleTranche,
            // Numero), with this tranche's InstanceId in the first column and the * covering
            // Numero.
            GrilleTrancheLignesProperty = new UbiProperty(this,
                                                          "GrilleTrancheLignes",
                                                          UbiCollection.DefaultDomain,
                                                          "IGrilleTrancheLigne.IdxSecondaryKey(InstanceId,*)",
                                                          UbiProperty.Flags.Dependent);

            // GrilleVersion resolves through IGrilleVersion.IdxPrimaryKey on IdGrilleVersion, in
            // the same way as in GrilleResultatModel.
            GrilleVersionProperty = new UbiProperty(this,
                                                    "GrilleVersion",
                                                    UbiBaseObject.DefaultDomain,
                                                    "IGrilleVersion.IdxPrimaryKey(IdGrilleVersion)",
                                                    UbiProperty.Flags.NotNull);



            // InstanceIdProperty is not declared in this class, so it comes from a base model.
            // Putting IdGrilleVersion first gives a key whose leading column groups the tranches
            // of one version.
            MakeSecondaryKey(new UbiProperty[] { IdGrilleVersionProperty, InstanceIdProperty }, true);

            // The id is linked by name, through a thunk on WorldObject, to
            // IPaieTransactable.InstanceId rather than to a property of IGrilleVersion.
            IdGrilleVersionProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject,
                                                                                                      "IPaieTransactable",
                                                                                                      "InstanceId"
                                                                                                     ) };
            TableName = "GrilleTranche";
            CanHaveFactoryPatcher = true;


            ConstructorUserCode();
        }
        #endregion

        #region Typed collections
        public new UbiList<IGrilleTranche> NewCollection()
        {
            // The cast goes through object so that the compiler accepts it. At run time it throws
            // InvalidCastException unless base.NewCollection returns a UbiList<IGrilleTranche>.
            return (UbiList<IGrilleTranche>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(
           object[] contents, UbiExpression[] sortExpressions,
           int sortBits, object[] restrictingValues, bool readOnly)
        {
            // This override always builds a UbiList<IGrilleTranche> owned by this model, which is
            // the type the parameterless overload casts to.
            return new UbiList<IGrilleTranche>(this, contents,
                                               sortExpressions, sortBits,
                                               restrictingValues, readOnly);
        }
        #endregion

        #region Required overloads : ResourceManager and RegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the entity interface.
            return "AlteTra.Model.PlanPaie.IGrilleTranche";
        }

        /// <summary>
        /// Returns the resource global manager for this factory (used by this and any derived factories)
        /// </summary>
        /// <returns>resource manager</returns>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Shared with the other PlanPaie models through PlanPaieBaseStrings.
            return PlanPaieBaseStrings.ResourceManager;
        }
        #endregion

        #region Constructor user code
        /// <summary>
        /// This hook is empty for this entity, and the constructor calls it last.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
