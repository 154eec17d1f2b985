namespace AlteTra.Model.ImportPaie {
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
    public class ImportPaieBaseStrings {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImportPaieBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.ImportPaie.ImportPaieBaseStrings", typeof(ImportPaieBaseStrings).Assembly);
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
        
        public static string ActionImportEnumAjout {
            get {
                return ResourceManager.GetString("ActionImportEnumAjout", resourceCulture);
            }
        }
        
        public static string ActionImportEnumAutomatique {
            get {
                return ResourceManager.GetString("ActionImportEnumAutomatique", resourceCulture);
            }
        }
        
        public static string ActionImportEnumModification {
            get {
                return ResourceManager.GetString("ActionImportEnumModification", resourceCulture);
            }
        }
        
        public static string ActionImportEnumSuite {
            get {
                return ResourceManager.GetString("ActionImportEnumSuite", resourceCulture);
            }
        }
        
        public static string ActionImportEnumSuppression {
            get {
                return ResourceManager.GetString("ActionImportEnumSuppression", resourceCulture);
            }
        }
        
        public static string AdresseImport {
            get {
                return ResourceManager.GetString("AdresseImport", resourceCulture);
            }
        }
        
        public static string AdresseImportBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseImportBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseImportCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseImportCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseImportCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseImportCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseImportCodePays {
            get {
                return ResourceManager.GetString("AdresseImportCodePays", resourceCulture);
            }
        }
        
        public static string AdresseImportCodePostal {
            get {
                return ResourceManager.GetString("AdresseImportCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseImportComplement {
            get {
                return ResourceManager.GetString("AdresseImportComplement", resourceCulture);
            }
        }
        
        public static string AdresseImportInterface {
            get {
                return ResourceManager.GetString("AdresseImportInterface", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceAdresse {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceAdresse", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceBisTer {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceBisTer", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceCodePays {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceCodePays", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceCodePostal {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceComplement {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceComplement", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceNumero {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceNumero", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseImportInterfaceVille {
            get {
                return ResourceManager.GetString("AdresseImportInterfaceVille", resourceCulture);
            }
        }
        
        public static string AdresseImportModel {
            get {
                return ResourceManager.GetString("AdresseImportModel", resourceCulture);
            }
        }
        
        public static string AdresseImportModelBureauDistributeur {
            get {
                return ResourceManager.GetString("AdresseImportModelBureauDistributeur", resourceCulture);
            }
        }
        
        public static string AdresseImportModelCodeHexacle {
            get {
                return ResourceManager.GetString("AdresseImportModelCodeHexacle", resourceCulture);
            }
        }
        
        public static string AdresseImportModelCodeInseeCommune {
            get {
                return ResourceManager.GetString("AdresseImportModelCodeInseeCommune", resourceCulture);
            }
        }
        
        public static string AdresseImportModelCodePays {
            get {
                return ResourceManager.GetString("AdresseImportModelCodePays", resourceCulture);
            }
        }
        
        public static string AdresseImportModelCodePostal {
            get {
                return ResourceManager.GetString("AdresseImportModelCodePostal", resourceCulture);
            }
        }
        
        public static string AdresseImportModelComplement {
            get {
                return ResourceManager.GetString("AdresseImportModelComplement", resourceCulture);
            }
        }
        
        public static string AdresseImportModelNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseImportModelNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseImportModelVille {
            get {
                return ResourceManager.GetString("AdresseImportModelVille", resourceCulture);
            }
        }
        
        public static string AdresseImportNumeroVoie {
            get {
                return ResourceManager.GetString("AdresseImportNumeroVoie", resourceCulture);
            }
        }
        
        public static string AdresseImportVille {
            get {
                return ResourceManager.GetString("AdresseImportVille", resourceCulture);
            }
        }
        
        public static string AttestationEmployeurImport {
            get {
                return ResourceManager.GetString("AttestationEmployeurImport", resourceCulture);
            }
        }
        
        public static string AttestationEmployeurImportCodeSalarie {
            get {
                return ResourceManager.GetString("AttestationEmployeurImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string AttestationEmployeurImportDateDebut {
            get {
                return ResourceManager.GetString("AttestationEmployeurImportDateDebut", resourceCulture);
            }
        }
        
        public static string AttestationEmployeurImportDateSortie {
            get {
                return ResourceManager.GetString("AttestationEmployeurImportDateSortie", resourceCulture);
            }
        }
        
        public static string BulletinDonneeDADSUImport {
            get {
                return ResourceManager.GetString("BulletinDonneeDADSUImport", resourceCulture);
            }
        }
        
        public static string BulletinDonneeDADSUImportIDCaisse {
            get {
                return ResourceManager.GetString("BulletinDonneeDADSUImportIDCaisse", resourceCulture);
            }
        }
        
        public static string BulletinDonneeDADSUImportIDContrat {
            get {
                return ResourceManager.GetString("BulletinDonneeDADSUImportIDContrat", resourceCulture);
            }
        }
        
        public static string BulletinDonneeDADSUImportNature {
            get {
                return ResourceManager.GetString("BulletinDonneeDADSUImportNature", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImport {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImport", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportCodeCumul {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportCodeCumul", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportIDCaisse {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportIDCaisse", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportIDContrat {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportIDContrat", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportMontant {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportMontant", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportNature {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportNature", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportTypeCumul {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportTypeCumul", resourceCulture);
            }
        }
        
        public static string BulletinDonneeExterneImportValeur {
            get {
                return ResourceManager.GetString("BulletinDonneeExterneImportValeur", resourceCulture);
            }
        }
        
        public static string BulletinDSIJImport {
            get {
                return ResourceManager.GetString("BulletinDSIJImport", resourceCulture);
            }
        }
        
        public static string BulletinDSIJImportCodeCumul {
            get {
                return ResourceManager.GetString("BulletinDSIJImportCodeCumul", resourceCulture);
            }
        }
        
        public static string BulletinDSIJImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinDSIJImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinDSIJImportMontant {
            get {
                return ResourceManager.GetString("BulletinDSIJImportMontant", resourceCulture);
            }
        }
        
        public static string BulletinExterneImport {
            get {
                return ResourceManager.GetString("BulletinExterneImport", resourceCulture);
            }
        }
        
        public static string BulletinExterneImportCodeCumul {
            get {
                return ResourceManager.GetString("BulletinExterneImportCodeCumul", resourceCulture);
            }
        }
        
        public static string BulletinExterneImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinExterneImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinExterneImportMontant {
            get {
                return ResourceManager.GetString("BulletinExterneImportMontant", resourceCulture);
            }
        }
        
        public static string BulletinImport {
            get {
                return ResourceManager.GetString("BulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinImportCodeSalarie {
            get {
                return ResourceManager.GetString("BulletinImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string BulletinImportCumulsDSIJ {
            get {
                return ResourceManager.GetString("BulletinImportCumulsDSIJ", resourceCulture);
            }
        }
        
        public static string BulletinImportDateDebut {
            get {
                return ResourceManager.GetString("BulletinImportDateDebut", resourceCulture);
            }
        }
        
        public static string BulletinImportDateFin {
            get {
                return ResourceManager.GetString("BulletinImportDateFin", resourceCulture);
            }
        }
        
        public static string BulletinImportDatePaiement {
            get {
                return ResourceManager.GetString("BulletinImportDatePaiement", resourceCulture);
            }
        }
        
        public static string BulletinImportDonneesExternes {
            get {
                return ResourceManager.GetString("BulletinImportDonneesExternes", resourceCulture);
            }
        }
        
        public static string BulletinImportInterface {
            get {
                return ResourceManager.GetString("BulletinImportInterface", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceDateDebut {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceDateDebut", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceDateFin {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceDateFin", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceDatePaiement {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceDatePaiement", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceLignes {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceLignes", resourceCulture);
            }
        }
        
        public static string BulletinImportInterfaceNumero {
            get {
                return ResourceManager.GetString("BulletinImportInterfaceNumero", resourceCulture);
            }
        }
        
        public static string BulletinImportLignes {
            get {
                return ResourceManager.GetString("BulletinImportLignes", resourceCulture);
            }
        }
        
        public static string BulletinImportModel {
            get {
                return ResourceManager.GetString("BulletinImportModel", resourceCulture);
            }
        }
        
        public static string BulletinImportModelCodeSalarie {
            get {
                return ResourceManager.GetString("BulletinImportModelCodeSalarie", resourceCulture);
            }
        }
        
        public static string BulletinImportModelDateDebut {
            get {
                return ResourceManager.GetString("BulletinImportModelDateDebut", resourceCulture);
            }
        }
        
        public static string BulletinImportModelDateFin {
            get {
                return ResourceManager.GetString("BulletinImportModelDateFin", resourceCulture);
            }
        }
        
        public static string BulletinImportModelDatePaiement {
            get {
                return ResourceManager.GetString("BulletinImportModelDatePaiement", resourceCulture);
            }
        }
        
        public static string BulletinImportModelLignes {
            get {
                return ResourceManager.GetString("BulletinImportModelLignes", resourceCulture);
            }
        }
        
        public static string BulletinImportModelNumero {
            get {
                return ResourceManager.GetString("BulletinImportModelNumero", resourceCulture);
            }
        }
        
        public static string BulletinImportNumero {
            get {
                return ResourceManager.GetString("BulletinImportNumero", resourceCulture);
            }
        }
        
        public static string BulletinLigneImport {
            get {
                return ResourceManager.GetString("BulletinLigneImport", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportBase {
            get {
                return ResourceManager.GetString("BulletinLigneImportBase", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportCodeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinLigneImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterface {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterface", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceBase {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceBase", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceCodeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceDateDebut {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceDateDebut", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceDateFin {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceDateFin", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceLibelleRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceLibelleRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceNumero {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceNumero", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceSensRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceSensRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceTauxPatronal", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceTauxSalarial", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceTypeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceTypeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceValeurPatronale", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportInterfaceValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinLigneImportInterfaceValeurSalariale", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportLibelleRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportLibelleRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModel {
            get {
                return ResourceManager.GetString("BulletinLigneImportModel", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelBase {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelBase", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelCodeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelLibelleRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelLibelleRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelSensRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelSensRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelTauxPatronal", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelTauxSalarial", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelTypeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelTypeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelValeurPatronale", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportModelValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinLigneImportModelValeurSalariale", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportSensRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportSensRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinLigneImportTauxPatronal", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinLigneImportTauxSalarial", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportTypeRubrique {
            get {
                return ResourceManager.GetString("BulletinLigneImportTypeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinLigneImportValeurPatronale", resourceCulture);
            }
        }
        
        public static string BulletinLigneImportValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinLigneImportValeurSalariale", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImport {
            get {
                return ResourceManager.GetString("BulletinRubriqueImport", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportBase {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportBase", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportCodeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportLibelleRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportLibelleRubrique", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportSensRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportSensRubrique", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportTauxPatronal", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportTauxSalarial", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportTypeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportTypeRubrique", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportValeurPatronale", resourceCulture);
            }
        }
        
        public static string BulletinRubriqueImportValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueImportValeurSalariale", resourceCulture);
            }
        }
        
        public static string BulletinVariableImport {
            get {
                return ResourceManager.GetString("BulletinVariableImport", resourceCulture);
            }
        }
        
        public static string BulletinVariableImportAliasVariable {
            get {
                return ResourceManager.GetString("BulletinVariableImportAliasVariable", resourceCulture);
            }
        }
        
        public static string BulletinVariableImportIdBulletinImport {
            get {
                return ResourceManager.GetString("BulletinVariableImportIdBulletinImport", resourceCulture);
            }
        }
        
        public static string BulletinVariableImportLibelleVariable {
            get {
                return ResourceManager.GetString("BulletinVariableImportLibelleVariable", resourceCulture);
            }
        }
        
        public static string BulletinVariableImportValeur {
            get {
                return ResourceManager.GetString("BulletinVariableImportValeur", resourceCulture);
            }
        }
        
        public static string CaisseAdresseImport {
            get {
                return ResourceManager.GetString("CaisseAdresseImport", resourceCulture);
            }
        }
        
        public static string CaisseAdresseImportIDCaisse {
            get {
                return ResourceManager.GetString("CaisseAdresseImportIDCaisse", resourceCulture);
            }
        }
        
        public static string CaisseImport {
            get {
                return ResourceManager.GetString("CaisseImport", resourceCulture);
            }
        }
        
        public static string CaisseImportAdresse {
            get {
                return ResourceManager.GetString("CaisseImportAdresse", resourceCulture);
            }
        }
        
        public static string CaisseImportIDCaisse {
            get {
                return ResourceManager.GetString("CaisseImportIDCaisse", resourceCulture);
            }
        }
        
        public static string CaisseImportNIC {
            get {
                return ResourceManager.GetString("CaisseImportNIC", resourceCulture);
            }
        }
        
        public static string CaisseImportRaisonSociale {
            get {
                return ResourceManager.GetString("CaisseImportRaisonSociale", resourceCulture);
            }
        }
        
        public static string CaisseImportSIREN {
            get {
                return ResourceManager.GetString("CaisseImportSIREN", resourceCulture);
            }
        }
        
        public static string CaisseImportTypeOrganisme {
            get {
                return ResourceManager.GetString("CaisseImportTypeOrganisme", resourceCulture);
            }
        }
        
        public static string ContratImport {
            get {
                return ResourceManager.GetString("ContratImport", resourceCulture);
            }
        }
        
        public static string ContratImportIDCaisse {
            get {
                return ResourceManager.GetString("ContratImportIDCaisse", resourceCulture);
            }
        }
        
        public static string ContratImportIDContrat {
            get {
                return ResourceManager.GetString("ContratImportIDContrat", resourceCulture);
            }
        }
        
        public static string ContratImportNumeroAffiliation {
            get {
                return ResourceManager.GetString("ContratImportNumeroAffiliation", resourceCulture);
            }
        }
        
        public static string DADSUImport {
            get {
                return ResourceManager.GetString("DADSUImport", resourceCulture);
            }
        }
        
        public static string DADSUImportDateDebut {
            get {
                return ResourceManager.GetString("DADSUImportDateDebut", resourceCulture);
            }
        }
        
        public static string DADSUImportDateFin {
            get {
                return ResourceManager.GetString("DADSUImportDateFin", resourceCulture);
            }
        }
        
        public static string DADSUImportPeriodicite {
            get {
                return ResourceManager.GetString("DADSUImportPeriodicite", resourceCulture);
            }
        }
        
        public static string DADSUImportTypeDeclaration {
            get {
                return ResourceManager.GetString("DADSUImportTypeDeclaration", resourceCulture);
            }
        }
        
        public static string DonneeImport {
            get {
                return ResourceManager.GetString("DonneeImport", resourceCulture);
            }
        }
        
        public static string DonneeImportAction {
            get {
                return ResourceManager.GetString("DonneeImportAction", resourceCulture);
            }
        }
        
        public static string DonneeImportIdImport {
            get {
                return ResourceManager.GetString("DonneeImportIdImport", resourceCulture);
            }
        }
        
        public static string DonneeImportImporte {
            get {
                return ResourceManager.GetString("DonneeImportImporte", resourceCulture);
            }
        }
        
        public static string DonneeImportInterface {
            get {
                return ResourceManager.GetString("DonneeImportInterface", resourceCulture);
            }
        }
        
        public static string DonneeImportInterfaceAction {
            get {
                return ResourceManager.GetString("DonneeImportInterfaceAction", resourceCulture);
            }
        }
        
        public static string DonneeImportInterfaceIdImport {
            get {
                return ResourceManager.GetString("DonneeImportInterfaceIdImport", resourceCulture);
            }
        }
        
        public static string DonneeImportInterfaceImporte {
            get {
                return ResourceManager.GetString("DonneeImportInterfaceImporte", resourceCulture);
            }
        }
        
        public static string DonneeImportInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DonneeImportInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string DonneeImportInterfaceOrdre {
            get {
                return ResourceManager.GetString("DonneeImportInterfaceOrdre", resourceCulture);
            }
        }
        
        public static string DonneeImportModel {
            get {
                return ResourceManager.GetString("DonneeImportModel", resourceCulture);
            }
        }
        
        public static string DonneeImportModelAction {
            get {
                return ResourceManager.GetString("DonneeImportModelAction", resourceCulture);
            }
        }
        
        public static string DonneeImportModelIdImport {
            get {
                return ResourceManager.GetString("DonneeImportModelIdImport", resourceCulture);
            }
        }
        
        public static string DonneeImportModelImporte {
            get {
                return ResourceManager.GetString("DonneeImportModelImporte", resourceCulture);
            }
        }
        
        public static string DonneeImportModelOrdre {
            get {
                return ResourceManager.GetString("DonneeImportModelOrdre", resourceCulture);
            }
        }
        
        public static string DonneeImportOrdre {
            get {
                return ResourceManager.GetString("DonneeImportOrdre", resourceCulture);
            }
        }
        
        public static string DSIJImport {
            get {
                return ResourceManager.GetString("DSIJImport", resourceCulture);
            }
        }
        
        public static string DSIJImportCodeSalarie {
            get {
                return ResourceManager.GetString("DSIJImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string DSIJImportDateArretInitial {
            get {
                return ResourceManager.GetString("DSIJImportDateArretInitial", resourceCulture);
            }
        }
        
        public static string DSIJImportDateDebut {
            get {
                return ResourceManager.GetString("DSIJImportDateDebut", resourceCulture);
            }
        }
        
        public static string DSIJImportDateFin {
            get {
                return ResourceManager.GetString("DSIJImportDateFin", resourceCulture);
            }
        }
        
        public static string DSIJImportRepriseTempsPartiel {
            get {
                return ResourceManager.GetString("DSIJImportRepriseTempsPartiel", resourceCulture);
            }
        }
        
        public static string DSIJImportTypeAction {
            get {
                return ResourceManager.GetString("DSIJImportTypeAction", resourceCulture);
            }
        }
        
        public static string DSIJImportTypeArret {
            get {
                return ResourceManager.GetString("DSIJImportTypeArret", resourceCulture);
            }
        }
        
        public static string DSIJImportTypeDeclaration {
            get {
                return ResourceManager.GetString("DSIJImportTypeDeclaration", resourceCulture);
            }
        }
        
        public static string EmetteurDADSU {
            get {
                return ResourceManager.GetString("EmetteurDADSU", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImport {
            get {
                return ResourceManager.GetString("EtablissementAdresseImport", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImportCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseImportCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImportInterface {
            get {
                return ResourceManager.GetString("EtablissementAdresseImportInterface", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImportInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseImportInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImportModel {
            get {
                return ResourceManager.GetString("EtablissementAdresseImportModel", resourceCulture);
            }
        }
        
        public static string EtablissementAdresseImportModelCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAdresseImportModelCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementContratImport {
            get {
                return ResourceManager.GetString("EtablissementContratImport", resourceCulture);
            }
        }
        
        public static string EtablissementContratImportCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementContratImportCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImport {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImport", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImportCode {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImportCode", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImportCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImportCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImportIdEtablissementImport {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImportIdEtablissementImport", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImportNom {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImportNom", resourceCulture);
            }
        }
        
        public static string EtablissementDonneeExterneImportValeur {
            get {
                return ResourceManager.GetString("EtablissementDonneeExterneImportValeur", resourceCulture);
            }
        }
        
        public static string EtablissementHistoriqueImport {
            get {
                return ResourceManager.GetString("EtablissementHistoriqueImport", resourceCulture);
            }
        }
        
        public static string EtablissementHistoriqueImportCodeEtablissement {
            get {
                return ResourceManager.GetString("EtablissementHistoriqueImportCodeEtablissement", resourceCulture);
            }
        }
        
        public static string EtablissementHistoriqueImportIdEtablissementImport {
            get {
                return ResourceManager.GetString("EtablissementHistoriqueImportIdEtablissementImport", resourceCulture);
            }
        }
        
        public static string EtablissementImport {
            get {
                return ResourceManager.GetString("EtablissementImport", resourceCulture);
            }
        }
        
        public static string EtablissementImportAdresse {
            get {
                return ResourceManager.GetString("EtablissementImportAdresse", resourceCulture);
            }
        }
        
        public static string EtablissementImportCode {
            get {
                return ResourceManager.GetString("EtablissementImportCode", resourceCulture);
            }
        }
        
        public static string EtablissementImportCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementImportCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementImportContrats {
            get {
                return ResourceManager.GetString("EtablissementImportContrats", resourceCulture);
            }
        }
        
        public static string EtablissementImportDonneesExternes {
            get {
                return ResourceManager.GetString("EtablissementImportDonneesExternes", resourceCulture);
            }
        }
        
        public static string EtablissementImportEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementImportEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterface {
            get {
                return ResourceManager.GetString("EtablissementImportInterface", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceAdresse {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceAdresse", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceCode {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceCode", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceNIC {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceNIC", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementImportInterfaceSIREN {
            get {
                return ResourceManager.GetString("EtablissementImportInterfaceSIREN", resourceCulture);
            }
        }
        
        public static string EtablissementImportModel {
            get {
                return ResourceManager.GetString("EtablissementImportModel", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelAdresse {
            get {
                return ResourceManager.GetString("EtablissementImportModelAdresse", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelCode {
            get {
                return ResourceManager.GetString("EtablissementImportModelCode", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelCodeAPE {
            get {
                return ResourceManager.GetString("EtablissementImportModelCodeAPE", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelEstEtablissementPrincipal {
            get {
                return ResourceManager.GetString("EtablissementImportModelEstEtablissementPrincipal", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelNIC {
            get {
                return ResourceManager.GetString("EtablissementImportModelNIC", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementImportModelRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementImportModelSIREN {
            get {
                return ResourceManager.GetString("EtablissementImportModelSIREN", resourceCulture);
            }
        }
        
        public static string EtablissementImportNIC {
            get {
                return ResourceManager.GetString("EtablissementImportNIC", resourceCulture);
            }
        }
        
        public static string EtablissementImportRaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementImportRaisonSociale", resourceCulture);
            }
        }
        
        public static string EtablissementImportSIREN {
            get {
                return ResourceManager.GetString("EtablissementImportSIREN", resourceCulture);
            }
        }
        
        public static string HistoriqueImport {
            get {
                return ResourceManager.GetString("HistoriqueImport", resourceCulture);
            }
        }
        
        public static string HistoriqueImportAncienneValeur {
            get {
                return ResourceManager.GetString("HistoriqueImportAncienneValeur", resourceCulture);
            }
        }
        
        public static string HistoriqueImportCode {
            get {
                return ResourceManager.GetString("HistoriqueImportCode", resourceCulture);
            }
        }
        
        public static string HistoriqueImportDateChangement {
            get {
                return ResourceManager.GetString("HistoriqueImportDateChangement", resourceCulture);
            }
        }
        
        public static string HistoriqueImportDateModification {
            get {
                return ResourceManager.GetString("HistoriqueImportDateModification", resourceCulture);
            }
        }
        
        public static string HistoriqueImportMotifDADSU {
            get {
                return ResourceManager.GetString("HistoriqueImportMotifDADSU", resourceCulture);
            }
        }
        
        public static string HistoriqueImportNom {
            get {
                return ResourceManager.GetString("HistoriqueImportNom", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string ImportBulletins {
            get {
                return ResourceManager.GetString("ImportBulletins", resourceCulture);
            }
        }
        
        public static string ImportDSIJs {
            get {
                return ResourceManager.GetString("ImportDSIJs", resourceCulture);
            }
        }
        
        public static string ImportEtablissements {
            get {
                return ResourceManager.GetString("ImportEtablissements", resourceCulture);
            }
        }
        
        public static string ImportFichierXML {
            get {
                return ResourceManager.GetString("ImportFichierXML", resourceCulture);
            }
        }
        
        public static string ImportImporte {
            get {
                return ResourceManager.GetString("ImportImporte", resourceCulture);
            }
        }
        
        public static string ImportInterface {
            get {
                return ResourceManager.GetString("ImportInterface", resourceCulture);
            }
        }
        
        public static string ImportInterfaceBulletins {
            get {
                return ResourceManager.GetString("ImportInterfaceBulletins", resourceCulture);
            }
        }
        
        public static string ImportInterfaceDateCreation {
            get {
                return ResourceManager.GetString("ImportInterfaceDateCreation", resourceCulture);
            }
        }
        
        public static string ImportInterfaceEtablissements {
            get {
                return ResourceManager.GetString("ImportInterfaceEtablissements", resourceCulture);
            }
        }
        
        public static string ImportInterfaceFichierXML {
            get {
                return ResourceManager.GetString("ImportInterfaceFichierXML", resourceCulture);
            }
        }
        
        public static string ImportInterfaceImporte {
            get {
                return ResourceManager.GetString("ImportInterfaceImporte", resourceCulture);
            }
        }
        
        public static string ImportInterfaceInstanceId {
            get {
                return ResourceManager.GetString("ImportInterfaceInstanceId", resourceCulture);
            }
        }
        
        public static string ImportInterfaceNbLignes {
            get {
                return ResourceManager.GetString("ImportInterfaceNbLignes", resourceCulture);
            }
        }
        
        public static string ImportInterfaceSalaries {
            get {
                return ResourceManager.GetString("ImportInterfaceSalaries", resourceCulture);
            }
        }
        
        public static string ImportInterfaceSociete {
            get {
                return ResourceManager.GetString("ImportInterfaceSociete", resourceCulture);
            }
        }
        
        public static string ImportModel {
            get {
                return ResourceManager.GetString("ImportModel", resourceCulture);
            }
        }
        
        public static string ImportModelBulletins {
            get {
                return ResourceManager.GetString("ImportModelBulletins", resourceCulture);
            }
        }
        
        public static string ImportModelDateCreation {
            get {
                return ResourceManager.GetString("ImportModelDateCreation", resourceCulture);
            }
        }
        
        public static string ImportModelEtablissements {
            get {
                return ResourceManager.GetString("ImportModelEtablissements", resourceCulture);
            }
        }
        
        public static string ImportModelFichierXML {
            get {
                return ResourceManager.GetString("ImportModelFichierXML", resourceCulture);
            }
        }
        
        public static string ImportModelImporte {
            get {
                return ResourceManager.GetString("ImportModelImporte", resourceCulture);
            }
        }
        
        public static string ImportModelNbLignes {
            get {
                return ResourceManager.GetString("ImportModelNbLignes", resourceCulture);
            }
        }
        
        public static string ImportModelSalaries {
            get {
                return ResourceManager.GetString("ImportModelSalaries", resourceCulture);
            }
        }
        
        public static string ImportModelSociete {
            get {
                return ResourceManager.GetString("ImportModelSociete", resourceCulture);
            }
        }
        
        public static string ImportNbLignes {
            get {
                return ResourceManager.GetString("ImportNbLignes", resourceCulture);
            }
        }
        
        public static string ImportParametragesCalcul {
            get {
                return ResourceManager.GetString("ImportParametragesCalcul", resourceCulture);
            }
        }
        
        public static string ImportSalaries {
            get {
                return ResourceManager.GetString("ImportSalaries", resourceCulture);
            }
        }
        
        public static string ImportSociete {
            get {
                return ResourceManager.GetString("ImportSociete", resourceCulture);
            }
        }
        
        public static string LieuTravailAdresseImport {
            get {
                return ResourceManager.GetString("LieuTravailAdresseImport", resourceCulture);
            }
        }
        
        public static string LieuTravailAdresseImportCodeLieuTravail {
            get {
                return ResourceManager.GetString("LieuTravailAdresseImportCodeLieuTravail", resourceCulture);
            }
        }
        
        public static string LieuTravailImport {
            get {
                return ResourceManager.GetString("LieuTravailImport", resourceCulture);
            }
        }
        
        public static string LieuTravailImportAdresse {
            get {
                return ResourceManager.GetString("LieuTravailImportAdresse", resourceCulture);
            }
        }
        
        public static string LieuTravailImportCode {
            get {
                return ResourceManager.GetString("LieuTravailImportCode", resourceCulture);
            }
        }
        
        public static string LieuTravailImportNIC {
            get {
                return ResourceManager.GetString("LieuTravailImportNIC", resourceCulture);
            }
        }
        
        public static string LieuTravailImportRaisonSociale {
            get {
                return ResourceManager.GetString("LieuTravailImportRaisonSociale", resourceCulture);
            }
        }
        
        public static string LieuTravailImportSIREN {
            get {
                return ResourceManager.GetString("LieuTravailImportSIREN", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImport {
            get {
                return ResourceManager.GetString("ParametrageCalculImport", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImportCode {
            get {
                return ResourceManager.GetString("ParametrageCalculImportCode", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImportLibelle {
            get {
                return ResourceManager.GetString("ParametrageCalculImportLibelle", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImportRubriques {
            get {
                return ResourceManager.GetString("ParametrageCalculImportRubriques", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImportTypeDeclaration {
            get {
                return ResourceManager.GetString("ParametrageCalculImportTypeDeclaration", resourceCulture);
            }
        }
        
        public static string ParametrageCalculImportVariables {
            get {
                return ResourceManager.GetString("ParametrageCalculImportVariables", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImport {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImport", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImportCodeParametrage {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImportCodeParametrage", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImportCodeRubrique {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImportCodeRubrique", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImportElement {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImportElement", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImportNature {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImportNature", resourceCulture);
            }
        }
        
        public static string ParametrageCalculRubriqueImportSens {
            get {
                return ResourceManager.GetString("ParametrageCalculRubriqueImportSens", resourceCulture);
            }
        }
        
        public static string ParametrageCalculVariableImport {
            get {
                return ResourceManager.GetString("ParametrageCalculVariableImport", resourceCulture);
            }
        }
        
        public static string ParametrageCalculVariableImportCodeParametrage {
            get {
                return ResourceManager.GetString("ParametrageCalculVariableImportCodeParametrage", resourceCulture);
            }
        }
        
        public static string ParametrageCalculVariableImportCodeVariable {
            get {
                return ResourceManager.GetString("ParametrageCalculVariableImportCodeVariable", resourceCulture);
            }
        }
        
        public static string ParametrageCalculVariableImportSens {
            get {
                return ResourceManager.GetString("ParametrageCalculVariableImportSens", resourceCulture);
            }
        }
        
        public static string ParametrageVariableImport {
            get {
                return ResourceManager.GetString("ParametrageVariableImport", resourceCulture);
            }
        }
        
        public static string ParametrageVariableImportCode {
            get {
                return ResourceManager.GetString("ParametrageVariableImportCode", resourceCulture);
            }
        }
        
        public static string ParametrageVariableImportTypeDeclaration {
            get {
                return ResourceManager.GetString("ParametrageVariableImportTypeDeclaration", resourceCulture);
            }
        }
        
        public static string ParametrageVariableRubriqueImport {
            get {
                return ResourceManager.GetString("ParametrageVariableRubriqueImport", resourceCulture);
            }
        }
        
        public static string ParametrageVariableRubriqueImportCodeParametrage {
            get {
                return ResourceManager.GetString("ParametrageVariableRubriqueImportCodeParametrage", resourceCulture);
            }
        }
        
        public static string ParametrageVariableRubriqueImportCodeRubrique {
            get {
                return ResourceManager.GetString("ParametrageVariableRubriqueImportCodeRubrique", resourceCulture);
            }
        }
        
        public static string ParametrageVariableRubriqueImportElement {
            get {
                return ResourceManager.GetString("ParametrageVariableRubriqueImportElement", resourceCulture);
            }
        }
        
        public static string ParametrageVariableRubriqueImportSens {
            get {
                return ResourceManager.GetString("ParametrageVariableRubriqueImportSens", resourceCulture);
            }
        }
        
        public static string RubriqueImport {
            get {
                return ResourceManager.GetString("RubriqueImport", resourceCulture);
            }
        }
        
        public static string RubriqueImportCodeRubrique {
            get {
                return ResourceManager.GetString("RubriqueImportCodeRubrique", resourceCulture);
            }
        }
        
        public static string RubriqueImportLibelleRubrique {
            get {
                return ResourceManager.GetString("RubriqueImportLibelleRubrique", resourceCulture);
            }
        }
        
        public static string RubriqueImportSensRubrique {
            get {
                return ResourceManager.GetString("RubriqueImportSensRubrique", resourceCulture);
            }
        }
        
        public static string RubriqueImportTypeRubrique {
            get {
                return ResourceManager.GetString("RubriqueImportTypeRubrique", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImport {
            get {
                return ResourceManager.GetString("SalarieAbsenceImport", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportDateDebut {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportDateDebut", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportDateFin {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportDateFin", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportDuree {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportDuree", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportMotifDADSU {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportMotifDADSU", resourceCulture);
            }
        }
        
        public static string SalarieAbsenceImportUnite {
            get {
                return ResourceManager.GetString("SalarieAbsenceImportUnite", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImport {
            get {
                return ResourceManager.GetString("SalarieAdresseImport", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImportCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieAdresseImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImportInterface {
            get {
                return ResourceManager.GetString("SalarieAdresseImportInterface", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImportInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieAdresseImportInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImportModel {
            get {
                return ResourceManager.GetString("SalarieAdresseImportModel", resourceCulture);
            }
        }
        
        public static string SalarieAdresseImportModelCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieAdresseImportModelCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieContratImport {
            get {
                return ResourceManager.GetString("SalarieContratImport", resourceCulture);
            }
        }
        
        public static string SalarieContratImportCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieContratImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImport {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImport", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImportCode {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImportCode", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImportCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImportIdSalarieImport {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImportIdSalarieImport", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImportNom {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImportNom", resourceCulture);
            }
        }
        
        public static string SalarieDonneeExterneImportValeur {
            get {
                return ResourceManager.GetString("SalarieDonneeExterneImportValeur", resourceCulture);
            }
        }
        
        public static string SalarieHistoriqueImport {
            get {
                return ResourceManager.GetString("SalarieHistoriqueImport", resourceCulture);
            }
        }
        
        public static string SalarieHistoriqueImportCodeSalarie {
            get {
                return ResourceManager.GetString("SalarieHistoriqueImportCodeSalarie", resourceCulture);
            }
        }
        
        public static string SalarieHistoriqueImportIdSalarieImport {
            get {
                return ResourceManager.GetString("SalarieHistoriqueImportIdSalarieImport", resourceCulture);
            }
        }
        
        public static string SalarieImport {
            get {
                return ResourceManager.GetString("SalarieImport", resourceCulture);
            }
        }
        
        public static string SalarieImportAbsences {
            get {
                return ResourceManager.GetString("SalarieImportAbsences", resourceCulture);
            }
        }
        
        public static string SalarieImportAdresse {
            get {
                return ResourceManager.GetString("SalarieImportAdresse", resourceCulture);
            }
        }
        
        public static string SalarieImportCivilite {
            get {
                return ResourceManager.GetString("SalarieImportCivilite", resourceCulture);
            }
        }
        
        public static string SalarieImportCode {
            get {
                return ResourceManager.GetString("SalarieImportCode", resourceCulture);
            }
        }
        
        public static string SalarieImportCodeConventionCollective {
            get {
                return ResourceManager.GetString("SalarieImportCodeConventionCollective", resourceCulture);
            }
        }
        
        public static string SalarieImportCodeEtablissement {
            get {
                return ResourceManager.GetString("SalarieImportCodeEtablissement", resourceCulture);
            }
        }
        
        public static string SalarieImportCodePaysNaissance {
            get {
                return ResourceManager.GetString("SalarieImportCodePaysNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportCodePaysNationalite {
            get {
                return ResourceManager.GetString("SalarieImportCodePaysNationalite", resourceCulture);
            }
        }
        
        public static string SalarieImportCodeSituationFamiliale {
            get {
                return ResourceManager.GetString("SalarieImportCodeSituationFamiliale", resourceCulture);
            }
        }
        
        public static string SalarieImportCodeStatutConventionnel {
            get {
                return ResourceManager.GetString("SalarieImportCodeStatutConventionnel", resourceCulture);
            }
        }
        
        public static string SalarieImportCommuneNaissance {
            get {
                return ResourceManager.GetString("SalarieImportCommuneNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportContrats {
            get {
                return ResourceManager.GetString("SalarieImportContrats", resourceCulture);
            }
        }
        
        public static string SalarieImportDateEntree {
            get {
                return ResourceManager.GetString("SalarieImportDateEntree", resourceCulture);
            }
        }
        
        public static string SalarieImportDateNaissance {
            get {
                return ResourceManager.GetString("SalarieImportDateNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportDepartementNaissance {
            get {
                return ResourceManager.GetString("SalarieImportDepartementNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportDonneesExternes {
            get {
                return ResourceManager.GetString("SalarieImportDonneesExternes", resourceCulture);
            }
        }
        
        public static string SalarieImportHistoriques {
            get {
                return ResourceManager.GetString("SalarieImportHistoriques", resourceCulture);
            }
        }
        
        public static string SalarieImportInterface {
            get {
                return ResourceManager.GetString("SalarieImportInterface", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceAdresse {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceAdresse", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCivilite {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCivilite", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCode {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCode", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCodeConventionCollective {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCodeConventionCollective", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCodeEtablissement {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCodeEtablissement", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCodePaysNationalite {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCodePaysNationalite", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCodeSituationFamiliale {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCodeSituationFamiliale", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCodeStatutConventionnel {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCodeStatutConventionnel", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceCommuneNaissance {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceCommuneNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceDateEntree {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceDateEntree", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceDateNaissance {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceDateNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceDepartementNaissance {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceDepartementNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceNom {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceNom", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceNomMarital {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceNomMarital", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceNomNaissance {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceNomNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceNomUsage {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceNomUsage", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceNoSS {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceNoSS", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfacePrenom {
            get {
                return ResourceManager.GetString("SalarieImportInterfacePrenom", resourceCulture);
            }
        }
        
        public static string SalarieImportInterfaceSurnom {
            get {
                return ResourceManager.GetString("SalarieImportInterfaceSurnom", resourceCulture);
            }
        }
        
        public static string SalarieImportModel {
            get {
                return ResourceManager.GetString("SalarieImportModel", resourceCulture);
            }
        }
        
        public static string SalarieImportModelAdresse {
            get {
                return ResourceManager.GetString("SalarieImportModelAdresse", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCivilite {
            get {
                return ResourceManager.GetString("SalarieImportModelCivilite", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCode {
            get {
                return ResourceManager.GetString("SalarieImportModelCode", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCodeConventionCollective {
            get {
                return ResourceManager.GetString("SalarieImportModelCodeConventionCollective", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCodeEtablissement {
            get {
                return ResourceManager.GetString("SalarieImportModelCodeEtablissement", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCodePaysNationalite {
            get {
                return ResourceManager.GetString("SalarieImportModelCodePaysNationalite", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCodeSituationFamiliale {
            get {
                return ResourceManager.GetString("SalarieImportModelCodeSituationFamiliale", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCodeStatutConventionnel {
            get {
                return ResourceManager.GetString("SalarieImportModelCodeStatutConventionnel", resourceCulture);
            }
        }
        
        public static string SalarieImportModelCommuneNaissance {
            get {
                return ResourceManager.GetString("SalarieImportModelCommuneNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportModelDateEntree {
            get {
                return ResourceManager.GetString("SalarieImportModelDateEntree", resourceCulture);
            }
        }
        
        public static string SalarieImportModelDateNaissance {
            get {
                return ResourceManager.GetString("SalarieImportModelDateNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportModelDepartementNaissance {
            get {
                return ResourceManager.GetString("SalarieImportModelDepartementNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportModelNom {
            get {
                return ResourceManager.GetString("SalarieImportModelNom", resourceCulture);
            }
        }
        
        public static string SalarieImportModelNomMarital {
            get {
                return ResourceManager.GetString("SalarieImportModelNomMarital", resourceCulture);
            }
        }
        
        public static string SalarieImportModelNomNaissance {
            get {
                return ResourceManager.GetString("SalarieImportModelNomNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportModelNomUsage {
            get {
                return ResourceManager.GetString("SalarieImportModelNomUsage", resourceCulture);
            }
        }
        
        public static string SalarieImportModelNoSS {
            get {
                return ResourceManager.GetString("SalarieImportModelNoSS", resourceCulture);
            }
        }
        
        public static string SalarieImportModelPrenom {
            get {
                return ResourceManager.GetString("SalarieImportModelPrenom", resourceCulture);
            }
        }
        
        public static string SalarieImportModelSurnom {
            get {
                return ResourceManager.GetString("SalarieImportModelSurnom", resourceCulture);
            }
        }
        
        public static string SalarieImportNom {
            get {
                return ResourceManager.GetString("SalarieImportNom", resourceCulture);
            }
        }
        
        public static string SalarieImportNomMarital {
            get {
                return ResourceManager.GetString("SalarieImportNomMarital", resourceCulture);
            }
        }
        
        public static string SalarieImportNomNaissance {
            get {
                return ResourceManager.GetString("SalarieImportNomNaissance", resourceCulture);
            }
        }
        
        public static string SalarieImportNomUsage {
            get {
                return ResourceManager.GetString("SalarieImportNomUsage", resourceCulture);
            }
        }
        
        public static string SalarieImportNoSS {
            get {
                return ResourceManager.GetString("SalarieImportNoSS", resourceCulture);
            }
        }
        
        public static string SalarieImportPrenom {
            get {
                return ResourceManager.GetString("SalarieImportPrenom", resourceCulture);
            }
        }
        
        public static string SalarieImportPrenomUsage {
            get {
                return ResourceManager.GetString("SalarieImportPrenomUsage", resourceCulture);
            }
        }
        
        public static string SalarieImportSurnom {
            get {
                return ResourceManager.GetString("SalarieImportSurnom", resourceCulture);
            }
        }
        
        public static string SocieteAdresseImport {
            get {
                return ResourceManager.GetString("SocieteAdresseImport", resourceCulture);
            }
        }
        
        public static string SocieteAdresseImportInterface {
            get {
                return ResourceManager.GetString("SocieteAdresseImportInterface", resourceCulture);
            }
        }
        
        public static string SocieteAdresseImportModel {
            get {
                return ResourceManager.GetString("SocieteAdresseImportModel", resourceCulture);
            }
        }
        
        public static string SocieteImport {
            get {
                return ResourceManager.GetString("SocieteImport", resourceCulture);
            }
        }
        
        public static string SocieteImportAdresse {
            get {
                return ResourceManager.GetString("SocieteImportAdresse", resourceCulture);
            }
        }
        
        public static string SocieteImportCodeAPE {
            get {
                return ResourceManager.GetString("SocieteImportCodeAPE", resourceCulture);
            }
        }
        
        public static string SocieteImportInterface {
            get {
                return ResourceManager.GetString("SocieteImportInterface", resourceCulture);
            }
        }
        
        public static string SocieteImportInterfaceAdresse {
            get {
                return ResourceManager.GetString("SocieteImportInterfaceAdresse", resourceCulture);
            }
        }
        
        public static string SocieteImportInterfaceCodeAPE {
            get {
                return ResourceManager.GetString("SocieteImportInterfaceCodeAPE", resourceCulture);
            }
        }
        
        public static string SocieteImportInterfaceNIC {
            get {
                return ResourceManager.GetString("SocieteImportInterfaceNIC", resourceCulture);
            }
        }
        
        public static string SocieteImportInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("SocieteImportInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        public static string SocieteImportInterfaceSIREN {
            get {
                return ResourceManager.GetString("SocieteImportInterfaceSIREN", resourceCulture);
            }
        }
        
        public static string SocieteImportModel {
            get {
                return ResourceManager.GetString("SocieteImportModel", resourceCulture);
            }
        }
        
        public static string SocieteImportModelAdresse {
            get {
                return ResourceManager.GetString("SocieteImportModelAdresse", resourceCulture);
            }
        }
        
        public static string SocieteImportModelCodeAPE {
            get {
                return ResourceManager.GetString("SocieteImportModelCodeAPE", resourceCulture);
            }
        }
        
        public static string SocieteImportModelNIC {
            get {
                return ResourceManager.GetString("SocieteImportModelNIC", resourceCulture);
            }
        }
        
        public static string SocieteImportModelRaisonSociale {
            get {
                return ResourceManager.GetString("SocieteImportModelRaisonSociale", resourceCulture);
            }
        }
        
        public static string SocieteImportModelSIREN {
            get {
                return ResourceManager.GetString("SocieteImportModelSIREN", resourceCulture);
            }
        }
        
        public static string SocieteImportNIC {
            get {
                return ResourceManager.GetString("SocieteImportNIC", resourceCulture);
            }
        }
        
        public static string SocieteImportRaisonSociale {
            get {
                return ResourceManager.GetString("SocieteImportRaisonSociale", resourceCulture);
            }
        }
        
        public static string SocieteImportSIREN {
            get {
                return ResourceManager.GetString("SocieteImportSIREN", resourceCulture);
            }
        }
        
        public static string TypeCumulImportEnumCumulDADSU {
            get {
                return ResourceManager.GetString("TypeCumulImportEnumCumulDADSU", resourceCulture);
            }
        }
        
        public static string TypeCumulImportEnumCumulDSIJ {
            get {
                return ResourceManager.GetString("TypeCumulImportEnumCumulDSIJ", resourceCulture);
            }
        }
        
        public static string VariableImport {
            get {
                return ResourceManager.GetString("VariableImport", resourceCulture);
            }
        }
        
        public static string VariableImportCodeVariable {
            get {
                return ResourceManager.GetString("VariableImportCodeVariable", resourceCulture);
            }
        }
        
        public static string VariableImportLibelleVariable {
            get {
                return ResourceManager.GetString("VariableImportLibelleVariable", resourceCulture);
            }
        }
    }
}
