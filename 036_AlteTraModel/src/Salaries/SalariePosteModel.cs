/*
 * Describes, as metadata, the stored shape of a SalariePoste record. Each public readonly
 * UbiProperty field is a descriptor that the protected constructor builds once, with a name, a
 * value domain (such as a sized string, decimal digits, a C# enum, a date, a Guid, a boolean,
 * bytes, a memo or a collection) and flags. The constructor builds the scalar descriptors first.
 * It then builds navigation descriptors that tie an Id property, or this record's InstanceId, to
 * an index on a related class. After that it declares the IdSalarie secondary key, points every
 * Guid Id at IPaieTransactable.InstanceId, sets the table name and registers GDPR levels. The
 * other overrides supply the typed collection, the registration key, the resource strings and a
 * schema-patch decision based on the meta model version. The class is abstract, so a subclass
 * passes in the world, the C# type and the domain name.
 */
using AlteTra.Model.Main;
using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;

namespace AlteTra.Model.Salaries
{
    /// <summary>
    /// SalariePosteModel
    /// </summary>
    /// <remarks>
    /// This file has been created by a tool.  Changes to this file may
    /// cause incorrect behavior and will be lost if the code is regenerated
    /// </remarks>
    [System.Serializable]
    public abstract class SalariePosteModel : PaieTransactableModel
    {
        #region Class Scoped Property Declarations

        /// <summary>
        /// Class scoped Property declarations:
        ///
        /// CodeEtablissement
        /// TypeSalaire
        /// DateEntree
        /// DateSortie
        /// CodeContrat
        /// DateAnciennete
        /// CompteurPeriodes
        /// DateFinContrat
        /// DateDebutPeriodeProfessionnalisation
        /// DateFinPeriodeProfessionnalisation
        /// DateFinPeriodeEssai
        /// IdEtablissementTauxAT
        /// CodeContratParticulier
        /// CodeMotifRuptureContrat
        /// CodeStatutConventionnel
        /// EditionBulletinEnCours
        /// BulletinParMail
        /// SalaireMensuel
        /// TauxHoraire
        /// TypeForfaitAnnuel
        /// ValeurForfaitAnnuel
        /// IdBulletinEnCours
        /// IdContrat
        /// IdEtablissement
        /// IdMotifRuptureContrat
        /// IdStatutConventionnel
        /// IdContratParticulier
        /// IdSalarie
        /// IdLieuTravail
        /// CodeSalarie
        /// CodeConventionCollective
        /// RepriseCPAcquisNMoinsUn
        /// RepriseCPBrutNMoinsUn
        /// RepriseCPPrisNMoinsUn
        /// RepriseCPAcquisN
        /// RepriseCPBrutN
        /// RepriseCPPrisN
        /// Emploi
        /// Qualification
        /// CertificatDeTravailPdf
        /// SoldeDeToutComptePdf
        /// EnSommeil
        /// DureePeriodeEssai
        /// DureeTravailMensuelle
        /// DatePremiereEntree
        /// CodeCompteAuxiliaire
        /// CodeCompteAnalytique
        /// IdPremierBulletin
        /// IndemniteCPMensuelle
        /// CodeMotifRupture
        /// VisiteMedicaleDerniereDate
        /// VisiteMedicaleProchaineDate
        /// Aptitude
        /// EntretienProfessionnelDate
        /// EntretienProfessionnelCommentaire
        /// IdDepartement
        /// IdService
        /// CodeDepartement
        /// CodeService
        /// ReportRepartitionAnalytique
        /// EnSommeilMotif
        /// DSNDateDebutSommeil
        /// DSNDateFinSommeil
        /// IdCategorie
        /// CodeCategorie
        /// NumeroContrat
        /// RenumereEnGrille
        /// ApplicationCircuitDerogatoire
        /// TauxPrelevement
        /// IdentifiantTaux
        /// DateValidite
        /// DateLectureCRM
        /// RemunereAuSMIC
        /// EstExcluPAS
        /// EstExcluDADSU
        /// Bulletins
        /// Etablissement
        /// BulletinEnCours
        /// SalariePosteProfil
        /// Contrat
        /// ContratParticulier
        /// MotifRuptureContrat
        /// StatutConventionnel
        /// Evenements
        /// LieuTravail
        /// EtablissementTauxAT
        /// SalariePosteParametres
        /// SalariePosteHistoriques
        /// PremierBulletin
        /// AssociationsSalariePosteOrganisme
        /// Departement
        /// Service
        /// SalariePosteContratsSociaux
        /// SalariePosteCICE
        /// SalariePosteHistoriqueEtablissement
        /// Categorie
        /// Salarie
        /// AssociationSalariePosteSectionAnalytiques
        /// </summary>

