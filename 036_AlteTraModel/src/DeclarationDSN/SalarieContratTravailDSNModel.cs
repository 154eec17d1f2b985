/*
 * Describes the metadata for a DSN employment-contract row that belongs to one SalarieDADSU. It
 * lists the contract's identifiers, start, end and break dates, several coded text fields and a
 * mandatory RefusCDI flag. The row is tied to its owner by the mandatory IdSalarieDADSU Guid and,
 * optionally, to a work-place row by IdLieuTravail. Its two child collections are matched on this
 * row's InstanceId. The constructor creates every property first, then builds the secondary key,
 * the property references and the table name. Only after that does it register the GDPR-tagged
 * properties and run the user hook, because the GDPR list reads the property fields it has just
 * assigned.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.DeclarationDSN;
using Valdera.Script;
namespace AlteTra.Model.DeclarationDSN
{
    [Serializable]
    public abstract class SalarieContratTravailDSNModel : AlteTra.Model.Main.PaieTransactableModel
    {
                                                                                                                                                                                                                        /// <summary>
                                                                                                                                                                                                                        /// Scalar columns come first, then the relation
                                                                                                                                                                                                                        /// properties (the two collections, the work-place
                                                                                                                                                                                                                        /// reference and the owner reference), which are all
                                                                                                                                                                                                                        /// built from the scalar keys.
                                                                                                                                                                                                                        /// </summary>
                                                                                                                                                                                                                        public readonly UbiProperty IdSalarieDADSUProperty;
                                                                                                                                                                public readonly UbiProperty IDContratTravailProperty;
                                                                                                                                                                public readonly UbiProperty DateDebutProperty;
                                                                                                                                                                public readonly UbiProperty DateFinPrevisionnelleProperty;
                                                                                                                                                                public readonly UbiProperty DateRuptureProperty;
                                                                                                                                                                public readonly UbiProperty MotifRuptureProperty;
                                                                                                                                                                public readonly UbiProperty DernierJourTravailleProperty;
                                                                                                                                                                public readonly UbiProperty DateEmbaucheProperty;
                                                                                                                                                                public readonly UbiProperty NumeroContratProperty;
                                                                                                                                                                public readonly UbiProperty CddDerogProperty;
                                                                                                                                                                public readonly UbiProperty IdLieuTravailProperty;
                                                                                                                                                                public readonly UbiProperty MaintienAffiliationProperty;
                                                                                                                                                                public readonly UbiProperty MotifRuptureDSNProperty;
                                                                                                                                                                public readonly UbiProperty RefusCDIProperty;
                                                                                                                                                                public readonly UbiProperty SalarieContratTravailDSNHistoriquesProperty;
                                                                                                                                                                public readonly UbiProperty SalarieContratTravailDSNPenibiliteProperty;
                                                                                                                                                                public readonly UbiProperty SalarieContratTravailDSNLieuTravailProperty;
                                                                                                                                                                public readonly UbiProperty SalarieDADSUProperty;
                        protected SalarieContratTravailDSNModel (UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "SalarieContratTravailDSN")
        {
            #region PropertyInits
            this.IdSalarieDADSUProperty = new UbiProperty(this, "IdSalarieDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // The string properties use domains of size 100 or 40 with the same comparison and
            // character settings. None of them is flagged Mandatory, unlike the Guid, date and
            // boolean columns that carry that flag.
            this.IDContratTravailProperty = new UbiProperty(this, "IDContratTravail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.DateFinPrevisionnelleProperty = new UbiProperty(this, "DateFinPrevisionnelle", UbiDate.DefaultDomain);
            this.DateRuptureProperty = new UbiProperty(this, "DateRupture", UbiDate.DefaultDomain);
            this.MotifRuptureProperty = new UbiProperty(this, "MotifRupture", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.DernierJourTravailleProperty = new UbiProperty(this, "DernierJourTravaille", UbiDate.DefaultDomain);
            this.DateEmbaucheProperty = new UbiProperty(this, "DateEmbauche", UbiDate.DefaultDomain, UbiProperty.Flags.Mandatory);
            this.NumeroContratProperty = new UbiProperty(this, "NumeroContrat", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.CddDerogProperty = new UbiProperty(this, "CddDerog", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            // NullableDomain makes the work-place link optional, while IdSalarieDADSU uses
            // DefaultDomain with Mandatory, so every contract row must name its owner.
            this.IdLieuTravailProperty = new UbiProperty(this, "IdLieuTravail", UbiGuid.NullableDomain);
            this.MaintienAffiliationProperty = new UbiProperty(this, "MaintienAffiliation", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.MotifRuptureDSNProperty = new UbiProperty(this, "MotifRuptureDSN", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.NE, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.RefusCDIProperty = new UbiProperty(this, "RefusCDI", UbiBoolean.DefaultDomain, UbiProperty.Flags.Mandatory);
            // Child rows are matched on the first column of their own secondary key being this
            // row's InstanceId, with the other two columns left open by the asterisks. The same
            // pattern is used for the Penibilite collection on the next line.
            this.SalarieContratTravailDSNHistoriquesProperty = new UbiProperty(this, "SalarieContratTravailDSNHistoriques", UbiCollection.DefaultDomain, "ISalarieContratTravailDSNHistorique.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.ComponentCollection);
            this.SalarieContratTravailDSNPenibiliteProperty = new UbiProperty(this, "SalarieContratTravailDSNPenibilite", UbiCollection.DefaultDomain, "ISalarieContratTravailDSNPenibilite.IdxSecondaryKey(InstanceId,*,*)", UbiProperty.Flags.ComponentCollection);
            // The work-place reference is resolved through IdLieuTravail in
            // ISalarieContratTravailDSNLieuTravail's primary key. It is flagged as a component and
            // excluded from synch, so when IdLieuTravail is null there is nothing for the lookup
            // to find.
            this.SalarieContratTravailDSNLieuTravailProperty = new UbiProperty(this, "SalarieContratTravailDSNLieuTravail", new UbiDomainThunk("AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSNLieuTravail"), "ISalarieContratTravailDSNLieuTravail.IdxPrimaryKey(IdLieuTravail)", (UbiProperty.Flags.ComponentCollection | UbiProperty.Flags.ExcludeFromSynch));
            // The owner reference resolves IdSalarieDADSU through ISalarieDADSU's primary key. Its
            // expression text must name the Guid property exactly as it is spelled in this class.
            this.SalarieDADSUProperty = new UbiProperty(this, "SalarieDADSU", UbiBaseObject.DefaultDomain, "ISalarieDADSU.IdxPrimaryKey(IdSalarieDADSU)", UbiProperty.Flags.Mandatory);
            #endregion
            // The key (IdSalarieDADSU, InstanceId) groups every contract under its owner first, so
            // all contracts of one SalarieDADSU are reachable by the leading column.
            this.MakeSecondaryKey(new UbiProperty[] {this.IdSalarieDADSUProperty, this.InstanceIdProperty}, true);
			// Both Guid foreign keys declare that they point at IPaieTransactable.InstanceId. They
			// are assigned after the properties exist, because the fields are null until then.
			this.IdSalarieDADSUProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			this.IdLieuTravailProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
			this.TableName = "SalarieContratTravailDSN";
			this.CanHaveFactoryPatcher = false;
            // AddGdprProperties runs only after every property field is assigned, since it passes
            // those fields into GdprProperties. Calling it earlier would add entries holding null
            // properties.
            AddGdprProperties();
ConstructorUserCode();
        }


        /// <summary>
        /// The GDPR list is extended rather than replaced: entries from the base come first, then
        /// twelve properties from this class, each at Level1.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            // Listed here are the owner key, the contract identifiers, all five dates, the break
            // reasons, CddDerog and IdLieuTravail. MaintienAffiliation, RefusCDI and the four
            // relation properties are not added by this method.
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdSalarieDADSUProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IDContratTravailProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateDebutProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateFinPrevisionnelleProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateRuptureProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(MotifRuptureProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DernierJourTravailleProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(DateEmbaucheProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(NumeroContratProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(CddDerogProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(IdLieuTravailProperty, AlteTra.Model.Main.GdprLevel.Level1));
            GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(MotifRuptureDSNProperty, AlteTra.Model.Main.GdprLevel.Level1));
        }


        #region collection access
        
        /// <summary>
        /// The cast holds as long as the collection comes from the override below, which builds an
        /// ISalarieContratTravailDSN list.
        /// </summary>
        public UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN> NewCollection()
        {
            return (UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN>)base.NewCollection();
        }
        /// <summary>
        /// All arguments go unchanged to a list typed for ISalarieContratTravailDSN, with this
        /// model as its owner.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN>(this,
                                               contents,
                                               sortExpressions,
                                               sortBits,
                                               restrictingValues,
                                               readOnly);
        }
        #endregion collection access
        
        /// <summary>
        /// The key is the full interface name, returned as a fixed string, so renaming the
        /// interface does not change it.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.ISalarieContratTravailDSN";
        }
        /// <summary>
        /// All four DeclarationDSN models shown share the DeclarationDSNBaseStrings resource
        /// manager.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            return AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }


        #region begin user code
        /// <summary>
        /// This empty hook is called last, after the GDPR properties are registered, so it sees the
        /// complete model.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion user code

    }
}
