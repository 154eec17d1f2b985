namespace AlteTra.Model.DeclarationDUE {
    /// <summary>
    ///   Une classe de ressource fortement typée, pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DeclarationDUEBaseStrings {
        
        /// <summary>
        /// Created lazily on first read of ResourceManager and never reset, so every lookup in this
        /// class shares one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set; while null, GetString falls back to the current
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty, but DeclarationDUEStrings derives from this
        /// class, so the constructor has to stay reachable for that subclass.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationDUEBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // This check is not locked, so two threads can each build a manager on the first
                // call; the later assignment wins and both instances read the same embedded
                // resources.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace plus file name of the embedded .resx,
                    // or every GetString call in this class returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationDUE.DeclarationDUEBaseStrings", typeof(DeclarationDUEBaseStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressource à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            // A null value here means "use the thread's UI culture", not "use the invariant
            // culture".
            get {
                return resourceCulture;
            }
            set {
                // This setting is static, so it changes the culture for every caller in the
                // process, not only for the current thread.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à DUE.
        /// </summary>
        public static string DUE {
            get {
                // The key must match the .resx entry exactly; a renamed or missing key makes this
                // property return null, not throw.
                return ResourceManager.GetString("DUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodeURSSAFDestinataire.
        /// </summary>
        public static string DUECodeURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUECodeURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateEmbauche.
        /// </summary>
        public static string DUEDateEmbauche {
            get {
                return ResourceManager.GetString("DUEDateEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateGeneration.
        /// </summary>
        public static string DUEDateGeneration {
            get {
                return ResourceManager.GetString("DUEDateGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateNaissance.
        /// </summary>
        public static string DUEDateNaissance {
            get {
                return ResourceManager.GetString("DUEDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementAdresse.
        /// </summary>
        public static string DUEEtablissementAdresse {
            get {
                return ResourceManager.GetString("DUEEtablissementAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementAPE.
        /// </summary>
        public static string DUEEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementCodePostal.
        /// </summary>
        public static string DUEEtablissementCodePostal {
            get {
                return ResourceManager.GetString("DUEEtablissementCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementComplement.
        /// </summary>
        public static string DUEEtablissementComplement {
            get {
                return ResourceManager.GetString("DUEEtablissementComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementRaisonSociale.
        /// </summary>
        public static string DUEEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("DUEEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementSIRET.
        /// </summary>
        public static string DUEEtablissementSIRET {
            get {
                return ResourceManager.GetString("DUEEtablissementSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementVille.
        /// </summary>
        public static string DUEEtablissementVille {
            get {
                return ResourceManager.GetString("DUEEtablissementVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FichierEDI.
        /// </summary>
        public static string DUEFichierEDI {
            get {
                return ResourceManager.GetString("DUEFichierEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FichierPdf.
        /// </summary>
        public static string DUEFichierPdf {
            get {
                return ResourceManager.GetString("DUEFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HeureEmbauche.
        /// </summary>
        public static string DUEHeureEmbauche {
            get {
                return ResourceManager.GetString("DUEHeureEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdEtablissementAPE.
        /// </summary>
        public static string DUEIdEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEIdEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdPaysNaissance.
        /// </summary>
        public static string DUEIdPaysNaissance {
            get {
                return ResourceManager.GetString("DUEIdPaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdPaysNationalite.
        /// </summary>
        public static string DUEIdPaysNationalite {
            get {
                return ResourceManager.GetString("DUEIdPaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarie.
        /// </summary>
        public static string DUEIdSalarie {
            get {
                return ResourceManager.GetString("DUEIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdURSSAFDestinataire.
        /// </summary>
        public static string DUEIdURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEIdURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DUE.
        /// </summary>
        public static string DUEInterface {
            // This key differs from DUE, even though both are described with the same label.
            get {
                return ResourceManager.GetString("DUEInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodePaysNaissance.
        /// </summary>
        public static string DUEInterfaceCodePaysNaissance {
            get {
                return ResourceManager.GetString("DUEInterfaceCodePaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodePaysNationalite.
        /// </summary>
        public static string DUEInterfaceCodePaysNationalite {
            get {
                return ResourceManager.GetString("DUEInterfaceCodePaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodeSalarie.
        /// </summary>
        public static string DUEInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("DUEInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodeURSSAFDestinataire.
        /// </summary>
        public static string DUEInterfaceCodeURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEInterfaceCodeURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CodeURSSAFReceptrice.
        /// </summary>
        public static string DUEInterfaceCodeURSSAFReceptrice {
            get {
                return ResourceManager.GetString("DUEInterfaceCodeURSSAFReceptrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateEmbauche.
        /// </summary>
        public static string DUEInterfaceDateEmbauche {
            get {
                return ResourceManager.GetString("DUEInterfaceDateEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateGeneration.
        /// </summary>
        public static string DUEInterfaceDateGeneration {
            get {
                return ResourceManager.GetString("DUEInterfaceDateGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DateNaissance.
        /// </summary>
        public static string DUEInterfaceDateNaissance {
            get {
                return ResourceManager.GetString("DUEInterfaceDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementAdresse.
        /// </summary>
        public static string DUEInterfaceEtablissementAdresse {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementAPE.
        /// </summary>
        public static string DUEInterfaceEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementCodePostal.
        /// </summary>
        public static string DUEInterfaceEtablissementCodePostal {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementComplement.
        /// </summary>
        public static string DUEInterfaceEtablissementComplement {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementRaisonSociale.
        /// </summary>
        public static string DUEInterfaceEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementSIRET.
        /// </summary>
        public static string DUEInterfaceEtablissementSIRET {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EtablissementVille.
        /// </summary>
        public static string DUEInterfaceEtablissementVille {
            get {
                return ResourceManager.GetString("DUEInterfaceEtablissementVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FichierEDI.
        /// </summary>
        public static string DUEInterfaceFichierEDI {
            get {
                return ResourceManager.GetString("DUEInterfaceFichierEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FichierPdf.
        /// </summary>
        public static string DUEInterfaceFichierPdf {
            get {
                return ResourceManager.GetString("DUEInterfaceFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HeureEmbauche.
        /// </summary>
        public static string DUEInterfaceHeureEmbauche {
            get {
                return ResourceManager.GetString("DUEInterfaceHeureEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdEtablissementAPE.
        /// </summary>
        public static string DUEInterfaceIdEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEInterfaceIdEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdPaysNaissance.
        /// </summary>
        public static string DUEInterfaceIdPaysNaissance {
            get {
                return ResourceManager.GetString("DUEInterfaceIdPaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdPaysNationalite.
        /// </summary>
        public static string DUEInterfaceIdPaysNationalite {
            get {
                return ResourceManager.GetString("DUEInterfaceIdPaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdSalarie.
        /// </summary>
        public static string DUEInterfaceIdSalarie {
            get {
                return ResourceManager.GetString("DUEInterfaceIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdURSSAFDestinataire.
        /// </summary>
        public static string DUEInterfaceIdURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEInterfaceIdURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DUEInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DUEInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LibellePaysNaissance.
        /// </summary>
        public static string DUEInterfaceLibellePaysNaissance {
            get {
                return ResourceManager.GetString("DUEInterfaceLibellePaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LibellePaysNationalite.
        /// </summary>
        public static string DUEInterfaceLibellePaysNationalite {
            get {
                return ResourceManager.GetString("DUEInterfaceLibellePaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LieuNaissance.
        /// </summary>
        public static string DUEInterfaceLieuNaissance {
            get {
                return ResourceManager.GetString("DUEInterfaceLieuNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajPaie.
        /// </summary>
        public static string DUEInterfaceMajPaie {
            get {
                return ResourceManager.GetString("DUEInterfaceMajPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string DUEInterfaceNom {
            get {
                return ResourceManager.GetString("DUEInterfaceNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NumeroSS.
        /// </summary>
        public static string DUEInterfaceNumeroSS {
            get {
                return ResourceManager.GetString("DUEInterfaceNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PaysNaissance.
        /// </summary>
        public static string DUEInterfacePaysNaissance {
            get {
                return ResourceManager.GetString("DUEInterfacePaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PaysNationalite.
        /// </summary>
        public static string DUEInterfacePaysNationalite {
            get {
                return ResourceManager.GetString("DUEInterfacePaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prenom.
        /// </summary>
        public static string DUEInterfacePrenom {
            get {
                return ResourceManager.GetString("DUEInterfacePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RapportPdf.
        /// </summary>
        public static string DUEInterfaceRapportPdf {
            get {
                return ResourceManager.GetString("DUEInterfaceRapportPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie.
        /// </summary>
        public static string DUEInterfaceSalarie {
            get {
                return ResourceManager.GetString("DUEInterfaceSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SocieteEMail.
        /// </summary>
        public static string DUEInterfaceSocieteEMail {
            get {
                return ResourceManager.GetString("DUEInterfaceSocieteEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SocieteRaisonSociale.
        /// </summary>
        public static string DUEInterfaceSocieteRaisonSociale {
            get {
                return ResourceManager.GetString("DUEInterfaceSocieteRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URSSAFDestinataire.
        /// </summary>
        public static string DUEInterfaceURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEInterfaceURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URSSAFReceptrice.
        /// </summary>
        public static string DUEInterfaceURSSAFReceptrice {
            get {
                return ResourceManager.GetString("DUEInterfaceURSSAFReceptrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LibellePaysNaissance.
        /// </summary>
        public static string DUELibellePaysNaissance {
            get {
                return ResourceManager.GetString("DUELibellePaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LibellePaysNaiLibellePaysNationalitesance.
        /// </summary>
        public static string DUELibellePaysNationalite {
            // The key read here is DUELibellePaysNationalite, whatever the summary above says.
            get {
                return ResourceManager.GetString("DUELibellePaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à LieuNaissance.
        /// </summary>
        public static string DUELieuNaissance {
            get {
                return ResourceManager.GetString("DUELieuNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajPaie.
        /// </summary>
        public static string DUEMajPaie {
            get {
                return ResourceManager.GetString("DUEMajPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DUEModel.
        /// </summary>
        public static string DUEModel {
            get {
                return ResourceManager.GetString("DUEModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelCodeURSSAFDestinataire.
        /// </summary>
        public static string DUEModelCodeURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEModelCodeURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelDateEmbauche.
        /// </summary>
        public static string DUEModelDateEmbauche {
            get {
                return ResourceManager.GetString("DUEModelDateEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelDateGeneration.
        /// </summary>
        public static string DUEModelDateGeneration {
            get {
                return ResourceManager.GetString("DUEModelDateGeneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelDateNaissance.
        /// </summary>
        public static string DUEModelDateNaissance {
            get {
                return ResourceManager.GetString("DUEModelDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementAdresse.
        /// </summary>
        public static string DUEModelEtablissementAdresse {
            get {
                return ResourceManager.GetString("DUEModelEtablissementAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementAPE.
        /// </summary>
        public static string DUEModelEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEModelEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementCodePostal.
        /// </summary>
        public static string DUEModelEtablissementCodePostal {
            get {
                return ResourceManager.GetString("DUEModelEtablissementCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementComplement.
        /// </summary>
        public static string DUEModelEtablissementComplement {
            get {
                return ResourceManager.GetString("DUEModelEtablissementComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementRaisonSociale.
        /// </summary>
        public static string DUEModelEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("DUEModelEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementSIRET.
        /// </summary>
        public static string DUEModelEtablissementSIRET {
            get {
                return ResourceManager.GetString("DUEModelEtablissementSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelEtablissementVille.
        /// </summary>
        public static string DUEModelEtablissementVille {
            get {
                return ResourceManager.GetString("DUEModelEtablissementVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelFichierEDI.
        /// </summary>
        public static string DUEModelFichierEDI {
            get {
                return ResourceManager.GetString("DUEModelFichierEDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelFichierPdf.
        /// </summary>
        public static string DUEModelFichierPdf {
            get {
                return ResourceManager.GetString("DUEModelFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelHeureEmbauche.
        /// </summary>
        public static string DUEModelHeureEmbauche {
            get {
                return ResourceManager.GetString("DUEModelHeureEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelIdEtablissementAPE.
        /// </summary>
        public static string DUEModelIdEtablissementAPE {
            get {
                return ResourceManager.GetString("DUEModelIdEtablissementAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelIdPaysNaissance.
        /// </summary>
        public static string DUEModelIdPaysNaissance {
            get {
                return ResourceManager.GetString("DUEModelIdPaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdPaysNationalite.
        /// </summary>
        public static string DUEModelIdPaysNationalite {
            // The key read here is DUEModelIdPaysNationalite, which carries the Model prefix that
            // the summary leaves out.
            get {
                return ResourceManager.GetString("DUEModelIdPaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelIdSalarie.
        /// </summary>
        public static string DUEModelIdSalarie {
            get {
                return ResourceManager.GetString("DUEModelIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelIdURSSAFDestinataire.
        /// </summary>
        public static string DUEModelIdURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEModelIdURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelLibellePaysNaissance.
        /// </summary>
        public static string DUEModelLibellePaysNaissance {
            get {
                return ResourceManager.GetString("DUEModelLibellePaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelLibellePaysNationalite.
        /// </summary>
        public static string DUEModelLibellePaysNationalite {
            get {
                return ResourceManager.GetString("DUEModelLibellePaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelLieuNaissance.
        /// </summary>
        public static string DUEModelLieuNaissance {
            get {
                return ResourceManager.GetString("DUEModelLieuNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelMajPaie.
        /// </summary>
        public static string DUEModelMajPaie {
            get {
                return ResourceManager.GetString("DUEModelMajPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelNom.
        /// </summary>
        public static string DUEModelNom {
            get {
                return ResourceManager.GetString("DUEModelNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelNumeroSS.
        /// </summary>
        public static string DUEModelNumeroSS {
            get {
                return ResourceManager.GetString("DUEModelNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelPaysNaissance.
        /// </summary>
        public static string DUEModelPaysNaissance {
            get {
                return ResourceManager.GetString("DUEModelPaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelPaysNationalite.
        /// </summary>
        public static string DUEModelPaysNationalite {
            get {
                return ResourceManager.GetString("DUEModelPaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelPrenom.
        /// </summary>
        public static string DUEModelPrenom {
            get {
                return ResourceManager.GetString("DUEModelPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelRapportPdf.
        /// </summary>
        public static string DUEModelRapportPdf {
            get {
                return ResourceManager.GetString("DUEModelRapportPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelSocieteEMail.
        /// </summary>
        public static string DUEModelSocieteEMail {
            get {
                return ResourceManager.GetString("DUEModelSocieteEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelSocieteRaisonSociale.
        /// </summary>
        public static string DUEModelSocieteRaisonSociale {
            get {
                return ResourceManager.GetString("DUEModelSocieteRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ModelURSSAFDestinataire.
        /// </summary>
        public static string DUEModelURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEModelURSSAFDestinataire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string DUENom {
            get {
                return ResourceManager.GetString("DUENom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NumeroSS.
        /// </summary>
        public static string DUENumeroSS {
            get {
                return ResourceManager.GetString("DUENumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PaysNaissance.
        /// </summary>
        public static string DUEPaysNaissance {
            get {
                return ResourceManager.GetString("DUEPaysNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PaysNationalite.
        /// </summary>
        public static string DUEPaysNationalite {
            get {
                return ResourceManager.GetString("DUEPaysNationalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prenom.
        /// </summary>
        public static string DUEPrenom {
            get {
                return ResourceManager.GetString("DUEPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RapportPdf.
        /// </summary>
        public static string DUERapportPdf {
            get {
                return ResourceManager.GetString("DUERapportPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SocieteEMail.
        /// </summary>
        public static string DUESocieteEMail {
            get {
                return ResourceManager.GetString("DUESocieteEMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SocieteRaisonSociale.
        /// </summary>
        public static string DUESocieteRaisonSociale {
            get {
                return ResourceManager.GetString("DUESocieteRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URSSAFDestinataire.
        /// </summary>
        public static string DUEURSSAFDestinataire {
            get {
                return ResourceManager.GetString("DUEURSSAFDestinataire", resourceCulture);
            }
        }
    }
}
