/*
 * Holds the names that locate embedded .rdlc report definitions, plus plain names kept beside
 * them, and opens a definition by name. Most paths are built once, during type initialisation, by
 * private helpers that join this class's namespace, a folder segment, a file name and the
 * extension field. The DeclarationASSEDIC and DeclarationDUE paths are joined inline instead. The
 * other fields are plain strings with no folder or extension, and some of them also feed a helper
 * that builds a matching path. Static fields initialise in textual order, so any field that
 * another initialiser reads must be declared above it. GetReportDefinition turns a full path into
 * a manifest resource stream.
 */
using System.IO;
using System.Reflection;

namespace AlteTra.Report.ReportDesign
{
    /// <summary>
    /// Static, so it has no instances. Every member is a const, a static field given its value
    /// during type initialisation, or a method. Consts need no runtime initialisation, so any
    /// initialiser may read them wherever they sit. The static fields further down depend on
    /// declaration order.
    /// </summary>
    internal static class ListeRapports
    {
        /// <summary>
        /// CICE dataset names. As consts, their values are substituted into each expression that
        /// reads them at compile time, so declaration order never matters for them.
        /// </summary>
        internal const string CICE_RapportDetaille_DS = "AlteTra_Model_DeclarationCICE_RapportCICEEtablissement";
        internal const string CICE_RapportDetailleLignes_DS = "AlteTra_Model_DeclarationCICE_RapportCICELigne";
        /// <summary>
        /// Holds exactly the same string as CICE_RapportDetaille_DS, so code that compares or binds
        /// by value cannot tell the two apart. The lines names CICE_RapportDetailleLignes_DS and
        /// CICE_RapportCumuleLignes_DS do differ.
        /// </summary>
        internal const string CICE_RapportCumule_DS = "AlteTra_Model_DeclarationCICE_RapportCICEEtablissement";
        internal const string CICE_RapportCumuleLignes_DS = "AlteTra_Model_DeclarationCICE_RapportCICEPeriode";

        /// <summary>
        /// Plain names. None of the DADSU values in this group passes through a path helper, so
        /// they carry no folder or extension and are not resource names that GetReportDefinition
        /// could open.
        /// </summary>
        internal const string DADSU_DS = "DADSUBindingObject";

        internal const string DADSU_GroupeNature_DS = "RubriqueGroupeNatureEdition";

        internal const string DADSU_Rubrique_DS = "RubriqueDonneeEdition";

        internal const string DADSU_RubriqueGroupePaie_DS = "RubriqueGroupeEdition";

        /// <summary>
        /// Has no _DS suffix, but it is a plain name all the same. No initialiser in this class
        /// reads it to build a path.
        /// </summary>
        internal const string DADSU_CourrierNetImposable = "CourrierNetImposable";


        /// <summary>
        /// Same string as DADSU_GroupeNature_DS, and DSN_Rubrique_DS below equals
        /// DADSU_Rubrique_DS. Each is its own literal, so editing one member of a pair leaves its
        /// twin unchanged. DSN_RubriqueGroupe_DS, by contrast, does not match
        /// DADSU_RubriqueGroupePaie_DS.
        /// </summary>
        internal const string DSN_GroupeNature_DS = "RubriqueGroupeNatureEdition";

        internal const string DSN_RubriqueGroupe_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_RubriqueGroupeEdition";

        internal const string DSN_Rubrique_DS = "RubriqueDonneeEdition";

        internal const string DSN_AttestationFinContrat_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_AttestationFinContratDeclaration";

        /// <summary>
        /// These four versement names carry _DS inside the value itself, so the suffix is part of
        /// the string and not only of the field name.
        /// </summary>
        internal const string DSN_EditionVersementsOrganismeDeclaration_DS = "VersementsOrganismeDeclaration_DS";

        internal const string DSN_EditionVersementsOrganismeVersements_DS = "VersementsOrganismeDetailEdition_DS";

        internal const string DSN_EditionVersementsCotisationsEtablissements_DS = "VersementsCotisationsEtablissements_DS";

        internal const string DSN_EditionVersementsCotisations_DS = "VersementsCotisationsDetailEdition_DS";

        internal const string DSN_ControlesMetiersDsn_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_ControlesMetiersDeclaration";

        /// <summary>
        /// Despite the _Fichier_DS ending, the value is a plain name with no folder or extension.
        /// The resource path for this sheet is DSN_FicheInfoSalarieCNIL_Fichier, a static field
        /// further down that CheminRapportDSN builds from a different literal.
        /// </summary>
        internal const string DSN_FicheInfoSalarieCNIL_Fichier_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_FicheInfoSalarieCNIL";

        /// <summary>
        /// Also a plain name rather than a path. The path is DSN_EtatAnnuelPAS_Fichier, built from
        /// the bare name DSN_EtatAnnuelPAS. The const on the next line likewise differs from the
        /// bare subreport name DSN_EtatAnnuelPAS_SousRapport, which is "EtatAnnuelPAS_Liste".
        /// </summary>
        internal const string DSN_EtatAnnuelPAS_Fichier_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_EtatAnnuelPAS";

        internal const string DSN_EtatAnnuelPAS_Fichier_SousRapport_Fichier_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_EtatAnnuelPAS_Liste";

        /// <summary>
        /// The ControleMontant set has three names, for the declaration, its lines and its lines
        /// per _Etablissement. The plain DTSMSAEdition set has two.
        /// </summary>
        internal const string DTSMSA_DeclarationMSA_DS = "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_Declaration";
        internal const string DTSMSA_DeclarationMSA_Lignes_DS = "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionGlobale";
        internal const string DTSMSA_DeclarationMSA_ControleMontant_DS = "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEditionControleMontant_Declaration";
        internal const string DTSMSA_DeclarationMSA_ControleMontant_Lignes_DS = "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant";
        internal const string DTSMSA_DeclarationMSA_ControleMontant_LignesEtab_DS = "AlteTra_Report_ReportHelpers_DeclarationMSA_DTSMSAEdition_LigneEditionControleMontant_Etablissement";

        /// <summary>
        /// Several of these values match, letter for letter, the file names later passed to
        /// CheminRapportDossier: FicheDossier, FicheDossierTauxAT, FicheDossierTauxOrganismes,
        /// FicheElements, FicheSalarieEntete and FicheSalarieContenu. Those calls repeat the
        /// literals rather than reading these consts, so renaming one side does not rename the
        /// other.
        /// </summary>
        internal const string FicheDossier_DS = "FicheDossier";
        internal const string FicheDossierAdresse_DS = "FicheDossierAdresse";
        internal const string FicheDossierConvention_DS = "FicheDossierConvention";
        internal const string FicheDossierApe_DS = "FicheDossierApe";
        internal const string FicheDossierBanque_DS = "FicheDossierBanque";
        internal const string FicheDossierContact_DS = "FicheDossierContact";
        internal const string FicheDossierContactAdresse_DS = "FicheDossierContactAdresse";
        internal const string FicheDossierUrssaf_DS = "FicheDossierUrssaf";
        internal const string FicheDossierParametres_DS = "FicheDossierParametres";
        internal const string FicheDossierContratParticulier_DS = "FicheDossierContratParticulier";
        internal const string FicheDossierTauxAT_DS = "FicheDossierTauxAT";
        internal const string FicheDossierTauxOrganismes_DS = "FicheDossierTauxOrganismes";
        internal const string FicheElements_DS = "FicheElements";
        internal const string FicheSalarieEntete_DS = "FicheSalarieEntete";
        internal const string FicheSalarieContenu_DS = "FicheSalarieContenu";
        internal const string FicheSalariePoste_DS = "FicheSalariePoste";
        internal const string FicheSalariePosteParametres_DS = "FicheSalariePosteParametres";
        internal const string FicheSalarieAdresse_DS = "FicheSalarieAdresse";
        internal const string FicheSalarieBanque_DS = "FicheSalarieBanque";
        internal const string FicheDossierSalarie_DS = "FicheDossierSalarie";
        internal const string ResumeDossierEtablissement_DS = "ResumeDossierEtablissement";
        internal const string ResumeDossierSalaries_DS = "ResumeDossierSalaries";
        internal const string ResumeDossierDonnees_DS = "ResumeDossierDonnees";
        /// <summary>
        /// Bare report names, equal to the literals given to CheminRapportDossier for
        /// EditionResumeDossierNomRapport, EditionResumeSalariesNomRapport and
        /// EditionResumeDonneesNomRapport. GetReportDefinition needs those full paths, such as
        /// "AlteTra.Report.ReportDesign.Dossier.ResumeDossier.rdlc", not these three names.
        /// </summary>
        internal const string ResumeDossierEtablissement_Rapport = "ResumeDossier";
        internal const string ResumeDossierSalaries_Rapport = "ResumeSalaries";
        internal const string ResumeDossierDonnees_Rapport = "ResumeDonnees";



        /// <summary>
        /// Same text as the literal passed to CheminRapportGdpr for FicheSalarieReportPath, but
        /// kept as a separate const. It is a bare name, while the path field adds the Gdpr folder
        /// and the extension.
        /// </summary>
        internal const string FicheSalarieReport = "EditionFicheSalarie";

        /// <summary>
        /// Static fields are initialised in the order they appear in the file, and every path built
        /// below reads this field. It must stay declared above its first use. If a path initialiser
        /// were moved above it, the field would still be null at that point, and concatenating null
        /// adds nothing. "Bulletin" would then give
        /// "AlteTra.Report.ReportDesign.Bulletins.Bulletin", with no extension, and the resource
        /// lookup would find nothing.
        /// </summary>
        private static readonly string _extensionRdlc = ".rdlc";

