namespace AlteTra.Model.DeclarationASSEDIC {
    using System;
    
    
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
    public class DeclarationASSEDICBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationASSEDICBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationASSEDIC.DeclarationASSEDICBaseStrings", typeof(DeclarationASSEDICBaseStrings).Assembly);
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string AttestationASSEDICAuthFaitA {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait le.
        /// </summary>
        public static string AttestationASSEDICAuthFaitLe {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthFaitLe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string AttestationASSEDICAuthNom {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string AttestationASSEDICAuthPersonneAJoindre {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthPersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string AttestationASSEDICAuthPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string AttestationASSEDICAuthQualite {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rappel du motif.
        /// </summary>
        public static string AttestationASSEDICAuthRappelMotif {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthRappelMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string AttestationASSEDICAuthTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICAuthTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string AttestationASSEDICCodeSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string AttestationASSEDICEmplAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string AttestationASSEDICEmplAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse.
        /// </summary>
        public static string AttestationASSEDICEmplAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICEmplAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exposant Auto-Assurance.
        /// </summary>
        public static string AttestationASSEDICEmplAutoAssurance {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICEmplBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code analytique.
        /// </summary>
        public static string AttestationASSEDICEmplCodeAnalytique {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code APE.
        /// </summary>
        public static string AttestationASSEDICEmplCodeAPE {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplCodeAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code postal.
        /// </summary>
        public static string AttestationASSEDICEmplCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string AttestationASSEDICEmplConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string AttestationASSEDICEmplDateAdhesion {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Nombre de salariés au 31/12.
        /// </summary>
        public static string AttestationASSEDICEmplNbSalaries3112 {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICEmplNoAffiliationOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplNoAffiliationOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string AttestationASSEDICEmplNoAffiliationURSSAF {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplNoAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string AttestationASSEDICEmplNoConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplNoConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICEmplOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Raison sociale.
        /// </summary>
        public static string AttestationASSEDICEmplRaisonSociale {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - SIRET.
        /// </summary>
        public static string AttestationASSEDICEmplSIRET {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut juridique.
        /// </summary>
        public static string AttestationASSEDICEmplStatutJuridique {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplStatutJuridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut du salarié.
        /// </summary>
        public static string AttestationASSEDICEmplStatutSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplStatutSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Telephone.
        /// </summary>
        public static string AttestationASSEDICEmplTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICEmplTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier PDF.
        /// </summary>
        public static string AttestationASSEDICFichierPdf {
            get {
                return ResourceManager.GetString("AttestationASSEDICFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - A percevoir.
        /// </summary>
        public static string AttestationASSEDICFNGSAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICFNGSAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Créances.
        /// </summary>
        public static string AttestationASSEDICFNGSCreances {
            get {
                return ResourceManager.GetString("AttestationASSEDICFNGSCreances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Motif à percevoir.
        /// </summary>
        public static string AttestationASSEDICFNGSMotifAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICFNGSMotifAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Percue.
        /// </summary>
        public static string AttestationASSEDICFNGSPercue {
            get {
                return ResourceManager.GetString("AttestationASSEDICFNGSPercue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICIdAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICIdARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICIdAutreCaisse {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdAutreCaisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICIdCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du MotifRuptureContrat.
        /// </summary>
        public static string AttestationASSEDICIdMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string AttestationASSEDICIdSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICInterface {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthFaitA {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait le.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthFaitLe {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthFaitLe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthNom {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthPersonneAJoindre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthPersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthQualite {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rappel du motif.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthRappelMotif {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthRappelMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string AttestationASSEDICInterfaceAuthTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceAuthTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string AttestationASSEDICInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exposant Auto-Assurance.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplAutoAssurance {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code analytique.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplCodeAnalytique {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code APE.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplCodeAPE {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplCodeAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code postal.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplDateAdhesion {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Nombre de salariés au 31/12.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplNbSalaries3112 {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplNoAffiliationOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplNoAffiliationOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplNoAffiliationURSSAF {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplNoAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplNoConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplNoConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Raison sociale.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplRaisonSociale {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - SIRET.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplSIRET {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut juridique.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplStatutJuridique {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplStatutJuridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut du salarié.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplStatutSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplStatutSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Telephone.
        /// </summary>
        public static string AttestationASSEDICInterfaceEmplTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceEmplTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier PDF.
        /// </summary>
        public static string AttestationASSEDICInterfaceFichierPdf {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - A percevoir.
        /// </summary>
        public static string AttestationASSEDICInterfaceFNGSAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceFNGSAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Créances.
        /// </summary>
        public static string AttestationASSEDICInterfaceFNGSCreances {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceFNGSCreances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Motif à percevoir.
        /// </summary>
        public static string AttestationASSEDICInterfaceFNGSMotifAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceFNGSMotifAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Percue.
        /// </summary>
        public static string AttestationASSEDICInterfaceFNGSPercue {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceFNGSPercue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdAutreCaisse {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdAutreCaisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdCaisseRegimeSpecialISS {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdCaisseRegimeSpecialISS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du MotifRuptureContrat.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string AttestationASSEDICInterfaceIdSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance de l&apos;attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICInterfaceInstanceId {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse complementaire.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Assurance maladie Alsace Moselle.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalAssuranceMaladieAlsaceMoselle {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalAssuranceMaladieAlsaceMoselle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur – Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Cadre ou Assimilé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCadreOuAssimile {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCadreOuAssimile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCategorieEmploiParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCategorieEmploiParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCategorieEmploiParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCategorieEmploiParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Chomage total.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalChomageTotal {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalChomageTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Civilite.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCivilite {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCodeAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCodeAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCodeARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCodeARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCodeAutresCaisses {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCodeAutresCaisses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCodeCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCodeCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Code postal.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Congé de reclassement.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalCongeDeReclassement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalCongeDeReclassement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalContratParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalContratParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalContratParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalContratParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de départ.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDateDepart {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDateDepart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date du dernier jour travaillé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDateDernierJourTravaille {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDateDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de naissance.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDateNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de première presentation du plan.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDatePremierePresentationPlan {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDatePremierePresentationPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de reprise prévue.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDateReprisePrevue {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDateReprisePrevue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de début du contrat.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDebutContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDebutNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDebutNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDebutNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDebutNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de debut de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDebutPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDebutPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDebutPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDebutPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Demande d&apos;allocation chomage.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDemandeAllocationsChomage {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDemandeAllocationsChomage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Département du lieu de travail.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDepartementLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDepartementLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier emploi.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDernierEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDernierEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier lieu de travail.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalDernierLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalDernierLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin du contrat.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalFinContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalFinNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalFinNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalFinNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalFinNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalFinPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalFinPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date fin indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalFinPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalFinPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalHoraireAnnuel {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalHoraireAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel de l&apos;établissement.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalHoraireAnnuelEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalHoraireAnnuelEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalHoraireHebdo {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalHoraireHebdo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo entreprise.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalHoraireHebdoEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalHoraireHebdoEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Licencié bénéficiaire de la Convention de Sauvegarde de l&apos;emploi.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalLicencieSauvegardeEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalLicencieSauvegardeEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Lien parenté.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalLienParente {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalLienParente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Libellé Lien de parenté.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalLienParenteLibelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalLienParenteLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro matricule MSA.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalMatriculeMSA {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalMatriculeMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalMotifDifferenceHoraire {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalMotifDifferenceHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire - Autre.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalMotifDifferenceHoraireAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalMotifDifferenceHoraireAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif d&apos;indemnisation dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalMotifPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalMotifPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de la rupture.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nature du Contrat.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNatureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNatureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Niveau de qualification.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNiveauQualification {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNiveauQualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom de naissance.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNomNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNomNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom d&apos;usage.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNomUsage {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - No d&apos;affiliation au régime spécial de SS.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNumeroAffiliationRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNumeroAffiliationRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro de sécurité sociale.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalNumeroSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Prénom.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Refus de la proposition FNE.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalRefusPropositionConventionFNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalRefusPropositionConventionFNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalStatutParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalStatutParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICInterfaceSalStatutParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSalStatutParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Autres indemnités légales.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeAutresIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeAutresIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date de paie.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date début de période.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date fin de période.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre d&apos;heures travaillees sur la période de paie.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité apprenti.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteApprenti {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteApprenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice des congés.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteCompensatriceConges {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteCompensatriceConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice de préavis.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteCompensatricePreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteCompensatricePreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de départ en retraite.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteDepartRetraite {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteDepartRetraite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour irrégularité sur retenue à la caisse professionnelle.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteDueCaisseProfessionnelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteDueCaisseProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour liberation anticipée  (journalistes).
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteDueJournalistes {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteDueJournalistes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale due en cas de sinistre.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteDueSinistre {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteDueSinistre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de CDD.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteFinCDD {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteFinCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de mission.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteFinMission {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteFinMission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de fin de clientèle.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteLegaleClientele {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteLegaleClientele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité personnel navigant d&apos;avion.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemnitePersonnelAviation {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemnitePersonnelAviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité CNE.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemniteRuptureCNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemniteRuptureCNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités légales.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemnitesConventionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemnitesConventionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités transationnelles.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeIndemnitesTransactionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeIndemnitesTransactionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de licenciement.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeLegaleLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeLegaleLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Montant des indemnités légales.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeMontantCorrespondantIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeMontantCorrespondantIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre de jours ouvrables.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeNombreJoursOuvrables {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeNombreJoursOuvrables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldePrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldePrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Salaire mensuel brut.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeSalaireMensuelBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeSalaireMensuelBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale de licenciement.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeSpecialeLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeSpecialeLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale et/ou spécifique de licenciement.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeSpecifiqueLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeSpecifiqueLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Total indemnités légales.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeTotalSommesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeTotalSommesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Type de Transaction.
        /// </summary>
        public static string AttestationASSEDICInterfaceSoldeTransactionEnCours {
            get {
                return ResourceManager.GetString("AttestationASSEDICInterfaceSoldeTransactionEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICModel {
            get {
                return ResourceManager.GetString("AttestationASSEDICModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string AttestationASSEDICModelAuthFaitA {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait le.
        /// </summary>
        public static string AttestationASSEDICModelAuthFaitLe {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthFaitLe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string AttestationASSEDICModelAuthNom {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string AttestationASSEDICModelAuthPersonneAJoindre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthPersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string AttestationASSEDICModelAuthPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string AttestationASSEDICModelAuthQualite {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rappel du motif.
        /// </summary>
        public static string AttestationASSEDICModelAuthRappelMotif {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthRappelMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string AttestationASSEDICModelAuthTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelAuthTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string AttestationASSEDICModelCodeSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string AttestationASSEDICModelEmplAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string AttestationASSEDICModelEmplAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse.
        /// </summary>
        public static string AttestationASSEDICModelEmplAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICModelEmplAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exposant Auto-Assurance.
        /// </summary>
        public static string AttestationASSEDICModelEmplAutoAssurance {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICModelEmplBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code analytique.
        /// </summary>
        public static string AttestationASSEDICModelEmplCodeAnalytique {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code APE.
        /// </summary>
        public static string AttestationASSEDICModelEmplCodeAPE {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplCodeAPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Code postal.
        /// </summary>
        public static string AttestationASSEDICModelEmplCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string AttestationASSEDICModelEmplConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string AttestationASSEDICModelEmplDateAdhesion {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Nombre de salariés au 31/12.
        /// </summary>
        public static string AttestationASSEDICModelEmplNbSalaries3112 {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICModelEmplNoAffiliationOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplNoAffiliationOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string AttestationASSEDICModelEmplNoAffiliationURSSAF {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplNoAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string AttestationASSEDICModelEmplNoConventionDeGestion {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplNoConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICModelEmplOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Raison sociale.
        /// </summary>
        public static string AttestationASSEDICModelEmplRaisonSociale {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - SIRET.
        /// </summary>
        public static string AttestationASSEDICModelEmplSIRET {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplSIRET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut juridique.
        /// </summary>
        public static string AttestationASSEDICModelEmplStatutJuridique {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplStatutJuridique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Statut du salarié.
        /// </summary>
        public static string AttestationASSEDICModelEmplStatutSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplStatutSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur - Telephone.
        /// </summary>
        public static string AttestationASSEDICModelEmplTelephone {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelEmplTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier PDF.
        /// </summary>
        public static string AttestationASSEDICModelFichierPdf {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - A percevoir.
        /// </summary>
        public static string AttestationASSEDICModelFNGSAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelFNGSAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Créances.
        /// </summary>
        public static string AttestationASSEDICModelFNGSCreances {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelFNGSCreances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Motif à percevoir.
        /// </summary>
        public static string AttestationASSEDICModelFNGSMotifAPercevoir {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelFNGSMotifAPercevoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à FNGS - Percue.
        /// </summary>
        public static string AttestationASSEDICModelFNGSPercue {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelFNGSPercue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICModelIdAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICModelIdARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICModelIdAutreCaisse {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdAutreCaisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICModelIdCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du MotifRuptureContrat.
        /// </summary>
        public static string AttestationASSEDICModelIdMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant organisme de recouvrement.
        /// </summary>
        public static string AttestationASSEDICModelIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarié.
        /// </summary>
        public static string AttestationASSEDICModelIdSalarie {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse complementaire.
        /// </summary>
        public static string AttestationASSEDICModelSalAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICModelSalAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Assurance maladie Alsace Moselle.
        /// </summary>
        public static string AttestationASSEDICModelSalAssuranceMaladieAlsaceMoselle {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalAssuranceMaladieAlsaceMoselle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur – Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICModelSalBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Cadre ou Assimilé.
        /// </summary>
        public static string AttestationASSEDICModelSalCadreOuAssimile {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCadreOuAssimile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier.
        /// </summary>
        public static string AttestationASSEDICModelSalCategorieEmploiParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCategorieEmploiParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICModelSalCategorieEmploiParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCategorieEmploiParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Chomage total.
        /// </summary>
        public static string AttestationASSEDICModelSalChomageTotal {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalChomageTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Civilite.
        /// </summary>
        public static string AttestationASSEDICModelSalCivilite {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICModelSalCodeAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCodeAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICModelSalCodeARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCodeARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICModelSalCodeAutresCaisses {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCodeAutresCaisses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICModelSalCodeCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCodeCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Code postal.
        /// </summary>
        public static string AttestationASSEDICModelSalCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Congé de reclassement.
        /// </summary>
        public static string AttestationASSEDICModelSalCongeDeReclassement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalCongeDeReclassement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier.
        /// </summary>
        public static string AttestationASSEDICModelSalContratParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalContratParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICModelSalContratParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalContratParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de départ.
        /// </summary>
        public static string AttestationASSEDICModelSalDateDepart {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDateDepart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date du dernier jour travaillé.
        /// </summary>
        public static string AttestationASSEDICModelSalDateDernierJourTravaille {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDateDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de naissance.
        /// </summary>
        public static string AttestationASSEDICModelSalDateNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de première presentation du plan.
        /// </summary>
        public static string AttestationASSEDICModelSalDatePremierePresentationPlan {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDatePremierePresentationPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de reprise prévue.
        /// </summary>
        public static string AttestationASSEDICModelSalDateReprisePrevue {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDateReprisePrevue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de début du contrat.
        /// </summary>
        public static string AttestationASSEDICModelSalDebutContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICModelSalDebutNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDebutNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICModelSalDebutNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDebutNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de debut de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICModelSalDebutPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDebutPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICModelSalDebutPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDebutPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Demande d&apos;allocation chomage.
        /// </summary>
        public static string AttestationASSEDICModelSalDemandeAllocationsChomage {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDemandeAllocationsChomage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Département du lieu de travail.
        /// </summary>
        public static string AttestationASSEDICModelSalDepartementLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDepartementLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier emploi.
        /// </summary>
        public static string AttestationASSEDICModelSalDernierEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDernierEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier lieu de travail.
        /// </summary>
        public static string AttestationASSEDICModelSalDernierLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalDernierLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin du contrat.
        /// </summary>
        public static string AttestationASSEDICModelSalFinContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICModelSalFinNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalFinNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICModelSalFinNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalFinNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICModelSalFinPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalFinPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date fin indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICModelSalFinPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalFinPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel.
        /// </summary>
        public static string AttestationASSEDICModelSalHoraireAnnuel {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalHoraireAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel de l&apos;établissement.
        /// </summary>
        public static string AttestationASSEDICModelSalHoraireAnnuelEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalHoraireAnnuelEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo.
        /// </summary>
        public static string AttestationASSEDICModelSalHoraireHebdo {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalHoraireHebdo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo entreprise.
        /// </summary>
        public static string AttestationASSEDICModelSalHoraireHebdoEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalHoraireHebdoEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Licencié bénéficiaire de la Convention de Sauvegarde de l&apos;emploi.
        /// </summary>
        public static string AttestationASSEDICModelSalLicencieSauvegardeEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalLicencieSauvegardeEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Lien parenté.
        /// </summary>
        public static string AttestationASSEDICModelSalLienParente {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalLienParente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Libellé Lien de parenté.
        /// </summary>
        public static string AttestationASSEDICModelSalLienParenteLibelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalLienParenteLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro matricule MSA.
        /// </summary>
        public static string AttestationASSEDICModelSalMatriculeMSA {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalMatriculeMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire.
        /// </summary>
        public static string AttestationASSEDICModelSalMotifDifferenceHoraire {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalMotifDifferenceHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire - Autre.
        /// </summary>
        public static string AttestationASSEDICModelSalMotifDifferenceHoraireAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalMotifDifferenceHoraireAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif d&apos;indemnisation dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICModelSalMotifPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalMotifPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de la rupture.
        /// </summary>
        public static string AttestationASSEDICModelSalMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nature du Contrat.
        /// </summary>
        public static string AttestationASSEDICModelSalNatureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNatureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Niveau de qualification.
        /// </summary>
        public static string AttestationASSEDICModelSalNiveauQualification {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNiveauQualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom de naissance.
        /// </summary>
        public static string AttestationASSEDICModelSalNomNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNomNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom d&apos;usage.
        /// </summary>
        public static string AttestationASSEDICModelSalNomUsage {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - No d&apos;affiliation au régime spécial de SS.
        /// </summary>
        public static string AttestationASSEDICModelSalNumeroAffiliationRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNumeroAffiliationRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro de sécurité sociale.
        /// </summary>
        public static string AttestationASSEDICModelSalNumeroSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Prénom.
        /// </summary>
        public static string AttestationASSEDICModelSalPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Refus de la proposition FNE.
        /// </summary>
        public static string AttestationASSEDICModelSalRefusPropositionConventionFNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalRefusPropositionConventionFNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier.
        /// </summary>
        public static string AttestationASSEDICModelSalStatutParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalStatutParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICModelSalStatutParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSalStatutParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Autres indemnités légales.
        /// </summary>
        public static string AttestationASSEDICModelSoldeAutresIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeAutresIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date de paie.
        /// </summary>
        public static string AttestationASSEDICModelSoldeDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date début de période.
        /// </summary>
        public static string AttestationASSEDICModelSoldeDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date fin de période.
        /// </summary>
        public static string AttestationASSEDICModelSoldeFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre d&apos;heures travaillees sur la période de paie.
        /// </summary>
        public static string AttestationASSEDICModelSoldeHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité apprenti.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteApprenti {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteApprenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice des congés.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteCompensatriceConges {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteCompensatriceConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice de préavis.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteCompensatricePreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteCompensatricePreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de départ en retraite.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteDepartRetraite {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteDepartRetraite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour irrégularité sur retenue à la caisse professionnelle.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteDueCaisseProfessionnelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteDueCaisseProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour liberation anticipée  (journalistes).
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteDueJournalistes {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteDueJournalistes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale due en cas de sinistre.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteDueSinistre {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteDueSinistre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de CDD.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteFinCDD {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteFinCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de mission.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteFinMission {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteFinMission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de fin de clientèle.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteLegaleClientele {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteLegaleClientele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité personnel navigant d&apos;avion.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemnitePersonnelAviation {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemnitePersonnelAviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité CNE.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemniteRuptureCNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemniteRuptureCNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités légales.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemnitesConventionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemnitesConventionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités transationnelles.
        /// </summary>
        public static string AttestationASSEDICModelSoldeIndemnitesTransactionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeIndemnitesTransactionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de licenciement.
        /// </summary>
        public static string AttestationASSEDICModelSoldeLegaleLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeLegaleLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Montant des indemnités légales.
        /// </summary>
        public static string AttestationASSEDICModelSoldeMontantCorrespondantIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeMontantCorrespondantIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre de jours ouvrables.
        /// </summary>
        public static string AttestationASSEDICModelSoldeNombreJoursOuvrables {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeNombreJoursOuvrables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICModelSoldePrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldePrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Salaire mensuel brut.
        /// </summary>
        public static string AttestationASSEDICModelSoldeSalaireMensuelBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeSalaireMensuelBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale de licenciement.
        /// </summary>
        public static string AttestationASSEDICModelSoldeSpecialeLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeSpecialeLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale et/ou spécifique de licenciement.
        /// </summary>
        public static string AttestationASSEDICModelSoldeSpecifiqueLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeSpecifiqueLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Total indemnités légales.
        /// </summary>
        public static string AttestationASSEDICModelSoldeTotalSommesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeTotalSommesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Type de Transaction.
        /// </summary>
        public static string AttestationASSEDICModelSoldeTransactionEnCours {
            get {
                return ResourceManager.GetString("AttestationASSEDICModelSoldeTransactionEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prime.
        /// </summary>
        public static string AttestationASSEDICPrime {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de versement.
        /// </summary>
        public static string AttestationASSEDICPrimeDatePaiement {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICPrimeIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prime.
        /// </summary>
        public static string AttestationASSEDICPrimeInterface {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de versement.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceDatePaiement {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceInstanceId {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceMontant {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceNaturePrimeIndemnite {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceNaturePrimeIndemnite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de prime.
        /// </summary>
        public static string AttestationASSEDICPrimeInterfaceNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeInterfaceNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prime.
        /// </summary>
        public static string AttestationASSEDICPrimeModel {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeModelDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICPrimeModelDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de versement.
        /// </summary>
        public static string AttestationASSEDICPrimeModelDatePaiement {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICPrimeModelIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeModelMontant {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeModelNaturePrimeIndemnite {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelNaturePrimeIndemnite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de prime.
        /// </summary>
        public static string AttestationASSEDICPrimeModelNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeModelNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeMontant {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature de la prime.
        /// </summary>
        public static string AttestationASSEDICPrimeNaturePrimeIndemnite {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeNaturePrimeIndemnite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de prime.
        /// </summary>
        public static string AttestationASSEDICPrimeNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICPrimeNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse complementaire.
        /// </summary>
        public static string AttestationASSEDICSalAdresse {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Complément.
        /// </summary>
        public static string AttestationASSEDICSalAdresseComplement {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalAdresseComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire.
        /// </summary>
        public static string AttestationASSEDICSalaire {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paie.
        /// </summary>
        public static string AttestationASSEDICSalaireDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées.
        /// </summary>
        public static string AttestationASSEDICSalaireHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalaireIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireInterface {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paie.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance du salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceInstanceId {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours non payés.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceJoursNonPayes {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceJoursNonPayes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Observations.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceObservations {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceObservations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfacePrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfacePrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire brut.
        /// </summary>
        public static string AttestationASSEDICSalaireInterfaceSalaireBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireInterfaceSalaireBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours non payés.
        /// </summary>
        public static string AttestationASSEDICSalaireJoursNonPayes {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireJoursNonPayes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireModel {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireModelDateDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de la période.
        /// </summary>
        public static string AttestationASSEDICSalaireModelDateFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paie.
        /// </summary>
        public static string AttestationASSEDICSalaireModelDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées.
        /// </summary>
        public static string AttestationASSEDICSalaireModelHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du Attestation ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalaireModelIdAttestationASSEDIC {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelIdAttestationASSEDIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours non payés.
        /// </summary>
        public static string AttestationASSEDICSalaireModelJoursNonPayes {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelJoursNonPayes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireModelNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Observations.
        /// </summary>
        public static string AttestationASSEDICSalaireModelObservations {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelObservations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalaireModelPrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelPrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire brut.
        /// </summary>
        public static string AttestationASSEDICSalaireModelSalaireBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireModelSalaireBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du salaire.
        /// </summary>
        public static string AttestationASSEDICSalaireNumero {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Observations.
        /// </summary>
        public static string AttestationASSEDICSalaireObservations {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireObservations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSalairePrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalairePrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire brut.
        /// </summary>
        public static string AttestationASSEDICSalaireSalaireBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalaireSalaireBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Assurance maladie Alsace Moselle.
        /// </summary>
        public static string AttestationASSEDICSalAssuranceMaladieAlsaceMoselle {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalAssuranceMaladieAlsaceMoselle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur – Bureau distributeur.
        /// </summary>
        public static string AttestationASSEDICSalBureauDistributeur {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalBureauDistributeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Cadre ou Assimilé.
        /// </summary>
        public static string AttestationASSEDICSalCadreOuAssimile {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCadreOuAssimile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier.
        /// </summary>
        public static string AttestationASSEDICSalCategorieEmploiParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCategorieEmploiParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Catégorie d&apos;emploi particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICSalCategorieEmploiParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCategorieEmploiParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Chomage total.
        /// </summary>
        public static string AttestationASSEDICSalChomageTotal {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalChomageTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Civilite.
        /// </summary>
        public static string AttestationASSEDICSalCivilite {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code AGIRC.
        /// </summary>
        public static string AttestationASSEDICSalCodeAGIRC {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCodeAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code ARRCO.
        /// </summary>
        public static string AttestationASSEDICSalCodeARRCO {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCodeARRCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code autre caisse.
        /// </summary>
        public static string AttestationASSEDICSalCodeAutresCaisses {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCodeAutresCaisses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarie - Code caisse régime spécial SS.
        /// </summary>
        public static string AttestationASSEDICSalCodeCaisseRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCodeCaisseRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Adresse - Code postal.
        /// </summary>
        public static string AttestationASSEDICSalCodePostal {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Congé de reclassement.
        /// </summary>
        public static string AttestationASSEDICSalCongeDeReclassement {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalCongeDeReclassement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier.
        /// </summary>
        public static string AttestationASSEDICSalContratParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalContratParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Contrat particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICSalContratParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalContratParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de départ.
        /// </summary>
        public static string AttestationASSEDICSalDateDepart {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDateDepart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date du dernier jour travaillé.
        /// </summary>
        public static string AttestationASSEDICSalDateDernierJourTravaille {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDateDernierJourTravaille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de naissance.
        /// </summary>
        public static string AttestationASSEDICSalDateNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de première presentation du plan.
        /// </summary>
        public static string AttestationASSEDICSalDatePremierePresentationPlan {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDatePremierePresentationPlan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de reprise prévue.
        /// </summary>
        public static string AttestationASSEDICSalDateReprisePrevue {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDateReprisePrevue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de début du contrat.
        /// </summary>
        public static string AttestationASSEDICSalDebutContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDebutContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICSalDebutNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDebutNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICSalDebutNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDebutNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de debut de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICSalDebutPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDebutPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date début indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICSalDebutPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDebutPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Demande d&apos;allocation chomage.
        /// </summary>
        public static string AttestationASSEDICSalDemandeAllocationsChomage {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDemandeAllocationsChomage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Département du lieu de travail.
        /// </summary>
        public static string AttestationASSEDICSalDepartementLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDepartementLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier emploi.
        /// </summary>
        public static string AttestationASSEDICSalDernierEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDernierEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Dernier lieu de travail.
        /// </summary>
        public static string AttestationASSEDICSalDernierLieuTravail {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalDernierLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin du contrat.
        /// </summary>
        public static string AttestationASSEDICSalFinContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalFinContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis non payé.
        /// </summary>
        public static string AttestationASSEDICSalFinNonPreavisNonPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalFinNonPreavisNonPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin indemnité licenciement non préavis payé.
        /// </summary>
        public static string AttestationASSEDICSalFinNonPreavisPaye {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalFinNonPreavisPaye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date de fin de la période indemnisée.
        /// </summary>
        public static string AttestationASSEDICSalFinPeriodeIndemnisee {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalFinPeriodeIndemnisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Date fin indemnité de licenciement dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICSalFinPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalFinPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel.
        /// </summary>
        public static string AttestationASSEDICSalHoraireAnnuel {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalHoraireAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire annuel de l&apos;établissement.
        /// </summary>
        public static string AttestationASSEDICSalHoraireAnnuelEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalHoraireAnnuelEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo.
        /// </summary>
        public static string AttestationASSEDICSalHoraireHebdo {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalHoraireHebdo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Horaire hebdo entreprise.
        /// </summary>
        public static string AttestationASSEDICSalHoraireHebdoEntreprise {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalHoraireHebdoEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Licencié bénéficiaire de la Convention de Sauvegarde de l&apos;emploi.
        /// </summary>
        public static string AttestationASSEDICSalLicencieSauvegardeEmploi {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalLicencieSauvegardeEmploi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Lien parenté.
        /// </summary>
        public static string AttestationASSEDICSalLienParente {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalLienParente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Libellé Lien de parenté.
        /// </summary>
        public static string AttestationASSEDICSalLienParenteLibelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalLienParenteLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro matricule MSA.
        /// </summary>
        public static string AttestationASSEDICSalMatriculeMSA {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalMatriculeMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire.
        /// </summary>
        public static string AttestationASSEDICSalMotifDifferenceHoraire {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalMotifDifferenceHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de référence de la différence d&apos;horaire - Autre.
        /// </summary>
        public static string AttestationASSEDICSalMotifDifferenceHoraireAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalMotifDifferenceHoraireAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif d&apos;indemnisation dans le cadre du préavis.
        /// </summary>
        public static string AttestationASSEDICSalMotifPreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalMotifPreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Motif de la rupture.
        /// </summary>
        public static string AttestationASSEDICSalMotifRuptureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalMotifRuptureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nature du Contrat.
        /// </summary>
        public static string AttestationASSEDICSalNatureContrat {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNatureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Niveau de qualification.
        /// </summary>
        public static string AttestationASSEDICSalNiveauQualification {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNiveauQualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom de naissance.
        /// </summary>
        public static string AttestationASSEDICSalNomNaissance {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNomNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Nom d&apos;usage.
        /// </summary>
        public static string AttestationASSEDICSalNomUsage {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - No d&apos;affiliation au régime spécial de SS.
        /// </summary>
        public static string AttestationASSEDICSalNumeroAffiliationRegimeSpecialSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNumeroAffiliationRegimeSpecialSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Numéro de sécurité sociale.
        /// </summary>
        public static string AttestationASSEDICSalNumeroSS {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Prénom.
        /// </summary>
        public static string AttestationASSEDICSalPrenom {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Refus de la proposition FNE.
        /// </summary>
        public static string AttestationASSEDICSalRefusPropositionConventionFNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalRefusPropositionConventionFNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier.
        /// </summary>
        public static string AttestationASSEDICSalStatutParticulier {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalStatutParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié - Statut particulier - Autre.
        /// </summary>
        public static string AttestationASSEDICSalStatutParticulierAutre {
            get {
                return ResourceManager.GetString("AttestationASSEDICSalStatutParticulierAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Autres indemnités légales.
        /// </summary>
        public static string AttestationASSEDICSoldeAutresIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeAutresIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date de paie.
        /// </summary>
        public static string AttestationASSEDICSoldeDatePaie {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeDatePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date début de période.
        /// </summary>
        public static string AttestationASSEDICSoldeDebutPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Date fin de période.
        /// </summary>
        public static string AttestationASSEDICSoldeFinPeriode {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre d&apos;heures travaillees sur la période de paie.
        /// </summary>
        public static string AttestationASSEDICSoldeHeuresTravaillees {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité apprenti.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteApprenti {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteApprenti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice des congés.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteCompensatriceConges {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteCompensatriceConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité compensatrice de préavis.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteCompensatricePreavis {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteCompensatricePreavis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de départ en retraite.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteDepartRetraite {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteDepartRetraite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour irrégularité sur retenue à la caisse professionnelle.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteDueCaisseProfessionnelle {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteDueCaisseProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité due pour liberation anticipée  (journalistes).
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteDueJournalistes {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteDueJournalistes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale due en cas de sinistre.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteDueSinistre {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteDueSinistre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de CDD.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteFinCDD {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteFinCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité de fin de mission.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteFinMission {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteFinMission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de fin de clientèle.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteLegaleClientele {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteLegaleClientele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité personnel navigant d&apos;avion.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemnitePersonnelAviation {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemnitePersonnelAviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité CNE.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemniteRuptureCNE {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemniteRuptureCNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités légales.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemnitesConventionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemnitesConventionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnités transationnelles.
        /// </summary>
        public static string AttestationASSEDICSoldeIndemnitesTransactionnelles {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeIndemnitesTransactionnelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale de licenciement.
        /// </summary>
        public static string AttestationASSEDICSoldeLegaleLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeLegaleLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Montant des indemnités légales.
        /// </summary>
        public static string AttestationASSEDICSoldeMontantCorrespondantIndemnitesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeMontantCorrespondantIndemnitesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Nombre de jours ouvrables.
        /// </summary>
        public static string AttestationASSEDICSoldeNombreJoursOuvrables {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeNombreJoursOuvrables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Précompte ASSEDIC.
        /// </summary>
        public static string AttestationASSEDICSoldePrecompteAssedic {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldePrecompteAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Salaire mensuel brut.
        /// </summary>
        public static string AttestationASSEDICSoldeSalaireMensuelBrut {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeSalaireMensuelBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité spéciale de licenciement.
        /// </summary>
        public static string AttestationASSEDICSoldeSpecialeLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeSpecialeLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Indemnité légale et/ou spécifique de licenciement.
        /// </summary>
        public static string AttestationASSEDICSoldeSpecifiqueLicenciement {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeSpecifiqueLicenciement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Total indemnités légales.
        /// </summary>
        public static string AttestationASSEDICSoldeTotalSommesLegales {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeTotalSommesLegales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde de tout compte - Type de Transaction.
        /// </summary>
        public static string AttestationASSEDICSoldeTransactionEnCours {
            get {
                return ResourceManager.GetString("AttestationASSEDICSoldeTransactionEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme.
        /// </summary>
        public static string EtablissementAssedic {
            get {
                return ResourceManager.GetString("EtablissementAssedic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string EtablissementAssedicAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("EtablissementAssedicAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string EtablissementAssedicAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("EtablissementAssedicAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code analytique.
        /// </summary>
        public static string EtablissementAssedicCodeAnalytique {
            get {
                return ResourceManager.GetString("EtablissementAssedicCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string EtablissementAssedicConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string EtablissementAssedicDateAdhesion {
            get {
                return ResourceManager.GetString("EtablissementAssedicDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur auto assureur.
        /// </summary>
        public static string EtablissementAssedicEmployeurAutoAssurance {
            get {
                return ResourceManager.GetString("EtablissementAssedicEmployeurAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string EtablissementAssedicFaitA {
            get {
                return ResourceManager.GetString("EtablissementAssedicFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement.
        /// </summary>
        public static string EtablissementAssedicIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAssedicIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme.
        /// </summary>
        public static string EtablissementAssedicInterface {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string EtablissementAssedicInterfaceAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string EtablissementAssedicInterfaceAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code analytique.
        /// </summary>
        public static string EtablissementAssedicInterfaceCodeAnalytique {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string EtablissementAssedicInterfaceConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string EtablissementAssedicInterfaceDateAdhesion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur auto assureur.
        /// </summary>
        public static string EtablissementAssedicInterfaceEmployeurAutoAssurance {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceEmployeurAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string EtablissementAssedicInterfaceFaitA {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement.
        /// </summary>
        public static string EtablissementAssedicInterfaceIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicInterfaceIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance de l&apos;organisme.
        /// </summary>
        public static string EtablissementAssedicInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de salariés au 31/12.
        /// </summary>
        public static string EtablissementAssedicInterfaceNbSalaries3112 {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation.
        /// </summary>
        public static string EtablissementAssedicInterfaceNumeroAffiliationOrganisme {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroAffiliationOrganisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string EtablissementAssedicInterfaceNumeroAffiliationURSSAF {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string EtablissementAssedicInterfaceNumeroConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceNumeroConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicInterfaceOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string EtablissementAssedicInterfacePersonneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfacePersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string EtablissementAssedicInterfaceSignataireNom {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceSignataireNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string EtablissementAssedicInterfaceSignatairePrenom {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceSignatairePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string EtablissementAssedicInterfaceSignataireQualite {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceSignataireQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut du salarié.
        /// </summary>
        public static string EtablissementAssedicInterfaceStatutDuSalarie {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceStatutDuSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string EtablissementAssedicInterfaceTelephoneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicInterfaceTelephoneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme.
        /// </summary>
        public static string EtablissementAssedicModel {
            get {
                return ResourceManager.GetString("EtablissementAssedicModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adhésion à des régimes particuliers.
        /// </summary>
        public static string EtablissementAssedicModelAdhesionRegimesParticuliers {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelAdhesionRegimesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre revocable.
        /// </summary>
        public static string EtablissementAssedicModelAdhesionTitreRevocable {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelAdhesionTitreRevocable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code analytique.
        /// </summary>
        public static string EtablissementAssedicModelCodeAnalytique {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelCodeAnalytique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Convention de gestion.
        /// </summary>
        public static string EtablissementAssedicModelConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;adhésion.
        /// </summary>
        public static string EtablissementAssedicModelDateAdhesion {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelDateAdhesion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur auto assureur.
        /// </summary>
        public static string EtablissementAssedicModelEmployeurAutoAssurance {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelEmployeurAutoAssurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fait à.
        /// </summary>
        public static string EtablissementAssedicModelFaitA {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelFaitA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;établissement.
        /// </summary>
        public static string EtablissementAssedicModelIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicModelIdOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelIdOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de salariés au 31/12.
        /// </summary>
        public static string EtablissementAssedicModelNbSalaries3112 {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation.
        /// </summary>
        public static string EtablissementAssedicModelNumeroAffiliationOrganisme {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelNumeroAffiliationOrganisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string EtablissementAssedicModelNumeroAffiliationURSSAF {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelNumeroAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string EtablissementAssedicModelNumeroConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelNumeroConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicModelOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string EtablissementAssedicModelPersonneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelPersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string EtablissementAssedicModelSignataireNom {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelSignataireNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string EtablissementAssedicModelSignatairePrenom {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelSignatairePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string EtablissementAssedicModelSignataireQualite {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelSignataireQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut du salarié.
        /// </summary>
        public static string EtablissementAssedicModelStatutDuSalarie {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelStatutDuSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string EtablissementAssedicModelTelephoneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicModelTelephoneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de salariés au 31/12.
        /// </summary>
        public static string EtablissementAssedicNbSalaries3112 {
            get {
                return ResourceManager.GetString("EtablissementAssedicNbSalaries3112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation.
        /// </summary>
        public static string EtablissementAssedicNumeroAffiliationOrganisme {
            get {
                return ResourceManager.GetString("EtablissementAssedicNumeroAffiliationOrganisme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No d&apos;affiliation à l&apos;URSSAF.
        /// </summary>
        public static string EtablissementAssedicNumeroAffiliationURSSAF {
            get {
                return ResourceManager.GetString("EtablissementAssedicNumeroAffiliationURSSAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No convention de gestion.
        /// </summary>
        public static string EtablissementAssedicNumeroConventionDeGestion {
            get {
                return ResourceManager.GetString("EtablissementAssedicNumeroConventionDeGestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Organisme de recouvrement.
        /// </summary>
        public static string EtablissementAssedicOrganismeRecouvrement {
            get {
                return ResourceManager.GetString("EtablissementAssedicOrganismeRecouvrement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personne à joindre.
        /// </summary>
        public static string EtablissementAssedicPersonneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicPersonneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string EtablissementAssedicSignataireNom {
            get {
                return ResourceManager.GetString("EtablissementAssedicSignataireNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string EtablissementAssedicSignatairePrenom {
            get {
                return ResourceManager.GetString("EtablissementAssedicSignatairePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualité.
        /// </summary>
        public static string EtablissementAssedicSignataireQualite {
            get {
                return ResourceManager.GetString("EtablissementAssedicSignataireQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut du salarié.
        /// </summary>
        public static string EtablissementAssedicStatutDuSalarie {
            get {
                return ResourceManager.GetString("EtablissementAssedicStatutDuSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string EtablissementAssedicTelephoneAJoindre {
            get {
                return ResourceManager.GetString("EtablissementAssedicTelephoneAJoindre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assistante Maternelle.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumAssistanteMaternelle {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumAssistanteMaternelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumAutre {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employé de maison.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumEmployeMaison {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumEmployeMaison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expatrié.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumExpatrie {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumExpatrie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intérimaire.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumInterimaire {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumInterimaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Intermittent.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumIntermittent {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumIntermittent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Travailleur à domicile.
        /// </summary>
        public static string TypeCategorieEmploiParticulierEnumTravailleurDomicile {
            get {
                return ResourceManager.GetString("TypeCategorieEmploiParticulierEnumTravailleurDomicile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à d&apos;adaptation (AFPA).
        /// </summary>
        public static string TypeContratParticulierEnumAdaptation {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumAdaptation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à d&apos;apprentissage.
        /// </summary>
        public static string TypeContratParticulierEnumApprentissage {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumApprentissage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TypeContratParticulierEnumAutre {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat d&apos;Emploi Consolidé (CEC) / Contrat Jeune en Entreprise (CJE).
        /// </summary>
        public static string TypeContratParticulierEnumCAE {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumCAE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat d&apos;avenir.
        /// </summary>
        public static string TypeContratParticulierEnumContratAvenir {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumContratAvenir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à d&apos;orientation.
        /// </summary>
        public static string TypeContratParticulierEnumOrientation {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à de Professionnalisation.
        /// </summary>
        public static string TypeContratParticulierEnumProfessionnalisation {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumProfessionnalisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à de qualification (AFPA).
        /// </summary>
        public static string TypeContratParticulierEnumQualification {
            get {
                return ResourceManager.GetString("TypeContratParticulierEnumQualification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TypeMotifDifferenceHoraireAutre {
            get {
                return ResourceManager.GetString("TypeMotifDifferenceHoraireAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chomage partiel ou intemperie.
        /// </summary>
        public static string TypeMotifDifferenceHoraireChomagePartiel {
            get {
                return ResourceManager.GetString("TypeMotifDifferenceHoraireChomagePartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Travail à temps partiel.
        /// </summary>
        public static string TypeMotifDifferenceHoraireTravailTempsPartiel {
            get {
                return ResourceManager.GetString("TypeMotifDifferenceHoraireTravailTempsPartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CDD.
        /// </summary>
        public static string TypeNatureContratEnumCDD {
            get {
                return ResourceManager.GetString("TypeNatureContratEnumCDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CDI.
        /// </summary>
        public static string TypeNatureContratEnumCDI {
            get {
                return ResourceManager.GetString("TypeNatureContratEnumCDI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CNE.
        /// </summary>
        public static string TypeNatureContratEnumCNE {
            get {
                return ResourceManager.GetString("TypeNatureContratEnumCNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cadre.
        /// </summary>
        public static string TypeNiveauQualificationEnumCadre {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumCadre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employé non qualifié.
        /// </summary>
        public static string TypeNiveauQualificationEnumEmployeNonQualifie {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumEmployeNonQualifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employé qualifié.
        /// </summary>
        public static string TypeNiveauQualificationEnumEmployeQualifie {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumEmployeQualifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrier non qualifié.
        /// </summary>
        public static string TypeNiveauQualificationEnumOuvrierNonQualifie {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumOuvrierNonQualifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrier qualifié.
        /// </summary>
        public static string TypeNiveauQualificationEnumOuvrierQualifie {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumOuvrierQualifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profession intermédiaire.
        /// </summary>
        public static string TypeNiveauQualificationEnumProfessionIntermediaire {
            get {
                return ResourceManager.GetString("TypeNiveauQualificationEnumProfessionIntermediaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actionnaire Administrateur dans une SA (Président Directeur Général).
        /// </summary>
        public static string TypeStatutParticulierEnumAdministrateurPDGDG {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumAdministrateurPDGDG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Associé jouissant des droits d’un Actionnaire.
        /// </summary>
        public static string TypeStatutParticulierEnumAssociéActionnaire {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumAssociéActionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre.
        /// </summary>
        public static string TypeStatutParticulierEnumAutre {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumAutre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expatrié.
        /// </summary>
        public static string TypeStatutParticulierEnumExpatrie {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumExpatrie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gérant de SARL ou SEM.
        /// </summary>
        public static string TypeStatutParticulierEnumGerant {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumGerant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Membre du Conseil de Surveillance d’une SA/SEM.
        /// </summary>
        public static string TypeStatutParticulierEnumMembreConseilSurveillance {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumMembreConseilSurveillance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Membre du GIE occupant ou exerçant une activité.
        /// </summary>
        public static string TypeStatutParticulierEnumMembreGIE {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumMembreGIE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Membre du Directoire d’une SA/SEM.
        /// </summary>
        public static string TypeStatutParticulierEnumMembrePdtDirectoire {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumMembrePdtDirectoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Président d’association à but non lucratif.
        /// </summary>
        public static string TypeStatutParticulierEnumPresidentAssociation {
            get {
                return ResourceManager.GetString("TypeStatutParticulierEnumPresidentAssociation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agent stagiaire.
        /// </summary>
        public static string TypeStatutSalarieEnumAgentStagiaire {
            get {
                return ResourceManager.GetString("TypeStatutSalarieEnumAgentStagiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agent titulaire.
        /// </summary>
        public static string TypeStatutSalarieEnumAgentTitulaire {
            get {
                return ResourceManager.GetString("TypeStatutSalarieEnumAgentTitulaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Agent non titulaire.
        /// </summary>
        public static string TypeStatutSalarieEnumNonTitulaire {
            get {
                return ResourceManager.GetString("TypeStatutSalarieEnumNonTitulaire", resourceCulture);
            }
        }
    }
}
