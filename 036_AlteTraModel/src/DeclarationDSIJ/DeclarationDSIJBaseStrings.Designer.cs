namespace AlteTra.Model.DeclarationDSIJ {
    
    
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
    public class DeclarationDSIJBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DeclarationDSIJBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings", typeof(DeclarationDSIJBaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Calcul DSIJ.
        /// </summary>
        public static string CalculDSIJ {
            get {
                return ResourceManager.GetString("CalculDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalculDSIJCode {
            get {
                return ResourceManager.GetString("CalculDSIJCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration externe.
        /// </summary>
        public static string CalculDSIJDonneeExterne {
            get {
                return ResourceManager.GetString("CalculDSIJDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string CalculDSIJFormule {
            get {
                return ResourceManager.GetString("CalculDSIJFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul DSIJ attaché.
        /// </summary>
        public static string CalculDSIJInterface {
            get {
                return ResourceManager.GetString("CalculDSIJInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalculDSIJInterfaceCode {
            get {
                return ResourceManager.GetString("CalculDSIJInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string CalculDSIJInterfaceFormule {
            get {
                return ResourceManager.GetString("CalculDSIJInterfaceFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalculDSIJInterfaceLibelle {
            get {
                return ResourceManager.GetString("CalculDSIJInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de calcul.
        /// </summary>
        public static string CalculDSIJInterfaceTypeCalcul {
            get {
                return ResourceManager.GetString("CalculDSIJInterfaceTypeCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone DSIJ.
        /// </summary>
        public static string CalculDSIJInterfaceZoneDSIJ {
            get {
                return ResourceManager.GetString("CalculDSIJInterfaceZoneDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé de calcul DSIJ.
        /// </summary>
        public static string CalculDSIJLibelle {
            get {
                return ResourceManager.GetString("CalculDSIJLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul DSIJ modèle.
        /// </summary>
        public static string CalculDSIJModel {
            get {
                return ResourceManager.GetString("CalculDSIJModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalculDSIJModelCode {
            get {
                return ResourceManager.GetString("CalculDSIJModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration externe.
        /// </summary>
        public static string CalculDSIJModelDonneeExterne {
            get {
                return ResourceManager.GetString("CalculDSIJModelDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string CalculDSIJModelFormule {
            get {
                return ResourceManager.GetString("CalculDSIJModelFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalculDSIJModelLibelle {
            get {
                return ResourceManager.GetString("CalculDSIJModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type calcul.
        /// </summary>
        public static string CalculDSIJModelTypeCalcul {
            get {
                return ResourceManager.GetString("CalculDSIJModelTypeCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone DSIJ.
        /// </summary>
        public static string CalculDSIJModelZoneDSIJ {
            get {
                return ResourceManager.GetString("CalculDSIJModelZoneDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de calcul.
        /// </summary>
        public static string CalculDSIJTypeCalcul {
            get {
                return ResourceManager.GetString("CalculDSIJTypeCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zone DSIJ.
        /// </summary>
        public static string CalculDSIJZoneDSIJ {
            get {
                return ResourceManager.GetString("CalculDSIJZoneDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration unique d&apos;impot sur les revenus.
        /// </summary>
        public static string DSIJ {
            get {
                return ResourceManager.GetString("DSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action.
        /// </summary>
        public static string DSIJAction {
            get {
                return ResourceManager.GetString("DSIJAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt.
        /// </summary>
        public static string DSIJArret {
            get {
                return ResourceManager.GetString("DSIJArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de reprise.
        /// </summary>
        public static string DSIJArretDateReprise {
            get {
                return ResourceManager.GetString("DSIJArretDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier jour de travail.
        /// </summary>
        public static string DSIJArretDernierJourTravail {
            get {
                return ResourceManager.GetString("DSIJArretDernierJourTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJArretIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJArretIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt attaché.
        /// </summary>
        public static string DSIJArretInterface {
            get {
                return ResourceManager.GetString("DSIJArretInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de reprise.
        /// </summary>
        public static string DSIJArretInterfaceDateReprise {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier jour de travail.
        /// </summary>
        public static string DSIJArretInterfaceDernierJourTravail {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceDernierJourTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJArretInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJArretInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;interruption.
        /// </summary>
        public static string DSIJArretInterfaceMotif {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de reprise.
        /// </summary>
        public static string DSIJArretInterfaceTypeRepriseActivite {
            get {
                return ResourceManager.GetString("DSIJArretInterfaceTypeRepriseActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arrêt modèle.
        /// </summary>
        public static string DSIJArretModel {
            get {
                return ResourceManager.GetString("DSIJArretModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de reprise.
        /// </summary>
        public static string DSIJArretModelDateReprise {
            get {
                return ResourceManager.GetString("DSIJArretModelDateReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier jour de travail.
        /// </summary>
        public static string DSIJArretModelDernierJourTravail {
            get {
                return ResourceManager.GetString("DSIJArretModelDernierJourTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJArretModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJArretModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;interruption.
        /// </summary>
        public static string DSIJArretModelMotif {
            get {
                return ResourceManager.GetString("DSIJArretModelMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de reprise.
        /// </summary>
        public static string DSIJArretModelTypeRepriseActivite {
            get {
                return ResourceManager.GetString("DSIJArretModelTypeRepriseActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Motif de l&apos;interruption.
        /// </summary>
        public static string DSIJArretMotif {
            get {
                return ResourceManager.GetString("DSIJArretMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de reprise.
        /// </summary>
        public static string DSIJArretTypeRepriseActivite {
            get {
                return ResourceManager.GetString("DSIJArretTypeRepriseActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre victime.
        /// </summary>
        public static string DSIJAT_AutreVictime {
            get {
                return ResourceManager.GetString("DSIJAT_AutreVictime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;accident.
        /// </summary>
        public static string DSIJAT_DateAccident {
            get {
                return ResourceManager.GetString("DSIJAT_DateAccident", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;embauche.
        /// </summary>
        public static string DSIJAT_DateContratTravail {
            get {
                return ResourceManager.GetString("DSIJAT_DateContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du contrat de travail.
        /// </summary>
        public static string DSIJAT_NoContratTravail {
            get {
                return ResourceManager.GetString("DSIJAT_NoContratTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire minimum mensuel.
        /// </summary>
        public static string DSIJAT_SalaireMinimum {
            get {
                return ResourceManager.GetString("DSIJAT_SalaireMinimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Autre victime.
        /// </summary>
        public static string DSIJAutreVictime {
            get {
                return ResourceManager.GetString("DSIJAutreVictime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données externes du bulletin DSIJ.
        /// </summary>
        public static string DSIJBulletinDonneeExterne {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJBulletinDonneeExterneDateDebut {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJBulletinDonneeExterneDateFin {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début de période.
        /// </summary>
        public static string DSIJBulletinDonneeExterneDebutPeriode {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de la période.
        /// </summary>
        public static string DSIJBulletinDonneeExterneFinPeriode {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJBulletinDonneeExterneIdBulletin {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du salarie lié au bulletin.
        /// </summary>
        public static string DSIJBulletinDonneeExterneIdSalarie {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJBulletinDonneeExterneNumero {
            get {
                return ResourceManager.GetString("DSIJBulletinDonneeExterneNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du salarié.
        /// </summary>
        public static string DSIJCodeSalarie {
            get {
                return ResourceManager.GetString("DSIJCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;accident.
        /// </summary>
        public static string DSIJDateAccident {
            get {
                return ResourceManager.GetString("DSIJDateAccident", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de situation.
        /// </summary>
        public static string DSIJDateDebut {
            get {
                return ResourceManager.GetString("DSIJDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de situation.
        /// </summary>
        public static string DSIJDateFin {
            get {
                return ResourceManager.GetString("DSIJDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance de l&apos;enfant.
        /// </summary>
        public static string DSIJDateNaissanceEnfant {
            get {
                return ResourceManager.GetString("DSIJDateNaissanceEnfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données externes.
        /// </summary>
        public static string DSIJDonneeExterne {
            get {
                return ResourceManager.GetString("DSIJDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJDonneeExterneCode {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début de période.
        /// </summary>
        public static string DSIJDonneeExterneDebutPeriode {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de période.
        /// </summary>
        public static string DSIJDonneeExterneFinPeriode {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJDonneeExterneIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJDonneeExterneIndice {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string DSIJDonneeExterneValeur {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine de valeur.
        /// </summary>
        public static string DSIJDonneeExterneValeurDomaine {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée.
        /// </summary>
        public static string DSIJDonneeExterneValeurStockee {
            get {
                return ResourceManager.GetString("DSIJDonneeExterneValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action du déclarant.
        /// </summary>
        public static string DSIJEmetteur {
            get {
                return ResourceManager.GetString("DSIJEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmetteurCivilite {
            get {
                return ResourceManager.GetString("DSIJEmetteurCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string DSIJEmetteurCodePostal {
            get {
                return ResourceManager.GetString("DSIJEmetteurCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string DSIJEmetteurEmail {
            get {
                return ResourceManager.GetString("DSIJEmetteurEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmetteurIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmetteurIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action du déclarant attachée.
        /// </summary>
        public static string DSIJEmetteurInterface {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmetteurInterfaceCivilite {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string DSIJEmetteurInterfaceEmail {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmetteurInterfaceFamille {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmetteurInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJEmetteurInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmetteurInterfaceLocalite {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmetteurInterfaceNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmetteurInterfaceNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmetteurInterfacePrenom {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfacePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmetteurInterfaceSiret {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre personnel intégré au nom attaché.
        /// </summary>
        public static string DSIJEmetteurInterfaceUsage {
            get {
                return ResourceManager.GetString("DSIJEmetteurInterfaceUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmetteurLocalite {
            get {
                return ResourceManager.GetString("DSIJEmetteurLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action du déclarant modèle.
        /// </summary>
        public static string DSIJEmetteurModel {
            get {
                return ResourceManager.GetString("DSIJEmetteurModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmetteurModelCivilite {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string DSIJEmetteurModelEmail {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmetteurModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmetteurModelLocalite {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmetteurModelNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmetteurModelNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmetteurModelPrenom {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmetteurModelSiret {
            get {
                return ResourceManager.GetString("DSIJEmetteurModelSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmetteurNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmetteurNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmetteurNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmetteurNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmetteurPrenom {
            get {
                return ResourceManager.GetString("DSIJEmetteurPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmetteurSiret {
            get {
                return ResourceManager.GetString("DSIJEmetteurSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmetteurVille {
            get {
                return ResourceManager.GetString("DSIJEmetteurVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos employeur.
        /// </summary>
        public static string DSIJEmployeur {
            get {
                return ResourceManager.GetString("DSIJEmployeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmployeurCivilite {
            get {
                return ResourceManager.GetString("DSIJEmployeurCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string DSIJEmployeurCodePostal {
            get {
                return ResourceManager.GetString("DSIJEmployeurCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmployeurIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmployeurIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos employeur attaché.
        /// </summary>
        public static string DSIJEmployeurInterface {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmployeurInterfaceCivilite {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmployeurInterfaceFamille {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmployeurInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJEmployeurInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmployeurInterfaceLocalite {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurInterfaceMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmployeurInterfaceNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJEmployeurInterfaceNomPays {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmployeurInterfaceNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurInterfaceNomVoie {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmployeurInterfacePrenom {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfacePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string DSIJEmployeurInterfaceRaisonSociale {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmployeurInterfaceSiret {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string DSIJEmployeurInterfaceTelephone {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de personne morale.
        /// </summary>
        public static string DSIJEmployeurInterfaceTypePersonneMorale {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceTypePersonneMorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre personnel intégré au nom attaché.
        /// </summary>
        public static string DSIJEmployeurInterfaceUsage {
            get {
                return ResourceManager.GetString("DSIJEmployeurInterfaceUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmployeurLocalite {
            get {
                return ResourceManager.GetString("DSIJEmployeurLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJEmployeurMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos employeur modèle.
        /// </summary>
        public static string DSIJEmployeurModel {
            get {
                return ResourceManager.GetString("DSIJEmployeurModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJEmployeurModelCivilite {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEmployeurModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmployeurModelLocalite {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurModelMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmployeurModelNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJEmployeurModelNomPays {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmployeurModelNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurModelNomVoie {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmployeurModelPrenom {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string DSIJEmployeurModelRaisonSociale {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmployeurModelSiret {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string DSIJEmployeurModelTelephone {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de personne morale.
        /// </summary>
        public static string DSIJEmployeurModelTypePersonneMorale {
            get {
                return ResourceManager.GetString("DSIJEmployeurModelTypePersonneMorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJEmployeurNomFamille {
            get {
                return ResourceManager.GetString("DSIJEmployeurNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJEmployeurNomPays {
            get {
                return ResourceManager.GetString("DSIJEmployeurNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJEmployeurNomUsage {
            get {
                return ResourceManager.GetString("DSIJEmployeurNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJEmployeurNomVoie {
            get {
                return ResourceManager.GetString("DSIJEmployeurNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJEmployeurPrenom {
            get {
                return ResourceManager.GetString("DSIJEmployeurPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string DSIJEmployeurRaisonSociale {
            get {
                return ResourceManager.GetString("DSIJEmployeurRaisonSociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEmployeurSiret {
            get {
                return ResourceManager.GetString("DSIJEmployeurSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string DSIJEmployeurTelephone {
            get {
                return ResourceManager.GetString("DSIJEmployeurTelephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de personne morale.
        /// </summary>
        public static string DSIJEmployeurTypePersonneMorale {
            get {
                return ResourceManager.GetString("DSIJEmployeurTypePersonneMorale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEmployeurVille {
            get {
                return ResourceManager.GetString("DSIJEmployeurVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoi autorisé.
        /// </summary>
        public static string DSIJEnvoiAutorise {
            get {
                return ResourceManager.GetString("DSIJEnvoiAutorise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etablissement d&apos;attache.
        /// </summary>
        public static string DSIJEtablissementAttache {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string DSIJEtablissementAttacheCodePostal {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code risque AT.
        /// </summary>
        public static string DSIJEtablissementAttacheCodeRisque {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheCodeRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string DSIJEtablissementAttacheEmail {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJEtablissementAttacheIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEtablissementAttacheLocalite {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJEtablissementAttacheMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJEtablissementAttacheNomPays {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJEtablissementAttacheNomVoie {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJEtablissementAttacheSiret {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJEtablissementAttacheVille {
            get {
                return ResourceManager.GetString("DSIJEtablissementAttacheVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier.
        /// </summary>
        public static string DSIJFichierXML {
            get {
                return ResourceManager.GetString("DSIJFichierXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSD précédente.
        /// </summary>
        public static string DSIJIdDSIJPrecedente {
            get {
                return ResourceManager.GetString("DSIJIdDSIJPrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id salarié.
        /// </summary>
        public static string DSIJIdSalarie {
            get {
                return ResourceManager.GetString("DSIJIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initial.
        /// </summary>
        public static string DSIJInitiale {
            get {
                return ResourceManager.GetString("DSIJInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ attachée.
        /// </summary>
        public static string DSIJInterface {
            get {
                return ResourceManager.GetString("DSIJInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJInterfaceDateDebut {
            get {
                return ResourceManager.GetString("DSIJInterfaceDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJInterfaceDateFin {
            get {
                return ResourceManager.GetString("DSIJInterfaceDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier.
        /// </summary>
        public static string DSIJInterfaceFichierXML {
            get {
                return ResourceManager.GetString("DSIJInterfaceFichierXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant DSIJ du salarié.
        /// </summary>
        public static string DSIJInterfaceIdSalarie {
            get {
                return ResourceManager.GetString("DSIJInterfaceIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSIJInterfaceLibelle {
            get {
                return ResourceManager.GetString("DSIJInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° rectificative.
        /// </summary>
        public static string DSIJInterfaceRectificative {
            get {
                return ResourceManager.GetString("DSIJInterfaceRectificative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de DSIJ.
        /// </summary>
        public static string DSIJInterfaceTypeDeclaration {
            get {
                return ResourceManager.GetString("DSIJInterfaceTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interruption d&apos;activité.
        /// </summary>
        public static string DSIJInterruptionActivite {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_AT {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_AT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATBrutPerdu {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATBrutPerdu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATCotisations {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATDebut {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATFin {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATMaintienSalaire {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATMaintienSalaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée attaché.
        /// </summary>
        public static string DSIJInterruptionActivite_ATMotif {
            get {
                return ResourceManager.GetString("DSIJInterruptionActivite_ATMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire de base.
        /// </summary>
        public static string DSIJInterruptionActiviteIdDSIJRevenu {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteIdDSIJRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJInterruptionActiviteIndice {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période de travail attaché.
        /// </summary>
        public static string DSIJInterruptionActiviteInterface {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire de base.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceIdDSIJRevenu {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceIdDSIJRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceIndice {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code motif.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceMotif {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire rétabli.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceSalaireRetabli {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceSalaireRetabli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail effectif.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceTravailReel {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceTravailReel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail théorique.
        /// </summary>
        public static string DSIJInterruptionActiviteInterfaceTravailTheorique {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteInterfaceTravailTheorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période de travail modèle.
        /// </summary>
        public static string DSIJInterruptionActiviteModel {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire de base.
        /// </summary>
        public static string DSIJInterruptionActiviteModelIdDSIJRevenu {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelIdDSIJRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJInterruptionActiviteModelIndice {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code motif.
        /// </summary>
        public static string DSIJInterruptionActiviteModelMotif {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire rétabli.
        /// </summary>
        public static string DSIJInterruptionActiviteModelSalaireRetabli {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelSalaireRetabli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail effectif.
        /// </summary>
        public static string DSIJInterruptionActiviteModelTravailReel {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelTravailReel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail théorique.
        /// </summary>
        public static string DSIJInterruptionActiviteModelTravailTheorique {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteModelTravailTheorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code motif.
        /// </summary>
        public static string DSIJInterruptionActiviteMotif {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteMotif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire rétabli.
        /// </summary>
        public static string DSIJInterruptionActiviteSalaireRetabli {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteSalaireRetabli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail effectif.
        /// </summary>
        public static string DSIJInterruptionActiviteTravailReel {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteTravailReel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps de travail théorique.
        /// </summary>
        public static string DSIJInterruptionActiviteTravailTheorique {
            get {
                return ResourceManager.GetString("DSIJInterruptionActiviteTravailTheorique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul des droits.
        /// </summary>
        public static string DSIJJustificatifDroits {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations.
        /// </summary>
        public static string DSIJJustificatifDroitsCotisations {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJJustificatifDroitsDebut {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJJustificatifDroitsFin {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures travaillées.
        /// </summary>
        public static string DSIJJustificatifDroitsHeuresTravaillees {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJJustificatifDroitsIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJJustificatifDroitsIndice {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période de travail attachée.
        /// </summary>
        public static string DSIJJustificatifDroitsInterface {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceCotisations {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceDebut {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceFin {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures travaillées.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceHeuresTravaillees {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période.
        /// </summary>
        public static string DSIJJustificatifDroitsInterfacePeriode {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsInterfacePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période de travail modèle.
        /// </summary>
        public static string DSIJJustificatifDroitsModel {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations.
        /// </summary>
        public static string DSIJJustificatifDroitsModelCotisations {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJJustificatifDroitsModelDebut {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJJustificatifDroitsModelFin {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures travaillées.
        /// </summary>
        public static string DSIJJustificatifDroitsModelHeuresTravaillees {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJJustificatifDroitsModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période.
        /// </summary>
        public static string DSIJJustificatifDroitsModelPeriode {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsModelPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Période.
        /// </summary>
        public static string DSIJJustificatifDroitsPeriode {
            get {
                return ResourceManager.GetString("DSIJJustificatifDroitsPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration unique d&apos;impot sur les revenus.
        /// </summary>
        public static string DSIJLabelDSIJ {
            get {
                return ResourceManager.GetString("DSIJLabelDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations du salarié pour DSIJ.
        /// </summary>
        public static string DSIJLabelSalarie {
            get {
                return ResourceManager.GetString("DSIJLabelSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSIJLibelle {
            get {
                return ResourceManager.GetString("DSIJLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cas général.
        /// </summary>
        public static string DSIJMaladie_CasGeneral {
            get {
                return ResourceManager.GetString("DSIJMaladie_CasGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cas particuliers.
        /// </summary>
        public static string DSIJMaladie_CasParticulier {
            get {
                return ResourceManager.GetString("DSIJMaladie_CasParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plus de 120 heures ou indemnité.
        /// </summary>
        public static string DSIJMaladie_PlusNHeures {
            get {
                return ResourceManager.GetString("DSIJMaladie_PlusNHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salariée exposée à des risques particuliers.
        /// </summary>
        public static string DSIJMaternite_RisquesParticuliers {
            get {
                return ResourceManager.GetString("DSIJMaternite_RisquesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salariée ayant travaillé de nuit.
        /// </summary>
        public static string DSIJMaternite_TravailNuit {
            get {
                return ResourceManager.GetString("DSIJMaternite_TravailNuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Médecin du travail.
        /// </summary>
        public static string DSIJMedecinTravail {
            get {
                return ResourceManager.GetString("DSIJMedecinTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJMedecinTravailCivilite {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string DSIJMedecinTravailCodePostal {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJMedecinTravailIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJMedecinTravailLocalite {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJMedecinTravailMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJMedecinTravailNomFamille {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJMedecinTravailNomPays {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJMedecinTravailNomUsage {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJMedecinTravailNomVoie {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJMedecinTravailPrenom {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJMedecinTravailVille {
            get {
                return ResourceManager.GetString("DSIJMedecinTravailVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSIJ modèle.
        /// </summary>
        public static string DSIJModel {
            get {
                return ResourceManager.GetString("DSIJModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJModelDateDebut {
            get {
                return ResourceManager.GetString("DSIJModelDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJModelDateFin {
            get {
                return ResourceManager.GetString("DSIJModelDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier.
        /// </summary>
        public static string DSIJModelFichierXML {
            get {
                return ResourceManager.GetString("DSIJModelFichierXML", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSD précédente.
        /// </summary>
        public static string DSIJModelIdDSIJPrecedente {
            get {
                return ResourceManager.GetString("DSIJModelIdDSIJPrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id salarié.
        /// </summary>
        public static string DSIJModelIdSalarie {
            get {
                return ResourceManager.GetString("DSIJModelIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string DSIJModelLibelle {
            get {
                return ResourceManager.GetString("DSIJModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° rectificative.
        /// </summary>
        public static string DSIJModelRectificative {
            get {
                return ResourceManager.GetString("DSIJModelRectificative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string DSIJModelStatut {
            get {
                return ResourceManager.GetString("DSIJModelStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de DSIJ.
        /// </summary>
        public static string DSIJModelTypeDeclaration {
            get {
                return ResourceManager.GetString("DSIJModelTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification autorisée.
        /// </summary>
        public static string DSIJModificationAutorisee {
            get {
                return ResourceManager.GetString("DSIJModificationAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string DSIJNomSalarie {
            get {
                return ResourceManager.GetString("DSIJNomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non repris.
        /// </summary>
        public static string DSIJNonRepris {
            get {
                return ResourceManager.GetString("DSIJNonRepris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initial.
        /// </summary>
        public static string DSIJNoRectificative {
            get {
                return ResourceManager.GetString("DSIJNoRectificative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pièce jointe.
        /// </summary>
        public static string DSIJPieceJointe {
            get {
                return ResourceManager.GetString("DSIJPieceJointe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier.
        /// </summary>
        public static string DSIJPieceJointeFichier {
            get {
                return ResourceManager.GetString("DSIJPieceJointeFichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJPieceJointeIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJPieceJointeIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom du fichier.
        /// </summary>
        public static string DSIJPieceJointeNomFichier {
            get {
                return ResourceManager.GetString("DSIJPieceJointeNomFichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type MIME.
        /// </summary>
        public static string DSIJPieceJointeTypeMime {
            get {
                return ResourceManager.GetString("DSIJPieceJointeTypeMime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pièce jointe attachée.
        /// </summary>
        public static string DSIJPiecesJointesFlux {
            get {
                return ResourceManager.GetString("DSIJPiecesJointesFlux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom du salarié.
        /// </summary>
        public static string DSIJPrenomSalarie {
            get {
                return ResourceManager.GetString("DSIJPrenomSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° rectificative.
        /// </summary>
        public static string DSIJRectificative {
            get {
                return ResourceManager.GetString("DSIJRectificative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification de la rectificative autorisée.
        /// </summary>
        public static string DSIJRectificativeAutorisee {
            get {
                return ResourceManager.GetString("DSIJRectificativeAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie de la reprise autorisée.
        /// </summary>
        public static string DSIJRepriseAutorisee {
            get {
                return ResourceManager.GetString("DSIJRepriseAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise en temps partiel thérapeutique.
        /// </summary>
        public static string DSIJRepriseTempsPartiel {
            get {
                return ResourceManager.GetString("DSIJRepriseTempsPartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de salaire.
        /// </summary>
        public static string DSIJRevenu {
            get {
                return ResourceManager.GetString("DSIJRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A ignorer.
        /// </summary>
        public static string DSIJRevenuAIgnorer {
            get {
                return ResourceManager.GetString("DSIJRevenuAIgnorer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avantages en nature.
        /// </summary>
        public static string DSIJRevenuAvantages {
            get {
                return ResourceManager.GetString("DSIJRevenuAvantages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisations.
        /// </summary>
        public static string DSIJRevenuCotisations {
            get {
                return ResourceManager.GetString("DSIJRevenuCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJRevenuDebut {
            get {
                return ResourceManager.GetString("DSIJRevenuDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déductions.
        /// </summary>
        public static string DSIJRevenuDeductions {
            get {
                return ResourceManager.GetString("DSIJRevenuDeductions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échéance.
        /// </summary>
        public static string DSIJRevenuEcheance {
            get {
                return ResourceManager.GetString("DSIJRevenuEcheance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJRevenuFin {
            get {
                return ResourceManager.GetString("DSIJRevenuFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais professionnels.
        /// </summary>
        public static string DSIJRevenuFraisProfessionnels {
            get {
                return ResourceManager.GetString("DSIJRevenuFraisProfessionnels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gratifications.
        /// </summary>
        public static string DSIJRevenuGratifications {
            get {
                return ResourceManager.GetString("DSIJRevenuGratifications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin de paie.
        /// </summary>
        public static string DSIJRevenuIdBulletin {
            get {
                return ResourceManager.GetString("DSIJRevenuIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJRevenuIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJRevenuIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJRevenuIndice {
            get {
                return ResourceManager.GetString("DSIJRevenuIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de salaire attaché.
        /// </summary>
        public static string DSIJRevenuInterface {
            get {
                return ResourceManager.GetString("DSIJRevenuInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJRevenuInterfaceDebut {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJRevenuInterfaceFin {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJRevenuInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJRevenuInterfaceIndice {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJRevenuInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant
        ///.
        /// </summary>
        public static string DSIJRevenuInterfaceMontant {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de calcul.
        /// </summary>
        public static string DSIJRevenuInterfaceTypeRevenu {
            get {
                return ResourceManager.GetString("DSIJRevenuInterfaceTypeRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de salaire modèle.
        /// </summary>
        public static string DSIJRevenuModel {
            get {
                return ResourceManager.GetString("DSIJRevenuModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJRevenuModelDebut {
            get {
                return ResourceManager.GetString("DSIJRevenuModelDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJRevenuModelFin {
            get {
                return ResourceManager.GetString("DSIJRevenuModelFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJRevenuModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJRevenuModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJRevenuModelIndice {
            get {
                return ResourceManager.GetString("DSIJRevenuModelIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string DSIJRevenuModelMontant {
            get {
                return ResourceManager.GetString("DSIJRevenuModelMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de calcul.
        /// </summary>
        public static string DSIJRevenuModelTypeRevenu {
            get {
                return ResourceManager.GetString("DSIJRevenuModelTypeRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        ///.
        /// </summary>
        public static string DSIJRevenuMontant {
            get {
                return ResourceManager.GetString("DSIJRevenuMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de salaire.
        /// </summary>
        public static string DSIJRevenuTypeRevenu {
            get {
                return ResourceManager.GetString("DSIJRevenuTypeRevenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risques particuliers.
        /// </summary>
        public static string DSIJRisquesParticuliers {
            get {
                return ResourceManager.GetString("DSIJRisquesParticuliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string DSIJSalarie {
            get {
                return ResourceManager.GetString("DSIJSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;attribution professionnelle.
        /// </summary>
        public static string DSIJSalarieAttributProf {
            get {
                return ResourceManager.GetString("DSIJSalarieAttributProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJSalarieCivilite {
            get {
                return ResourceManager.GetString("DSIJSalarieCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJSalarieCode {
            get {
                return ResourceManager.GetString("DSIJSalarieCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string DSIJSalarieCodePostal {
            get {
                return ResourceManager.GetString("DSIJSalarieCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;embauche.
        /// </summary>
        public static string DSIJSalarieDateEmbauche {
            get {
                return ResourceManager.GetString("DSIJSalarieDateEmbauche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance de l&apos;enfant.
        /// </summary>
        public static string DSIJSalarieDateNaissanceEnfant {
            get {
                return ResourceManager.GetString("DSIJSalarieDateNaissanceEnfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données externes.
        /// </summary>
        public static string DSIJSalarieDonneeExterne {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJSalarieDonneeExterneCode {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJSalarieDonneeExterneDateDebut {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin du bulletin de paie qui a déclenché la génération des données DSIJ.
        /// </summary>
        public static string DSIJSalarieDonneeExterneDateFin {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début de période.
        /// </summary>
        public static string DSIJSalarieDonneeExterneDebutPeriode {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin de la période.
        /// </summary>
        public static string DSIJSalarieDonneeExterneFinPeriode {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSalarieDonneeExterneIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string DSIJSalarieDonneeExterneIndice {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données externes modèles.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModel {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModelCode {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModelValeur {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModelValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine de valeur.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModelValeurDomaine {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModelValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée.
        /// </summary>
        public static string DSIJSalarieDonneeExterneModelValeurStockee {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneModelValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string DSIJSalarieDonneeExterneValeur {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine de valeur.
        /// </summary>
        public static string DSIJSalarieDonneeExterneValeurDomaine {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée.
        /// </summary>
        public static string DSIJSalarieDonneeExterneValeurStockee {
            get {
                return ResourceManager.GetString("DSIJSalarieDonneeExterneValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSalarieIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSalarieIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié attaché.
        /// </summary>
        public static string DSIJSalarieInterface {
            get {
                return ResourceManager.GetString("DSIJSalarieInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;attribution professionnelle.
        /// </summary>
        public static string DSIJSalarieInterfaceAttributProf {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceAttributProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJSalarieInterfaceCivilite {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJSalarieInterfaceCode {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance de l&apos;enfant.
        /// </summary>
        public static string DSIJSalarieInterfaceDateNaissanceEnfant {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceDateNaissanceEnfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJSalarieInterfaceFamille {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSalarieInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJSalarieInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJSalarieInterfaceLocalite {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieInterfaceMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJSalarieInterfaceNomFamille {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJSalarieInterfaceNomPays {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJSalarieInterfaceNomUsage {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieInterfaceNomVoie {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Sécurité sociale.
        /// </summary>
        public static string DSIJSalarieInterfaceNoSS {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceNoSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJSalarieInterfacePrenom {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfacePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation du salarié.
        /// </summary>
        public static string DSIJSalarieInterfaceStatutActivite {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceStatutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Titre personnel intégré au nom attaché.
        /// </summary>
        public static string DSIJSalarieInterfaceUsage {
            get {
                return ResourceManager.GetString("DSIJSalarieInterfaceUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJSalarieLocalite {
            get {
                return ResourceManager.GetString("DSIJSalarieLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJSalarieMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié modèle.
        /// </summary>
        public static string DSIJSalarieModel {
            get {
                return ResourceManager.GetString("DSIJSalarieModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;attribution professionnelle.
        /// </summary>
        public static string DSIJSalarieModelAttributProf {
            get {
                return ResourceManager.GetString("DSIJSalarieModelAttributProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string DSIJSalarieModelCivilite {
            get {
                return ResourceManager.GetString("DSIJSalarieModelCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string DSIJSalarieModelCode {
            get {
                return ResourceManager.GetString("DSIJSalarieModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de naissance de l&apos;enfant.
        /// </summary>
        public static string DSIJSalarieModelDateNaissanceEnfant {
            get {
                return ResourceManager.GetString("DSIJSalarieModelDateNaissanceEnfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSalarieModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSalarieModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJSalarieModelLocalite {
            get {
                return ResourceManager.GetString("DSIJSalarieModelLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieModelMentionDistribution {
            get {
                return ResourceManager.GetString("DSIJSalarieModelMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJSalarieModelNomFamille {
            get {
                return ResourceManager.GetString("DSIJSalarieModelNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJSalarieModelNomPays {
            get {
                return ResourceManager.GetString("DSIJSalarieModelNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJSalarieModelNomUsage {
            get {
                return ResourceManager.GetString("DSIJSalarieModelNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieModelNomVoie {
            get {
                return ResourceManager.GetString("DSIJSalarieModelNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Sécurité sociale.
        /// </summary>
        public static string DSIJSalarieModelNoSS {
            get {
                return ResourceManager.GetString("DSIJSalarieModelNoSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJSalarieModelPrenom {
            get {
                return ResourceManager.GetString("DSIJSalarieModelPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation du salarié.
        /// </summary>
        public static string DSIJSalarieModelStatutActivite {
            get {
                return ResourceManager.GetString("DSIJSalarieModelStatutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string DSIJSalarieNomFamille {
            get {
                return ResourceManager.GetString("DSIJSalarieNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string DSIJSalarieNomPays {
            get {
                return ResourceManager.GetString("DSIJSalarieNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string DSIJSalarieNomUsage {
            get {
                return ResourceManager.GetString("DSIJSalarieNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string DSIJSalarieNomVoie {
            get {
                return ResourceManager.GetString("DSIJSalarieNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Sécurité sociale.
        /// </summary>
        public static string DSIJSalarieNoSS {
            get {
                return ResourceManager.GetString("DSIJSalarieNoSS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string DSIJSalariePrenom {
            get {
                return ResourceManager.GetString("DSIJSalariePrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation du salarié.
        /// </summary>
        public static string DSIJSalarieStatutActivite {
            get {
                return ResourceManager.GetString("DSIJSalarieStatutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string DSIJSalarieVille {
            get {
                return ResourceManager.GetString("DSIJSalarieVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string DSIJStatut {
            get {
                return ResourceManager.GetString("DSIJStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation du salarié.
        /// </summary>
        public static string DSIJStatutActivite {
            get {
                return ResourceManager.GetString("DSIJStatutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Subrogation.
        /// </summary>
        public static string DSIJSubrogation {
            get {
                return ResourceManager.GetString("DSIJSubrogation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string DSIJSubrogationDebut {
            get {
                return ResourceManager.GetString("DSIJSubrogationDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demandée.
        /// </summary>
        public static string DSIJSubrogationDemandee {
            get {
                return ResourceManager.GetString("DSIJSubrogationDemandee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string DSIJSubrogationFin {
            get {
                return ResourceManager.GetString("DSIJSubrogationFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro IBAN.
        /// </summary>
        public static string DSIJSubrogationIBAN {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN1.
        /// </summary>
        public static string DSIJSubrogationIBAN1 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN2.
        /// </summary>
        public static string DSIJSubrogationIBAN2 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN3.
        /// </summary>
        public static string DSIJSubrogationIBAN3 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN4.
        /// </summary>
        public static string DSIJSubrogationIBAN4 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN5.
        /// </summary>
        public static string DSIJSubrogationIBAN5 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN6.
        /// </summary>
        public static string DSIJSubrogationIBAN6 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN7.
        /// </summary>
        public static string DSIJSubrogationIBAN7 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IBAN8.
        /// </summary>
        public static string DSIJSubrogationIBAN8 {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBAN8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé IBAN.
        /// </summary>
        public static string DSIJSubrogationIBANCle {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBANCle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays et contrôle du code pays IBAn.
        /// </summary>
        public static string DSIJSubrogationIBANPaysChk {
            get {
                return ResourceManager.GetString("DSIJSubrogationIBANPaysChk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSubrogationIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSubrogationIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSIJ attachée.
        /// </summary>
        public static string DSIJSubrogationInterface {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJSubrogationInterfaceDebut {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterfaceDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJSubrogationInterfaceFin {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterfaceFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSubrogationInterfaceIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterfaceIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à InstanceId.
        /// </summary>
        public static string DSIJSubrogationInterfaceInstanceId {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJSubrogationInterfaceSiret {
            get {
                return ResourceManager.GetString("DSIJSubrogationInterfaceSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Partie de salaire maintenue par l&apos;employeur.
        /// </summary>
        public static string DSIJSubrogationMaintienSalaire {
            get {
                return ResourceManager.GetString("DSIJSubrogationMaintienSalaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DSIJ modèle.
        /// </summary>
        public static string DSIJSubrogationModel {
            get {
                return ResourceManager.GetString("DSIJSubrogationModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début.
        /// </summary>
        public static string DSIJSubrogationModelDebut {
            get {
                return ResourceManager.GetString("DSIJSubrogationModelDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string DSIJSubrogationModelFin {
            get {
                return ResourceManager.GetString("DSIJSubrogationModelFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclaration DSIJ.
        /// </summary>
        public static string DSIJSubrogationModelIdDSIJ {
            get {
                return ResourceManager.GetString("DSIJSubrogationModelIdDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siret.
        /// </summary>
        public static string DSIJSubrogationModelSiret {
            get {
                return ResourceManager.GetString("DSIJSubrogationModelSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pièce jointe.
        /// </summary>
        public static string DSIJSubrogationPieceJointeRIB {
            get {
                return ResourceManager.GetString("DSIJSubrogationPieceJointeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Partie de salaire versée à l&apos;employeur.
        /// </summary>
        public static string DSIJSubrogationSiret {
            get {
                return ResourceManager.GetString("DSIJSubrogationSiret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type MIME.
        /// </summary>
        public static string DSIJSubrogationTypeMimeRIB {
            get {
                return ResourceManager.GetString("DSIJSubrogationTypeMimeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suppression autorisée.
        /// </summary>
        public static string DSIJSuppressionAutorisee {
            get {
                return ResourceManager.GetString("DSIJSuppressionAutorisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tâche.
        /// </summary>
        public static string DSIJTache {
            get {
                return ResourceManager.GetString("DSIJTache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Travail de nuit.
        /// </summary>
        public static string DSIJTravailNuit {
            get {
                return ResourceManager.GetString("DSIJTravailNuit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;arrêt.
        /// </summary>
        public static string DSIJTypeArret {
            get {
                return ResourceManager.GetString("DSIJTypeArret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de déclaration.
        /// </summary>
        public static string DSIJTypeDeclaration {
            get {
                return ResourceManager.GetString("DSIJTypeDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de formulaire.
        /// </summary>
        public static string DSIJTypeFormulaire {
            get {
                return ResourceManager.GetString("DSIJTypeFormulaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A traiter.
        /// </summary>
        public static string DSIJUI_ATraiter {
            get {
                return ResourceManager.GetString("DSIJUI_ATraiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle.
        /// </summary>
        public static string DSIJUI_Nouvelle {
            get {
                return ResourceManager.GetString("DSIJUI_Nouvelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminée.
        /// </summary>
        public static string DSIJUI_Terminee {
            get {
                return ResourceManager.GetString("DSIJUI_Terminee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action de l&apos;établissement.
        /// </summary>
        public static string EtablissementDSIJ {
            get {
                return ResourceManager.GetString("EtablissementDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdContactDSIJ.
        /// </summary>
        public static string EtablissementDSIJIdContactDSIJ {
            get {
                return ResourceManager.GetString("EtablissementDSIJIdContactDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Idétablissement Declarations.
        /// </summary>
        public static string EtablissementDSIJIdEtablissementDeclarations {
            get {
                return ResourceManager.GetString("EtablissementDSIJIdEtablissementDeclarations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pièce jointe.
        /// </summary>
        public static string EtablissementDSIJPieceJointeRIB {
            get {
                return ResourceManager.GetString("EtablissementDSIJPieceJointeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type MIME.
        /// </summary>
        public static string EtablissementDSIJTypeMimeRIB {
            get {
                return ResourceManager.GetString("EtablissementDSIJTypeMimeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action de l&apos;établissement attachée.
        /// </summary>
        public static string InfosEtablissementDSIJ {
            get {
                return ResourceManager.GetString("InfosEtablissementDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IdContactDSIJ.
        /// </summary>
        public static string InfosEtablissementDSIJIdContactDeclarant {
            get {
                return ResourceManager.GetString("InfosEtablissementDSIJIdContactDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Établissement.
        /// </summary>
        public static string InfosEtablissementDSIJIdEtablissement {
            get {
                return ResourceManager.GetString("InfosEtablissementDSIJIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pièce jointe.
        /// </summary>
        public static string InfosEtablissementDSIJPieceJointeRIB {
            get {
                return ResourceManager.GetString("InfosEtablissementDSIJPieceJointeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type MIME.
        /// </summary>
        public static string InfosEtablissementDSIJTypeMimeRIB {
            get {
                return ResourceManager.GetString("InfosEtablissementDSIJTypeMimeRIB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action de l&apos;établissement attachée.
        /// </summary>
        public static string InfosMedecinTravailDSIJ {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string InfosMedecinTravailDSIJCivilite {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string InfosMedecinTravailDSIJCodePostal {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string InfosMedecinTravailDSIJIdEtablissement {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJIdEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations de l&apos;établissement.
        /// </summary>
        public static string InfosMedecinTravailDSIJIdInfosEtablissementDSIJ {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJIdInfosEtablissementDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string InfosMedecinTravailDSIJLocalite {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJLocalite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string InfosMedecinTravailDSIJMentionDistribution {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string InfosMedecinTravailDSIJNomFamille {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string InfosMedecinTravailDSIJNomPays {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom d&apos;usage.
        /// </summary>
        public static string InfosMedecinTravailDSIJNomUsage {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJNomUsage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string InfosMedecinTravailDSIJNomVoie {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string InfosMedecinTravailDSIJPrenom {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string InfosMedecinTravailDSIJVille {
            get {
                return ResourceManager.GetString("InfosMedecinTravailDSIJVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations du salarié.
        /// </summary>
        public static string InfosSalarieDSIJ {
            get {
                return ResourceManager.GetString("InfosSalarieDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;attribution professionnelle.
        /// </summary>
        public static string InfosSalarieDSIJAttributProf {
            get {
                return ResourceManager.GetString("InfosSalarieDSIJAttributProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cas particulier.
        /// </summary>
        public static string InfosSalarieDSIJCasParticulier {
            get {
                return ResourceManager.GetString("InfosSalarieDSIJCasParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string InfosSalarieDSIJIdSalarie {
            get {
                return ResourceManager.GetString("InfosSalarieDSIJIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation du salarié.
        /// </summary>
        public static string InfosSalarieDSIJStatutActivite {
            get {
                return ResourceManager.GetString("InfosSalarieDSIJStatutActivite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Médecin du travail.
        /// </summary>
        public static string MedecinTravailDSIJ {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Civilité.
        /// </summary>
        public static string MedecinTravailDSIJCivilite {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJCivilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string MedecinTravailDSIJCodePostal {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJCodePostal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Établissement.
        /// </summary>
        public static string MedecinTravailDSIJIdEtablissementDSIJ {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJIdEtablissementDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mention de distribution de l&apos;adresse.
        /// </summary>
        public static string MedecinTravailDSIJMentionDistribution {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJMentionDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de famille.
        /// </summary>
        public static string MedecinTravailDSIJNomFamille {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJNomFamille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string MedecinTravailDSIJNomPays {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJNomPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de la voie de l&apos;adresse.
        /// </summary>
        public static string MedecinTravailDSIJNomVoie {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJNomVoie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prénom.
        /// </summary>
        public static string MedecinTravailDSIJPrenom {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJPrenom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string MedecinTravailDSIJVille {
            get {
                return ResourceManager.GetString("MedecinTravailDSIJVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant tiers déclarant.
        /// </summary>
        public static string ParametrageDSIJDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id tiers déclarant.
        /// </summary>
        public static string ParametrageDSIJDeclarantIdTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJDeclarantIdTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Destinataire du règlement.
        /// </summary>
        public static string ParametrageDSIJDestinataireReglement {
            get {
                return ResourceManager.GetString("ParametrageDSIJDestinataireReglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement du déclarant comme destinataire .
        /// </summary>
        public static string ParametrageDSIJDestinataireReglementPrendreEtablissementDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJDestinataireReglementPrendreEtablissementDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement marqué comme &quot;émetteur&quot; de chaque dossier .
        /// </summary>
        public static string ParametrageDSIJDestinataireReglementPrendreEtablissementEmetteur {
            get {
                return ResourceManager.GetString("ParametrageDSIJDestinataireReglementPrendreEtablissementEmetteur", resourceCulture);
            }
        }
        
        public static string ParametrageDSIJDestinataireReglementPrendreEtablissementEmployeur {
            get {
                return ResourceManager.GetString("ParametrageDSIJDestinataireReglementPrendreEtablissementEmployeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant tiers déclarant.
        /// </summary>
        public static string ParametrageDSIJEmetteur {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id tiers déclarant.
        /// </summary>
        public static string ParametrageDSIJEmetteurIdTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmetteurIdTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre les informations du tiers déclarant comme émetteur .
        /// </summary>
        public static string ParametrageDSIJEmetteurUI_PrendreTiersDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmetteurUI_PrendreTiersDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Employeur.
        /// </summary>
        public static string ParametrageDSIJEmployeur {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmployeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement du déclarant comme employeur .
        /// </summary>
        public static string ParametrageDSIJEmployeurPrendreEtablissementDeclarant {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmployeurPrendreEtablissementDeclarant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement marqué comme émetteur de chaque dossier .
        /// </summary>
        public static string ParametrageDSIJEmployeurPrendreEtablissementEmetteur {
            get {
                return ResourceManager.GetString("ParametrageDSIJEmployeurPrendreEtablissementEmetteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id établissement fixe.
        /// </summary>
        public static string ParametrageDSIJEtablissement {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id établissement attaché.
        /// </summary>
        public static string ParametrageDSIJEtablissementIdEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementIdEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement principal .
        /// </summary>
        public static string ParametrageDSIJEtablissementPrendreEtablissementPrincipal {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementPrendreEtablissementPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prendre l&apos;établissement du salarié .
        /// </summary>
        public static string ParametrageDSIJEtablissementPrendreEtablissementSalarie {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementPrendreEtablissementSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Établissement fixe .
        /// </summary>
        public static string ParametrageDSIJEtablissementUI_PrendreEtablissementFixe {
            get {
                return ResourceManager.GetString("ParametrageDSIJEtablissementUI_PrendreEtablissementFixe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string SalarieDSIJ {
            get {
                return ResourceManager.GetString("SalarieDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;attribution professionnelle.
        /// </summary>
        public static string SalarieDSIJAttributProf {
            get {
                return ResourceManager.GetString("SalarieDSIJAttributProf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cas particulier.
        /// </summary>
        public static string SalarieDSIJCasParticulier {
            get {
                return ResourceManager.GetString("SalarieDSIJCasParticulier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string SalarieDSIJIdSalarie {
            get {
                return ResourceManager.GetString("SalarieDSIJIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string StatutDSIJEnCours {
            get {
                return ResourceManager.GetString("StatutDSIJEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyée.
        /// </summary>
        public static string StatutDSIJEnvoyee {
            get {
                return ResourceManager.GetString("StatutDSIJEnvoyee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers déclarant.
        /// </summary>
        public static string TiersDeclarantDSIJ {
            get {
                return ResourceManager.GetString("TiersDeclarantDSIJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Initial.
        /// </summary>
        public static string TypeActionDSIJInitiale {
            get {
                return ResourceManager.GetString("TypeActionDSIJInitiale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle déclaration.
        /// </summary>
        public static string TypeActionDSIJNormale {
            get {
                return ResourceManager.GetString("TypeActionDSIJNormale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prolongation.
        /// </summary>
        public static string TypeActionDSIJProlongation {
            get {
                return ResourceManager.GetString("TypeActionDSIJProlongation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rectificative.
        /// </summary>
        public static string TypeActionDSIJRectificative {
            get {
                return ResourceManager.GetString("TypeActionDSIJRectificative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise.
        /// </summary>
        public static string TypeActionDSIJReprise {
            get {
                return ResourceManager.GetString("TypeActionDSIJReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise anticipée.
        /// </summary>
        public static string TypeActionDSIJRepriseAnticipee {
            get {
                return ResourceManager.GetString("TypeActionDSIJRepriseAnticipee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accident de travail.
        /// </summary>
        public static string TypeArretDSIJAccidentTravail {
            get {
                return ResourceManager.GetString("TypeArretDSIJAccidentTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de salaire maladie.
        /// </summary>
        public static string TypeArretDSIJAttestationSalaireMaladie {
            get {
                return ResourceManager.GetString("TypeArretDSIJAttestationSalaireMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de salaire maternité.
        /// </summary>
        public static string TypeArretDSIJAttestationSalaireMaternite {
            get {
                return ResourceManager.GetString("TypeArretDSIJAttestationSalaireMaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Attestation de salaire paternité.
        /// </summary>
        public static string TypeArretDSIJAttestationSalairePaternite {
            get {
                return ResourceManager.GetString("TypeArretDSIJAttestationSalairePaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interruption supérieure à 6 mois.
        /// </summary>
        public static string TypeArretDSIJInterruptionSuperieure6Mois {
            get {
                return ResourceManager.GetString("TypeArretDSIJInterruptionSuperieure6Mois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maladie professionnelle.
        /// </summary>
        public static string TypeArretDSIJMaladieProfessionnelle {
            get {
                return ResourceManager.GetString("TypeArretDSIJMaladieProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Donnée externe.
        /// </summary>
        public static string TypeCalculDSIJDonneeExterne {
            get {
                return ResourceManager.GetString("TypeCalculDSIJDonneeExterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Formule.
        /// </summary>
        public static string TypeCalculDSIJFormule {
            get {
                return ResourceManager.GetString("TypeCalculDSIJFormule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Somme.
        /// </summary>
        public static string TypeCalculDSIJSomme {
            get {
                return ResourceManager.GetString("TypeCalculDSIJSomme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer un accident du travail en cours .
        /// </summary>
        public static string TypeDeclarationDSIJAccidentTravail {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJAccidentTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer un arrêt maladie en cours .
        /// </summary>
        public static string TypeDeclarationDSIJArretMaladie {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJArretMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer une attestation de salaire maladie en cours .
        /// </summary>
        public static string TypeDeclarationDSIJAttestationSalaireMaladie {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJAttestationSalaireMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer une attestation de salaire maternité en cours .
        /// </summary>
        public static string TypeDeclarationDSIJAttestationSalaireMaternite {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJAttestationSalaireMaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer une attestation de salaire paternité en cours .
        /// </summary>
        public static string TypeDeclarationDSIJAttestationSalairePaternite {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJAttestationSalairePaternite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer une interruption supérieure à 6 mois en cours .
        /// </summary>
        public static string TypeDeclarationDSIJInterruptionSuperieure6Mois {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJInterruptionSuperieure6Mois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Insérer une maladie professionnelle en cours.
        /// </summary>
        public static string TypeDeclarationDSIJMaladieProfessionnelle {
            get {
                return ResourceManager.GetString("TypeDeclarationDSIJMaladieProfessionnelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Attestation de salaire indemnisé AT.
        /// </summary>
        public static string TypeFormulaireDSIJAT {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Interruption supérieure à 6 mois .
        /// </summary>
        public static string TypeFormulaireDSIJInterruptionSup6Mois {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJInterruptionSup6Mois", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Attestation de salaire indemnisé maladie .
        /// </summary>
        public static string TypeFormulaireDSIJMaladie {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJMaladie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Attestation de salaire indemnisé AT/MP.
        /// </summary>
        public static string TypeFormulaireDSIJS3201 {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJS3201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Attestation de salaire indemnisé maladie, maternité ou paternité.
        /// </summary>
        public static string TypeFormulaireDSIJS3202 {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJS3202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisie DADS-U - Interruption supérieure à 6 mois de Base d&apos;information des droits à l&apos;assurance chômage.
        /// </summary>
        public static string TypeFormulaireDSIJS6202 {
            get {
                return ResourceManager.GetString("TypeFormulaireDSIJS6202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularisation de salaire des cotisations.
        /// </summary>
        public static string TypeSalaireDSIJRegularisationCotisations {
            get {
                return ResourceManager.GetString("TypeSalaireDSIJRegularisationCotisations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire de référence lié au contrat.
        /// </summary>
        public static string TypeSalaireDSIJSalaireReference {
            get {
                return ResourceManager.GetString("TypeSalaireDSIJSalaireReference", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A compléter.
        /// </summary>
        public static string TypeTacheDSIJACompleter {
            get {
                return ResourceManager.GetString("TypeTacheDSIJACompleter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A envoyer.
        /// </summary>
        public static string TypeTacheDSIJAEnvoyer {
            get {
                return ResourceManager.GetString("TypeTacheDSIJAEnvoyer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A Traiter.
        /// </summary>
        public static string TypeTacheDSIJATraiter {
            get {
                return ResourceManager.GetString("TypeTacheDSIJATraiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A déclarer.
        /// </summary>
        public static string TypeTacheDSIJDeclarerReprise {
            get {
                return ResourceManager.GetString("TypeTacheDSIJDeclarerReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déclarer les salaires de la reprise en temps partiel thérapeutique.
        /// </summary>
        public static string TypeTacheDSIJDeclarerSalairesRepriseTempsPartiel {
            get {
                return ResourceManager.GetString("TypeTacheDSIJDeclarerSalairesRepriseTempsPartiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminée.
        /// </summary>
        public static string TypeTacheDSIJTermine {
            get {
                return ResourceManager.GetString("TypeTacheDSIJTermine", resourceCulture);
            }
        }
    }
}
