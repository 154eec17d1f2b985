#region using directives

using System;
using System.Linq;

using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Security;

using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using AlteTra.Model.Bulletins;


#endregion

namespace AlteTra.Model.DeclarationDADSU {
    #region HonoraireDADSUModel

    /// <summary>
    /// HonoraireDADSU - 
    /// </summary>
    ///
    [Serializable]
    public abstract class HonoraireDADSUModel : HonoraireValeurDADSUModel {

        #region Fields

        /// <summary>
        /// IdBeneficiaireDADSU property.
        /// </summary>
        public readonly UbiProperty IdBeneficiaireDADSUProperty;
        /// <summary>
        /// IdEtablissementDADSU property.
        /// </summary>
        public readonly UbiProperty IdEtablissementDADSUProperty;
        /// <summary>
        /// Date property.
        /// </summary>
        public readonly UbiProperty DateProperty;
        /// <summary>
        /// DateDeclaration property.
        /// </summary>
        public readonly UbiProperty DateDeclarationProperty;
        /// <summary>
        /// BeneficiaireDADSU property.
        /// </summary>
        public readonly UbiProperty BeneficiaireDADSUProperty;
        /// <summary>
        /// EtablissementDADSU property.
        /// </summary>
        public readonly UbiProperty EtablissementDADSUProperty;
        /// <summary>
        /// DADSUHonorairesDeclares property.
        /// </summary>
        public readonly UbiProperty DADSUHonorairesDeclaresProperty;
        /// <summary>
        /// IdxIdBeneficiaireDADSU index.
        /// </summary>
        public readonly UbiIndex IdxIdBeneficiaireDADSUIndex;
        /// <summary>
        /// IdxIdEtablissementDADSU index.
        /// </summary>
        public readonly UbiIndex IdxIdEtablissementDADSUIndex;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected HonoraireDADSUModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "HonoraireDADSU") {

            IdBeneficiaireDADSUProperty = new UbiProperty (this, "IdBeneficiaireDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            IdEtablissementDADSUProperty = new UbiProperty (this, "IdEtablissementDADSU", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Date is internal and required because it takes part in the secondary key; leaving it
            // empty would break the uniqueness of establishment, beneficiary and date.
            DateProperty = new UbiProperty (this, "Date", UbiDate.DefaultDomain, UbiProperty.Flags.Internal | UbiProperty.Flags.Required);

            // DateDeclaration carries no flags, so it may stay null, and it has no part in the
            // key.
            DateDeclarationProperty = new UbiProperty (this, "DateDeclaration", UbiDate.DefaultDomain);

            // Resolved through IdBeneficiaireDADSU against the beneficiary primary key index;
            // renaming the id property means changing this lookup string too.
            BeneficiaireDADSUProperty = new UbiProperty (this, "BeneficiaireDADSU", UbiBaseObject.DefaultDomain, "IBeneficiaireDADSU.IdxPrimaryKey(IdBeneficiaireDADSU)", UbiProperty.Flags.Required);
            EtablissementDADSUProperty = new UbiProperty (this, "EtablissementDADSU", UbiBaseObject.DefaultDomain, "IEtablissementDADSU.IdxPrimaryKey(IdEtablissementDADSU)", UbiProperty.Flags.Required);
            // Calculated and never stored: it is rebuilt on read from the declared fees that point
            // back at this record through its InstanceId.
            DADSUHonorairesDeclaresProperty = new UbiProperty (this, "DADSUHonorairesDeclares", UbiCollection.DefaultDomain, "IDADSUHonoraireDeclare.ByHonoraireDADSU(InstanceId,*)", UbiProperty.Flags.Calculated);

            //Index
            IdxIdBeneficiaireDADSUIndex = new UbiIndex (this, "IdxIdBeneficiaireDADSU", new UbiProperty[] { IdBeneficiaireDADSUProperty }, false, true, "", true);
            // Both indexes cover one column each, so lookups by establishment alone or by
            // beneficiary alone need not scan the three-column key.
            IdxIdEtablissementDADSUIndex = new UbiIndex (this, "IdxIdEtablissementDADSU", new UbiProperty[] { IdEtablissementDADSUProperty }, false, true, "", true);

            // Passing true makes establishment, beneficiary and date a key, so one beneficiary can
            // hold only one fee record per establishment per date; a second record with the same
            // three values clashes with the first.
            MakeSecondaryKey (new UbiProperty[] {
				IdEtablissementDADSUProperty,
				IdBeneficiaireDADSUProperty,
				DateProperty
			}, true);

            //RelationShip
            IdBeneficiaireDADSUProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
            // Both ids are declared as references to any IPaieTransactable InstanceId, not to one
            // concrete type; the stricter match comes from the object properties above.
            IdEtablissementDADSUProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk (WorldObject, "IPaieTransactable", "InstanceId") };
            TableName = "HonoraireDADSU";
            CanHaveFactoryPatcher = false;
            // Runs the override a second time, now with IdBeneficiaireDADSU and Date assigned; the
            // base amounts may be listed again because the base constructor's call already added
            // them.
            AddGdprProperties ();
            ConstructorUserCode ();
        }
        #endregion Constructor

