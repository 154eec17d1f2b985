namespace AlteTra.Velnefen.Main {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MsgErreursVelnefen {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MsgErreursVelnefen() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Velnefen.Main.MsgErreursVelnefen", typeof(MsgErreursVelnefen).Assembly);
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
        ///   Recherche une chaîne localisée semblable à SCUALI17.
        /// </summary>
        public static string AliasVariableInvalide {
            get {
                return ResourceManager.GetString("AliasVariableInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE463.5(D).
        /// </summary>
        public static string ArretDateAccidentInvalide {
            get {
                return ResourceManager.GetString("ArretDateAccidentInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE463.7(OBG).
        /// </summary>
        public static string ArretDateAccidentObligatoire {
            get {
                return ResourceManager.GetString("ArretDateAccidentObligatoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE463.2(D).
        /// </summary>
        public static string ArretDateDebutInvalide {
            get {
                return ResourceManager.GetString("ArretDateDebutInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE463.6(D).
        /// </summary>
        public static string ArretDateFinSubrogationInvalide {
            get {
                return ResourceManager.GetString("ArretDateFinSubrogationInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE16H3.3(D).
        /// </summary>
        public static string ArretDateSubrogationInvalide {
            get {
                return ResourceManager.GetString("ArretDateSubrogationInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PREBUD22469.2.11(D).
        /// </summary>
        public static string ArretDateValiditeInvalide {
            get {
                return ResourceManager.GetString("ArretDateValiditeInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE463.4(D).
        /// </summary>
        public static string ArretFinPrevuInvalide {
            get {
                return ResourceManager.GetString("ArretFinPrevuInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE461.2(D).
        /// </summary>
        public static string ArretRepriseAnticipeInvalide {
            get {
                return ResourceManager.GetString("ArretRepriseAnticipeInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SEARRE461.4(D).
        /// </summary>
        public static string ArretRepriseNonAnticipeInvalide {
            get {
                return ResourceManager.GetString("ArretRepriseNonAnticipeInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BULLETIN_HORS_DE_LA_PERIODE_CI.
        /// </summary>
        public static string BulletinHorsPeriode {
            get {
                return ResourceManager.GetString("BulletinHorsPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PREBUD13.1.6(D).
        /// </summary>
        public static string BulletinRubriqueDateFinRattachementInvalide {
            get {
                return ResourceManager.GetString("BulletinRubriqueDateFinRattachementInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PREBUD13.1.3(D).
        /// </summary>
        public static string BulletinRubriqueDateRattachementInvalide {
            get {
                return ResourceManager.GetString("BulletinRubriqueDateRattachementInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cle SS non valide.
        /// </summary>
        public static string CleSSInvalide {
            get {
                return ResourceManager.GetString("CleSSInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cle SS non saisie.
        /// </summary>
        public static string CleSSNonSaisie {
            get {
                return ResourceManager.GetString("CleSSNonSaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à REMUNERATION.3.1-1354(D) PhaseTest.
        /// </summary>
        public static string CodeGrilleInvalide {
            get {
                return ResourceManager.GetString("CodeGrilleInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PROFIL_CARRIERE.10(D).
        /// </summary>
        public static string CodePopulation {
            get {
                return ResourceManager.GetString("CodePopulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BAREMECOT_FRAIS_TAUX_OBLIGATOIRE.
        /// </summary>
        public static string CotisationBaseOuAssietteTranche {
            get {
                return ResourceManager.GetString("CotisationBaseOuAssietteTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATION_VERSEMENT_DOUBLON.
        /// </summary>
        public static string CreationImpossibleVersementDoublon {
            get {
                return ResourceManager.GetString("CreationImpossibleVersementDoublon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SPECIFIQUE_CVAE.2.2.
        /// </summary>
        public static string DateCvaeDateDebutSuperieurDateFin {
            get {
                return ResourceManager.GetString("DateCvaeDateDebutSuperieurDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SPECIFIQUE_CVAE.2.3.
        /// </summary>
        public static string DateCvaeRenseigneePartiellement {
            get {
                return ResourceManager.GetString("DateCvaeRenseigneePartiellement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SORCONT.2.2.7.
        /// </summary>
        public static string DateEntreeInvalide {
            get {
                return ResourceManager.GetString("DateEntreeInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ORGANISME_STOCK.4.
        /// </summary>
        public static string DatesBulletinInvalides {
            get {
                return ResourceManager.GetString("DatesBulletinInvalides", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à COMPTEUR_INCREMENTATION.SIT_FAM.DEPASSEMENT_MAX.
        /// </summary>
        public static string DepassementIncrementation {
            get {
                return ResourceManager.GetString("DepassementIncrementation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HABILIT.10.
        /// </summary>
        public static string Etablissement {
            get {
                return ResourceManager.GetString("Etablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CESSATION_BULLETIN_SUPERIEUR.
        /// </summary>
        public static string ExisteBulletinPosterieur {
            get {
                return ResourceManager.GetString("ExisteBulletinPosterieur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mauvais n° de SS.SS.
        /// </summary>
        public static string LibelleNumeroSS {
            get {
                return ResourceManager.GetString("LibelleNumeroSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MAPPER_VARIABLE.1.1-1443.
        /// </summary>
        public static string MapperVersionUnModifiable {
            get {
                return ResourceManager.GetString("MapperVersionUnModifiable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MODALITE_PAIEMENT.31.
        /// </summary>
        public static string ModePaiement {
            get {
                return ResourceManager.GetString("ModePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PAIEMENT_SALAIRE.2.8(D).
        /// </summary>
        public static string NiaProvisoireInvalide {
            get {
                return ResourceManager.GetString("NiaProvisoireInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MATRICULE_TABLEAU_CONFORME_FORMAT.
        /// </summary>
        public static string NoSSInvalide {
            get {
                return ResourceManager.GetString("NoSSInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OPTION_CALCUL_EDITION.2(D).
        /// </summary>
        public static string OrdreRubriqueErreur {
            get {
                return ResourceManager.GetString("OrdreRubriqueErreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PARAM_VERSEMENT_NON_VALIDE.
        /// </summary>
        public static string ParametreVersementJourPaiementNonValide {
            get {
                return ResourceManager.GetString("ParametreVersementJourPaiementNonValide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RAISONABANDON.2(D).
        /// </summary>
        public static string RaisonAbandonObligatoire {
            get {
                return ResourceManager.GetString("RaisonAbandonObligatoire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le RIB ou IBAN n&apos;est pas valide.
        /// </summary>
        public static string RIBouIBANInvalide {
            get {
                return ResourceManager.GetString("RIBouIBANInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SOUS_RISQUE_OBLIGATOIRE.1(O).
        /// </summary>
        public static string RubriqueCotisationSansSousRisque {
            get {
                return ResourceManager.GetString("RubriqueCotisationSansSousRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PREBUD26956.3.2(E).
        /// </summary>
        public static string RubriqueNonCotisationAvecSousRisque {
            get {
                return ResourceManager.GetString("RubriqueNonCotisationAvecSousRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIRENOINVALIDE.2(O).
        /// </summary>
        public static string SirenInvalide {
            get {
                return ResourceManager.GetString("SirenInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La partie NIC du SIRET est invalide.
        /// </summary>
        public static string SiretInvalide {
            get {
                return ResourceManager.GetString("SiretInvalide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SOUS_RISQUE_SANS_RISQUE.
        /// </summary>
        public static string SousRisqueSansRisque {
            get {
                return ResourceManager.GetString("SousRisqueSansRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRESSION_SOURCE_REMUNERATION.2(O).
        /// </summary>
        public static string SuppressionBeneficiaireUtilise {
            get {
                return ResourceManager.GetString("SuppressionBeneficiaireUtilise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRESSION_COMPTEURS.50.
        /// </summary>
        public static string SuppressionCompteurPrincipal {
            get {
                return ResourceManager.GetString("SuppressionCompteurPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRESSION_COMPTEURS.50.
        /// </summary>
        public static string SuppressionCompteurUtilise {
            get {
                return ResourceManager.GetString("SuppressionCompteurUtilise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_IDCC_ETABLI.2.
        /// </summary>
        public static string SuppressionConventionCollectiveEtablissement {
            get {
                return ResourceManager.GetString("SuppressionConventionCollectiveEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_IDCC_SALARIE.2.
        /// </summary>
        public static string SuppressionConventionCollectiveSalarie {
            get {
                return ResourceManager.GetString("SuppressionConventionCollectiveSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_IDCC_SOCIETE.2.
        /// </summary>
        public static string SuppressionConventionCollectiveSociete {
            get {
                return ResourceManager.GetString("SuppressionConventionCollectiveSociete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_ETABLISSEMENT.3(O).
        /// </summary>
        public static string SuppressionEtablissementSalarie {
            get {
                return ResourceManager.GetString("SuppressionEtablissementSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_ETABLISSEMENT.2(O).
        /// </summary>
        public static string SuppressionEtablissementSociete {
            get {
                return ResourceManager.GetString("SuppressionEtablissementSociete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à REFERENTIEL_JOURNAL.3.
        /// </summary>
        public static string SuppressionJournalUtilise {
            get {
                return ResourceManager.GetString("SuppressionJournalUtilise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_RISQUE.2(O).
        /// </summary>
        public static string SuppressionRisque {
            get {
                return ResourceManager.GetString("SuppressionRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_RUBRIQUE.2(D).
        /// </summary>
        public static string SuppressionRubriqueUtilisee {
            get {
                return ResourceManager.GetString("SuppressionRubriqueUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRESSION_REGULARISATION.FR.1.
        /// </summary>
        public static string SuppressionRubriqueUtiliseeDansRegularisation {
            get {
                return ResourceManager.GetString("SuppressionRubriqueUtiliseeDansRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_SOUS_COMPTEUR.2(O).
        /// </summary>
        public static string SuppressionSousRisque {
            get {
                return ResourceManager.GetString("SuppressionSousRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GRILLE_CCN.45(D).
        /// </summary>
        public static string SuppressionTrancheAffectee {
            get {
                return ResourceManager.GetString("SuppressionTrancheAffectee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPP_TRANCHE.2(D).
        /// </summary>
        public static string SuppressionTrancheUtilisee {
            get {
                return ResourceManager.GetString("SuppressionTrancheUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CREATION_REGLE_CALCUL.REGLE.VARIABLE_UTILISEE.
        /// </summary>
        public static string SuppressionVariableUtilisee {
            get {
                return ResourceManager.GetString("SuppressionVariableUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CATEGORIE_SOCIOPROFESSIONNELLE.5.
        /// </summary>
        public static string TypePopulation {
            get {
                return ResourceManager.GetString("TypePopulation", resourceCulture);
            }
        }
    }
}
