#pragma warning disable 1591

namespace AlteTra.Model.Outils {
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class OutilsBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal OutilsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Outils.OutilsBaseStrings", typeof(OutilsBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Adresse {
            get {
                return ResourceManager.GetString("Adresse", resourceCulture);
            }
        }
        
        public static string AdresseAdresse {
            get {
                return ResourceManager.GetString("AdresseAdresse", resourceCulture);
            }
        }
        
        public static string AdresseBisTer {
            get {
                return ResourceManager.GetString("AdresseBisTer", resourceCulture);
            }
        }
        
        public static string AdresseBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseCodeDistributionEtranger {
            get {
                return ResourceManager.GetString("AdresseCodeDistributionEtranger", resourceCulture);
            }
        }
        
        public static string AdresseCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseCodePays {
            get {
                return ResourceManager.GetString("AdresseCodePays", resourceCulture);
            }
        }
        
        public static string AdresseCodePostal {
            get {
                return ResourceManager.GetString("AdresseCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseComplement {
            get {
                return ResourceManager.GetString("AdresseComplement", resourceCulture);
            }
        }
        
        public static string AdresseEmail {
            get {
                return ResourceManager.GetString("AdresseEmail", resourceCulture);
            }
        }
        
        public static string AdresseFax {
            get {
                return ResourceManager.GetString("AdresseFax", resourceCulture);
            }
        }
        
        public static string AdresseIdPays {
            get {
                return ResourceManager.GetString("AdresseIdPays", resourceCulture);
            }
        }
        
        public static string AdresseInterface {
            get {
                return ResourceManager.GetString("AdresseInterface", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceAdresse {
            get {
                return ResourceManager.GetString("AdresseInterfaceAdresse", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceAdresse2 {
            get {
                return ResourceManager.GetString("AdresseInterfaceAdresse2", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceBisTer {
            get {
                return ResourceManager.GetString("AdresseInterfaceBisTer", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceBisTer2 {
            get {
                return ResourceManager.GetString("AdresseInterfaceBisTer2", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseInterfaceBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceCedex {
            get {
                return ResourceManager.GetString("AdresseInterfaceCedex", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseInterfaceCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseInterfaceCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceCodePays {
            get {
                return ResourceManager.GetString("AdresseInterfaceCodePays", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceCodePostal {
            get {
                return ResourceManager.GetString("AdresseInterfaceCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceComplement {
            get {
                return ResourceManager.GetString("AdresseInterfaceComplement", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceEmail {
            get {
                return ResourceManager.GetString("AdresseInterfaceEmail", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceFax {
            get {
                return ResourceManager.GetString("AdresseInterfaceFax", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceId {
            get {
                return ResourceManager.GetString("AdresseInterfaceId", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceIdPays {
            get {
                return ResourceManager.GetString("AdresseInterfaceIdPays", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceInstanceId {
            get {
                return ResourceManager.GetString("AdresseInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceNumero {
            get {
                return ResourceManager.GetString("AdresseInterfaceNumero", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceNumero2 {
            get {
                return ResourceManager.GetString("AdresseInterfaceNumero2", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseInterfaceNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceSiteInternet {
            get {
                return ResourceManager.GetString("AdresseInterfaceSiteInternet", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceTelephone1 {
            get {
                return ResourceManager.GetString("AdresseInterfaceTelephone1", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceTelephone2 {
            get {
                return ResourceManager.GetString("AdresseInterfaceTelephone2", resourceCulture);
            }
        }
        
        public static string AdresseInterfaceVille {
            get {
                return ResourceManager.GetString("AdresseInterfaceVille", resourceCulture);
            }
        }
        
        public static string AdresseModel {
            get {
                return ResourceManager.GetString("AdresseModel", resourceCulture);
            }
        }
        
        public static string AdresseModelAdresse {
            get {
                return ResourceManager.GetString("AdresseModelAdresse", resourceCulture);
            }
        }
        
        public static string AdresseModelBisTer {
            get {
                return ResourceManager.GetString("AdresseModelBisTer", resourceCulture);
            }
        }
        
        public static string AdresseModelBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseModelBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseModelCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseModelCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseModelCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseModelCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseModelCodePays {
            get {
                return ResourceManager.GetString("AdresseModelCodePays", resourceCulture);
            }
        }
        
        public static string AdresseModelCodePostal {
            get {
                return ResourceManager.GetString("AdresseModelCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseModelComplement {
            get {
                return ResourceManager.GetString("AdresseModelComplement", resourceCulture);
            }
        }
        
        public static string AdresseModelEmail {
            get {
                return ResourceManager.GetString("AdresseModelEmail", resourceCulture);
            }
        }
        
        public static string AdresseModelFax {
            get {
                return ResourceManager.GetString("AdresseModelFax", resourceCulture);
            }
        }
        
        public static string AdresseModelIdPays {
            get {
                return ResourceManager.GetString("AdresseModelIdPays", resourceCulture);
            }
        }
        
        public static string AdresseModelNumero {
            get {
                return ResourceManager.GetString("AdresseModelNumero", resourceCulture);
            }
        }
        
        public static string AdresseModelNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseModelNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseModelSiteInternet {
            get {
                return ResourceManager.GetString("AdresseModelSiteInternet", resourceCulture);
            }
        }
        
        public static string AdresseModelTelephone1 {
            get {
                return ResourceManager.GetString("AdresseModelTelephone1", resourceCulture);
            }
        }
        
        public static string AdresseModelTelephone2 {
            get {
                return ResourceManager.GetString("AdresseModelTelephone2", resourceCulture);
            }
        }
        
        public static string AdresseModelVille {
            get {
                return ResourceManager.GetString("AdresseModelVille", resourceCulture);
            }
        }
        
        public static string AdresseNumero {
            get {
                return ResourceManager.GetString("AdresseNumero", resourceCulture);
            }
        }
        
        public static string AdresseNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseSiteInternet {
            get {
                return ResourceManager.GetString("AdresseSiteInternet", resourceCulture);
            }
        }
        
        public static string AdresseTelephone1 {
            get {
                return ResourceManager.GetString("AdresseTelephone1", resourceCulture);
            }
        }
        
        public static string AdresseTelephone2 {
            get {
                return ResourceManager.GetString("AdresseTelephone2", resourceCulture);
            }
        }
        
        public static string AdresseVille {
            get {
                return ResourceManager.GetString("AdresseVille", resourceCulture);
            }
        }
        
        public static string Banque {
            get {
                return ResourceManager.GetString("Banque", resourceCulture);
            }
        }
        
        public static string BanqueBanque {
            get {
                return ResourceManager.GetString("BanqueBanque", resourceCulture);
            }
        }
        
        public static string BanqueCleRIB {
            get {
                return ResourceManager.GetString("BanqueCleRIB", resourceCulture);
            }
        }
        
        public static string BanqueCodeBanque {
            get {
                return ResourceManager.GetString("BanqueCodeBanque", resourceCulture);
            }
        }
        
        public static string BanqueCodeBIC {
            get {
                return ResourceManager.GetString("BanqueCodeBIC", resourceCulture);
            }
        }
        
        public static string BanqueCodeGuichet {
            get {
                return ResourceManager.GetString("BanqueCodeGuichet", resourceCulture);
            }
        }
        
        public static string BanqueCodePays {
            get {
                return ResourceManager.GetString("BanqueCodePays", resourceCulture);
            }
        }
        
        public static string BanqueCodePaysISO2 {
            get {
                return ResourceManager.GetString("BanqueCodePaysISO2", resourceCulture);
            }
        }
        
        public static string BanqueDomiciliation {
            get {
                return ResourceManager.GetString("BanqueDomiciliation", resourceCulture);
            }
        }
        
        public static string BanqueIBAN {
            get {
                return ResourceManager.GetString("BanqueIBAN", resourceCulture);
            }
        }
        
        public static string BanqueIBAN1 {
            get {
                return ResourceManager.GetString("BanqueIBAN1", resourceCulture);
            }
        }
        
        public static string BanqueIBAN2 {
            get {
                return ResourceManager.GetString("BanqueIBAN2", resourceCulture);
            }
        }
        
        public static string BanqueIBAN3 {
            get {
                return ResourceManager.GetString("BanqueIBAN3", resourceCulture);
            }
        }
        
        public static string BanqueIBAN4 {
            get {
                return ResourceManager.GetString("BanqueIBAN4", resourceCulture);
            }
        }
        
        public static string BanqueIBAN5 {
            get {
                return ResourceManager.GetString("BanqueIBAN5", resourceCulture);
            }
        }
        
        public static string BanqueIBAN6 {
            get {
                return ResourceManager.GetString("BanqueIBAN6", resourceCulture);
            }
        }
        
        public static string BanqueIBAN7 {
            get {
                return ResourceManager.GetString("BanqueIBAN7", resourceCulture);
            }
        }
        
        public static string BanqueIBAN8 {
            get {
                return ResourceManager.GetString("BanqueIBAN8", resourceCulture);
            }
        }
        
        public static string BanqueIBANCle {
            get {
                return ResourceManager.GetString("BanqueIBANCle", resourceCulture);
            }
        }
        
        public static string BanqueIBANStocke {
            get {
                return ResourceManager.GetString("BanqueIBANStocke", resourceCulture);
            }
        }
        
        public static string BanqueIdPays {
            get {
                return ResourceManager.GetString("BanqueIdPays", resourceCulture);
            }
        }
        
        public static string BanqueInterface {
            get {
                return ResourceManager.GetString("BanqueInterface", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceBanque {
            get {
                return ResourceManager.GetString("BanqueInterfaceBanque", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceBBAN {
            get {
                return ResourceManager.GetString("BanqueInterfaceBBAN", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCleIBAN {
            get {
                return ResourceManager.GetString("BanqueInterfaceCleIBAN", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCleRIB {
            get {
                return ResourceManager.GetString("BanqueInterfaceCleRIB", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCodeBanque {
            get {
                return ResourceManager.GetString("BanqueInterfaceCodeBanque", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCodeBIC {
            get {
                return ResourceManager.GetString("BanqueInterfaceCodeBIC", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCodeBIN {
            get {
                return ResourceManager.GetString("BanqueInterfaceCodeBIN", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCodeGuichet {
            get {
                return ResourceManager.GetString("BanqueInterfaceCodeGuichet", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceCodePays {
            get {
                return ResourceManager.GetString("BanqueInterfaceCodePays", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceDomiciliation {
            get {
                return ResourceManager.GetString("BanqueInterfaceDomiciliation", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceFormatIBAN {
            get {
                return ResourceManager.GetString("BanqueInterfaceFormatIBAN", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BanqueInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceNoCompte {
            get {
                return ResourceManager.GetString("BanqueInterfaceNoCompte", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceNumero {
            get {
                return ResourceManager.GetString("BanqueInterfaceNumero", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceTitulaire {
            get {
                return ResourceManager.GetString("BanqueInterfaceTitulaire", resourceCulture);
            }
        }
        
        public static string BanqueInterfaceTitulaireCompte {
            get {
                return ResourceManager.GetString("BanqueInterfaceTitulaireCompte", resourceCulture);
            }
        }
        
        public static string BanqueModel {
            get {
                return ResourceManager.GetString("BanqueModel", resourceCulture);
            }
        }
        
        public static string BanqueModelBanque {
            get {
                return ResourceManager.GetString("BanqueModelBanque", resourceCulture);
            }
        }
        
        public static string BanqueModelCleRIB {
            get {
                return ResourceManager.GetString("BanqueModelCleRIB", resourceCulture);
            }
        }
        
        public static string BanqueModelCodeBanque {
            get {
                return ResourceManager.GetString("BanqueModelCodeBanque", resourceCulture);
            }
        }
        
        public static string BanqueModelCodeGuichet {
            get {
                return ResourceManager.GetString("BanqueModelCodeGuichet", resourceCulture);
            }
        }
        
        public static string BanqueModelDomiciliation {
            get {
                return ResourceManager.GetString("BanqueModelDomiciliation", resourceCulture);
            }
        }
        
        public static string BanqueModelNoCompte {
            get {
                return ResourceManager.GetString("BanqueModelNoCompte", resourceCulture);
            }
        }
        
        public static string BanqueModelNumero {
            get {
                return ResourceManager.GetString("BanqueModelNumero", resourceCulture);
            }
        }
        
        public static string BanqueModelTitulaire {
            get {
                return ResourceManager.GetString("BanqueModelTitulaire", resourceCulture);
            }
        }
        
        public static string BanqueNoCompte {
            get {
                return ResourceManager.GetString("BanqueNoCompte", resourceCulture);
            }
        }
        
        public static string BanqueNoEmetteur {
            get {
                return ResourceManager.GetString("BanqueNoEmetteur", resourceCulture);
            }
        }
        
        public static string BanqueNumero {
            get {
                return ResourceManager.GetString("BanqueNumero", resourceCulture);
            }
        }
        
        public static string BanqueSaisieIBAN {
            get {
                return ResourceManager.GetString("BanqueSaisieIBAN", resourceCulture);
            }
        }
        
        public static string BanqueTitulaire {
            get {
                return ResourceManager.GetString("BanqueTitulaire", resourceCulture);
            }
        }
        
        public static string BisTerEnumAucun {
            get {
                return ResourceManager.GetString("BisTerEnumAucun", resourceCulture);
            }
        }
        
        public static string BisTerEnumBis {
            get {
                return ResourceManager.GetString("BisTerEnumBis", resourceCulture);
            }
        }
        
        public static string BisTerEnumQuater {
            get {
                return ResourceManager.GetString("BisTerEnumQuater", resourceCulture);
            }
        }
        
        public static string BisTerEnumQuinquies {
            get {
                return ResourceManager.GetString("BisTerEnumQuinquies", resourceCulture);
            }
        }
        
        public static string BisTerEnumTer {
            get {
                return ResourceManager.GetString("BisTerEnumTer", resourceCulture);
            }
        }
        
        public static string CalculCongesPayesEnumJoursOuvrables {
            get {
                return ResourceManager.GetString("CalculCongesPayesEnumJoursOuvrables", resourceCulture);
            }
        }
        
        public static string CalculCongesPayesEnumJoursOuvres {
            get {
                return ResourceManager.GetString("CalculCongesPayesEnumJoursOuvres", resourceCulture);
            }
        }
        
        public static string CiviliteEnumM {
            get {
                return ResourceManager.GetString("CiviliteEnumM", resourceCulture);
            }
        }
        
        public static string CiviliteEnumM_ {
            get {
                return ResourceManager.GetString("CiviliteEnumM.", resourceCulture);
            }
        }
        
        public static string CiviliteEnumMlle {
            get {
                return ResourceManager.GetString("CiviliteEnumMlle", resourceCulture);
            }
        }
        
        public static string CiviliteEnumMme {
            get {
                return ResourceManager.GetString("CiviliteEnumMme", resourceCulture);
            }
        }
        
        public static string CiviliteEnumMr {
            get {
                return ResourceManager.GetString("CiviliteEnumMr", resourceCulture);
            }
        }
        
        public static string DecalagePaieCaisseEnumAutomatique {
            get {
                return ResourceManager.GetString("DecalagePaieCaisseEnumAutomatique", resourceCulture);
            }
        }
        
        public static string DecalagePaieCaisseEnumAutoriseDecalage {
            get {
                return ResourceManager.GetString("DecalagePaieCaisseEnumAutoriseDecalage", resourceCulture);
            }
        }
        
        public static string DecalagePaieCaisseEnumInterditDecalage {
            get {
                return ResourceManager.GetString("DecalagePaieCaisseEnumInterditDecalage", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterface {
            get {
                return ResourceManager.GetString("DomaineVariantInterface", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterfaceCode {
            get {
                return ResourceManager.GetString("DomaineVariantInterfaceCode", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterfaceDomainType {
            get {
                return ResourceManager.GetString("DomaineVariantInterfaceDomainType", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterfaceId {
            get {
                return ResourceManager.GetString("DomaineVariantInterfaceId", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterfaceNom {
            get {
                return ResourceManager.GetString("DomaineVariantInterfaceNom", resourceCulture);
            }
        }
        
        public static string DomaineVariantInterfaceOptions {
            get {
                return ResourceManager.GetString("DomaineVariantInterfaceOptions", resourceCulture);
            }
        }
        
        public static string DureeEnumHeures {
            get {
                return ResourceManager.GetString("DureeEnumHeures", resourceCulture);
            }
        }
        
        public static string DureeEnumJours {
            get {
                return ResourceManager.GetString("DureeEnumJours", resourceCulture);
            }
        }
        
        public static string DureeEnumMois {
            get {
                return ResourceManager.GetString("DureeEnumMois", resourceCulture);
            }
        }
        
        public static string DureeEnumMoisJours {
            get {
                return ResourceManager.GetString("DureeEnumMoisJours", resourceCulture);
            }
        }
        
        public static string EcheanceExigibiliteDSNEnumAutomatique {
            get {
                return ResourceManager.GetString("EcheanceExigibiliteDSNEnumAutomatique", resourceCulture);
            }
        }
        
        public static string EcheanceExigibiliteDSNEnumEcheance15_AvecDecalage {
            get {
                return ResourceManager.GetString("EcheanceExigibiliteDSNEnumEcheance15_AvecDecalage", resourceCulture);
            }
        }
        
        public static string EcheanceExigibiliteDSNEnumEcheance15_SansDecalage {
            get {
                return ResourceManager.GetString("EcheanceExigibiliteDSNEnumEcheance15_SansDecalage", resourceCulture);
            }
        }
        
        public static string EcheanceExigibiliteDSNEnumEcheance5_SansDecalage {
            get {
                return ResourceManager.GetString("EcheanceExigibiliteDSNEnumEcheance5_SansDecalage", resourceCulture);
            }
        }
        
        public static string FlagSageEnumExpert {
            get {
                return ResourceManager.GetString("FlagSageEnumExpert", resourceCulture);
            }
        }
        
        public static string FlagSageEnumNonModifiable {
            get {
                return ResourceManager.GetString("FlagSageEnumNonModifiable", resourceCulture);
            }
        }
        
        public static string FlagSageEnumSage {
            get {
                return ResourceManager.GetString("FlagSageEnumSage", resourceCulture);
            }
        }
        
        public static string FlagSageEnumUtilisateur {
            get {
                return ResourceManager.GetString("FlagSageEnumUtilisateur", resourceCulture);
            }
        }
        
        public static string FormatChaine {
            get {
                return ResourceManager.GetString("FormatChaine", resourceCulture);
            }
        }
        
        public static string FormatChaineDerniereValeur {
            get {
                return ResourceManager.GetString("FormatChaineDerniereValeur", resourceCulture);
            }
        }
        
        public static string FormatChaineFormatage {
            get {
                return ResourceManager.GetString("FormatChaineFormatage", resourceCulture);
            }
        }
        
        public static string FormatChaineIncrementation {
            get {
                return ResourceManager.GetString("FormatChaineIncrementation", resourceCulture);
            }
        }
        
        public static string FormatChaineInterface {
            get {
                return ResourceManager.GetString("FormatChaineInterface", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceDerniereValeur {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceDerniereValeur", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceFormatage {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceFormatage", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceFormattage {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceFormattage", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceIncrementation {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceIncrementation", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceInstanceId {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceNomEntite {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceNomEntite", resourceCulture);
            }
        }
        
        public static string FormatChaineInterfaceNomPropriete {
            get {
                return ResourceManager.GetString("FormatChaineInterfaceNomPropriete", resourceCulture);
            }
        }
        
        public static string FormatChaineModel {
            get {
                return ResourceManager.GetString("FormatChaineModel", resourceCulture);
            }
        }
        
        public static string FormatChaineModelDerniereValeur {
            get {
                return ResourceManager.GetString("FormatChaineModelDerniereValeur", resourceCulture);
            }
        }
        
        public static string FormatChaineModelFormatage {
            get {
                return ResourceManager.GetString("FormatChaineModelFormatage", resourceCulture);
            }
        }
        
        public static string FormatChaineModelIncrementation {
            get {
                return ResourceManager.GetString("FormatChaineModelIncrementation", resourceCulture);
            }
        }
        
        public static string FormatChaineModelNomEntite {
            get {
                return ResourceManager.GetString("FormatChaineModelNomEntite", resourceCulture);
            }
        }
        
        public static string FormatChaineModelNomPropriete {
            get {
                return ResourceManager.GetString("FormatChaineModelNomPropriete", resourceCulture);
            }
        }
        
        public static string FormatChaineNomEntite {
            get {
                return ResourceManager.GetString("FormatChaineNomEntite", resourceCulture);
            }
        }
        
        public static string FormatChaineNomPropriete {
            get {
                return ResourceManager.GetString("FormatChaineNomPropriete", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPPrisAnnee {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPPrisAnnee", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPPrisPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPPrisPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRCPrisAnnee {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRCPrisAnnee", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRCPrisPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRCPrisPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRTTPrisAnnee {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRTTPrisAnnee", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRTTPrisPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRTTPrisPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRTTRCPrisAnnee {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRTTRCPrisAnnee", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumCPRTTRCPrisPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumCPRTTRCPrisPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumPasDeConges {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumPasDeConges", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumPrisAnnee {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumPrisAnnee", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumPrisDansLaPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumPrisDansLaPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumPrisDansLeMois {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumPrisDansLeMois", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumPrisPeriode {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumPrisPeriode", resourceCulture);
            }
        }
        
        public static string FormatCongesBulletinEnumSansBlocConges {
            get {
                return ResourceManager.GetString("FormatCongesBulletinEnumSansBlocConges", resourceCulture);
            }
        }
        
        public static string Historique {
            get {
                return ResourceManager.GetString("Historique", resourceCulture);
            }
        }
        
        public static string HistoriqueDateDebutValidite {
            get {
                return ResourceManager.GetString("HistoriqueDateDebutValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueDateFinValidite {
            get {
                return ResourceManager.GetString("HistoriqueDateFinValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueIdObjetPaie {
            get {
                return ResourceManager.GetString("HistoriqueIdObjetPaie", resourceCulture);
            }
        }
        
        public static string HistoriqueInterface {
            get {
                return ResourceManager.GetString("HistoriqueInterface", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceDateDebutValidite {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceDateDebutValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceDateFinValidite {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceDateFinValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceIdObjetPaie {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceIdObjetPaie", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceInstanceId {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceLibellePropriete {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceLibellePropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceNomPropriete {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceNomPropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceValeur {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceValeur", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceValeurDomaine {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceValeurDomaine", resourceCulture);
            }
        }
        
        public static string HistoriqueInterfaceValeurStockee {
            get {
                return ResourceManager.GetString("HistoriqueInterfaceValeurStockee", resourceCulture);
            }
        }
        
        public static string HistoriqueLibellePropriete {
            get {
                return ResourceManager.GetString("HistoriqueLibellePropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueModel {
            get {
                return ResourceManager.GetString("HistoriqueModel", resourceCulture);
            }
        }
        
        public static string HistoriqueModelDateDebutValidite {
            get {
                return ResourceManager.GetString("HistoriqueModelDateDebutValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueModelDateFinValidite {
            get {
                return ResourceManager.GetString("HistoriqueModelDateFinValidite", resourceCulture);
            }
        }
        
        public static string HistoriqueModelIdObjetPaie {
            get {
                return ResourceManager.GetString("HistoriqueModelIdObjetPaie", resourceCulture);
            }
        }
        
        public static string HistoriqueModelLibellePropriete {
            get {
                return ResourceManager.GetString("HistoriqueModelLibellePropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueModelNomPropriete {
            get {
                return ResourceManager.GetString("HistoriqueModelNomPropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueModelValeur {
            get {
                return ResourceManager.GetString("HistoriqueModelValeur", resourceCulture);
            }
        }
        
        public static string HistoriqueModelValeurDomaine {
            get {
                return ResourceManager.GetString("HistoriqueModelValeurDomaine", resourceCulture);
            }
        }
        
        public static string HistoriqueModelValeurStockee {
            get {
                return ResourceManager.GetString("HistoriqueModelValeurStockee", resourceCulture);
            }
        }
        
        public static string HistoriqueNomPropriete {
            get {
                return ResourceManager.GetString("HistoriqueNomPropriete", resourceCulture);
            }
        }
        
        public static string HistoriqueValeur {
            get {
                return ResourceManager.GetString("HistoriqueValeur", resourceCulture);
            }
        }
        
        public static string HistoriqueValeurDomaine {
            get {
                return ResourceManager.GetString("HistoriqueValeurDomaine", resourceCulture);
            }
        }
        
        public static string HistoriqueValeurStockee {
            get {
                return ResourceManager.GetString("HistoriqueValeurStockee", resourceCulture);
            }
        }
        
        public static string InfosTechniquesInterface {
            get {
                return ResourceManager.GetString("InfosTechniquesInterface", resourceCulture);
            }
        }
        
        public static string InfosTechniquesInterfacePKBidon {
            get {
                return ResourceManager.GetString("InfosTechniquesInterfacePKBidon", resourceCulture);
            }
        }
        
        public static string InfosTechniquesInterfaceVersion {
            get {
                return ResourceManager.GetString("InfosTechniquesInterfaceVersion", resourceCulture);
            }
        }
        
        public static string JourOuvertEnumFerie {
            get {
                return ResourceManager.GetString("JourOuvertEnumFerie", resourceCulture);
            }
        }
        
        public static string JourOuvertEnumFerme {
            get {
                return ResourceManager.GetString("JourOuvertEnumFerme", resourceCulture);
            }
        }
        
        public static string JourOuvertEnumOuvert {
            get {
                return ResourceManager.GetString("JourOuvertEnumOuvert", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumDimanche {
            get {
                return ResourceManager.GetString("JourSemaineEnumDimanche", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumJeudi {
            get {
                return ResourceManager.GetString("JourSemaineEnumJeudi", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumLundi {
            get {
                return ResourceManager.GetString("JourSemaineEnumLundi", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumMardi {
            get {
                return ResourceManager.GetString("JourSemaineEnumMardi", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumMercredi {
            get {
                return ResourceManager.GetString("JourSemaineEnumMercredi", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumSamedi {
            get {
                return ResourceManager.GetString("JourSemaineEnumSamedi", resourceCulture);
            }
        }
        
        public static string JourSemaineEnumVendredi {
            get {
                return ResourceManager.GetString("JourSemaineEnumVendredi", resourceCulture);
            }
        }
        
        public static string LogTracking {
            get {
                return ResourceManager.GetString("LogTracking", resourceCulture);
            }
        }
        
        public static string LogTrackingAncienneValeur {
            get {
                return ResourceManager.GetString("LogTrackingAncienneValeur", resourceCulture);
            }
        }
        
        public static string LogTrackingDateModification {
            get {
                return ResourceManager.GetString("LogTrackingDateModification", resourceCulture);
            }
        }
        
        public static string LogTrackingDateModificationHorodatage {
            get {
                return ResourceManager.GetString("LogTrackingDateModificationHorodatage", resourceCulture);
            }
        }
        
        public static string LogTrackingDisplayName {
            get {
                return ResourceManager.GetString("LogTrackingDisplayName", resourceCulture);
            }
        }
        
        public static string LogTrackingHorodatage {
            get {
                return ResourceManager.GetString("LogTrackingHorodatage", resourceCulture);
            }
        }
        
        public static string LogTrackingIdObjet {
            get {
                return ResourceManager.GetString("LogTrackingIdObjet", resourceCulture);
            }
        }
        
        public static string LogTrackingIdRootObjet {
            get {
                return ResourceManager.GetString("LogTrackingIdRootObjet", resourceCulture);
            }
        }
        
        public static string LogTrackingIdSousObjet {
            get {
                return ResourceManager.GetString("LogTrackingIdSousObjet", resourceCulture);
            }
        }
        
        public static string LogTrackingIdUtilisateur {
            get {
                return ResourceManager.GetString("LogTrackingIdUtilisateur", resourceCulture);
            }
        }
        
        public static string LogTrackingLibellePropriete {
            get {
                return ResourceManager.GetString("LogTrackingLibellePropriete", resourceCulture);
            }
        }
        
        public static string LogTrackingNomEcran {
            get {
                return ResourceManager.GetString("LogTrackingNomEcran", resourceCulture);
            }
        }
        
        public static string LogTrackingNomPropriete {
            get {
                return ResourceManager.GetString("LogTrackingNomPropriete", resourceCulture);
            }
        }
        
        public static string LogTrackingNouvelleValeur {
            get {
                return ResourceManager.GetString("LogTrackingNouvelleValeur", resourceCulture);
            }
        }
        
        public static string LogTrackingObjet {
            get {
                return ResourceManager.GetString("LogTrackingObjet", resourceCulture);
            }
        }
        
        public static string LogTrackingObjetRoot {
            get {
                return ResourceManager.GetString("LogTrackingObjetRoot", resourceCulture);
            }
        }
        
        public static string LogTrackingRootObjet {
            get {
                return ResourceManager.GetString("LogTrackingRootObjet", resourceCulture);
            }
        }
        
        public static string LogTrackingSousObjet {
            get {
                return ResourceManager.GetString("LogTrackingSousObjet", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumAout {
            get {
                return ResourceManager.GetString("MoisActiviteEnumAout", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumAvril {
            get {
                return ResourceManager.GetString("MoisActiviteEnumAvril", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumDecembre {
            get {
                return ResourceManager.GetString("MoisActiviteEnumDecembre", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumFevrier {
            get {
                return ResourceManager.GetString("MoisActiviteEnumFevrier", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumJanvier {
            get {
                return ResourceManager.GetString("MoisActiviteEnumJanvier", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumJuillet {
            get {
                return ResourceManager.GetString("MoisActiviteEnumJuillet", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumJuin {
            get {
                return ResourceManager.GetString("MoisActiviteEnumJuin", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumMai {
            get {
                return ResourceManager.GetString("MoisActiviteEnumMai", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumMars {
            get {
                return ResourceManager.GetString("MoisActiviteEnumMars", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumNovembre {
            get {
                return ResourceManager.GetString("MoisActiviteEnumNovembre", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumOctobre {
            get {
                return ResourceManager.GetString("MoisActiviteEnumOctobre", resourceCulture);
            }
        }
        
        public static string MoisActiviteEnumSeptembre {
            get {
                return ResourceManager.GetString("MoisActiviteEnumSeptembre", resourceCulture);
            }
        }
        
        public static string Notification {
            get {
                return ResourceManager.GetString("Notification", resourceCulture);
            }
        }
        
        public static string NotificationContenu {
            get {
                return ResourceManager.GetString("NotificationContenu", resourceCulture);
            }
        }
        
        public static string NotificationEstLu {
            get {
                return ResourceManager.GetString("NotificationEstLu", resourceCulture);
            }
        }
        
        public static string NotificationEstLue {
            get {
                return ResourceManager.GetString("NotificationEstLue", resourceCulture);
            }
        }
        
        public static string NotificationHorodatage {
            get {
                return ResourceManager.GetString("NotificationHorodatage", resourceCulture);
            }
        }
        
        public static string NotificationTitre {
            get {
                return ResourceManager.GetString("NotificationTitre", resourceCulture);
            }
        }
        
        public static string NotificationType {
            get {
                return ResourceManager.GetString("NotificationType", resourceCulture);
            }
        }
        
        public static string OrigineObjetApplication {
            get {
                return ResourceManager.GetString("OrigineObjetApplication", resourceCulture);
            }
        }
        
        public static string OrigineObjetPaieExterne {
            get {
                return ResourceManager.GetString("OrigineObjetPaieExterne", resourceCulture);
            }
        }
        
        public static string Parametres {
            get {
                return ResourceManager.GetString("Parametres", resourceCulture);
            }
        }
        
        public static string ParametresAccesDUCSRetraite {
            get {
                return ResourceManager.GetString("ParametresAccesDUCSRetraite", resourceCulture);
            }
        }
        
        public static string ParametresCalculCongesPayes {
            get {
                return ResourceManager.GetString("ParametresCalculCongesPayes", resourceCulture);
            }
        }
        
        public static string ParametresCalculCongesPayesStocke {
            get {
                return ResourceManager.GetString("ParametresCalculCongesPayesStocke", resourceCulture);
            }
        }
        
        public static string ParametresCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("ParametresCalculDecalageDesactive", resourceCulture);
            }
        }
        
        public static string ParametresCalculDecalageDesactiveStocke {
            get {
                return ResourceManager.GetString("ParametresCalculDecalageDesactiveStocke", resourceCulture);
            }
        }
        
        public static string ParametresCalendrierJoursFeries {
            get {
                return ResourceManager.GetString("ParametresCalendrierJoursFeries", resourceCulture);
            }
        }
        
        public static string ParametresCalendrierJoursOuvrables {
            get {
                return ResourceManager.GetString("ParametresCalendrierJoursOuvrables", resourceCulture);
            }
        }
        
        public static string ParametresCalendrierJoursOuvres {
            get {
                return ResourceManager.GetString("ParametresCalendrierJoursOuvres", resourceCulture);
            }
        }
        
        public static string ParametresCongesPayesAnterieurs {
            get {
                return ResourceManager.GetString("ParametresCongesPayesAnterieurs", resourceCulture);
            }
        }
        
        public static string ParametresCongesPayesAnterieursStocke {
            get {
                return ResourceManager.GetString("ParametresCongesPayesAnterieursStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleETAEffectif {
            get {
                return ResourceManager.GetString("ParametresControleETAEffectif", resourceCulture);
            }
        }
        
        public static string ParametresControleETAEffectifStocke {
            get {
                return ResourceManager.GetString("ParametresControleETAEffectifStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleETANoAffiliation {
            get {
                return ResourceManager.GetString("ParametresControleETANoAffiliation", resourceCulture);
            }
        }
        
        public static string ParametresControleETANoAffiliationStocke {
            get {
                return ResourceManager.GetString("ParametresControleETANoAffiliationStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleETAOrganismeSS {
            get {
                return ResourceManager.GetString("ParametresControleETAOrganismeSS", resourceCulture);
            }
        }
        
        public static string ParametresControleETAOrganismeSSStocke {
            get {
                return ResourceManager.GetString("ParametresControleETAOrganismeSSStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleETATauxAT {
            get {
                return ResourceManager.GetString("ParametresControleETATauxAT", resourceCulture);
            }
        }
        
        public static string ParametresControleETATauxATStocke {
            get {
                return ResourceManager.GetString("ParametresControleETATauxATStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleETATauxContributionTransport {
            get {
                return ResourceManager.GetString("ParametresControleETATauxContributionTransport", resourceCulture);
            }
        }
        
        public static string ParametresControleETATauxContributionTransportStocke {
            get {
                return ResourceManager.GetString("ParametresControleETATauxContributionTransportStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleSALContratParticulierApprentis {
            get {
                return ResourceManager.GetString("ParametresControleSALContratParticulierApprentis", resourceCulture);
            }
        }
        
        public static string ParametresControleSALContratParticulierApprentisStocke {
            get {
                return ResourceManager.GetString("ParametresControleSALContratParticulierApprentisStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleSALContratParticulierCIE {
            get {
                return ResourceManager.GetString("ParametresControleSALContratParticulierCIE", resourceCulture);
            }
        }
        
        public static string ParametresControleSALContratParticulierCIEStocke {
            get {
                return ResourceManager.GetString("ParametresControleSALContratParticulierCIEStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleSALProfilApprentis {
            get {
                return ResourceManager.GetString("ParametresControleSALProfilApprentis", resourceCulture);
            }
        }
        
        public static string ParametresControleSALProfilApprentisStocke {
            get {
                return ResourceManager.GetString("ParametresControleSALProfilApprentisStocke", resourceCulture);
            }
        }
        
        public static string ParametresControleSALTauxAT {
            get {
                return ResourceManager.GetString("ParametresControleSALTauxAT", resourceCulture);
            }
        }
        
        public static string ParametresControleSALTauxATStocke {
            get {
                return ResourceManager.GetString("ParametresControleSALTauxATStocke", resourceCulture);
            }
        }
        
        public static string ParametresDecalagePaie {
            get {
                return ResourceManager.GetString("ParametresDecalagePaie", resourceCulture);
            }
        }
        
        public static string ParametresDIFOrganismeOPCA {
            get {
                return ResourceManager.GetString("ParametresDIFOrganismeOPCA", resourceCulture);
            }
        }
        
        public static string ParametresDIFOrganismeOPCAStocke {
            get {
                return ResourceManager.GetString("ParametresDIFOrganismeOPCAStocke", resourceCulture);
            }
        }
        
        public static string ParametresEcheanceExigibiliteDSN {
            get {
                return ResourceManager.GetString("ParametresEcheanceExigibiliteDSN", resourceCulture);
            }
        }
        
        public static string ParametresEntiteValide {
            get {
                return ResourceManager.GetString("ParametresEntiteValide", resourceCulture);
            }
        }
        
        public static string ParametresEnvoiBulletinParMail {
            get {
                return ResourceManager.GetString("ParametresEnvoiBulletinParMail", resourceCulture);
            }
        }
        
        public static string ParametresEnvoiBulletinParMailStocke {
            get {
                return ResourceManager.GetString("ParametresEnvoiBulletinParMailStocke", resourceCulture);
            }
        }
        
        public static string ParametresEnvoiDUCSRetraite {
            get {
                return ResourceManager.GetString("ParametresEnvoiDUCSRetraite", resourceCulture);
            }
        }
        
        public static string ParametresEnvoiDUCSUrssaf {
            get {
                return ResourceManager.GetString("ParametresEnvoiDUCSUrssaf", resourceCulture);
            }
        }
        
        public static string ParametresFormatCongesBulletin {
            get {
                return ResourceManager.GetString("ParametresFormatCongesBulletin", resourceCulture);
            }
        }
        
        public static string ParametresFormatCongesBulletinStocke {
            get {
                return ResourceManager.GetString("ParametresFormatCongesBulletinStocke", resourceCulture);
            }
        }
        
        public static string ParametresIdConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("ParametresIdConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string ParametresIdConventionCollectivePrincipaleStockee {
            get {
                return ResourceManager.GetString("ParametresIdConventionCollectivePrincipaleStockee", resourceCulture);
            }
        }
        
        public static string ParametresInterface {
            get {
                return ResourceManager.GetString("ParametresInterface", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalculCongesPayes {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalculCongesPayes", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalculCongesPayesStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalculCongesPayesStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalculDecalageDesactive", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalculDecalageDesactiveStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalculDecalageDesactiveStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalendrierJoursFeries {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalendrierJoursFeries", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalendrierJoursOuvrables {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalendrierJoursOuvrables", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceCalendrierJoursOuvres {
            get {
                return ResourceManager.GetString("ParametresInterfaceCalendrierJoursOuvres", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceDecalagePaie {
            get {
                return ResourceManager.GetString("ParametresInterfaceDecalagePaie", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceEntiteValide {
            get {
                return ResourceManager.GetString("ParametresInterfaceEntiteValide", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceIdConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("ParametresInterfaceIdConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceIdConventionCollectivePrincipaleStockee {
            get {
                return ResourceManager.GetString("ParametresInterfaceIdConventionCollectivePrincipaleStockee", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ParametresInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceModePaiement {
            get {
                return ResourceManager.GetString("ParametresInterfaceModePaiement", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceModePaiementStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceModePaiementStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceMoisConges {
            get {
                return ResourceManager.GetString("ParametresInterfaceMoisConges", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceMoisCongesStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceMoisCongesStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("ParametresInterfaceNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceNbHeuresTravailleesJourStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceNbHeuresTravailleesJourStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceNbJoursOuvrablesSemaine {
            get {
                return ResourceManager.GetString("ParametresInterfaceNbJoursOuvrablesSemaine", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceNbJoursOuvresSemaine {
            get {
                return ResourceManager.GetString("ParametresInterfaceNbJoursOuvresSemaine", resourceCulture);
            }
        }
        
        public static string ParametresInterfacePaiementJours {
            get {
                return ResourceManager.GetString("ParametresInterfacePaiementJours", resourceCulture);
            }
        }
        
        public static string ParametresInterfacePaiementJoursStockes {
            get {
                return ResourceManager.GetString("ParametresInterfacePaiementJoursStockes", resourceCulture);
            }
        }
        
        public static string ParametresInterfacePaiementPeriodicite {
            get {
                return ResourceManager.GetString("ParametresInterfacePaiementPeriodicite", resourceCulture);
            }
        }
        
        public static string ParametresInterfacePaiementPeriodiciteStockee {
            get {
                return ResourceManager.GetString("ParametresInterfacePaiementPeriodiciteStockee", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailDimanche {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailDimanche", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailDimancheStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailDimancheStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailJeudi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailJeudi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailJeudiStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailJeudiStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailLundi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailLundi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailLundiStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailLundiStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailMardi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailMardi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailMardiStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailMardiStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailMercredi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailMercredi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailMercrediStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailMercrediStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailSamedi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailSamedi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailSamediStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailSamediStocke", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailVendredi {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailVendredi", resourceCulture);
            }
        }
        
        public static string ParametresInterfaceTravailVendrediStocke {
            get {
                return ResourceManager.GetString("ParametresInterfaceTravailVendrediStocke", resourceCulture);
            }
        }
        
        public static string ParametresModel {
            get {
                return ResourceManager.GetString("ParametresModel", resourceCulture);
            }
        }
        
        public static string ParametresModelCalculCongesPayes {
            get {
                return ResourceManager.GetString("ParametresModelCalculCongesPayes", resourceCulture);
            }
        }
        
        public static string ParametresModelCalculCongesPayesStocke {
            get {
                return ResourceManager.GetString("ParametresModelCalculCongesPayesStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("ParametresModelCalculDecalageDesactive", resourceCulture);
            }
        }
        
        public static string ParametresModelCalculDecalageDesactiveStocke {
            get {
                return ResourceManager.GetString("ParametresModelCalculDecalageDesactiveStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelCalendrierJoursFeries {
            get {
                return ResourceManager.GetString("ParametresModelCalendrierJoursFeries", resourceCulture);
            }
        }
        
        public static string ParametresModelCalendrierJoursOuvrables {
            get {
                return ResourceManager.GetString("ParametresModelCalendrierJoursOuvrables", resourceCulture);
            }
        }
        
        public static string ParametresModelCalendrierJoursOuvres {
            get {
                return ResourceManager.GetString("ParametresModelCalendrierJoursOuvres", resourceCulture);
            }
        }
        
        public static string ParametresModelDecalagePaie {
            get {
                return ResourceManager.GetString("ParametresModelDecalagePaie", resourceCulture);
            }
        }
        
        public static string ParametresModelEntiteValide {
            get {
                return ResourceManager.GetString("ParametresModelEntiteValide", resourceCulture);
            }
        }
        
        public static string ParametresModelIdConventionCollectivePrincipale {
            get {
                return ResourceManager.GetString("ParametresModelIdConventionCollectivePrincipale", resourceCulture);
            }
        }
        
        public static string ParametresModelIdConventionCollectivePrincipaleStockee {
            get {
                return ResourceManager.GetString("ParametresModelIdConventionCollectivePrincipaleStockee", resourceCulture);
            }
        }
        
        public static string ParametresModelModePaiement {
            get {
                return ResourceManager.GetString("ParametresModelModePaiement", resourceCulture);
            }
        }
        
        public static string ParametresModelModePaiementStocke {
            get {
                return ResourceManager.GetString("ParametresModelModePaiementStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelMoisConges {
            get {
                return ResourceManager.GetString("ParametresModelMoisConges", resourceCulture);
            }
        }
        
        public static string ParametresModelMoisCongesStocke {
            get {
                return ResourceManager.GetString("ParametresModelMoisCongesStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("ParametresModelNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string ParametresModelNbHeuresTravailleesJourStocke {
            get {
                return ResourceManager.GetString("ParametresModelNbHeuresTravailleesJourStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelNbJoursOuvrablesSemaine {
            get {
                return ResourceManager.GetString("ParametresModelNbJoursOuvrablesSemaine", resourceCulture);
            }
        }
        
        public static string ParametresModelNbJoursOuvresSemaine {
            get {
                return ResourceManager.GetString("ParametresModelNbJoursOuvresSemaine", resourceCulture);
            }
        }
        
        public static string ParametresModelPaiementJours {
            get {
                return ResourceManager.GetString("ParametresModelPaiementJours", resourceCulture);
            }
        }
        
        public static string ParametresModelPaiementJoursStockes {
            get {
                return ResourceManager.GetString("ParametresModelPaiementJoursStockes", resourceCulture);
            }
        }
        
        public static string ParametresModelPaiementPeriodicite {
            get {
                return ResourceManager.GetString("ParametresModelPaiementPeriodicite", resourceCulture);
            }
        }
        
        public static string ParametresModelPaiementPeriodiciteStockee {
            get {
                return ResourceManager.GetString("ParametresModelPaiementPeriodiciteStockee", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailDimanche {
            get {
                return ResourceManager.GetString("ParametresModelTravailDimanche", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailDimancheStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailDimancheStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailJeudi {
            get {
                return ResourceManager.GetString("ParametresModelTravailJeudi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailJeudiStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailJeudiStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailLundi {
            get {
                return ResourceManager.GetString("ParametresModelTravailLundi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailLundiStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailLundiStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailMardi {
            get {
                return ResourceManager.GetString("ParametresModelTravailMardi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailMardiStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailMardiStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailMercredi {
            get {
                return ResourceManager.GetString("ParametresModelTravailMercredi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailMercrediStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailMercrediStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailSamedi {
            get {
                return ResourceManager.GetString("ParametresModelTravailSamedi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailSamediStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailSamediStocke", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailVendredi {
            get {
                return ResourceManager.GetString("ParametresModelTravailVendredi", resourceCulture);
            }
        }
        
        public static string ParametresModelTravailVendrediStocke {
            get {
                return ResourceManager.GetString("ParametresModelTravailVendrediStocke", resourceCulture);
            }
        }
        
        public static string ParametresModePaiement {
            get {
                return ResourceManager.GetString("ParametresModePaiement", resourceCulture);
            }
        }
        
        public static string ParametresModePaiementStocke {
            get {
                return ResourceManager.GetString("ParametresModePaiementStocke", resourceCulture);
            }
        }
        
        public static string ParametresMoisConges {
            get {
                return ResourceManager.GetString("ParametresMoisConges", resourceCulture);
            }
        }
        
        public static string ParametresMoisCongesStocke {
            get {
                return ResourceManager.GetString("ParametresMoisCongesStocke", resourceCulture);
            }
        }
        
        public static string ParametresNbHeuresTravailleesJour {
            get {
                return ResourceManager.GetString("ParametresNbHeuresTravailleesJour", resourceCulture);
            }
        }
        
        public static string ParametresNbHeuresTravailleesJourStocke {
            get {
                return ResourceManager.GetString("ParametresNbHeuresTravailleesJourStocke", resourceCulture);
            }
        }
        
        public static string ParametresNbJoursOuvrablesSemaine {
            get {
                return ResourceManager.GetString("ParametresNbJoursOuvrablesSemaine", resourceCulture);
            }
        }
        
        public static string ParametresNbJoursOuvresSemaine {
            get {
                return ResourceManager.GetString("ParametresNbJoursOuvresSemaine", resourceCulture);
            }
        }
        
        public static string ParametresPaiementDernierBulletin {
            get {
                return ResourceManager.GetString("ParametresPaiementDernierBulletin", resourceCulture);
            }
        }
        
        public static string ParametresPaiementDernierBulletinStocke {
            get {
                return ResourceManager.GetString("ParametresPaiementDernierBulletinStocke", resourceCulture);
            }
        }
        
        public static string ParametresPaiementJours {
            get {
                return ResourceManager.GetString("ParametresPaiementJours", resourceCulture);
            }
        }
        
        public static string ParametresPaiementJoursStockes {
            get {
                return ResourceManager.GetString("ParametresPaiementJoursStockes", resourceCulture);
            }
        }
        
        public static string ParametresPaiementPeriodicite {
            get {
                return ResourceManager.GetString("ParametresPaiementPeriodicite", resourceCulture);
            }
        }
        
        public static string ParametresPaiementPeriodiciteStockee {
            get {
                return ResourceManager.GetString("ParametresPaiementPeriodiciteStockee", resourceCulture);
            }
        }
        
        public static string ParametresTravailDimanche {
            get {
                return ResourceManager.GetString("ParametresTravailDimanche", resourceCulture);
            }
        }
        
        public static string ParametresTravailDimancheStocke {
            get {
                return ResourceManager.GetString("ParametresTravailDimancheStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailJeudi {
            get {
                return ResourceManager.GetString("ParametresTravailJeudi", resourceCulture);
            }
        }
        
        public static string ParametresTravailJeudiStocke {
            get {
                return ResourceManager.GetString("ParametresTravailJeudiStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailLundi {
            get {
                return ResourceManager.GetString("ParametresTravailLundi", resourceCulture);
            }
        }
        
        public static string ParametresTravailLundiStocke {
            get {
                return ResourceManager.GetString("ParametresTravailLundiStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailMardi {
            get {
                return ResourceManager.GetString("ParametresTravailMardi", resourceCulture);
            }
        }
        
        public static string ParametresTravailMardiStocke {
            get {
                return ResourceManager.GetString("ParametresTravailMardiStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailMercredi {
            get {
                return ResourceManager.GetString("ParametresTravailMercredi", resourceCulture);
            }
        }
        
        public static string ParametresTravailMercrediStocke {
            get {
                return ResourceManager.GetString("ParametresTravailMercrediStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailSamedi {
            get {
                return ResourceManager.GetString("ParametresTravailSamedi", resourceCulture);
            }
        }
        
        public static string ParametresTravailSamediStocke {
            get {
                return ResourceManager.GetString("ParametresTravailSamediStocke", resourceCulture);
            }
        }
        
        public static string ParametresTravailVendredi {
            get {
                return ResourceManager.GetString("ParametresTravailVendredi", resourceCulture);
            }
        }
        
        public static string ParametresTravailVendrediStocke {
            get {
                return ResourceManager.GetString("ParametresTravailVendrediStocke", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleEnumDernier {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleEnumDernier", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleEnumDernierJourMoisSuivant {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleEnumDernierJourMoisSuivant", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleEnumJourFixe {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleEnumJourFixe", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleEnumJourFixeMoisSuivant {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleEnumJourFixeMoisSuivant", resourceCulture);
            }
        }
        
        public static string PeriodiciteMensuelleEnumJourRelatifFin {
            get {
                return ResourceManager.GetString("PeriodiciteMensuelleEnumJourRelatifFin", resourceCulture);
            }
        }
        
        public static string Personne {
            get {
                return ResourceManager.GetString("Personne", resourceCulture);
            }
        }
        
        public static string PersonneAdresse {
            get {
                return ResourceManager.GetString("PersonneAdresse", resourceCulture);
            }
        }
        
        public static string PersonneAdresseIdPersonne {
            get {
                return ResourceManager.GetString("PersonneAdresseIdPersonne", resourceCulture);
            }
        }
        
        public static string PersonneAdresseInterface {
            get {
                return ResourceManager.GetString("PersonneAdresseInterface", resourceCulture);
            }
        }
        
        public static string PersonneAdresseInterfaceCodePersonne {
            get {
                return ResourceManager.GetString("PersonneAdresseInterfaceCodePersonne", resourceCulture);
            }
        }
        
        public static string PersonneAdresseInterfaceIdPersonne {
            get {
                return ResourceManager.GetString("PersonneAdresseInterfaceIdPersonne", resourceCulture);
            }
        }
        
        public static string PersonneAdresseModel {
            get {
                return ResourceManager.GetString("PersonneAdresseModel", resourceCulture);
            }
        }
        
        public static string PersonneAdresseModelIdPersonne {
            get {
                return ResourceManager.GetString("PersonneAdresseModelIdPersonne", resourceCulture);
            }
        }
        
        public static string PersonneCivilite {
            get {
                return ResourceManager.GetString("PersonneCivilite", resourceCulture);
            }
        }
        
        public static string PersonneCode {
            get {
                return ResourceManager.GetString("PersonneCode", resourceCulture);
            }
        }
        
        public static string PersonneInterface {
            get {
                return ResourceManager.GetString("PersonneInterface", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceCivilite {
            get {
                return ResourceManager.GetString("PersonneInterfaceCivilite", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceCode {
            get {
                return ResourceManager.GetString("PersonneInterfaceCode", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceId {
            get {
                return ResourceManager.GetString("PersonneInterfaceId", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceIdAdresse {
            get {
                return ResourceManager.GetString("PersonneInterfaceIdAdresse", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceInstanceId {
            get {
                return ResourceManager.GetString("PersonneInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceNom {
            get {
                return ResourceManager.GetString("PersonneInterfaceNom", resourceCulture);
            }
        }
        
        public static string PersonneInterfacePrenom {
            get {
                return ResourceManager.GetString("PersonneInterfacePrenom", resourceCulture);
            }
        }
        
        public static string PersonneInterfaceSexe {
            get {
                return ResourceManager.GetString("PersonneInterfaceSexe", resourceCulture);
            }
        }
        
        public static string PersonneModel {
            get {
                return ResourceManager.GetString("PersonneModel", resourceCulture);
            }
        }
        
        public static string PersonneModelCivilite {
            get {
                return ResourceManager.GetString("PersonneModelCivilite", resourceCulture);
            }
        }
        
        public static string PersonneModelCode {
            get {
                return ResourceManager.GetString("PersonneModelCode", resourceCulture);
            }
        }
        
        public static string PersonneModelNom {
            get {
                return ResourceManager.GetString("PersonneModelNom", resourceCulture);
            }
        }
        
        public static string PersonneModelPrenom {
            get {
                return ResourceManager.GetString("PersonneModelPrenom", resourceCulture);
            }
        }
        
        public static string PersonneModelSexe {
            get {
                return ResourceManager.GetString("PersonneModelSexe", resourceCulture);
            }
        }
        
        public static string PersonneNom {
            get {
                return ResourceManager.GetString("PersonneNom", resourceCulture);
            }
        }
        
        public static string PersonnePrenom {
            get {
                return ResourceManager.GetString("PersonnePrenom", resourceCulture);
            }
        }
        
        public static string PersonneSexe {
            get {
                return ResourceManager.GetString("PersonneSexe", resourceCulture);
            }
        }
        
        public static string SexeEnumFeminin {
            get {
                return ResourceManager.GetString("SexeEnumFeminin", resourceCulture);
            }
        }
        
        public static string SexeEnumFemme {
            get {
                return ResourceManager.GetString("SexeEnumFemme", resourceCulture);
            }
        }
        
        public static string SexeEnumHomme {
            get {
                return ResourceManager.GetString("SexeEnumHomme", resourceCulture);
            }
        }
        
        public static string SexeEnumMasculin {
            get {
                return ResourceManager.GetString("SexeEnumMasculin", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT1 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT1", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT10 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT10", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT11 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT11", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT12 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT12", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT13 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT13", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT14 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT14", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT15 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT15", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT2 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT2", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT3 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT3", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT4 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT4", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT5 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT5", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT6 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT6", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT7 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT7", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT8 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT8", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxAT9 {
            get {
                return ResourceManager.GetString("TauxATEnumTauxAT9", resourceCulture);
            }
        }
        
        public static string TauxATEnumTauxATAucun {
            get {
                return ResourceManager.GetString("TauxATEnumTauxATAucun", resourceCulture);
            }
        }
        
        public static string Tiers {
            get {
                return ResourceManager.GetString("Tiers", resourceCulture);
            }
        }
        
        public static string TiersAdresse {
            get {
                return ResourceManager.GetString("TiersAdresse", resourceCulture);
            }
        }
        
        public static string TiersAdresseIdTiers {
            get {
                return ResourceManager.GetString("TiersAdresseIdTiers", resourceCulture);
            }
        }
        
        public static string TiersAdresseInterface {
            get {
                return ResourceManager.GetString("TiersAdresseInterface", resourceCulture);
            }
        }
        
        public static string TiersAdresseInterfaceCodeTiers {
            get {
                return ResourceManager.GetString("TiersAdresseInterfaceCodeTiers", resourceCulture);
            }
        }
        
        public static string TiersAdresseInterfaceIdTiers {
            get {
                return ResourceManager.GetString("TiersAdresseInterfaceIdTiers", resourceCulture);
            }
        }
        
        public static string TiersAdresseModel {
            get {
                return ResourceManager.GetString("TiersAdresseModel", resourceCulture);
            }
        }
        
        public static string TiersAdresseModelIdTiers {
            get {
                return ResourceManager.GetString("TiersAdresseModelIdTiers", resourceCulture);
            }
        }
        
        public static string TiersCode {
            get {
                return ResourceManager.GetString("TiersCode", resourceCulture);
            }
        }
        
        public static string TiersCodeInseeCommune {
            get {
                return ResourceManager.GetString("TiersCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string TiersContact {
            get {
                return ResourceManager.GetString("TiersContact", resourceCulture);
            }
        }
        
        public static string TiersContactIdTiers {
            get {
                return ResourceManager.GetString("TiersContactIdTiers", resourceCulture);
            }
        }
        
        public static string TiersInterface {
            get {
                return ResourceManager.GetString("TiersInterface", resourceCulture);
            }
        }
        
        public static string TiersInterfaceCode {
            get {
                return ResourceManager.GetString("TiersInterfaceCode", resourceCulture);
            }
        }
        
        public static string TiersInterfaceId {
            get {
                return ResourceManager.GetString("TiersInterfaceId", resourceCulture);
            }
        }
        
        public static string TiersInterfaceIdAdresse {
            get {
                return ResourceManager.GetString("TiersInterfaceIdAdresse", resourceCulture);
            }
        }
        
        public static string TiersInterfaceInstanceId {
            get {
                return ResourceManager.GetString("TiersInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string TiersInterfaceNic {
            get {
                return ResourceManager.GetString("TiersInterfaceNic", resourceCulture);
            }
        }
        
        public static string TiersInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("TiersInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        public static string TiersInterfaceSiren {
            get {
                return ResourceManager.GetString("TiersInterfaceSiren", resourceCulture);
            }
        }
        
        public static string TiersInterfaceSiret {
            get {
                return ResourceManager.GetString("TiersInterfaceSiret", resourceCulture);
            }
        }
        
        public static string TiersModel {
            get {
                return ResourceManager.GetString("TiersModel", resourceCulture);
            }
        }
        
        public static string TiersModelCode {
            get {
                return ResourceManager.GetString("TiersModelCode", resourceCulture);
            }
        }
        
        public static string TiersModelNic {
            get {
                return ResourceManager.GetString("TiersModelNic", resourceCulture);
            }
        }
        
        public static string TiersModelRaisonSociale {
            get {
                return ResourceManager.GetString("TiersModelRaisonSociale", resourceCulture);
            }
        }
        
        public static string TiersModelSiren {
            get {
                return ResourceManager.GetString("TiersModelSiren", resourceCulture);
            }
        }
        
        public static string TiersModelSiret {
            get {
                return ResourceManager.GetString("TiersModelSiret", resourceCulture);
            }
        }
        
        public static string TiersNic {
            get {
                return ResourceManager.GetString("TiersNic", resourceCulture);
            }
        }
        
        public static string TiersNicStocke {
            get {
                return ResourceManager.GetString("TiersNicStocke", resourceCulture);
            }
        }
        
        public static string TiersRaisonSociale {
            get {
                return ResourceManager.GetString("TiersRaisonSociale", resourceCulture);
            }
        }
        
        public static string TiersSiren {
            get {
                return ResourceManager.GetString("TiersSiren", resourceCulture);
            }
        }
        
        public static string TiersSirenStocke {
            get {
                return ResourceManager.GetString("TiersSirenStocke", resourceCulture);
            }
        }
        
        public static string TiersSiret {
            get {
                return ResourceManager.GetString("TiersSiret", resourceCulture);
            }
        }
        
        public static string TypeNotificationEnumError {
            get {
                return ResourceManager.GetString("TypeNotificationEnumError", resourceCulture);
            }
        }
        
        public static string TypeNotificationEnumInfo {
            get {
                return ResourceManager.GetString("TypeNotificationEnumInfo", resourceCulture);
            }
        }
        
        public static string TypeNotificationEnumSuccess {
            get {
                return ResourceManager.GetString("TypeNotificationEnumSuccess", resourceCulture);
            }
        }
        
        public static string TypeNotificationEnumWarning {
            get {
                return ResourceManager.GetString("TypeNotificationEnumWarning", resourceCulture);
            }
        }
        
        public static string TypeRepartitionEnumMontant {
            get {
                return ResourceManager.GetString("TypeRepartitionEnumMontant", resourceCulture);
            }
        }
        
        public static string TypeRepartitionEnumPourcentage {
            get {
                return ResourceManager.GetString("TypeRepartitionEnumPourcentage", resourceCulture);
            }
        }
        
        public static string TypeValeurEnumChaine {
            get {
                return ResourceManager.GetString("TypeValeurEnumChaine", resourceCulture);
            }
        }
        
        public static string TypeValeurEnumDate {
            get {
                return ResourceManager.GetString("TypeValeurEnumDate", resourceCulture);
            }
        }
        
        public static string TypeValeurEnumEntier {
            get {
                return ResourceManager.GetString("TypeValeurEnumEntier", resourceCulture);
            }
        }
        
        public static string TypeValeurEnumHeure {
            get {
                return ResourceManager.GetString("TypeValeurEnumHeure", resourceCulture);
            }
        }
        
        public static string TypeValeurEnumMontant {
            get {
                return ResourceManager.GetString("TypeValeurEnumMontant", resourceCulture);
            }
        }
        
        public static string VersionHistoriqueInterface {
            get {
                return ResourceManager.GetString("VersionHistoriqueInterface", resourceCulture);
            }
        }
        
        public static string VersionHistoriqueInterfaceDescription {
            get {
                return ResourceManager.GetString("VersionHistoriqueInterfaceDescription", resourceCulture);
            }
        }
        
        public static string VersionHistoriqueInterfaceTimestamp {
            get {
                return ResourceManager.GetString("VersionHistoriqueInterfaceTimestamp", resourceCulture);
            }
        }
        
        public static string VersionHistoriqueInterfaceVersion {
            get {
                return ResourceManager.GetString("VersionHistoriqueInterfaceVersion", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