        #region GDPR

        /// <summary>
        /// (instance method)
        /// Add the Gdpr properties.
        /// The base method must be called before specific properties are added to the list.
        /// </summary>
        protected override void AddGdprProperties () {
            // Must come first so the inherited amount fields enter the list before the beneficiary
            // and date entries, as the summary of this method requires.
            base.AddGdprProperties ();
            // The beneficiary reference gets level 3, the highest level used in these files, since
            // it links a payment to an identifiable outside person; the amounts themselves stay at
            // level 1.
            GdprProperties.Add (new GdprProperty (IdBeneficiaireDADSUProperty, GdprLevel.Level3));
            GdprProperties.Add (new GdprProperty (DateProperty, GdprLevel.Level1));
        }
        #endregion GDPR

        #region NewCollection

        /// <summary>
        /// Create a new collection of IHonoraireDADSUs.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IHonoraireDADSU> NewCollection () {
            return (UbiList<IHonoraireDADSU>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IHonoraireDADSU> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            return "AlteTra.Model.DeclarationDADSU.IHonoraireDADSU";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        /// <summary>
        /// Runs after the GDPR list is built, so anything added here sees the full property set.
        /// </summary>
        private void ConstructorUserCode () {
        }

        #endregion Things that should be "partial"
    }
    #endregion HonoraireDADSUModel
    #region MotifChangementSituationDADSUModel

    /// <summary>
    /// IMotifChangementSituationDADSU to be used to instantiate the UbiDomains statically tol be used for UbiObject Instantiation. With attributes.
    /// </summary>
    /// <remarks>
    /// Do not use for domains!
    /// </remarks>
    [Serializable]
    public abstract class MotifChangementSituationDADSUModel : PaieTransactableModel {

        #region Fields

        /// <summary>
        /// Code property.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Libelle property.
        /// </summary>
        public readonly UbiProperty LibelleProperty;
        /// <summary>
        /// AvecInterruptionDefaut property.
        /// </summary>
        public readonly UbiProperty AvecInterruptionDefautProperty;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected MotifChangementSituationDADSUModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "MotifChangementSituationDADSU") {

            // Code is at most 40 characters and required; it identifies a reason, so the data must
            // not contain it twice.
            CodeProperty = new UbiProperty (this, "Code", UbiString.Domain.Make (40, UbiString.Domain.CmpEnum.Cmp, default(UbiString.Domain.CharConstraintEnum)), UbiProperty.Flags.Required);
            // Libelle is optional, up to 100 characters, and compared the same way as Code.
            LibelleProperty = new UbiProperty (this, "Libelle", UbiString.Domain.Make (100, UbiString.Domain.CmpEnum.Cmp, default(UbiString.Domain.CharConstraintEnum), false, true));
            // The nullable boolean keeps three states, so an unset default interruption stays
            // apart from an explicit false.
            AvecInterruptionDefautProperty = new UbiProperty (this, "AvecInterruptionDefaut", UbiBoolean.NullableDomain);

            // The single column key makes Code unique across all change reasons; loading a second
            // reason with the same code clashes.
            MakeSecondaryKey (new UbiProperty[] {
				CodeProperty
			}, true);

            TableName = "MotifChangementSituationDADSU";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode ();
        }
        #endregion Constructor

        #region NewCollection