        public readonly UbiProperty CodeEtablissementProperty;
        /// <summary>
        /// Every descriptor field is readonly and is assigned exactly once, in the constructor.
        /// Until its assignment has run, the field holds null, so any member that reads these
        /// fields must run after the constructor has built them.
        /// </summary>
        public readonly UbiProperty TypeSalaireProperty;
        public readonly UbiProperty DateEntreeProperty;
        public readonly UbiProperty DateSortieProperty;
        public readonly UbiProperty CodeContratProperty;
        public readonly UbiProperty DateAncienneteProperty;
        public readonly UbiProperty CompteurPeriodesProperty;
        public readonly UbiProperty DateFinContratProperty;
        public readonly UbiProperty DateDebutPeriodeProfessionnalisationProperty;
        public readonly UbiProperty DateFinPeriodeProfessionnalisationProperty;
        public readonly UbiProperty DateFinPeriodeEssaiProperty;
        public readonly UbiProperty IdEtablissementTauxATProperty;
        public readonly UbiProperty CodeContratParticulierProperty;
        public readonly UbiProperty CodeMotifRuptureContratProperty;
        public readonly UbiProperty CodeStatutConventionnelProperty;
        public readonly UbiProperty EditionBulletinEnCoursProperty;
        public readonly UbiProperty BulletinParMailProperty;
        public readonly UbiProperty SalaireMensuelProperty;
        public readonly UbiProperty TauxHoraireProperty;
        public readonly UbiProperty TypeForfaitAnnuelProperty;
        public readonly UbiProperty ValeurForfaitAnnuelProperty;
        public readonly UbiProperty IdBulletinEnCoursProperty;
        public readonly UbiProperty IdContratProperty;
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty IdMotifRuptureContratProperty;
        public readonly UbiProperty IdStatutConventionnelProperty;
        public readonly UbiProperty IdContratParticulierProperty;
        /// <summary>
        /// IdSalarie is the only property passed to MakeSecondaryKey at the end of the constructor,
        /// and the Salarie navigation descriptor finds its ISalarie through IdxPrimaryKey on this
        /// value.
        /// </summary>
        public readonly UbiProperty IdSalarieProperty;
        public readonly UbiProperty IdLieuTravailProperty;
        public readonly UbiProperty CodeSalarieProperty;
        public readonly UbiProperty CodeConventionCollectiveProperty;
        public readonly UbiProperty RepriseCPAcquisNMoinsUnProperty;
        public readonly UbiProperty RepriseCPBrutNMoinsUnProperty;
        public readonly UbiProperty RepriseCPPrisNMoinsUnProperty;
        public readonly UbiProperty RepriseCPAcquisNProperty;
        public readonly UbiProperty RepriseCPBrutNProperty;
        public readonly UbiProperty RepriseCPPrisNProperty;
        public readonly UbiProperty EmploiProperty;
        public readonly UbiProperty QualificationProperty;
        public readonly UbiProperty CertificatDeTravailPdfProperty;
        public readonly UbiProperty SoldeDeToutComptePdfProperty;
        public readonly UbiProperty EnSommeilProperty;
        public readonly UbiProperty DureePeriodeEssaiProperty;
        public readonly UbiProperty DureeTravailMensuelleProperty;
        public readonly UbiProperty DatePremiereEntreeProperty;
        public readonly UbiProperty CodeCompteAuxiliaireProperty;
        public readonly UbiProperty CodeCompteAnalytiqueProperty;
        public readonly UbiProperty IdPremierBulletinProperty;
        public readonly UbiProperty IndemniteCPMensuelleProperty;
        public readonly UbiProperty CodeMotifRuptureProperty;
        public readonly UbiProperty VisiteMedicaleDerniereDateProperty;
        public readonly UbiProperty VisiteMedicaleProchaineDateProperty;
        public readonly UbiProperty AptitudeProperty;
        public readonly UbiProperty EntretienProfessionnelDateProperty;
        public readonly UbiProperty EntretienProfessionnelCommentaireProperty;
        public readonly UbiProperty IdDepartementProperty;
        public readonly UbiProperty IdServiceProperty;
        public readonly UbiProperty CodeDepartementProperty;
        public readonly UbiProperty CodeServiceProperty;
        public readonly UbiProperty ReportRepartitionAnalytiqueProperty;
        public readonly UbiProperty EnSommeilMotifProperty;
        public readonly UbiProperty DSNDateDebutSommeilProperty;
        public readonly UbiProperty DSNDateFinSommeilProperty;
        public readonly UbiProperty IdCategorieProperty;
        public readonly UbiProperty CodeCategorieProperty;
        public readonly UbiProperty NumeroContratProperty;
        public readonly UbiProperty RenumereEnGrilleProperty;
        public readonly UbiProperty ApplicationCircuitDerogatoireProperty;
        public readonly UbiProperty TauxPrelevementProperty;
        public readonly UbiProperty IdentifiantTauxProperty;
        public readonly UbiProperty DateValiditeProperty;
        public readonly UbiProperty DateLectureCRMProperty;
        public readonly UbiProperty RemunereAuSMICProperty;
        public readonly UbiProperty EstExcluPASProperty;
        public readonly UbiProperty EstExcluDADSUProperty;
        /// <summary>
        /// From here on, each descriptor names a related object or collection through an index
        /// expression instead of holding a column value of its own. Most single objects are found
        /// through IdxPrimaryKey on one of the Id fields above; collections, and the profile,
        /// parameter and CICE records, are found through this record's InstanceId.
        /// </summary>
        public readonly UbiProperty BulletinsProperty;
        public readonly UbiProperty EtablissementProperty;
        public readonly UbiProperty BulletinEnCoursProperty;
        public readonly UbiProperty SalariePosteProfilProperty;
        public readonly UbiProperty ContratProperty;
        public readonly UbiProperty ContratParticulierProperty;
        public readonly UbiProperty MotifRuptureContratProperty;
        public readonly UbiProperty StatutConventionnelProperty;
        public readonly UbiProperty EvenementsProperty;
        public readonly UbiProperty LieuTravailProperty;
        public readonly UbiProperty EtablissementTauxATProperty;
        public readonly UbiProperty SalariePosteParametresProperty;
        public readonly UbiProperty SalariePosteHistoriquesProperty;
        public readonly UbiProperty PremierBulletinProperty;
        public readonly UbiProperty AssociationsSalariePosteOrganismeProperty;
        public readonly UbiProperty DepartementProperty;
        public readonly UbiProperty ServiceProperty;
        public readonly UbiProperty SalariePosteContratsSociauxProperty;
        public readonly UbiProperty SalariePosteCICEProperty;
        public readonly UbiProperty SalariePosteHistoriqueEtablissementProperty;
        public readonly UbiProperty CategorieProperty;
        public readonly UbiProperty SalarieProperty;
        public readonly UbiProperty AssociationSalariePosteSectionAnalytiquesProperty;

