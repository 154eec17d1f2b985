namespace AlteTra.Model.Paiements {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PaiementsBaseStrings {
        
        /// <summary>
        /// Created lazily on first read of ResourceManager and kept for the life of the process;
        /// every string property below goes through that one instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set, and a null culture makes GetString fall back to the
        /// current UI culture of the calling thread.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PaiementsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Two threads can both see null here and each build a manager; the last assignment
                // wins, which does no harm because both are built from the same base name and
                // assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace and file name of the embedded
                    // .resources; if the .resx is moved or renamed, every lookup returns null or
                    // throws at run time rather than failing at build time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Paiements.PaiementsBaseStrings", typeof(PaiementsBaseStrings).Assembly);
                    resourceMan = temp;
                }
                // Callers always receive the one cached instance once it has been assigned.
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
                // Returns null until a caller sets a culture, so a null result here means lookups
                // are following the thread's UI culture.
                return resourceCulture;
            }
            set {
                // The setting is static and shared by every thread and every caller of this class,
                // so changing it switches the language of all later payment labels process-wide,
                // not just for the current request.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chèque.
        /// </summary>
        public static string ModePaiementEnumCheque {
            get {
                // The key string must match the resource name exactly, case included; a missing
                // key makes GetString return null, not throw, so a renamed key shows up only as an
                // empty label.
                return ResourceManager.GetString("ModePaiementEnumCheque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Espèce.
        /// </summary>
        public static string ModePaiementEnumEspece {
            get {
                // Label for the cash payment method; same lookup rule as the cheque label above.
                return ResourceManager.GetString("ModePaiementEnumEspece", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Virement.
        /// </summary>
        public static string ModePaiementEnumVirement {
            get {
                // Label for the transfer payment method; same lookup rule as the cheque label
                // above.
                return ResourceManager.GetString("ModePaiementEnumVirement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement.
        /// </summary>
        public static string Paiement {
            get {
                // Caption of the payment entity as a whole, distinct from the field labels that
                // follow.
                return ResourceManager.GetString("Paiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string PaiementDateDebut {
            get {
                return ResourceManager.GetString("PaiementDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;exécution.
        /// </summary>
        public static string PaiementDateExecution {
            get {
                // Each property re-reads the resource on every call with the culture current at
                // that moment; nothing is cached per property, so a culture change is seen
                // immediately.
                return ResourceManager.GetString("PaiementDateExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string PaiementDateFin {
            get {
                return ResourceManager.GetString("PaiementDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement émetteur.
        /// </summary>
        public static string PaiementEmetteur {
            get {
                return ResourceManager.GetString("PaiementEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé du RIB.
        /// </summary>
        public static string PaiementEmetteurCleRIB {
            get {
                // The issuer and employee labels share the same display text (Clé du RIB, IBAN,
                // Code BIC, and so on) but use separate keys, so a translator can word them
                // differently; changing one key never changes the other.
                return ResourceManager.GetString("PaiementEmetteurCleRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de la banque.
        /// </summary>
        public static string PaiementEmetteurCodeBanque {
            get {
                return ResourceManager.GetString("PaiementEmetteurCodeBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code BIC.
        /// </summary>
        public static string PaiementEmetteurCodeBIC {
            get {
                return ResourceManager.GetString("PaiementEmetteurCodeBIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du guichet.
        /// </summary>
        public static string PaiementEmetteurCodeGuichet {
            get {
                return ResourceManager.GetString("PaiementEmetteurCodeGuichet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pays ISO2.
        /// </summary>
        public static string PaiementEmetteurCodePaysISO2 {
            get {
                return ResourceManager.GetString("PaiementEmetteurCodePaysISO2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string PaiementEmetteurCodePostal {
            get {
                return ResourceManager.GetString("PaiementEmetteurCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément.
        /// </summary>
        public static string PaiementEmetteurComplement {
            get {
                return ResourceManager.GetString("PaiementEmetteurComplement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domiciliation de l&apos;établissement.
        /// </summary>
        public static string PaiementEmetteurDomiciliationEtablissement {
            get {
                return ResourceManager.GetString("PaiementEmetteurDomiciliationEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition du récapitulatif.
        /// </summary>
        public static string PaiementEmetteurEditionBordereau {
            get {
                // The property name says Bordereau while the displayed text refers to the summary;
                // only the key string ties this property to its resource entry.
                return ResourceManager.GetString("PaiementEmetteurEditionBordereau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier CFONB.
        /// </summary>
        public static string PaiementEmetteurFichierCFONB {
            get {
                return ResourceManager.GetString("PaiementEmetteurFichierCFONB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier SEPA.
        /// </summary>
        public static string PaiementEmetteurFichierSEPA {
            get {
                return ResourceManager.GetString("PaiementEmetteurFichierSEPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN.
        /// </summary>
        public static string PaiementEmetteurIBAN {
            get {
                return ResourceManager.GetString("PaiementEmetteurIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé du paiement.
        /// </summary>
        public static string PaiementEmetteurIdPaiement {
            get {
                // Labels the primary key of an issuer record, which the line records point back to
                // through the issuer id label.
                return ResourceManager.GetString("PaiementEmetteurIdPaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string PaiementEmetteurLibelleCompte {
            get {
                return ResourceManager.GetString("PaiementEmetteurLibelleCompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de l&apos;établissement.
        /// </summary>
        public static string PaiementEmetteurLibelleEtablissement {
            get {
                return ResourceManager.GetString("PaiementEmetteurLibelleEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du compte.
        /// </summary>
        public static string PaiementEmetteurNoCompte {
            get {
                return ResourceManager.GetString("PaiementEmetteurNoCompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string PaiementEmetteurNoEmetteur {
            get {
                // The displayed text is just the word for number; the key carries the meaning that
                // it is the issuer's number.
                return ResourceManager.GetString("PaiementEmetteurNoEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Norme SEPA.
        /// </summary>
        public static string PaiementEmetteurNormeSEPA {
            get {
                return ResourceManager.GetString("PaiementEmetteurNormeSEPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de voie.
        /// </summary>
        public static string PaiementEmetteurNumeroVoie {
            get {
                return ResourceManager.GetString("PaiementEmetteurNumeroVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro SIRET.
        /// </summary>
        public static string PaiementEmetteurSiret {
            get {
                return ResourceManager.GetString("PaiementEmetteurSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string PaiementEmetteurVille {
            get {
                return ResourceManager.GetString("PaiementEmetteurVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paiement salarié.
        /// </summary>
        public static string PaiementSalarie {
            get {
                // Start of the employee payment labels, which repeat the bank-account fields of
                // the issuer with their own keys.
                return ResourceManager.GetString("PaiementSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé du RIB.
        /// </summary>
        public static string PaiementSalarieCleRIB {
            get {
                return ResourceManager.GetString("PaiementSalarieCleRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de la banque.
        /// </summary>
        public static string PaiementSalarieCodeBanque {
            get {
                return ResourceManager.GetString("PaiementSalarieCodeBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code BIC.
        /// </summary>
        public static string PaiementSalarieCodeBIC {
            get {
                return ResourceManager.GetString("PaiementSalarieCodeBIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du guichet.
        /// </summary>
        public static string PaiementSalarieCodeGuichet {
            get {
                return ResourceManager.GetString("PaiementSalarieCodeGuichet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domiciliation.
        /// </summary>
        public static string PaiementSalarieDomiciliation {
            get {
                return ResourceManager.GetString("PaiementSalarieDomiciliation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN.
        /// </summary>
        public static string PaiementSalarieIBAN {
            get {
                return ResourceManager.GetString("PaiementSalarieIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id paiement émetteur.
        /// </summary>
        public static string PaiementSalarieIdPaiementEmetteur {
            get {
                // Labels the link from an employee payment to the issuer account it is paid from.
                return ResourceManager.GetString("PaiementSalarieIdPaiementEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id salarié.
        /// </summary>
        public static string PaiementSalarieIdSalarie {
            get {
                return ResourceManager.GetString("PaiementSalarieIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du paiement.
        /// </summary>
        public static string PaiementSalarieMontantPaiement {
            get {
                return ResourceManager.GetString("PaiementSalarieMontantPaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du compte.
        /// </summary>
        public static string PaiementSalarieNoCompte {
            get {
                return ResourceManager.GetString("PaiementSalarieNoCompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la banque.
        /// </summary>
        public static string PaiementSalarieNomBanque {
            get {
                return ResourceManager.GetString("PaiementSalarieNomBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom salarié.
        /// </summary>
        public static string PaiementSalarieNomSalarie {
            get {
                return ResourceManager.GetString("PaiementSalarieNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de paiement.
        /// </summary>
        public static string PaiementTypePaiement {
            get {
                return ResourceManager.GetString("PaiementTypePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage des paiements.
        /// </summary>
        public static string ParametragePaiements {
            get {
                // Caption of the payment settings entity held by the manager model.
                return ResourceManager.GetString("ParametragePaiements", resourceCulture);
            }
        }
    }
}