        /// <summary>
        /// First of the static, non-const fields. From here on, each initialiser runs in the order
        /// written, after _extensionRdlc, and all of them run before any of these fields is first
        /// read.
        /// </summary>
        internal static string Bulletin_DS = "EditionBulletinBindingDto";
        /// <summary>
        /// Example result: "AlteTra.Report.ReportDesign.Bulletins.Bulletin.rdlc". The folder
        /// segment comes from the helper, and the extension comes from _extensionRdlc.
        /// </summary>
        internal static string Bulletin_CheminRapport = CheminRapportBulletin("Bulletin");
        /// <summary>
        /// Bare report name with no folder or extension. BulletinLignes_CheminRapport, two lines
        /// down, passes its own "BulletinLignes" literal instead of reading this field, so the two
        /// match only while both are edited together.
        /// </summary>
        internal static string Bulletin_BulletinLignes_NomRapport = "BulletinLignes";
        internal static string BulletinLignes_DS = "EditionBulletinLigneBindingDto";
        internal static string BulletinLignes_CheminRapport = CheminRapportBulletin("BulletinLignes");
        /// <summary>
        /// A separate definition file from BulletinLignes_CheminRapport. The name gains the 48
        /// suffix and gives "AlteTra.Report.ReportDesign.Bulletins.BulletinLignes48.rdlc".
        /// </summary>
        internal static string BulletinLignes_CheminRapport48 = CheminRapportBulletin("BulletinLignes48");
        /// <summary>
        /// These use the same Bulletins helper as the fields above, despite the ReportPath naming.
        /// For instance, "BulletinClarifiePasLogo" becomes
        /// "AlteTra.Report.ReportDesign.Bulletins.BulletinClarifiePasLogo.rdlc".
        /// BulletinClarifieLignes48ReportPath mirrors the 48 variant of BulletinLignes.
        /// </summary>
        internal static string BulletinClarifieReportPath = CheminRapportBulletin("BulletinClarifie");
        internal static string BulletinClarifiePasReportPath = CheminRapportBulletin("BulletinClarifiePas");
        internal static string BulletinClarifieLignesReportPath = CheminRapportBulletin("BulletinClarifieLignes");
        internal static string BulletinClarifieLignes48ReportPath = CheminRapportBulletin("BulletinClarifieLignes48");
        internal static string BulletinClarifiePasLogoReportPath = CheminRapportBulletin("BulletinClarifiePasLogo");

        /// <summary>
        /// Two dataset names for the journal. They are plain strings, whereas
        /// ComptaEnteteJournalControle and ComptaLigneJournalControle below are full Comptabilite
        /// paths.
        /// </summary>
        internal static string ComptaJournalEntete_DS = "AlteTra_Report_BindingObjects_ListeJournalControleBindingDto";
        internal static string ComptaJournalLigne_DS = "AlteTra_Report_BindingObjects_ListeJournalControle_EcrituresBindingDto";
        internal static string ComptaJournalControleLignes = "JournalCptableLignes";
        /// <summary>
        /// "JournalCptable" gives "AlteTra.Report.ReportDesign.Comptabilite.JournalCptable.rdlc".
        /// The header name is a literal here, so this line has no ordering link to the field above
        /// it.
        /// </summary>
        internal static string ComptaEnteteJournalControle = CheminRapportComptabilite("JournalCptable");
        /// <summary>
        /// Reads ComptaJournalControleLignes, which is a static field rather than a const. It works
        /// only because that field is initialised earlier in the file. If this line moved above it,
        /// the path would be "AlteTra.Report.ReportDesign.Comptabilite.rdlc".
        /// </summary>
        internal static string ComptaLigneJournalControle = CheminRapportComptabilite(ComptaJournalControleLignes);

        /// <summary>
        /// The three dataset names here go through no helper. Only the bare names on the lines
        /// below feed Comptabilite paths.
        /// </summary>
        internal static string EditionEcritureRubriqueEnteteDS = "AlteTra_Report_ReportHelpers_Comptabilite_LigneEcriture";
        internal static string EditionEcritureRubsLigne_DS = "AlteTra_Report_ReportHelpers_Comptabilite_LigneRubrique";
        internal static string EditionEcritureCumulsLigne_DS = "AlteTra_Report_ReportHelpers_Comptabilite_LigneCumul";
        /// <summary>
        /// These two bare names feed the paths in the next two fields, so they must stay above
        /// them. If they moved below, each initialiser would see null and build
        /// "AlteTra.Report.ReportDesign.Comptabilite..rdlc", with an empty file part and two dots,
        /// which would not match the intended file.
        /// </summary>
        internal static string EditionEcritureRubsLigne = "EcrituresRubriquesLignesRubriques";
        internal static string EditionEcritureCumulsLigne = "EcrituresRubriquesLignesCumuls";
        internal static string EditionEcritureNomRapportRubriquesLignes = CheminRapportComptabilite(EditionEcritureRubsLigne);
        internal static string EditionEcritureNomRapportCumulsLignes = CheminRapportComptabilite(EditionEcritureCumulsLigne);
        /// <summary>
        /// The header file is named by a literal, unlike the two lines files, so it has no ordering
        /// link to the fields above.
        /// </summary>
        internal static string EditionEcritureRubriqueEnteteNomRapport = CheminRapportComptabilite("EcrituresRubriquesEntete");




        /// <summary>
        /// CICE paths go to the DeclarationCICE folder: "CICERapportDetaille" gives
        /// "AlteTra.Report.ReportDesign.DeclarationCICE.CICERapportDetaille.rdlc". Each _NomRapport
        /// field sits directly above the _Fichier that reads it, which keeps the textual-order
        /// rule.
        /// </summary>
        internal static string CICE_RapportDetaille_Fichier = CheminRapportCice("CICERapportDetaille");
        internal static string CICE_RapportDetailleLignes_NomRapport = "CICERapportDetailleLignes";
        internal static string CICE_RapportDetailleLignes_Fichier = CheminRapportCice(CICE_RapportDetailleLignes_NomRapport);
        internal static string CICE_RapportCumule_Fichier = CheminRapportCice("CICERapportCumule");
        internal static string CICE_RapportCumuleLignes_NomRapport = "CICERapportCumuleLignes";
        internal static string CICE_RapportCumuleLignes_Fichier = CheminRapportCice(CICE_RapportCumuleLignes_NomRapport);
        /// <summary>
        /// The two EditionGlobale files have no bare-name field beside them. Only their paths are
        /// kept.
        /// </summary>
        internal static string CICE_EditionGlobaleRealise_Fichier = CheminRapportCice("CICEEditionGlobaleRealise");
        internal static string CICE_EditionGlobaleProjection_Fichier = CheminRapportCice("CICEEditionGlobaleProjection");

        /// <summary>
        /// DADSU paths use the DeclarationDADSU folder: "FicheDADSU" gives
        /// "AlteTra.Report.ReportDesign.DeclarationDADSU.FicheDADSU.rdlc". The _SousRapport field
        /// on the next line is a bare name and must stay above DADSU_Fiche_Rubriques_Fichier, which
        /// reads it.
        /// </summary>
        internal static string DADSU_Fiche_Fichier = CheminRapportDadsu("FicheDADSU");
        internal static string DADSU_Fiche_SousRapport_Rubriques = "FicheDADSU_Rubriques";
        internal static string DADSU_Fiche_Rubriques_Fichier = CheminRapportDadsu(DADSU_Fiche_SousRapport_Rubriques);

        internal static string DADSU_CtlMontantsDADSU_Fichier = CheminRapportDadsu("EtatCtlMontantsDadsu");
        internal static string DADSU_CtlMontantsDADSUExport_Fichier = CheminRapportDadsu("EtatCtlMontantsDadsuEnteteExport");
        internal static string DADSU_CtlMontantsDADSUExport_DataSource = "AlteTra_Report_ReportHelpers_DeclarationDADSU_LigneControleMontantDadsuExportExcel";
        /// <summary>
        /// Each bare _SousRapport name in this group is declared directly above the _Fichier built
        /// from it. DADSU_CtlMontantsDADSUExport_DataSource and its Honoraires counterpart are
        /// dataset names mixed in among them, and neither goes through a helper.
        /// </summary>
        internal static string DADSU_CtlMontantsDADSU_SousRapport = "EtatCtlMontantsDadsuListe";
        internal static string DADSU_CtlMontantsDADSU_SousRapport_Fichier = CheminRapportDadsu(DADSU_CtlMontantsDADSU_SousRapport);
        internal static string DADSU_CtlMontantsDADSUExport_SousRapport = "EtatCtlMontantsDadsuExport";
        internal static string DADSU_CtlMontantsDADSUExport_SousRapport_Fichier = CheminRapportDadsu(DADSU_CtlMontantsDADSUExport_SousRapport);
        internal static string DADSU_CtlMontantsDADSUHonorairesExport_SousRapport = "EtatCtlMontantsDadsuHonorairesExport";
        internal static string DADSU_CtlMontantsDADSUHonorairesExport_SousRapport_Fichier = CheminRapportDadsu(DADSU_CtlMontantsDADSUHonorairesExport_SousRapport);
        internal static string DADSU_CtlMontantsDADSUHonorairesExport_DataSource = "AlteTra_Report_ReportHelpers_DeclarationDADSU_LigneControleMontantDadsuHonorairesExportExcel";

        /// <summary>
        /// The main file is "FicheAEDMain" and the subreport file is "FicheAEDControle".
        /// DADSU_FicheAEDControle_Fichier therefore points at the main file, and the bare name
        /// below feeds the subreport path.
        /// </summary>
        internal static string DADSU_FicheAEDControle_Fichier = CheminRapportDadsu("FicheAEDMain");
        internal static string DADSU_FicheAEDControle_SousRapport = "FicheAEDControle";
        internal static string DADSU_FicheAEDControle_SousRapport_Fichier = CheminRapportDadsu(DADSU_FicheAEDControle_SousRapport);

