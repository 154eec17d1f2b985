/*
 * Describes, as metadata, the rows of table AssociationCumulVariableSousCumulVariableVersion, each
 * a version of one cumul/sub-cumul association. The constructor builds one UbiProperty descriptor
 * per column or navigation and declares a two-part secondary key. It also points the three id
 * columns at IPaieTransactable.InstanceId. Each navigation descriptor finds its target by passing
 * a stored id to a primary-key index expression, so it depends on the matching id field. The
 * collection factories and the registration key tie the model to the
 * IAssociationCumulVariableSousCumulVariableVersion interface, and resources come from the shared
 * PlanPaie strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    [Serializable]
    public abstract class AssociationCumulVariableSousCumulVariableVersionModel : PaieTransactableModel
    {

        public readonly UbiProperty IdAssociationCumulVariableSousCumulVariableProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationCumulVariableSousCumulVariableProperty;

        protected AssociationCumulVariableSousCumulVariableVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationCumulVariableSousCumulVariableVersion")
        {
            this.IdAssociationCumulVariableSousCumulVariableProperty = new UbiProperty(this, "IdAssociationCumulVariableSousCumulVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Here the start update id uses the non-nullable Guid domain and is required, unlike
            // the end id below, so both parts of the secondary key are required values.
            this.IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            this.IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            // Sens only accepts values of AjoutEnum and must be set.
            this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.Required);
            // The start update is resolved by looking IdMiseAJourPlanPaieDebut up in
            // IMiseAJourPlanPaie's primary-key index. It is required, while the end update on the
            // next line is optional, in line with its nullable id.
            this.MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.DefaultThenValid | UbiProperty.Flags.Required);
            this.MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.DefaultThenValid);
            this.AssociationCumulVariableSousCumulVariableProperty = new UbiProperty(this, "AssociationCumulVariableSousCumulVariable", UbiBaseObject.DefaultDomain, "IAssociationCumulVariableSousCumulVariable.IdxPrimaryKey(IdAssociationCumulVariableSousCumulVariable)", UbiProperty.Flags.Required);
            // Versions of the same association are told apart only by their start update id, since
            // the key is the association id plus that id.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdAssociationCumulVariableSousCumulVariableProperty, this.IdMiseAJourPlanPaieDebutProperty }, true);
            // Each id column is declared as referring to the InstanceId of an IPaieTransactable,
            // not to one concrete entity type.
            this.IdAssociationCumulVariableSousCumulVariableProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.TableName = "AssociationCumulVariableSousCumulVariableVersion";
            this.CanHaveFactoryPatcher = false;
            // This runs last, so anything in this hook sees every descriptor, the key and the
            // table name already set.
            this.ConstructorUserCode();
        }



        public UbiList<IAssociationCumulVariableSousCumulVariableVersion> NewCollection()
        {
            // The cast assumes that the base factory returns a UbiList of this element type, which
            // is what the override below builds. Any other collection type would throw
            // InvalidCastException.
            return (UbiList<IAssociationCumulVariableSousCumulVariableVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationCumulVariableSousCumulVariableVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override String GetDefaultRegistrationKey()
        {
            // The full interface name serves as the default key under which this model is
            // registered.
            return "AlteTra.Model.PlanPaie.IAssociationCumulVariableSousCumulVariableVersion";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanPaieBaseStrings.ResourceManager;
        }


        private void ConstructorUserCode()
        {

        }
    }
}
