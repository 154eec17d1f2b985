/*
 * Describes, as Valdera metadata, the RubriqueVersion table. It holds a required MiseAJourPlanPaie
 * Guid, a required Rubrique Guid, an optional SousRisque Guid, and five string fields for base,
 * rates and amounts. Navigation properties turn each Guid into its object through the target
 * interface's IdxPrimaryKey. The constructor then declares two indexes and a secondary key on
 * (IdRubrique, IdMiseAJourPlanPaie). It points all three Guid fields at
 * IPaieTransactable.InstanceId, sets the table name and disables factory patching.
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
    public abstract class RubriqueVersionModel : PaieTransactableModel {
        public readonly UbiProperty IdMiseAJourPlanPaieProperty;
        public readonly UbiProperty BaseProperty;
        public readonly UbiProperty TauxSalarialProperty;
        public readonly UbiProperty MontantSalarialProperty;
        public readonly UbiProperty TauxPatronalProperty;
        public readonly UbiProperty MontantPatronalProperty;
        public readonly UbiProperty IdRubriqueProperty;
		public readonly UbiProperty IdSousRisqueProperty;
        public readonly UbiProperty SousRisqueProperty;
        public readonly UbiProperty RubriqueProperty;
        public readonly UbiProperty MiseAJourPlanPaieProperty;
        public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
        public readonly UbiIndex IdxSousRisqueIndex;

        protected RubriqueVersionModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "RubriqueVersion") {
            IdMiseAJourPlanPaieProperty = new UbiProperty(this, "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.NOT_NULL);
            // Base and the four rate and amount fields share one domain: text of up to 1024
            // characters, so they are stored as strings and not numbers.
            BaseProperty = new UbiProperty(this, "Base", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString, false, true));
            TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString, false, true));
            MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString, false, true));
            TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString, false, true));
            MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.EQ, UbiString.Domain.CharConstraintEnum.AnyString, false, true));
            IdRubriqueProperty = new UbiProperty(this, "IdRubrique", UbiGuid.DefaultDomain, UbiProperty.Flags.NOT_NULL);
			// IdSousRisque uses the nullable Guid domain and has no NOT_NULL flag, unlike
			// IdMiseAJourPlanPaie and IdRubrique.
			IdSousRisqueProperty = new UbiProperty(this, "IdSousRisque", UbiGuid.NullableDomain);
            String SousRisqueExpr = "ISousRisque.IdxPrimaryKey(IdSousRisque)";
            // SousRisque has no NOT_NULL flag, in line with its optional key; Rubrique and
            // MiseAJourPlanPaie below carry that flag.
            SousRisqueProperty = new UbiProperty(this, "SousRisque", UbiBaseObject.DefaultDomain, SousRisqueExpr);
            String RubriqueExpr = "IRubrique.IdxPrimaryKey(IdRubrique)";
            RubriqueProperty = new UbiProperty(this, "Rubrique", UbiBaseObject.DefaultDomain, RubriqueExpr, UbiProperty.Flags.NOT_NULL);
            String MiseAJourPlanPaieExpr = "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)";
            MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, MiseAJourPlanPaieExpr, UbiProperty.Flags.NOT_NULL);

            // This index pairs IdMiseAJourPlanPaie with the inherited InstanceIdProperty, which
            // this class does not declare itself.
            IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[]{IdMiseAJourPlanPaieProperty, InstanceIdProperty}, true, true, "", true);
            // Single-column index over the optional IdSousRisque; its second argument is false,
            // where the other indexes pass true.
            IdxSousRisqueIndex = new UbiIndex(this, "IdxSousRisque", new UbiProperty[]{IdSousRisqueProperty}, false, true, "", true);

            base.MakeSecondaryKey(new UbiProperty[]{IdRubriqueProperty, IdMiseAJourPlanPaieProperty}, true);

            // Each Guid foreign key names IPaieTransactable.InstanceId as its reference, resolved
            // by name through a thunk on the world object.
            IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};
            IdRubriqueProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};
			IdSousRisqueProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(base.WorldObject, "IPaieTransactable", "InstanceId")};

            base.TableName = "RubriqueVersion";

            // Factory patching is turned off here, unlike the association model.
            base.CanHaveFactoryPatcher = false;

            ConstructorUserCode();
        }

        #region Table
        /// <summary>
        /// Hides the base method and casts its result to the IRubriqueVersion list that the
        /// override below builds.
        /// </summary>
        public new UbiList<IRubriqueVersion> NewCollection() {
            return (UbiList<IRubriqueVersion>) base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly) {
            return new UbiList<IRubriqueVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Registers the model under the full IRubriqueVersion interface name.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.PlanPaie.IRubriqueVersion";
        }

        #endregion

        /// <summary>
        /// Shares the PlanPaie resource strings with the other models in this namespace.
        /// </summary>
        public override ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Empty hook, called as the final constructor step.
        /// </summary>
        private void ConstructorUserCode() {
        }
    }
    #endregion
}