        internal static string DADSU_CtlMontantsPaie_Fichier = CheminRapportDadsu("EtatCtlMontantsPaie");
        /// <summary>
        /// This path repeats the literal "EtatCtlMontantsPaieDetails" rather than reading
        /// DADSU_CtlMontantsPaie_SousRapport on the next line, so no ordering rule applies here. If
        /// that field were read instead, it would still be null at this point, and the result would
        /// be "AlteTra.Report.ReportDesign.DeclarationDADSU..rdlc". The two synthesis paths below
        /// follow the same pattern, with the literal first and the bare name second.
        /// </summary>
        internal static string DADSU_CtlMontantsPaie_SousRapport_Fichier = CheminRapportDadsu("EtatCtlMontantsPaieDetails");
        internal static string DADSU_CtlMontantsPaie_SousRapport = "EtatCtlMontantsPaieDetails";
        internal static string DADSU_CtlMontantsPaie_SousRapport_SynthCode_Fichier = CheminRapportDadsu("EtatCtlMontantsPaieSyntheseCode");
        internal static string DADSU_CtlMontantsPaie_SynthCode_SousRapport = "EtatCtlMontantsPaieSyntheseCode";
        internal static string DADSU_CtlMontantsPaie_SousRapport_SynthRubrique_Fichier = CheminRapportDadsu("EtatCtlMontantsPaieSyntheseRubrique");
        internal static string DADSU_CtlMontantsPaie_SynthRubrique_SousRapport = "EtatCtlMontantsPaieSyntheseRubrique";

        /// <summary>
        /// Export variant, kept only as a path, with no bare-name field.
        /// </summary>
        internal static string DADSU_CtlMontantsPaieExport_Fichier = CheminRapportDadsu("EtatCtlMontantsPaieExport");

        /// <summary>
        /// Two separate top-level files in DeclarationDADSU, "EtatComparateurDadsu" and
        /// "EtatComparateurDadsuAvecSautPage". The bare name and path for
        /// "EtatComparateurDadsuListe" follow, with the name declared before its reader.
        /// </summary>
        internal static string DADSU_ComparateurDadsu_Fichier = CheminRapportDadsu("EtatComparateurDadsu");
        internal static string DADSU_ComparateurDadsu_FichierAvecSautPage = CheminRapportDadsu("EtatComparateurDadsuAvecSautPage");
        internal static string DADSU_ComparateurDadsu_SousRapport = "EtatComparateurDadsuListe";
        internal static string DADSU_ComparateurDadsu_SousRapport_Fichier = CheminRapportDadsu(DADSU_ComparateurDadsu_SousRapport);

        internal static string DADSU_ComparateurDadsuExport_Fichier = CheminRapportDadsu("EtatComparateurDadsuExport");

        /// <summary>
        /// In the SyntheseSalarieDadsu set, dataset names, bare names and paths are interleaved,
        /// and each _Fichier reads the bare name on the line directly above it.
        /// </summary>
        internal static string DADSU_SyntheseSalarieDadsu_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Salarie";
        internal static string DADSU_SyntheseSalarieDadsu_Fichier = CheminRapportDadsu("EtatSyntheseSalarieDadsu");
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesDeclarees_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_PeriodeDeclaree";
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesDeclareesTEPA = "EtatSyntheseSalarieDadsuPeriodesDeclareesLignesTEPA";
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesDeclareesTEPA_Fichier = CheminRapportDadsu(DADSU_SyntheseSalarieDadsu_PeriodesDeclareesTEPA);
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesInactivite_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_PeriodeNonActivite";
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesInactivite = "EtatSyntheseSalarieDadsuPeriodesInactiviteLignes";
        internal static string DADSU_SyntheseSalarieDadsu_PeriodesInactivite_Fichier = CheminRapportDadsu(DADSU_SyntheseSalarieDadsu_PeriodesInactivite);

        internal static string DADSU_SyntheseEntrepriseDadsu_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise";
        internal static string DADSU_SyntheseEntrepriseDadsuSalaries_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise_Salarie";
        internal static string DADSU_SyntheseEntrepriseDadsuEtablissements_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise_Etablissement";
        internal static string DADSU_SyntheseEntrepriseDadsuHonoraires_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise_HonorairesDeclares";
        internal static string DADSU_SyntheseEntrepriseDadsuPrevoyances_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise_RetraitePrevoyances";
        internal static string DADSU_SyntheseEntrepriseDadsuRetraiteIRC_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_Entreprise_RetraiteIRCANTEC";
        internal static string DADSU_SyntheseEntrepriseDadsu_Fichier = CheminRapportDadsu("EtatSyntheseEntrepriseDadsu");
        internal static string DADSU_SyntheseDadsuAutresValeurs_DS = "AlteTra_Report_ReportHelpers_DeclarationDADSU_DADSU_EditionSynthese_AutresValeurs";
        /// <summary>
        /// The six bare names form a block ahead of the six paths that read them, so the whole name
        /// block has to stay above the path block. The last name is "EtatSyntheseAutres", which
        /// gives "AlteTra.Report.ReportDesign.DeclarationDADSU.EtatSyntheseAutres.rdlc".
        /// </summary>
        internal static string DADSU_SyntheseEntrepriseEtablissementsDadsu_NomReport = "EtatSyntheseEntrepriseDadsuEtablissementsLignes";
        internal static string DADSU_SyntheseEntrepriseSalariesDadsu_NomReport = "EtatSyntheseEntrepriseDadsuSalariesLignes";
        internal static string DADSU_SyntheseEntrepriseHonorairesDadsu_NomReport = "EtatSyntheseEntrepriseDadsuHonorairesLignes";
        internal static string DADSU_SyntheseEntreprisePrevoyancesDadsu_NomReport = "EtatSyntheseEntrepriseDadsuPrevoyancesLignes";
        internal static string DADSU_SyntheseEntrepriseRetraiteIRCDadsu_NomReport = "EtatSyntheseEntrepriseDadsuRetraiteIRCLignes";
        internal static string DADSU_SyntheseDadsuAutresValeurs_NomReport = "EtatSyntheseAutres";
        internal static string DADSU_SyntheseEntrepriseEtablissementsDadsu_SousRapport = CheminRapportDadsu(DADSU_SyntheseEntrepriseEtablissementsDadsu_NomReport);
        internal static string DADSU_SyntheseEntrepriseSalariesDadsu_SousRapport = CheminRapportDadsu(DADSU_SyntheseEntrepriseSalariesDadsu_NomReport);
        internal static string DADSU_SyntheseEntrepriseHonorairesDadsu_SousRapport = CheminRapportDadsu(DADSU_SyntheseEntrepriseHonorairesDadsu_NomReport);
        internal static string DADSU_SyntheseEntreprisePrevoyancesDadsu_SousRapport = CheminRapportDadsu(DADSU_SyntheseEntreprisePrevoyancesDadsu_NomReport);
        internal static string DADSU_SyntheseEntrepriseRetraiteIRCDadsu_SousRapport = CheminRapportDadsu(DADSU_SyntheseEntrepriseRetraiteIRCDadsu_NomReport);
        internal static string DADSU_SyntheseDadsuAutresValeurs_SousRapport = CheminRapportDadsu(DADSU_SyntheseDadsuAutresValeurs_NomReport);

        /// <summary>
        /// The file name "CourrierNetImposableDADSU" carries a DADSU suffix, so it differs from the
        /// const DADSU_CourrierNetImposable, which holds "CourrierNetImposable".
        /// </summary>
        internal static string DADSU_CourrierNetImposable_Fichier = CheminRapportDadsu("CourrierNetImposableDADSU");

        /// <summary>
        /// DSN paths use the DeclarationDSN folder: "EditionGlobaleDSN" gives
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EditionGlobaleDSN.rdlc". In this section,
        /// too, each bare _SousRapport name is declared just above the _Fichier that reads it.
        /// </summary>
        internal static string DSN_EditionGlobale_Fichier = CheminRapportDSN("EditionGlobaleDSN");
        internal static string DSN_EditionGlobale_Rubriques_SousRapport = "EditionGlobaleDSN_Rubriques";
        internal static string DSN__EditionGlobale_Rubriques_Fichier = CheminRapportDSN(DSN_EditionGlobale_Rubriques_SousRapport);

        internal static string DSN_AttestationFinContrat_Fichier = CheminRapportDSN("AttestationFinContratDSN");
        internal static string DSN_AttestationFinContrat_Document_SousRapport = "AttestationFinContratDSN_Document";
        internal static string DSN_AttestationFinContrat_Document_Fichier = CheminRapportDSN(DSN_AttestationFinContrat_Document_SousRapport);

        internal static string DSN_EditionVersementsOrganisme_Fichier = CheminRapportDSN("EditionVersementsOrganismeDSN");
        internal static string DSN_EditionVersementsOrganismeListe_SousRapport = "EditionVersementsOrganismeDSN_Liste";
        internal static string DSN_EditionVersementsOrganismeListe_Fichier = CheminRapportDSN(DSN_EditionVersementsOrganismeListe_SousRapport);

        internal static string DSN_EditionVersementsCotisations_Fichier = CheminRapportDSN("EditionVersementsCotisationsDSN");
        internal static string DSN_EditionVersementsCotisations_SousRapport = "EditionVersementsCotisationsDSN_Liste";
        internal static string DSN_EditionVersementsCotisationsListe_Fichier = CheminRapportDSN(DSN_EditionVersementsCotisations_SousRapport);


        internal static string DSN_ComparateurDsn_Fichier = CheminRapportDSN("EtatComparateurDSN");
        internal static string DSN_ComparateurDsn_SousRapport = "EtatComparateurDSNListe";
        internal static string DSN_ComparateurDsn_SousRapport_Fichier = CheminRapportDSN(DSN_ComparateurDsn_SousRapport);

        internal static string DSN_ComparateurDsnExport_Fichier = CheminRapportDSN("EtatComparateurDSNExport");

