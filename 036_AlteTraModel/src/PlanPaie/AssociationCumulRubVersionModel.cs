/*
 * Describes, as metadata, the stored versions of an AssociationCumulRub row. The constructor
 * builds one descriptor per column or link and marks which ones are key parts. It points the
 * identifier columns at InstanceId of IPaieTransactable and names the backing table. Link
 * properties find their target through index expressions over the identifier columns, so those
 * columns are declared first. The two NewCollection methods hand out lists typed to
 * IAssociationCumulRubVersion.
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
	/// Abstract: a concrete model passes its runtime type and name to the protected constructor,
	/// while the entity name "AssociationCumulRubVersion" stays fixed in the base call.
	/// </summary>
	[Serializable]
	public abstract class AssociationCumulRubVersionModel
		: PaieTransactableModel
	{
#region Properties's declaration
        /// <summary>
        /// Guid of the parent AssociationCumulRub row; together with the start identifier it forms
        /// the secondary key declared in the constructor.
        /// </summary>
        public readonly UbiProperty IdAssociationCumulRubProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        /// <summary>
        /// Unlike the start identifier, this one uses the nullable Guid domain, so a version may be
        /// stored without an end update.
        /// </summary>
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        public readonly UbiProperty ElementProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationCumulRubProperty;
        #endregion
        
        #region Constructor & Factory
        protected AssociationCumulRubVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationCumulRubVersion")
        {
            IdAssociationCumulRubProperty = new UbiProperty(this, "IdAssociationCumulRub", UbiGuid.DefaultDomain, UbiProperty.Flags.isForcePrivate | UbiProperty.Flags.key);
            IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.DefaultDomain, UbiProperty.Flags.isForcePrivate | UbiProperty.Flags.key);
            IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            // Element and Sens are enum-typed and flagged as key parts; only this association
            // model of the three carries Element.
            ElementProperty = new UbiProperty(this, "Element", UbiCSharpEnum.Domain.MakeDomain(typeof(ElementEnum), false), UbiProperty.Flags.key);
            SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.key);
            // The target type is given as a thunk by interface name, and the row is found by
            // looking up IdMiseAJourPlanPaieDebut in the primary-key index of IMiseAJourPlanPaie.
            MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.forcePrivate | UbiProperty.Flags.key);
            MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.forcePrivate);
            // Resolved the same way, through the primary-key index of IAssociationCumulRub with
            // IdAssociationCumulRub as the lookup value.
            AssociationCumulRubProperty = new UbiProperty(this, "AssociationCumulRub", UbiBaseObject.DefaultDomain, "IAssociationCumulRub.IdxPrimaryKey(IdAssociationCumulRub)", UbiProperty.Flags.key);
            // Pairs parent and start update, so two versions of one parent are told apart by the
            // update that opens them.
            MakeSecondaryKey(new UbiProperty[]{IdAssociationCumulRubProperty, IdMiseAJourPlanPaieDebutProperty}, true);
            // Each identifier column declares that its values refer to InstanceId on
            // IPaieTransactable.
            IdAssociationCumulRubProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                      };
            IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                            new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                        };
            IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                      };
            TableName = "AssociationCumulRubVersion";
            // Factory patching is turned off for this model, as in the other two association
            // version models.
            CanHaveFactoryPatcher = false;
            // Runs last, once every descriptor above exists; it is empty here.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// The cast holds only if the base builds its list through the override below, which always
        /// returns a UbiList&lt;IAssociationCumulRubVersion&gt;.
        /// </summary>
        public UbiList<IAssociationCumulRubVersion> NewCollection()
        {
            return (UbiList<IAssociationCumulRubVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationCumulRubVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion
        
        protected override String GetDefaultRegistrationKey()
        {
            // The key is the full name of the version interface.
            return "AlteTra.Model.PlanPaie.IAssociationCumulRubVersion";
        }
        
        public override ResourceManager GetResourceManager()
        {
            // Captions come from PlanPaieBaseStrings, the same resources as the other models of
            // this namespace.
            return PlanPaieBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
