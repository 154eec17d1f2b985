/*
 * Describes, as metadata, the versioned rows of table AssociationProfilRubVersion. The constructor
 * creates descriptors for the parent id, optional start and end update ids and start and end
 * dates. It adds two optional update navigations and a required parent navigation, each resolved
 * from its id through a primary-key index expression. It then declares a three-part secondary key
 * and ties the id columns to IPaieTransactable.InstanceId. The collection factories and
 * registration key bind the model to IAssociationProfilRubVersion.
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
    public abstract class AssociationProfilRubVersionModel : PaieTransactableModel
    {

        public readonly UbiProperty IdAssociationProfilRubProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationProfilRubProperty;

        protected AssociationProfilRubVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationProfilRubVersion")
        {
            this.IdAssociationProfilRubProperty = new UbiProperty(this, "IdAssociationProfilRub", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Both update ids use the nullable Guid domain and carry no Required flag, so a
            // version is not forced to reference an update.
            this.IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
            this.IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            // Neither date is flagged Required, and DateDebut becomes part of the key below.
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            this.DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // The navigation's target is found by passing IdMiseAJourPlanPaieDebut to
            // IMiseAJourPlanPaie.IdxPrimaryKey. Because it lacks the Required flag, an empty start
            // update is accepted.
            this.MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.DefaultThenValid);
            this.MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.DefaultThenValid);
            // The parent association is required and is resolved from IdAssociationProfilRub,
            // which is required too.
            this.AssociationProfilRubProperty = new UbiProperty(this, "AssociationProfilRub", UbiBaseObject.DefaultDomain, "IAssociationProfilRub.IdxPrimaryKey(IdAssociationProfilRub)", UbiProperty.Flags.Required);
            // A version is identified by its parent id, its start update id and its start date
            // taken together. Two versions of one association may therefore share a start update
            // if their start dates differ.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdAssociationProfilRubProperty, this.IdMiseAJourPlanPaieDebutProperty, this.DateDebutProperty }, true);
            this.IdAssociationProfilRubProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.TableName = "AssociationProfilRubVersion";
            this.CanHaveFactoryPatcher = false;
            // Called after every descriptor, the key and the table name are in place.
            this.ConstructorUserCode();
        }



        public UbiList<IAssociationProfilRubVersion> NewCollection()
        {
            // This relies on the base factory producing the UbiList built by the override below;
            // another collection type would make the cast throw InvalidCastException.
            return (UbiList<IAssociationProfilRubVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationProfilRubVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.PlanPaie.IAssociationProfilRubVersion";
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
