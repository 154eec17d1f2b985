namespace AlteTra.Model.DeclarationMSA {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche de chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .resx, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class DeclarationMSABaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationMSABaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationMSA.DeclarationMSABaseStrings", typeof(DeclarationMSABaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Calcul MSA.
        /// </summary>
        public static string CalculMSA {
            get {
                return ResourceManager.GetString("CalculMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui/non/Enum/Non.
        /// </summary>
        public static string DTSMSAOuiNonEnumNon {
            get {
                return ResourceManager.GetString("DTSMSAOuiNonEnumNon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui/non/Enum/Non défini.
        /// </summary>
        public static string DTSMSAOuiNonEnumNonDefinie {
            get {
                return ResourceManager.GetString("DTSMSAOuiNonEnumNonDefinie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui/non/Enum/Oui.
        /// </summary>
        public static string DTSMSAOuiNonEnumOui {
            get {
                return ResourceManager.GetString("DTSMSAOuiNonEnumOui", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement MSA.
        /// </summary>
        public static string EtablissementMSA {
            get {
                return ResourceManager.GetString("EtablissementMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement MSA Code Activité Professionelle.
        /// </summary>
        public static string EtablissementMSACodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("EtablissementMSACodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement MSA Id établissement.
        /// </summary>
        public static string EtablissementMSAIdEtablissement {
            get {
                return ResourceManager.GetString("EtablissementMSAIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement MSA Raison sociale.
        /// </summary>
        public static string EtablissementMSARaisonSociale {
            get {
                return ResourceManager.GetString("EtablissementMSARaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre.
        /// </summary>
        public static string LigneMSAAncetre {
            get {
                return ResourceManager.GetString("LigneMSAAncetre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Champ Id Entreprise.
        /// </summary>
        public static string LigneMSAAncetreChampIdEntreprise {
            get {
                return ResourceManager.GetString("LigneMSAAncetreChampIdEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Identifiant Entreprise.
        /// </summary>
        public static string LigneMSAAncetreIdentifiantEntreprise {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdentifiantEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Identifiant Entreprise initial.
        /// </summary>
        public static string LigneMSAAncetreIdentifiantEntrepriseInitial {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdentifiantEntrepriseInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Id Entreprise.
        /// </summary>
        public static string LigneMSAAncetreIdEntreprise {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Id MSA.
        /// </summary>
        public static string LigneMSAAncetreIdMSA {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Id MSA entité.
        /// </summary>
        public static string LigneMSAAncetreIdMSAEntite {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdMSAEntite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Id Objet.
        /// </summary>
        public static string LigneMSAAncetreIdObjet {
            get {
                return ResourceManager.GetString("LigneMSAAncetreIdObjet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Ancêtre Numéro de ligne.
        /// </summary>
        public static string LigneMSAAncetreNumeroLigne {
            get {
                return ResourceManager.GetString("LigneMSAAncetreNumeroLigne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise.
        /// </summary>
        public static string LigneMSAEntreprise {
            get {
                return ResourceManager.GetString("LigneMSAEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Code Devise.
        /// </summary>
        public static string LigneMSAEntrepriseCodeDevise {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseCodeDevise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Code Devise initial.
        /// </summary>
        public static string LigneMSAEntrepriseCodeDeviseInitial {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseCodeDeviseInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Code organisme MSA.
        /// </summary>
        public static string LigneMSAEntrepriseCodeOrganismeMSA {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseCodeOrganismeMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Code organisme MSA initial.
        /// </summary>
        public static string LigneMSAEntrepriseCodeOrganismeMSAInitial {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseCodeOrganismeMSAInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Raison sociale.
        /// </summary>
        public static string LigneMSAEntrepriseRaisonSociale {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Raison sociale initiale.
        /// </summary>
        public static string LigneMSAEntrepriseRaisonSocialeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseRaisonSocialeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Trimestre déclaration.
        /// </summary>
        public static string LigneMSAEntrepriseTrimestreDeclaration {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseTrimestreDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Entreprise Type de fichier.
        /// </summary>
        public static string LigneMSAEntrepriseTypeFichier {
            get {
                return ResourceManager.GetString("LigneMSAEntrepriseTypeFichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement.
        /// </summary>
        public static string LigneMSAEtablissement {
            get {
                return ResourceManager.GetString("LigneMSAEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Code.
        /// </summary>
        public static string LigneMSAEtablissementCode {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSAEtablissementCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSAEtablissementCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Code initial.
        /// </summary>
        public static string LigneMSAEtablissementCodeInitial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementCodeInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Date début période.
        /// </summary>
        public static string LigneMSAEtablissementDateDebutPeriode {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Date début période initiale.
        /// </summary>
        public static string LigneMSAEtablissementDateDebutPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementDateDebutPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Date fin période.
        /// </summary>
        public static string LigneMSAEtablissementDateFinPeriode {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Date fin période initiale.
        /// </summary>
        public static string LigneMSAEtablissementDateFinPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementDateFinPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Effectif CICE.
        /// </summary>
        public static string LigneMSAEtablissementEffectifCICE {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementEffectifCICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Effectif CICE initial.
        /// </summary>
        public static string LigneMSAEtablissementEffectifCICEInitial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementEffectifCICEInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Identifiant établissement.
        /// </summary>
        public static string LigneMSAEtablissementIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Identifiant établissement initial.
        /// </summary>
        public static string LigneMSAEtablissementIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 1.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 1 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul1Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 2.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 2 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul2Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 3.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 3 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul3Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 4.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 4 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul4Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 5.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 5 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul5Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul5Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 6.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul6 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 6 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul6Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul6Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 7.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul7 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Libellé élément de calcul 7 initial.
        /// </summary>
        public static string LigneMSAEtablissementLibelleElementCalcul7Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementLibelleElementCalcul7Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Numéro d&apos;ordre.
        /// </summary>
        public static string LigneMSAEtablissementNumeroOrdre {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementNumeroOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Raison sociale.
        /// </summary>
        public static string LigneMSAEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Raison sociale initiale.
        /// </summary>
        public static string LigneMSAEtablissementRaisonSocialeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementRaisonSocialeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Total salaires.
        /// </summary>
        public static string LigneMSAEtablissementTotalSalaires {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTotalSalaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Total salaires initial.
        /// </summary>
        public static string LigneMSAEtablissementTotalSalairesInitial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTotalSalairesInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 1.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 1 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul1Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 2.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 2 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul2Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 3.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 3 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul3Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 4.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 4 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul4Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 5.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 5 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul5Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul5Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 6.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul6 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 6 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul6Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul6Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 7.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul7 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Type élément de calcul 7 initial.
        /// </summary>
        public static string LigneMSAEtablissementTypeElementCalcul7Initial {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementTypeElementCalcul7Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Unité de gestion MSA.
        /// </summary>
        public static string LigneMSAEtablissementUniteGestionMSA {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementUniteGestionMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Unité de gestion MSA initiale.
        /// </summary>
        public static string LigneMSAEtablissementUniteGestionMSAInitiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementUniteGestionMSAInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 1.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 1 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul1Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul1Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 2.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 2 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul2Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul2Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 3.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 3 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul3Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul3Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 4.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 4 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul4Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul4Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 5.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 5 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul5Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul5Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 6.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul6 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 6 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul6Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul6Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 7.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul7 {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Etablissement Valeur élément de calcul 7 initiale.
        /// </summary>
        public static string LigneMSAEtablissementValeurElementCalcul7Initiale {
            get {
                return ResourceManager.GetString("LigneMSAEtablissementValeurElementCalcul7Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Facteur de risque de pénibilité.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibilite {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Facteur de risque de pénibilité Date début activité pénibilité.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateDebutActivitePenibilite {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateDebutActivitePenibilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date début activité pénibilité initiale.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateDebutActivitePenibiliteInitiale {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateDebutActivitePenibiliteInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date début période.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateDebutPeriode {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date début période initiale.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateDebutPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateDebutPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date fin activité pénibilité.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateFinActivitePenibilite {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateFinActivitePenibilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date fin activité pénibilité initiale.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateFinActivitePenibiliteInitiale {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateFinActivitePenibiliteInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date fin période.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateFinPeriode {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Date fin période initiale.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteDateFinPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteDateFinPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque1).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque1 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Facteur de risque de pénibilité Facteur (Risque10).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque10 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Facteur de risque de pénibilité Facteur (Risque10) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque10Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque10Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque1) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque1Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque2).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque2 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque2) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque2Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque3).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque3 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque3) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque3Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque4).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque4 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque4) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque4Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque5).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque5 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque5) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque5Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque5Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque6).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque6 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque6) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque6Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque6Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque7).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque7 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque7) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque7Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque7Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque8).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque8 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque8) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque8Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque8Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque9).
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque9 {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Facteur (Risque9) initial.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteFacteurRisque9Initial {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteFacteurRisque9Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Unité de gestion MSA.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteUniteGestionMSA {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteUniteGestionMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Facteur risque pénibilité Unité de gestion MSA initiale.
        /// </summary>
        public static string LigneMSAFacteurRisquePenibiliteUniteGestionMSAInitiale {
            get {
                return ResourceManager.GetString("LigneMSAFacteurRisquePenibiliteUniteGestionMSAInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSARemunerationSalaires1CodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1CodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1CodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1CodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date début période.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateDebutPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date début période initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateDebutPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateDebutPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date fin période.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateFinPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date fin période initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateFinPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateFinPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date naissance.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateNaissance {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Date naissance initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1DateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1DateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Identifiant établissement.
        /// </summary>
        public static string LigneMSARemunerationSalaires1IdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1IdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Identifiant établissement initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1IdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1IdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Identifiant salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires1IdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1IdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Identifiant salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1IdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1IdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 5.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Libellé élément de calcul 5 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1LibelleElementCalcul5Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1LibelleElementCalcul5Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Montant SMIC.
        /// </summary>
        public static string LigneMSARemunerationSalaires1MontantSMIC {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1MontantSMIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Montant SMIC initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1MontantSMICInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1MontantSMICInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nombre d&apos;heures sur période.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NbHeuresPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NbHeuresPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nombre d&apos;heures sur période initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NbHeuresPeriodeInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NbHeuresPeriodeInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nombre de jours travaillés sur période.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NbJoursTravaillesPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NbJoursTravaillesPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nombre de jours travaillés sur période initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NbJoursTravaillesPeriodeInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NbJoursTravaillesPeriodeInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nom salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NomSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Nom salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Numéro d&apos;ordre.
        /// </summary>
        public static string LigneMSARemunerationSalaires1NumeroOrdre {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1NumeroOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 % exonération TO.
        /// </summary>
        public static string LigneMSARemunerationSalaires1PourcExoTO {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1PourcExoTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 % exonération TO initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1PourExoTOInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1PourExoTOInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Prénom salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires1PrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1PrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Prénom salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1PrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1PrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top Fillon bonifié.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopFillonBonifie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopFillonBonifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top Fillon bonifié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopFillonBonifieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopFillonBonifieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top neutralisation plafond.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopNeutralisationPlafond {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopNeutralisationPlafond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top neutralisation plafond initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopNeutralisationPlafondInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopNeutralisationPlafondInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top suspension exonération.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopSuspensionExoneration {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopSuspensionExoneration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Top suspension exonération initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TopSuspensionExonerationInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TopSuspensionExonerationInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElement1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElement1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElement2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElement2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElement3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElement3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElement4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElement4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément 5.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElement5 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElement5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 5.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Type élément de calcul 5 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires1TypeElementCalcul5Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1TypeElementCalcul5Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Unité de gestion MSA.
        /// </summary>
        public static string LigneMSARemunerationSalaires1UniteGestionMSA {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1UniteGestionMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Unité de gestion MSA initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1UniteGestionMSAInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1UniteGestionMSAInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElement1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElement1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElement2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElement2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElement3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElement3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElement4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElement4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément 5.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElement5 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElement5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 1 initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul1Initiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul1Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 2 initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul2Initiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul2Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 3 initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul3Initiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul3Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 4 initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul4Initiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul4Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 5.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul5 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 1 Valeur élément de calcul 5 initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires1ValeurElementCalcul5Initiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires1ValeurElementCalcul5Initiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSARemunerationSalaires2CodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2CodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2CodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2CodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date début période.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateDebutPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date début période initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateDebutPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateDebutPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date fin période.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateFinPeriode {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date fin période initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateFinPeriodeInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateFinPeriodeInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date naissance.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateNaissance {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Date naissance initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires2DateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2DateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Identifiant établissement.
        /// </summary>
        public static string LigneMSARemunerationSalaires2IdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2IdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Identifiant établissement initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2IdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2IdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Identifiant salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires2IdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2IdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Identifiant salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2IdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2IdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Montant rémunération 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2MontantRemuneration4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2MontantRemuneration4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nombre d&apos;heures supplémentaires 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NbHeuresSupplementaires4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NbHeuresSupplementaires4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nom salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NomSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Nom salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2NomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2NomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 % heures supplémentaires.
        /// </summary>
        public static string LigneMSARemunerationSalaires2PourcHeuresSupplementaires {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2PourcHeuresSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 % heures supplémentaires initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires2PourcHeuresSupplementairesInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2PourcHeuresSupplementairesInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Prénom salarié.
        /// </summary>
        public static string LigneMSARemunerationSalaires2PrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2PrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Prénom salarié initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2PrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2PrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Taux majoration 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TauxMajoration4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TauxMajoration4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 1.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration1 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 1 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration1Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 2.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration2 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 2 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration2Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 3.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration3 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 3 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration3Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration3Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 4.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration4 {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Type rémunération 4 initial.
        /// </summary>
        public static string LigneMSARemunerationSalaires2TypeRemuneration4Initial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2TypeRemuneration4Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Unité de gestion MSA.
        /// </summary>
        public static string LigneMSARemunerationSalaires2UniteGestionMSA {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2UniteGestionMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Rémunération-salaires 2 Unité de gestion MSA initiale.
        /// </summary>
        public static string LigneMSARemunerationSalaires2UniteGestionMSAInitial {
            get {
                return ResourceManager.GetString("LigneMSARemunerationSalaires2UniteGestionMSAInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié.
        /// </summary>
        public static string LigneMSASalarie {
            get {
                return ResourceManager.GetString("LigneMSASalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSASalarieCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSASalarieCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSASalarieCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSASalarieCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Date naissance.
        /// </summary>
        public static string LigneMSASalarieDateNaissance {
            get {
                return ResourceManager.GetString("LigneMSASalarieDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Date naissance initiale.
        /// </summary>
        public static string LigneMSASalarieDateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSASalarieDateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Identifiant établissement.
        /// </summary>
        public static string LigneMSASalarieIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSASalarieIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Identifiant établissement initial.
        /// </summary>
        public static string LigneMSASalarieIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSASalarieIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Identifiant salarié.
        /// </summary>
        public static string LigneMSASalarieIdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSASalarieIdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Identifiant salarié initial.
        /// </summary>
        public static string LigneMSASalarieIdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASalarieIdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Nom salarié.
        /// </summary>
        public static string LigneMSASalarieNomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASalarieNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Nom salarié initial.
        /// </summary>
        public static string LigneMSASalarieNomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASalarieNomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Prénom salarié.
        /// </summary>
        public static string LigneMSASalariePrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASalariePrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Salarié Prénom salarié initial.
        /// </summary>
        public static string LigneMSASalariePrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASalariePrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité.
        /// </summary>
        public static string LigneMSASituationDatesActivite {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - dates d&apos;activité Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSASituationDatesActiviteCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSASituationDatesActiviteCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - dates d&apos;activité Code Activité Professionnelle initiale.
        /// </summary>
        public static string LigneMSASituationDatesActiviteCodeActiviteProfessionnelleInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteCodeActiviteProfessionnelleInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date début activité.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateDebutActivite {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateDebutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date début activité initiale.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateDebutActiviteInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateDebutActiviteInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date fin activité.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateFinActivite {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateFinActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date fin activité initiale.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateFinActiviteInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateFinActiviteInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date naissance.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateNaissance {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Date naissance initiale.
        /// </summary>
        public static string LigneMSASituationDatesActiviteDateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteDateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Identifiant établissement.
        /// </summary>
        public static string LigneMSASituationDatesActiviteIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Identifiant établissement initial.
        /// </summary>
        public static string LigneMSASituationDatesActiviteIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Identifiant salarié.
        /// </summary>
        public static string LigneMSASituationDatesActiviteIdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteIdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Identifiant salarié initial.
        /// </summary>
        public static string LigneMSASituationDatesActiviteIdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteIdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Motif rupture contrat travail.
        /// </summary>
        public static string LigneMSASituationDatesActiviteMotifRuptureContratTravail {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteMotifRuptureContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Motif rupture contrat travail initial.
        /// </summary>
        public static string LigneMSASituationDatesActiviteMotifRuptureContratTravailInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteMotifRuptureContratTravailInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Nom d&apos;usage salarié.
        /// </summary>
        public static string LigneMSASituationDatesActiviteNomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Nom d&apos;usage salarié initial.
        /// </summary>
        public static string LigneMSASituationDatesActiviteNomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActiviteNomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Prénom salarié.
        /// </summary>
        public static string LigneMSASituationDatesActivitePrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActivitePrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - dates d&apos;activité Prénom salarié initial.
        /// </summary>
        public static string LigneMSASituationDatesActivitePrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationDatesActivitePrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires.
        /// </summary>
        public static string LigneMSASituationEltsComplementaires {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Bénéficie loi Aubry 1.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesBeneficieLoiAubry1 {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesBeneficieLoiAubry1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Bénéficie loi Aubry 1 initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesBeneficieLoiAubry1Initial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesBeneficieLoiAubry1Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires Bénéficie loi Aubry 2.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesBeneficieLoiAubry2 {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesBeneficieLoiAubry2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires Bénéficie loi Aubry 2 initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesBeneficieLoiAubry2Initial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesBeneficieLoiAubry2Initial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Activité professionnelle.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Activité professionnelle initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code AGRICA retraite AGIRC.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeAGRICARetraiteAGIRC {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeAGRICARetraiteAGIRC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code AGRICA retraite AGIRC initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeAGRICARetraiteAGIRCInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeAGRICARetraiteAGIRCInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code classe d&apos;établissement agricole privé.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeClasseEtabAgricolePrive {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeClasseEtabAgricolePrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code classe d&apos;établissement agricole privé initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeClasseEtabAgricolePriveInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeClasseEtabAgricolePriveInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires Code Collège prudhomal.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeCollegePrudhomal {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeCollegePrudhomal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires Code Collège prudhomal initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeCollegePrudhomalInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeCollegePrudhomalInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Poly-employeur.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodePolyEmployeur {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodePolyEmployeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Poly-employeur initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodePolyEmployeurInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodePolyEmployeurInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Qualité.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeQualite {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeQualite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Qualité initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeQualiteInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeQualiteInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments complémentaires Code Section prudhomale.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeSectionPrudhomale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeSectionPrudhomale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Code Section prudhomale initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesCodeSectionPrudhomaleInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesCodeSectionPrudhomaleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Convention collective.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesConventionCollective {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesConventionCollective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Convention collective initiale.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesConventionCollectiveInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesConventionCollectiveInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Date effet.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDateEffet {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDateEffet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Date effet initiale.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDateEffetInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDateEffetInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Date naissance.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDateNaissance {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Date naissance initiale.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Domicilié fiscalement hors France ou DOM.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDomicilieFiscalementHorsFR {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDomicilieFiscalementHorsFR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Domicilié fiscalement hors France ou DOM initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesDomicilieFiscalementHorsFRInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesDomicilieFiscalementHorsFRInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Emploi occupé.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesEmploiOccupe {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesEmploiOccupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Emploi occupé initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesEmploiOccupeInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesEmploiOccupeInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Identifiant établissement.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Identifiant établissement initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Identifiant salarié.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesIdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesIdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Identifiant salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesIdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesIdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Loi Aubry 2.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesLoiAubry2 {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesLoiAubry2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Nom d&apos;usage salarié.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesNomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Nom d&apos;usage salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesNomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesNomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Numéro UG de rattachement.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesNumeroUGRattachement {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesNumeroUGRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Numéro UG de rattachement initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesNumeroUGRattachementInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesNumeroUGRattachementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Personnel technique CUMA.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPersonnelTechCUMA {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPersonnelTechCUMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Personnel technique CUMA initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPersonnelTechCUMAInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPersonnelTechCUMAInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Personnel technique.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPersonnelTechnique {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPersonnelTechnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Personnel technique initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPersonnelTechniqueInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPersonnelTechniqueInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Prénom salarié.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Prénom salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesPrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesPrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Retraité en activité.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesRetraiteEnActivite {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesRetraiteEnActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Retraité en activité initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesRetraiteEnActiviteInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesRetraiteEnActiviteInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Top cadre.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesTopCadre {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesTopCadre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments complémentaires Top cadre initial.
        /// </summary>
        public static string LigneMSASituationEltsComplementairesTopCadreInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsComplementairesTopCadreInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat.
        /// </summary>
        public static string LigneMSASituationEltsContrat {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code CDD / CDI.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeCddCdi {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeCddCdi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code CDD / CDI initial.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeCddCdiInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeCddCdiInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code option temps plein.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeOptionTempsPlein {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeOptionTempsPlein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Code option temps plein initial.
        /// </summary>
        public static string LigneMSASituationEltsContratCodeOptionTempsPleinInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCodeOptionTempsPleinInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Commune lieu de travail.
        /// </summary>
        public static string LigneMSASituationEltsContratCommuneLieuTravail {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCommuneLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Commune lieu de travail initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratCommuneLieuTravailInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratCommuneLieuTravailInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Date effet.
        /// </summary>
        public static string LigneMSASituationEltsContratDateEffet {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDateEffet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Date effet initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratDateEffetInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDateEffetInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Date naissance.
        /// </summary>
        public static string LigneMSASituationEltsContratDateNaissance {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Date naissance initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratDateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Dépt lieu de travail.
        /// </summary>
        public static string LigneMSASituationEltsContratDeptLieuTravail {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDeptLieuTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Dépt lieu de travail initial.
        /// </summary>
        public static string LigneMSASituationEltsContratDeptLieuTravailInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDeptLieuTravailInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Date de fin de contrat / Durée de contrat.
        /// </summary>
        public static string LigneMSASituationEltsContratDureeContrat {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDureeContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Date de fin de contrat / Durée de contrat initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratDureeContratInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDureeContratInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Date de fin de contrat / Durée de contrat initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratDureeContratInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDureeContratInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Durée de travail.
        /// </summary>
        public static string LigneMSASituationEltsContratDureeContratTravail {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDureeContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Durée de travail initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratDureeContratTravailInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratDureeContratTravailInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Identifiant établissement.
        /// </summary>
        public static string LigneMSASituationEltsContratIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Identifiant établissement initial.
        /// </summary>
        public static string LigneMSASituationEltsContratIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Identifiant salarié.
        /// </summary>
        public static string LigneMSASituationEltsContratIdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratIdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Identifiant salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsContratIdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratIdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Niveau coefficient hiérarchique annuel.
        /// </summary>
        public static string LigneMSASituationEltsContratNiveauCoefHierarchique {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNiveauCoefHierarchique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Niveau coefficient hiérarchique annuel initial.
        /// </summary>
        public static string LigneMSASituationEltsContratNiveauCoefHierarchiqueInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNiveauCoefHierarchiqueInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Nombre d&apos;heures de référence de la convention.
        /// </summary>
        public static string LigneMSASituationEltsContratNombreHeureConvention {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNombreHeureConvention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Nombre d&apos;heures de référence de la convention initial.
        /// </summary>
        public static string LigneMSASituationEltsContratNombreHeureConventionInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNombreHeureConventionInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Nom d&apos;usage salarié.
        /// </summary>
        public static string LigneMSASituationEltsContratNomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Nom d&apos;usage salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsContratNomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratNomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Périodicité de la durée de travail.
        /// </summary>
        public static string LigneMSASituationEltsContratPeriodiciteDureeTravail {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPeriodiciteDureeTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Périodicité de la durée de travail initiale.
        /// </summary>
        public static string LigneMSASituationEltsContratPeriodiciteDureeTravailInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPeriodiciteDureeTravailInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat % Temps partiel.
        /// </summary>
        public static string LigneMSASituationEltsContratPourcentageTempsPartiel {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPourcentageTempsPartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat % Temps partiel initial.
        /// </summary>
        public static string LigneMSASituationEltsContratPourcentageTempsPartielInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPourcentageTempsPartielInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat % temps partiel.
        /// </summary>
        public static string LigneMSASituationEltsContratPourcTempsPartiel {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPourcTempsPartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat % temps partiel initial.
        /// </summary>
        public static string LigneMSASituationEltsContratPourcTempsPartielInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPourcTempsPartielInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - éléments de contrat Prénom salarié.
        /// </summary>
        public static string LigneMSASituationEltsContratPrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Prénom salarié initial.
        /// </summary>
        public static string LigneMSASituationEltsContratPrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratPrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Salarié à horaires d&apos;équivalence.
        /// </summary>
        public static string LigneMSASituationEltsContratSalarieHorairesEquivalence {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratSalarieHorairesEquivalence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Salarié à horaires d&apos;équivalence initial.
        /// </summary>
        public static string LigneMSASituationEltsContratSalarieHorairesEquivalenceInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratSalarieHorairesEquivalenceInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Salarié saisonnier.
        /// </summary>
        public static string LigneMSASituationEltsContratSalarieSaisonnier {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratSalarieSaisonnier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - éléments de contrat Salarié saisonnier initial.
        /// </summary>
        public static string LigneMSASituationEltsContratSalarieSaisonnierInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationEltsContratSalarieSaisonnierInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - suspension de contrat.
        /// </summary>
        public static string LigneMSASituationSuspensionContrat {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Code Activité Professionnelle.
        /// </summary>
        public static string LigneMSASituationSuspensionContratCodeActiviteProfessionnelle {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratCodeActiviteProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Code Activité Professionnelle initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratCodeActiviteProfessionnelleInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratCodeActiviteProfessionnelleInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA  Situation - suspension de contrat Code suspension.
        /// </summary>
        public static string LigneMSASituationSuspensionContratCodeSuspension {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratCodeSuspension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Code suspension initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratCodeSuspensionInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratCodeSuspensionInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date début suspension.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateDebutSuspension {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateDebutSuspension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date début suspension initiale.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateDebutSuspensionInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateDebutSuspensionInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date fin suspension.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateFinSuspension {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateFinSuspension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date fin suspension initiale.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateFinSuspensionInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateFinSuspensionInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date naissance.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateNaissance {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateNaissance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Date naissance initiale.
        /// </summary>
        public static string LigneMSASituationSuspensionContratDateNaissanceInitiale {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratDateNaissanceInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Identifiant établissement.
        /// </summary>
        public static string LigneMSASituationSuspensionContratIdentifiantEtablissement {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratIdentifiantEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Identifiant établissement initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratIdentifiantEtablissementInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratIdentifiantEtablissementInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Identifiant salarié.
        /// </summary>
        public static string LigneMSASituationSuspensionContratIdentifiantSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratIdentifiantSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Identifiant salarié initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratIdentifiantSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratIdentifiantSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Nom d&apos;usage salarié.
        /// </summary>
        public static string LigneMSASituationSuspensionContratNomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Nom d&apos;usage salarié initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratNomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratNomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Prénom salarié.
        /// </summary>
        public static string LigneMSASituationSuspensionContratPrenomSalarie {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ligne MSA Situation - suspension de contrat Prénom salarié initial.
        /// </summary>
        public static string LigneMSASituationSuspensionContratPrenomSalarieInitial {
            get {
                return ResourceManager.GetString("LigneMSASituationSuspensionContratPrenomSalarieInitial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA.
        /// </summary>
        public static string MSA {
            get {
                return ResourceManager.GetString("MSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string MSADate {
            get {
                return ResourceManager.GetString("MSADate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Date début.
        /// </summary>
        public static string MSADateDebut {
            get {
                return ResourceManager.GetString("MSADateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Date envoi.
        /// </summary>
        public static string MSADateEnvoi {
            get {
                return ResourceManager.GetString("MSADateEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Date fin.
        /// </summary>
        public static string MSADateFin {
            get {
                return ResourceManager.GetString("MSADateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement.
        /// </summary>
        public static string MSAEtablissement {
            get {
                return ResourceManager.GetString("MSAEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement Code.
        /// </summary>
        public static string MSAEtablissementCode {
            get {
                return ResourceManager.GetString("MSAEtablissementCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement déclaré.
        /// </summary>
        public static string MSAEtablissementDeclare {
            get {
                return ResourceManager.GetString("MSAEtablissementDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement Identifiant MSA.
        /// </summary>
        public static string MSAEtablissementIdentifiantMSA {
            get {
                return ResourceManager.GetString("MSAEtablissementIdentifiantMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement Id Etablissement.
        /// </summary>
        public static string MSAEtablissementIdEtablissement {
            get {
                return ResourceManager.GetString("MSAEtablissementIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement Id MSA.
        /// </summary>
        public static string MSAEtablissementIdMSA {
            get {
                return ResourceManager.GetString("MSAEtablissementIdMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Etablissement Raison Sociale.
        /// </summary>
        public static string MSAEtablissementRaisonSociale {
            get {
                return ResourceManager.GetString("MSAEtablissementRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Heure création.
        /// </summary>
        public static string MSAHeureCreation {
            get {
                return ResourceManager.GetString("MSAHeureCreation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Heure envoi.
        /// </summary>
        public static string MSAHeureEnvoi {
            get {
                return ResourceManager.GetString("MSAHeureEnvoi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Heure Modification.
        /// </summary>
        public static string MSAHeureModification {
            get {
                return ResourceManager.GetString("MSAHeureModification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Identifiant Entreprise.
        /// </summary>
        public static string MSAIdentifiantEntreprise {
            get {
                return ResourceManager.GetString("MSAIdentifiantEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Id Entreprise.
        /// </summary>
        public static string MSAIdEntreprise {
            get {
                return ResourceManager.GetString("MSAIdEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Id Etablissement.
        /// </summary>
        public static string MSAIdEtablissement {
            get {
                return ResourceManager.GetString("MSAIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Initialisé.
        /// </summary>
        public static string MSAInitialise {
            get {
                return ResourceManager.GetString("MSAInitialise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Initialisée.
        /// </summary>
        public static string MSAInitialisee {
            get {
                return ResourceManager.GetString("MSAInitialisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Libellé.
        /// </summary>
        public static string MSALibelle {
            get {
                return ResourceManager.GetString("MSALibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Libellé émetteur.
        /// </summary>
        public static string MSALibelleEmetteur {
            get {
                return ResourceManager.GetString("MSALibelleEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA LUCEA.
        /// </summary>
        public static string MSALUCEA {
            get {
                return ResourceManager.GetString("MSALUCEA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA M.S.A Entreprise Id.
        /// </summary>
        public static string MSAMSAEntrepriseId {
            get {
                return ResourceManager.GetString("MSAMSAEntrepriseId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Numéro d&apos;ordre.
        /// </summary>
        public static string MSANumeroOrdre {
            get {
                return ResourceManager.GetString("MSANumeroOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Raison sociale Entreprise.
        /// </summary>
        public static string MSARaisonSocialeEntreprise {
            get {
                return ResourceManager.GetString("MSARaisonSocialeEntreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié.
        /// </summary>
        public static string MSASalarie {
            get {
                return ResourceManager.GetString("MSASalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Code.
        /// </summary>
        public static string MSASalarieCode {
            get {
                return ResourceManager.GetString("MSASalarieCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Code Etablissement.
        /// </summary>
        public static string MSASalarieCodeEtablissement {
            get {
                return ResourceManager.GetString("MSASalarieCodeEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié déclaré.
        /// </summary>
        public static string MSASalarieDeclare {
            get {
                return ResourceManager.GetString("MSASalarieDeclare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Id MSA.
        /// </summary>
        public static string MSASalarieIdMSA {
            get {
                return ResourceManager.GetString("MSASalarieIdMSA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Id MSA Etablissement.
        /// </summary>
        public static string MSASalarieIdMSAEtablissement {
            get {
                return ResourceManager.GetString("MSASalarieIdMSAEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Id Salarié.
        /// </summary>
        public static string MSASalarieIdSalarie {
            get {
                return ResourceManager.GetString("MSASalarieIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Nom.
        /// </summary>
        public static string MSASalarieNom {
            get {
                return ResourceManager.GetString("MSASalarieNom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Salarié Prénom.
        /// </summary>
        public static string MSASalariePrenom {
            get {
                return ResourceManager.GetString("MSASalariePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA statut.
        /// </summary>
        public static string MSAStatut {
            get {
                return ResourceManager.GetString("MSAStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Type de déclaration.
        /// </summary>
        public static string MSATypeDeclaration {
            get {
                return ResourceManager.GetString("MSATypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MSA Version interne.
        /// </summary>
        public static string MSAVersionInterne {
            get {
                return ResourceManager.GetString("MSAVersionInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage MSA : Emetteur.
        /// </summary>
        public static string ParametrageMSAEmetteur {
            get {
                return ResourceManager.GetString("ParametrageMSAEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string StatutMSAEnCours {
            get {
                return ResourceManager.GetString("StatutMSAEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyée.
        /// </summary>
        public static string StatutMSAEnvoyee {
            get {
                return ResourceManager.GetString("StatutMSAEnvoyee", resourceCulture);
            }
        }
    }
}
