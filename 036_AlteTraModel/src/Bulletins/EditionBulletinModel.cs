/*
 * Declares the metadata for one serializable record type as a set of public readonly UbiProperty
 * definitions. Each definition pairs a name string with a value domain: bounded text, tagged or
 * untagged decimals, dates, a GUID, C# enums, a boolean, a byte array, or a collection of
 * IEditionBulletinLigne. Some of them also carry a NotNull flag. The protected constructor
 * forwards its name and type to PaieSerializableObject.Factory, builds every property against this
 * factory, and then runs ConstructorUserCode. Collections made through the factory are
 * UbiList<IEditionBulletin>, and the default registration key names that interface. All three
 * CreateObject overloads throw UbiException at this level, so instances can only come from a
 * subclass that overrides them.
 */
using System;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Model.Plannings;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Abstract, so it is only used through a subclass; it derives from the Factory type nested in
    /// PaieSerializableObject and overrides that type's collection, registration-key and
    /// object-creation members further down.
    /// </summary>
    public abstract class EditionBulletinModel : PaieSerializableObject.Factory
    {
        #region UbiProperty declaration
        
        /// <summary>
        /// Every UbiProperty field in this region is readonly and is assigned exactly once, in the
        /// constructor body, so each one is null until that body has run. SalarieCode is one of
        /// only two text properties flagged NotNull, the other being EtablissementSIRET.
        /// </summary>
        public readonly UbiProperty SalarieCodeProperty;
        
        public readonly UbiProperty SalarieNomProperty;
        
        public readonly UbiProperty SalariePrenomProperty;
        
        /// <summary>
        /// NetAPayer has the same 20,5 decimal domain tagged DecimalMontant and the same NotNull
        /// flag as Brut, Cotisal, Cotipat, Avantur, Netimpo, TotalAllegement, TotalVersement,
        /// CumulPas and each of the matching Annuel fields.
        /// </summary>
        public readonly UbiProperty NetAPayerProperty;
        
        /// <summary>
        /// Corps is the only collection-valued property in the model; its element domain is reached
        /// through a UbiDomainThunk built from a type-name string rather than from a typeof
        /// expression.
        /// </summary>
        public readonly UbiProperty CorpsProperty;
        
        public readonly UbiProperty SalarieNoSSProperty;
        
        /// <summary>
        /// The Etablissement address fields mirror the Salarie ones declared further down. Adresse,
        /// Complement, BureauDistributeur, Ville and NumeroVoie use the text domain with first
        /// argument 100, CodePostal uses 10 and NumeroRue uses 4, and none of them carries NotNull.
        /// </summary>
        public readonly UbiProperty EtablissementAdresseProperty;
        
        public readonly UbiProperty EtablissementComplementProperty;
        
        public readonly UbiProperty EtablissementCodePostalProperty;
        
        public readonly UbiProperty EtablissementBureauDistributeurProperty;
        
        public readonly UbiProperty EtablissementVilleProperty;
        
        /// <summary>
        /// EtablissementSIRET is the only establishment field flagged NotNull. Like SalarieCode, it
        /// omits the two trailing arguments that the optional text fields pass to
        /// UbiString.Domain.Make.
        /// </summary>
        public readonly UbiProperty EtablissementSIRETProperty;
        
        public readonly UbiProperty EtablissementCodeAPEProperty;
        
        public readonly UbiProperty SalarieConventionCollectiveProperty;
        
        public readonly UbiProperty SalarieEmploiProperty;
        
        public readonly UbiProperty SalarieNiveauProperty;
        
        /// <summary>
        /// SalarieHoraire uses the 30,5 decimal domain tagged DecimalVariable, the same as
        /// Totalhtrav, Totalhs and their Annuel counterparts. It does not use the DecimalMontant
        /// domain given to NetAPayer and Brut.
        /// </summary>
        public readonly UbiProperty SalarieHoraireProperty;
        
        public readonly UbiProperty BrutProperty;
        
        public readonly UbiProperty CotisalProperty;
        
        public readonly UbiProperty CotipatProperty;
        
        public readonly UbiProperty AvanturProperty;
        
        public readonly UbiProperty NetimpoProperty;
        
        public readonly UbiProperty TotalhtravProperty;
        
        public readonly UbiProperty TotalhsProperty;
        
        /// <summary>
        /// PeriodeDebut, PeriodeFin and DatePaiement are the only NotNull dates.
        /// SalarieDateAnciennete, SalarieDateSortie, RappelDebut and RappelFin use the same date
        /// domain with no flag.
        /// </summary>
        public readonly UbiProperty PeriodeDebutProperty;
        
        public readonly UbiProperty PeriodeFinProperty;
        
        public readonly UbiProperty DatePaiementProperty;
        
        public readonly UbiProperty EtablissementRaisonSocialeProperty;
        
        /// <summary>
        /// SalarieCivilite, SalarieBisTer, EtablissementBisTer, SalarieModePaiement and
        /// FormatEditionConges get their domains from C# enum types through UbiCSharpEnum, and each
        /// is NotNull. Because the domain is built from the enum type itself, the enum definition
        /// sets the accepted values rather than this file.
        /// </summary>
        public readonly UbiProperty SalarieCiviliteProperty;
        
        public readonly UbiProperty SalarieAdresseProperty;
        
        public readonly UbiProperty SalarieComplementProperty;
        
        public readonly UbiProperty SalarieCodePostalProperty;
        
        public readonly UbiProperty SalarieBureauDistributeurProperty;
        
        public readonly UbiProperty SalarieVilleProperty;
        
        /// <summary>
        /// Each Annuel field is built with exactly the same domain and NotNull flag as its
        /// per-period counterpart, for example Brut and BrutAnnuel, or Totalhtrav and
        /// TotalhtravAnnuel. If one side of a pair is edited alone, the two domains drift apart.
        /// </summary>
        public readonly UbiProperty BrutAnnuelProperty;
        
        public readonly UbiProperty CotisalAnnuelProperty;
        
        public readonly UbiProperty CotipatAnnuelProperty;
        
        public readonly UbiProperty AvanturAnnuelProperty;
        
        public readonly UbiProperty NetimpoAnnuelProperty;
        
        public readonly UbiProperty TotalhtravAnnuelProperty;
        
        public readonly UbiProperty TotalhsAnnuelProperty;
        
        /// <summary>
        /// IdBulletin is the only GUID-typed property, and it is NotNull.
        /// </summary>
        public readonly UbiProperty IdBulletinProperty;
        
        public readonly UbiProperty SalarieNumeroRueProperty;
        
        public readonly UbiProperty EtablissementNumeroRueProperty;
        
        public readonly UbiProperty SalarieBisTerProperty;
        
        public readonly UbiProperty EtablissementBisTerProperty;
        
        public readonly UbiProperty SalarieModePaiementProperty;
        
        public readonly UbiProperty SalarieDateAncienneteProperty;
        
        /// <summary>
        /// The six CP fields share one untagged decimal domain with arguments 10,2 and the NotNull
        /// flag. The RTT, RC and CongesAnterieurs triplets use the same domain and flag.
        /// </summary>
        public readonly UbiProperty CPAcquisAnneePrecedenteProperty;
        
        public readonly UbiProperty CPPrisAnneePrecedenteProperty;
        
        public readonly UbiProperty CPResteAnneePrecedenteProperty;
        
        public readonly UbiProperty CPAcquisAnneeEnCoursProperty;
        
        public readonly UbiProperty CPPrisAnneeEnCoursProperty;
        
        public readonly UbiProperty CPResteAnneeEnCoursProperty;
        
        /// <summary>
        /// CommentaireBulletin1 to 4 are separate optional text slots, each with first argument 100
        /// and no NotNull. They are not held in a collection, so adding another slot means adding
        /// both a new field and a new constructor line.
        /// </summary>
        public readonly UbiProperty CommentaireBulletin1Property;
        
        public readonly UbiProperty CommentaireBulletin2Property;
        
        public readonly UbiProperty CommentaireBulletin3Property;
        
        public readonly UbiProperty CommentaireBulletin4Property;
        
        public readonly UbiProperty SalarieDateSortieProperty;
        
        /// <summary>
        /// RTTAcquis, RTTPris and RTTReste form a triplet shaped like the CP, RC and
        /// CongesAnterieurs ones. This class neither computes Reste from the other two nor checks
        /// them against each other.
        /// </summary>
        public readonly UbiProperty RTTAcquisProperty;
        
        public readonly UbiProperty RTTPrisProperty;
        
        public readonly UbiProperty RTTResteProperty;
        
        /// <summary>
        /// SalarieCoefficient and SalarieIndice are declared as text with the optional 100 domain,
        /// not as decimals.
        /// </summary>
        public readonly UbiProperty SalarieCoefficientProperty;
        
        public readonly UbiProperty SalarieIndiceProperty;
        
        public readonly UbiProperty EtablissementNoURSSAFProperty;
        
        public readonly UbiProperty SalarieNumeroVoieProperty;
        
        public readonly UbiProperty EtablissementNumeroVoieProperty;
        
        public readonly UbiProperty FormatEditionCongesProperty;
        
        /// <summary>
        /// The eight EnteteBulletin fields and the eight EnteteBulletinValeur fields all share the
        /// optional 100 text domain. The class holds no link between the two groups beyond the
        /// matching numbers in their names.
        /// </summary>
        public readonly UbiProperty EnteteBulletin1Property;
        
        public readonly UbiProperty EnteteBulletin2Property;
        
        public readonly UbiProperty EnteteBulletin3Property;
        
        public readonly UbiProperty EnteteBulletin4Property;
        
        public readonly UbiProperty EnteteBulletin5Property;
        
        public readonly UbiProperty EnteteBulletin6Property;
        
        public readonly UbiProperty EnteteBulletin7Property;
        
        public readonly UbiProperty EnteteBulletin8Property;
        
        public readonly UbiProperty EnteteBulletinValeur1Property;
        
        public readonly UbiProperty EnteteBulletinValeur2Property;
        
        public readonly UbiProperty EnteteBulletinValeur3Property;
        
        public readonly UbiProperty EnteteBulletinValeur4Property;
        
        public readonly UbiProperty EnteteBulletinValeur5Property;
        
        public readonly UbiProperty EnteteBulletinValeur6Property;
        
        public readonly UbiProperty EnteteBulletinValeur7Property;
        
        public readonly UbiProperty EnteteBulletinValeur8Property;
        
        public readonly UbiProperty RCAcquisProperty;
        
        public readonly UbiProperty RCPrisProperty;
        
        public readonly UbiProperty RCResteProperty;
        
        /// <summary>
        /// TotalAllegement and TotalVersement are NotNull and use the DecimalMontant domain, while
        /// the RC triplet just above uses the untagged 10,2 domain.
        /// </summary>
        public readonly UbiProperty TotalAllegementProperty;
        
        public readonly UbiProperty TotalVersementProperty;
        
        public readonly UbiProperty RappelDebutProperty;
        
        public readonly UbiProperty RappelFinProperty;
        
        /// <summary>
        /// CumulPas uses the same NotNull DecimalMontant domain as NetAPayer and has no Annuel
        /// counterpart.
        /// </summary>
        public readonly UbiProperty CumulPasProperty;
        
        public readonly UbiProperty CongesAnterieursAcquisProperty;
        
        public readonly UbiProperty CongesAnterieursPrisProperty;
        
        public readonly UbiProperty CongesAnterieursResteProperty;
        
        /// <summary>
        /// LigneCongesAnterieursVisible is the only boolean property, and it is flagged NotNull.
        /// </summary>
        public readonly UbiProperty LigneCongesAnterieursVisibleProperty;
        
        /// <summary>
        /// Logo is a byte-array property with no NotNull flag. The two padding fields that follow
        /// are declared as NotNull text, not as numbers.
        /// </summary>
        public readonly UbiProperty LogoProperty;
        
        public readonly UbiProperty PaddingLeftLogoProperty;
        
        public readonly UbiProperty PaddingTopLogoProperty;
		#endregion

        /// <summary>
        /// Protected, so only subclass constructors can call it. It passes name and type to the
        /// base factory unchanged, assigns every property field, and calls ConstructorUserCode as
        /// the very last step.
        /// </summary>
        protected
        EditionBulletinModel(
               string name,        System.Type type)
               : base( name,        type)
        {
            // Each assignment passes this factory as the first argument, then the property name as
            // a string literal, then a domain. UbiProperty receives the literal, not the C# field
            // name, so renaming a field leaves the declared name unchanged; every literal here
            // currently equals its field name without the Property suffix.
            SalarieCodeProperty = new UbiProperty(this,  "SalarieCode",  UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text),  UbiProperty.Flags.NotNull);
            SalarieNomProperty = new UbiProperty(this,  "SalarieNom",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalariePrenomProperty = new UbiProperty(this,  "SalariePrenom",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            // NetAPayer is the first decimal property built; the 20,5 arguments and the
            // DecimalMontant tag are repeated verbatim on every amount line, so any change to this
            // domain has to be repeated on each of them.
            NetAPayerProperty = new UbiProperty(this,  "NetAPayer",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            // The thunk names IEditionBulletinLigne by a string, so the compiler does not check it
            // against that interface. The string must keep matching the interface's full name if
            // the interface is renamed or moved.
            CorpsProperty = new UbiProperty(this,  "Corps",  Valdera.Kernel.Collections.UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.Bulletins.IEditionBulletinLigne")));
            SalarieNoSSProperty = new UbiProperty(this,  "SalarieNoSS",  UbiString.Domain.Make(15,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementAdresseProperty = new UbiProperty(this,  "EtablissementAdresse",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementComplementProperty = new UbiProperty(this,  "EtablissementComplement",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementCodePostalProperty = new UbiProperty(this,  "EtablissementCodePostal",  UbiString.Domain.Make(10,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementBureauDistributeurProperty = new UbiProperty(this,  "EtablissementBureauDistributeur",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementVilleProperty = new UbiProperty(this,  "EtablissementVille",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementSIRETProperty = new UbiProperty(this,  "EtablissementSIRET",  UbiString.Domain.Make(14,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text),  UbiProperty.Flags.NotNull);
            EtablissementCodeAPEProperty = new UbiProperty(this,  "EtablissementCodeAPE",  UbiString.Domain.Make(40,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieConventionCollectiveProperty = new UbiProperty(this,  "SalarieConventionCollective",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieEmploiProperty = new UbiProperty(this,  "SalarieEmploi",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieNiveauProperty = new UbiProperty(this,  "SalarieNiveau",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieHoraireProperty = new UbiProperty(this,  "SalarieHoraire",  UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"),  UbiProperty.Flags.NotNull);
            BrutProperty = new UbiProperty(this,  "Brut",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            CotisalProperty = new UbiProperty(this,  "Cotisal",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            CotipatProperty = new UbiProperty(this,  "Cotipat",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            AvanturProperty = new UbiProperty(this,  "Avantur",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            NetimpoProperty = new UbiProperty(this,  "Netimpo",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            TotalhtravProperty = new UbiProperty(this,  "Totalhtrav",  UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"),  UbiProperty.Flags.NotNull);
            TotalhsProperty = new UbiProperty(this,  "Totalhs",  UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"),  UbiProperty.Flags.NotNull);
            // The period bounds and the payment date are the only dates built with
            // UbiProperty.Flags.NotNull; compare the date lines further down, which omit it.
            PeriodeDebutProperty = new UbiProperty(this,  "PeriodeDebut",  UbiDate.DefaultDomain,  UbiProperty.Flags.NotNull);
            PeriodeFinProperty = new UbiProperty(this,  "PeriodeFin",  UbiDate.DefaultDomain,  UbiProperty.Flags.NotNull);
            DatePaiementProperty = new UbiProperty(this,  "DatePaiement",  UbiDate.DefaultDomain,  UbiProperty.Flags.NotNull);
            EtablissementRaisonSocialeProperty = new UbiProperty(this,  "EtablissementRaisonSociale",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            // The false passed to MakeDomain is the same on every enum-backed property in this
            // constructor.
            SalarieCiviliteProperty = new UbiProperty(this,  "SalarieCivilite",  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.CiviliteEnum), false),  UbiProperty.Flags.NotNull);
            SalarieAdresseProperty = new UbiProperty(this,  "SalarieAdresse",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieComplementProperty = new UbiProperty(this,  "SalarieComplement",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieCodePostalProperty = new UbiProperty(this,  "SalarieCodePostal",  UbiString.Domain.Make(10,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieBureauDistributeurProperty = new UbiProperty(this,  "SalarieBureauDistributeur",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieVilleProperty = new UbiProperty(this,  "SalarieVille",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            BrutAnnuelProperty = new UbiProperty(this,  "BrutAnnuel",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            CotisalAnnuelProperty = new UbiProperty(this,  "CotisalAnnuel",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            CotipatAnnuelProperty = new UbiProperty(this,  "CotipatAnnuel",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            AvanturAnnuelProperty = new UbiProperty(this,  "AvanturAnnuel",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            NetimpoAnnuelProperty = new UbiProperty(this,  "NetimpoAnnuel",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            TotalhtravAnnuelProperty = new UbiProperty(this,  "TotalhtravAnnuel",  UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"),  UbiProperty.Flags.NotNull);
            TotalhsAnnuelProperty = new UbiProperty(this,  "TotalhsAnnuel",  UbiDecimal.Domain.Make(30,5,false,"DecimalVariable"),  UbiProperty.Flags.NotNull);
            // The only GUID domain in the constructor; it is NotNull like the enum and decimal
            // properties around it.
            IdBulletinProperty = new UbiProperty(this,  "IdBulletin",  UbiGuid.DefaultDomain,  UbiProperty.Flags.NotNull);
            SalarieNumeroRueProperty = new UbiProperty(this,  "SalarieNumeroRue",  UbiString.Domain.Make(4,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementNumeroRueProperty = new UbiProperty(this,  "EtablissementNumeroRue",  UbiString.Domain.Make(4,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieBisTerProperty = new UbiProperty(this,  "SalarieBisTer",  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.BisTerEnum), false),  UbiProperty.Flags.NotNull);
            EtablissementBisTerProperty = new UbiProperty(this,  "EtablissementBisTer",  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.BisTerEnum), false),  UbiProperty.Flags.NotNull);
            SalarieModePaiementProperty = new UbiProperty(this,  "SalarieModePaiement",  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Paiements.ModePaiementEnum), false),  UbiProperty.Flags.NotNull);
            // Unlike the period dates above, this date is built without NotNull;
            // SalarieDateSortie, RappelDebut and RappelFin follow the same pattern.
            SalarieDateAncienneteProperty = new UbiProperty(this,  "SalarieDateAnciennete",  UbiDate.DefaultDomain);
            // The null fourth argument is what separates these balance domains from the amount and
            // hour domains, which pass DecimalMontant or DecimalVariable there.
            CPAcquisAnneePrecedenteProperty = new UbiProperty(this,  "CPAcquisAnneePrecedente",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CPPrisAnneePrecedenteProperty = new UbiProperty(this,  "CPPrisAnneePrecedente",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CPResteAnneePrecedenteProperty = new UbiProperty(this,  "CPResteAnneePrecedente",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CPAcquisAnneeEnCoursProperty = new UbiProperty(this,  "CPAcquisAnneeEnCours",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CPPrisAnneeEnCoursProperty = new UbiProperty(this,  "CPPrisAnneeEnCours",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CPResteAnneeEnCoursProperty = new UbiProperty(this,  "CPResteAnneeEnCours",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CommentaireBulletin1Property = new UbiProperty(this,  "CommentaireBulletin1",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            CommentaireBulletin2Property = new UbiProperty(this,  "CommentaireBulletin2",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            CommentaireBulletin3Property = new UbiProperty(this,  "CommentaireBulletin3",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            CommentaireBulletin4Property = new UbiProperty(this,  "CommentaireBulletin4",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieDateSortieProperty = new UbiProperty(this,  "SalarieDateSortie",  UbiDate.DefaultDomain);
            RTTAcquisProperty = new UbiProperty(this,  "RTTAcquis",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            RTTPrisProperty = new UbiProperty(this,  "RTTPris",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            RTTResteProperty = new UbiProperty(this,  "RTTReste",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            SalarieCoefficientProperty = new UbiProperty(this,  "SalarieCoefficient",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieIndiceProperty = new UbiProperty(this,  "SalarieIndice",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementNoURSSAFProperty = new UbiProperty(this,  "EtablissementNoURSSAF",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            SalarieNumeroVoieProperty = new UbiProperty(this,  "SalarieNumeroVoie",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EtablissementNumeroVoieProperty = new UbiProperty(this,  "EtablissementNumeroVoie",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            // The enum domain for FormatEditionConges comes from FormatCongesBulletinEnum in the
            // same way as the other enum-backed properties.
            FormatEditionCongesProperty = new UbiProperty(this,  "FormatEditionConges",  Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Outils.FormatCongesBulletinEnum), false),  UbiProperty.Flags.NotNull);
            EnteteBulletin1Property = new UbiProperty(this,  "EnteteBulletin1",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin2Property = new UbiProperty(this,  "EnteteBulletin2",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin3Property = new UbiProperty(this,  "EnteteBulletin3",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin4Property = new UbiProperty(this,  "EnteteBulletin4",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin5Property = new UbiProperty(this,  "EnteteBulletin5",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin6Property = new UbiProperty(this,  "EnteteBulletin6",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin7Property = new UbiProperty(this,  "EnteteBulletin7",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletin8Property = new UbiProperty(this,  "EnteteBulletin8",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur1Property = new UbiProperty(this,  "EnteteBulletinValeur1",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur2Property = new UbiProperty(this,  "EnteteBulletinValeur2",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur3Property = new UbiProperty(this,  "EnteteBulletinValeur3",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur4Property = new UbiProperty(this,  "EnteteBulletinValeur4",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur5Property = new UbiProperty(this,  "EnteteBulletinValeur5",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur6Property = new UbiProperty(this,  "EnteteBulletinValeur6",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur7Property = new UbiProperty(this,  "EnteteBulletinValeur7",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            EnteteBulletinValeur8Property = new UbiProperty(this,  "EnteteBulletinValeur8",  UbiString.Domain.Make(100,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text, false, true));
            // The RC triplet is built with the same untagged 10,2 NotNull domain as the CP and RTT
            // lines above.
            RCAcquisProperty = new UbiProperty(this,  "RCAcquis",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            RCPrisProperty = new UbiProperty(this,  "RCPris",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            RCResteProperty = new UbiProperty(this,  "RCReste",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            TotalAllegementProperty = new UbiProperty(this,  "TotalAllegement",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            TotalVersementProperty = new UbiProperty(this,  "TotalVersement",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            RappelDebutProperty = new UbiProperty(this,  "RappelDebut",  UbiDate.DefaultDomain);
            RappelFinProperty = new UbiProperty(this,  "RappelFin",  UbiDate.DefaultDomain);
            CumulPasProperty = new UbiProperty(this,  "CumulPas",  UbiDecimal.Domain.Make(20,5,false,"DecimalMontant"),  UbiProperty.Flags.NotNull);
            CongesAnterieursAcquisProperty = new UbiProperty(this,  "CongesAnterieursAcquis",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CongesAnterieursPrisProperty = new UbiProperty(this,  "CongesAnterieursPris",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            CongesAnterieursResteProperty = new UbiProperty(this,  "CongesAnterieursReste",  UbiDecimal.Domain.Make(10,2,false,null),  UbiProperty.Flags.NotNull);
            // UbiBoolean.DefaultDomain appears only here, for the single boolean property.
            LigneCongesAnterieursVisibleProperty = new UbiProperty(this,  "LigneCongesAnterieursVisible",  UbiBoolean.DefaultDomain,  UbiProperty.Flags.NotNull);
            // Logo is built with UbiByteArray.Domain.Make(true) and no flags argument, so it is
            // the only binary property and is not NotNull.
            LogoProperty = new UbiProperty(this,  "Logo",  UbiByteArray.Domain.Make(true));
            // These two padding properties use the same NotNull text-domain call as SalarieCode
            // and EtablissementSIRET, but with 0 as the first argument. Change the two lines
            // together to keep the left and top settings alike.
            PaddingLeftLogoProperty = new UbiProperty(this,  "PaddingLeftLogo",  UbiString.Domain.Make(0,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text),  UbiProperty.Flags.NotNull);
            PaddingTopLogoProperty = new UbiProperty(this,  "PaddingTopLogo",  UbiString.Domain.Make(0,UbiString.Domain.CmpEnum.CmpAlphabetical, UbiString.Domain.CharConstraintEnum.Text),  UbiProperty.Flags.NotNull);

            // Runs only after every property field has been assigned, so code placed in
            // ConstructorUserCode can use all of them. Moving this call earlier would leave some
            // fields still null when it runs.
            this.ConstructorUserCode();
        }
        

        /// <summary>
        /// Returns the base collection cast to the typed list. The cast throws InvalidCastException
        /// if the base produces any other collection type; the overload below is the one in this
        /// class that builds UbiList&lt;IEditionBulletin&gt;.
        /// </summary>
        public UbiList<IEditionBulletin> NewCollection()
        {
            return (UbiList<IEditionBulletin>)base.NewCollection();
        }
        
        /// <summary>
        /// Builds the concrete collection as a UbiList&lt;IEditionBulletin&gt;. It hands this
        /// factory and every argument (contents, sort expressions, sort bits, restricting values
        /// and the read-only flag) straight to the list constructor without inspecting them.
        /// </summary>
        public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEditionBulletin>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// The key is a literal string naming the IEditionBulletin interface, not a typeof
        /// reference, so it has to be edited by hand if that interface is renamed.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Bulletins.IEditionBulletin";
        }
        
        /// <summary>
        /// Calls the two-argument overload with a null main manager through a virtual call. A
        /// subclass that overrides only the two-argument overload therefore also serves this one;
        /// without such an override, this call ends in the UbiException below.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent)
        {
            return this.CreateObject(parent, null);
        }
        
        /// <summary>
        /// Throws UbiException on every call at this level, so object creation succeeds only
        /// through a subclass override.
        /// </summary>
        public override UbiSerializableObject CreateObject(object parent, Valdera.Kernel.Meta.UbiMainManager mainManager)
        {
            throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
        }
        
        /// <summary>
        /// This overload is declared virtual here rather than overriding a base member, and it also
        /// takes an IBulletin. It throws UbiException unless a subclass overrides it, and neither
        /// bulletin nor dummy is read in this body.
        /// </summary>
        public virtual IEditionBulletin CreateObject( object parent, Valdera.Kernel.Meta.UbiMainManager mainManager, IBulletin bulletin, object dummy)
        {
            throw new Valdera.Kernel.Core.UbiException("Invalid call on model layer");
        }

        /// <summary>
        /// Private, so subclasses cannot replace it, and since every instance goes through the
        /// protected constructor, whatever is placed here runs for each one after all property
        /// fields exist.
        /// </summary>
        private void ConstructorUserCode()
        {
        }        
    }
}
