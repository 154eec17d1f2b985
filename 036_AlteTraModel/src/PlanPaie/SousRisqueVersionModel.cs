/*
 * Declares the metadata of SousRisqueVersion records, which tie a SousRisque, a MiseAJourPlanPaie
 * and a Risque together through three Guid ids. Each id has a persistent navigation property that
 * resolves its target through the primary-key index of that type, and a PropertyReferences entry
 * pointing at InstanceId of IPaieTransactable. The secondary key (IdSousRisque,
 * IdMiseAJourPlanPaie) is what SousRisqueModel's Versions expression queries with a SousRisque's
 * InstanceId. Properties are assigned before indexes, keys and references, because those read the
 * fields.
 */
#pragma warning disable CS1591

namespace AlteTra.Model.PlanPaie
{
    using System;
    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Security.Model;
    using Valdera.Script;
    using AlteTra.Model;
    using AlteTra.Model.Main;

    [Serializable]
    public abstract class SousRisqueVersionModel : PaieTransactableModel
    {
        /// <summary>The idsousrisque metadata holder.</summary>
        public readonly UbiProperty IdSousRisqueProperty;
        
        /// <summary>The idmiseajourplanpaie metadata holder.</summary>
        public readonly UbiProperty IdMiseAJourPlanPaieProperty;
        
        /// <summary>The idrisque metadata holder.</summary>
        public readonly UbiProperty IdRisqueProperty;
        
        /// <summary>The miseajourplanpaie metadata holder.</summary>
        public readonly UbiProperty MiseAJourPlanPaieProperty;
        
        /// <summary>The sousrisque metadata holder.</summary>
        public readonly UbiProperty SousRisqueProperty;
        
        /// <summary>The risque metadata holder.</summary>
        public readonly UbiProperty RisqueProperty;
        
        /// <summary>The idxmiseajourplanpaie index metadata holder.</summary>
        public readonly UbiIndex IdxMiseAJourPlanPaieIndex;
        
        /// <summary>The idxrisque index metadata holder.</summary>
        public readonly UbiIndex IdxRisqueIndex;

        /// <summary>
        /// Both the external name passed to the base and the TableName set below are
        /// "SousRisqueVersion".
        /// </summary>
        protected SousRisqueVersionModel(
            UbiBaseWorld world, 
            System.Type type, 
            String name) : 
                base(world, type, name, "SousRisqueVersion")
        {
            // property instanciations
            this.IdSousRisqueProperty = new UbiProperty(this, "IdSousRisque", "IdSousRisque", UbiGuid.DefaultDomain,UbiProperty.Flags.Persistent);
            // Like the other two ids, IdMiseAJourPlanPaie is persistent with no key flag; its
            // keyed role comes from the index and secondary key below.
            this.IdMiseAJourPlanPaieProperty = new UbiProperty(this, "IdMiseAJourPlanPaie", "IdMiseAJourPlanPaie", UbiGuid.DefaultDomain,UbiProperty.Flags.Persistent);
            // IdRisque is stored here directly, alongside the one SousRisque itself holds.
            this.IdRisqueProperty = new UbiProperty(this, "IdRisque", "IdRisque", UbiGuid.DefaultDomain,UbiProperty.Flags.Persistent);
            // The target is found by passing IdMiseAJourPlanPaie to the IdxPrimaryKey index of
            // IMiseAJourPlanPaie.
            this.MiseAJourPlanPaieProperty = new UbiProperty(this, "MiseAJourPlanPaie", UbiBaseObject.DefaultDomain, "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaie)",UbiProperty.Flags.Persistent);
            // Resolves the parent through ISousRisque's IdxPrimaryKey index with IdSousRisque.
            this.SousRisqueProperty = new UbiProperty(this, "SousRisque", UbiBaseObject.DefaultDomain, "ISousRisque.IdxPrimaryKey(IdSousRisque)",UbiProperty.Flags.Persistent);
            // This Risque is persistent and resolved from IdRisque, unlike SousRisqueModel's
            // Risque, which is flagged computed.
            this.RisqueProperty = new UbiProperty(this, "Risque", UbiBaseObject.DefaultDomain, "IRisque.IdxPrimaryKey(IdRisque)",UbiProperty.Flags.Persistent);
            // Pairs IdMiseAJourPlanPaie with the inherited InstanceIdProperty, and passes true for
            // both boolean arguments.
            this.IdxMiseAJourPlanPaieIndex = new UbiIndex(this, "IdxMiseAJourPlanPaie", new UbiProperty[] {this.IdMiseAJourPlanPaieProperty,this.InstanceIdProperty}, true, true, "", true);
            // Same name and single column as IdxRisque in SousRisqueModel, but its second boolean
            // argument is true here and false there.
            this.IdxRisqueIndex = new UbiIndex(this, "IdxRisque", new UbiProperty[] {this.IdRisqueProperty}, false, true, "", true);
            // Column order matters: SousRisqueModel.Versions fills only the first position, with a
            // SousRisque's InstanceId, so IdSousRisque must stay first.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdSousRisqueProperty,this.IdMiseAJourPlanPaieProperty}, true);
            // Each id references IPaieTransactable.InstanceId through a thunk bound to
            // WorldObject. These lines must follow the property assignments, or setting
            // PropertyReferences on a null field throws NullReferenceException.
            this.IdSousRisqueProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdRisqueProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
            // The table name repeats the external name given to the base constructor.
            this.TableName = "SousRisqueVersion";
            // False here, while SousRisqueModel sets it to true.
            this.CanHaveFactoryPatcher = false;

            // Empty. It runs after all properties, indexes, the key and the references are set.
            ConstructorUserCode();
        }

        /// <summary>Creates a new <typeref name="ISousRisqueVersion"/> collection.</summary>
        /// @return an empty collection
        /// @version system
        public Valdera.Kernel.Collections.UbiList<ISousRisqueVersion> NewCollection()
        {
            // Throws InvalidCastException if the base result is not a UbiList<ISousRisqueVersion>.
            return (Valdera.Kernel.Collections.UbiList<ISousRisqueVersion>) base.NewCollection();
        }

        /// <inheritdoc/>
        public override UbiCollection NewCollection(
            object[] contents, 
            UbiExpression[] sortExpressions, 
            int sortBits, 
            object[] restrictingValues, 
            bool readOnly)
        {
            // Forwards every argument unchanged with this factory as owner.
            return new UbiList<ISousRisqueVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <inheritdoc/>
        protected override string GetDefaultRegistrationKey()
        {
            // Matches the UbiDomainThunk text of SousRisqueModel.VersionEnCoursProperty; changing
            // only one breaks that link.
            return "AlteTra.Model.PlanPaie.ISousRisqueVersion";
        }    

        /// <summary>Localized strings for the model.</summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Shares the PlanPaieBaseStrings resource manager with SousRisqueModel.
            return PlanPaieBaseStrings.ResourceManager;
        }

        #region Constructor implementation
        /// <summary>
        /// Empty, and called last in the constructor.
        /// </summary>
        private void ConstructorUserCode()
        {
            
        }
        #endregion

    } // SousRisqueVersionModel
} // AlteTra.Model.PlanPaie