        /// <summary>
        /// Setting constructor
        /// </summary>
        /// <param name="world">the world handling this specialization</param>
        /// <param name="type">the domain C# type</param>
        /// <param name="name">the domain name</param>
        protected SalariePosteModel(UbiBaseWorld world, System.Type type, string name)
            : base(world, type, name, "SalariePoste")
        {
            // build instance Property declarations
            CodeEtablissementProperty = new UbiProperty(this, "CodeEtablissement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            // Every descriptor built with the StoredInDB flag gets SetIsResult right after it,
            // here and all the way down; descriptors without StoredInDB never get SetIsResult in
            // this constructor. The establishment is reached through IdEtablissement, while this
            // code string is a separate stored value.
            CodeEtablissementProperty.SetIsResult();

            // The domain is built from the C# enum type itself, so the allowed values follow
            // TypeSalaireEnum. TypeForfaitAnnuel and Aptitude below use the same MakeDomain
            // pattern with the same false argument, and all three are Mandatory.
            TypeSalaireProperty = new UbiProperty(this, "TypeSalaire", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Salaries.TypeSalaireEnum), false),
                                                                             UbiProperty.Flags.Mandatory);

            // DateEntree is the only date descriptor with the Mandatory flag. DateSortie just
            // below and every other date here (including DatePremiereEntree, which is Summary and
            // StoredInDB) carry no Mandatory flag.
            DateEntreeProperty = new UbiProperty(this, "DateEntree", UbiDate.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            DateSortieProperty = new UbiProperty(this, "DateSortie", UbiDate.DefaultDomain);

            CodeContratProperty = new UbiProperty(this, "CodeContrat", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeContratProperty.SetIsResult();

            DateAncienneteProperty = new UbiProperty(this, "DateAnciennete", UbiDate.DefaultDomain);

            // This collection-valued descriptor is itself StoredInDB and gets SetIsResult. Its
            // element domain is ISalarieCompteurPeriodesDto, named through a thunk. It has no
            // index expression, unlike the navigation collections further down, which are located
            // through an index on another class.
            CompteurPeriodesProperty = new UbiProperty(this, "CompteurPeriodes", UbiCollection.MakeDomain(new UbiDomainThunk("AlteTra.Model.Salaries.ISalarieCompteurPeriodesDto")),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CompteurPeriodesProperty.SetIsResult();

            DateFinContratProperty = new UbiProperty(this, "DateFinContrat", UbiDate.DefaultDomain);

            DateDebutPeriodeProfessionnalisationProperty = new UbiProperty(this, "DateDebutPeriodeProfessionnalisation", UbiDate.DefaultDomain);

            DateFinPeriodeProfessionnalisationProperty = new UbiProperty(this, "DateFinPeriodeProfessionnalisation", UbiDate.DefaultDomain);

            DateFinPeriodeEssaiProperty = new UbiProperty(this, "DateFinPeriodeEssai", UbiDate.DefaultDomain);

            // The Guid Id descriptors follow one rule. Those built on UbiGuid.DefaultDomain are
            // also Mandatory: IdEtablissementTauxAT, IdEtablissement, IdStatutConventionnel,
            // IdSalarie and IdCategorie. Those built on UbiGuid.NullableDomain carry no flags.
            IdEtablissementTauxATProperty = new UbiProperty(this, "IdEtablissementTauxAT", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

            CodeContratParticulierProperty = new UbiProperty(this, "CodeContratParticulier", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeContratParticulierProperty.SetIsResult();

            CodeMotifRuptureContratProperty = new UbiProperty(this, "CodeMotifRuptureContrat", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeMotifRuptureContratProperty.SetIsResult();

            CodeStatutConventionnelProperty = new UbiProperty(this, "CodeStatutConventionnel", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeStatutConventionnelProperty.SetIsResult();

            // The domain here is a single object of the class named IEditionBulletin rather than a
            // collection, and it is StoredInDB with SetIsResult. It has no Id companion and no
            // index expression, unlike BulletinEnCours, which is looked up through
            // IdBulletinEnCours.
            EditionBulletinEnCoursProperty = new UbiProperty(this, "EditionBulletinEnCours", new UbiDomainThunk("AlteTra.Model.Bulletins.IEditionBulletin"),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            EditionBulletinEnCoursProperty.SetIsResult();

            // Every boolean descriptor in this constructor, starting with this one, uses
            // UbiBoolean.DefaultDomain with the Mandatory flag; none of them is Summary or
            // StoredInDB.
            BulletinParMailProperty = new UbiProperty(this, "BulletinParMail", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            // Pay amounts and rates use named decimal domains. SalaireMensuel gets 20 and 5 with
            // the name "DecimalMontant", while TauxHoraire and TauxPrelevement share 10, 5 and
            // "DecimalTaux". Every other decimal in this class passes null as the name.
            SalaireMensuelProperty = new UbiProperty(this, "SalaireMensuel", UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"),
                                                                             UbiProperty.Flags.Mandatory);

            TauxHoraireProperty = new UbiProperty(this, "TauxHoraire", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"),
                                                                             UbiProperty.Flags.Mandatory);

            TypeForfaitAnnuelProperty = new UbiProperty(this, "TypeForfaitAnnuel", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Salaries.TypeForfaitAnnuelEnum), false),
                                                                             UbiProperty.Flags.Mandatory);

            // The value is a plain 32-bit integer with no decimal part. Like TypeForfaitAnnuel
            // above, it carries the Mandatory flag, and both get GDPR Level3.
            ValeurForfaitAnnuelProperty = new UbiProperty(this, "ValeurForfaitAnnuel", UbiInteger.Int32Domain,
                                                                             UbiProperty.Flags.Mandatory);

            // IdBulletinEnCours and IdPremierBulletin each feed their own navigation descriptor,
            // BulletinEnCours and PremierBulletin. The two Guids therefore select two bulletins,
            // which need not differ, through the same IBulletin primary-key index.
            IdBulletinEnCoursProperty = new UbiProperty(this, "IdBulletinEnCours", UbiGuid.NullableDomain);

            IdContratProperty = new UbiProperty(this, "IdContrat", UbiGuid.NullableDomain);

            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

            IdMotifRuptureContratProperty = new UbiProperty(this, "IdMotifRuptureContrat", UbiGuid.NullableDomain);

            IdStatutConventionnelProperty = new UbiProperty(this, "IdStatutConventionnel", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

            IdContratParticulierProperty = new UbiProperty(this, "IdContratParticulier", UbiGuid.NullableDomain);

            IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

            IdLieuTravailProperty = new UbiProperty(this, "IdLieuTravail", UbiGuid.NullableDomain);

            // CodeSalarie is the only string descriptor with the Mandatory flag. Its Make call
            // also omits the last two arguments that every other string descriptor passes as false
            // and true.
            CodeSalarieProperty = new UbiProperty(this, "CodeSalarie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            CodeSalarieProperty.SetIsResult();

            CodeConventionCollectiveProperty = new UbiProperty(this, "CodeConventionCollective", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeConventionCollectiveProperty.SetIsResult();

            // The six Reprise values form an NMoinsUn set and an N set, each with Acquis, Brut and
            // Pris. Acquis and Pris use 10 and 2, while Brut uses 25 and 4. All six are StoredInDB
            // and Mandatory, and unlike the code strings they are not Summary.
            RepriseCPAcquisNMoinsUnProperty = new UbiProperty(this, "RepriseCPAcquisNMoinsUn", UbiDecimal.Domain.Make(10, 2, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPAcquisNMoinsUnProperty.SetIsResult();

            RepriseCPBrutNMoinsUnProperty = new UbiProperty(this, "RepriseCPBrutNMoinsUn", UbiDecimal.Domain.Make(25, 4, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPBrutNMoinsUnProperty.SetIsResult();

            RepriseCPPrisNMoinsUnProperty = new UbiProperty(this, "RepriseCPPrisNMoinsUn", UbiDecimal.Domain.Make(10, 2, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPPrisNMoinsUnProperty.SetIsResult();

            RepriseCPAcquisNProperty = new UbiProperty(this, "RepriseCPAcquisN", UbiDecimal.Domain.Make(10, 2, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPAcquisNProperty.SetIsResult();

            RepriseCPBrutNProperty = new UbiProperty(this, "RepriseCPBrutN", UbiDecimal.Domain.Make(25, 4, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPBrutNProperty.SetIsResult();

            RepriseCPPrisNProperty = new UbiProperty(this, "RepriseCPPrisN", UbiDecimal.Domain.Make(10, 2, false, null),
                                                                                    UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            RepriseCPPrisNProperty.SetIsResult();

            // Emploi and Qualification allow 100 characters. Of the other strings, only
            // IdentifiantTaux is longer, at 255. NumeroContrat is limited to 20, and all the rest
            // to 40.
            EmploiProperty = new UbiProperty(this, "Emploi", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            QualificationProperty = new UbiProperty(this, "Qualification", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            // Both document properties hold raw bytes through UbiByteArray.Domain.Make(true), and
            // AddGdprProperties gives both of them GDPR Level3.
            CertificatDeTravailPdfProperty = new UbiProperty(this, "CertificatDeTravailPdf", UbiByteArray.Domain.Make(true));

            SoldeDeToutComptePdfProperty = new UbiProperty(this, "SoldeDeToutComptePdf", UbiByteArray.Domain.Make(true));

            EnSommeilProperty = new UbiProperty(this, "EnSommeil", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            // DureePeriodeEssai uses the narrowest decimal domain in this class, 5 and 2, against
            // 10 and 2 for DureeTravailMensuelle. Both are Summary, StoredInDB and Mandatory, so
            // both get SetIsResult.
            DureePeriodeEssaiProperty = new UbiProperty(this, "DureePeriodeEssai", UbiDecimal.Domain.Make(5, 2, false, null),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            DureePeriodeEssaiProperty.SetIsResult();

            DureeTravailMensuelleProperty = new UbiProperty(this, "DureeTravailMensuelle", UbiDecimal.Domain.Make(10, 2, false, null),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB | UbiProperty.Flags.Mandatory);
            DureeTravailMensuelleProperty.SetIsResult();

            DatePremiereEntreeProperty = new UbiProperty(this, "DatePremiereEntree", UbiDate.DefaultDomain,
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            DatePremiereEntreeProperty.SetIsResult();

            CodeCompteAuxiliaireProperty = new UbiProperty(this, "CodeCompteAuxiliaire", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            CodeCompteAnalytiqueProperty = new UbiProperty(this, "CodeCompteAnalytique", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            IdPremierBulletinProperty = new UbiProperty(this, "IdPremierBulletin", UbiGuid.NullableDomain);

            IndemniteCPMensuelleProperty = new UbiProperty(this, "IndemniteCPMensuelle", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            // CodeMotifRupture is a separate descriptor from CodeMotifRuptureContrat above. It has
            // no flags and no SetIsResult call, while the other one is Summary and StoredInDB.
            CodeMotifRuptureProperty = new UbiProperty(this, "CodeMotifRupture", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            VisiteMedicaleDerniereDateProperty = new UbiProperty(this, "VisiteMedicaleDerniereDate", UbiDate.DefaultDomain);

            VisiteMedicaleProchaineDateProperty = new UbiProperty(this, "VisiteMedicaleProchaineDate", UbiDate.DefaultDomain);

            AptitudeProperty = new UbiProperty(this, "Aptitude", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.Salaries.TypeAptitudeEnum), false),
                                                                             UbiProperty.Flags.Mandatory);

            EntretienProfessionnelDateProperty = new UbiProperty(this, "EntretienProfessionnelDate", UbiDate.DefaultDomain);

            // The interview comment uses a memo domain rather than a sized string, so no character
            // limit is set here, unlike the 40- or 100-character strings.
            EntretienProfessionnelCommentaireProperty = new UbiProperty(this, "EntretienProfessionnelCommentaire", UbiMemo.Domain.Make(true));

            IdDepartementProperty = new UbiProperty(this, "IdDepartement", UbiGuid.NullableDomain);

            IdServiceProperty = new UbiProperty(this, "IdService", UbiGuid.NullableDomain);

            CodeDepartementProperty = new UbiProperty(this, "CodeDepartement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeDepartementProperty.SetIsResult();

            CodeServiceProperty = new UbiProperty(this, "CodeService", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeServiceProperty.SetIsResult();

            ReportRepartitionAnalytiqueProperty = new UbiProperty(this, "ReportRepartitionAnalytique", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            // The reason text is a separate 40-character string with no flags, while EnSommeil
            // itself is a Mandatory boolean.
            EnSommeilMotifProperty = new UbiProperty(this, "EnSommeilMotif", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            // DSNDateDebutSommeil and DSNDateFinSommeil form a start and end pair of plain dates
            // with no flags. Nothing in this constructor ties one to the other, and both get GDPR
            // Level1.
            DSNDateDebutSommeilProperty = new UbiProperty(this, "DSNDateDebutSommeil", UbiDate.DefaultDomain);

            DSNDateFinSommeilProperty = new UbiProperty(this, "DSNDateFinSommeil", UbiDate.DefaultDomain);

            IdCategorieProperty = new UbiProperty(this, "IdCategorie", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);

            CodeCategorieProperty = new UbiProperty(this, "CodeCategorie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true),
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.StoredInDB);
            CodeCategorieProperty.SetIsResult();

            // NumeroContrat and RemunereAuSMIC are the only descriptors built with the overload
            // that takes the name string twice; the second copy is its own argument, placed before
            // the domain.
            NumeroContratProperty = new UbiProperty(this, "NumeroContrat", "NumeroContrat", UbiString.Domain.Make(20, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            RenumereEnGrilleProperty = new UbiProperty(this, "RenumereEnGrille", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            ApplicationCircuitDerogatoireProperty = new UbiProperty(this, "ApplicationCircuitDerogatoire", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            TauxPrelevementProperty = new UbiProperty(this, "TauxPrelevement", UbiDecimal.Domain.Make(10, 5, false, "DecimalTaux"),
                                                                             UbiProperty.Flags.Mandatory);

            // IdentifiantTaux allows 255 characters, the widest string in this class.
            IdentifiantTauxProperty = new UbiProperty(this, "IdentifiantTaux", UbiString.Domain.Make(255, UbiString.Domain.CmpEnum.Exact, UbiString.Domain.CharConstraintEnum.Default, false, true));

            DateValiditeProperty = new UbiProperty(this, "DateValidite", UbiDate.DefaultDomain);

            DateLectureCRMProperty = new UbiProperty(this, "DateLectureCRM", UbiDate.DefaultDomain);

            RemunereAuSMICProperty = new UbiProperty(this, "RemunereAuSMIC", "RemunereAuSMIC", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            EstExcluPASProperty = new UbiProperty(this, "EstExcluPAS", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            EstExcluDADSUProperty = new UbiProperty(this, "EstExcluDADSU", UbiBoolean.DefaultDomain,
                                                                             UbiProperty.Flags.Mandatory);

            // The index expression gives five key arguments. The first is this record's InstanceId
            // and the other four are *, so the owning SalariePoste is the only value supplied.
            // WeakSet is set here, as on every collection descriptor except
            // SalariePosteHistoriqueEtablissement.
            BulletinsProperty = new UbiProperty(this, "Bulletins", UbiCollection.DefaultDomain, "IBulletin.IdxSecondaryKey(InstanceId,*,*,*,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            // Single-object navigations name the target class through a thunk and locate it with
            // IdxPrimaryKey on the matching Id property. For example, an IdEtablissement value
            // selects the IEtablissement whose primary key equals it.
            EtablissementProperty = new UbiProperty(this, "Etablissement", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissement"), "IEtablissement.IdxPrimaryKey(IdEtablissement)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.Mandatory);

            BulletinEnCoursProperty = new UbiProperty(this, "BulletinEnCours", new UbiDomainThunk("AlteTra.Model.Bulletins.IBulletin"), "IBulletin.IdxPrimaryKey(IdBulletinEnCours)",
                                                                                    UbiProperty.Flags.Summary);

            // Profile, parameter and CICE records are single objects found from the other side.
            // The index on the related class is given this record's InstanceId, and each of these
            // descriptors is Summary, WeakSet and Mandatory.
            SalariePosteProfilProperty = new UbiProperty(this, "SalariePosteProfil", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePosteProfil"), "ISalariePosteProfil.IdxSalariePoste(InstanceId)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.WeakSet | UbiProperty.Flags.Mandatory);

            // Contrat, ContratParticulier, MotifRuptureContrat, StatutConventionnel and Categorie
            // all point into InfosGlobales classes through IdxPrimaryKey on their Id property, and
            // each carries only the Summary flag.
            ContratProperty = new UbiProperty(this, "Contrat", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IContrat"), "IContrat.IdxPrimaryKey(IdContrat)",
                                                                                    UbiProperty.Flags.Summary);

            ContratParticulierProperty = new UbiProperty(this, "ContratParticulier", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IContratParticulier"), "IContratParticulier.IdxPrimaryKey(IdContratParticulier)",
                                                                                    UbiProperty.Flags.Summary);

            MotifRuptureContratProperty = new UbiProperty(this, "MotifRuptureContrat", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IMotifRuptureContrat"), "IMotifRuptureContrat.IdxPrimaryKey(IdMotifRuptureContrat)",
                                                                                    UbiProperty.Flags.Summary);

            StatutConventionnelProperty = new UbiProperty(this, "StatutConventionnel", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IStatutConventionnel"), "IStatutConventionnel.IdxPrimaryKey(IdStatutConventionnel)",
                                                                                    UbiProperty.Flags.Summary);

            // Events use an index named IdxSalarie, but the argument passed is this record's
            // InstanceId, with one further key given as *.
            EvenementsProperty = new UbiProperty(this, "Evenements", UbiCollection.DefaultDomain, "IEvenement.IdxSalarie(InstanceId,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            LieuTravailProperty = new UbiProperty(this, "LieuTravail", new UbiDomainThunk("AlteTra.Model.Dossier.ILieuTravail"), "ILieuTravail.IdxPrimaryKey(IdLieuTravail)",
                                                                                    UbiProperty.Flags.Summary);

            // Like Etablissement and Salarie, this navigation is Mandatory, and its Id property,
            // IdEtablissementTauxAT, was built on the non-nullable Guid domain with the Mandatory
            // flag.
            EtablissementTauxATProperty = new UbiProperty(this, "EtablissementTauxAT", new UbiDomainThunk("AlteTra.Model.Dossier.IEtablissementTauxAT"), "IEtablissementTauxAT.IdxPrimaryKey(IdEtablissementTauxAT)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.Mandatory);

            SalariePosteParametresProperty = new UbiProperty(this, "SalariePosteParametres", new UbiDomainThunk("AlteTra.Model.Salaries.ISalariePosteParametres"), "ISalariePosteParametres.IdxSalariePoste(InstanceId)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.WeakSet | UbiProperty.Flags.Mandatory);

            // Historique rows are found through a three-part secondary key whose first part is
            // this InstanceId. SalariePosteHistoriqueEtablissement further down reuses the same
            // index with a narrower argument.
            SalariePosteHistoriquesProperty = new UbiProperty(this, "SalariePosteHistoriques", UbiCollection.DefaultDomain, "ISalariePosteHistorique.IdxSecondaryKey(InstanceId,*,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            PremierBulletinProperty = new UbiProperty(this, "PremierBulletin", new UbiDomainThunk("AlteTra.Model.Bulletins.IBulletin"), "IBulletin.IdxPrimaryKey(IdPremierBulletin)",
                                                                                    UbiProperty.Flags.Summary);

            AssociationsSalariePosteOrganismeProperty = new UbiProperty(this, "AssociationsSalariePosteOrganisme", UbiCollection.DefaultDomain, "IAssociationSalariePosteOrganisme.IdxSecondaryKey(InstanceId,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            // Departement and Service each pair a nullable Id, used here for the lookup, with a
            // stored code string (CodeDepartement, CodeService) declared earlier.
            DepartementProperty = new UbiProperty(this, "Departement", new UbiDomainThunk("AlteTra.Model.Dossier.IDepartement"), "IDepartement.IdxPrimaryKey(IdDepartement)",
                                                                                    UbiProperty.Flags.Summary);

            ServiceProperty = new UbiProperty(this, "Service", new UbiDomainThunk("AlteTra.Model.Dossier.IService"), "IService.IdxPrimaryKey(IdService)",
                                                                                    UbiProperty.Flags.Summary);

            SalariePosteContratsSociauxProperty = new UbiProperty(this, "SalariePosteContratsSociaux", UbiCollection.DefaultDomain, "ISalariePosteContratSocial.IdxSecondaryKey(InstanceId,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            // The CICE record comes from a secondary-key index given only InstanceId, and the
            // descriptor is a single object rather than a collection.
            SalariePosteCICEProperty = new UbiProperty(this, "SalariePosteCICE", new UbiDomainThunk("AlteTra.Model.DeclarationCICE.ISalariePosteCICE"), "ISalariePosteCICE.IdxSecondaryKey(InstanceId)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.WeakSet | UbiProperty.Flags.Mandatory);

            // This uses the same index as SalariePosteHistoriques, but the second key argument is
            // the literal 'IdEtablissement' instead of *, so only historique rows carrying that
            // value match. It is the only collection here built with no flags.
            SalariePosteHistoriqueEtablissementProperty = new UbiProperty(this, "SalariePosteHistoriqueEtablissement", UbiCollection.DefaultDomain, "ISalariePosteHistorique.IdxSecondaryKey(InstanceId,'IdEtablissement',*)");

            CategorieProperty = new UbiProperty(this, "Categorie", new UbiDomainThunk("AlteTra.Model.InfosGlobales.ICategorie"), "ICategorie.IdxPrimaryKey(IdCategorie)",
                                                                                    UbiProperty.Flags.Summary);

            SalarieProperty = new UbiProperty(this, "Salarie", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)",
                                                                                    UbiProperty.Flags.Summary | UbiProperty.Flags.Mandatory);

            // This collection uses an index named BySalariePoste rather than an Idx-prefixed name.
            // Its first argument is still this record's InstanceId, followed by one *.
            AssociationSalariePosteSectionAnalytiquesProperty = new UbiProperty(this, "AssociationSalariePosteSectionAnalytiques", UbiCollection.DefaultDomain, "IAssociationSalariePosteSectionAnalytique.BySalariePoste(InstanceId,*)",
                                                                                    UbiProperty.Flags.WeakSet);

            // This runs after every descriptor exists because the array reads IdSalarieProperty
            // when it is built; called any earlier, it would hold null. IdSalarie is the only
            // column in this secondary key.
            MakeSecondaryKey(new UbiProperty[] { IdSalarieProperty }, true);

            // Each of the thirteen Guid Id descriptors gets a one-element PropertyReferences array
            // naming InstanceId on IPaieTransactable, resolved by name through WorldObject. Every
            // target is given through that shared interface rather than its own class. A new Guid
            // Id property follows the pattern by getting its own line here.
            IdEtablissementTauxATProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdBulletinEnCoursProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdContratProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdEtablissementProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdMotifRuptureContratProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdStatutConventionnelProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdContratParticulierProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdLieuTravailProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdPremierBulletinProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdDepartementProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdServiceProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            IdCategorieProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};

            // The table name repeats the same "SalariePoste" string that the constructor passes to
            // the base constructor.
            TableName = "SalariePoste";

            CanHaveFactoryPatcher = false;

            // GDPR registration comes only now because AddGdprProperties reads the descriptor
            // fields built above; called earlier, it would wrap null properties. The user hook
            // runs last, after every descriptor, key and reference is set.
            AddGdprProperties();
            ConstructorUserCode(); // Extra constructor code specified by user
        }

        /// <summary>
        /// Add the meta properties required by the GDPR definition.
        /// </summary>
        protected override void AddGdprProperties()
        {
            // The base call comes first, so whatever the base registers precedes the entries added
            // here. Each entry pairs one descriptor with a level from Level1 to Level3.
            base.AddGdprProperties();
            GdprProperties.Add(new GdprProperty(CodeEtablissementProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(TypeSalaireProperty, GdprLevel.Level1));
            // Level2 goes to the entry, exit, seniority, contract end and trial end dates, to
            // Emploi and Qualification, and to the two medical visit dates. Level3 goes to the pay
            // amounts and rates, the annual forfait pair, the two PDF documents, RenumereEnGrille,
            // TauxPrelevement and RemunereAuSMIC. The rest listed here get Level1.
            GdprProperties.Add(new GdprProperty(DateEntreeProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(DateSortieProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(CodeContratProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DateAncienneteProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(CompteurPeriodesProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DateFinContratProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(DateDebutPeriodeProfessionnalisationProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DateFinPeriodeProfessionnalisationProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DateFinPeriodeEssaiProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(IdEtablissementTauxATProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeContratParticulierProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeMotifRuptureContratProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeStatutConventionnelProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(BulletinParMailProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(SalaireMensuelProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(TauxHoraireProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(TypeForfaitAnnuelProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(ValeurForfaitAnnuelProperty, GdprLevel.Level3));
            // A descriptor gets a level from this method only if it is added here.
            // EditionBulletinEnCours, IdBulletinEnCours, IdPremierBulletin,
            // ApplicationCircuitDerogatoire, DateValidite, DateLectureCRM, EstExcluPAS,
            // EstExcluDADSU and every navigation descriptor are not added.
            GdprProperties.Add(new GdprProperty(IdContratProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdEtablissementProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdMotifRuptureContratProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdStatutConventionnelProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdContratParticulierProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdSalarieProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdLieuTravailProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeSalarieProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeConventionCollectiveProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPAcquisNMoinsUnProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPBrutNMoinsUnProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPPrisNMoinsUnProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPAcquisNProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPBrutNProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RepriseCPPrisNProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(EmploiProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(QualificationProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(CertificatDeTravailPdfProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(SoldeDeToutComptePdfProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(EnSommeilProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DureePeriodeEssaiProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DureeTravailMensuelleProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DatePremiereEntreeProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeCompteAuxiliaireProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeCompteAnalytiqueProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IndemniteCPMensuelleProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeMotifRuptureProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(VisiteMedicaleDerniereDateProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(VisiteMedicaleProchaineDateProperty, GdprLevel.Level2));
            GdprProperties.Add(new GdprProperty(AptitudeProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(EntretienProfessionnelDateProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(EntretienProfessionnelCommentaireProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdDepartementProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdServiceProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeDepartementProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeServiceProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(ReportRepartitionAnalytiqueProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(EnSommeilMotifProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DSNDateDebutSommeilProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(DSNDateFinSommeilProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(IdCategorieProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(CodeCategorieProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(NumeroContratProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RenumereEnGrilleProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(TauxPrelevementProperty, GdprLevel.Level3));
            GdprProperties.Add(new GdprProperty(IdentifiantTauxProperty, GdprLevel.Level1));
            GdprProperties.Add(new GdprProperty(RemunereAuSMICProperty, GdprLevel.Level3));
        }

        /// <summary>
        /// NewCollection with concrete return type. (new)
        /// </summary>
        public new UbiList<ISalariePoste> NewCollection()
        {
            // The explicit cast throws InvalidCastException if the base returns any other
            // collection type. The override below is what builds UbiList<ISalariePoste> instances
            // for this class.
            return (UbiList<ISalariePoste>) base.NewCollection();
        }

        /// <summary>
        /// Simple list constructor.
        /// </summary>
        /// <param name="contents">array of elements to insert in new list</param>
        /// <param name="sortExpressions">default sort OrderBy expressions</param>
        /// <param name="sortBits">controls OrderBy ordering: Ascending or Descending</param>
        /// <param name="restrictingValues">an optional array used to persist the value of the restricting properties</param>
        /// <param name="readOnly">true if collection should remain build time read-only</param>
        /// <returns></returns>
        public override UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every list built here is typed to ISalariePoste and receives this class meta object
            // as its first argument. The caller's contents, sort expressions, sort bits,
            // restricting values and read-only flag are passed on unchanged.
            return new UbiList<ISalariePoste>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        /// <summary>
        /// Returns the class meta info registration key. (Overrides UbiClass.GetDefaultRegistrationKey())
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            // The key must equal the full interface name. Names resolved through UbiDomainThunk,
            // such as "AlteTra.Model.Salaries.ISalariePoste", depend on this registration.
            return "AlteTra.Model.Salaries.ISalariePoste";
        }

        /// <summary>
        /// Returns the resource manager instance for the assembly.
        /// </summary>
        public override ResourceManager GetResourceManager()
        {
            // The strings for this class come from SalariesBaseStrings.ResourceManager, a static
            // member of another class, rather than from a resource set of its own.
            return SalariesBaseStrings.ResourceManager;
        }

        /// <summary>
        /// Returns indicator of whether a custom schema patch method should be invoked for the specified information.
        /// </summary>
        protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
        {
            // This returns true only when the stored information is strictly older. For example, a
            // stored VelnefenMetaModelVersion of 4 against a world version of 5 gives true, while
            // 5 against 5, or 6 against 5, gives false.
            return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
        }

        /// <summary>
        /// Define the specialized UserDefinedSchemaPath.
        /// </summary>
        protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, System.Collections.Generic.IList<string> sqlCommands)
        {
            // Only the base patch runs. This class adds no SQL of its own to sqlCommands, so the
            // base receives the same connection, cache, table name and command list it was given.
            base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
        }
        #endregion Class Scoped Property Declarations

        #region Instance Constructor
        /// <summary>
        /// Define feature specific behaviors of the class active immediately upon creation
        /// </summary>
        /// <remarks>
        /// This hook is meant for the class definer(s) to specify class specific behaviors that
        /// should take effect as soon as the class specialization in instantiated.
        /// </remarks>
        private void ConstructorUserCode()
        {
        }

        #endregion Instance Constructor
    }
}
