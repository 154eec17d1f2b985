/*
 * Describes the metadata of one grid result: a value tied to a grid version and, optionally, to a
 * horizontal and a vertical tranche line. The value is split across three descriptors: a stored
 * raw value, a domain descriptor, and a Valeur property that combines the two, so Valeur must be
 * built after both. A secondary key over the version id and the two line ids, plus a reference
 * from IdGrilleVersion to IPaieTransactable.InstanceId, tie the result to its grid. The collection
 * and registration methods follow the shared PlanPaie pattern, typed to IGrilleResultat.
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
    /// "GrilleResultat" both as the entity name and as TableName.
    /// </summary>
    [Serializable]
    /// <summary>
    ///  Description of GrilleResultat model entity
    /// </summary>
    public abstract class GrilleResultatModel : PaieTransactableModel
    {
        #region Predefined members
        public readonly UbiProperty CodeGrilleProperty;
        public readonly UbiProperty ValeurDomaineProperty;
        public readonly UbiProperty ValeurStockeeProperty;
        public readonly UbiProperty ValeurProperty;
        public readonly UbiProperty IdGrilleVersionProperty;
        public readonly UbiProperty IdGrilleTrancheLigneHorizontaleProperty;
        public readonly UbiProperty IdGrilleTrancheLigneVerticaleProperty;
        public readonly UbiProperty GrilleVersionProperty;
        #endregion

        #region Constructor
        protected GrilleResultatModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "GrilleResultat")
        {
            CodeGrilleProperty = new UbiProperty(this,
                                                 "CodeGrille",
                                                 UbiString.Domain.Make(40,
                                                                       UbiString.Domain.CmpEnum.Exact,
                                                                       UbiString.Domain.CharConstraintEnum.None),
                                                 UbiProperty.Flags.NotNull | UbiProperty.Flags.Static | UbiProperty.Flags.ReadOnly);
            CodeGrilleProperty.SetIsResult();

            // ValeurDomaine and ValeurStockee must be assigned before Valeur, because the Valeur
            // domain is made from these two field values. In any other order, Valeur's domain
            // would receive null for them, since readonly fields start out null.
            ValeurDomaineProperty = new UbiProperty(this,
                                                    "ValeurDomaine",
                                                    UbiVariant.DomainDescriptorDomain,
                                                    UbiProperty.Flags.Static | UbiProperty.Flags.ReadOnly);
            ValeurDomaineProperty.SetIsResult();

            // ValeurStockee is built without flags, unlike the domain descriptor above and the
            // Valeur property below.
            ValeurStockeeProperty = new UbiProperty(this,
                                                    "ValeurStockee",
                                                    UbiVariant.RawValueDomain.Make(8000));

            ValeurProperty = new UbiProperty(this,
                                             "Valeur",
                                             Valdera.Kernel.Core.UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty),
                                             UbiProperty.Flags.Static);

            // IdGrilleVersion is the only id here built with NotNull. The two tranche line ids use
            // UbiGuid.NullableDomain and no flag, so they may be left empty.
            IdGrilleVersionProperty = new UbiProperty(this,
                                                      "IdGrilleVersion",
                                                      UbiGuid.DefaultDomain,
                                                      UbiProperty.Flags.NotNull);

            IdGrilleTrancheLigneHorizontaleProperty = new UbiProperty(this,
                                                                      "IdGrilleTrancheLigneHorizontale",
                                                                      UbiGuid.NullableDomain);

            IdGrilleTrancheLigneVerticaleProperty = new UbiProperty(this,
                                                                    "IdGrilleTrancheLigneVerticale",
                                                                    UbiGuid.NullableDomain);

            // GrilleVersion uses UbiBaseObject.DefaultDomain rather than a thunk to a named
            // interface. It resolves through IGrilleVersion.IdxPrimaryKey on IdGrilleVersion.
            GrilleVersionProperty = new UbiProperty(this,
                                                    "GrilleVersion",
                                                    UbiBaseObject.DefaultDomain,
                                                    "IGrilleVersion.IdxPrimaryKey(IdGrilleVersion)",
                                                    UbiProperty.Flags.NotNull);



            // The key order is version, horizontal line, vertical line. For example, two results
            // under version V with lines (H1, L1) and (H1, L2) share their first two columns and
            // differ only in the last.
            MakeSecondaryKey(new UbiProperty[] { IdGrilleVersionProperty, IdGrilleTrancheLigneHorizontaleProperty, IdGrilleTrancheLigneVerticaleProperty }, true);

            // The id is linked by name, through a thunk on WorldObject, to the InstanceId property
            // of IPaieTransactable rather than to a property of IGrilleVersion.
            IdGrilleVersionProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject,
                                                                                                      "IPaieTransactable",
                                                                                                      "InstanceId"
                                                                                                     ) };
            TableName = "GrilleResultat";
            CanHaveFactoryPatcher = true;


            ConstructorUserCode();
        }
        #endregion

        #region Typed collections
        public new UbiList<IGrilleResultat> NewCollection()
        {
            // The cast goes through object so that the compiler accepts it. At run time it throws
            // InvalidCastException unless base.NewCollection returns a UbiList<IGrilleResultat>.
            return (UbiList<IGrilleResultat>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(
           object[] contents, UbiExpression[] sortExpressions,
           int sortBits, object[] restrictingValues, bool readOnly)
        {
            // This override always builds a UbiList<IGrilleResultat> owned by this model, which is
            // the type the parameterless overload casts to.
            return new UbiList<IGrilleResultat>(this, contents,
                                                sortExpressions, sortBits,
                                                restrictingValues, readOnly);
        }
        #endregion

        #region Required overloads : ResourceManager and RegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the entity interface.
            return "AlteTra.Model.PlanPaie.IGrilleResultat";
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
        /// This hook is empty for this entity, and the constructor calls it after every descriptor
        /// is built.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
