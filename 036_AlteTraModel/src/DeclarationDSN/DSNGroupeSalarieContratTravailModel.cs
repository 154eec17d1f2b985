/*
 * Describes the DSNGroupeSalarieContratTravail domain on top of DSNGroupeAncetreModel and adds six
 * properties. They are a required link id, two optional dates, a required Exclu flag and two
 * navigation properties. The constructor creates every property before building the secondary key
 * and the reference list that use them. It then sets the table name. Collections are typed to
 * IDSNGroupeSalarieContratTravail.
 */
namespace AlteTra.Model.DeclarationDSN
{
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.DateTime;
    
    [Serializable()]
    public abstract class DSNGroupeSalarieContratTravailModel : AlteTra.Model.DeclarationDSN.DSNGroupeAncetreModel
    {
        public readonly UbiProperty IdDSNGroupeSalarieProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinPrevisionnelleProperty;
        public readonly UbiProperty ExcluProperty;
        public readonly UbiProperty DSNGroupeSalarieAbsencesProperty;
        public readonly UbiProperty DSNGroupeSalarieProperty;
        
        protected DSNGroupeSalarieContratTravailModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "DSNGroupeSalarieContratTravail")
        {
            // Required, and uses the non-nullable Guid domain. Its value is what the
            // DSNGroupeSalarie navigation below looks up through IdxPrimaryKey.
            this.IdDSNGroupeSalarieProperty = new UbiProperty(this, "IdDSNGroupeSalarie", Valdera.Kernel.Core.UbiGuid.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DateFinPrevisionnelleProperty = new UbiProperty(this, "DateFinPrevisionnelle", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.ExcluProperty = new UbiProperty(this, "Exclu", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            // Carries the NoInstanceData flag instead of a not-null flag. Its reference text names
            // the secondary index of IDSNGroupeSalarieAbsence, with InstanceId and a wildcard as
            // its parts.
            this.DSNGroupeSalarieAbsencesProperty = new UbiProperty(this, "DSNGroupeSalarieAbsences", Valdera.Kernel.Collections.UbiCollection.DefaultDomain, "IDSNGroupeSalarieAbsence.IdxSecondaryKey(InstanceId,*)", ((long)(UbiProperty.Flags.NoInstanceData)));
            // Required navigation to the parent IDSNGroupeSalarie, resolved through that type's
            // primary key from the IdDSNGroupeSalarie value.
            this.DSNGroupeSalarieProperty = new UbiProperty(this, "DSNGroupeSalarie", Valdera.Kernel.Meta.UbiBaseObject.DefaultDomain, "IDSNGroupeSalarie.IdxPrimaryKey(IdDSNGroupeSalarie)", ((long)(UbiProperty.Flags.PropertyNotNull)));
            // Both fields must already be assigned here, or a null entry would go into the key
            // array. InstanceIdProperty comes from the base class and is ready because the base
            // constructor has run. The key lists IdDSNGroupeSalarie first, then InstanceId.
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.IdDSNGroupeSalarieProperty,
                        this.InstanceIdProperty}, true);
            // Points IdDSNGroupeSalarie at the InstanceId of IPaieTransactable, found through
            // WorldObject. The assignment replaces any reference array the property held before.
            this.IdDSNGroupeSalarieProperty.PropertyReferences = new UbiPropertyThunk[] {
                    new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "DSNGroupeSalarieContratTravail";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }

        new public Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarieContratTravail> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarieContratTravail>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IDSNGroupeSalarieContratTravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeSalarieContratTravail";
        }
        
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
