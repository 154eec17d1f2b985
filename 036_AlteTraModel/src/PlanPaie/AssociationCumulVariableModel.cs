/*
 * Describes the metadata for a link entity that joins one variable to one cumul and records a
 * direction of type AjoutEnum, using UbiProperty descriptors. The protected constructor builds the
 * descriptors in a fixed order: the two codes and the direction, the two Guid foreign keys, then
 * the navigation properties whose key expressions name those Guids. It then declares an index and
 * a secondary key over the same pair of ids, in opposite column orders. The indirection methods
 * let a caller walk the link toward either the variable side or the cumul side. The collection
 * methods return lists typed to IAssociationCumulVariable.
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
    /// The class is abstract, so a concrete subclass must chain to the protected constructor with
    /// its world, runtime type and name. The base constructor receives the fixed entity name
    /// "AssociationCumulVariable", and the constructor reuses the same string as TableName.
    /// </summary>
    [Serializable]
    /// <summary>
    ///  Description of AssociationCumulVariable model entity
    /// </summary>
    public abstract class AssociationCumulVariableModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory
    {
        #region Predefined members
        /// <summary>
        /// Each descriptor is assigned exactly once, in the constructor. Because the fields are
        /// readonly, none can be replaced afterwards, so other code can keep a reference to them.
        /// </summary>
        public readonly UbiProperty CodeCumulVariableProperty;
        public readonly UbiProperty CodeVariableProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty IdCumulVariableProperty;
        public readonly UbiProperty IdVariableProperty;
        public readonly UbiProperty VersionEnCoursProperty;
        public readonly UbiProperty VariableProperty;
        public readonly UbiProperty CumulVariableProperty;
        public readonly UbiProperty VersionsProperty;
        public readonly UbiIndex ByVariableIndex;
        #endregion

        #region Constructor
        protected AssociationCumulVariableModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "AssociationCumulVariable")
        {
            // CodeCumulVariable and CodeVariable share the same 40-length exact-compare string
            // domain and the same flags. Both are marked with SetIsResult, as are Sens and
            // VersionEnCours.
            CodeCumulVariableProperty = new UbiProperty(this,
                                                        "CodeCumulVariable",
                                                        UbiString.Domain.Make(40,
                                                                              UbiString.Domain.CmpEnum.Exact,
                                                                              UbiString.Domain.CharConstraintEnum.None),
                                                        UbiProperty.Flags.NotNull | UbiProperty.Flags.Static | UbiProperty.Flags.ReadOnly);
            CodeCumulVariableProperty.SetIsResult();

            CodeVariableProperty = new UbiProperty(this,
                                                   "CodeVariable",
                                                   UbiString.Domain.Make(40,
                                                                         UbiString.Domain.CmpEnum.Exact,
                                                                         UbiString.Domain.CharConstraintEnum.None),
                                                   UbiProperty.Flags.NotNull | UbiProperty.Flags.Static | UbiProperty.Flags.ReadOnly);
            CodeVariableProperty.SetIsResult();

            SensProperty = new UbiProperty(this,
                                           "Sens",
                                           Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false),
                                           UbiProperty.Flags.NotNull);
            SensProperty.SetIsResult();

            // The Guid ids are created before Variable and CumulVariable, whose key expressions
            // IdxPrimaryKey(IdVariable) and IdxPrimaryKey(IdCumulVariable) name them. The same two
            // ids are also the columns used by ByVariableIndex, by the secondary key and by
            // GetIndirectionPKProperties.
            IdCumulVariableProperty = new UbiProperty(this,
                                                      "IdCumulVariable",
                                                      UbiGuid.DefaultDomain,
                                                      UbiProperty.Flags.NotNull);

            IdVariableProperty = new UbiProperty(this,
                                                 "IdVariable",
                                                 UbiGuid.DefaultDomain,
                                                 UbiProperty.Flags.NotNull);

            // The domain is a thunk that holds the version interface's full name as a string, so
            // the type is named without a compile-time reference to it.
            VersionEnCoursProperty = new UbiProperty(this,
                                                     "VersionEnCours",
                                                     new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationCumulVariableVersion"),
                                                     UbiProperty.Flags.Static);
            VersionEnCoursProperty.SetIsResult();

            VariableProperty = new UbiProperty(this,
                                               "Variable",
                                               new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"),
                                               "IVariable.IdxPrimaryKey(IdVariable)",
                                               UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly);

            CumulVariableProperty = new UbiProperty(this,
                                                    "CumulVariable",
                                                    new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable"),
                                                    "ICumulVariable.IdxPrimaryKey(IdCumulVariable)",
                                                    UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly);

            // Versions is a Dependent collection. Its expression matches this object's InstanceId
            // against the leading part of the IAssociationCumulVariableVersion secondary key and
            // leaves the rest as a wildcard.
            VersionsProperty = new UbiProperty(this,
                                               "Versions",
                                               UbiCollection.DefaultDomain,
                                               "IAssociationCumulVariableVersion.IdxSecondaryKey(InstanceId,*)",
                                               UbiProperty.Flags.Dependent);

            // The index runs IdVariable then IdCumulVariable, while the secondary key below runs
            // IdCumulVariable then IdVariable. For a link with IdVariable = V and IdCumulVariable
            // = C, the index therefore starts with V and the secondary key starts with C, so each
            // side of the link has a key that begins with its own id.
            ByVariableIndex = new UbiIndex(this, "ByVariable", new UbiProperty[] { IdVariableProperty, IdCumulVariableProperty }, true, true, "", true);



            MakeSecondaryKey(new UbiProperty[] { IdCumulVariableProperty, IdVariableProperty }, true);

            // TableName repeats the entity name given to the base constructor.
            TableName = "AssociationCumulVariable";
            CanHaveFactoryPatcher = true;


            // ConstructorUserCode is called last, so any code placed in it can use every
            // descriptor built above.
            ConstructorUserCode();
        }
        #endregion
        #region IUbiIndirectionFactory's members
        /// <summary>
        /// Returns the descriptor of an indirection (property in this or the other class).
        /// </summary>
        /// <param name="reverse">The direction.</param>
        /// <returns>The descriptor</returns>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // false leads to the variable side and true to the cumul side.
            // GetIndirectionPKProperties uses the same pairing (IdVariable for false,
            // IdCumulVariable for true), so the two methods must be changed together.
            if (!reverse)
                return VariableProperty;
            else
                return CumulVariableProperty;
        }

        /// <summary>
        /// Returns the PK properties of the cross side class.
        /// </summary>
        /// <param name="reverse">The direction.</param>
        /// <returns>The descriptor of PK properties.</returns>
        public UbiProperty[]  GetIndirectionPKProperties(bool reverse)
        {
            // The test is written the opposite way round from GetIndirectionProperty, but the
            // pairing is the same. A new one-element array is built on every call, so a caller
            // that modifies the returned array does not affect what later callers receive.
            if (reverse)
                return new UbiProperty[]{ IdCumulVariableProperty} ;
            else
                return new UbiProperty[]{ IdVariableProperty} ;
        }
        #endregion

        #region Typed collections
        public new UbiList<IAssociationCumulVariable> NewCollection()
        {
            // The cast goes through object so that the compiler accepts it. At run time it throws
            // InvalidCastException unless base.NewCollection returns a
            // UbiList<IAssociationCumulVariable>.
            return (UbiList<IAssociationCumulVariable>)(object)base.NewCollection();
        }

        public override UbiCollection NewCollection(
           object[] contents, UbiExpression[] sortExpressions,
           int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Whatever the contents, sort expressions or restricting values, this override always
            // builds a UbiList<IAssociationCumulVariable> owned by this model, which is the type
            // the parameterless overload casts to.
            return new UbiList<IAssociationCumulVariable>(this, contents,
                                                          sortExpressions, sortBits,
                                                          restrictingValues, readOnly);
        }
        #endregion

        #region Required overloads : ResourceManager and RegistrationKey

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the entity interface, in the same form as the names
            // passed to UbiDomainThunk in these models.
            return "AlteTra.Model.PlanPaie.IAssociationCumulVariable";
        }

        /// <summary>
        /// Returns the resource global manager for this factory (used by this and any derived factories)
        /// </summary>
        /// <returns>resource manager</returns>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // The other PlanPaie models, such as CumulVariableModel and GrilleTrancheModel, return
            // the same PlanPaieBaseStrings manager.
            return PlanPaieBaseStrings.ResourceManager;
        }
        #endregion

        #region Constructor user code
        /// <summary>
        /// This hook is empty for this entity, unlike CumulVariableModel, where it registers a
        /// preference.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
