/*
 * Describes, as metadata, the BulletinCompteur entity, which ties a Bulletin to a Compteur. The
 * constructor builds one UbiProperty per column, marks the type as an entity with create, update
 * and delete services, and maps it to the BulletinCompteur table. The Guid columns IdBulletin and
 * IdCompteur carry both links: the Bulletin and Compteur properties are resolved from them through
 * primary-key index expressions, and the pair is registered as a secondary key. Once every
 * property exists, AddGdprProperties registers the stored columns, and ConstructorUserCode runs as
 * the last step.
 */
namespace AlteTra.Model.Bulletins {
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Core;
    using static Valdera.Kernel.Core.UbiString;
    using static Valdera.Kernel.Core.UbiVariant;
    using Valdera.Kernel.DateTime;
    using Valdera.Script;
    using Valdera.Kernel.Services;
    using Valdera.Security.Model;
    using AlteTra.Model.Main;
    using AlteTra.Model.PlanPaie;
    
    
    /// <summary>
    /// The class is abstract, so a concrete subclass supplies world, type and name. The literal
    /// "BulletinCompteur" passed to the base constructor is the same text later assigned to
    /// TableName.
    /// </summary>
    [System.SerializableAttribute()]
    public abstract class BulletinCompteurModel : PaieTransactableModel {
        
        /// <summary>
        /// Each property field is readonly and assigned once in the constructor, so any code that
        /// reads one during construction sees null until its assignment line has run.
        /// </summary>
        public readonly Valdera.Kernel.Meta.UbiProperty CodeCompteurProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurAcquiseSupplementaireProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurAcquiseProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdBulletinProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty IdCompteurProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseJoursPeriodeStockeeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseJoursPeriodeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseJoursProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseHeuresProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseMontantProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseHeuresPeriodeStockeeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseMontantPeriodeStockeeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseHeuresPeriodeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPriseMontantPeriodeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty ValeurPrisePeriodeProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty CompteurProperty;
        
        public readonly Valdera.Kernel.Meta.UbiProperty BulletinProperty;
        
