namespace AlteTra.Model.DeclarationDUCS {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    public class DeclarationDUCSBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DeclarationDUCSBaseStrings() {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationDUCS.DeclarationDUCSBaseStrings", typeof(DeclarationDUCSBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string CodeAssietteDUCS {
            get {
                return ResourceManager.GetString("CodeAssietteDUCS", resourceCulture);
            }
        }
        
        public static string CodeAssietteDUCSCode {
            get {
                return ResourceManager.GetString("CodeAssietteDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeAssietteDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeAssietteDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodeConditionSpecialeCotisationDUCS {
            get {
                return ResourceManager.GetString("CodeConditionSpecialeCotisationDUCS", resourceCulture);
            }
        }
        
        public static string CodeConditionSpecialeCotisationDUCSCode {
            get {
                return ResourceManager.GetString("CodeConditionSpecialeCotisationDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeConditionSpecialeCotisationDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeConditionSpecialeCotisationDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodeCSCDUCS {
            get {
                return ResourceManager.GetString("CodeCSCDUCS", resourceCulture);
            }
        }
        
        public static string CodeCSCDUCSCode {
            get {
                return ResourceManager.GetString("CodeCSCDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeCSCDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeCSCDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodeDUCS {
            get {
                return ResourceManager.GetString("CodeDUCS", resourceCulture);
            }
        }
        
        public static string CodeDUCSChangementValeur {
            get {
                return ResourceManager.GetString("CodeDUCSChangementValeur", resourceCulture);
            }
        }
        
        public static string CodeDUCSChangementValeurDate {
            get {
                return ResourceManager.GetString("CodeDUCSChangementValeurDate", resourceCulture);
            }
        }
        
        public static string CodeDUCSChangementValeurIdCodeDUCS {
            get {
                return ResourceManager.GetString("CodeDUCSChangementValeurIdCodeDUCS", resourceCulture);
            }
        }
        
        public static string CodeDUCSChangementValeurLibelle {
            get {
                return ResourceManager.GetString("CodeDUCSChangementValeurLibelle", resourceCulture);
            }
        }
        
        public static string CodeDUCSCode {
            get {
                return ResourceManager.GetString("CodeDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeDUCSCodeSubstitution {
            get {
                return ResourceManager.GetString("CodeDUCSCodeSubstitution", resourceCulture);
            }
        }
        
        public static string CodeDUCSFormat {
            get {
                return ResourceManager.GetString("CodeDUCSFormat", resourceCulture);
            }
        }
        
        public static string CodeDUCSIdFormatCodeDUCS {
            get {
                return ResourceManager.GetString("CodeDUCSIdFormatCodeDUCS", resourceCulture);
            }
        }
        
        public static string CodeDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodeDUCSQualifiantSubstitution {
            get {
                return ResourceManager.GetString("CodeDUCSQualifiantSubstitution", resourceCulture);
            }
        }
        
        public static string CodeDUCSQualifiantSubstitution1 {
            get {
                return ResourceManager.GetString("CodeDUCSQualifiantSubstitution1", resourceCulture);
            }
        }
        
        public static string CodeDUCSQualifiantSubstitution2 {
            get {
                return ResourceManager.GetString("CodeDUCSQualifiantSubstitution2", resourceCulture);
            }
        }
        
        public static string CodeDUCSRetraiteChangementValeur {
            get {
                return ResourceManager.GetString("CodeDUCSRetraiteChangementValeur", resourceCulture);
            }
        }
        
        public static string CodeDUCSRetraiteChangementValeurCodeDUCS {
            get {
                return ResourceManager.GetString("CodeDUCSRetraiteChangementValeurCodeDUCS", resourceCulture);
            }
        }
        
        public static string CodeDUCSRetraiteChangementValeurDate {
            get {
                return ResourceManager.GetString("CodeDUCSRetraiteChangementValeurDate", resourceCulture);
            }
        }
        
        public static string CodeDUCSRetraiteChangementValeurLibelle {
            get {
                return ResourceManager.GetString("CodeDUCSRetraiteChangementValeurLibelle", resourceCulture);
            }
        }
        
        public static string CodeDUCSRubriquesMontantNul {
            get {
                return ResourceManager.GetString("CodeDUCSRubriquesMontantNul", resourceCulture);
            }
        }
        
        public static string CodeInstitDUCS {
            get {
                return ResourceManager.GetString("CodeInstitDUCS", resourceCulture);
            }
        }
        
        public static string CodeInstitDUCSCode {
            get {
                return ResourceManager.GetString("CodeInstitDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeInstitDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeInstitDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodeInstitutionDUCS {
            get {
                return ResourceManager.GetString("CodeInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string CodeInstitutionDUCSCode {
            get {
                return ResourceManager.GetString("CodeInstitutionDUCSCode", resourceCulture);
            }
        }
        
        public static string CodeInstitutionDUCSLibelle {
            get {
                return ResourceManager.GetString("CodeInstitutionDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodePopInstitDUCS {
            get {
                return ResourceManager.GetString("CodePopInstitDUCS", resourceCulture);
            }
        }
        
        public static string CodePopInstitDUCSCode {
            get {
                return ResourceManager.GetString("CodePopInstitDUCSCode", resourceCulture);
            }
        }
        
        public static string CodePopInstitDUCSLibelle {
            get {
                return ResourceManager.GetString("CodePopInstitDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodePopNormeDUCS {
            get {
                return ResourceManager.GetString("CodePopNormeDUCS", resourceCulture);
            }
        }
        
        public static string CodePopNormeDUCSCode {
            get {
                return ResourceManager.GetString("CodePopNormeDUCSCode", resourceCulture);
            }
        }
        
        public static string CodePopNormeDUCSIdGrpOrganisme {
            get {
                return ResourceManager.GetString("CodePopNormeDUCSIdGrpOrganisme", resourceCulture);
            }
        }
        
        public static string CodePopNormeDUCSLibelle {
            get {
                return ResourceManager.GetString("CodePopNormeDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodePopulationInstitutionDUCS {
            get {
                return ResourceManager.GetString("CodePopulationInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string CodePopulationInstitutionDUCSCode {
            get {
                return ResourceManager.GetString("CodePopulationInstitutionDUCSCode", resourceCulture);
            }
        }
        
        public static string CodePopulationInstitutionDUCSLibelle {
            get {
                return ResourceManager.GetString("CodePopulationInstitutionDUCSLibelle", resourceCulture);
            }
        }
        
        public static string CodePopulationNormeDUCS {
            get {
                return ResourceManager.GetString("CodePopulationNormeDUCS", resourceCulture);
            }
        }
        
        public static string CodePopulationNormeDUCSCode {
            get {
                return ResourceManager.GetString("CodePopulationNormeDUCSCode", resourceCulture);
            }
        }
        
        public static string CodePopulationNormeDUCSIdGroupeOrganisme {
            get {
                return ResourceManager.GetString("CodePopulationNormeDUCSIdGroupeOrganisme", resourceCulture);
            }
        }
        
        public static string CodePopulationNormeDUCSLibelle {
            get {
                return ResourceManager.GetString("CodePopulationNormeDUCSLibelle", resourceCulture);
            }
        }
        
        public static string DUCS {
            get {
                return ResourceManager.GetString("DUCS", resourceCulture);
            }
        }
        
        public static string DUCSAvecRegroupement {
            get {
                return ResourceManager.GetString("DUCSAvecRegroupement", resourceCulture);
            }
        }
        
        public static string DUCSCodeEtablissement {
            get {
                return ResourceManager.GetString("DUCSCodeEtablissement", resourceCulture);
            }
        }
        
        public static string DUCSCodeOrganisme {
            get {
                return ResourceManager.GetString("DUCSCodeOrganisme", resourceCulture);
            }
        }
        
        public static string DUCSDateDebut {
            get {
                return ResourceManager.GetString("DUCSDateDebut", resourceCulture);
            }
        }
        
        public static string DUCSDateFin {
            get {
                return ResourceManager.GetString("DUCSDateFin", resourceCulture);
            }
        }
        
        public static string DUCSDatePaiement {
            get {
                return ResourceManager.GetString("DUCSDatePaiement", resourceCulture);
            }
        }
        
        public static string DUCSEntete {
            get {
                return ResourceManager.GetString("DUCSEntete", resourceCulture);
            }
        }
        
        public static string DUCSEstTR {
            get {
                return ResourceManager.GetString("DUCSEstTR", resourceCulture);
            }
        }
        
        public static string DUCSFichierDeclaration {
            get {
                return ResourceManager.GetString("DUCSFichierDeclaration", resourceCulture);
            }
        }
        
        public static string DUCSIdEtablissement {
            get {
                return ResourceManager.GetString("DUCSIdEtablissement", resourceCulture);
            }
        }
        
        public static string DUCSIdGroupeOrganisme {
            get {
                return ResourceManager.GetString("DUCSIdGroupeOrganisme", resourceCulture);
            }
        }
        
        public static string DUCSIdOrganisme {
            get {
                return ResourceManager.GetString("DUCSIdOrganisme", resourceCulture);
            }
        }
        
        public static string DUCSLigne {
            get {
                return ResourceManager.GetString("DUCSLigne", resourceCulture);
            }
        }
        
        public static string DUCSModeTest {
            get {
                return ResourceManager.GetString("DUCSModeTest", resourceCulture);
            }
        }
        
        public static string DUCSSalDeclEDI {
            get {
                return ResourceManager.GetString("DUCSSalDeclEDI", resourceCulture);
            }
        }
        
        public static string DUCSTypeDecl {
            get {
                return ResourceManager.GetString("DUCSTypeDecl", resourceCulture);
            }
        }
        
        public static string DUCSTypeDeclaration {
            get {
                return ResourceManager.GetString("DUCSTypeDeclaration", resourceCulture);
            }
        }
        
        public static string EtablissementDUCS {
            get {
                return ResourceManager.GetString("EtablissementDUCS", resourceCulture);
            }
        }
        
        public static string EtablissementDUCSEstDeclarantVLU {
            get {
                return ResourceManager.GetString("EtablissementDUCSEstDeclarantVLU", resourceCulture);
            }
        }
        
        public static string EtablissementDUCSExcluVLU {
            get {
                return ResourceManager.GetString("EtablissementDUCSExcluVLU", resourceCulture);
            }
        }
        
        public static string EtablissementDUCSIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementDUCSIdEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementDUCSIdEtablissementDeclarations {
            get {
                return ResourceManager.GetString("EtablissementDUCSIdEtablissementDeclarations", resourceCulture);
            }
        }
        
        public static string EtablissementDUCSNonDeclare {
            get {
                return ResourceManager.GetString("EtablissementDUCSNonDeclare", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCS {
            get {
                return ResourceManager.GetString("FormatCodeDUCS", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSCode {
            get {
                return ResourceManager.GetString("FormatCodeDUCSCode", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSIdSuffixeMontant {
            get {
                return ResourceManager.GetString("FormatCodeDUCSIdSuffixeMontant", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSIdSuffixeMontant2 {
            get {
                return ResourceManager.GetString("FormatCodeDUCSIdSuffixeMontant2", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSIdSuffixePourcentageCotisation {
            get {
                return ResourceManager.GetString("FormatCodeDUCSIdSuffixePourcentageCotisation", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSIdSuffixeQuantite2 {
            get {
                return ResourceManager.GetString("FormatCodeDUCSIdSuffixeQuantite2", resourceCulture);
            }
        }
        
        public static string FormatCodeDUCSLibelle {
            get {
                return ResourceManager.GetString("FormatCodeDUCSLibelle", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSA {
            get {
                return ResourceManager.GetString("FormatCodesDUCSA", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSB {
            get {
                return ResourceManager.GetString("FormatCodesDUCSB", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSC {
            get {
                return ResourceManager.GetString("FormatCodesDUCSC", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSD {
            get {
                return ResourceManager.GetString("FormatCodesDUCSD", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSE {
            get {
                return ResourceManager.GetString("FormatCodesDUCSE", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSF {
            get {
                return ResourceManager.GetString("FormatCodesDUCSF", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSG {
            get {
                return ResourceManager.GetString("FormatCodesDUCSG", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSK {
            get {
                return ResourceManager.GetString("FormatCodesDUCSK", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSR {
            get {
                return ResourceManager.GetString("FormatCodesDUCSR", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSY {
            get {
                return ResourceManager.GetString("FormatCodesDUCSY", resourceCulture);
            }
        }
        
        public static string FormatCodesDUCSZ {
            get {
                return ResourceManager.GetString("FormatCodesDUCSZ", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCS {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCS", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSBanque {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSBanque", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSBanqueIdGroupeOrganismesDUCS {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSBanqueIdGroupeOrganismesDUCS", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSCode {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSCode", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSCodeInstitutionDUCS {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSCodeInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSIdCodeInstitDUCS {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSIdCodeInstitDUCS", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSIdCodeInstitutionDUCS {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSIdCodeInstitutionDUCS", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSModePaiement {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSModePaiement", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSPeriodicite {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSPeriodicite", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSRaisonSociale {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSRaisonSociale", resourceCulture);
            }
        }
        
        public static string GroupeOrganismesDUCSSiret {
            get {
                return ResourceManager.GetString("GroupeOrganismesDUCSSiret", resourceCulture);
            }
        }
        
        public static string GrpOrganismesDUCS {
            get {
                return ResourceManager.GetString("GrpOrganismesDUCS", resourceCulture);
            }
        }
        
        public static string GrpOrganismesDUCSCode {
            get {
                return ResourceManager.GetString("GrpOrganismesDUCSCode", resourceCulture);
            }
        }
        
        public static string GrpOrganismesDUCSIdCodeInstitDUCS {
            get {
                return ResourceManager.GetString("GrpOrganismesDUCSIdCodeInstitDUCS", resourceCulture);
            }
        }
        
        public static string GrpOrganismesDUCSRaisonSociale {
            get {
                return ResourceManager.GetString("GrpOrganismesDUCSRaisonSociale", resourceCulture);
            }
        }
        
        public static string GrpOrganismesDUCSSiret {
            get {
                return ResourceManager.GetString("GrpOrganismesDUCSSiret", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumAucun {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumAucun", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumCheque {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumCheque", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumPrelevement {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumPrelevement", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumTelereglement {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumTelereglement", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumTIP {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumTIP", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSEnumVirement {
            get {
                return ResourceManager.GetString("ModePaiementDUCSEnumVirement", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSUrssafEnumAucun {
            get {
                return ResourceManager.GetString("ModePaiementDUCSUrssafEnumAucun", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSUrssafEnumCheque {
            get {
                return ResourceManager.GetString("ModePaiementDUCSUrssafEnumCheque", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSUrssafEnumTelereglement {
            get {
                return ResourceManager.GetString("ModePaiementDUCSUrssafEnumTelereglement", resourceCulture);
            }
        }
        
        public static string ModePaiementDUCSUrssafEnumVirement {
            get {
                return ResourceManager.GetString("ModePaiementDUCSUrssafEnumVirement", resourceCulture);
            }
        }
        
        public static string OrganismeDUCS {
            get {
                return ResourceManager.GetString("OrganismeDUCS", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSActif {
            get {
                return ResourceManager.GetString("OrganismeDUCSActif", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSIdEtablissementDeclarant {
            get {
                return ResourceManager.GetString("OrganismeDUCSIdEtablissementDeclarant", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSIdOrganisme {
            get {
                return ResourceManager.GetString("OrganismeDUCSIdOrganisme", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSInactif {
            get {
                return ResourceManager.GetString("OrganismeDUCSInactif", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSModePaiement {
            get {
                return ResourceManager.GetString("OrganismeDUCSModePaiement", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSNonDeclare {
            get {
                return ResourceManager.GetString("OrganismeDUCSNonDeclare", resourceCulture);
            }
        }
        
        public static string OrganismeDUCSPeriodicite {
            get {
                return ResourceManager.GetString("OrganismeDUCSPeriodicite", resourceCulture);
            }
        }
        
        public static string ParametrageDUCSRedacteur {
            get {
                return ResourceManager.GetString("ParametrageDUCSRedacteur", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSEnumAnnuelle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSEnumAnnuelle", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSEnumMensuelle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSEnumMensuelle", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSEnumTrimestrielle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSEnumTrimestrielle", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSRetraiteEnumAnnuelle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSRetraiteEnumAnnuelle", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSRetraiteEnumMensuelle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSRetraiteEnumMensuelle", resourceCulture);
            }
        }
        
        public static string PeriodiciteDUCSRetraiteEnumTrimestrielle {
            get {
                return ResourceManager.GetString("PeriodiciteDUCSRetraiteEnumTrimestrielle", resourceCulture);
            }
        }
        
        public static string QualifiantAssiette {
            get {
                return ResourceManager.GetString("QualifiantAssiette", resourceCulture);
            }
        }
        
        public static string QualifiantAssietteCode {
            get {
                return ResourceManager.GetString("QualifiantAssietteCode", resourceCulture);
            }
        }
        
        public static string QualifiantAssietteDUCS {
            get {
                return ResourceManager.GetString("QualifiantAssietteDUCS", resourceCulture);
            }
        }
        
        public static string QualifiantAssietteDUCSCode {
            get {
                return ResourceManager.GetString("QualifiantAssietteDUCSCode", resourceCulture);
            }
        }
        
        public static string QualifiantAssietteDUCSLibelle {
            get {
                return ResourceManager.GetString("QualifiantAssietteDUCSLibelle", resourceCulture);
            }
        }
        
        public static string QualifiantAssietteLibelle {
            get {
                return ResourceManager.GetString("QualifiantAssietteLibelle", resourceCulture);
            }
        }
        
        public static string QualifiantCotisationDUCS {
            get {
                return ResourceManager.GetString("QualifiantCotisationDUCS", resourceCulture);
            }
        }
        
        public static string QualifiantCotisationDUCSCode {
            get {
                return ResourceManager.GetString("QualifiantCotisationDUCSCode", resourceCulture);
            }
        }
        
        public static string QualifiantCotisationDUCSLibelle {
            get {
                return ResourceManager.GetString("QualifiantCotisationDUCSLibelle", resourceCulture);
            }
        }
        
        public static string QualifiantCotisDUCS {
            get {
                return ResourceManager.GetString("QualifiantCotisDUCS", resourceCulture);
            }
        }
        
        public static string QualifiantCotisDUCSCode {
            get {
                return ResourceManager.GetString("QualifiantCotisDUCSCode", resourceCulture);
            }
        }
        
        public static string QualifiantCotisDUCSLibelle {
            get {
                return ResourceManager.GetString("QualifiantCotisDUCSLibelle", resourceCulture);
            }
        }
        
        public static string QualifiantLigneCotisationDUCS {
            get {
                return ResourceManager.GetString("QualifiantLigneCotisationDUCS", resourceCulture);
            }
        }
        
        public static string QualifiantLigneCotisationDUCSCode {
            get {
                return ResourceManager.GetString("QualifiantLigneCotisationDUCSCode", resourceCulture);
            }
        }
        
        public static string QualifiantLigneCotisationDUCSLibelle {
            get {
                return ResourceManager.GetString("QualifiantLigneCotisationDUCSLibelle", resourceCulture);
            }
        }
        
        public static string SuffixeBulletinRubriqueDUCS {
            get {
                return ResourceManager.GetString("SuffixeBulletinRubriqueDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeBulletinRubriqueDUCSIdBulletinRubrique {
            get {
                return ResourceManager.GetString("SuffixeBulletinRubriqueDUCSIdBulletinRubrique", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCS {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSBase {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSBase", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSBaseDeplafonnee {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSBaseDeplafonnee", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSBasePlafonnee {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSBasePlafonnee", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSIdFormatCodeDUCS {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSIdFormatCodeDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSMontantPatronal {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSMontantPatronal", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSMontantSalarial {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSMontantSalarial", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSMtsSalarialPatronalDeplafonnes {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSMtsSalarialPatronalDeplafonnes", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSMtsSalarialPatronalPlafonnes {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSMtsSalarialPatronalPlafonnes", resourceCulture);
            }
        }
        
        public static string SuffixeCodeDUCSTauxAT {
            get {
                return ResourceManager.GetString("SuffixeCodeDUCSTauxAT", resourceCulture);
            }
        }
        
        public static string SuffixeDUCS {
            get {
                return ResourceManager.GetString("SuffixeDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSBase {
            get {
                return ResourceManager.GetString("SuffixeDUCSBase", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSBaseDeplafonnee {
            get {
                return ResourceManager.GetString("SuffixeDUCSBaseDeplafonnee", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSBasePlafonnee {
            get {
                return ResourceManager.GetString("SuffixeDUCSBasePlafonnee", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSMontantPatronal {
            get {
                return ResourceManager.GetString("SuffixeDUCSMontantPatronal", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSMontantSalarial {
            get {
                return ResourceManager.GetString("SuffixeDUCSMontantSalarial", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSMtsSalarialPatronalDeplafonnes {
            get {
                return ResourceManager.GetString("SuffixeDUCSMtsSalarialPatronalDeplafonnes", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSMtsSalarialPatronalPlafonnes {
            get {
                return ResourceManager.GetString("SuffixeDUCSMtsSalarialPatronalPlafonnes", resourceCulture);
            }
        }
        
        public static string SuffixeDUCSTauxAT {
            get {
                return ResourceManager.GetString("SuffixeDUCSTauxAT", resourceCulture);
            }
        }
        
        public static string SuffixeFormatCodeDUCS {
            get {
                return ResourceManager.GetString("SuffixeFormatCodeDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeFormatCodeDUCSIdFormatCodeDUCS {
            get {
                return ResourceManager.GetString("SuffixeFormatCodeDUCSIdFormatCodeDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeRubriqueDUCS {
            get {
                return ResourceManager.GetString("SuffixeRubriqueDUCS", resourceCulture);
            }
        }
        
        public static string SuffixeRubriqueDUCSIdRubrique {
            get {
                return ResourceManager.GetString("SuffixeRubriqueDUCSIdRubrique", resourceCulture);
            }
        }
        
        public static string TypeDeclarationDUCSASSEDIC {
            get {
                return ResourceManager.GetString("TypeDeclarationDUCSASSEDIC", resourceCulture);
            }
        }
        
        public static string TypeDeclarationDUCSRETRAITE {
            get {
                return ResourceManager.GetString("TypeDeclarationDUCSRETRAITE", resourceCulture);
            }
        }
        
        public static string TypeDeclarationDUCSURSSAF {
            get {
                return ResourceManager.GetString("TypeDeclarationDUCSURSSAF", resourceCulture);
            }
        }
    }
}
