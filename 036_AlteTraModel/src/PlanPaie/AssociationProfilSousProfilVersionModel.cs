/*
 * Holds the metadata for the versioned rows of table AssociationProfilSousProfilVersion, each a
 * version of one profile/sub-profile association. The descriptors cover a required parent id,
 * nullable start and end update ids and start and end dates. They also cover two optional update
 * navigations and a required parent navigation, each looked up from its id through a primary-key
 * index expression. A three-part secondary key spans parent id, start update id and start date,
 * and the id columns are tied to IPaieTransactable.InstanceId. The collection factories and
 * registration key bind the model to IAssociationProfilSousProfilVersion.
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
    public abstract class AssociationProfilSousProfilVersionModel : PaieTransactableModel
    {

        public readonly UbiProperty IdAssociationProfilSousProfilProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssociationProfilSousProfilProperty;

        protected AssociationProfilSousProfilVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "AssociationProfilSousProfilVersion")
        {
            this.IdAssociationProfilSousProfilProperty = new UbiProperty(this, "IdAssociationProfilSousProfil", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // The update ids are nullable and optional, so the start date in the key below is what
            // still separates versions that have no start update.
            this.IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
            this.IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            // Both dates use the default date domain with no Required flag.
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            this.DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // The start update is fetched by looking up IdMiseAJourPlanPaieDebut in
            // IMiseAJourPlanPaie's primary-key index. Like the end update, it is optional here.
            this.MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.DefaultThenValid);
            this.MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.DefaultThenValid);
            // A required navigation to the parent association, found through
            // IAssociationProfilSousProfil.IdxPrimaryKey from the required parent id.
            this.AssociationProfilSousProfilProperty = new UbiProperty(this, "AssociationProfilSousProfil", UbiBaseObject.DefaultDomain, "IAssociationProfilSousProfil.IdxPrimaryKey(IdAssociationProfilSousProfil)", UbiProperty.Flags.Required);
            // The key orders parent id, start update id, then start date, and a version is
            // identified by the three together.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdAssociationProfilSousProfilProperty, this.IdMiseAJourPlanPaieDebutProperty, this.DateDebutProperty }, true);
            // All three id columns refer to IPaieTransactable.InstanceId rather than to a concrete
            // entity.
            this.IdAssociationProfilSousProfilProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.TableName = "AssociationProfilSousProfilVersion";
            this.CanHaveFactoryPatcher = false;
            // The hook runs only once the whole model is configured.
            this.ConstructorUserCode();
        }



        public UbiList<IAssociationProfilSousProfilVersion> NewCollection()
        {
            // The cast only succeeds if the base factory returns the UbiList created by the
            // override below; otherwise it throws InvalidCastException.
            return (UbiList<IAssociationProfilSousProfilVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IAssociationProfilSousProfilVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override String GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.PlanPaie.IAssociationProfilSousProfilVersion";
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
