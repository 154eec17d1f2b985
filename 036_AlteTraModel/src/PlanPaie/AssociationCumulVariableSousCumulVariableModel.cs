/*
 * Describes, as Valdera metadata, the table that links one cumulative variable to a sub-cumulative
 * variable with an AjoutEnum direction (Sens). The constructor builds every property descriptor in
 * turn: two read-only 40-character codes, Sens, the two Guid keys and a read-only current version.
 * Navigation properties then reach both ends through ICumulVariable primary-key lookups, and a
 * Versions collection goes through the version interface's secondary key. Next come an index and a
 * secondary key over the Guid pair, the table name and the empty user hook. The two indirection
 * methods choose one end of the pair from a single reverse flag.
 */
using System;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Services;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Script;
using Sage.Shared;
using Sage.Shared.Core;
using System.Resources;

using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie {
    [Serializable]
    #region Model
    public abstract class AssociationCumulVariableSousCumulVariableModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory {
        public readonly UbiProperty CodeCumulVariableProperty;
        public readonly UbiProperty CodeSousCumulVariableProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty IdCumulVariableProperty;
        public readonly UbiProperty IdSousCumulVariableProperty;
        public readonly UbiProperty VersionEnCoursProperty;
        public readonly UbiProperty CumulVariableProperty;
        public readonly UbiProperty SousCumulVariableProperty;
        public readonly UbiProperty VersionsProperty;
        public readonly UbiIndex ByCumulVariableIndex;

        protected AssociationCumulVariableSousCumulVariableModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "AssociationCumulVariableSousCumulVariable") {
            CodeCumulVariableProperty = new UbiProperty(this, "CodeCumulVariable", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString), UbiProperty.Flags.NOT_NULL | UbiProperty.Flags.READ_ONLY | UbiProperty.Flags.NULLABLE_INDIRECTION);
            CodeCumulVariableProperty.SetIsResult();
            CodeSousCumulVariableProperty = new UbiProperty(this, "CodeSousCumulVariable", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString), UbiProperty.Flags.NOT_NULL | UbiProperty.Flags.READ_ONLY | UbiProperty.Flags.NULLABLE_INDIRECTION);
            CodeSousCumulVariableProperty.SetIsResult();
            // Sens takes its allowed values from the AjoutEnum C# enum.
            SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.NOT_NULL);
            SensProperty.SetIsResult();
            IdCumulVariableProperty = new UbiProperty(this, "IdCumulVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.NOT_NULL);
            IdSousCumulVariableProperty = new UbiProperty(this, "IdSousCumulVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.NOT_NULL);
            VersionEnCoursProperty = new UbiProperty(this, "VersionEnCours", new UbiDomainThunk("AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariableVersion"), UbiProperty.Flags.READ_ONLY);
            VersionEnCoursProperty.SetIsResult();
            // These expression strings name IdSousCumulVariable and IdCumulVariable, the names
            // given to the Guid properties above, so renaming a property means editing the
            // matching string too.
            String SousCumulVariableExpr = "ICumulVariable.IdxPrimaryKey(IdSousCumulVariable)";
            String CumulVariableExpr = "ICumulVariable.IdxPrimaryKey(IdCumulVariable)";
            // Versions are found through the version interface's secondary key, led by this row's
            // InstanceId.
            String VersionsPropertyExpr = "IAssociationCumulVariableSousCumulVariableVersion.IdxSecondaryKey(InstanceId,*)";
            // CumulVariable and SousCumulVariable share the ICumulVariable domain and differ only
            // in which Guid feeds the lookup.
            CumulVariableProperty = new UbiProperty(this, "CumulVariable", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable"), CumulVariableExpr, UbiProperty.Flags.NOT_NULL | UbiProperty.Flags.NULLABLE_INDIRECTION);
            SousCumulVariableProperty = new UbiProperty(this, "SousCumulVariable", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable"), SousCumulVariableExpr, UbiProperty.Flags.NOT_NULL | UbiProperty.Flags.NULLABLE_INDIRECTION);
            VersionsProperty = new UbiProperty(this, "Versions", UbiCollection.DefaultDomain, VersionsPropertyExpr, UbiProperty.Flags.VIRTUAL_INVERSE);

            // Despite its name, this index lists IdSousCumulVariable before IdCumulVariable, the
            // reverse of the secondary key order below.
            ByCumulVariableIndex = new UbiIndex(this, "ByCumulVariable", new UbiProperty[]{IdSousCumulVariableProperty, IdCumulVariableProperty}, true, true, "", true);



            base.MakeSecondaryKey(new UbiProperty[]{IdCumulVariableProperty, IdSousCumulVariableProperty}, true);

            base.TableName = "AssociationCumulVariableSousCumulVariable";

            // Factory patching is allowed here but turned off for RubriqueVersion.
            base.CanHaveFactoryPatcher = true;

            ConstructorUserCode();
        }

        #region Table

        #region Indirection

        #region Interface IUbiIndirectionFactory
    
        /// <summary>
        /// reverse=false gives the CumulVariable end and reverse=true the SousCumulVariable end.
        /// GetIndirectionPKProperties must use the same mapping, so that reverse=true pairs
        /// SousCumulVariableProperty with IdSousCumulVariableProperty.
        /// </summary>
        public UbiProperty GetIndirectionProperty(Boolean reverse) {
            if (!reverse) {
                return CumulVariableProperty;
            }
            else {
                return SousCumulVariableProperty;
            }
        }
        
        /// <summary>
        /// A new one-element array is returned on each call, holding the Guid key of the end chosen
        /// by the reverse flag.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(Boolean reverse) {
            if (reverse) {
                return new UbiProperty[]{IdSousCumulVariableProperty};
            }
            else {
                return new UbiProperty[]{IdCumulVariableProperty};        
            }
        }
        
        #endregion

        #endregion
        /// <summary>
        /// Hides the base method and casts its result to the list type that the override below
        /// creates; any other collection type would make the cast throw InvalidCastException.
        /// </summary>
        public new UbiList<IAssociationCumulVariableSousCumulVariable> NewCollection() {
            return (UbiList<IAssociationCumulVariableSousCumulVariable>) base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly) {
            return new UbiList<IAssociationCumulVariableSousCumulVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Matches the interface name used by the thunks and expressions that refer to this model.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariable";
        }

        #endregion

        public override ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Empty hook, called last in the constructor once every property, index and key exists.
        /// </summary>
        private void ConstructorUserCode() {
        }
    }
    #endregion
}
