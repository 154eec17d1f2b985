/*
 * Describes the metadata of a numbered line inside a grid tranche, holding a variant value split
 * into a stored raw value, a domain descriptor and a combined Valeur. Each line points to its
 * tranche through IdGrilleTranche, which is referenced to IPaieTransactable.InstanceId. The
 * secondary key on IdGrilleTranche then Numero is what GrilleTrancheModel's GrilleTrancheLignes
 * collection matches on. A sequence named Numero is registered on the number property after the
 * keys are set.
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
    /// "GrilleTrancheLigne" both as the entity name and as TableName.
    /// </summary>
    [Serializable]
    /// <summary>
    ///  Description of GrilleTrancheLigne model entity
    /// </summary>
    public abstract class GrilleTrancheLigneModel : PaieTransactableModel
    {
        #region Predefined members
        public readonly UbiProperty NumeroProperty;
        public readonly UbiProperty ValeurDomaineProperty;
        public readonly UbiProperty ValeurStockeeProperty;
        public readonly UbiProperty ValeurProperty;
        public readonly UbiProperty IdGrilleTrancheProperty;
        public readonly UbiProperty GrilleTrancheProperty;
        #endregion

        #region Constructor
        protected GrilleTrancheLigneModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "GrilleTrancheLigne")
        {
            // Numero is an Int32 column with NotNull. It is the second column of the secondary key
            // and the property given to AddSequence.
            NumeroProperty = new UbiProperty(this,
                                             "Numero",
                                             UbiInteger.Int32Domain,
                                             UbiProperty.Flags.NotNull);

            // ValeurDomaine and ValeurStockee must exist before Valeur, whose domain is made from
            // these two field values; until they are assigned, both fields would still be null.
            ValeurDomaineProperty = new UbiProperty(this,
                                                    "ValeurDomaine",
                                                    UbiVariant.DomainDescriptorDomain,
                                                    UbiProperty.Flags.Static | UbiProperty.Flags.ReadOnly);
            ValeurDomaineProperty.SetIsResult();

            ValeurStockeeProperty = new UbiProperty(this,
                                                    "ValeurStockee",
                                                    UbiVariant.RawValueDomain.Make(8000));

            ValeurProperty = new UbiProperty(this,
                                             "Valeur",
                                             Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty),
                                             UbiProperty.Flags.Static);

            // IdGrilleTranche is NotNull and is named by GrilleTranche's key expression
            // IdxPrimaryKey(IdGrilleTranche).
            IdGrilleTrancheProperty = new UbiProperty(this,
                                                      "IdGrilleTranche",
                                                      UbiGuid.DefaultDomain,
                                                      UbiProperty.Flags.NotNull);

            GrilleTrancheProperty = new UbiProperty(this,
                                                    "GrilleTranche",
                                                    UbiBaseObject.DefaultDomain,
                                                    "IGrilleTranche.IdxPrimaryKey(IdGrilleTranche)",
                                                    UbiProperty.Flags.NotNull);



            // Because IdGrilleTranche comes first, GrilleTrancheModel's expression
            // IdxSecondaryKey(InstanceId,*) puts the tranche's InstanceId in this column and
            // leaves Numero to the wildcard. A tranche therefore reaches every line numbered under
            // it.
            MakeSecondaryKey(new UbiProperty[] { IdGrilleTrancheProperty, NumeroProperty }, true);

            // The id is linked by name, through a thunk on WorldObject, to
            // IPaieTransactable.InstanceId, the same way GrilleResultatModel and
            // GrilleTrancheModel link IdGrilleVersion.
            IdGrilleTrancheProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject,
                                                                                                      "IPaieTransactable",
                                                                                                      "InstanceId"
                                                                                                     ) };
            TableName = "GrilleTrancheLigne";
            CanHaveFactoryPatcher = true;

            // The sequence is registered after the secondary key that includes Numero and before
            // ConstructorUserCode runs.
            AddSequence("Numero", NumeroProperty);

            ConstructorUserCode();
        }
        #endregion

        #region Typed collections
        public new UbiList<IGrilleTrancheLigne> NewCollection()
        {
            // The cast goes through object so that the compiler accepts it. At run time it throws
            // InvalidCastException unless base.NewCollection returns a
            // UbiList<IGrilleTrancheLigne>.
            return (UbiList<IGrilleTrancheLigne>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(
           object[] contents, UbiExpression[] sortExpressions,
           int sortBits, object[] restrictingValues, bool readOnly)
        {
            // This override always builds a UbiList<IGrilleTrancheLigne> owned by this model,
            // matching the parameterless overload's cast.
            return new UbiList<IGrilleTrancheLigne>(this, contents,
                                                    sortExpressions, sortBits,
                                                    restrictingValues, readOnly);
        }
        #endregion

        #region Required overloads : ResourceManager and RegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the entity interface.
            return "AlteTra.Model.PlanPaie.IGrilleTrancheLigne";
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
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