        internal static string DSN_ControlesMetiersDsn_Fichier = CheminRapportDSN("EtatControlesMetiersDSN");
        internal static string DSN_ControlesMetiersDsn_SousRapport = "EtatControlesMetiersDSNListe";
        internal static string DSN_ControlesMetiersDsn_SousRapport_Fichier = CheminRapportDSN(DSN_ControlesMetiersDsn_SousRapport);

        /// <summary>
        /// Built from "FicheInformationSalarieCNIL", a longer literal than the CNIL const near the
        /// top, so the path is
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.FicheInformationSalarieCNIL.rdlc".
        /// </summary>
        internal static string DSN_FicheInfoSalarieCNIL_Fichier = CheminRapportDSN("FicheInformationSalarieCNIL");

        /// <summary>
        /// The URSSAF set has two top-level files, one of them ending in Excel. Most subsections
        /// then have a plain name, an Excel name, both paths and one dataset name.
        /// ComposantsBasesAssujetties and CotisationsBasesAssujetties have only the Excel form.
        /// Every bare name is declared before the path that reads it.
        /// </summary>
        internal static string DSN_CotisationURSSAF_Fichier = CheminRapportDSN("EtatCotisationsUrssafDSN");
        internal static string DSN_CotisationURSSAF_Excel_Fichier = CheminRapportDSN("EtatCotisationsUrssafExcelDSN");
        internal static string DSN_CotisationURSSAF_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN";
        internal static string DSN_CotisationURSSAF_Bordereaux_SousRapport = "EtatCotisationsUrssafDSN_Bordereaux";
        internal static string DSN_CotisationURSSAF_Bordereaux_Excel_SousRapport = "EtatCotisationsUrssafDSN_BordereauxExcel";
        internal static string DSN_CotisationURSSAF_Bordereaux_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_Bordereaux_SousRapport);
        internal static string DSN_CotisationURSSAF_Bordereaux_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_Bordereaux_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_Bordereaux_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_Bordereaux";
        internal static string DSN_CotisationURSSAF_Versements_SousRapport = "EtatCotisationsUrssafDSN_Versements";
        internal static string DSN_CotisationURSSAF_Versements_Excel_SousRapport = "EtatCotisationsUrssafDSN_VersementsExcel";
        internal static string DSN_CotisationURSSAF_Versements_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_Versements_SousRapport);
        internal static string DSN_CotisationURSSAF_Versements_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_Versements_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_Versements_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_Versements";
        internal static string DSN_CotisationURSSAF_BasesAssujetties_SousRapport = "EtatCotisationsUrssafDSN_BasesAssujetties";
        internal static string DSN_CotisationURSSAF_BasesAssujetties_Excel_SousRapport = "EtatCotisationsUrssafDSN_BasesAssujettiesExcel";
        internal static string DSN_CotisationURSSAF_BasesAssujetties_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_BasesAssujetties_SousRapport);
        internal static string DSN_CotisationURSSAF_BasesAssujetties_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_BasesAssujetties_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_BasesAssujetties_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_BasesAssujetties";
        internal static string DSN_CotisationURSSAF_ComposantsBasesAssujetties_Excel_SousRapport = "EtatCotisationsUrssafDSN_ComposantsBasesAssujettiesExcel";
        internal static string DSN_CotisationURSSAF_ComposantsBasesAssujetties_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_ComposantsBasesAssujetties_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_ComposantsBasesAssujetties_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_BasesAssujetties_Composants";
        internal static string DSN_CotisationURSSAF_CotisationsBasesAssujetties_Excel_SousRapport = "EtatCotisationsUrssafDSN_CotisationsBasesAssujettiesExcel";
        internal static string DSN_CotisationURSSAF_CotisationsBasesAssujetties_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_CotisationsBasesAssujetties_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_CotisationsBasesAssujetties_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_BasesAssujetties_Cotisations";
        /// <summary>
        /// The field names say TotalMultiDeclarations but the values say TotalMultiVersements, so
        /// this subreport's path is
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EtatCotisationsUrssafDSN_TotalMultiVersements.rdlc".
        /// </summary>
        internal static string DSN_CotisationURSSAF_TotalMultiDeclarations_SousRapport = "EtatCotisationsUrssafDSN_TotalMultiVersements";
        internal static string DSN_CotisationURSSAF_TotalMultiDeclarations_Excel_SousRapport = "EtatCotisationsUrssafDSN_TotalMultiVersementsExcel";
        internal static string DSN_CotisationURSSAF_TotalMultiDeclarations_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_TotalMultiDeclarations_SousRapport);
        internal static string DSN_CotisationURSSAF_TotalMultiDeclarations_Excel_SousRapport_Fichier = CheminRapportDSN(DSN_CotisationURSSAF_TotalMultiDeclarations_Excel_SousRapport);
        internal static string DSN_CotisationURSSAF_TotalMultiDeclarations_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_CotisationsUrssafDSN_TotalMultiDeclarations";

        /// <summary>
        /// Built with CheminRapportDSN, so this Ducs file sits under DeclarationDSN rather than
        /// DeclarationDUCS:
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EtatDetailMontantsDucs.rdlc".
        /// </summary>
        internal static string DSN_EditionDetailMontantsDucs_Fichier = CheminRapportDSN("EtatDetailMontantsDucs");
        internal static string DSN_DetailMontantsDucs_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_DetailMontantsDucs";

        internal static string EditionRapportAnalyseMontants_DataSet = "AlteTra_Report_ReportHelpers_DeclarationDSN_RubriquesEntete";
        internal static string EditionRapportAnalyseMontantsLignes_DataSet = "AlteTra_Report_ReportHelpers_DeclarationDSN_RubriquesLignes";
        internal static string EditionRapportAnalyseMontants = CheminRapportDSN("EditionConsolidationMontantsCotisations");
        /// <summary>
        /// Despite the _DS suffix, this holds a report file name. The next field passes it to
        /// CheminRapportDSN and gets
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EditionConsolidationMontantsCotisations_SousRapport.rdlc",
        /// so this field has to stay above that one.
        /// </summary>
        internal static string EditionRapportAnalyseMontants_SousRapport_DS = "EditionConsolidationMontantsCotisations_SousRapport";
        internal static string EditionRapportAnalyseMontants_SousRapport_Fichier = CheminRapportDSN(EditionRapportAnalyseMontants_SousRapport_DS);
        internal static string EditionRapportAnalyseMontants_DataSet_Excel = "AlteTra_Report_ReportHelpers_DeclarationDSN_AnalyseDesMontantsExcel";
        /// <summary>
        /// Excel variant built from its own literal. It shares no bare-name field with
        /// EditionRapportAnalyseMontants.
        /// </summary>
        internal static string EditionRapportAnalyseMontants_Excel = CheminRapportDSN("EditionConsolidationMontantsCotisations_Excel");

        internal static string EditionRapportSyntheseDsnMensuelle_DataSet = "AlteTra_Report_ReportHelpers_DeclarationDSN_SyntheseDsnMensuelleEntete";
        internal static string EditionRapportSyntheseDsnMensuelle = CheminRapportDSN("EditionSyntheseDsnMensuelle");

        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport_DataSet = "AlteTra_Report_ReportHelpers_DeclarationDSN_EditionSyntheseDsnMensuelle_Sous_Rapport";
        /// <summary>
        /// Bare names for the two SyntheseDsnMensuelle subreports. Each sits just above the
        /// _Fichier that reads it and alternates with dataset names that go through no helper.
        /// </summary>
        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport = "EditionSyntheseDsnMensuelle_Sous_Rapport";
        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport_Fichier = CheminRapportDSN(EditionRapportSyntheseDsnMensuelle_Sous_Rapport);
        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail_DataSet = "AlteTra_Report_ReportHelpers_DeclarationDSN_EditionSyntheseDsnMensuelle_Sous_Rapport_ArretTravail";
        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail = "EditionSyntheseDsnMensuelle_Sous_Rapport_ArretTravail";
        internal static string EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail_Fichier = CheminRapportDSN(EditionRapportSyntheseDsnMensuelle_Sous_Rapport_ArretTravail);

        internal static string DSN_EditionDetailMontantsDucsExport_Fichier = CheminRapportDSN("EtatDetailMontantsDucsExport");
        internal static string DSN_DetailMontantsDucsExport_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_LignesCotisations";

        /// <summary>
        /// Bare name read by the next field, which gives
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EtatDetailMontants_SousRapport_LignesCotisationsAgregees.rdlc".
        /// The value does not contain Ducs, although the field names do.
        /// </summary>
        internal static string DSN_DetailMontantsDucs_NomRapport = "EtatDetailMontants_SousRapport_LignesCotisationsAgregees";
        internal static string DSN_EditionDetailMontantsDucs_SousRapport_Fichier = CheminRapportDSN(DSN_DetailMontantsDucs_NomRapport);
        internal static string DSN_DetailMontantsDucs_SousRapport_DS = "AlteTra_Report_ReportHelpers_DeclarationDSN_LignesCotisationAgregees";

        internal static string EditionRapportSyntheseDSN_DataSet = "AlteTra_Report_ReportHelpers_Synthese_Montants_DSN";
        internal static string EditionRapportSyntheseMontantsDsn_Fichier = CheminRapportDSN("EditionSyntheseMontantsDSN");
        internal static string EditionRapportSyntheseMontantsDsn_SousRapport_DS = "AlteTra_Report_EditionRapportSyntheseMontantsDsn_Listes";

        /// <summary>
        /// Bare name read by the next field. The field name has a plural DSNs that the value does
        /// not carry.
        /// </summary>
        internal static string EditionRapportSyntheseMontantsDSNs_NomRapport = "EditionSyntheseMontantsDSN_Sous_Rapport";
        internal static string EditionRapportSyntheseMontantsDsn_SousRapport_Fichier = CheminRapportDSN(EditionRapportSyntheseMontantsDSNs_NomRapport);

        /// <summary>
        /// DSN_EtatAnnuelPAS is both the bare name and the helper input for the main path, so it
        /// must stay above DSN_EtatAnnuelPAS_Fichier. The _SousRapport pair below follows the same
        /// order.
        /// </summary>
        internal static string DSN_EtatAnnuelPAS = "EtatAnnuelPAS";
        internal static string DSN_EtatAnnuelPAS_Fichier = CheminRapportDSN(DSN_EtatAnnuelPAS);
        internal static string DSN_EtatAnnuelPAS_SousRapport = "EtatAnnuelPAS_Liste";
        internal static string DSN_EtatAnnuelPAS_SousRapport_Fichier = CheminRapportDSN(DSN_EtatAnnuelPAS_SousRapport);

        /// <summary>
        /// MSA paths use the DeclarationMSA folder, and the _DS ending here is part of each file
        /// name: "EditionGlobaleDTSMSA_DS" gives
        /// "AlteTra.Report.ReportDesign.DeclarationMSA.EditionGlobaleDTSMSA_DS.rdlc".
        /// </summary>
        internal static string DTSMSA_EditionGlobale_Fichier = CheminRapportDTSMsa("EditionGlobaleDTSMSA_DS");
        /// <summary>
        /// Bare subreport names, also ending in _DS. Both must stay above the two DTSMSA__ paths
        /// that read them.
        /// </summary>
        internal static string DTSMSA_EditionGlobale_Lignes_SousRapport = "EditionGlobaleDTSMSA_Lignes_DS";
        internal static string DTSMSA_EditionGlobale_LignesAssiette_SousRapport = "EditionGlobaleDTSMSA_LignesAssiette_DS";
        internal static string DTSMSA__EditionGlobale_Lignes_Fichier = CheminRapportDTSMsa(DTSMSA_EditionGlobale_Lignes_SousRapport);
        internal static string DTSMSA__EditionGlobale_LignesAssiette_Fichier = CheminRapportDTSMsa(DTSMSA_EditionGlobale_LignesAssiette_SousRapport);

        /// <summary>
        /// Same layout as the global edition: one main file by literal, then two bare names, for
        /// Lignes and LignesEtab, each read by a path below.
        /// </summary>
        internal static string DTSMSA_EditionControleMontant_Fichier = CheminRapportDTSMsa("EditionControleMontantDTSMSA_DS");
        internal static string DTSMSA_EditionControleMontant_Lignes_SousRapport = "EditionControleMontantDTSMSA_Lignes_DS";
        internal static string DTSMSA_EditionControleMontant_LignesEtab_SousRapport = "EditionControleMontantDTSMSA_LignesEtab_DS";
        internal static string DTSMSA_EditionControleMontant_Lignes_Fichier = CheminRapportDTSMsa(DTSMSA_EditionControleMontant_Lignes_SousRapport);
        internal static string DTSMSA_EditionControleMontant_LignesEtab_Fichier = CheminRapportDTSMsa(DTSMSA_EditionControleMontant_LignesEtab_SousRapport);

        /// <summary>
        /// DSIJ paths use the DeclarationDSIJ folder: S3201Entete gives
        /// "AlteTra.Report.ReportDesign.DeclarationDSIJ.S3201.rdlc". S3201Entete_DS, S3202Entete_DS
        /// and S6202Entete_DS hold this same header string, word for word.
        /// </summary>
        internal static string S3201Entete_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ";
        internal static string S3201Lignes_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ_Salaire";
        internal static string S3201Entete = "S3201";
        internal static string S3201Lignes = "S3201Lignes";
        internal static string S3201NomRapportEntete = CheminRapportDeclarationDSIJ(S3201Entete);
        internal static string S3201NomRapportLignes = CheminRapportDeclarationDSIJ(S3201Lignes);

        internal static string S3202Entete_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ";
        internal static string S3202Entete = "S3202";
        internal static string S3202NomRapportEntete = CheminRapportDeclarationDSIJ(S3202Entete);

        internal static string S6202Entete_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ";
        /// <summary>
        /// S6202LignesSalairesRef_DS and S6202LignesRappels_DS hold the same string as
        /// S3201Lignes_DS. S6202LignesInterruptions_DS alone ends in InterruptionActivite.
        /// </summary>
        internal static string S6202LignesSalairesRef_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ_Salaire";
        internal static string S6202LignesInterruptions_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ_InterruptionActivite";
        internal static string S6202LignesRappels_DS = "AlteTra_Report_ReportHelpers_DeclarationDSIJ_AttestationDeSalaireDSIJ_Salaire";
        internal static string S6202Entete = "S6202";
        internal static string S6202LignesSalaireRef = "S6202LignesSalaireRef";
        internal static string S6202LignesInterruption = "S6202LignesInterruption";
        internal static string S6202LignesRappelsSalaire = "S6202LignesRappelsSalaire";
        /// <summary>
        /// Each of the four S6202 paths reads a bare name declared in the block above. The file
        /// names are S6202, S6202LignesSalaireRef, S6202LignesInterruption and
        /// S6202LignesRappelsSalaire.
        /// </summary>
        internal static string S6202NomRapportEntete = CheminRapportDeclarationDSIJ(S6202Entete);
        internal static string S6202NomRapportLignesSalairesRef = CheminRapportDeclarationDSIJ(S6202LignesSalaireRef);
        internal static string S6202NomRapportLignesInterruptions = CheminRapportDeclarationDSIJ(S6202LignesInterruption);
        internal static string S6202NomRapportLignesRappels = CheminRapportDeclarationDSIJ(S6202LignesRappelsSalaire);


        /// <summary>
        /// Built directly rather than through a helper. Example:
        /// "AlteTra.Report.ReportDesign.DeclarationASSEDIC." followed by the file name and
        /// ".rdlc". This field must stay above ASSEDIC_Report, which reads it.
        /// </summary>
        private static readonly string _cheminASSEDIC = CheminRdlc() + ".DeclarationASSEDIC" + ".";
        internal static string ASSEDIC_DS = "AttestationASSEDICBindingObject";
        /// <summary>
        /// Ends in a literal ".rdlc" rather than _extensionRdlc, so this path does not depend on
        /// where that field is declared. Result:
        /// "AlteTra.Report.ReportDesign.DeclarationASSEDIC.EtatASSEDIC.rdlc".
        /// </summary>
        internal static string ASSEDIC_Report = _cheminASSEDIC + "EtatASSEDIC" + ".rdlc";

        /// <summary>
        /// Same inline pattern as _cheminASSEDIC, for the DeclarationDUE folder. It must stay above
        /// DUE_Report and DUE_ReportRapport. If it came after them, both would read null, and null
        /// + "EtatDUE" + ".rdlc" gives just "EtatDUE.rdlc", with no namespace or folder.
        /// </summary>
        private static readonly string _cheminDUE = CheminRdlc() + ".DeclarationDUE" + ".";
        internal static string DUE_DS = "DUEBindingObject";
        internal static string DUE_Report = _cheminDUE + "EtatDUE" + ".rdlc";
        internal static string DUE_ReportRapport = _cheminDUE + "RapportDUE" + ".rdlc";
        /// <summary>
        /// These three plain names recur unchanged as CertificatTravailSalarie_DS,
        /// CertificatTravailSalariePoste_DS and CertificatTravailSalarieAdresse_DS, and again in
        /// the SoldeDeToutCompte set. Each copy is a separate literal.
        /// </summary>
        internal static string DUESalarie_DS = "SalarieBindingObject";
        internal static string DUESalariePoste_DS = "SalariePosteBindingObject";
        internal static string DUESalarieAdresse_DS = "PersonneAdresseBindingObject";

        internal static string EditionOrganismes_DS = "AlteTra_Report_BindingObjects_OrganismeBindingObject";
        /// <summary>
        /// Dossier paths use the Dossier folder: "EditionOrganismes" gives
        /// "AlteTra.Report.ReportDesign.Dossier.EditionOrganismes.rdlc".
        /// </summary>
        internal static string EditionOrganismeNomRapport = CheminRapportDossier("EditionOrganismes");

        internal static string EditionFicheDossierNomRapport = CheminRapportDossier("FicheDossier");
        internal static string EditionFicheDossierTauxATNomRapport = CheminRapportDossier("FicheDossierTauxAT");
        internal static string EditionFicheDossierTauxOrganismesNomRapport = CheminRapportDossier("FicheDossierTauxOrganismes");
        internal static string EditionFicheElementsNomRapport = CheminRapportDossier("FicheElements");
        internal static string EditionFicheSalarieEnteteNomRapport = CheminRapportDossier("FicheSalarieEntete");
        internal static string EditionFicheSalarieContenuNomRapport = CheminRapportDossier("FicheSalarieContenu");

        internal static string EditionResumeSalariesNomRapport = CheminRapportDossier("ResumeSalaries");
        internal static string EditionResumeDonneesNomRapport = CheminRapportDossier("ResumeDonnees");
        internal static string EditionResumeDossierNomRapport = CheminRapportDossier("ResumeDossier");
        /// <summary>
        /// Goes to the Gdpr folder, not the Dossier folder used by the other personnel sheets.
        /// Example: "AlteTra.Report.ReportDesign.Gdpr.EditionFicheSalarie.rdlc".
        /// </summary>
        internal static string FicheSalarieReportPath = CheminRapportGdpr("EditionFicheSalarie");
        /// <summary>
        /// A plain name ending in Dto, not a path. The bare name on the next line feeds the Gdpr
        /// path after it, which gives
        /// "AlteTra.Report.ReportDesign.Gdpr.EditionFicheSalarieEnfants.rdlc".
        /// </summary>
        internal static string FicheSalarieEnfantDs = "EditionFicheSalarieEnfantDto";
        internal static string EditionFicheSalarieEnfants = "EditionFicheSalarieEnfants";
        internal static string EditionFicheSalarieEnfantsPath = CheminRapportGdpr(EditionFicheSalarieEnfants);


        /// <summary>
        /// Same string as EditionSalarie_DS further down, as a separate literal. Of the two
        /// migration files, only MigrationExterne is given a lines path here, built from the bare
        /// name EditionMigrationExterneSalarieLignes.
        /// </summary>
        internal static string EditionMigration_DS = "AlteTra_Report_BindingObjects_ListeSalariesBindingDto";
        internal static string EditionMigration_Etablissement_DS = "AlteTra_Report_BindingObjects_EtablissementBindingObject";
        internal static string EditionMigration_Lignes_DS = "AlteTra_Report_BindingObjects_RapportMigrationExterneBindingDto";
        internal static string EditionMigrationInterneNomRapport = CheminRapportDossier("MigrationInterne");
        internal static string EditionMigrationExterneNomRapport = CheminRapportDossier("MigrationExterne");
        internal static string EditionMigrationExterneSalarieLignes = "MigrationExterneSalarieLignes";
        internal static string EditionMigrationExterneSalarieLignesNomRapport = CheminRapportDossier(EditionMigrationExterneSalarieLignes);

        internal static string EditionDossierContratSocialDS = "AlteTra_Report_ReportHelpers_Dossier_LigneEditionDossierContratSocial";
        internal static string EditionDCSRubriqueLigne_DS = "AlteTra_Report_ReportHelpers_Dossier_RubriqueContratSocial";
        internal static string EditionDCSSalarieLigne_DS = "AlteTra_Report_ReportHelpers_Dossier_SalarieContratSocial";
        /// <summary>
        /// Bare names read by the next two paths, so they stay above them. The main file
        /// "EtatControleContratsSociaux" is named by a literal and has no ordering link.
        /// </summary>
        internal static string EditionDCSRubriquesLigne = "ContratsSociauxRubriques";
        internal static string EditionDCSSalariesLigne = "ContratsSociauxSalaries";
        internal static string EditionDCSNomRapportRubriquesLignes = CheminRapportDossier(EditionDCSRubriquesLigne);
        internal static string EditionDCSNomRapportSalariesLignes = CheminRapportDossier(EditionDCSSalariesLigne);
        internal static string EditionDossierContratSocialNomRapport = CheminRapportDossier("EtatControleContratsSociaux");


        internal static string EtatChargesEntete_DS = "AlteTra_Report_BindingObjects_EtatChargesEnteteBindingDto";
        internal static string EtatChargesLigne_DS = "AlteTra_Report_BindingObjects_EtatChargesRubriqueBindingDto";
        /// <summary>
        /// Bare names for EtatsDePaie files, declared before the block of paths that reads them.
        /// EtatGeneDUCS is used directly as the main DUCS file name. For example, EtatChargesLignes
        /// gives "AlteTra.Report.ReportDesign.EtatsDePaie.EtatDesChargesLignes.rdlc".
        /// </summary>
        internal static string EtatChargesLignes = "EtatDesChargesLignes";
        internal static string EtatGeneDUCS = "EtatGeneDUCS";
        internal static string EtatGeneDUCSLignes = "EtatGeneDUCSLignes";

        internal static string EtatChargesNomRapportEntete = CheminRapportEtatPaie("EtatDesCharges");
        internal static string EtatChargesNomRapportLignes = CheminRapportEtatPaie(EtatChargesLignes);
        internal static string EtatGenDUCSNomRapport = CheminRapportEtatPaie(EtatGeneDUCS);
        internal static string EtatGenDUCSNomRapportLignes = CheminRapportEtatPaie(EtatGeneDUCSLignes);

        /// <summary>
        /// TR variant of the DUCS files, with an extra BRC lines file. All three names come before
        /// the three paths that follow.
        /// </summary>
        internal static string EtatGeneDUCSTR = "EtatGeneDUCSTR";
        internal static string EtatGeneDUCSTRLignes = "EtatGeneDUCSTRLignes";
        internal static string EtatGeneDUCSTRLignesBRC = "EtatGeneDUCSTRLignesBRC";

        internal static string EtatGenDUCSTRNomRapport = CheminRapportEtatPaie(EtatGeneDUCSTR);
        internal static string EtatGenDUCSTRNomRapportLignes = CheminRapportEtatPaie(EtatGeneDUCSTRLignes);
        internal static string EtatGenDUCSTRNomRapportLignesBRC = CheminRapportEtatPaie(EtatGeneDUCSTRLignesBRC);

        internal static string EtatFillonTepaEntete_DS = "AlteTra_Report_BindingObjects_EtatFillonTepaEnteteBindingDto";
        internal static string EtatFillonTepaLigne_DS = "AlteTra_Report_BindingObjects_EtatFillonTepaSalarieBindingDto";
        /// <summary>
        /// Four bare names, one per lines file, then five paths: the header "EtatFillonTepa" by
        /// literal and the four lines files from these fields. This name block must therefore stay
        /// first.
        /// </summary>
        internal static string EtatFillonTepaLignes = "EtatFillonTepaLignes";
        internal static string EtatFillonTepaDetailLignes = "EtatFillonTepaDetailLignes";
        internal static string EtatDetailHSHCNombreLignes = "EtatDetailHSHCNombreLignes";
        internal static string EtatDetailHSHCMontantLignes = "EtatDetailHSHCMontantLignes";

        internal static string EtatFillonTepaNomRapportEntete = CheminRapportEtatPaie("EtatFillonTepa");
        internal static string EtatFillonTepaNomRapportLignes = CheminRapportEtatPaie(EtatFillonTepaLignes);
        internal static string EtatFillonTepaDetailNomRapportLignes = CheminRapportEtatPaie(EtatFillonTepaDetailLignes);
        internal static string EtatDetailHSHCNombreNomRapportLignes = CheminRapportEtatPaie(EtatDetailHSHCNombreLignes);
        internal static string EtatDetailHSHCMontantNomRapportLignes = CheminRapportEtatPaie(EtatDetailHSHCMontantLignes);

        internal static string EtatPrepaDUCSEntete_DS = "AlteTra_Model_DeclarationDUCS_EnteteEditionControleDUCS_TR";
        internal static string EtatPrepaDUCSLignes_DS = "AlteTra_Model_DeclarationDUCS_LigneCotisationEditionControleTR";
        internal static string EtatPrepaDUCSLignesBRC_DS = "AlteTra_Model_DeclarationDUCS_LigneBRCEditionControleTR";
        /// <summary>
        /// Only the lines name is a field; the header "EtatPrepaDUCS" is a literal. The three
        /// datasets here use the AlteTra_Model prefix, as the CICE consts at the top do.
        /// </summary>
        internal static string EtatPrepaDUCSLignes = "EtatPrepaDUCSLignes";
        internal static string EtatPrepaDUCSNomRapportEntete = CheminRapportEtatPaie("EtatPrepaDUCS");
        internal static string EtatPrepaDUCSNomRapportLignes = CheminRapportEtatPaie(EtatPrepaDUCSLignes);

        internal static string EtatControleCICE_DS = "AlteTra_Report_ReportHelpers_EtatsDePaie_SalarieCICEEdition";
        internal static string EtatControleCICENomRapport = CheminRapportEtatPaie("EtatControleCICE");


        internal static string LivreDePaie_DS = "AlteTra_Report_BindingObjects_EtatLivreDePaieBindingDto";
        internal static string LivreDePaieEntete_DS = "AlteTra_Report_BindingObjects_EtatLivreDePaieEnteteBindingDto";
        internal static string LivreDePaieLignes = "LivreDePaieLignes";
        /// <summary>
        /// LivreDePaieNomRapport, with no Lignes in its name, is the lines file
        /// "AlteTra.Report.ReportDesign.EtatsDePaie.LivreDePaieLignes.rdlc".
        /// LivreDePaieEnteteNomRapport is "...EtatsDePaie.LivreDePaie.rdlc".
        /// FicheIndividuelleNomRapport and FicheIndividuelleEnteteNomRapport below split the same
        /// way.
        /// </summary>
        internal static string LivreDePaieNomRapport = CheminRapportEtatPaie(LivreDePaieLignes);
        internal static string LivreDePaieEnteteNomRapport = CheminRapportEtatPaie("LivreDePaie");

        internal static string FicheIndividuelle_DS = "AlteTra_Report_ReportHelpers_EtatsDePaie_LigneFicheIndividuelle";
        internal static string FicheIndividuelleEntete_DS = "AlteTra_Report_ReportHelpers_EtatsDePaie_EnTeteFicheIndividuelle";
        internal static string FicheIndividuelleNomRapport = CheminRapportEtatPaie("FicheIndividuelleLignes");
        internal static string FicheIndividuelleEnteteNomRapport = CheminRapportEtatPaie("FicheIndividuelle");


        internal static string EtatPrepaDADSUEntete_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSUEnteteBindingDto";
        internal static string EtatPrepaDADSULignesTAT_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSULigneTATBindingDto";
        internal static string EtatPrepaDADSULignesInfoAdmin_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSULigneInfoAdminBindingDto";
        internal static string EtatPrepaDADSULignesInfoMontantsAnnuelsCNAV_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSULigneInfoMontant1BindingDto";
        internal static string EtatPrepaDADSULignesInfoMontantsAnnuelsAutres_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSULigneInfoMontant2BindingDto";
        internal static string EtatPrepaDADSULignesInfoMontantsTotalisation_DS = "AlteTra_Report_BindingObjects_EtatPrepaDADSUTotalisationBindingDto";
        internal static string EtatPrepaDADSULignesInfoAdmin = "EtatPrepaDADSULignesInfoAdmin";
        internal static string EtatPrepaDADSULignesTAT = "EtatPrepaDADSULignesTAT";
        /// <summary>
        /// The values end in 1 and 2 rather than CNAV and Autres, and the totalisation name is
        /// "EtatPrepaDADSUTotalisation", without Lignes. One resulting path is
        /// "AlteTra.Report.ReportDesign.EtatsDePaie.EtatPrepaDADSULignesMontantsAnnuels1.rdlc". The
        /// matching dataset names also say Montant1 and Montant2.
        /// </summary>
        internal static string EtatPrepaDADSULignesMontantsAnnuelsCNAV = "EtatPrepaDADSULignesMontantsAnnuels1";
        internal static string EtatPrepaDADSULignesMontantsAnnuelsAutres = "EtatPrepaDADSULignesMontantsAnnuels2";
        internal static string EtatPrepaDADSULignesMontantsTotalisations = "EtatPrepaDADSUTotalisation";
        internal static string EtatPrepaDADSUNomRapportInfoAdmin = CheminRapportEtatPaie(EtatPrepaDADSULignesInfoAdmin);
        internal static string EtatPrepaDADSUNomRapportTAT = CheminRapportEtatPaie(EtatPrepaDADSULignesTAT);
        internal static string EtatPrepaDADSUNomRapportInfoMontantsAnnuelsCNAV = CheminRapportEtatPaie(EtatPrepaDADSULignesMontantsAnnuelsCNAV);
        internal static string EtatPrepaDADSUNomRapportInfoMontantsAnnuelsAutres = CheminRapportEtatPaie(EtatPrepaDADSULignesMontantsAnnuelsAutres);
        internal static string EtatPrepaDADSUNomRapportInfoMontantsTotalisations = CheminRapportEtatPaie(EtatPrepaDADSULignesMontantsTotalisations);
        internal static string EtatPrepaDADSUEnteteNomRapport = CheminRapportEtatPaie("EtatPrepaDADSU");

        internal static string PaiementEntete_DS = "AlteTra_Report_BindingObjects_EditionEntetePaiementBindingDto";
        internal static string PaiementLigne_DS = "AlteTra_Report_BindingObjects_EditionLignePaiementBindingDto";
        /// <summary>
        /// The bare name is "PaiementsReport", not the field name, so the lines path is
        /// "AlteTra.Report.ReportDesign.Paiement.PaiementsReport.rdlc". The header literal is
        /// "PaiementEnteteReport".
        /// </summary>
        internal static string PaiementBordereauLignes = "PaiementsReport";
        internal static string PaiementNomRapportEnteteBordereau = CheminRapportPaiement("PaiementEnteteReport");
        internal static string PaiementPaiementNomRapportLignesBordereau = CheminRapportPaiement(PaiementBordereauLignes);

        internal static string EditionRapportGeneriqueEnTete_DS = "EnteteRapportGenerique";
        internal static string EditionRapportGeneriqueLigne_DS = "LigneRapportGenerique";
        /// <summary>
        /// CheminRapportGenerique uses the Main folder and gives
        /// "AlteTra.Report.ReportDesign.Main.RapportGenerique.rdlc". The two dataset names above
        /// are short plain names with no prefix.
        /// </summary>
        internal static string EditionRapportGeneriqueNomRapport = CheminRapportGenerique("RapportGenerique");

        internal static string EditionRubriques_DS = "AlteTra_Report_BindingObjects_ListeRubriquesBindingDto";
        /// <summary>
        /// EditionRubriquesNomRapport goes to PlanPaie. The two Ducs variants below use
        /// CheminRapportDeclarationDucs and land in DeclarationDUCS, for example
        /// "AlteTra.Report.ReportDesign.DeclarationDUCS.RubriquesDucsEntete.rdlc".
        /// </summary>
        internal static string EditionRubriquesNomRapport = CheminRapportPlanPaie("RubriquesEntete");
        internal static string EditionRubriquesDucs_DS = "AlteTra_Report_BindingObjects_ListeRubriquesDucsBindingDto";
        internal static string EditionRubriquesDucsNomRapport = CheminRapportDeclarationDucs("RubriquesDucsEntete");
        internal static string EditionRubriquesDucsRetraite_DS = "AlteTra_Report_BindingObjects_ListeRubriquesDucsRetraiteBindingDto";
        internal static string EditionRubriquesDucsRetraiteNomRapport = CheminRapportDeclarationDucs("RubriquesDucsRetraiteEntete");

        internal static string EditionOrganismesDUCS_DS = "AlteTra_Report_ReportHelpers_Dossier_LigneEditionOrganismesDUCS";
        internal static string EditionOrganismeDUCSNomRapport = CheminRapportDeclarationDucs("EditionListeOrganismesDUCS");

        internal static string EditionVariables_DS = "AlteTra_Report_BindingObjects_ListeVariablesBindingDto";
        internal static string EditionVariablesNomRapport = CheminRapportPlanPaie("VariablesEntete");

        internal static string EditionCumulEntete_DS = "AlteTra_Report_BindingObjects_ListeCumulsRubriquesBindingDto";
        internal static string EditionCumulRubriqueLigne_DS = "AlteTra_Report_BindingObjects_ListeCumulsRubriques_RubriquesBindingDto";
        /// <summary>
        /// Identical to EditionCumulVariableSousCumulLigne_DS in the variables set below. The two
        /// share one string through separate literals.
        /// </summary>
        internal static string EditionCumulSousCumulLigne_DS = "AlteTra_Report_BindingObjects_ListeCumuls_SousCumulsBindingDto";
        internal static string EditionCumulRubriquesLigne = "CumulsRubriquesLignesRubriques";
        internal static string EditionCumulSousCumulLigne = "CumulsRubriquesLignesSousCumuls";
        /// <summary>
        /// The header path takes a literal, then the two lines paths read the bare names just
        /// above. The same order repeats for the variables set.
        /// </summary>
        internal static string EditionCumulNomRapportEntete = CheminRapportPlanPaie("CumulsRubriquesEntete");
        internal static string EditionCumulNomRapportRubriquesLignes = CheminRapportPlanPaie(EditionCumulRubriquesLigne);
        internal static string EditionCumulNomRapportSousCumulLignes = CheminRapportPlanPaie(EditionCumulSousCumulLigne);

        internal static string EditionCumulVariableEntete_DS = "AlteTra_Report_BindingObjects_ListeCumulsVariablesBindingDto";
        internal static string EditionCumulVariableLigne_DS = "AlteTra_Report_BindingObjects_ListeCumulsVariables_VariablesBindingDto";
        internal static string EditionCumulVariableSousCumulLigne_DS = "AlteTra_Report_BindingObjects_ListeCumuls_SousCumulsBindingDto";
        internal static string EditionCumulVariablesLigne = "CumulsVariablesLignesVariables";
        internal static string EditionCumulVariableSousCumulLigne = "CumulsVariablesLignesSousCumuls";
        internal static string EditionCumulVariableNomRapportEntete = CheminRapportPlanPaie("CumulsVariablesEntete");
        internal static string EditionCumulVariableNomRapportVariablesLignes = CheminRapportPlanPaie(EditionCumulVariablesLigne);
        internal static string EditionCumulVariableNomRapportSousCumulLignes = CheminRapportPlanPaie(EditionCumulVariableSousCumulLigne);

        internal static string EditionProfils_DS = "AlteTra_Report_BindingObjects_ListeProfilsModelesBindingDto";
        internal static string EditionProfilsRubriquesNomRapport = CheminRapportPlanPaie("ProfilEntete");
        internal static string EditionProfilsLignes_DS = "AlteTra_Report_BindingObjects_ListeProfilsModeles_RubriquesBindingDto";
        internal static string EditionProfilsLignesRubriques = "ProfilLignesRubriques";
        internal static string EditionProfilsLignesRubriquesNomRapport = CheminRapportPlanPaie(EditionProfilsLignesRubriques);

        internal static string EditionGroupes_DS = "AlteTra_Report_BindingObjects_ListeGroupesBindingDto";
        internal static string EditionGroupesVariablesLignes_DS = "AlteTra_Report_BindingObjects_ListeGroupes_VariablesBindingDto";
        internal static string EditionGroupesCompteursLignes_DS = "AlteTra_Report_BindingObjects_ListeGroupes_CompteursBindingDto";
        internal static string EditionGroupesRubriquesLignes_DS = "AlteTra_Report_BindingObjects_ListeGroupes_RubriquesBindingDto";
        /// <summary>
        /// Each of the three bare names is declared right before the path that reads it, so names
        /// and paths interleave instead of forming two blocks.
        /// </summary>
        internal static string EditionGroupesEnteteNomRapport = CheminRapportPlanPaie("GroupeEntete");
        internal static string EditionGroupesLignesRubriques = "GroupeLignesRubriques";
        internal static string EditionGroupesLignesRubriquesNomRapport = CheminRapportPlanPaie(EditionGroupesLignesRubriques);
        internal static string EditionGroupesLignesVariables = "GroupeLignesVariables";
        internal static string EditionGroupesLignesVariablesNomRapport = CheminRapportPlanPaie(EditionGroupesLignesVariables);
        internal static string EditionGroupesLignesCompteurs = "GroupeLignesCompteurs";
        internal static string EditionGroupesLignesCompteursNomRapport = CheminRapportPlanPaie(EditionGroupesLignesCompteurs);

        internal static string EditionSalarie_DS = "AlteTra_Report_BindingObjects_ListeSalariesBindingDto";
        /// <summary>
        /// Salaries paths use the Salaries folder: "EditionSalaries" gives
        /// "AlteTra.Report.ReportDesign.Salaries.EditionSalaries.rdlc".
        /// </summary>
        internal static string EditionSalarieNomRapport = CheminRapportSalaries("EditionSalaries");

        internal static string EditionEtatPrepaPaieEnTete_DS = "AlteTra_Report_ReportHelpers_Bulletins_EditionSalariesPrepaPaie";
        internal static string EditionEtatPrepaPaieEnTeteNomRapport = CheminRapportSalaries("EtatPrepaPaie");

        internal static string EditionSalarieCP_DS = "AlteTra_Report_BindingObjects_ListeSalariesCPBindingDto";
        internal static string EditionSalarieCPNomRapport = CheminRapportSalaries("EditionSalariesCP");

        internal static string EditionSalarieProvisionCP_DS = "AlteTra_Report_ReportHelpers_Salaries_ProvisionCP";
        internal static string EditionSalarieProvisionCPNomRapport = CheminRapportSalaries("EditionSalariesProvisionCP");

        /// <summary>
        /// The RTT and RC paths have no dataset name declared next to them in this class.
        /// </summary>
        internal static string EditionSalarieRTTNomRapport = CheminRapportSalaries("EditionSalariesRTT");
        internal static string EditionSalarieRCNomRapport = CheminRapportSalaries("EditionSalariesRC");

        internal static string EditionSalarieValeurs_DS = "AlteTra_Report_BindingObjects_ListeSalariesValeursBindingDto";
        internal static string EditionSalarieValeursNomRapport = CheminRapportSalaries("EditionSalariesValeurs");

        internal static string EditionRemunerationDetaillee_DS = "AlteTra_Report_ReportHelpers_Salaries_CumulsParMoisPourSalarie";
        internal static string EditionRemunerationDetailleeEntete_DS = "AlteTra_Report_ReportHelpers_Salaries_SalarieForEtatRemuneration";
        internal static string EditionRemunerationDetailleeNomRapport = CheminRapportSalaries("EtatRemunerationDetailleeLignes");
        internal static string EditionRemunerationDetailleeEnteteNomRapport = CheminRapportSalaries("EtatRemunerationDetaillee");

        internal static string EditionSalariesEtatAbsences_DS = "AlteTra_Report_ReportHelpers_Salaries_SalarieListeEvenements";
        internal static string EditionSalariesEtatAbsencesNomRapport = CheminRapportSalaries("EtatDesAbsences");

        /// <summary>
        /// Four CertificatTravail files, one for each mix of _avecdif or _sansdif with or without
        /// AvecPortabilite. The file names use lower-case "dif" while the field names use DIF, and
        /// only the file name takes part in the lookup.
        /// </summary>
        internal static string CertificatTravail_avecDIF_Report = CheminRapportSalaries("CertificatTravail_avecdif");
        internal static string CertificatTravail_avecDIF_AvecPortabilite_Report = CheminRapportSalaries("CertificatTravailAvecPortabilite_avecdif");
        internal static string CertificatTravail_sansDIF_Report = CheminRapportSalaries("CertificatTravail_sansdif");
        internal static string CertificatTravail_sansDIF_AvecPortabilite_Report = CheminRapportSalaries("CertificatTravailAvecPortabilite_sansdif");
        /// <summary>
        /// Five of these seven names reuse strings found elsewhere. The three Salarie ones match
        /// the DUE and SoldeDeToutCompte sets, and EtablissementBindingObject and
        /// EtablissementAdresseBindingObject match SoldeDeToutCompte.
        /// </summary>
        internal static string CertificatTravailSalarie_DS = "SalarieBindingObject";
        internal static string CertificatTravailSalariePoste_DS = "SalariePosteBindingObject";
        internal static string CertificatTravailSalarieAdresse_DS = "PersonneAdresseBindingObject";
        internal static string CertificatTravailEtablissement_DS = "EtablissementBindingObject";
        internal static string CertificatTravailEtablissementAdresse_DS = "EtablissementAdresseBindingObject";
        internal static string CertificatTravailEtablissementContact_DS = "EtablissementContactBindingObject";
        internal static string CertificatTravailDIF_DS = "LigneCertificatTravailDIF";

        internal static string CourrierAnnuelDIF_Report = CheminRapportSalaries("CourrierAnnuelDIF");
        internal static string CourrierAnnuelDIFValeurs_DS = "LigneCourrierAnnuelDIF";

        internal static string SoldeDeToutCompte_Report = CheminRapportSalaries("SoldeDeToutCompte");
        /// <summary>
        /// Bare name equal to the literal that the next path passes to CheminRapportSalaries. The
        /// path does not read this field, so the two must be edited together.
        /// </summary>
        internal static string SoldeDeToutCompteLignes_NomReport = "SoldeDeToutCompteLignes";
        internal static string SoldeDeToutCompteLignes_CheminReport = CheminRapportSalaries("SoldeDeToutCompteLignes");
        internal static string SoldeDeToutCompteSalarie_DS = "SalarieBindingObject";
        internal static string SoldeDeToutCompteSalariePoste_DS = "SalariePosteBindingObject";
        internal static string SoldeDeToutCompteSalarieAdresse_DS = "PersonneAdresseBindingObject";
        internal static string SoldeDeToutCompteEtablissement_DS = "EtablissementBindingObject";
        internal static string SoldeDeToutCompteEtablissementAdresse_DS = "EtablissementAdresseBindingObject";
        /// <summary>
        /// SoldeDeToutCompteBulletinCumul_DS and SoldeDeToutCompteLignes_DS are the only names in
        /// this set that appear nowhere else in the class.
        /// </summary>
        internal static string SoldeDeToutCompteBulletinCumul_DS = "BulletinCumulBindingObject";
        internal static string SoldeDeToutCompteLignes_DS = "SalarieValeurDtoBindingDto";

        /// <summary>
        /// The path comes before its dataset name here. The dataset name feeds no helper, so this
        /// order does not matter.
        /// </summary>
        internal static string FichePenibiliteNomRapport = CheminRapportSalaries("EditionFichePenibilite");
        internal static string FichePenibilite_DS = "FichePenibilite";

        internal static string EditionComptePersonnelFormationNomRapport = CheminRapportSalaries("EditionComptePersonnelFormation");
        /// <summary>
        /// Same string as EditionSalarieValeurs_DS, as a separate literal.
        /// </summary>
        internal static string EditionComptePersonnelFormatione_DS = "AlteTra_Report_BindingObjects_ListeSalariesValeursBindingDto";

        /// <summary>
        /// Every resource path starts from this class's namespace, "AlteTra.Report.ReportDesign".
        /// The embedded .rdlc files must sit under the same root. Renaming or moving the namespace
        /// changes every path at once, and the resources must follow.
        /// </summary>
        private static string CheminRdlc() { return typeof(ListeRapports).Namespace; }

        /// <summary>
        /// Each helper places the name under one folder segment. Example: nom "X" gives
        /// "AlteTra.Report.ReportDesign.Bulletins.X.rdlc". A null nom just leaves the file part
        /// empty, with no exception.
        /// </summary>
        private static string CheminRapportBulletin(string nom) { return CheminRdlc() + ".Bulletins" + "." + nom + _extensionRdlc; }

        private static string CheminRapportComptabilite(string nom) { return CheminRdlc() + ".Comptabilite" + "." + nom + _extensionRdlc; }

        private static string CheminRapportCice(string nom) { return CheminRdlc() + ".DeclarationCICE" + "." + nom + _extensionRdlc; }

        private static string CheminRapportDadsu(string nom) { return CheminRdlc() + ".DeclarationDADSU" + "." + nom + _extensionRdlc; }

        private static string CheminRapportDSN(string nom) { return CheminRdlc() + ".DeclarationDSN" + "." + nom + _extensionRdlc; }

        /// <summary>
        /// The helper's name says DTSMsa, but the folder segment it adds is DeclarationMSA.
        /// </summary>
        private static string CheminRapportDTSMsa(string nom) { return CheminRdlc() + ".DeclarationMSA" + "." + nom + _extensionRdlc; }

        private static string CheminRapportDeclarationDSIJ(string nom) { return CheminRdlc() + ".DeclarationDSIJ" + "." + nom + _extensionRdlc; }

        private static string CheminRapportDossier(string nom) { return CheminRdlc() + ".Dossier" + "." + nom + _extensionRdlc; }

        /// <summary>
        /// Used by FicheSalarieReportPath and EditionFicheSalarieEnfantsPath only.
        /// </summary>
        private static string CheminRapportGdpr(string nom) { return CheminRdlc() + ".Gdpr" + "." + nom + _extensionRdlc; }

        private static string CheminRapportEtatPaie(string nom) { return CheminRdlc() + ".EtatsDePaie" + "." + nom + _extensionRdlc; }

        private static string CheminRapportPaiement(string nom) { return CheminRdlc() + ".Paiement" + "." + nom + _extensionRdlc; }

        /// <summary>
        /// The generic report is the only one placed under Main.
        /// </summary>
        private static string CheminRapportGenerique(string nom) { return CheminRdlc() + ".Main" + "." + nom + _extensionRdlc; }

        private static string CheminRapportPlanPaie(string nom) { return CheminRdlc() + ".PlanPaie" + "." + nom + _extensionRdlc; }

        /// <summary>
        /// Used only by EditionRubriquesDucsNomRapport, EditionRubriquesDucsRetraiteNomRapport and
        /// EditionOrganismeDUCSNomRapport. Other Ducs files sit in EtatsDePaie or DeclarationDSN.
        /// </summary>
        private static string CheminRapportDeclarationDucs(string nom) { return CheminRdlc() + ".DeclarationDUCS" + "." + nom + _extensionRdlc; }

        private static string CheminRapportSalaries(string nom) { return CheminRdlc() + ".Salaries" + "." + nom + _extensionRdlc; }

        /// <summary>
        /// Looks up an embedded resource in the assembly that holds this class. The name must be a
        /// full path built by the helpers above, for example
        /// "AlteTra.Report.ReportDesign.DeclarationDSN.EtatAnnuelPAS.rdlc". A bare subreport name
        /// such as "EtatAnnuelPAS_Liste" is not a full path. The lookup is case-sensitive. It
        /// returns null, not an exception, when no resource matches. The caller owns the returned
        /// stream and has to dispose it.
        /// </summary>
        internal static Stream GetReportDefinition(string name)
        {
            // GetExecutingAssembly resolves to the assembly that contains this method, so
            // resources in other assemblies are never searched. A null name throws
            // ArgumentNullException and an empty name throws ArgumentException, instead of
            // returning null.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(name);
        }

    }
}
