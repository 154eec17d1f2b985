/*
 * Defines the metadata for SalarieChomageSansRuptureDSN on top of SalarieEvenementDSNModel, adding
 * six properties: five dates and one identifier string. The constructor creates them, sets the
 * table name and turns off CanHaveFactoryPatcher. It does not override or call AddGdprProperties,
 * so this class registers no GDPR entries for its fields. Collections are typed to
 * ISalarieChomageSansRuptureDSN.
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
    public abstract class SalarieChomageSansRuptureDSNModel : AlteTra.Model.DeclarationDSN.SalarieEvenementDSNModel
    {
        public readonly UbiProperty DernierJourTravailleProperty;
        public readonly UbiProperty IDChomageProperty;
        public readonly UbiProperty DateValiditeProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty DateReprisePrevueProperty;
        
        /// <summary>
        /// The base constructor receives the domain name and completes before any property below
        /// exists.
        /// </summary>
        protected SalarieChomageSansRuptureDSNModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "SalarieChomageSansRuptureDSN")
        {
            // Four of the six properties are required: DernierJourTravaille, DateValidite,
            // DateDebut and DateReprisePrevue. DateFin and IDChomage may be empty.
            this.DernierJourTravailleProperty = new UbiProperty(this, "DernierJourTravaille", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            // Uses the same UbiString.Domain.Make arguments as IDArretTravail in
            // SalarieArretTravailDSNModel, including the first argument of 100.
            this.IDChomageProperty = new UbiProperty(this, "IDChomage", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.Contains, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.ContraintAucun, false, true));
            // Unlike DateValidite in SalarieArretTravailDSNModel, this date carries
            // PropertyNotNull.
            this.DateValiditeProperty = new UbiProperty(this, "DateValidite", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            this.DateFinProperty = new UbiProperty(this, "DateFin", Valdera.Kernel.DateTime.UbiDate.DefaultDomain);
            this.DateReprisePrevueProperty = new UbiProperty(this, "DateReprisePrevue", Valdera.Kernel.DateTime.UbiDate.DefaultDomain, ((long)(UbiProperty.Flags.PropertyNotNull)));
            // Set after all properties exist. TableName repeats the domain name passed to the base
            // constructor.
            this.TableName = "SalarieChomageSansRuptureDSN";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Hides the base method, so only callers typed to this model get the typed list. The cast
        /// throws if the inherited call returns anything other than a UbiList of
        /// ISalarieChomageSansRuptureDSN.
        /// </summary>
        new public Valdera.Kernel.Collections.UbiList<ISalarieChomageSansRuptureDSN> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<ISalarieChomageSansRuptureDSN>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Passes contents, sort settings, restricting values and the read-only flag unchanged
            // into a new typed list owned by this domain.
            return new Valdera.Kernel.Collections.UbiList<ISalarieChomageSansRuptureDSN>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.ISalarieChomageSansRuptureDSN";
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