        protected BulletinCompteurModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "BulletinCompteur") {
            // CodeCompteur gets an alphanumeric, case-compared string domain and is flagged with
            // SetIsResult; the other bulletin models declare their code columns the same way.
            this.CodeCompteurProperty = new UbiProperty(this, "CodeCompteur", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric), ((UbiProperty.Flags)(259)));
            this.CodeCompteurProperty.SetIsResult();
            // ValeurAcquiseSupplementaire, ValeurAcquise and the Jours, Heures and Montant totals
            // below all use this same decimal domain and are Mandatory. ValeurPrise also uses it,
            // but with a numeric flags cast instead of a named flag, and it is flagged as a
            // result.
            this.ValeurAcquiseSupplementaireProperty = new UbiProperty(this, "ValeurAcquiseSupplementaire", UbiDecimal.Domain.Make(10, 2, false, null), (UbiProperty.Flags.Mandatory));
            this.ValeurAcquiseProperty = new UbiProperty(this, "ValeurAcquise", UbiDecimal.Domain.Make(10, 2, false, null), (UbiProperty.Flags.Mandatory));
            this.ValeurPriseProperty = new UbiProperty(this, "ValeurPrise", UbiDecimal.Domain.Make(10, 2, false, null), ((UbiProperty.Flags)(3)));
            this.ValeurPriseProperty.SetIsResult();
            this.IdBulletinProperty = new UbiProperty(this, "IdBulletin", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.IdCompteurProperty = new UbiProperty(this, "IdCompteur", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            // Each ...PeriodeStockee column is a string property declared without a flags
            // argument. Each matching ...Periode property holds a decimal array through
            // UbiDomain.ForType(typeof(decimal[])) and is flagged as a result.
            this.ValeurPriseJoursPeriodeStockeeProperty = new UbiProperty(this, "ValeurPriseJoursPeriodeStockee", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric, false, true));
            this.ValeurPriseJoursPeriodeProperty = new UbiProperty(this, "ValeurPriseJoursPeriode", UbiDomain.ForType(typeof(decimal[])), ((UbiProperty.Flags)(3)));
            this.ValeurPriseJoursPeriodeProperty.SetIsResult();
            this.ValeurPriseJoursProperty = new UbiProperty(this, "ValeurPriseJours", UbiDecimal.Domain.Make(10, 2, false, null), (UbiProperty.Flags.Mandatory));
            this.ValeurPriseHeuresProperty = new UbiProperty(this, "ValeurPriseHeures", UbiDecimal.Domain.Make(10, 2, false, null), (UbiProperty.Flags.Mandatory));
            this.ValeurPriseMontantProperty = new UbiProperty(this, "ValeurPriseMontant", UbiDecimal.Domain.Make(10, 2, false, null), (UbiProperty.Flags.Mandatory));
            this.ValeurPriseHeuresPeriodeStockeeProperty = new UbiProperty(this, "ValeurPriseHeuresPeriodeStockee", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric, false, true));
            this.ValeurPriseMontantPeriodeStockeeProperty = new UbiProperty(this, "ValeurPriseMontantPeriodeStockee", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Case, UbiString.Domain.CharConstraintEnum.AlphaNumeric, false, true));
            this.ValeurPriseHeuresPeriodeProperty = new UbiProperty(this, "ValeurPriseHeuresPeriode", UbiDomain.ForType(typeof(decimal[])), ((UbiProperty.Flags)(3)));
            this.ValeurPriseHeuresPeriodeProperty.SetIsResult();
            this.ValeurPriseMontantPeriodeProperty = new UbiProperty(this, "ValeurPriseMontantPeriode", UbiDomain.ForType(typeof(decimal[])), ((UbiProperty.Flags)(3)));
            this.ValeurPriseMontantPeriodeProperty.SetIsResult();
            this.ValeurPrisePeriodeProperty = new UbiProperty(this, "ValeurPrisePeriode", UbiDomain.ForType(typeof(decimal[])), ((UbiProperty.Flags)(3)));
            this.ValeurPrisePeriodeProperty.SetIsResult();
            // Compteur is ReadOnly, and its value comes from evaluating
            // ICompteur.IdxPrimaryKey(IdCompteur), so it follows whatever Guid IdCompteur holds.
            // Its domain is given by interface name through UbiDomainThunk rather than as a domain
            // object.
            this.CompteurProperty = new UbiProperty(this, "Compteur", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICompteur"), "ICompteur.IdxPrimaryKey(IdCompteur)", (UbiProperty.Flags.ReadOnly));
            // Bulletin is Mandatory and is found through IBulletin.IdxPrimaryKey(IdBulletin), but
            // its domain is the generic UbiBaseObject.DefaultDomain rather than a thunk naming
            // IBulletin.
            this.BulletinProperty = new UbiProperty(this, "Bulletin", UbiBaseObject.DefaultDomain, "IBulletin.IdxPrimaryKey(IdBulletin)", (UbiProperty.Flags.Mandatory));
            // These settings come after every property is created, because the secondary key and
            // the reference arrays below take property objects that would still be null if moved
            // above the assignments.
            this.IsEntity = true;
            this.HasCreateService = true;
            this.HasDeleteService = true;
            this.HasUpdateService = true;
            // IdBulletin and IdCompteur are registered together as one secondary key, in that
            // order. The second argument, true, is passed to MakeSecondaryKey as is.
            this.MakeSecondaryKey(new UbiProperty[2] {
                        this.IdBulletinProperty,
                        this.IdCompteurProperty}, true);
            // Both Guid columns point to InstanceId of IPaieTransactable, so the bulletin link and
            // the compteur link name the same target property.
            this.IdBulletinProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.IdCompteurProperty.PropertyReferences = new UbiPropertyThunk[1] {
                    new UbiPropertyThunk(base.@WorldObject, "IPaieTransactable", "InstanceId")};
            this.TableName = "BulletinCompteur";
            this.CanHaveFactoryPatcher = false;
            // AddGdprProperties reads the property fields, so it must run after the last of them
            // is assigned. It is virtual, so an override in a further subclass runs here, before
            // that subclass's own constructor body.
            this.AddGdprProperties();
            // ConstructorUserCode is empty and is called last, so anything added to it sees the
            // complete property set, key, references and GDPR list.
            this.ConstructorUserCode();
        }
        
        /// <summary>
        /// The base entries are added first, then each of the sixteen stored columns at Level1,
        /// covering codes, values, period columns and both Guids. The Compteur and Bulletin lookup
        /// properties are not listed.
        /// </summary>
        protected override void AddGdprProperties() {
            base.AddGdprProperties();
            this.GdprProperties.Add(new GdprProperty(this.CodeCompteurProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurAcquiseSupplementaireProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurAcquiseProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.IdBulletinProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.IdCompteurProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseJoursPeriodeStockeeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseJoursPeriodeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseJoursProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseHeuresProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseMontantProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseHeuresPeriodeStockeeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseMontantPeriodeStockeeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseHeuresPeriodeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPriseMontantPeriodeProperty, GdprLevel.Level1));
            this.GdprProperties.Add(new GdprProperty(this.ValeurPrisePeriodeProperty, GdprLevel.Level1));
        }
        
        /// <summary>
        /// Returns the base collection cast through object to UbiList&lt;IBulletinCompteur&gt;, the
        /// type the override below builds. If the base yields any other type, the cast throws
        /// InvalidCastException.
        /// </summary>
        public Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinCompteur> NewCollection() {
            return ((Valdera.Kernel.Collections.UbiList<AlteTra.Model.Bulletins.IBulletinCompteur>)(((object)(base.NewCollection()))));
        }
        
        /// <summary>
        /// Builds the typed list, passing this model and the caller's contents, sort expressions,
        /// sort bits, restricting values and read-only flag through unchanged.
        /// </summary>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IBulletinCompteur>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// The key is the interface's full name as a literal string, so renaming IBulletinCompteur
        /// does not change it.
        /// </summary>
        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Bulletins.IBulletinCompteur";
        }
        
        /// <summary>
        /// All four bulletin models in this namespace return the same
        /// BulletinsBaseStrings.ResourceManager.
        /// </summary>
        public override ResourceManager GetResourceManager() {
            return BulletinsBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
