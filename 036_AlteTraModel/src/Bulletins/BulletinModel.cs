/*
 * Describes the payslip entity ("Bulletin") to the Valdera metadata layer, and upgrades stored
 * payslip data when an older schema version is opened. The constructor builds every property
 * descriptor with its value domain and flags, then sets up the entity services, a secondary key, a
 * reference for the position id, the Gdpr levels and a sequence on Code, and finally calls a user
 * hook. NewCollection overloads return lists typed to IBulletin. When the stored metamodel version
 * is older than the world's, UserDefinedSchemaPatch runs up to three ordered data migrations
 * inside transactions: below 27 it requalifies "reprise" payslips, below 28 it copies stored
 * printed payment dates, and below 30 it validates reprise payslips.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using MP = AlteTra.Model.Main.PaieOutils;
using static AlteTra.Model.Bulletins.BulletinsBaseStrings;
using UBI = Valdera.Kernel;
using BLO = Valdera.Kernel.Meta;
using COLL = Valdera.Kernel.Collections;
using DATE = Valdera.Kernel.DateTime;
using DOM = Valdera.Kernel.Domains;
using XGUID = Valdera.Kernel.Core.UbiGuid;
using XINT = Valdera.Kernel.Core.UbiInteger;
using XENUM = Valdera.Kernel.Domains.UbiCSharpEnum;
using XDECIMAL = Valdera.Kernel.Core.UbiDecimal;
using XBOOLEAN = Valdera.Kernel.Core.UbiBoolean;
using XARRAY = Valdera.Kernel.Core.UbiByteArray;
using XSTRING = Valdera.Kernel.Core.UbiString;
using EXP = Valdera.Kernel.Expressions;
using SQL = Valdera.Kernel.Sql;
using INFO = Valdera.Kernel.Meta.Information;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Classe du modèle BulletinModel.
    /// </summary>
    [Serializable]
    public abstract class BulletinModel : PaieTransactableModel
    {
        #region Properties

        /// <summary>
        /// Each public readonly descriptor is assigned exactly once in the constructor below and is
        /// then the handle callers use to reach that property's metadata. Adding a property means
        /// declaring it here, building it in the constructor and, if needed, listing it in
        /// AddGdprProperties.
        /// </summary>
        public readonly BLO.UbiProperty DateDebutProperty;
        public readonly BLO.UbiProperty DateFinProperty;
        public readonly BLO.UbiProperty NumeroProperty;
        public readonly BLO.UbiProperty StatutInterneProperty;
        public readonly BLO.UbiProperty PassationComptableFaiteProperty;
        public readonly BLO.UbiProperty BrutProperty;
        public readonly BLO.UbiProperty NetAPayerProperty;
        public readonly BLO.UbiProperty EditionPdfProperty;
        public readonly BLO.UbiProperty HeuresTravailleesProperty;
        public readonly BLO.UbiProperty HeuresSupplementairesProperty;
        public readonly BLO.UbiProperty ValideSageProperty;
        public readonly BLO.UbiProperty ValideExpertProperty;
        public readonly BLO.UbiProperty StatutValidationProperty;
        public readonly BLO.UbiProperty DatePaiementProperty;
        public readonly BLO.UbiProperty IdSalariePosteProperty;
        public readonly BLO.UbiProperty CodeProperty;
        public readonly BLO.UbiProperty DateLegaleCalculProperty;
        public readonly BLO.UbiProperty BulletinSuivantProperty;
        public readonly BLO.UbiProperty BulletinPrecedentProperty;
        public readonly BLO.UbiProperty TypeProperty;
        public readonly BLO.UbiProperty CalculDecalageDesactivePourFiltreProperty;
        public readonly BLO.UbiProperty CPAcquisAnneePrecedenteProperty;
        public readonly BLO.UbiProperty CPPrisAnneePrecedenteProperty;
        public readonly BLO.UbiProperty CPResteAnneePrecedenteProperty;
        public readonly BLO.UbiProperty CPAcquisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty CPPrisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty CPResteAnneeEnCoursProperty;
        public readonly BLO.UbiProperty ChargesSalarialesProperty;
        public readonly BLO.UbiProperty ChargesPatronalesProperty;
        public readonly BLO.UbiProperty NetImposableProperty;
        public readonly BLO.UbiProperty BrutAnnuelProperty;
        public readonly BLO.UbiProperty NetAPayerAnnuelProperty;
        public readonly BLO.UbiProperty ChargesPatronalesAnnuellesProperty;
        public readonly BLO.UbiProperty ChargesSalarialesAnnuellesProperty;
        public readonly BLO.UbiProperty NetImposableAnnuelProperty;
        public readonly BLO.UbiProperty PlafondSecuProperty;
        public readonly BLO.UbiProperty DatePaiementImprimeeStockeeProperty;
        public readonly BLO.UbiProperty DatePaiementImprimeeProperty;
        public readonly BLO.UbiProperty DateImpressionProperty;
        public readonly BLO.UbiProperty IncompletProperty;
        public readonly BLO.UbiProperty MessageIncompletProperty;
        public readonly BLO.UbiProperty MessageIncompletHtmlProperty;
        public readonly BLO.UbiProperty DatePremierCalculProperty;
        public readonly BLO.UbiProperty DateCalculProperty;
        public readonly BLO.UbiProperty DatePremiereImpressionProperty;
        public readonly BLO.UbiProperty DatePremiereValidationProperty;
        public readonly BLO.UbiProperty DateValidationProperty;
        public readonly BLO.UbiProperty RTTAcquisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty RTTPrisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty RTTResteAnneeEnCoursProperty;
        public readonly BLO.UbiProperty DS_DateValiditeProperty;
        public readonly BLO.UbiProperty StatsTempsDernierCalculProperty;
        public readonly BLO.UbiProperty StatsNombreDeCalculsProperty;
        public readonly BLO.UbiProperty StatsTempsTotalCalculsProperty;
        public readonly BLO.UbiProperty DecalageDePaieProperty;
        public readonly BLO.UbiProperty DateDebutRattachementProperty;
        public readonly BLO.UbiProperty DateFinRattachementProperty;
        public readonly BLO.UbiProperty DateDeclarationProperty;
        public readonly BLO.UbiProperty DateDeclarationPaieProperty;
        public readonly BLO.UbiProperty RCAcquisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty RCPrisAnneeEnCoursProperty;
        public readonly BLO.UbiProperty RCResteAnneeEnCoursProperty;
        public readonly BLO.UbiProperty DateReferenceCalculProperty;
        public readonly BLO.UbiProperty CongesAnterieursAcquisProperty;
        public readonly BLO.UbiProperty CongesAnterieursPrisProperty;
        public readonly BLO.UbiProperty CongesAnterieursResteProperty;
        public readonly BLO.UbiProperty CotisationPeriodeEnCoursProperty;
        public readonly BLO.UbiProperty EstExcluPASProperty;
        public readonly BLO.UbiProperty NetAPayerAvantImpotProperty;
        public readonly BLO.UbiProperty NetAPayerAvantImpotSouhaiteProperty;
        /// <summary>
        /// The descriptors from here down are built with an index expression string; the expression
        /// decides how the related objects are looked up, instead of the value being held in a
        /// column.
        /// </summary>
        public readonly BLO.UbiProperty BulletinRubriquesProperty;
        public readonly BLO.UbiProperty BulletinCumulsProperty;
        public readonly BLO.UbiProperty BulletinVariablesProperty;
        public readonly BLO.UbiProperty BulletinCompteursProperty;
        public readonly BLO.UbiProperty BulletinProfilProperty;
        public readonly BLO.UbiProperty BulletinTranchesProperty;
        public readonly BLO.UbiProperty BulletinCumulVariablesProperty;
        public readonly BLO.UbiProperty BulletinParametresProperty;
        public readonly BLO.UbiProperty BulletinCumulsDSIJExternesProperty;
        public readonly BLO.UbiProperty BulletinCumulsDADSUExternesProperty;
        /// <summary>
        /// Resolved through the primary key of ISalariePoste using IdSalariePoste, so it stays in
        /// step with the id property rather than being stored on its own.
        /// </summary>
        public readonly BLO.UbiProperty SalariePosteProperty;
        /// <summary>
        /// Two views of the same regularisation objects, reached through two different indexes:
        /// this payslip in the erroneous role or in the correcting role.
        /// </summary>
        public readonly BLO.UbiProperty BulletinEnErreurRegularisationsProperty;
        public readonly BLO.UbiProperty BulletinCorrectifRegularisationsProperty;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur de la class BulletinModel.
        /// </summary>
        /// <param name="world">Référence à la classe BLO.UbiBaseWorld</param>
        /// <param name="type">Type d'objet defini dans le modèle (= typeof(BulletinImpl) générée par UBS).</param>
        /// <param name="name">Name passé au constructeur de la classe BLO.UbiClass.</param>
        protected BulletinModel(BLO.UbiBaseWorld world, Type type, string name) : base(world, type, name, "Bulletin")
        {
            #region Properties Initialize

            // Both period bounds carry MustBeChecked and MustBeDone; they also take part in the
            // secondary key built further down, in DateFin-then-DateDebut order.
            DateDebutProperty = new BLO.UbiProperty(this, "DateDebut", DATE.UbiDate.DefaultDomain,
                BLO.UbiProperty.Flags.MustBeChecked | BLO.UbiProperty.Flags.MustBeDone);
            DateFinProperty = new BLO.UbiProperty(this, "DateFin", DATE.UbiDate.DefaultDomain,
                BLO.UbiProperty.Flags.MustBeChecked | BLO.UbiProperty.Flags.MustBeDone);
            // Numero is an Int32 and is the last member of the secondary key, so it separates
            // payslips of one position that share the same dates and validity date.
            NumeroProperty = new BLO.UbiProperty(this, "Numero", XINT.Int32Domain,
                BLO.UbiProperty.Flags.MustBeChecked | BLO.UbiProperty.Flags.MustBeDone);
            // The status domain is built from StatutBulletinEnum, so only members of that enum are
            // accepted; the version 30 migration below writes StatutBulletinEnum.Valide here.
            StatutInterneProperty = new BLO.UbiProperty(this, "StatutInterne", XENUM.Domain.MakeDomain(typeof(StatutBulletinEnum), false),
                BLO.UbiProperty.Flags.MustBeChecked | BLO.UbiProperty.Flags.MustBeDone);
            PassationComptableFaiteProperty = new BLO.UbiProperty(this, "PassationComptableFaite", XBOOLEAN.DefaultDomain,
                BLO.UbiProperty.Flags.MustBeChecked);
            // Money amounts here and below share one decimal domain, made with arguments 20 and 5
            // and the "DecimalMontant" tag. Hours and leave counters use arguments 10 and 2 with
            // no tag, so the two families are not interchangeable.
            BrutProperty = new BLO.UbiProperty(this, "Brut", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            // SetIsResult is called on a descriptor right after it is built; the same pairing is
            // repeated for each read-only computed value below.
            BrutProperty.SetIsResult();
            NetAPayerProperty = new BLO.UbiProperty(this, "NetAPayer", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            NetAPayerProperty.SetIsResult();
            // The PDF rendering is a byte array property with no flags at all, yet it is still
            // marked as a result. It is also registered at Gdpr Level3 in AddGdprProperties.
            EditionPdfProperty = new BLO.UbiProperty(this, "EditionPdf", XARRAY.Domain.Make(true));
            EditionPdfProperty.SetIsResult();
            HeuresTravailleesProperty = new BLO.UbiProperty(this, "HeuresTravaillees", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            HeuresTravailleesProperty.SetIsResult();
            HeuresSupplementairesProperty = new BLO.UbiProperty(this, "HeuresSupplementaires", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            HeuresSupplementairesProperty.SetIsResult();
            // The two validation booleans carry only MustBeChecked, with no ReadOnly flag, so
            // unlike the computed totals they can be written directly.
            ValideSageProperty = new BLO.UbiProperty(this, "ValideSage", XBOOLEAN.DefaultDomain, BLO.UbiProperty.Flags.MustBeChecked);
            ValideExpertProperty = new BLO.UbiProperty(this, "ValideExpert", XBOOLEAN.DefaultDomain, BLO.UbiProperty.Flags.MustBeChecked);
            // Status text uses a 100-length string domain with NoCmp and NoConstraint, the same
            // shape used for the two incomplete-message properties further down.
            StatutValidationProperty = new BLO.UbiProperty(this, "StatutValidation", XSTRING.Domain.Make(100, XSTRING.Domain.CmpEnum.NoCmp, XSTRING.Domain.CharConstraintEnum.NoConstraint), BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored);
            StatutValidationProperty.SetIsResult();
            // DatePaiement is writable. The migrations for versions 27 and 28 below overwrite it,
            // the first by recomputing it and the second by copying the stored printed date.
            DatePaiementProperty = new BLO.UbiProperty(this, "DatePaiement", DATE.UbiDate.DefaultDomain, BLO.UbiProperty.Flags.MustBeChecked);
            // GUID of the employee position. It heads the secondary key and is later given a
            // property reference to IPaieTransactable.InstanceId, and SalariePoste is resolved
            // from it.
            IdSalariePosteProperty = new BLO.UbiProperty(this, "IdSalariePoste", XGUID.DefaultDomain, BLO.UbiProperty.Flags.MustBeChecked);
            // Code is a 50-character string; the sequence registered at the end of the constructor
            // is bound to this descriptor.
            CodeProperty = new BLO.UbiProperty(this, "Code", XSTRING.Domain.Make(50, false), BLO.UbiProperty.Flags.MustBeChecked);
            DateLegaleCalculProperty = new BLO.UbiProperty(this, "DateLegaleCalcul", DATE.UbiDate.DefaultDomain,
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            DateLegaleCalculProperty.SetIsResult();
            // The domain is named by the full interface name in a string, the same text returned
            // by GetDefaultRegistrationKey. Renaming IBulletin therefore requires updating these
            // strings as well.
            BulletinSuivantProperty = new BLO.UbiProperty(this, "BulletinSuivant", new BLO.UbiDomainThunk("AlteTra.Model.Bulletins.IBulletin"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            BulletinSuivantProperty.SetIsResult();
            BulletinPrecedentProperty = new BLO.UbiProperty(this, "BulletinPrecedent", new BLO.UbiDomainThunk("AlteTra.Model.Bulletins.IBulletin"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            BulletinPrecedentProperty.SetIsResult();
            // Type holds a TypeBulletinEnum value; the version 27 migration reads it to pick out
            // Normal and RepriseCPEnCours payslips and may rewrite it to RepriseCPPrecedent.
            TypeProperty = new BLO.UbiProperty(this, "Type", XENUM.Domain.MakeDomain(typeof(TypeBulletinEnum), false),
                BLO.UbiProperty.Flags.MustBeChecked);
            CalculDecalageDesactivePourFiltreProperty = new BLO.UbiProperty(this, "CalculDecalageDesactivePourFiltre", XBOOLEAN.DefaultDomain,
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CalculDecalageDesactivePourFiltreProperty.SetIsResult();
            // The paid-leave counters (earned, taken, remaining, for the previous and current
            // year) all use the 10/2 decimal domain. Each is read-only, stored and marked as a
            // result, and each is Gdpr Level1.
            CPAcquisAnneePrecedenteProperty = new BLO.UbiProperty(this, "CPAcquisAnneePrecedente", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPAcquisAnneePrecedenteProperty.SetIsResult();
            CPPrisAnneePrecedenteProperty = new BLO.UbiProperty(this, "CPPrisAnneePrecedente", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPPrisAnneePrecedenteProperty.SetIsResult();
            CPResteAnneePrecedenteProperty = new BLO.UbiProperty(this, "CPResteAnneePrecedente", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPResteAnneePrecedenteProperty.SetIsResult();
            CPAcquisAnneeEnCoursProperty = new BLO.UbiProperty(this, "CPAcquisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPAcquisAnneeEnCoursProperty.SetIsResult();
            CPPrisAnneeEnCoursProperty = new BLO.UbiProperty(this, "CPPrisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPPrisAnneeEnCoursProperty.SetIsResult();
            CPResteAnneeEnCoursProperty = new BLO.UbiProperty(this, "CPResteAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CPResteAnneeEnCoursProperty.SetIsResult();
            ChargesSalarialesProperty = new BLO.UbiProperty(this, "ChargesSalariales", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            ChargesSalarialesProperty.SetIsResult();
            ChargesPatronalesProperty = new BLO.UbiProperty(this, "ChargesPatronales", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            ChargesPatronalesProperty.SetIsResult();
            NetImposableProperty = new BLO.UbiProperty(this, "NetImposable", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            NetImposableProperty.SetIsResult();
            BrutAnnuelProperty = new BLO.UbiProperty(this, "BrutAnnuel", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            BrutAnnuelProperty.SetIsResult();
            NetAPayerAnnuelProperty = new BLO.UbiProperty(this, "NetAPayerAnnuel", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            NetAPayerAnnuelProperty.SetIsResult();
            ChargesPatronalesAnnuellesProperty = new BLO.UbiProperty(this, "ChargesPatronalesAnnuelles", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            ChargesPatronalesAnnuellesProperty.SetIsResult();
            ChargesSalarialesAnnuellesProperty = new BLO.UbiProperty(this, "ChargesSalarialesAnnuelles", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            ChargesSalarialesAnnuellesProperty.SetIsResult();
            NetImposableAnnuelProperty = new BLO.UbiProperty(this, "NetImposableAnnuel", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            NetImposableAnnuelProperty.SetIsResult();
            PlafondSecuProperty = new BLO.UbiProperty(this, "PlafondSecu", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            PlafondSecuProperty.SetIsResult();
            // DatePaiementImprimeeStockee has no flags and is writable. The version 28 migration
            // uses it as the source for DatePaiement whenever it is non-null.
            DatePaiementImprimeeStockeeProperty = new BLO.UbiProperty(this, "DatePaiementImprimeeStockee", DATE.UbiDate.DefaultDomain);
            // The read-only printed date has no Stored flag, unlike the writable stored copy on
            // the previous line.
            DatePaiementImprimeeProperty = new BLO.UbiProperty(this, "DatePaiementImprimee", DATE.UbiDate.DefaultDomain, BLO.UbiProperty.Flags.ReadOnly);
            DatePaiementImprimeeProperty.SetIsResult();
            DateImpressionProperty = new BLO.UbiProperty(this, "DateImpression", DATE.UbiDate.DefaultDomain);
            IncompletProperty = new BLO.UbiProperty(this, "Incomplet", XBOOLEAN.DefaultDomain, BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            IncompletProperty.SetIsResult();
            MessageIncompletProperty = new BLO.UbiProperty(this, "MessageIncomplet", XSTRING.Domain.Make(100, XSTRING.Domain.CmpEnum.NoCmp, XSTRING.Domain.CharConstraintEnum.NoConstraint), BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored);
            MessageIncompletProperty.SetIsResult();
            MessageIncompletHtmlProperty = new BLO.UbiProperty(this, "MessageIncompletHtml", XSTRING.Domain.Make(100, XSTRING.Domain.CmpEnum.NoCmp, XSTRING.Domain.CharConstraintEnum.NoConstraint), BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored);
            MessageIncompletHtmlProperty.SetIsResult();
            // The first and last calculation, printing and validation dates are built with no
            // flags, so none of them is read-only or required to be checked.
            DatePremierCalculProperty = new BLO.UbiProperty(this, "DatePremierCalcul", DATE.UbiDate.DefaultDomain);
            DateCalculProperty = new BLO.UbiProperty(this, "DateCalcul", DATE.UbiDate.DefaultDomain);
            DatePremiereImpressionProperty = new BLO.UbiProperty(this, "DatePremiereImpression", DATE.UbiDate.DefaultDomain);
            DatePremiereValidationProperty = new BLO.UbiProperty(this, "DatePremiereValidation", DATE.UbiDate.DefaultDomain);
            DateValidationProperty = new BLO.UbiProperty(this, "DateValidation", DATE.UbiDate.DefaultDomain);
            RTTAcquisAnneeEnCoursProperty = new BLO.UbiProperty(this, "RTTAcquisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            RTTAcquisAnneeEnCoursProperty.SetIsResult();
            RTTPrisAnneeEnCoursProperty = new BLO.UbiProperty(this, "RTTPrisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            RTTPrisAnneeEnCoursProperty.SetIsResult();
            RTTResteAnneeEnCoursProperty = new BLO.UbiProperty(this, "RTTResteAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            RTTResteAnneeEnCoursProperty.SetIsResult();
            DS_DateValiditeProperty = new BLO.UbiProperty(this, "DS_DateValidite", DATE.UbiDate.DefaultDomain);
            // The timing figures reuse the money decimal domain, while the calculation count is an
            // Int32. All three carry only MustBeChecked.
            StatsTempsDernierCalculProperty = new BLO.UbiProperty(this, "StatsTempsDernierCalcul", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"), BLO.UbiProperty.Flags.MustBeChecked);
            StatsNombreDeCalculsProperty = new BLO.UbiProperty(this, "StatsNombreDeCalculs", XINT.Int32Domain, BLO.UbiProperty.Flags.MustBeChecked);
            StatsTempsTotalCalculsProperty = new BLO.UbiProperty(this, "StatsTempsTotalCalculs", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"), BLO.UbiProperty.Flags.MustBeChecked);
            // DecalageDePaie is the only property in this class built on the nullable boolean
            // domain, so it can hold true, false or no value.
            DecalageDePaieProperty = new BLO.UbiProperty(this, "DecalageDePaie", XBOOLEAN.NullableDomain);
            DateDebutRattachementProperty = new BLO.UbiProperty(this, "DateDebutRattachement", DATE.UbiDate.DefaultDomain);
            DateFinRattachementProperty = new BLO.UbiProperty(this, "DateFinRattachement", DATE.UbiDate.DefaultDomain);
            DateDeclarationProperty = new BLO.UbiProperty(this, "DateDeclaration", DATE.UbiDate.DefaultDomain);
            DateDeclarationPaieProperty = new BLO.UbiProperty(this, "DateDeclarationPaie", DATE.UbiDate.DefaultDomain);
            RCAcquisAnneeEnCoursProperty = new BLO.UbiProperty(this, "RCAcquisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            RCAcquisAnneeEnCoursProperty.SetIsResult();
            RCPrisAnneeEnCoursProperty = new BLO.UbiProperty(this, "RCPrisAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            RCPrisAnneeEnCoursProperty.SetIsResult();
            RCResteAnneeEnCoursProperty = new BLO.UbiProperty(this, "RCResteAnneeEnCours", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            RCResteAnneeEnCoursProperty.SetIsResult();
            // The reference calculation date is a stored, read-only result like DateLegaleCalcul,
            // but its flags are listed in a different order; the order of the bits in the OR does
            // not matter.
            DateReferenceCalculProperty = new BLO.UbiProperty(this, "DateReferenceCalcul", DATE.UbiDate.DefaultDomain,
                BLO.UbiProperty.Flags.MustBeChecked | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly);
            DateReferenceCalculProperty.SetIsResult();
            CongesAnterieursAcquisProperty = new BLO.UbiProperty(this, "CongesAnterieursAcquis", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CongesAnterieursAcquisProperty.SetIsResult();
            CongesAnterieursPrisProperty = new BLO.UbiProperty(this, "CongesAnterieursPris", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CongesAnterieursPrisProperty.SetIsResult();
            CongesAnterieursResteProperty = new BLO.UbiProperty(this, "CongesAnterieursReste", XDECIMAL.Domain.Make(10, 2, false),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            CongesAnterieursResteProperty.SetIsResult();
            CotisationPeriodeEnCoursProperty = new BLO.UbiProperty(this, "CotisationPeriodeEnCours", XBOOLEAN.DefaultDomain,
                BLO.UbiProperty.Flags.MustBeChecked);
            // EstExcluPAS is a boolean computed value: stored, read-only, checked and marked as a
            // result.
            EstExcluPASProperty = new BLO.UbiProperty(this, "EstExcluPAS", XBOOLEAN.DefaultDomain, BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            EstExcluPASProperty.SetIsResult();
            NetAPayerAvantImpotProperty = new BLO.UbiProperty(this, "NetAPayerAvantImpot", XDECIMAL.Domain.Make(20, 5, false, "DecimalMontant"),
                BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            NetAPayerAvantImpotProperty.SetIsResult();
            // Despite its name, this property is a boolean. The amount itself is the decimal
            // NetAPayerAvantImpot on the line above.
            NetAPayerAvantImpotSouhaiteProperty = new BLO.UbiProperty(this, "NetAPayerAvantImpotSouhaite", XBOOLEAN.DefaultDomain,
                BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.ReadOnly | BLO.UbiProperty.Flags.MustBeChecked);
            NetAPayerAvantImpotSouhaiteProperty.SetIsResult();
            // The lines are the composite children whose IBulletinRubrique secondary key starts
            // with this payslip's InstanceId; the three wildcards accept any value for the
            // remaining key parts.
            BulletinRubriquesProperty = new BLO.UbiProperty(this, "BulletinRubriques", COLL.UbiCollection.DefaultDomain,
                          "IBulletinRubrique.IdxSecondaryKey(InstanceId,*,*,*)", BLO.UbiProperty.Flags.Composite);
            BulletinCumulsProperty = new BLO.UbiProperty(this, "BulletinCumuls", COLL.UbiCollection.DefaultDomain,
                          "IBulletinCumul.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            BulletinVariablesProperty = new BLO.UbiProperty(this, "BulletinVariables", COLL.UbiCollection.DefaultDomain,
                          "IBulletinVariable.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            BulletinCompteursProperty = new BLO.UbiProperty(this, "BulletinCompteurs", COLL.UbiCollection.DefaultDomain,
                          "IBulletinCompteur.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            // The profile is a single composite child found through IdxBulletin(InstanceId).
            // Unlike the collection children, it also carries Stored and MustBeChecked.
            BulletinProfilProperty = new BLO.UbiProperty(this, "BulletinProfil", new BLO.UbiDomainThunk("AlteTra.Model.Bulletins.IBulletinProfil"),
                          "IBulletinProfil.IdxBulletin(InstanceId)", BLO.UbiProperty.Flags.Composite | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            BulletinTranchesProperty = new BLO.UbiProperty(this, "BulletinTranches", COLL.UbiCollection.DefaultDomain,
                          "IBulletinTranche.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            BulletinCumulVariablesProperty = new BLO.UbiProperty(this, "BulletinCumulVariables", COLL.UbiCollection.DefaultDomain,
                          "IBulletinCumulVariable.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            // The parameters object follows the same single-child pattern as the profile. The
            // version 27 migration passes it to CalculeDatePaiement.
            BulletinParametresProperty = new BLO.UbiProperty(this, "BulletinParametres", new BLO.UbiDomainThunk("AlteTra.Model.Bulletins.IBulletinParametres"),
                          "IBulletinParametres.IdxBulletin(InstanceId)", BLO.UbiProperty.Flags.Composite | BLO.UbiProperty.Flags.Stored | BLO.UbiProperty.Flags.MustBeChecked);
            BulletinCumulsDSIJExternesProperty = new BLO.UbiProperty(this, "BulletinCumulsDSIJExternes", COLL.UbiCollection.DefaultDomain,
                          "IBulletinCumulDSIJExterne.IdxSecondaryKey(InstanceId,*)", BLO.UbiProperty.Flags.Composite);
            // Its secondary key has two wildcard parts after InstanceId; the lines collection has
            // three and the other collections have one.
            BulletinCumulsDADSUExternesProperty = new BLO.UbiProperty(this, "BulletinCumulsDADSUExternes", COLL.UbiCollection.DefaultDomain,
                          "IBulletinCumulDADSUExterne.IdxSecondaryKey(InstanceId,*,*)", BLO.UbiProperty.Flags.Composite);
            // The lookup goes through ISalariePoste.IdxPrimaryKey on IdSalariePoste and has only
            // MustBeChecked, with no Composite flag, so the position is referenced rather than
            // owned.
            SalariePosteProperty = new BLO.UbiProperty(this, "SalariePoste", BLO.UbiBaseObject.DefaultDomain,
                          "ISalariePoste.IdxPrimaryKey(IdSalariePoste)", BLO.UbiProperty.Flags.MustBeChecked);
            // The regularisation collections have no Composite flag, unlike the other child
            // collections, so they are looked up links rather than owned children.
            BulletinEnErreurRegularisationsProperty = new BLO.UbiProperty(this, "BulletinEnErreurRegularisations", COLL.UbiCollection.DefaultDomain,
                          "IBulletinRegularisation.IdxBulletinEnErreur(InstanceId)");
            BulletinCorrectifRegularisationsProperty = new BLO.UbiProperty(this, "BulletinCorrectifRegularisations", COLL.UbiCollection.DefaultDomain,
                          "IBulletinRegularisation.IdxBulletinCorrectif(InstanceId)");
            #endregion
            
            #region Template Code

            // The entity flag and the three service flags enable create, delete and update
            // services for this class.
            IsEntity = true;
            HasCreateService = true;
            HasDeleteService = true;
            HasUpdateService = true;

            // Secondary key in this order: position id, end date, start date, validity date,
            // number. The order of the array sets the order of the key columns, so reordering it
            // changes the key.
            MakeSecondaryKey(new[] {
                IdSalariePosteProperty, DateFinProperty, DateDebutProperty, DS_DateValiditeProperty, NumeroProperty}, true);

            // Points IdSalariePoste at IPaieTransactable.InstanceId through a thunk that is
            // resolved through WorldObject.
            IdSalariePosteProperty.PropertyReferences = new BLO.UbiPropertyThunk[] {new BLO.UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            #endregion

            // The table name matches the "Bulletin" name passed to the base constructor.
            TableName = "Bulletin";
            CanHaveFactoryPatcher = false;
            // Must run after every descriptor above has been assigned, because AddGdprProperties
            // reads those fields; a call placed earlier would register null descriptors.
            AddGdprProperties();
            // Binds a sequence context named "Bulletin" to CodeProperty, so the Code value is tied
            // to that sequence.
            AddSequence(new BLO.UbiSequenceObject.SequenceContext("Bulletin", null, null, "000000000000000", 0L, -1L, false), CodeProperty);
            // Called last, so any code added to the hook sees a fully built model, including the
            // key, the Gdpr list and the sequence.
            ConstructorUserCode();
            // ------------------- Fin du code template --------------------------
        }

        #endregion

        /// <summary>
        /// Marquage des propriétés spéciales : anonymisées, secrétisées, etc.
        /// </summary>
        protected override void AddGdprProperties()
        {
            // The base registrations are added first and kept; this override only appends the
            // payslip-specific entries.
            base.AddGdprProperties();
            // Three entries get Level3 here: the PDF and the two hours figures. Further down, the
            // taxable net and the annual gross, net and taxable figures also get Level3, and every
            // other entry gets Level1.
            GdprProperties.Add(new GdprProperty(EditionPdfProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(HeuresTravailleesProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(HeuresSupplementairesProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(IdSalariePosteProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPAcquisAnneePrecedenteProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPPrisAnneePrecedenteProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPResteAnneePrecedenteProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPAcquisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPPrisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CPResteAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(ChargesSalarialesProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(ChargesPatronalesProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NetImposableProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(BrutAnnuelProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(NetAPayerAnnuelProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(ChargesPatronalesAnnuellesProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(ChargesSalarialesAnnuellesProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NetImposableAnnuelProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(RTTAcquisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RTTPrisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RTTResteAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RCAcquisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RCPrisAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RCResteAnneeEnCoursProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CongesAnterieursAcquisProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CongesAnterieursPrisProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CongesAnterieursResteProperty, GdprLevel.Level1));
        }

        /// <inheritdoc />
        public COLL.UbiList<IBulletin> NewCollection()
        {
            // The explicit cast succeeds only if the parameterless base call yields an
            // UbiList<IBulletin>, such as the one built by the override below; any other
            // collection type makes the cast throw InvalidCastException.
            return (COLL.UbiList<IBulletin>) base.NewCollection();
        }

        /// <inheritdoc />
        public override COLL.UbiCollection NewCollection(
            object[] contents,
            EXP.UbiExpression[] sortExpressions,
            int sortBits,
            object[] restrictingValues,
            bool readOnly)
        {
            // All arguments are passed unchanged, with this model as the owner, so every
            // collection built for this class is typed to IBulletin.
            return new COLL.UbiList<IBulletin>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <inheritdoc />
        protected override string GetDefaultRegistrationKey()
        {
            // Same string as the domain thunks above, so registration and property domains resolve
            // to the same interface.
            return "AlteTra.Model.Bulletins.IBulletin";
        }
        /// <inheritdoc />
        public override ResourceManager GetResourceManager()
        {
            // Localized texts for this class come from BulletinsBaseStrings, which is also
            // imported statically at the top.
            return BulletinsBaseStrings.ResourceManager;
        }
        #region UserDefinedSchemaPatch
        /// <inheritdoc />
        protected override bool DefinesUserDefinedSchemaPatch(INFO.IUbiInformation fromInfo)
        {
            // The patch runs only when the stored version is lower than the world's. For example,
            // stored 26 and current 30 gives true and all three blocks below run, while stored 30
            // gives false and nothing runs.
            return fromInfo.VelnefenMetaModelVersion < this.WorldObject.VelnefenMetaModelVersion;
        }

        /// <inheritdoc />
        protected override void UserDefinedSchemaPatch(INFO.IUbiInformation fromInfo, SQL.UbiSqlConnection cnx,
            BLO.UbiCache cache, string tableName, IList<string> sqlCommands)
        {
            // The base patch is applied before the data migrations below.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
            // The cache's main manager must implement IPaieMainManager, otherwise the cast throws.
            // All three blocks reach the employee, payslip and company data through it.
            var mainMana = (IPaieMainManager)cache.MainManager;
            // The version 27 block is skipped when the company parameters are missing, because it
            // needs MoisConges. The later blocks have no such guard.
            if (fromInfo.VelnefenMetaModelVersion < 27 && mainMana.DossierManager.SocieteParametres != null)
            {
                // Any null along the chain to the company name falls back to the fixed text, so
                // the log header never fails.
                var raisonSociale =
                    mainMana.DossierManager.Societe?.EtablissementPrincipal?.RaisonSociale ??
                    "dossier non initialisé";
                PaieLogMigration.Add($"------------ Début migration Bulletins reprise dossier {raisonSociale} ------------");
                // MoisConges is shifted down by one, so every month test below compares against
                // the month before the configured leave month; with MoisConges = 6 the tests use
                // 5. With MoisConges = 1 the value is 0, which no Month matches, so the equality
                // branches never fire and the UbiDate built below uses December of the same year.
                var moisConges =(Int16)mainMana.DossierManager.SocieteParametres.MoisConges - 1;
                // All changes of this block share one transaction scope; Commit is reached only if
                // every employee is processed without an exception.
                using (var transaction = new UBI.Meta.UbiTransactionScope(mainMana))
                {
                    // Each employee is handled independently: the first payslip is filled in if it
                    // is missing, then that employee's reprise payslips are requalified.
                    foreach (var salarie in mainMana.SalariesManager.GetAllSalaries())
                    {
                        // The position supplies both the first-payslip link and the payslip
                        // collection walked twice below.
                        var poste = salarie.SalariePoste;
                        var premierBulletin = poste.PremierBulletin;
                        // Modification du premier bulletin du salarié si celui-ci n'est pas renseigné
                        if (premierBulletin == null)
                        {
                            // The first Normal payslip met in the enumeration order of
                            // poste.Bulletins becomes the first payslip. The break stops at that
                            // one, so later Normal payslips are ignored.
                            foreach (var bulletin in poste.Bulletins)
                            {
                                if (bulletin.Type == TypeBulletinEnum.Normal)
                                {
                                    poste.PremierBulletin = bulletin;
                                    premierBulletin = bulletin;
                                    PaieLogMigration.Add(string.Format("Premier bulletin salarié {0}, date début : {1}, date fin : {2}", salarie.Code, premierBulletin.DateDebut, premierBulletin.DateFin));
                                    break;
                                }
                            }

                            // Still null means the position has no Normal payslip. This is logged,
                            // and the reprise rules below then take the premierBulletin == null
                            // path.
                            if (premierBulletin == null)
                            {
                                PaieLogMigration.Add("Pas de premier bulletin salarié " + salarie.Code);
                            }
                        }

                        // Modification des bulletins de reprise du salarié dont le flag n'a plus de raison d'être
                        var bulletinsASupprimer = new List<IBulletin>();
                        foreach (var bulletin in poste.Bulletins)
                        {
                            // Only RepriseCPEnCours payslips are examined; every other type passes
                            // through unchanged.
                            if (bulletin.Type == TypeBulletinEnum.RepriseCPEnCours)
                            {
                                PaieLogMigration.Add(string.Format("Bulletin reprise lu, date début : {0}, date fin : {1}", bulletin.DateDebut, bulletin.DateFin));
                                // Bulletin de reprise intégré dans le cycle ou inscrit sur un mois uniquement :
                                //   Le bulletin de reprise ne doit pas ressembler à un bulletin de reprise avec gestion des congés pour requalifier sur le bon type.
                                // Bulletin de reprise sans aucun bulletin référence en dessous :
                                //   Si le bulletin inscrit l'année correspond à la "N-1" du mois de congés, alors son type est reconfiguré
                                // Bulletin de reprise correspondant à un ancien de bulletin de reprise avec gestion des congés
                                //   Réajustement de sa date de fin pour le calendarisé sur l'année
                                if (premierBulletin == null || premierBulletin.DateDebut.Month <= moisConges)
                                {
                                    // Taken when there is no first payslip or it starts on or
                                    // before the shifted leave month. With moisConges 5, a first
                                    // payslip starting in March and a reprise ending in May makes
                                    // the reprise RepriseCPPrecedent.
                                    if (bulletin.DateFin.Month == moisConges )
                                    {
                                        bulletin.Type = TypeBulletinEnum.RepriseCPPrecedent;
                                    }
                                    // Only a December-ending reprise is shortened, and only when a
                                    // first payslip exists. For example, a first payslip starting
                                    // 1 March gives the reprise an end date of the last day of
                                    // February.
                                    if (bulletin.DateFin.Month == 12 && premierBulletin != null)
                                    {
                                        bulletin.DateFin = premierBulletin.DateDebut.AddDays(-1);
                                    }
                                }
                                else if (bulletin.DateFin.Month == 12)
                                {
                                    // Reached when the first payslip starts after the shifted
                                    // leave month. With moisConges 5, a reprise ending in December
                                    // 2018 becomes RepriseCPPrecedent and its end moves to the end
                                    // of May 2019. With moisConges 0 it is set to the end of
                                    // December of the same year.
                                    bulletin.Type = TypeBulletinEnum.RepriseCPPrecedent;
                                    bulletin.DateFin = moisConges == 0
                                        ? new UBI.DateTime.UbiDate(bulletin.DateFin.Year, 12, 1).EndOfMonth
                                        : new UBI.DateTime.UbiDate(bulletin.DateFin.Year + 1, moisConges, 1).EndOfMonth;
                                }
                                else if(bulletin.DateFin.Month == moisConges) 
                                {
                                    // The payslip is set aside and deleted once the loop over the
                                    // position's payslips ends; the lines after this branch are
                                    // skipped for it.
                                    bulletinsASupprimer.Add(bulletin);
                                    continue;
                                }
                                
                                // Recalcul de la date de paiement
                                bulletin.DatePaiement = MP.CalculeDatePaiement(bulletin.BulletinParametres, bulletin.DateFin);
                                // The log records the values after requalification, so it can be
                                // compared line by line with the "lu" entry above.
                                PaieLogMigration.Add(string.Format("Bulletin reprise obtenu, date début : {0}, date fin : {1}, type reprise : {2}", bulletin.DateDebut, bulletin.DateFin, bulletin.Type));
                            }
                        }
                        // Deletions are applied only after the walk over poste.Bulletins ends, so
                        // that collection is not altered while it is being enumerated.
                        foreach (var bulletin in bulletinsASupprimer)
                        {
                            // Each deleted payslip is one whose end month equalled moisConges in
                            // the branch taken when the first payslip starts after that month.
                            bulletin.Delete();
                        }
                    }
                    // Committed once, after every employee, so the version 27 changes are applied
                    // together.
                    transaction.Commit();
                }
                PaieLogMigration.Add("Fin migration Bulletins reprise");
            }

            // Unlike the version 27 block, this one does not need the company parameters; it runs
            // for any stored version below 28.
            if (fromInfo.VelnefenMetaModelVersion < 28)
            {
                var raisonSociale =
                    mainMana.DossierManager.Societe?.EtablissementPrincipal?.RaisonSociale ??
                                    "dossier non initialisé";
                PaieLogMigration.Add($"------------ Début migration Date paiement dossier {raisonSociale} ------------");
                using (var transaction = new UBI.Meta.UbiTransactionScope(mainMana))
                {
                    foreach (var bulletin in mainMana.BulletinsManager.GetAllBulletins())
                    {
                        // Payslips with no stored printed date keep their current DatePaiement.
                        if (bulletin.DatePaiementImprimeeStockee != null)
                        {
                            PaieLogMigration.Add($"Changement date paiement, salarié {bulletin.SalariePoste.Salarie.Code}, bulletin du {bulletin.DateDebut} au {bulletin.DateFin}, ancienne date de paiement {bulletin.DatePaiement}, nouvelle date de paiement {bulletin.DatePaiementImprimeeStockee}");
                            // For example, a payslip with DatePaiement on the 28th and a stored
                            // printed date on the 30th ends up with the 30th, and the old value
                            // appears only in the log line above.
                            bulletin.DatePaiement = bulletin.DatePaiementImprimeeStockee;
                        }
                    }
                    // All payment date copies are committed together.
                    transaction.Commit();
                }
                PaieLogMigration.Add("Fin migration Date paiement");
            }
            // Runs for any stored version below 30, after the version 27 and 28 blocks when those
            // apply too.
            if (fromInfo.VelnefenMetaModelVersion < 30)
            {
                var raisonSociale =
                    mainMana.DossierManager.Societe?.EtablissementPrincipal?.RaisonSociale ??
                                    "dossier non initialisé";
                PaieLogMigration.Add($"------------ Début migration Statut Validé / Bulletins reprise dossier {raisonSociale} ------------");
                using (var transaction = new UBI.Meta.UbiTransactionScope(mainMana))
                {
                    foreach (var bulletin in mainMana.BulletinsManager.GetAllBulletins())
                    {
                        // Every reprise payslip that is not yet Valide is forced to Valide,
                        // whatever its current status.
                        if (bulletin.EstBulletinReprise() && bulletin.StatutInterne != StatutBulletinEnum.Valide)
                        {
                            PaieLogMigration.Add($"Changement statut, salarié {bulletin.SalariePoste.Salarie.Code}, bulletin du {bulletin.DateDebut} au {bulletin.DateFin}");
                            bulletin.StatutInterne = StatutBulletinEnum.Valide;
                        }
                        else if (bulletin.StatutInterne != StatutBulletinEnum.Valide && bulletin != bulletin.SalariePoste.BulletinEnCours)
                        {
                            // A non-reprise payslip that is not Valide and is not the position's
                            // current payslip is only logged as an error; its status is left as it
                            // is.
                            PaieLogMigration.Add($"ERREUR Bulletin non validé, salarié {bulletin.SalariePoste.Salarie.Code}, bulletin du {bulletin.DateDebut} au {bulletin.DateFin}");
                        }
                    }
                    // The status changes of this block are committed together; the logged errors
                    // need no commit.
                    transaction.Commit();
                }
                PaieLogMigration.Add("Fin migration Statut Validé / Bulletins reprise");
            }
        }

        #endregion
        #region Non Template Code


        /// <summary>
        /// Empty private hook called as the last step of the constructor. It is private, so derived
        /// classes cannot override it; setup added here runs after the key, the Gdpr list and the
        /// sequence are in place.
        /// </summary>
        private void ConstructorUserCode()
        {
        }

        #endregion
    }
}
