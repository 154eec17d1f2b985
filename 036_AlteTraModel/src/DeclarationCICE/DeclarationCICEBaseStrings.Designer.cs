namespace AlteTra.Model.DeclarationCICE {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil comme ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis exécutez à nouveau ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DeclarationCICEBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationCICEBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationCICE.DeclarationCICEBaseStrings", typeof(DeclarationCICEBaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à CalculCICE.
        /// </summary>
        public static string CalculCICE {
            get {
                return ResourceManager.GetString("CalculCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICE .
        /// </summary>
        public static string CICE {
            get {
                return ResourceManager.GetString("CICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEDateDebut.
        /// </summary>
        public static string CICEDateDebut {
            get {
                return ResourceManager.GetString("CICEDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEDateDerniereConsultation.
        /// </summary>
        public static string CICEDateDerniereConsultation {
            get {
                return ResourceManager.GetString("CICEDateDerniereConsultation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEDateFin.
        /// </summary>
        public static string CICEDateFin {
            get {
                return ResourceManager.GetString("CICEDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEDernierMoisRealise.
        /// </summary>
        public static string CICEDernierMoisRealise {
            get {
                return ResourceManager.GetString("CICEDernierMoisRealise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEEtablissement.
        /// </summary>
        public static string CICEEtablissement {
            get {
                return ResourceManager.GetString("CICEEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEEtablissementCode.
        /// </summary>
        public static string CICEEtablissementCode {
            get {
                return ResourceManager.GetString("CICEEtablissementCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEEtablissementIdCICE.
        /// </summary>
        public static string CICEEtablissementIdCICE {
            get {
                return ResourceManager.GetString("CICEEtablissementIdCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEEtablissementIdEtablissement.
        /// </summary>
        public static string CICEEtablissementIdEtablissement {
            get {
                return ResourceManager.GetString("CICEEtablissementIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEEtablissementRaisonSociale.
        /// </summary>
        public static string CICEEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("CICEEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEExercice.
        /// </summary>
        public static string CICEExercice {
            get {
                return ResourceManager.GetString("CICEExercice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEHeureDerniereConsultation.
        /// </summary>
        public static string CICEHeureDerniereConsultation {
            get {
                return ResourceManager.GetString("CICEHeureDerniereConsultation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEIndice.
        /// </summary>
        public static string CICEIndice {
            get {
                return ResourceManager.GetString("CICEIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEInitialisee.
        /// </summary>
        public static string CICEInitialisee {
            get {
                return ResourceManager.GetString("CICEInitialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICELibelleDernierMoisRealise.
        /// </summary>
        public static string CICELibelleDernierMoisRealise {
            get {
                return ResourceManager.GetString("CICELibelleDernierMoisRealise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICELibelleMoisReferenceProjection.
        /// </summary>
        public static string CICELibelleMoisReferenceProjection {
            get {
                return ResourceManager.GetString("CICELibelleMoisReferenceProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICEMoisReferenceProjection.
        /// </summary>
        public static string CICEMoisReferenceProjection {
            get {
                return ResourceManager.GetString("CICEMoisReferenceProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarie.
        /// </summary>
        public static string CICESalarie {
            get {
                return ResourceManager.GetString("CICESalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletin.
        /// </summary>
        public static string CICESalarieBulletin {
            get {
                return ResourceManager.GetString("CICESalarieBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinAideEtat.
        /// </summary>
        public static string CICESalarieBulletinAideEtat {
            get {
                return ResourceManager.GetString("CICESalarieBulletinAideEtat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinBrut.
        /// </summary>
        public static string CICESalarieBulletinBrut {
            get {
                return ResourceManager.GetString("CICESalarieBulletinBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinBrutAbattu.
        /// </summary>
        public static string CICESalarieBulletinBrutAbattu {
            get {
                return ResourceManager.GetString("CICESalarieBulletinBrutAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinBrutMois.
        /// </summary>
        public static string CICESalarieBulletinBrutMois {
            get {
                return ResourceManager.GetString("CICESalarieBulletinBrutMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinBrutNonAbattu.
        /// </summary>
        public static string CICESalarieBulletinBrutNonAbattu {
            get {
                return ResourceManager.GetString("CICESalarieBulletinBrutNonAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinBrutProjection.
        /// </summary>
        public static string CICESalarieBulletinBrutProjection {
            get {
                return ResourceManager.GetString("CICESalarieBulletinBrutProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinCoefficientAbsences.
        /// </summary>
        public static string CICESalarieBulletinCoefficientAbsences {
            get {
                return ResourceManager.GetString("CICESalarieBulletinCoefficientAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinDateDebutBulletin.
        /// </summary>
        public static string CICESalarieBulletinDateDebutBulletin {
            get {
                return ResourceManager.GetString("CICESalarieBulletinDateDebutBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinDateFinBulletin.
        /// </summary>
        public static string CICESalarieBulletinDateFinBulletin {
            get {
                return ResourceManager.GetString("CICESalarieBulletinDateFinBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinDateValiditeBulletin.
        /// </summary>
        public static string CICESalarieBulletinDateValiditeBulletin {
            get {
                return ResourceManager.GetString("CICESalarieBulletinDateValiditeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinEstMoisRegularisation.
        /// </summary>
        public static string CICESalarieBulletinEstMoisRegularisation {
            get {
                return ResourceManager.GetString("CICESalarieBulletinEstMoisRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinEx2012Brut.
        /// </summary>
        public static string CICESalarieBulletinEx2012Brut {
            get {
                return ResourceManager.GetString("CICESalarieBulletinEx2012Brut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinEx2012NombreHeures.
        /// </summary>
        public static string CICESalarieBulletinEx2012NombreHeures {
            get {
                return ResourceManager.GetString("CICESalarieBulletinEx2012NombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinEx2012Remuneration.
        /// </summary>
        public static string CICESalarieBulletinEx2012Remuneration {
            get {
                return ResourceManager.GetString("CICESalarieBulletinEx2012Remuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinHoraireBase.
        /// </summary>
        public static string CICESalarieBulletinHoraireBase {
            get {
                return ResourceManager.GetString("CICESalarieBulletinHoraireBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinHoraireMois.
        /// </summary>
        public static string CICESalarieBulletinHoraireMois {
            get {
                return ResourceManager.GetString("CICESalarieBulletinHoraireMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinHoraireProjection.
        /// </summary>
        public static string CICESalarieBulletinHoraireProjection {
            get {
                return ResourceManager.GetString("CICESalarieBulletinHoraireProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinIdCICESalarie.
        /// </summary>
        public static string CICESalarieBulletinIdCICESalarie {
            get {
                return ResourceManager.GetString("CICESalarieBulletinIdCICESalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinMajorationHrs.
        /// </summary>
        public static string CICESalarieBulletinMajorationHrs {
            get {
                return ResourceManager.GetString("CICESalarieBulletinMajorationHrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinMajorationHrsMois.
        /// </summary>
        public static string CICESalarieBulletinMajorationHrsMois {
            get {
                return ResourceManager.GetString("CICESalarieBulletinMajorationHrsMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinMajorationHrsProjection.
        /// </summary>
        public static string CICESalarieBulletinMajorationHrsProjection {
            get {
                return ResourceManager.GetString("CICESalarieBulletinMajorationHrsProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinMasseSalariale.
        /// </summary>
        public static string CICESalarieBulletinMasseSalariale {
            get {
                return ResourceManager.GetString("CICESalarieBulletinMasseSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinNombreHeures.
        /// </summary>
        public static string CICESalarieBulletinNombreHeures {
            get {
                return ResourceManager.GetString("CICESalarieBulletinNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinNumeroBulletin.
        /// </summary>
        public static string CICESalarieBulletinNumeroBulletin {
            get {
                return ResourceManager.GetString("CICESalarieBulletinNumeroBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRegulBrut.
        /// </summary>
        public static string CICESalarieBulletinRegulBrut {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRegulBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRegulNombreHeures.
        /// </summary>
        public static string CICESalarieBulletinRegulNombreHeures {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRegulNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRegulRemuneration.
        /// </summary>
        public static string CICESalarieBulletinRegulRemuneration {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRegulRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRemuneration.
        /// </summary>
        public static string CICESalarieBulletinRemuneration {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRemunerationMois.
        /// </summary>
        public static string CICESalarieBulletinRemunerationMois {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRemunerationMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinRemunerationProjection.
        /// </summary>
        public static string CICESalarieBulletinRemunerationProjection {
            get {
                return ResourceManager.GetString("CICESalarieBulletinRemunerationProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinSalairePercuAvecAbsence.
        /// </summary>
        public static string CICESalarieBulletinSalairePercuAvecAbsence {
            get {
                return ResourceManager.GetString("CICESalarieBulletinSalairePercuAvecAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinSalairePercuSansAbsence.
        /// </summary>
        public static string CICESalarieBulletinSalairePercuSansAbsence {
            get {
                return ResourceManager.GetString("CICESalarieBulletinSalairePercuSansAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinSMICHoraire.
        /// </summary>
        public static string CICESalarieBulletinSMICHoraire {
            get {
                return ResourceManager.GetString("CICESalarieBulletinSMICHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinSMICSalarie.
        /// </summary>
        public static string CICESalarieBulletinSMICSalarie {
            get {
                return ResourceManager.GetString("CICESalarieBulletinSMICSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinTauxAbattement.
        /// </summary>
        public static string CICESalarieBulletinTauxAbattement {
            get {
                return ResourceManager.GetString("CICESalarieBulletinTauxAbattement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieBulletinTypeValeur.
        /// </summary>
        public static string CICESalarieBulletinTypeValeur {
            get {
                return ResourceManager.GetString("CICESalarieBulletinTypeValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieCode.
        /// </summary>
        public static string CICESalarieCode {
            get {
                return ResourceManager.GetString("CICESalarieCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieCodeSalarie.
        /// </summary>
        public static string CICESalarieCodeSalarie {
            get {
                return ResourceManager.GetString("CICESalarieCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieCotisationsBTP.
        /// </summary>
        public static string CICESalarieCotisationsBTP {
            get {
                return ResourceManager.GetString("CICESalarieCotisationsBTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieCotiseCaisseCP.
        /// </summary>
        public static string CICESalarieCotiseCaisseCP {
            get {
                return ResourceManager.GetString("CICESalarieCotiseCaisseCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDecalagePaieDebut.
        /// </summary>
        public static string CICESalarieDecalagePaieDebut {
            get {
                return ResourceManager.GetString("CICESalarieDecalagePaieDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDecalagePaieFin.
        /// </summary>
        public static string CICESalarieDecalagePaieFin {
            get {
                return ResourceManager.GetString("CICESalarieDecalagePaieFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDeclare.
        /// </summary>
        public static string CICESalarieDeclare {
            get {
                return ResourceManager.GetString("CICESalarieDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDernierMoisPaie.
        /// </summary>
        public static string CICESalarieDernierMoisPaie {
            get {
                return ResourceManager.GetString("CICESalarieDernierMoisPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetail.
        /// </summary>
        public static string CICESalarieDetail {
            get {
                return ResourceManager.GetString("CICESalarieDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAideEtat.
        /// </summary>
        public static string CICESalarieDetailAideEtat {
            get {
                return ResourceManager.GetString("CICESalarieDetailAideEtat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAout_Calcul.
        /// </summary>
        public static string CICESalarieDetailAout_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailAout_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAout_Corrige.
        /// </summary>
        public static string CICESalarieDetailAout_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailAout_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAout_Paie.
        /// </summary>
        public static string CICESalarieDetailAout_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailAout_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAout_Saisie.
        /// </summary>
        public static string CICESalarieDetailAout_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailAout_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAvril_Calcul.
        /// </summary>
        public static string CICESalarieDetailAvril_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailAvril_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAvril_Corrige.
        /// </summary>
        public static string CICESalarieDetailAvril_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailAvril_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAvril_Paie.
        /// </summary>
        public static string CICESalarieDetailAvril_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailAvril_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailAvril_Saisie.
        /// </summary>
        public static string CICESalarieDetailAvril_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailAvril_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailBrut.
        /// </summary>
        public static string CICESalarieDetailBrut {
            get {
                return ResourceManager.GetString("CICESalarieDetailBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailBrutAbattu.
        /// </summary>
        public static string CICESalarieDetailBrutAbattu {
            get {
                return ResourceManager.GetString("CICESalarieDetailBrutAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailBrutMois.
        /// </summary>
        public static string CICESalarieDetailBrutMois {
            get {
                return ResourceManager.GetString("CICESalarieDetailBrutMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailBrutNonAbattu.
        /// </summary>
        public static string CICESalarieDetailBrutNonAbattu {
            get {
                return ResourceManager.GetString("CICESalarieDetailBrutNonAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailBrutProjection.
        /// </summary>
        public static string CICESalarieDetailBrutProjection {
            get {
                return ResourceManager.GetString("CICESalarieDetailBrutProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailCoefficientAbsences.
        /// </summary>
        public static string CICESalarieDetailCoefficientAbsences {
            get {
                return ResourceManager.GetString("CICESalarieDetailCoefficientAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDateDebut.
        /// </summary>
        public static string CICESalarieDetailDateDebut {
            get {
                return ResourceManager.GetString("CICESalarieDetailDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDateDebutBulletin.
        /// </summary>
        public static string CICESalarieDetailDateDebutBulletin {
            get {
                return ResourceManager.GetString("CICESalarieDetailDateDebutBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDateFin.
        /// </summary>
        public static string CICESalarieDetailDateFin {
            get {
                return ResourceManager.GetString("CICESalarieDetailDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDateFinBulletin.
        /// </summary>
        public static string CICESalarieDetailDateFinBulletin {
            get {
                return ResourceManager.GetString("CICESalarieDetailDateFinBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDecembre_Calcul.
        /// </summary>
        public static string CICESalarieDetailDecembre_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailDecembre_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDecembre_Corrige.
        /// </summary>
        public static string CICESalarieDetailDecembre_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailDecembre_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDecembre_Paie.
        /// </summary>
        public static string CICESalarieDetailDecembre_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailDecembre_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailDecembre_Saisie.
        /// </summary>
        public static string CICESalarieDetailDecembre_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailDecembre_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailElement.
        /// </summary>
        public static string CICESalarieDetailElement {
            get {
                return ResourceManager.GetString("CICESalarieDetailElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailFevrier_Calcul.
        /// </summary>
        public static string CICESalarieDetailFevrier_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailFevrier_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailFevrier_Corrige.
        /// </summary>
        public static string CICESalarieDetailFevrier_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailFevrier_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailFevrier_Paie.
        /// </summary>
        public static string CICESalarieDetailFevrier_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailFevrier_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailFevrier_Saisie.
        /// </summary>
        public static string CICESalarieDetailFevrier_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailFevrier_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailHoraireBase.
        /// </summary>
        public static string CICESalarieDetailHoraireBase {
            get {
                return ResourceManager.GetString("CICESalarieDetailHoraireBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailHoraireMois.
        /// </summary>
        public static string CICESalarieDetailHoraireMois {
            get {
                return ResourceManager.GetString("CICESalarieDetailHoraireMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailIdCalculCICE.
        /// </summary>
        public static string CICESalarieDetailIdCalculCICE {
            get {
                return ResourceManager.GetString("CICESalarieDetailIdCalculCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailIdCICESalarie.
        /// </summary>
        public static string CICESalarieDetailIdCICESalarie {
            get {
                return ResourceManager.GetString("CICESalarieDetailIdCICESalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJanvier_Calcul.
        /// </summary>
        public static string CICESalarieDetailJanvier_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailJanvier_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJanvier_Corrige.
        /// </summary>
        public static string CICESalarieDetailJanvier_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailJanvier_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJanvier_Paie.
        /// </summary>
        public static string CICESalarieDetailJanvier_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJanvier_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJanvier_Saisie.
        /// </summary>
        public static string CICESalarieDetailJanvier_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJanvier_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuillet_Calcul.
        /// </summary>
        public static string CICESalarieDetailJuillet_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuillet_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuillet_Corrige.
        /// </summary>
        public static string CICESalarieDetailJuillet_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuillet_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuillet_Paie.
        /// </summary>
        public static string CICESalarieDetailJuillet_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuillet_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuillet_Saisie.
        /// </summary>
        public static string CICESalarieDetailJuillet_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuillet_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuin_Calcul.
        /// </summary>
        public static string CICESalarieDetailJuin_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuin_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuin_Corrige.
        /// </summary>
        public static string CICESalarieDetailJuin_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuin_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuin_Paie.
        /// </summary>
        public static string CICESalarieDetailJuin_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuin_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailJuin_Saisie.
        /// </summary>
        public static string CICESalarieDetailJuin_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailJuin_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMai_Calcul.
        /// </summary>
        public static string CICESalarieDetailMai_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailMai_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMai_Corrige.
        /// </summary>
        public static string CICESalarieDetailMai_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailMai_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMai_Paie.
        /// </summary>
        public static string CICESalarieDetailMai_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailMai_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMai_Saisie.
        /// </summary>
        public static string CICESalarieDetailMai_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailMai_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMajorationHrs.
        /// </summary>
        public static string CICESalarieDetailMajorationHrs {
            get {
                return ResourceManager.GetString("CICESalarieDetailMajorationHrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMajorationHrsMois.
        /// </summary>
        public static string CICESalarieDetailMajorationHrsMois {
            get {
                return ResourceManager.GetString("CICESalarieDetailMajorationHrsMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMajorationHrsProjection.
        /// </summary>
        public static string CICESalarieDetailMajorationHrsProjection {
            get {
                return ResourceManager.GetString("CICESalarieDetailMajorationHrsProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMars_Calcul.
        /// </summary>
        public static string CICESalarieDetailMars_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailMars_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMars_Corrige.
        /// </summary>
        public static string CICESalarieDetailMars_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailMars_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMars_Paie.
        /// </summary>
        public static string CICESalarieDetailMars_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailMars_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMars_Saisie.
        /// </summary>
        public static string CICESalarieDetailMars_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailMars_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailMasseSalariale.
        /// </summary>
        public static string CICESalarieDetailMasseSalariale {
            get {
                return ResourceManager.GetString("CICESalarieDetailMasseSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNbHeures_Paie.
        /// </summary>
        public static string CICESalarieDetailNbHeures_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailNbHeures_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNbHeures_Saisie.
        /// </summary>
        public static string CICESalarieDetailNbHeures_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailNbHeures_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNombreHeures.
        /// </summary>
        public static string CICESalarieDetailNombreHeures {
            get {
                return ResourceManager.GetString("CICESalarieDetailNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNovembre_Calcul.
        /// </summary>
        public static string CICESalarieDetailNovembre_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailNovembre_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNovembre_Corrige.
        /// </summary>
        public static string CICESalarieDetailNovembre_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailNovembre_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNovembre_Paie.
        /// </summary>
        public static string CICESalarieDetailNovembre_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailNovembre_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailNovembre_Saisie.
        /// </summary>
        public static string CICESalarieDetailNovembre_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailNovembre_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailOctobre_Calcul.
        /// </summary>
        public static string CICESalarieDetailOctobre_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailOctobre_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailOctobre_Corrige.
        /// </summary>
        public static string CICESalarieDetailOctobre_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailOctobre_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailOctobre_Paie.
        /// </summary>
        public static string CICESalarieDetailOctobre_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailOctobre_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailOctobre_Saisie.
        /// </summary>
        public static string CICESalarieDetailOctobre_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailOctobre_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRegulBrut.
        /// </summary>
        public static string CICESalarieDetailRegulBrut {
            get {
                return ResourceManager.GetString("CICESalarieDetailRegulBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRegulNombreHeures.
        /// </summary>
        public static string CICESalarieDetailRegulNombreHeures {
            get {
                return ResourceManager.GetString("CICESalarieDetailRegulNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRegulRemuneration.
        /// </summary>
        public static string CICESalarieDetailRegulRemuneration {
            get {
                return ResourceManager.GetString("CICESalarieDetailRegulRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemuneration.
        /// </summary>
        public static string CICESalarieDetailRemuneration {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationMois.
        /// </summary>
        public static string CICESalarieDetailRemunerationMois {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationProjection.
        /// </summary>
        public static string CICESalarieDetailRemunerationProjection {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationReelle_Paie.
        /// </summary>
        public static string CICESalarieDetailRemunerationReelle_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationReelle_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationReelle_Saisie.
        /// </summary>
        public static string CICESalarieDetailRemunerationReelle_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationReelle_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationTheorique_Paie.
        /// </summary>
        public static string CICESalarieDetailRemunerationTheorique_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationTheorique_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailRemunerationTheorique_Saisie.
        /// </summary>
        public static string CICESalarieDetailRemunerationTheorique_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailRemunerationTheorique_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSalairePercuAvecAbsence.
        /// </summary>
        public static string CICESalarieDetailSalairePercuAvecAbsence {
            get {
                return ResourceManager.GetString("CICESalarieDetailSalairePercuAvecAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSalairePercuSansAbsence.
        /// </summary>
        public static string CICESalarieDetailSalairePercuSansAbsence {
            get {
                return ResourceManager.GetString("CICESalarieDetailSalairePercuSansAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSeptembre_Calcul.
        /// </summary>
        public static string CICESalarieDetailSeptembre_Calcul {
            get {
                return ResourceManager.GetString("CICESalarieDetailSeptembre_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSeptembre_Corrige.
        /// </summary>
        public static string CICESalarieDetailSeptembre_Corrige {
            get {
                return ResourceManager.GetString("CICESalarieDetailSeptembre_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSeptembre_Paie.
        /// </summary>
        public static string CICESalarieDetailSeptembre_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailSeptembre_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSeptembre_Saisie.
        /// </summary>
        public static string CICESalarieDetailSeptembre_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailSeptembre_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSMICHoraire.
        /// </summary>
        public static string CICESalarieDetailSMICHoraire {
            get {
                return ResourceManager.GetString("CICESalarieDetailSMICHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSMICReel_Paie.
        /// </summary>
        public static string CICESalarieDetailSMICReel_Paie {
            get {
                return ResourceManager.GetString("CICESalarieDetailSMICReel_Paie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSMICSalarie.
        /// </summary>
        public static string CICESalarieDetailSMICSalarie {
            get {
                return ResourceManager.GetString("CICESalarieDetailSMICSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailSMICTheorique_Saisie.
        /// </summary>
        public static string CICESalarieDetailSMICTheorique_Saisie {
            get {
                return ResourceManager.GetString("CICESalarieDetailSMICTheorique_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailTauxAbattement.
        /// </summary>
        public static string CICESalarieDetailTauxAbattement {
            get {
                return ResourceManager.GetString("CICESalarieDetailTauxAbattement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieDetailTypeValeur.
        /// </summary>
        public static string CICESalarieDetailTypeValeur {
            get {
                return ResourceManager.GetString("CICESalarieDetailTypeValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement0.
        /// </summary>
        public static string CICESalarieElement0 {
            get {
                return ResourceManager.GetString("CICESalarieElement0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement1.
        /// </summary>
        public static string CICESalarieElement1 {
            get {
                return ResourceManager.GetString("CICESalarieElement1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement10.
        /// </summary>
        public static string CICESalarieElement10 {
            get {
                return ResourceManager.GetString("CICESalarieElement10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement11.
        /// </summary>
        public static string CICESalarieElement11 {
            get {
                return ResourceManager.GetString("CICESalarieElement11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement12.
        /// </summary>
        public static string CICESalarieElement12 {
            get {
                return ResourceManager.GetString("CICESalarieElement12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement13.
        /// </summary>
        public static string CICESalarieElement13 {
            get {
                return ResourceManager.GetString("CICESalarieElement13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement14.
        /// </summary>
        public static string CICESalarieElement14 {
            get {
                return ResourceManager.GetString("CICESalarieElement14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement15.
        /// </summary>
        public static string CICESalarieElement15 {
            get {
                return ResourceManager.GetString("CICESalarieElement15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement16.
        /// </summary>
        public static string CICESalarieElement16 {
            get {
                return ResourceManager.GetString("CICESalarieElement16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement17.
        /// </summary>
        public static string CICESalarieElement17 {
            get {
                return ResourceManager.GetString("CICESalarieElement17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement18.
        /// </summary>
        public static string CICESalarieElement18 {
            get {
                return ResourceManager.GetString("CICESalarieElement18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement19.
        /// </summary>
        public static string CICESalarieElement19 {
            get {
                return ResourceManager.GetString("CICESalarieElement19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement2.
        /// </summary>
        public static string CICESalarieElement2 {
            get {
                return ResourceManager.GetString("CICESalarieElement2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement20.
        /// </summary>
        public static string CICESalarieElement20 {
            get {
                return ResourceManager.GetString("CICESalarieElement20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement21.
        /// </summary>
        public static string CICESalarieElement21 {
            get {
                return ResourceManager.GetString("CICESalarieElement21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement22.
        /// </summary>
        public static string CICESalarieElement22 {
            get {
                return ResourceManager.GetString("CICESalarieElement22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement23.
        /// </summary>
        public static string CICESalarieElement23 {
            get {
                return ResourceManager.GetString("CICESalarieElement23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement24.
        /// </summary>
        public static string CICESalarieElement24 {
            get {
                return ResourceManager.GetString("CICESalarieElement24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement3.
        /// </summary>
        public static string CICESalarieElement3 {
            get {
                return ResourceManager.GetString("CICESalarieElement3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement4.
        /// </summary>
        public static string CICESalarieElement4 {
            get {
                return ResourceManager.GetString("CICESalarieElement4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement5.
        /// </summary>
        public static string CICESalarieElement5 {
            get {
                return ResourceManager.GetString("CICESalarieElement5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement6.
        /// </summary>
        public static string CICESalarieElement6 {
            get {
                return ResourceManager.GetString("CICESalarieElement6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement7.
        /// </summary>
        public static string CICESalarieElement7 {
            get {
                return ResourceManager.GetString("CICESalarieElement7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement8.
        /// </summary>
        public static string CICESalarieElement8 {
            get {
                return ResourceManager.GetString("CICESalarieElement8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieElement9.
        /// </summary>
        public static string CICESalarieElement9 {
            get {
                return ResourceManager.GetString("CICESalarieElement9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieExclusionCICE.
        /// </summary>
        public static string CICESalarieExclusionCICE {
            get {
                return ResourceManager.GetString("CICESalarieExclusionCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieIdCICE.
        /// </summary>
        public static string CICESalarieIdCICE {
            get {
                return ResourceManager.GetString("CICESalarieIdCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieIdCICEEtablissement.
        /// </summary>
        public static string CICESalarieIdCICEEtablissement {
            get {
                return ResourceManager.GetString("CICESalarieIdCICEEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieIdSalarie.
        /// </summary>
        public static string CICESalarieIdSalarie {
            get {
                return ResourceManager.GetString("CICESalarieIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieIntituleContratTravail.
        /// </summary>
        public static string CICESalarieIntituleContratTravail {
            get {
                return ResourceManager.GetString("CICESalarieIntituleContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieLibelleDernierMoisPaie.
        /// </summary>
        public static string CICESalarieLibelleDernierMoisPaie {
            get {
                return ResourceManager.GetString("CICESalarieLibelleDernierMoisPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieLibelleMoisReferenceProjection.
        /// </summary>
        public static string CICESalarieLibelleMoisReferenceProjection {
            get {
                return ResourceManager.GetString("CICESalarieLibelleMoisReferenceProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieMoisReferenceProjection.
        /// </summary>
        public static string CICESalarieMoisReferenceProjection {
            get {
                return ResourceManager.GetString("CICESalarieMoisReferenceProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieMotifExclusionCICE.
        /// </summary>
        public static string CICESalarieMotifExclusionCICE {
            get {
                return ResourceManager.GetString("CICESalarieMotifExclusionCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieNatureContratTravail.
        /// </summary>
        public static string CICESalarieNatureContratTravail {
            get {
                return ResourceManager.GetString("CICESalarieNatureContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieNom.
        /// </summary>
        public static string CICESalarieNom {
            get {
                return ResourceManager.GetString("CICESalarieNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalarieNomSalarie.
        /// </summary>
        public static string CICESalarieNomSalarie {
            get {
                return ResourceManager.GetString("CICESalarieNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriode.
        /// </summary>
        public static string CICESalariePeriode {
            get {
                return ResourceManager.GetString("CICESalariePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodeDateDebut.
        /// </summary>
        public static string CICESalariePeriodeDateDebut {
            get {
                return ResourceManager.GetString("CICESalariePeriodeDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodeDateFin.
        /// </summary>
        public static string CICESalariePeriodeDateFin {
            get {
                return ResourceManager.GetString("CICESalariePeriodeDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodeExclu.
        /// </summary>
        public static string CICESalariePeriodeExclu {
            get {
                return ResourceManager.GetString("CICESalariePeriodeExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodeIdCICESalarie.
        /// </summary>
        public static string CICESalariePeriodeIdCICESalarie {
            get {
                return ResourceManager.GetString("CICESalariePeriodeIdCICESalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodeIdentifiantMemePeriode.
        /// </summary>
        public static string CICESalariePeriodeIdentifiantMemePeriode {
            get {
                return ResourceManager.GetString("CICESalariePeriodeIdentifiantMemePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePeriodePourcentagePresence.
        /// </summary>
        public static string CICESalariePeriodePourcentagePresence {
            get {
                return ResourceManager.GetString("CICESalariePeriodePourcentagePresence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePrenom.
        /// </summary>
        public static string CICESalariePrenom {
            get {
                return ResourceManager.GetString("CICESalariePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePrenomSalarie.
        /// </summary>
        public static string CICESalariePrenomSalarie {
            get {
                return ResourceManager.GetString("CICESalariePrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceAout.
        /// </summary>
        public static string CICESalariePresenceAout {
            get {
                return ResourceManager.GetString("CICESalariePresenceAout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceAvril.
        /// </summary>
        public static string CICESalariePresenceAvril {
            get {
                return ResourceManager.GetString("CICESalariePresenceAvril", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceDecembre.
        /// </summary>
        public static string CICESalariePresenceDecembre {
            get {
                return ResourceManager.GetString("CICESalariePresenceDecembre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceFevrier.
        /// </summary>
        public static string CICESalariePresenceFevrier {
            get {
                return ResourceManager.GetString("CICESalariePresenceFevrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceJanvier.
        /// </summary>
        public static string CICESalariePresenceJanvier {
            get {
                return ResourceManager.GetString("CICESalariePresenceJanvier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceJuillet.
        /// </summary>
        public static string CICESalariePresenceJuillet {
            get {
                return ResourceManager.GetString("CICESalariePresenceJuillet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceJuin.
        /// </summary>
        public static string CICESalariePresenceJuin {
            get {
                return ResourceManager.GetString("CICESalariePresenceJuin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceMai.
        /// </summary>
        public static string CICESalariePresenceMai {
            get {
                return ResourceManager.GetString("CICESalariePresenceMai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceMars.
        /// </summary>
        public static string CICESalariePresenceMars {
            get {
                return ResourceManager.GetString("CICESalariePresenceMars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceNovembre.
        /// </summary>
        public static string CICESalariePresenceNovembre {
            get {
                return ResourceManager.GetString("CICESalariePresenceNovembre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceOctobre.
        /// </summary>
        public static string CICESalariePresenceOctobre {
            get {
                return ResourceManager.GetString("CICESalariePresenceOctobre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESalariePresenceSeptembre.
        /// </summary>
        public static string CICESalariePresenceSeptembre {
            get {
                return ResourceManager.GetString("CICESalariePresenceSeptembre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICESimulation .
        /// </summary>
        public static string CICESimulation {
            get {
                return ResourceManager.GetString("CICESimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CICETitre.
        /// </summary>
        public static string CICETitre {
            get {
                return ResourceManager.GetString("CICETitre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aide d&apos;état.
        /// </summary>
        public static string ElementCICEAideEtat {
            get {
                return ResourceManager.GetString("ElementCICEAideEtat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Brut.
        /// </summary>
        public static string ElementCICEBrut {
            get {
                return ResourceManager.GetString("ElementCICEBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Brut abattu.
        /// </summary>
        public static string ElementCICEBrut_abattu {
            get {
                return ResourceManager.GetString("ElementCICEBrut abattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BrutAbattu.
        /// </summary>
        public static string ElementCICEBrutAbattu {
            get {
                return ResourceManager.GetString("ElementCICEBrutAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BrutMois.
        /// </summary>
        public static string ElementCICEBrutMois {
            get {
                return ResourceManager.GetString("ElementCICEBrutMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BrutNonAbattu.
        /// </summary>
        public static string ElementCICEBrutNonAbattu {
            get {
                return ResourceManager.GetString("ElementCICEBrutNonAbattu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BrutProjection.
        /// </summary>
        public static string ElementCICEBrutProjection {
            get {
                return ResourceManager.GetString("ElementCICEBrutProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CoefficientAbsences.
        /// </summary>
        public static string ElementCICECoefficientAbsences {
            get {
                return ResourceManager.GetString("ElementCICECoefficientAbsences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CoefficientEntreesSorties.
        /// </summary>
        public static string ElementCICECoefficientEntreesSorties {
            get {
                return ResourceManager.GetString("ElementCICECoefficientEntreesSorties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NbHeures.
        /// </summary>
        public static string ElementCICEEnumNbHeures {
            get {
                return ResourceManager.GetString("ElementCICEEnumNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationReelle.
        /// </summary>
        public static string ElementCICEEnumRemunerationReelle {
            get {
                return ResourceManager.GetString("ElementCICEEnumRemunerationReelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationTheorique.
        /// </summary>
        public static string ElementCICEEnumRemunerationTheorique {
            get {
                return ResourceManager.GetString("ElementCICEEnumRemunerationTheorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SMICReel.
        /// </summary>
        public static string ElementCICEEnumSMICReel {
            get {
                return ResourceManager.GetString("ElementCICEEnumSMICReel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à BrutSalarie.
        /// </summary>
        public static string ElementCICEEx2012Brut {
            get {
                return ResourceManager.GetString("ElementCICEEx2012Brut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NombreHeuresPayees.
        /// </summary>
        public static string ElementCICEEx2012NombreHeures {
            get {
                return ResourceManager.GetString("ElementCICEEx2012NombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationPercue.
        /// </summary>
        public static string ElementCICEEx2012Remuneration {
            get {
                return ResourceManager.GetString("ElementCICEEx2012Remuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais professionnels.
        /// </summary>
        public static string ElementCICEFraisProfessionnels {
            get {
                return ResourceManager.GetString("ElementCICEFraisProfessionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HeuresMois.
        /// </summary>
        public static string ElementCICEHeuresMois {
            get {
                return ResourceManager.GetString("ElementCICEHeuresMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HeuresTravaillées.
        /// </summary>
        public static string ElementCICEHeuresTravaillees {
            get {
                return ResourceManager.GetString("ElementCICEHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HoraireBase.
        /// </summary>
        public static string ElementCICEHoraireBase {
            get {
                return ResourceManager.GetString("ElementCICEHoraireBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HoraireMois.
        /// </summary>
        public static string ElementCICEHoraireMois {
            get {
                return ResourceManager.GetString("ElementCICEHoraireMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à HoraireProjection.
        /// </summary>
        public static string ElementCICEHoraireProjection {
            get {
                return ResourceManager.GetString("ElementCICEHoraireProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHeures.
        /// </summary>
        public static string ElementCICEMajorationHeures {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHeuresExceptionnelle.
        /// </summary>
        public static string ElementCICEMajorationHeuresExceptionnelle {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHeuresExceptionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHeuresReguliere.
        /// </summary>
        public static string ElementCICEMajorationHeuresReguliere {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHeuresReguliere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHeuresSupplementaires.
        /// </summary>
        public static string ElementCICEMajorationHeuresSupplementaires {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHeuresSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrs.
        /// </summary>
        public static string ElementCICEMajorationHrs {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrsExceptionnelle.
        /// </summary>
        public static string ElementCICEMajorationHrsExceptionnelle {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrsExceptionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrsMois.
        /// </summary>
        public static string ElementCICEMajorationHrsMois {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrsMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrsPonctuelle.
        /// </summary>
        public static string ElementCICEMajorationHrsPonctuelle {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrsPonctuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrsProjection.
        /// </summary>
        public static string ElementCICEMajorationHrsProjection {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrsProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MajorationHrsReguliere.
        /// </summary>
        public static string ElementCICEMajorationHrsReguliere {
            get {
                return ResourceManager.GetString("ElementCICEMajorationHrsReguliere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MasseSalariale.
        /// </summary>
        public static string ElementCICEMasseSalariale {
            get {
                return ResourceManager.GetString("ElementCICEMasseSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MontantsFraisProfessionnels.
        /// </summary>
        public static string ElementCICEMontantsFraisProfessionnels {
            get {
                return ResourceManager.GetString("ElementCICEMontantsFraisProfessionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NbHeures.
        /// </summary>
        public static string ElementCICENbHeures {
            get {
                return ResourceManager.GetString("ElementCICENbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NombreHeures.
        /// </summary>
        public static string ElementCICENombreHeures {
            get {
                return ResourceManager.GetString("ElementCICENombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RegularisationNombreHeures.
        /// </summary>
        public static string ElementCICERegularisationNombreHeures {
            get {
                return ResourceManager.GetString("ElementCICERegularisationNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RegularisationRemuneration.
        /// </summary>
        public static string ElementCICERegularisationRemuneration {
            get {
                return ResourceManager.GetString("ElementCICERegularisationRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RegulBrut.
        /// </summary>
        public static string ElementCICERegulBrut {
            get {
                return ResourceManager.GetString("ElementCICERegulBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RegulNombreHeures.
        /// </summary>
        public static string ElementCICERegulNombreHeures {
            get {
                return ResourceManager.GetString("ElementCICERegulNombreHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RegulRemuneration.
        /// </summary>
        public static string ElementCICERegulRemuneration {
            get {
                return ResourceManager.GetString("ElementCICERegulRemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remuneration.
        /// </summary>
        public static string ElementCICERemuneration {
            get {
                return ResourceManager.GetString("ElementCICERemuneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationBruteAbattue.
        /// </summary>
        public static string ElementCICERemunerationBruteAbattue {
            get {
                return ResourceManager.GetString("ElementCICERemunerationBruteAbattue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationBruteNonAbattue.
        /// </summary>
        public static string ElementCICERemunerationBruteNonAbattue {
            get {
                return ResourceManager.GetString("ElementCICERemunerationBruteNonAbattue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationMois.
        /// </summary>
        public static string ElementCICERemunerationMois {
            get {
                return ResourceManager.GetString("ElementCICERemunerationMois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationProjection.
        /// </summary>
        public static string ElementCICERemunerationProjection {
            get {
                return ResourceManager.GetString("ElementCICERemunerationProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationReelle.
        /// </summary>
        public static string ElementCICERemunerationReelle {
            get {
                return ResourceManager.GetString("ElementCICERemunerationReelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RemunerationTheorique.
        /// </summary>
        public static string ElementCICERemunerationTheorique {
            get {
                return ResourceManager.GetString("ElementCICERemunerationTheorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SalairePercuAvecAbsence.
        /// </summary>
        public static string ElementCICESalairePercuAvecAbsence {
            get {
                return ResourceManager.GetString("ElementCICESalairePercuAvecAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SalairePercuSansAbsence.
        /// </summary>
        public static string ElementCICESalairePercuSansAbsence {
            get {
                return ResourceManager.GetString("ElementCICESalairePercuSansAbsence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SMICHoraire.
        /// </summary>
        public static string ElementCICESMICHoraire {
            get {
                return ResourceManager.GetString("ElementCICESMICHoraire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SMICReel.
        /// </summary>
        public static string ElementCICESMICReel {
            get {
                return ResourceManager.GetString("ElementCICESMICReel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SMICSalarie.
        /// </summary>
        public static string ElementCICESMICSalarie {
            get {
                return ResourceManager.GetString("ElementCICESMICSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TauxAbattement.
        /// </summary>
        public static string ElementCICETauxAbattement {
            get {
                return ResourceManager.GetString("ElementCICETauxAbattement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        public static string ExcluCICENon {
            get {
                return ResourceManager.GetString("ExcluCICENon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stagiaire.
        /// </summary>
        public static string ExcluCICEStagiaire {
            get {
                return ResourceManager.GetString("ExcluCICEStagiaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projection.
        /// </summary>
        public static string RapportCICEEnumProjection {
            get {
                return ResourceManager.GetString("RapportCICEEnumProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réalisé.
        /// </summary>
        public static string RapportCICEEnumRealise {
            get {
                return ResourceManager.GetString("RapportCICEEnumRealise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation.
        /// </summary>
        public static string RapportCICEEnumSimulation {
            get {
                return ResourceManager.GetString("RapportCICEEnumSimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICE.
        /// </summary>
        public static string SalariePosteCICE {
            get {
                return ResourceManager.GetString("SalariePosteCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICE Exclu.
        /// </summary>
        public static string SalariePosteCICEExclu {
            get {
                return ResourceManager.GetString("SalariePosteCICEExclu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICEHistorique.
        /// </summary>
        public static string SalariePosteCICEHistorique {
            get {
                return ResourceManager.GetString("SalariePosteCICEHistorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICEIdSalariePoste.
        /// </summary>
        public static string SalariePosteCICEIdSalariePoste {
            get {
                return ResourceManager.GetString("SalariePosteCICEIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICEIntituleContrat.
        /// </summary>
        public static string SalariePosteCICEIntituleContrat {
            get {
                return ResourceManager.GetString("SalariePosteCICEIntituleContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICEIntituleContratTravail.
        /// </summary>
        public static string SalariePosteCICEIntituleContratTravail {
            get {
                return ResourceManager.GetString("SalariePosteCICEIntituleContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICENatureContrat.
        /// </summary>
        public static string SalariePosteCICENatureContrat {
            get {
                return ResourceManager.GetString("SalariePosteCICENatureContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poste CICENatureContratTravail.
        /// </summary>
        public static string SalariePosteCICENatureContratTravail {
            get {
                return ResourceManager.GetString("SalariePosteCICENatureContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projection.
        /// </summary>
        public static string TypeRapportCICEProjection {
            get {
                return ResourceManager.GetString("TypeRapportCICEProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réalisé.
        /// </summary>
        public static string TypeRapportCICERealise {
            get {
                return ResourceManager.GetString("TypeRapportCICERealise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation.
        /// </summary>
        public static string TypeRapportCICESimulation {
            get {
                return ResourceManager.GetString("TypeRapportCICESimulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction.
        /// </summary>
        public static string TypeValeurCICECorrection {
            get {
                return ResourceManager.GetString("TypeValeurCICECorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paie.
        /// </summary>
        public static string TypeValeurCICEPaie {
            get {
                return ResourceManager.GetString("TypeValeurCICEPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paie + Correction.
        /// </summary>
        public static string TypeValeurCICEPaieCorrection {
            get {
                return ResourceManager.GetString("TypeValeurCICEPaieCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projection.
        /// </summary>
        public static string TypeValeurCICEProjection {
            get {
                return ResourceManager.GetString("TypeValeurCICEProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projection + Correction.
        /// </summary>
        public static string TypeValeurCICEProjectionCorrection {
            get {
                return ResourceManager.GetString("TypeValeurCICEProjectionCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie.
        /// </summary>
        public static string TypeValeurCICESaisie {
            get {
                return ResourceManager.GetString("TypeValeurCICESaisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction.
        /// </summary>
        public static string ValeurCICECorrection {
            get {
                return ResourceManager.GetString("ValeurCICECorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paie.
        /// </summary>
        public static string ValeurCICEPaie {
            get {
                return ResourceManager.GetString("ValeurCICEPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projection.
        /// </summary>
        public static string ValeurCICEProjection {
            get {
                return ResourceManager.GetString("ValeurCICEProjection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie.
        /// </summary>
        public static string ValeurCICESaisie {
            get {
                return ResourceManager.GetString("ValeurCICESaisie", resourceCulture);
            }
        }
    }
}
