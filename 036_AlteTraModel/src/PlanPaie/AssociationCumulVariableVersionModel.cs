/*
 * Describes, as metadata, the stored versions of an AssociationCumulVariable row, following the
 * same pattern as the two other association version models. The parent identifier, the start
 * update identifier and Sens are keys, and the end identifier is nullable. Link properties resolve
 * their rows through primary-key index lookups on those identifiers. Parent and start together
 * also form a secondary key. The constructor also ties every identifier to InstanceId of
 * IPaieTransactable. NewCollection returns lists typed to IAssociationCumulVariableVersion.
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
	/// Abstract, with a protected constructor; the concrete subclass supplies the runtime type and
	/// name.
	/// </summary>
	[Serializable]
	public abstract class AssociationCumulVariableVersionModel
		: PaieTransactableModel
	{
#region Properties's declaration
        /// <summary>
        /// Guid of the parent AssociationCumulVariable row and first part of the secondary key.
        /// </summary>
        public readonly UbiProperty IdAssociationCumulVariableProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        /// <summary>
        /// Declared in the nullable Guid domain, so a version can exist with no closing update.
        /// </summary>
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        /// <summary>
        /// Enum over AjoutEnum, part of the key.
        /// </summary>
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationCumulVariableProperty;
        #endregion
        
        #region Constructor & Factory
        protected AssociationCumulVariableVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationCumulVariableVersion")
        {
            IdAssociationCumulVariableProperty = new UbiProperty(this, "IdAssociationCumulVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.DefaultDomain, UbiProperty.Flags.key);
            IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AjoutEnum), false), UbiProperty.Flags.key);
            // Finds the opening update by looking up IdMiseAJourPlanPaieDebut in the primary-key
            // index of the interface named by the thunk.
            MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.forcePrivate | UbiProperty.Flags.key);
            // Same lookup for the closing update; it is not a key part, matching its nullable
            // identifier.
            MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.forcePrivate);
            // The parent is found through IdAssociationCumulVariable in the
            // IAssociationCumulVariable primary-key index.
            AssociationCumulVariableProperty = new UbiProperty(this, "AssociationCumulVariable", UbiBaseObject.DefaultDomain, "IAssociationCumulVariable.IdxPrimaryKey(IdAssociationCumulVariable)", UbiProperty.Flags.key);
            // Parent plus start update identify a version.
            MakeSecondaryKey(new UbiProperty[]{IdAssociationCumulVariableProperty, IdMiseAJourPlanPaieDebutProperty}, true);
            // Each identifier column names InstanceId on IPaieTransactable as the value it refers
            // to.
            IdAssociationCumulVariableProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                              new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                          };
            IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                            new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                        };
            IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[]{
                                                                                          new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId"),
                                                                                      };
            TableName = "AssociationCumulVariableVersion";
            // Factory patching is disabled here.
            CanHaveFactoryPatcher = false;
            // Runs after every descriptor is built; it is empty.
            ConstructorUserCode();
        }
        
        /// <summary>
        /// The cast depends on the base obtaining its list from the override below.
        /// </summary>
        public UbiList<IAssociationCumulVariableVersion> NewCollection()
        {
            return (UbiList<IAssociationCumulVariableVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationCumulVariableVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion
        
        protected override String GetDefaultRegistrationKey()
        {
            // Full name of the version interface.
            return "AlteTra.Model.PlanPaie.IAssociationCumulVariableVersion";
        }
        
        public override ResourceManager GetResourceManager()
        {
            // Resources shared across this namespace's models.
            return PlanPaieBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