        /// <summary>
        /// Create a new collection of IMotifChangementSituationDADSUs.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IMotifChangementSituationDADSU> NewCollection () {
            return (UbiList<IMotifChangementSituationDADSU>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IMotifChangementSituationDADSU> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            return "AlteTra.Model.DeclarationDADSU.IMotifChangementSituationDADSU";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion MotifChangementSituationDADSUModel
    #region MotifAbsenceDADSUModel

    /// <summary>
    /// IMotifAbsenceDADSU to be used to instantiate the UbiDomains statically tol be used for UbiObject Instantiation. With attributes.
    /// </summary>
    /// <remarks>
    /// Do not use for domains!
    /// </remarks>
    [Serializable]
    public abstract class MotifAbsenceDADSUModel : PaieTransactableModel {

        #region Fields

        /// <summary>
        /// Code property.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        /// <summary>
        /// Libelle property.
        /// </summary>
        public readonly UbiProperty LibelleProperty;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        protected MotifAbsenceDADSUModel (UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "MotifAbsenceDADSU") {

            // Same 40 character required code as the change reasons, but held in its own table, so
            // the same code may appear as both an absence reason and a change reason.
            CodeProperty = new UbiProperty (this, "Code", UbiString.Domain.Make (40, UbiString.Domain.CmpEnum.Cmp, default(UbiString.Domain.CharConstraintEnum)), UbiProperty.Flags.Required);
            LibelleProperty = new UbiProperty (this, "Libelle", UbiString.Domain.Make (100, UbiString.Domain.CmpEnum.Cmp, default(UbiString.Domain.CharConstraintEnum), false, true));

            // Makes the absence code unique within absence reasons only.
            MakeSecondaryKey (new UbiProperty[] {
				CodeProperty
			}, true);

            TableName = "MotifAbsenceDADSU";
            CanHaveFactoryPatcher = false;
            ConstructorUserCode ();
        }
        #endregion Constructor

        #region NewCollection

        /// <summary>
        /// Create a new collection of IMotifAbsenceDADSUs.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IMotifAbsenceDADSU> NewCollection () {
            return (UbiList<IMotifAbsenceDADSU>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IMotifAbsenceDADSU> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            return "AlteTra.Model.DeclarationDADSU.IMotifAbsenceDADSU";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion MotifAbsenceDADSUModel
    #region HonoraireValeurDADSUModel

    /// <summary>
    /// HonoraireValeurDADSU - 
    /// </summary>
    ///
    [Serializable]
    public abstract class HonoraireValeurDADSUModel : PaieTransactableModel {

        #region Fields

        /// <summary>
        /// Commissions property.
        /// </summary>
        public readonly UbiProperty CommissionsProperty;
        /// <summary>
        /// Courtages property.
        /// </summary>
        public readonly UbiProperty CourtagesProperty;
        /// <summary>
        /// HonorairesVacations property.
        /// </summary>
        public readonly UbiProperty HonorairesVacationsProperty;
        /// <summary>
        /// Ristournes property.
        /// </summary>
        public readonly UbiProperty RistournesProperty;
        /// <summary>
        /// JetonsPresence property.
        /// </summary>
        public readonly UbiProperty JetonsPresenceProperty;
        /// <summary>
        /// DroitsAuteur property.
        /// </summary>
        public readonly UbiProperty DroitsAuteurProperty;
        /// <summary>
        /// DroitsInventeur property.
        /// </summary>
        public readonly UbiProperty DroitsInventeurProperty;
        /// <summary>
        /// AutresRemunerations property.
        /// </summary>
        public readonly UbiProperty AutresRemunerationsProperty;
        /// <summary>
        /// RetenueImpotsRevenu property.
        /// </summary>
        public readonly UbiProperty RetenueImpotsRevenuProperty;
        /// <summary>
        /// Nourriture property.
        /// </summary>
        public readonly UbiProperty NourritureProperty;
        /// <summary>
        /// Logement property.
        /// </summary>
        public readonly UbiProperty LogementProperty;
        /// <summary>
        /// Voiture property.
        /// </summary>
        public readonly UbiProperty VoitureProperty;
        /// <summary>
        /// NouvellesTechnologies property.
        /// </summary>
        public readonly UbiProperty NouvellesTechnologiesProperty;
        /// <summary>
        /// AutreAvantage property.
        /// </summary>
        public readonly UbiProperty AutreAvantageProperty;
        /// <summary>
        /// AllocationsForfaitaires property.
        /// </summary>
        public readonly UbiProperty AllocationsForfaitairesProperty;
        /// <summary>
        /// Remboursement property.
        /// </summary>
        public readonly UbiProperty RemboursementProperty;
        /// <summary>
        /// PriseEnChargeEmployeur property.
        /// </summary>
        public readonly UbiProperty PriseEnChargeEmployeurProperty;
        /// <summary>
        /// TVADroitsAuteurs property.
        /// </summary>
        public readonly UbiProperty TVADroitsAuteursProperty;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        protected HonoraireValeurDADSUModel (UbiBaseWorld world, Type type)
            : this(world, type, "IHonoraireValeurDADSU", "HonoraireValeurDADSU") {
            // This overload exists only to register the abstract base type under its interface
            // name; concrete subclasses call the four-argument constructor and are not marked
            // abstract.
            IsAbstract = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="world">The world it lives in.</param>
        /// <param name="type">The implementation type for instance, may be null.</param>
        /// <param name="name">Simple name.</param>
        /// <param name="externalName">External name.</param>
        protected HonoraireValeurDADSUModel (UbiBaseWorld world, Type type, string name, string externalName)
            : base(world, type, name, externalName) {

            // Every amount uses the same shared DecimalMontant domain of 20 digits with 5
            // decimals, leaving 15 before the point, for example 123456789012345.12345; changing
            // one category alone makes it differ from the others.
            CommissionsProperty = new UbiProperty (this, "Commissions", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            CourtagesProperty = new UbiProperty (this, "Courtages", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            HonorairesVacationsProperty = new UbiProperty (this, "HonorairesVacations", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            RistournesProperty = new UbiProperty (this, "Ristournes", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            JetonsPresenceProperty = new UbiProperty (this, "JetonsPresence", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            DroitsAuteurProperty = new UbiProperty (this, "DroitsAuteur", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            DroitsInventeurProperty = new UbiProperty (this, "DroitsInventeur", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            AutresRemunerationsProperty = new UbiProperty (this, "AutresRemunerations", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            RetenueImpotsRevenuProperty = new UbiProperty (this, "RetenueImpotsRevenu", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            NourritureProperty = new UbiProperty (this, "Nourriture", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            LogementProperty = new UbiProperty (this, "Logement", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            VoitureProperty = new UbiProperty (this, "Voiture", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            NouvellesTechnologiesProperty = new UbiProperty (this, "NouvellesTechnologies", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            AutreAvantageProperty = new UbiProperty (this, "AutreAvantage", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            AllocationsForfaitairesProperty = new UbiProperty (this, "AllocationsForfaitaires", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            RemboursementProperty = new UbiProperty (this, "Remboursement", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            PriseEnChargeEmployeurProperty = new UbiProperty (this, "PriseEnChargeEmployeur", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            TVADroitsAuteursProperty = new UbiProperty (this, "TVADroitsAuteurs", UbiDecimal.Domain.Make (20, 5, true, "DecimalMontant"));
            // The table name is set here, after the properties are built, and a subclass sets its
            // own afterwards, which replaces this one for the concrete type.
            TableName = "HonoraireValeurDADSU";
            CanHaveFactoryPatcher = false;
            // AddGdprProperties is virtual, so from here it dispatches to the most derived
            // override; HonoraireDADSUModel's override then runs before its own constructor body
            // has assigned its properties, and those are still null at this point.
            AddGdprProperties ();
            ConstructorUserCode ();
        }
        #endregion Constructor

        #region GDPR

        /// <summary>
        /// (instance method)
        /// Add the Gdpr properties.
        /// The base method must be called before specific properties are added to the list.
        /// </summary>
        protected override void AddGdprProperties () {
            base.AddGdprProperties ();
            GdprProperties.Add (new GdprProperty (CommissionsProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (CourtagesProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (HonorairesVacationsProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (RistournesProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (JetonsPresenceProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (DroitsAuteurProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (DroitsInventeurProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (AutresRemunerationsProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (RetenueImpotsRevenuProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (NourritureProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (LogementProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (VoitureProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (NouvellesTechnologiesProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (AutreAvantageProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (AllocationsForfaitairesProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (RemboursementProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (PriseEnChargeEmployeurProperty, GdprLevel.Level1));
            GdprProperties.Add (new GdprProperty (TVADroitsAuteursProperty, GdprLevel.Level1));
        }
        #endregion GDPR

        #region NewCollection

        /// <summary>
        /// Create a new collection of IHonoraireValeurDADSUs.
        /// </summary>
        /// <returns>The collection.</returns>
        public UbiList<IHonoraireValeurDADSU> NewCollection () {
            return (UbiList<IHonoraireValeurDADSU>)(object)base.NewCollection ();
        }

        /// <summary>
        /// Create a new UbiCollection, without having to cast.
        /// </summary>
        /// <remarks>
        /// We do the instantiation to avoid the call to ConstrainByDepth()/ReFetch() etc. as part of Evaluate. It's a lot to ask from a subclass.
        /// </remarks>
        /// <param name="contents">Contents</param>
        /// <param name="sortExpressions">sortExpressions</param>
        /// <param name="sortBits">sortBits</param>
        /// <param name="restrictingValues">restrictingValues</param>
        /// <param name="readOnly">readOnly</param>
        /// <returns>the collection.</returns>
        public override UbiCollection NewCollection (object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IHonoraireValeurDADSU> (this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        #endregion NewCollection


        #region Core Features

        /// <summary>
        /// Gets the default registration key.
        /// </summary>
        protected override string GetDefaultRegistrationKey () {
            return "AlteTra.Model.DeclarationDADSU.IHonoraireValeurDADSU";
        }

        #endregion Core Features

        #region ResourceManager
        /// <summary>
        /// Gets the resource manager of the strings.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager () {
            return DeclarationDADSUBaseStrings.ResourceManager;
        }
        #endregion ResourceManager


        #region Things that should be "partial"
        private void ConstructorUserCode () {
        }
        #endregion Things that should be "partial"
    }
    #endregion HonoraireValeurDADSUModel
}
