/*
 * Describes, as metadata, one stored version of a Grille row opened by one update. The version
 * holds a typed value and two child collections. The value is stored as a raw variant and read
 * through a domain descriptor kept in a separate column, so those two columns are declared before
 * the composite Valeur property. Child rows are found through secondary-key lookups on this row's
 * InstanceId. An extra index orders rows by update then InstanceId, and Grille plus update form
 * the secondary key. Unlike the association version models, this model allows a factory patcher.
 */
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Script;
using Valdera.Security.Model;
using AlteTra.Model.Main;


using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;
namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Abstract; derived models supply the type and name, and the base receives "GrilleVersion".
	/// </summary>
	[Serializable]
	public abstract class GrilleVersionModel
		: PaieTransactableModel
	{
#region Properties's declaration
        /// <summary>
        /// Parent Grille identifier, a key part that pairs with the update identifier in the
        /// secondary key.
        /// </summary>
        public readonly UbiProperty IdGrilleProperty;
        /// <summary>
        /// Single update identifier; unlike the association versions, this model has no separate
        /// start and end.
        /// </summary>
        public readonly UbiProperty IdMiseAJourPlanPaieProperty;
        public readonly UbiProperty ValeurDomaineProperty;
        public readonly UbiProperty ValeurStockeeProperty;
        public readonly UbiProperty ValeurProperty;
        public readonly UbiProperty GrilleResultatsProperty;
        public readonly UbiProperty GrilleTranchesProperty;
        public readonly UbiProperty GrilleProperty;
        public readonly UbiProperty MiseAJourPlanPaieProperty;
        public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
        #endregion
        
        #region Constructor & Factory
        protected GrilleVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "GrilleVersion")
        {
            IdGrilleProperty = new UbiProperty(this, "IdGrille", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            IdMiseAJourPlanPaieProperty = new UbiProperty(this, "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            // Holds the descriptor of the value's domain. SetIsResult marks it as a result, and it
            // is flagged for registration on the client.
            ValeurDomaineProperty = new UbiProperty(this, "ValeurDomaine", UbiVariant.DomainDescriptorDomain, UbiProperty.Flags.forcePrivate | UbiProperty.Flags.registerOnClient);
            ValeurDomaineProperty.SetIsResult();
            // Raw storage for the value, with a size set by Make(8000).
            ValeurStockeeProperty = new UbiProperty(this, "ValeurStockee", UbiVariant.RawValueDomain.Make(8000));
            // Built from the raw column and the descriptor column, so both must exist before this
            // line.
            ValeurProperty = new UbiProperty(this, "Valeur", UbiVariant.Domain.Make(this, ValeurStockeeProperty, ValeurDomaineProperty), UbiProperty.Flags.registerOnClient);
            // Child IGrilleResultat rows whose secondary key starts with this row's InstanceId;
            // the two wildcards leave the other key parts open.
            GrilleResultatsProperty = new UbiProperty(this, "GrilleResultats", UbiCollection.DefaultDomain, "IGrilleResultat.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.collection);
            // Same lookup for IGrilleTranche, whose secondary key has one remaining part.
            GrilleTranchesProperty = new UbiProperty(this, "GrilleTranches", UbiCollection.DefaultDomain, "IGrilleTranche.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.collection);
            GrilleProperty = new UbiProperty(this, "Grille", UbiBaseObject.DefaultDomain, "IGrille.IdxPrimaryKey(IdGrille)", UbiProperty.Flags.key);
            MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)", UbiProperty.Flags.key);
            // Index over IdMiseAJourPlanPaie then InstanceId.
            IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[]{IdMiseAJourPlanPaieProperty, InstanceIdProperty}, true, true, "", true);
            MakeSecondaryKey(new UbiProperty[]{IdGrilleProperty, IdMiseAJourPlanPaieProperty}, true);
            // Both identifiers refer to InstanceId on IPaieTransactable.
            IdGrilleProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                            new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                        };
            IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                       new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                   };
            TableName = "GrilleVersion";
            // Unlike the three association version models, this one accepts a factory patcher.
            CanHaveFactoryPatcher = true;
            // Called last; it is empty.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// The cast assumes the base builds its list through the override below, which returns a
        /// UbiList&lt;IGrilleVersion&gt;.
        /// </summary>
        public UbiList<IGrilleVersion> NewCollection()
        {
            return (UbiList<IGrilleVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IGrilleVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion
        
        protected override String GetDefaultRegistrationKey()
        {
            // Registered under the full interface name.
            return "AlteTra.Model.PlanPaie.IGrilleVersion";
        }
        
        public override ResourceManager GetResourceManager()
        {
            // Uses the shared PlanPaieBaseStrings resources.
            return PlanPaieBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
