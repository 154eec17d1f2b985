/*
 * Defines the metadata for SalarieArretTravailDSN, built on SalarieEvenementDSNModel. It adds
 * eighteen properties: dates, boolean flags, two strings, an enum-typed reason and two nullable
 * Guid links. The constructor creates every property, sets the table name, then registers GDPR
 * entries, all at Level1. Collections are typed to ISalarieArretTravailDSN, and labels come from
 * DeclarationDSNBaseStrings.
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
    public abstract class SalarieArretTravailDSNModel : AlteTra.Model.DeclarationDSN.SalarieEvenementDSNModel
    {
        /// <summary>
        /// Each of these readonly fields is assigned once in the constructor. They stay null until
        /// then, which is why everything that reads them comes after the assignments.
        /// </summary>
        public readonly UbiProperty DernierJourTravailleProperty;
        public readonly UbiProperty MotifArretProperty;
        public readonly UbiProperty MotifRepriseProperty;
        public readonly UbiProperty DateFinPrevisionnelleProperty;
        public readonly UbiProperty SubrogationProperty;
        public readonly UbiProperty DateRepriseProperty;
        public readonly UbiProperty DateValiditeProperty;
        public readonly UbiProperty ProlongationProperty;
        public readonly UbiProperty RepriseAnticipeeProperty;
        public readonly UbiProperty DateDebutSubrogationProperty;
        public readonly UbiProperty DateFinSubrogationProperty;
        public readonly UbiProperty IDArretTravailProperty;
        public readonly UbiProperty IdSalarieArretTravailDSNPrecedentProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DeclarerSurPeriodeArretProperty;
        public readonly UbiProperty NePasSignalerRepriseProperty;
        public readonly UbiProperty DateAccidentProperty;
        public readonly UbiProperty IdUniqueArretTravailProperty;
        
        /// <summary>
        /// The base constructor, given the domain name, finishes before any of these fields is
        /// created.
        /// </summary>
        protected SalarieArretTravailDSNModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "SalarieArretTravailDSN")
        {
            // Eight properties carry PropertyNotNull: DernierJourTravaille, MotifArret,
            // DateFinPrevisionnelle and the five booleans Subrogation, Prolongation,
            // RepriseAnticipee, DeclarerSurPeriodeArret and NePasSignalerReprise. The remaining
            // dates, the two strings and the two Guids have no such flag.
            this.DernierJourTravailleProperty = new UbiProperty(this, "DernierJourTravaille", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            // The domain is made from the MotifArretTravailDSN enum type through
            // UbiCSharpEnum.Domain.MakeDomain, not from a string or number domain.
            this.MotifArretProperty = new UbiProperty(this, "MotifArret", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.DeclarationDSN.MotifArretTravailDSN), false), ((long)(UbiProperty.Flags.PropertyNotNull)));
            // Optional string built with the same Make arguments as IDArretTravail below, except
            // the first one: 40 here and 100 there.
            this.MotifRepriseProperty = new UbiProperty(this, "MotifReprise", Valdera.Kernel.Core.UbiString.Domain.Make(40, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Contains, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ContraintAucun, false, true));
            this.DateFinPrevisionnelleProperty = new UbiProperty(this, "DateFinPrevisionnelle", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.SubrogationProperty = new UbiProperty(this, "Subrogation", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateRepriseProperty = new UbiProperty(this, "DateReprise", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DateValiditeProperty = new UbiProperty(this, "DateValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.ProlongationProperty = new UbiProperty(this, "Prolongation", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.RepriseAnticipeeProperty = new UbiProperty(this, "RepriseAnticipee", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateDebutSubrogationProperty = new UbiProperty(this, "DateDebutSubrogation", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DateFinSubrogationProperty = new UbiProperty(this, "DateFinSubrogation", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            // Shares its string domain arguments with IDChomage in
            // SalarieChomageSansRuptureDSNModel, including the 100.
            this.IDArretTravailProperty = new UbiProperty(this, "IDArretTravail", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Contains, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ContraintAucun, false, true));
            // Uses UbiGuid.NullableDomain, so the value may be null. IdUniqueArretTravail below
            // uses the same domain, unlike the required DefaultDomain Guid ids in the group
            // models.
            this.IdSalarieArretTravailDSNPrecedentProperty = new UbiProperty(this, "IdSalarieArretTravailDSNPrecedent", Valdera.Kernel.Core.UbiGuid.NullableDomain);
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DeclarerSurPeriodeArretProperty = new UbiProperty(this, "DeclarerSurPeriodeArret", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.NePasSignalerRepriseProperty = new UbiProperty(this, "NePasSignalerReprise", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateAccidentProperty = new UbiProperty(this, "DateAccident", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.IdUniqueArretTravailProperty = new UbiProperty(this, "IdUniqueArretTravail", Valdera.Kernel.Core.UbiGuid.NullableDomain);
            this.TableName = "SalarieArretTravailDSN";
            this.CanHaveFactoryPatcher = false;
            // Must come after every property field is assigned, because AddGdprProperties reads
            // those fields. Called any earlier, it would pass null properties to GdprProperty. The
            // call is virtual, so an override in a further subclass also runs here, before that
            // subclass's own constructor body.
            this.AddGdprProperties();
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// Calls base first so the inherited entries are kept, then adds one Level1 entry per
        /// property of this class in declaration order. That makes seventeen entries;
        /// IdUniqueArretTravail is the one property of this class not added.
        /// </summary>
        protected override void AddGdprProperties()
        {
            base.AddGdprProperties();
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DernierJourTravailleProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.MotifArretProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.MotifRepriseProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateFinPrevisionnelleProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.SubrogationProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateRepriseProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateValiditeProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.ProlongationProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.RepriseAnticipeeProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateDebutSubrogationProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateFinSubrogationProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IDArretTravailProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.IdSalarieArretTravailDSNPrecedentProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateDebutProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DeclarerSurPeriodeArretProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.NePasSignalerRepriseProperty, AlteTra.Model.Main.GdprLevel.Level1));
            this.GdprProperties.Add(new AlteTra.Model.Main.GdprProperty(this.DateAccidentProperty, AlteTra.Model.Main.GdprLevel.Level1));
        }

        /// <summary>
        /// Hides the inherited parameterless NewCollection. The cast throws if the inherited call
        /// yields anything but a UbiList of ISalarieArretTravailDSN.
        /// </summary>
        new public Valdera.Kernel.Collections.UbiList<ISalarieArretTravailDSN> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<ISalarieArretTravailDSN>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        /// <summary>
        /// Wraps every argument into a UbiList of ISalarieArretTravailDSN owned by this domain, so
        /// the typed method above can cast the lists this override builds.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<ISalarieArretTravailDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The key is the fully qualified ISalarieArretTravailDSN name, kept as a literal.
            return "AlteTra.Model.DeclarationDSN.ISalarieArretTravailDSN";
        }
        
        public override System.Resources.ResourceManager GetResourceManager()
        {
            // Resolves labels through the same DeclarationDSNBaseStrings manager as the DSN group
            // models.
            return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
