namespace AlteTra.Model.PlanPaie {
    using System;
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class PlanPaieBaseStrings {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal PlanPaieBaseStrings() {
    }
    
    /// <summary>
    ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
        get {
            if (object.ReferenceEquals(resourceMan, null)) {
                global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.PlanPaie.PlanPaieBaseStrings", typeof(PlanPaieBaseStrings).Assembly);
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
    
    public static string AjoutEnumAddition {
        get {
            return ResourceManager.GetString("AjoutEnumAddition", resourceCulture);
        }
    }
    
    public static string AjoutEnumSoustraction {
        get {
            return ResourceManager.GetString("AjoutEnumSoustraction", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersion {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersion", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersionElement {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersionElement", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersionIdAssociationCumulRub {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersionIdAssociationCumulRub", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationCumulRubVersionSens {
        get {
            return ResourceManager.GetString("AssociationCumulRubVersionSens", resourceCulture);
        }
    }
    
    public static string AssociationCumulSousCumulVersion {
        get {
            return ResourceManager.GetString("AssociationCumulSousCumulVersion", resourceCulture);
        }
    }
    
    public static string AssociationCumulSousCumulVersionIdAssociationCumulSousCumul {
        get {
            return ResourceManager.GetString("AssociationCumulSousCumulVersionIdAssociationCumulSousCumul", resourceCulture);
        }
    }
    
    public static string AssociationCumulSousCumulVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationCumulSousCumulVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationCumulSousCumulVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationCumulSousCumulVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationCumulSousCumulVersionSens {
        get {
            return ResourceManager.GetString("AssociationCumulSousCumulVersionSens", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableSousCumulVariableVersion {
        get {
            return ResourceManager.GetString("AssociationCumulVariableSousCumulVariableVersion", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableSousCumulVariableVersionIdAssociationCumulVariableSousCumulVariable {
        get {
            return ResourceManager.GetString("AssociationCumulVariableSousCumulVariableVersionIdAssociationCumulVariableSousCumulVariable", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableSousCumulVariableVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationCumulVariableSousCumulVariableVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableSousCumulVariableVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationCumulVariableSousCumulVariableVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableSousCumulVariableVersionSens {
        get {
            return ResourceManager.GetString("AssociationCumulVariableSousCumulVariableVersionSens", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableVersion {
        get {
            return ResourceManager.GetString("AssociationCumulVariableVersion", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableVersionIdAssociationCumulVariable {
        get {
            return ResourceManager.GetString("AssociationCumulVariableVersionIdAssociationCumulVariable", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationCumulVariableVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationCumulVariableVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationCumulVariableVersionSens {
        get {
            return ResourceManager.GetString("AssociationCumulVariableVersionSens", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersion {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersion", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersionDateDebut {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersionDateDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersionDateFin {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersionDateFin", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersionIdAssociationProfilRub {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersionIdAssociationProfilRub", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilRubVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationProfilRubVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersion {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersion", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersionDateDebut {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersionDateDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersionDateFin {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersionDateFin", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersionIdAssociationProfilSousProfil {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersionIdAssociationProfilSousProfil", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilSousProfilVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationProfilSousProfilVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersion {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersion", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersionDateDebut {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersionDateDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersionDateFin {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersionDateFin", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersionIdAssociationProfilVariable {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersionIdAssociationProfilVariable", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    public static string AssociationProfilVariableVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("AssociationProfilVariableVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    public static string Calcul {
        get {
            return ResourceManager.GetString("Calcul", resourceCulture);
        }
    }
    
    public static string CalculCode {
        get {
            return ResourceManager.GetString("CalculCode", resourceCulture);
        }
    }
    
    public static string CalculEstFiscal {
        get {
            return ResourceManager.GetString("CalculEstFiscal", resourceCulture);
        }
    }
    
    public static string CalculLibelle {
        get {
            return ResourceManager.GetString("CalculLibelle", resourceCulture);
        }
    }
    
    public static string CalculLibelleCourt {
        get {
            return ResourceManager.GetString("CalculLibelleCourt", resourceCulture);
        }
    }
    
    public static string CalculMoisInitialisation {
        get {
            return ResourceManager.GetString("CalculMoisInitialisation", resourceCulture);
        }
    }
    
    public static string CalculReinitialisationSortieDuSalarie {
        get {
            return ResourceManager.GetString("CalculReinitialisationSortieDuSalarie", resourceCulture);
        }
    }
    
    public static string Compteur {
        get {
            return ResourceManager.GetString("Compteur", resourceCulture);
        }
    }
    
    public static string CompteurCode {
        get {
            return ResourceManager.GetString("CompteurCode", resourceCulture);
        }
    }
    
    public static string CompteurConditionAffectation {
        get {
            return ResourceManager.GetString("CompteurConditionAffectation", resourceCulture);
        }
    }
    
    public static string CompteurDelaiDePrise {
        get {
            return ResourceManager.GetString("CompteurDelaiDePrise", resourceCulture);
        }
    }
    
    public static string CompteurDureeDePrise {
        get {
            return ResourceManager.GetString("CompteurDureeDePrise", resourceCulture);
        }
    }
    
    public static string CompteurEstFiscal {
        get {
            return ResourceManager.GetString("CompteurEstFiscal", resourceCulture);
        }
    }
    
    public static string CompteurIdCompteurPrincipal {
        get {
            return ResourceManager.GetString("CompteurIdCompteurPrincipal", resourceCulture);
        }
    }
    
    public static string CompteurIdNatureEvenementPris {
        get {
            return ResourceManager.GetString("CompteurIdNatureEvenementPris", resourceCulture);
        }
    }
    
    public static string CompteurIsFiscal {
        get {
            return ResourceManager.GetString("CompteurIsFiscal", resourceCulture);
        }
    }
    
    public static string CompteurLibelle {
        get {
            return ResourceManager.GetString("CompteurLibelle", resourceCulture);
        }
    }
    
    public static string CompteurMoisInitialisation {
        get {
            return ResourceManager.GetString("CompteurMoisInitialisation", resourceCulture);
        }
    }
    
    public static string CompteurReinitialisationSortieDuSalarie {
        get {
            return ResourceManager.GetString("CompteurReinitialisationSortieDuSalarie", resourceCulture);
        }
    }
    
    public static string CompteurValeurAcquise {
        get {
            return ResourceManager.GetString("CompteurValeurAcquise", resourceCulture);
        }
    }
    
    public static string CompteurValeurAcquiseSupplementaire {
        get {
            return ResourceManager.GetString("CompteurValeurAcquiseSupplementaire", resourceCulture);
        }
    }
    
    public static string CompteurValeurPrise {
        get {
            return ResourceManager.GetString("CompteurValeurPrise", resourceCulture);
        }
    }
    
    public static string CompteurValeurPriseSupplementaire {
        get {
            return ResourceManager.GetString("CompteurValeurPriseSupplementaire", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valorisation.
    /// </summary>
    public static string CompteurValorisation {
        get {
            return ResourceManager.GetString("CompteurValorisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version Compteur.
    /// </summary>
    public static string CompteurVersion {
        get {
            return ResourceManager.GetString("CompteurVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string CompteurVersionEnCours {
        get {
            return ResourceManager.GetString("CompteurVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à compteur.
    /// </summary>
    public static string CompteurVersionIdCompteur {
        get {
            return ResourceManager.GetString("CompteurVersionIdCompteur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string CompteurVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("CompteurVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Acquise.
    /// </summary>
    public static string CompteurVersionValeurAcquise {
        get {
            return ResourceManager.GetString("CompteurVersionValeurAcquise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Acquise Supplémentaire.
    /// </summary>
    public static string CompteurVersionValeurAcquiseSupplementaire {
        get {
            return ResourceManager.GetString("CompteurVersionValeurAcquiseSupplementaire", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Prise.
    /// </summary>
    public static string CompteurVersionValeurPrise {
        get {
            return ResourceManager.GetString("CompteurVersionValeurPrise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Prise Supplémentaire.
    /// </summary>
    public static string CompteurVersionValeurPriseSupplementaire {
        get {
            return ResourceManager.GetString("CompteurVersionValeurPriseSupplementaire", resourceCulture);
        }
    }
    
    public static string Cumul {
        get {
            return ResourceManager.GetString("Cumul", resourceCulture);
        }
    }
    
    public static string CumulDescription {
        get {
            return ResourceManager.GetString("CumulDescription", resourceCulture);
        }
    }
    
    public static string CumulEstFiscal {
        get {
            return ResourceManager.GetString("CumulEstFiscal", resourceCulture);
        }
    }
    
    public static string CumulNatureCumul {
        get {
            return ResourceManager.GetString("CumulNatureCumul", resourceCulture);
        }
    }
    
    public static string CumulNonStocke {
        get {
            return ResourceManager.GetString("CumulNonStocke", resourceCulture);
        }
    }
    
    public static string CumulRecalculAutorise {
        get {
            return ResourceManager.GetString("CumulRecalculAutorise", resourceCulture);
        }
    }
    
    public static string CumulSens {
        get {
            return ResourceManager.GetString("CumulSens", resourceCulture);
        }
    }
    
    public static string CumulTypeCumul {
        get {
            return ResourceManager.GetString("CumulTypeCumul", resourceCulture);
        }
    }
    
    public static string CumulVariable {
        get {
            return ResourceManager.GetString("CumulVariable", resourceCulture);
        }
    }
    
    public static string CumulVariableDescription {
        get {
            return ResourceManager.GetString("CumulVariableDescription", resourceCulture);
        }
    }
    
    public static string CumulVariableEstFiscal {
        get {
            return ResourceManager.GetString("CumulVariableEstFiscal", resourceCulture);
        }
    }
    
    public static string CumulVariableNatureCumul {
        get {
            return ResourceManager.GetString("CumulVariableNatureCumul", resourceCulture);
        }
    }
    
    public static string CumulVariableNonStocke {
        get {
            return ResourceManager.GetString("CumulVariableNonStocke", resourceCulture);
        }
    }
    
    public static string CumulVariableRecalculAutorise {
        get {
            return ResourceManager.GetString("CumulVariableRecalculAutorise", resourceCulture);
        }
    }
    
    public static string CumulVariableTypeCumul {
        get {
            return ResourceManager.GetString("CumulVariableTypeCumul", resourceCulture);
        }
    }
    
    public static string DeclenchementCalculEnumAChaqueFois {
        get {
            return ResourceManager.GetString("DeclenchementCalculEnumAChaqueFois", resourceCulture);
        }
    }
    
    public static string DeclenchementCalculEnumPremiereCotisation {
        get {
            return ResourceManager.GetString("DeclenchementCalculEnumPremiereCotisation", resourceCulture);
        }
    }
    
    public static string DeclenchementCalculEnumPremiereFois {
        get {
            return ResourceManager.GetString("DeclenchementCalculEnumPremiereFois", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rubrique.
    /// </summary>
    public static string ElementEnumBase {
        get {
            return ResourceManager.GetString("ElementEnumBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant patronal.
    /// </summary>
    public static string ElementEnumMontantPatronal {
        get {
            return ResourceManager.GetString("ElementEnumMontantPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant salarial.
    /// </summary>
    public static string ElementEnumMontantSalarial {
        get {
            return ResourceManager.GetString("ElementEnumMontantSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux patronal.
    /// </summary>
    public static string ElementEnumTauxPatronal {
        get {
            return ResourceManager.GetString("ElementEnumTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux salarial.
    /// </summary>
    public static string ElementEnumTauxSalarial {
        get {
            return ResourceManager.GetString("ElementEnumTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version d&apos;élément du profil Compteur.
    /// </summary>
    public static string ElementProfilCompteurVersion {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de début.
    /// </summary>
    public static string ElementProfilCompteurVersionDateDebut {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionDateDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de fin.
    /// </summary>
    public static string ElementProfilCompteurVersionDateFin {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionDateFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Délai de prise.
    /// </summary>
    public static string ElementProfilCompteurVersionDelaiDePrise {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionDelaiDePrise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Durée de prise.
    /// </summary>
    public static string ElementProfilCompteurVersionDureeDePrise {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionDureeDePrise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdElementProfilCompteur.
    /// </summary>
    public static string ElementProfilCompteurVersionIdElementProfilCompteur {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionIdElementProfilCompteur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieDebut.
    /// </summary>
    public static string ElementProfilCompteurVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieFin.
    /// </summary>
    public static string ElementProfilCompteurVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mois d&apos;initialisation.
    /// </summary>
    public static string ElementProfilCompteurVersionMoisInitialisation {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionMoisInitialisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Acquise.
    /// </summary>
    public static string ElementProfilCompteurVersionValeurAcquise {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionValeurAcquise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Acquise Supplémentaire.
    /// </summary>
    public static string ElementProfilCompteurVersionValeurAcquiseSupplementaire {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionValeurAcquiseSupplementaire", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Prise.
    /// </summary>
    public static string ElementProfilCompteurVersionValeurPrise {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionValeurPrise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur Prise Supplémentaire.
    /// </summary>
    public static string ElementProfilCompteurVersionValeurPriseSupplementaire {
        get {
            return ResourceManager.GetString("ElementProfilCompteurVersionValeurPriseSupplementaire", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version d&apos;élément du profil Rubrique.
    /// </summary>
    public static string ElementProfilRubVersion {
        get {
            return ResourceManager.GetString("ElementProfilRubVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Assiette de la cotisation.
    /// </summary>
    public static string ElementProfilRubVersionAssiette {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionAssiette", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base du calcul.
    /// </summary>
    public static string ElementProfilRubVersionBase {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de début.
    /// </summary>
    public static string ElementProfilRubVersionDateDebut {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionDateDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de fin.
    /// </summary>
    public static string ElementProfilRubVersionDateFin {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionDateFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de régularisation.
    /// </summary>
    public static string ElementProfilRubVersionDateRegularisation {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionDateRegularisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdElementRubriqueProfil.
    /// </summary>
    public static string ElementProfilRubVersionIdElementProfilRub {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionIdElementProfilRub", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieDebut.
    /// </summary>
    public static string ElementProfilRubVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieFin.
    /// </summary>
    public static string ElementProfilRubVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libéllé surchargé.
    /// </summary>
    public static string ElementProfilRubVersionLibelle {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant patronal surchargé.
    /// </summary>
    public static string ElementProfilRubVersionMontantPatronal {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionMontantPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant salarial surchargé.
    /// </summary>
    public static string ElementProfilRubVersionMontantSalarial {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionMontantSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux patronal surchargé.
    /// </summary>
    public static string ElementProfilRubVersionTauxPatronal {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux salarial surchargé.
    /// </summary>
    public static string ElementProfilRubVersionTauxSalarial {
        get {
            return ResourceManager.GetString("ElementProfilRubVersionTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version d&apos;élément du profil Variable.
    /// </summary>
    public static string ElementProfilVariableVersion {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de début.
    /// </summary>
    public static string ElementProfilVariableVersionDateDebut {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionDateDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de fin.
    /// </summary>
    public static string ElementProfilVariableVersionDateFin {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionDateFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdElementVariableProfil.
    /// </summary>
    public static string ElementProfilVariableVersionIdElementProfilVariable {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionIdElementProfilVariable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieDebut.
    /// </summary>
    public static string ElementProfilVariableVersionIdMiseAJourPlanPaieDebut {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionIdMiseAJourPlanPaieDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaieFin.
    /// </summary>
    public static string ElementProfilVariableVersionIdMiseAJourPlanPaieFin {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionIdMiseAJourPlanPaieFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur surchargée.
    /// </summary>
    public static string ElementProfilVariableVersionValeur {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur surchargée saisie.
    /// </summary>
    public static string ElementProfilVariableVersionValeurDomaine {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur surchargée stockée.
    /// </summary>
    public static string ElementProfilVariableVersionValeurStockee {
        get {
            return ResourceManager.GetString("ElementProfilVariableVersionValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plafond.
    /// </summary>
    public static string ElementTrancheEnumPlafond {
        get {
            return ResourceManager.GetString("ElementTrancheEnumPlafond", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plancher.
    /// </summary>
    public static string ElementTrancheEnumPlancher {
        get {
            return ResourceManager.GetString("ElementTrancheEnumPlancher", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Grille.
    /// </summary>
    public static string Grille {
        get {
            return ResourceManager.GetString("Grille", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string GrilleCode {
        get {
            return ResourceManager.GetString("GrilleCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Description.
    /// </summary>
    public static string GrilleDescription {
        get {
            return ResourceManager.GetString("GrilleDescription", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Grille
    /// </summary>
    public static string GrilleEstFiscal {
        get {
            return ResourceManager.GetString("GrilleEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleTrancheHorizontale.
    /// </summary>
    public static string GrilleGrilleTrancheHorizontale {
        get {
            return ResourceManager.GetString("GrilleGrilleTrancheHorizontale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleTrancheVerticale.
    /// </summary>
    public static string GrilleGrilleTrancheVerticale {
        get {
            return ResourceManager.GetString("GrilleGrilleTrancheVerticale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IsFiscal.
    /// </summary>
    public static string GrilleIsFiscal {
        get {
            return ResourceManager.GetString("GrilleIsFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string GrilleLibelle {
        get {
            return ResourceManager.GetString("GrilleLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à OperateurHorizontal.
    /// </summary>
    public static string GrilleOperateurHorizontal {
        get {
            return ResourceManager.GetString("GrilleOperateurHorizontal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à OperateurVertical.
    /// </summary>
    public static string GrilleOperateurVertical {
        get {
            return ResourceManager.GetString("GrilleOperateurVertical", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Résultat de grille.
    /// </summary>
    public static string GrilleResultat {
        get {
            return ResourceManager.GetString("GrilleResultat", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeGrille.
    /// </summary>
    public static string GrilleResultatCodeGrille {
        get {
            return ResourceManager.GetString("GrilleResultatCodeGrille", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleTrancheLigneHorizontale.
    /// </summary>
    public static string GrilleResultatIdGrilleTrancheLigneHorizontale {
        get {
            return ResourceManager.GetString("GrilleResultatIdGrilleTrancheLigneHorizontale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleTrancheLigneVerticale.
    /// </summary>
    public static string GrilleResultatIdGrilleTrancheLigneVerticale {
        get {
            return ResourceManager.GetString("GrilleResultatIdGrilleTrancheLigneVerticale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleVersion.
    /// </summary>
    public static string GrilleResultatIdGrilleVersion {
        get {
            return ResourceManager.GetString("GrilleResultatIdGrilleVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string GrilleResultatValeur {
        get {
            return ResourceManager.GetString("GrilleResultatValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string GrilleResultatValeurDomaine {
        get {
            return ResourceManager.GetString("GrilleResultatValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string GrilleResultatValeurStockee {
        get {
            return ResourceManager.GetString("GrilleResultatValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tranche de grille.
    /// </summary>
    public static string GrilleTranche {
        get {
            return ResourceManager.GetString("GrilleTranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleVersion.
    /// </summary>
    public static string GrilleTrancheIdGrilleVersion {
        get {
            return ResourceManager.GetString("GrilleTrancheIdGrilleVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string GrilleTrancheLibelle {
        get {
            return ResourceManager.GetString("GrilleTrancheLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Ligne de tranche de grille.
    /// </summary>
    public static string GrilleTrancheLigne {
        get {
            return ResourceManager.GetString("GrilleTrancheLigne", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à GrilleTranche.
    /// </summary>
    public static string GrilleTrancheLigneIdGrilleTranche {
        get {
            return ResourceManager.GetString("GrilleTrancheLigneIdGrilleTranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Numéro.
    /// </summary>
    public static string GrilleTrancheLigneNumero {
        get {
            return ResourceManager.GetString("GrilleTrancheLigneNumero", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string GrilleTrancheLigneValeur {
        get {
            return ResourceManager.GetString("GrilleTrancheLigneValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string GrilleTrancheLigneValeurDomaine {
        get {
            return ResourceManager.GetString("GrilleTrancheLigneValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string GrilleTrancheLigneValeurStockee {
        get {
            return ResourceManager.GetString("GrilleTrancheLigneValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Opérateur.
    /// </summary>
    public static string GrilleTrancheOperateur {
        get {
            return ResourceManager.GetString("GrilleTrancheOperateur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée.
    /// </summary>
    public static string GrilleTrancheValeurTestee {
        get {
            return ResourceManager.GetString("GrilleTrancheValeurTestee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée saisie.
    /// </summary>
    public static string GrilleTrancheValeurTesteeDomaine {
        get {
            return ResourceManager.GetString("GrilleTrancheValeurTesteeDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée stockée.
    /// </summary>
    public static string GrilleTrancheValeurTesteeStockee {
        get {
            return ResourceManager.GetString("GrilleTrancheValeurTesteeStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string GrilleValeur {
        get {
            return ResourceManager.GetString("GrilleValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string GrilleValeurDomaine {
        get {
            return ResourceManager.GetString("GrilleValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string GrilleValeurStockee {
        get {
            return ResourceManager.GetString("GrilleValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée (horizontale).
    /// </summary>
    public static string GrilleValeurTesteeHorizontale {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeHorizontale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée saisie (horizontale).
    /// </summary>
    public static string GrilleValeurTesteeHorizontaleDomaine {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeHorizontaleDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée stockée (horizontale).
    /// </summary>
    public static string GrilleValeurTesteeHorizontaleStockee {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeHorizontaleStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée (verticale).
    /// </summary>
    public static string GrilleValeurTesteeVerticale {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeVerticale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée saisie (verticale).
    /// </summary>
    public static string GrilleValeurTesteeVerticaleDomaine {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeVerticaleDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur testée stockée (verticale).
    /// </summary>
    public static string GrilleValeurTesteeVerticaleStockee {
        get {
            return ResourceManager.GetString("GrilleValeurTesteeVerticaleStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de grille.
    /// </summary>
    public static string GrilleVersion {
        get {
            return ResourceManager.GetString("GrilleVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string GrilleVersionEnCours {
        get {
            return ResourceManager.GetString("GrilleVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Grille.
    /// </summary>
    public static string GrilleVersionIdGrille {
        get {
            return ResourceManager.GetString("GrilleVersionIdGrille", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string GrilleVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("GrilleVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string GrilleVersionValeur {
        get {
            return ResourceManager.GetString("GrilleVersionValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string GrilleVersionValeurDomaine {
        get {
            return ResourceManager.GetString("GrilleVersionValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string GrilleVersionValeurStockee {
        get {
            return ResourceManager.GetString("GrilleVersionValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Groupe de variable.
    /// </summary>
    public static string GroupeVariable {
        get {
            return ResourceManager.GetString("GroupeVariable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string GroupeVariableCode {
        get {
            return ResourceManager.GetString("GroupeVariableCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Description.
    /// </summary>
    public static string GroupeVariableDescription {
        get {
            return ResourceManager.GetString("GroupeVariableDescription", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CadreFrontOuvert.
    /// </summary>
    public static string GroupeVariableFrontOuvert {
        get {
            return ResourceManager.GetString("GroupeVariableFrontOuvert", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string GroupeVariableLibelle {
        get {
            return ResourceManager.GetString("GroupeVariableLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mise à jour du plan de paie.
    /// </summary>
    public static string MiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("MiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date.
    /// </summary>
    public static string MiseAJourPlanPaieDate {
        get {
            return ResourceManager.GetString("MiseAJourPlanPaieDate", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Description.
    /// </summary>
    public static string MiseAJourPlanPaieDescription {
        get {
            return ResourceManager.GetString("MiseAJourPlanPaieDescription", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libéllé.
    /// </summary>
    public static string MiseAJourPlanPaieLibelle {
        get {
            return ResourceManager.GetString("MiseAJourPlanPaieLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base / Taux.
    /// </summary>
    public static string ModeCalculEnumBaseDivTaux {
        get {
            return ResourceManager.GetString("ModeCalculEnumBaseDivTaux", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à (Base + Montant) * Taux.
    /// </summary>
    public static string ModeCalculEnumBaseEtMontant {
        get {
            return ResourceManager.GetString("ModeCalculEnumBaseEtMontant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base * (Pourcentage / 100).
    /// </summary>
    public static string ModeCalculEnumBaseFoisPourcentage {
        get {
            return ResourceManager.GetString("ModeCalculEnumBaseFoisPourcentage", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base * Taux.
    /// </summary>
    public static string ModeCalculEnumBaseFoisTaux {
        get {
            return ResourceManager.GetString("ModeCalculEnumBaseFoisTaux", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant.
    /// </summary>
    public static string ModeCalculEnumMontant {
        get {
            return ResourceManager.GetString("ModeCalculEnumMontant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Modèle de grilles.
    /// </summary>
    public static string ModeleSaisieGrille {
        get {
            return ResourceManager.GetString("ModeleSaisieGrille", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string ModeleSaisieGrilleCode {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à EtablissementDebut.
    /// </summary>
    public static string ModeleSaisieGrilleEtablissementDebut {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleEtablissementDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à EtablissementFin.
    /// </summary>
    public static string ModeleSaisieGrilleEtablissementFin {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleEtablissementFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Favori.
    /// </summary>
    public static string ModeleSaisieGrilleFavori {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleFavori", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string ModeleSaisieGrilleLibelle {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Ligne de modèle de grille.
    /// </summary>
    public static string ModeleSaisieGrilleLigne {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigne", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à DesactiveUtilisateur.
    /// </summary>
    public static string ModeleSaisieGrilleLigneDesactiveUtilisateur {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigneDesactiveUtilisateur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdModeleSaisieGrille.
    /// </summary>
    public static string ModeleSaisieGrilleLigneIdModeleSaisie {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigneIdModeleSaisie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdRubrique.
    /// </summary>
    public static string ModeleSaisieGrilleLigneIdRubrique {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigneIdRubrique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdVariable.
    /// </summary>
    public static string ModeleSaisieGrilleLigneIdVariable {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigneIdVariable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à OrdreColonne.
    /// </summary>
    public static string ModeleSaisieGrilleLigneOrdreColonne {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleLigneOrdreColonne", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ModifieUtilisateur.
    /// </summary>
    public static string ModeleSaisieGrilleModifieUtilisateur {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleModifieUtilisateur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Sélection.
    /// </summary>
    public static string ModeleSaisieGrilleSelection {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelection", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Etablissement.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionEnumEtablissement {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionEnumEtablissement", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Salarié.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionEnumSalarie {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionEnumSalarie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Statut conventionnel.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionEnumStatutConventionnel {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionEnumStatutConventionnel", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdCritereSelection.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionIdCritere {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionIdCritere", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdModeleSaisieGrille.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionIdModeleSaisie {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionIdModeleSaisie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Type de critère de sélection.
    /// </summary>
    public static string ModeleSaisieGrilleSelectionTypeCritere {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleSelectionTypeCritere", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à StatutConventionnelDebut.
    /// </summary>
    public static string ModeleSaisieGrilleStatutConventionnelDebut {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleStatutConventionnelDebut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à StatutConventionnelFin.
    /// </summary>
    public static string ModeleSaisieGrilleStatutConventionnelFin {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleStatutConventionnelFin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tous les établissements.
    /// </summary>
    public static string ModeleSaisieGrilleTousEtablissements {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleTousEtablissements", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tous les salariés.
    /// </summary>
    public static string ModeleSaisieGrilleTousSalaries {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleTousSalaries", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tous les statuts conventionnels.
    /// </summary>
    public static string ModeleSaisieGrilleTousStatuts {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleTousStatuts", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à NombreUtilisations.
    /// </summary>
    public static string ModeleSaisieGrilleUtilise {
        get {
            return ResourceManager.GetString("ModeleSaisieGrilleUtilise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Script.
    /// </summary>
    public static string ModuleScript {
        get {
            return ResourceManager.GetString("ModuleScript", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Nom.
    /// </summary>
    public static string ModuleScriptNom {
        get {
            return ResourceManager.GetString("ModuleScriptNom", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Script.
    /// </summary>
    public static string ModuleScriptScript {
        get {
            return ResourceManager.GetString("ModuleScriptScript", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TypeScript.
    /// </summary>
    public static string ModuleScriptTypeScript {
        get {
            return ResourceManager.GetString("ModuleScriptTypeScript", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Août.
    /// </summary>
    public static string MoisEnumAout {
        get {
            return ResourceManager.GetString("MoisEnumAout", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aucun.
    /// </summary>
    public static string MoisEnumAucun {
        get {
            return ResourceManager.GetString("MoisEnumAucun", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Avril.
    /// </summary>
    public static string MoisEnumAvril {
        get {
            return ResourceManager.GetString("MoisEnumAvril", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Congés.
    /// </summary>
    public static string MoisEnumConges {
        get {
            return ResourceManager.GetString("MoisEnumConges", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Décembre.
    /// </summary>
    public static string MoisEnumDecembre {
        get {
            return ResourceManager.GetString("MoisEnumDecembre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Février.
    /// </summary>
    public static string MoisEnumFevrier {
        get {
            return ResourceManager.GetString("MoisEnumFevrier", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Janvier.
    /// </summary>
    public static string MoisEnumJanvier {
        get {
            return ResourceManager.GetString("MoisEnumJanvier", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Juillet.
    /// </summary>
    public static string MoisEnumJuillet {
        get {
            return ResourceManager.GetString("MoisEnumJuillet", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Juin.
    /// </summary>
    public static string MoisEnumJuin {
        get {
            return ResourceManager.GetString("MoisEnumJuin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mai.
    /// </summary>
    public static string MoisEnumMai {
        get {
            return ResourceManager.GetString("MoisEnumMai", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mars.
    /// </summary>
    public static string MoisEnumMars {
        get {
            return ResourceManager.GetString("MoisEnumMars", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Novembre.
    /// </summary>
    public static string MoisEnumNovembre {
        get {
            return ResourceManager.GetString("MoisEnumNovembre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Octobre.
    /// </summary>
    public static string MoisEnumOctobre {
        get {
            return ResourceManager.GetString("MoisEnumOctobre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Septembre.
    /// </summary>
    public static string MoisEnumSeptembre {
        get {
            return ResourceManager.GetString("MoisEnumSeptembre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tous.
    /// </summary>
    public static string MoisEnumTous {
        get {
            return ResourceManager.GetString("MoisEnumTous", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mois en cours.
    /// </summary>
    public static string MoisPaiementEnumMoisEnCours {
        get {
            return ResourceManager.GetString("MoisPaiementEnumMoisEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mois suivant.
    /// </summary>
    public static string MoisPaiementEnumMoisSuivant {
        get {
            return ResourceManager.GetString("MoisPaiementEnumMoisSuivant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Bulletin.
    /// </summary>
    public static string NatureCumulBulletin {
        get {
            return ResourceManager.GetString("NatureCumulBulletin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Comptabilité.
    /// </summary>
    public static string NatureCumulCompta {
        get {
            return ResourceManager.GetString("NatureCumulCompta", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Dadsu.
    /// </summary>
    public static string NatureCumulDadsu {
        get {
            return ResourceManager.GetString("NatureCumulDadsu", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Annuelle.
    /// </summary>
    public static string PeriodiciteEnumAnnuelle {
        get {
            return ResourceManager.GetString("PeriodiciteEnumAnnuelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aucune.
    /// </summary>
    public static string PeriodiciteEnumAucune {
        get {
            return ResourceManager.GetString("PeriodiciteEnumAucune", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Bimestrielle.
    /// </summary>
    public static string PeriodiciteEnumBimestrielle {
        get {
            return ResourceManager.GetString("PeriodiciteEnumBimestrielle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mensuelle.
    /// </summary>
    public static string PeriodiciteEnumMensuelle {
        get {
            return ResourceManager.GetString("PeriodiciteEnumMensuelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Semestrielle.
    /// </summary>
    public static string PeriodiciteEnumSemestrielle {
        get {
            return ResourceManager.GetString("PeriodiciteEnumSemestrielle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Trimestrielle.
    /// </summary>
    public static string PeriodiciteEnumTrimestrielle {
        get {
            return ResourceManager.GetString("PeriodiciteEnumTrimestrielle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Profil.
    /// </summary>
    public static string Profil {
        get {
            return ResourceManager.GetString("Profil", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur commune.
    /// </summary>
    public static string ProfilCommun {
        get {
            return ResourceManager.GetString("ProfilCommun", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Label.
    /// </summary>
    public static string ProfilLabel {
        get {
            return ResourceManager.GetString("ProfilLabel", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string ProfilLibelle {
        get {
            return ResourceManager.GetString("ProfilLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Modèle.
    /// </summary>
    public static string ProfilModele {
        get {
            return ResourceManager.GetString("ProfilModele", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string ProfilModeleCode {
        get {
            return ResourceManager.GetString("ProfilModeleCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ConditionAffectation.
    /// </summary>
    public static string ProfilModeleConditionAffectation {
        get {
            return ResourceManager.GetString("ProfilModeleConditionAffectation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TypeProfil.
    /// </summary>
    public static string ProfilTypeProfil {
        get {
            return ResourceManager.GetString("ProfilTypeProfil", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de recherche de la période du cumul.
    /// </summary>
    public static string RechercheDatePeriodeCumul {
        get {
            return ResourceManager.GetString("RechercheDatePeriodeCumul", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Date de recherche de la période de travail.
    /// </summary>
    public static string RechercheDatePeriodeTravail {
        get {
            return ResourceManager.GetString("RechercheDatePeriodeTravail", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Risque.
    /// </summary>
    public static string Risque {
        get {
            return ResourceManager.GetString("Risque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string RisqueAffichageDetailCadre {
        get {
            return ResourceManager.GetString("RisqueAffichageDetailCadre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string RisqueAffichageDetailNonCadre {
        get {
            return ResourceManager.GetString("RisqueAffichageDetailNonCadre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string RisqueCode {
        get {
            return ResourceManager.GetString("RisqueCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RisqueEstFiscal {
        get {
            return ResourceManager.GetString("RisqueEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à BulletinBase.
    /// </summary>
    public static string RisqueImpressionBase {
        get {
            return ResourceManager.GetString("RisqueImpressionBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à BulletinTaux.
    /// </summary>
    public static string RisqueImpressionTaux {
        get {
            return ResourceManager.GetString("RisqueImpressionTaux", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à BulletinTauxPatronal.
    /// </summary>
    public static string RisqueImpressionTauxPatronal {
        get {
            return ResourceManager.GetString("RisqueImpressionTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à BulletinTauxSalarial.
    /// </summary>
    public static string RisqueImpressionTauxSalarial {
        get {
            return ResourceManager.GetString("RisqueImpressionTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RisqueIsFiscal {
        get {
            return ResourceManager.GetString("RisqueIsFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string RisqueLibelle {
        get {
            return ResourceManager.GetString("RisqueLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à SousRisqueVersions.
    /// </summary>
    public static string RisqueSousRisqueVersions {
        get {
            return ResourceManager.GetString("RisqueSousRisqueVersions", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de risque.
    /// </summary>
    public static string RisqueVersion {
        get {
            return ResourceManager.GetString("RisqueVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à AffichageDetailCadre.
    /// </summary>
    public static string RisqueVersionAffichageDetailCadre {
        get {
            return ResourceManager.GetString("RisqueVersionAffichageDetailCadre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à AffichageDetailNonCadre.
    /// </summary>
    public static string RisqueVersionAffichageDetailNonCadre {
        get {
            return ResourceManager.GetString("RisqueVersionAffichageDetailNonCadre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string RisqueVersionCode {
        get {
            return ResourceManager.GetString("RisqueVersionCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string RisqueVersionEnCours {
        get {
            return ResourceManager.GetString("RisqueVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string RisqueVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("RisqueVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Risque.
    /// </summary>
    public static string RisqueVersionIdRisque {
        get {
            return ResourceManager.GetString("RisqueVersionIdRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ImpressionBase.
    /// </summary>
    public static string RisqueVersionImpressionBase {
        get {
            return ResourceManager.GetString("RisqueVersionImpressionBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ImpressionTaux.
    /// </summary>
    public static string RisqueVersionImpressionTaux {
        get {
            return ResourceManager.GetString("RisqueVersionImpressionTaux", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ImpressionTauxPatronal.
    /// </summary>
    public static string RisqueVersionImpressionTauxPatronal {
        get {
            return ResourceManager.GetString("RisqueVersionImpressionTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ImpressionTauxSalarial.
    /// </summary>
    public static string RisqueVersionImpressionTauxSalarial {
        get {
            return ResourceManager.GetString("RisqueVersionImpressionTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string RisqueVersionLibelle {
        get {
            return ResourceManager.GetString("RisqueVersionLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rubrique.
    /// </summary>
    public static string Rubrique {
        get {
            return ResourceManager.GetString("Rubrique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rubrique Active.
    /// </summary>
    public static string RubriqueActive {
        get {
            return ResourceManager.GetString("RubriqueActive", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aide.
    /// </summary>
    public static string RubriqueAide {
        get {
            return ResourceManager.GetString("RubriqueAide", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aide.
    /// </summary>
    public static string RubriqueAideAssistant {
        get {
            return ResourceManager.GetString("RubriqueAideAssistant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base.
    /// </summary>
    public static string RubriqueBase {
        get {
            return ResourceManager.GetString("RubriqueBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string RubriqueCode {
        get {
            return ResourceManager.GetString("RubriqueCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Assiette.
    /// </summary>
    public static string RubriqueCodeAssiette {
        get {
            return ResourceManager.GetString("RubriqueCodeAssiette", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeAssietteDUCS.
    /// </summary>
    public static string RubriqueCodeAssietteDUCS {
        get {
            return ResourceManager.GetString("RubriqueCodeAssietteDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeConditionSpecialeCotisationDUCS.
    /// </summary>
    public static string RubriqueCodeConditionSpecialeCotisationDUCS {
        get {
            return ResourceManager.GetString("RubriqueCodeConditionSpecialeCotisationDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeDUCS.
    /// </summary>
    public static string RubriqueCodeDUCS {
        get {
            return ResourceManager.GetString("RubriqueCodeDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeInseeCommune.
    /// </summary>
    public static string RubriqueCodeInseeCommune {
        get {
            return ResourceManager.GetString("RubriqueCodeInseeCommune", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodePopulationNormeDUCS.
    /// </summary>
    public static string RubriqueCodePopulationNormeDUCS {
        get {
            return ResourceManager.GetString("RubriqueCodePopulationNormeDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeTranche.
    /// </summary>
    public static string RubriqueCodeTranche {
        get {
            return ResourceManager.GetString("RubriqueCodeTranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ConditionAffectation.
    /// </summary>
    public static string RubriqueConditionAffectation {
        get {
            return ResourceManager.GetString("RubriqueConditionAffectation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ConditionApplication.
    /// </summary>
    public static string RubriqueConditionApplication {
        get {
            return ResourceManager.GetString("RubriqueConditionApplication", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à RubriqueDateRegularisation.
    /// </summary>
    public static string RubriqueDateRegularisation {
        get {
            return ResourceManager.GetString("RubriqueDateRegularisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RubriqueEstFiscal {
        get {
            return ResourceManager.GetString("RubriqueEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Est une rubrique de cotisations fiscales.
    /// </summary>
    public static string RubriqueEstRubriqueCotisationFiscale {
        get {
            return ResourceManager.GetString("RubriqueEstRubriqueCotisationFiscale", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ExclueGarantieNetAPayer.
    /// </summary>
    public static string RubriqueExclueGarantieNetAPayer {
        get {
            return ResourceManager.GetString("RubriqueExclueGarantieNetAPayer", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeCommune.
    /// </summary>
    public static string RubriqueFoceAffichage {
        get {
            return ResourceManager.GetString("RubriqueFoceAffichage", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ForceAffichage.
    /// </summary>
    public static string RubriqueForceAffichage {
        get {
            return ResourceManager.GetString("RubriqueForceAffichage", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à FrontActivee.
    /// </summary>
    public static string RubriqueFrontActivee {
        get {
            return ResourceManager.GetString("RubriqueFrontActivee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à FrontFavori.
    /// </summary>
    public static string RubriqueFrontFavori {
        get {
            return ResourceManager.GetString("RubriqueFrontFavori", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à FrontSaisieElements.
    /// </summary>
    public static string RubriqueFrontSaisieElements {
        get {
            return ResourceManager.GetString("RubriqueFrontSaisieElements", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Assiette.
    /// </summary>
    public static string RubriqueIdAssiette {
        get {
            return ResourceManager.GetString("RubriqueIdAssiette", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CodeDUCS.
    /// </summary>
    public static string RubriqueIdCodeDUCS {
        get {
            return ResourceManager.GetString("RubriqueIdCodeDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RubriqueIdOrganisme {
        get {
            return ResourceManager.GetString("RubriqueIdOrganisme", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base.
    /// </summary>
    public static string RubriqueIdRubriqueModele {
        get {
            return ResourceManager.GetString("RubriqueIdRubriqueModele", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RubriqueIdSousRisque {
        get {
            return ResourceManager.GetString("RubriqueIdSousRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tranche.
    /// </summary>
    public static string RubriqueIdTranche {
        get {
            return ResourceManager.GetString("RubriqueIdTranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string RubriqueIsFiscal {
        get {
            return ResourceManager.GetString("RubriqueIsFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à FromWizard.
    /// </summary>
    public static string RubriqueIsFromWizard {
        get {
            return ResourceManager.GetString("RubriqueIsFromWizard", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string RubriqueLibelle {
        get {
            return ResourceManager.GetString("RubriqueLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à LibelleAssistant.
    /// </summary>
    public static string RubriqueLibelleAssistant {
        get {
            return ResourceManager.GetString("RubriqueLibelleAssistant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à LibelleCodeDUCS.
    /// </summary>
    public static string RubriqueLibelleCodeDUCS {
        get {
            return ResourceManager.GetString("RubriqueLibelleCodeDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à LibelleCourt.
    /// </summary>
    public static string RubriqueLibelleCourt {
        get {
            return ResourceManager.GetString("RubriqueLibelleCourt", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Mode de calcul.
    /// </summary>
    public static string RubriqueModeCalcul {
        get {
            return ResourceManager.GetString("RubriqueModeCalcul", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MoisActivation.
    /// </summary>
    public static string RubriqueMoisActivation {
        get {
            return ResourceManager.GetString("RubriqueMoisActivation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MoisInitialisation.
    /// </summary>
    public static string RubriqueMoisInitialisation {
        get {
            return ResourceManager.GetString("RubriqueMoisInitialisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MoisRegularisation.
    /// </summary>
    public static string RubriqueMoisRegularisation {
        get {
            return ResourceManager.GetString("RubriqueMoisRegularisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant patronal.
    /// </summary>
    public static string RubriqueMontantPatronal {
        get {
            return ResourceManager.GetString("RubriqueMontantPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant salarial.
    /// </summary>
    public static string RubriqueMontantSalarial {
        get {
            return ResourceManager.GetString("RubriqueMontantSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Ordre.
    /// </summary>
    public static string RubriqueOrdre {
        get {
            return ResourceManager.GetString("RubriqueOrdre", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Périodicée.
    /// </summary>
    public static string RubriquePeriodicite {
        get {
            return ResourceManager.GetString("RubriquePeriodicite", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à QualifiantAGFFAPEC.
    /// </summary>
    public static string RubriqueQualifiantAGFFAPEC {
        get {
            return ResourceManager.GetString("RubriqueQualifiantAGFFAPEC", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à QualifiantAssietteDUCS.
    /// </summary>
    public static string RubriqueQualifiantAssietteDUCS {
        get {
            return ResourceManager.GetString("RubriqueQualifiantAssietteDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Qualifiant.
    /// </summary>
    public static string RubriqueQualifiantLigneCotisationDUCS {
        get {
            return ResourceManager.GetString("RubriqueQualifiantLigneCotisationDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ReinitialisationSortieDuSalarie.
    /// </summary>
    public static string RubriqueReinitialisationSortieDuSalarie {
        get {
            return ResourceManager.GetString("RubriqueReinitialisationSortieDuSalarie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Sens.
    /// </summary>
    public static string RubriqueSens {
        get {
            return ResourceManager.GetString("RubriqueSens", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Sous risque.
    /// </summary>
    public static string RubriqueSousRisque {
        get {
            return ResourceManager.GetString("RubriqueSousRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux patronal.
    /// </summary>
    public static string RubriqueTauxPatronal {
        get {
            return ResourceManager.GetString("RubriqueTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux salarial.
    /// </summary>
    public static string RubriqueTauxSalarial {
        get {
            return ResourceManager.GetString("RubriqueTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TypeModele.
    /// </summary>
    public static string RubriqueTypeModele {
        get {
            return ResourceManager.GetString("RubriqueTypeModele", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TypeOrganisme.
    /// </summary>
    public static string RubriqueTypeOrganisme {
        get {
            return ResourceManager.GetString("RubriqueTypeOrganisme", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TypeRubrique.
    /// </summary>
    public static string RubriqueTypeRubrique {
        get {
            return ResourceManager.GetString("RubriqueTypeRubrique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Versement.
    /// </summary>
    public static string RubriqueVersement {
        get {
            return ResourceManager.GetString("RubriqueVersement", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Transport.
    /// </summary>
    public static string RubriqueVersementTransport {
        get {
            return ResourceManager.GetString("RubriqueVersementTransport", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de rubrique.
    /// </summary>
    public static string RubriqueVersion {
        get {
            return ResourceManager.GetString("RubriqueVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base.
    /// </summary>
    public static string RubriqueVersionBase {
        get {
            return ResourceManager.GetString("RubriqueVersionBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string RubriqueVersionEnCours {
        get {
            return ResourceManager.GetString("RubriqueVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string RubriqueVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("RubriqueVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rubrique.
    /// </summary>
    public static string RubriqueVersionIdRubrique {
        get {
            return ResourceManager.GetString("RubriqueVersionIdRubrique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à IdSousRisque.
    /// </summary>
    public static string RubriqueVersionIdSousRisque {
        get {
            return ResourceManager.GetString("RubriqueVersionIdSousRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant patronal.
    /// </summary>
    public static string RubriqueVersionMontantPatronal {
        get {
            return ResourceManager.GetString("RubriqueVersionMontantPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant salarial.
    /// </summary>
    public static string RubriqueVersionMontantSalarial {
        get {
            return ResourceManager.GetString("RubriqueVersionMontantSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux patronal.
    /// </summary>
    public static string RubriqueVersionTauxPatronal {
        get {
            return ResourceManager.GetString("RubriqueVersionTauxPatronal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux salarial.
    /// </summary>
    public static string RubriqueVersionTauxSalarial {
        get {
            return ResourceManager.GetString("RubriqueVersionTauxSalarial", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Gain.
    /// </summary>
    public static string SensEnumGain {
        get {
            return ResourceManager.GetString("SensEnumGain", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Retenue.
    /// </summary>
    public static string SensEnumRetenue {
        get {
            return ResourceManager.GetString("SensEnumRetenue", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Sous risque.
    /// </summary>
    public static string SousRisque {
        get {
            return ResourceManager.GetString("SousRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string SousRisqueCode {
        get {
            return ResourceManager.GetString("SousRisqueCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string SousRisqueEstFiscal {
        get {
            return ResourceManager.GetString("SousRisqueEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Risque.
    /// </summary>
    public static string SousRisqueIdRisque {
        get {
            return ResourceManager.GetString("SousRisqueIdRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string SousRisqueIsFiscal {
        get {
            return ResourceManager.GetString("SousRisqueIsFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string SousRisqueLibelle {
        get {
            return ResourceManager.GetString("SousRisqueLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Risque.
    /// </summary>
    public static string SousRisqueRisque {
        get {
            return ResourceManager.GetString("SousRisqueRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rubrique versions.
    /// </summary>
    public static string SousRisqueRubriqueVersions {
        get {
            return ResourceManager.GetString("SousRisqueRubriqueVersions", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de sous risque.
    /// </summary>
    public static string SousRisqueVersion {
        get {
            return ResourceManager.GetString("SousRisqueVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string SousRisqueVersionCode {
        get {
            return ResourceManager.GetString("SousRisqueVersionCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string SousRisqueVersionEnCours {
        get {
            return ResourceManager.GetString("SousRisqueVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string SousRisqueVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("SousRisqueVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Risque.
    /// </summary>
    public static string SousRisqueVersionIdRisque {
        get {
            return ResourceManager.GetString("SousRisqueVersionIdRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à RisqueVersion.
    /// </summary>
    public static string SousRisqueVersionIdRisqueVersion {
        get {
            return ResourceManager.GetString("SousRisqueVersionIdRisqueVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à SousRisque.
    /// </summary>
    public static string SousRisqueVersionIdSousRisque {
        get {
            return ResourceManager.GetString("SousRisqueVersionIdSousRisque", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string SousRisqueVersionLibelle {
        get {
            return ResourceManager.GetString("SousRisqueVersionLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Theme variable.
    /// </summary>
    public static string ThemeVariable {
        get {
            return ResourceManager.GetString("ThemeVariable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string ThemeVariableCode {
        get {
            return ResourceManager.GetString("ThemeVariableCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libellé.
    /// </summary>
    public static string ThemeVariableLibelle {
        get {
            return ResourceManager.GetString("ThemeVariableLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Profils affectés.
    /// </summary>
    public static string TousProfilsEnumProfilsAffectes {
        get {
            return ResourceManager.GetString("TousProfilsEnumProfilsAffectes", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Profils modifiés.
    /// </summary>
    public static string TousProfilsEnumProfilsModifies {
        get {
            return ResourceManager.GetString("TousProfilsEnumProfilsModifies", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tous.
    /// </summary>
    public static string TousProfilsEnumTous {
        get {
            return ResourceManager.GetString("TousProfilsEnumTous", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tranche.
    /// </summary>
    public static string Tranche {
        get {
            return ResourceManager.GetString("Tranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Code.
    /// </summary>
    public static string TrancheCode {
        get {
            return ResourceManager.GetString("TrancheCode", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string TrancheEstFiscal {
        get {
            return ResourceManager.GetString("TrancheEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Libéllé.
    /// </summary>
    public static string TrancheLibelle {
        get {
            return ResourceManager.GetString("TrancheLibelle", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plafond.
    /// </summary>
    public static string TranchePlafond {
        get {
            return ResourceManager.GetString("TranchePlafond", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plancher.
    /// </summary>
    public static string TranchePlancher {
        get {
            return ResourceManager.GetString("TranchePlancher", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rapport au plafond.
    /// </summary>
    public static string TrancheRapportPlafond {
        get {
            return ResourceManager.GetString("TrancheRapportPlafond", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Rapport au plancher.
    /// </summary>
    public static string TrancheRapportPlancher {
        get {
            return ResourceManager.GetString("TrancheRapportPlancher", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tranche des réferences.
    /// </summary>
    public static string TrancheRapportReference {
        get {
            return ResourceManager.GetString("TrancheRapportReference", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de tranche.
    /// </summary>
    public static string TrancheVersion {
        get {
            return ResourceManager.GetString("TrancheVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string TrancheVersionEnCours {
        get {
            return ResourceManager.GetString("TrancheVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à MiseAJourPlanPaie.
    /// </summary>
    public static string TrancheVersionIdMiseAJourPlanPaie {
        get {
            return ResourceManager.GetString("TrancheVersionIdMiseAJourPlanPaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Tranche.
    /// </summary>
    public static string TrancheVersionIdTranche {
        get {
            return ResourceManager.GetString("TrancheVersionIdTranche", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plafond.
    /// </summary>
    public static string TrancheVersionPlafond {
        get {
            return ResourceManager.GetString("TrancheVersionPlafond", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Plancher.
    /// </summary>
    public static string TrancheVersionPlancher {
        get {
            return ResourceManager.GetString("TrancheVersionPlancher", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à TrancheRapportReference.
    /// </summary>
    public static string TrancheVersionRapportReference {
        get {
            return ResourceManager.GetString("TrancheVersionRapportReference", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Frais de santé.
    /// </summary>
    public static string TypeModeleEnumFraisSante {
        get {
            return ResourceManager.GetString("TypeModeleEnumFraisSante", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Non soumise.
    /// </summary>
    public static string TypeModeleEnumNonSoumise {
        get {
            return ResourceManager.GetString("TypeModeleEnumNonSoumise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Prévoyance.
    /// </summary>
    public static string TypeModeleEnumPrevoyance {
        get {
            return ResourceManager.GetString("TypeModeleEnumPrevoyance", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Prime.
    /// </summary>
    public static string TypeModeleEnumPrime {
        get {
            return ResourceManager.GetString("TypeModeleEnumPrime", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Retraite supplémentaire.
    /// </summary>
    public static string TypeModeleEnumRetraiteSupplementaire {
        get {
            return ResourceManager.GetString("TypeModeleEnumRetraiteSupplementaire", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Egal.
    /// </summary>
    public static string TypeOperateurEnumEgal {
        get {
            return ResourceManager.GetString("TypeOperateurEnumEgal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Inférieur.
    /// </summary>
    public static string TypeOperateurEnumInferieur {
        get {
            return ResourceManager.GetString("TypeOperateurEnumInferieur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Inférieur ou Egal.
    /// </summary>
    public static string TypeOperateurEnumInferieurEgal {
        get {
            return ResourceManager.GetString("TypeOperateurEnumInferieurEgal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Supérieur.
    /// </summary>
    public static string TypeOperateurEnumSuperieur {
        get {
            return ResourceManager.GetString("TypeOperateurEnumSuperieur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Supérieur ou Egal.
    /// </summary>
    public static string TypeOperateurEnumSuperieurEgal {
        get {
            return ResourceManager.GetString("TypeOperateurEnumSuperieurEgal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Bulletin.
    /// </summary>
    public static string TypeProfilEnumBulletin {
        get {
            return ResourceManager.GetString("TypeProfilEnumBulletin", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Commun.
    /// </summary>
    public static string TypeProfilEnumCommun {
        get {
            return ResourceManager.GetString("TypeProfilEnumCommun", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Convention.
    /// </summary>
    public static string TypeProfilEnumConvention {
        get {
            return ResourceManager.GetString("TypeProfilEnumConvention", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Etablissement.
    /// </summary>
    public static string TypeProfilEnumEtablissement {
        get {
            return ResourceManager.GetString("TypeProfilEnumEtablissement", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Modèle.
    /// </summary>
    public static string TypeProfilEnumModele {
        get {
            return ResourceManager.GetString("TypeProfilEnumModele", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Région.
    /// </summary>
    public static string TypeProfilEnumRegion {
        get {
            return ResourceManager.GetString("TypeProfilEnumRegion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Salarié.
    /// </summary>
    public static string TypeProfilEnumSalarie {
        get {
            return ResourceManager.GetString("TypeProfilEnumSalarie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Société.
    /// </summary>
    public static string TypeProfilEnumSociete {
        get {
            return ResourceManager.GetString("TypeProfilEnumSociete", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Statut.
    /// </summary>
    public static string TypeProfilEnumStatut {
        get {
            return ResourceManager.GetString("TypeProfilEnumStatut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Brut.
    /// </summary>
    public static string TypeRubriqueEnumBrut {
        get {
            return ResourceManager.GetString("TypeRubriqueEnumBrut", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Cotisation.
    /// </summary>
    public static string TypeRubriqueEnumCotisation {
        get {
            return ResourceManager.GetString("TypeRubriqueEnumCotisation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Non soumise.
    /// </summary>
    public static string TypeRubriqueEnumNonSoumise {
        get {
            return ResourceManager.GetString("TypeRubriqueEnumNonSoumise", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Pas.
    /// </summary>
    public static string TypeRubriqueEnumPas {
        get {
            return ResourceManager.GetString("TypeRubriqueEnumPas", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Base.
    /// </summary>
    public static string TypeScaleEnumBase {
        get {
            return ResourceManager.GetString("TypeScaleEnumBase", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Décimal.
    /// </summary>
    public static string TypeScaleEnumDecimal {
        get {
            return ResourceManager.GetString("TypeScaleEnumDecimal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Entier.
    /// </summary>
    public static string TypeScaleEnumEntier {
        get {
            return ResourceManager.GetString("TypeScaleEnumEntier", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant.
    /// </summary>
    public static string TypeScaleEnumMontant {
        get {
            return ResourceManager.GetString("TypeScaleEnumMontant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Taux.
    /// </summary>
    public static string TypeScaleEnumTaux {
        get {
            return ResourceManager.GetString("TypeScaleEnumTaux", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Assedic.
    /// </summary>
    public static string TypeScriptEnumAssedic {
        get {
            return ResourceManager.GetString("TypeScriptEnumAssedic", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Dadsu.
    /// </summary>
    public static string TypeScriptEnumDadsu {
        get {
            return ResourceManager.GetString("TypeScriptEnumDadsu", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à DUCS.
    /// </summary>
    public static string TypeScriptEnumDUCS {
        get {
            return ResourceManager.GetString("TypeScriptEnumDUCS", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Grilles.
    /// </summary>
    public static string TypeScriptEnumGrilles {
        get {
            return ResourceManager.GetString("TypeScriptEnumGrilles", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Core.
    /// </summary>
    public static string TypeScriptEnumSage {
        get {
            return ResourceManager.GetString("TypeScriptEnumSage", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Technique.
    /// </summary>
    public static string TypeScriptEnumTechnique {
        get {
            return ResourceManager.GetString("TypeScriptEnumTechnique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Utilisateur.
    /// </summary>
    public static string TypeScriptEnumUtilisateur {
        get {
            return ResourceManager.GetString("TypeScriptEnumUtilisateur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Variables.
    /// </summary>
    public static string TypeScriptEnumVariables {
        get {
            return ResourceManager.GetString("TypeScriptEnumVariables", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aucune.
    /// </summary>
    public static string UniteEnumAucune {
        get {
            return ResourceManager.GetString("UniteEnumAucune", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Euros.
    /// </summary>
    public static string UniteEnumEuros {
        get {
            return ResourceManager.GetString("UniteEnumEuros", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Heures.
    /// </summary>
    public static string UniteEnumHeures {
        get {
            return ResourceManager.GetString("UniteEnumHeures", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Jours.
    /// </summary>
    public static string UniteEnumJours {
        get {
            return ResourceManager.GetString("UniteEnumJours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Pourcent.
    /// </summary>
    public static string UniteEnumPourcents {
        get {
            return ResourceManager.GetString("UniteEnumPourcents", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Heures.
    /// </summary>
    public static string ValorisationCompteurEnumHeures {
        get {
            return ResourceManager.GetString("ValorisationCompteurEnumHeures", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Jours.
    /// </summary>
    public static string ValorisationCompteurEnumJours {
        get {
            return ResourceManager.GetString("ValorisationCompteurEnumJours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Montant.
    /// </summary>
    public static string ValorisationCompteurEnumMontant {
        get {
            return ResourceManager.GetString("ValorisationCompteurEnumMontant", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Variable.
    /// </summary>
    public static string Variable {
        get {
            return ResourceManager.GetString("Variable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Aide.
    /// </summary>
    public static string VariableAide {
        get {
            return ResourceManager.GetString("VariableAide", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Alias.
    /// </summary>
    public static string VariableAlias {
        get {
            return ResourceManager.GetString("VariableAlias", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Alias doit être unique dans le plan de paie.
    /// </summary>
    public static string VariableAliasUnique {
        get {
            return ResourceManager.GetString("VariableAliasUnique", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à CalculDecalageDesactive.
    /// </summary>
    public static string VariableCalculDecalageDesactive {
        get {
            return ResourceManager.GetString("VariableCalculDecalageDesactive", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ConditionAffectation.
    /// </summary>
    public static string VariableConditionAffectation {
        get {
            return ResourceManager.GetString("VariableConditionAffectation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Déclenchement du calcul.
    /// </summary>
    public static string VariableDeclenchementCalcul {
        get {
            return ResourceManager.GetString("VariableDeclenchementCalcul", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Désactiver variable.
    /// </summary>
    public static string VariableDesactivee {
        get {
            return ResourceManager.GetString("VariableDesactivee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à EstConditionAffectation.
    /// </summary>
    public static string VariableEstConditionAffectation {
        get {
            return ResourceManager.GetString("VariableEstConditionAffectation", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string VariableEstFiscal {
        get {
            return ResourceManager.GetString("VariableEstFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Corbeille activée.
    /// </summary>
    public static string VariableFrontActivee {
        get {
            return ResourceManager.GetString("VariableFrontActivee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Corbeille favorite.
    /// </summary>
    public static string VariableFrontFavori {
        get {
            return ResourceManager.GetString("VariableFrontFavori", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à FrontSaisieElements.
    /// </summary>
    public static string VariableFrontSaisieElements {
        get {
            return ResourceManager.GetString("VariableFrontSaisieElements", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Fiscal.
    /// </summary>
    public static string VariableIsFiscal {
        get {
            return ResourceManager.GetString("VariableIsFiscal", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Niveau.
    /// </summary>
    public static string VariableNiveau {
        get {
            return ResourceManager.GetString("VariableNiveau", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string VariableValeur {
        get {
            return ResourceManager.GetString("VariableValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string VariableValeurDomaine {
        get {
            return ResourceManager.GetString("VariableValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string VariableValeurStockee {
        get {
            return ResourceManager.GetString("VariableValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à ValeurUnite.
    /// </summary>
    public static string VariableValeurUnite {
        get {
            return ResourceManager.GetString("VariableValeurUnite", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Version de variable.
    /// </summary>
    public static string VariableVersion {
        get {
            return ResourceManager.GetString("VariableVersion", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à En cours.
    /// </summary>
    public static string VariableVersionEnCours {
        get {
            return ResourceManager.GetString("VariableVersionEnCours", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à VariableVersionIdMiseAJourPlanPlaie.
    /// </summary>
    public static string VariableVersionIdMiseAJourPlanPlaie {
        get {
            return ResourceManager.GetString("VariableVersionIdMiseAJourPlanPlaie", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Variable.
    /// </summary>
    public static string VariableVersionIdVariable {
        get {
            return ResourceManager.GetString("VariableVersionIdVariable", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur.
    /// </summary>
    public static string VariableVersionValeur {
        get {
            return ResourceManager.GetString("VariableVersionValeur", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur saisie.
    /// </summary>
    public static string VariableVersionValeurDomaine {
        get {
            return ResourceManager.GetString("VariableVersionValeurDomaine", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à Valeur stockée.
    /// </summary>
    public static string VariableVersionValeurStockee {
        get {
            return ResourceManager.GetString("VariableVersionValeurStockee", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à A terme.
    /// </summary>
    public static string VersementEnumATerme {
        get {
            return ResourceManager.GetString("VersementEnumATerme", resourceCulture);
        }
    }
    
    /// <summary>
    ///   Recherche une chaîne localisée semblable à A terme échu.
    /// </summary>
    public static string VersementEnumATermeEchu {
        get {
            return ResourceManager.GetString("VersementEnumATermeEchu", resourceCulture);
        }
    }
    }
}
