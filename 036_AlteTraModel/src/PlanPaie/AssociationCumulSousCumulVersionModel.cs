/*
 * Describes, as metadata, the stored versions of an AssociationCumulSousCumul row. The parent
 * identifier, the start update identifier and Sens are key columns; the end update identifier may
 * be null. Both identifiers also form a secondary key. The constructor first declares the raw Guid
 * columns and then the link properties, whose lookup expressions name those columns. It ties each
 * identifier to InstanceId of IPaieTransactable and sets the table name. NewCollection then yields
 * lists typed to IAssociationCumulSousCumulVersion.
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
	/// Abstract base: derived models supply type and name, and the fixed entity name goes to
	/// PaieTransactableModel.
	/// </summary>
	[Serializable]
	public abstract class AssociationCumulSousCumulVersionModel
		: PaieTransactableModel
	{
#region Properties's declaration
        /// <summary>
        /// Parent identifier. Unlike the AssociationCumulRub version model, it is declared without
        /// the isForcePrivate flag.
        /// </summary>
        public readonly UbiProperty IdAssociationCumulSousCumulProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        /// <summary>
        /// Nullable Guid, so the end of a version can stay unset while the start cannot.
        /// </summary>
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        /// <summary>
        /// Enum column over AjoutEnum and part of the key; this model has no Element column.
        /// </summary>
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationCumulSousCumulProperty;
        #endregion
        
        #region Constructor & Factory
        protected AssociationCumulSousCumulVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationCumulSousCumulVersion")
        {
            IdAssociationCumulSousCumulProperty = new UbiProperty(this, "IdAssociationCumulSousCumul", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.key);
            // Looks up IdMiseAJourPlanPaieDebut in the IMiseAJourPlanPaie primary-key index; the
            // interface is named through a thunk, so the type is bound later by name.
            MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.forcePrivate | UbiProperty.Flags.key);
            MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.forcePrivate);
            // The parent row is reached by its own primary key through
            // IdAssociationCumulSousCumul.
            AssociationCumulSousCumulProperty = new UbiProperty(this, "AssociationCumulSousCumul", UbiBaseObject.DefaultDomain, "IAssociationCumulSousCumul.IdxPrimaryKey(IdAssociationCumulSousCumul)", UbiProperty.Flags.key);
            // One version per parent and start update.
            MakeSecondaryKey(new UbiProperty[]{IdAssociationCumulSousCumulProperty, IdMiseAJourPlanPaieDebutProperty}, true);
            // Declares that these Guid values refer to InstanceId on IPaieTransactable; the start
            // and end identifiers below get the same reference.
            IdAssociationCumulSousCumulProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                               new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                           };
            IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                             new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                         };
            IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                           new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                       };
            TableName = "AssociationCumulSousCumulVersion";
            // No factory patcher for this model.
            CanHaveFactoryPatcher = false;
            // Kept last so that added setup code sees every descriptor already built.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// The typed wrapper relies on the override below to produce the list it casts to.
        /// </summary>
        public UbiList<IAssociationCumulSousCumulVersion> NewCollection()
        {
            return (UbiList<IAssociationCumulSousCumulVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationCumulSousCumulVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion
        
        protected override String GetDefaultRegistrationKey()
        {
            // Registered under the full interface name.
            return "AlteTra.Model.PlanPaie.IAssociationCumulSousCumulVersion";
        }
        
        public override ResourceManager GetResourceManager()
        {
            // Shares the PlanPaieBaseStrings resource set.
            return PlanPaieBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
