#pragma warning disable 1591

namespace AlteTra.Model.Plannings {
    
    
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à effectuer des recherches localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PlanningsBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PlanningsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Plannings.PlanningsBaseStrings", typeof(PlanningsBaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Calendrier.
        /// </summary>
        public static string Calendrier {
            get {
                return ResourceManager.GetString("Calendrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalendrierCode {
            get {
                return ResourceManager.GetString("CalendrierCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code calendrier parent.
        /// </summary>
        public static string CalendrierCodeParent {
            get {
                return ResourceManager.GetString("CalendrierCodeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant calendrier parent.
        /// </summary>
        public static string CalendrierIdParent {
            get {
                return ResourceManager.GetString("CalendrierIdParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface Calendrier.
        /// </summary>
        public static string CalendrierInterface {
            get {
                return ResourceManager.GetString("CalendrierInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalendrierInterfaceCode {
            get {
                return ResourceManager.GetString("CalendrierInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code calendrier parent.
        /// </summary>
        public static string CalendrierInterfaceCodeParent {
            get {
                return ResourceManager.GetString("CalendrierInterfaceCodeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string CalendrierInterfaceId {
            get {
                return ResourceManager.GetString("CalendrierInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant calendrier parent.
        /// </summary>
        public static string CalendrierInterfaceIdParent {
            get {
                return ResourceManager.GetString("CalendrierInterfaceIdParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant interface.
        /// </summary>
        public static string CalendrierInterfaceInstanceId {
            get {
                return ResourceManager.GetString("CalendrierInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalendrierInterfaceLibelle {
            get {
                return ResourceManager.GetString("CalendrierInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures de travail.
        /// </summary>
        public static string CalendrierInterfaceNbHeuresTravail {
            get {
                return ResourceManager.GetString("CalendrierInterfaceNbHeuresTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour de calendrier.
        /// </summary>
        public static string CalendrierJour {
            get {
                return ResourceManager.GetString("CalendrierJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier.
        /// </summary>
        public static string CalendrierJourIdCalendrier {
            get {
                return ResourceManager.GetString("CalendrierJourIdCalendrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour de calendrier en livraison.
        /// </summary>
        public static string CalendrierJourInterface {
            get {
                return ResourceManager.GetString("CalendrierJourInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code calendrier.
        /// </summary>
        public static string CalendrierJourInterfaceCodeCalendrier {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceCodeCalendrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant jour calendrier.
        /// </summary>
        public static string CalendrierJourInterfaceId {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant calendrier.
        /// </summary>
        public static string CalendrierJourInterfaceIdCalendrier {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceIdCalendrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant interface.
        /// </summary>
        public static string CalendrierJourInterfaceInstanceId {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour.
        /// </summary>
        public static string CalendrierJourInterfaceJour {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvert.
        /// </summary>
        public static string CalendrierJourInterfaceOuvert {
            get {
                return ResourceManager.GetString("CalendrierJourInterfaceOuvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour.
        /// </summary>
        public static string CalendrierJourJour {
            get {
                return ResourceManager.GetString("CalendrierJourJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour de calendrier.
        /// </summary>
        public static string CalendrierJourModel {
            get {
                return ResourceManager.GetString("CalendrierJourModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier.
        /// </summary>
        public static string CalendrierJourModelIdCalendrier {
            get {
                return ResourceManager.GetString("CalendrierJourModelIdCalendrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jour.
        /// </summary>
        public static string CalendrierJourModelJour {
            get {
                return ResourceManager.GetString("CalendrierJourModelJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvert.
        /// </summary>
        public static string CalendrierJourModelOuvert {
            get {
                return ResourceManager.GetString("CalendrierJourModelOuvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvert.
        /// </summary>
        public static string CalendrierJourOuvert {
            get {
                return ResourceManager.GetString("CalendrierJourOuvert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalendrierLibelle {
            get {
                return ResourceManager.GetString("CalendrierLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calendrier modèle.
        /// </summary>
        public static string CalendrierModel {
            get {
                return ResourceManager.GetString("CalendrierModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string CalendrierModelCode {
            get {
                return ResourceManager.GetString("CalendrierModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code calendrier parent.
        /// </summary>
        public static string CalendrierModelCodeParent {
            get {
                return ResourceManager.GetString("CalendrierModelCodeParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant calendrier parent.
        /// </summary>
        public static string CalendrierModelIdParent {
            get {
                return ResourceManager.GetString("CalendrierModelIdParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string CalendrierModelLibelle {
            get {
                return ResourceManager.GetString("CalendrierModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures de travail.
        /// </summary>
        public static string CalendrierModelNbHeuresTravail {
            get {
                return ResourceManager.GetString("CalendrierModelNbHeuresTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures de travail.
        /// </summary>
        public static string CalendrierNbHeuresTravail {
            get {
                return ResourceManager.GetString("CalendrierNbHeuresTravail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénement.
        /// </summary>
        public static string Evenement {
            get {
                return ResourceManager.GetString("Evenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Après midi.
        /// </summary>
        public static string EvenementApresMidi {
            get {
                return ResourceManager.GetString("EvenementApresMidi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code nature.
        /// </summary>
        public static string EvenementCodeNature {
            get {
                return ResourceManager.GetString("EvenementCodeNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string EvenementCodeSalarie {
            get {
                return ResourceManager.GetString("EvenementCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string EvenementCommentaire {
            get {
                return ResourceManager.GetString("EvenementCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementDateDebut {
            get {
                return ResourceManager.GetString("EvenementDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementDateFin {
            get {
                return ResourceManager.GetString("EvenementDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date validité.
        /// </summary>
        public static string EvenementDateValidite {
            get {
                return ResourceManager.GetString("EvenementDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant nature événement.
        /// </summary>
        public static string EvenementIdNatureEvenement {
            get {
                return ResourceManager.GetString("EvenementIdNatureEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant salarié arrêt de travail idEnM.
        /// </summary>
        public static string EvenementIdSalarieArretTravailDSN {
            get {
                return ResourceManager.GetString("EvenementIdSalarieArretTravailDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant salarié poste.
        /// </summary>
        public static string EvenementIdSalariePoste {
            get {
                return ResourceManager.GetString("EvenementIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénement en livraison.
        /// </summary>
        public static string EvenementInterface {
            get {
                return ResourceManager.GetString("EvenementInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Après midi.
        /// </summary>
        public static string EvenementInterfaceApresMidi {
            get {
                return ResourceManager.GetString("EvenementInterfaceApresMidi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string EvenementInterfaceCode {
            get {
                return ResourceManager.GetString("EvenementInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code nature événement.
        /// </summary>
        public static string EvenementInterfaceCodeNature {
            get {
                return ResourceManager.GetString("EvenementInterfaceCodeNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string EvenementInterfaceCodeSalarie {
            get {
                return ResourceManager.GetString("EvenementInterfaceCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string EvenementInterfaceCommentaire {
            get {
                return ResourceManager.GetString("EvenementInterfaceCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementInterfaceDateDebut {
            get {
                return ResourceManager.GetString("EvenementInterfaceDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementInterfaceDateFin {
            get {
                return ResourceManager.GetString("EvenementInterfaceDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date validité.
        /// </summary>
        public static string EvenementInterfaceDateValidite {
            get {
                return ResourceManager.GetString("EvenementInterfaceDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string EvenementInterfaceId {
            get {
                return ResourceManager.GetString("EvenementInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant nature.
        /// </summary>
        public static string EvenementInterfaceIdNature {
            get {
                return ResourceManager.GetString("EvenementInterfaceIdNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant nature événement.
        /// </summary>
        public static string EvenementInterfaceIdNatureEvenement {
            get {
                return ResourceManager.GetString("EvenementInterfaceIdNatureEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant salarié.
        /// </summary>
        public static string EvenementInterfaceIdSalarie {
            get {
                return ResourceManager.GetString("EvenementInterfaceIdSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant salarié poste.
        /// </summary>
        public static string EvenementInterfaceIdSalariePoste {
            get {
                return ResourceManager.GetString("EvenementInterfaceIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant interface.
        /// </summary>
        public static string EvenementInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EvenementInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string EvenementInterfaceLibelle {
            get {
                return ResourceManager.GetString("EvenementInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matin.
        /// </summary>
        public static string EvenementInterfaceMatin {
            get {
                return ResourceManager.GetString("EvenementInterfaceMatin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementInterfaceMontant {
            get {
                return ResourceManager.GetString("EvenementInterfaceMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementInterfaceNbHeures {
            get {
                return ResourceManager.GetString("EvenementInterfaceNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementInterfaceNbJours {
            get {
                return ResourceManager.GetString("EvenementInterfaceNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matin.
        /// </summary>
        public static string EvenementMatin {
            get {
                return ResourceManager.GetString("EvenementMatin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evénement modèle.
        /// </summary>
        public static string EvenementModel {
            get {
                return ResourceManager.GetString("EvenementModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Après midi.
        /// </summary>
        public static string EvenementModelApresMidi {
            get {
                return ResourceManager.GetString("EvenementModelApresMidi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code nature.
        /// </summary>
        public static string EvenementModelCodeNature {
            get {
                return ResourceManager.GetString("EvenementModelCodeNature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code salarié.
        /// </summary>
        public static string EvenementModelCodeSalarie {
            get {
                return ResourceManager.GetString("EvenementModelCodeSalarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string EvenementModelCommentaire {
            get {
                return ResourceManager.GetString("EvenementModelCommentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementModelDateDebut {
            get {
                return ResourceManager.GetString("EvenementModelDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementModelDateFin {
            get {
                return ResourceManager.GetString("EvenementModelDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date validité.
        /// </summary>
        public static string EvenementModelDateValidite {
            get {
                return ResourceManager.GetString("EvenementModelDateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant nature événement.
        /// </summary>
        public static string EvenementModelIdNatureEvenement {
            get {
                return ResourceManager.GetString("EvenementModelIdNatureEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant salarié poste.
        /// </summary>
        public static string EvenementModelIdSalariePoste {
            get {
                return ResourceManager.GetString("EvenementModelIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matin.
        /// </summary>
        public static string EvenementModelMatin {
            get {
                return ResourceManager.GetString("EvenementModelMatin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementModelMontant {
            get {
                return ResourceManager.GetString("EvenementModelMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementModelNbHeures {
            get {
                return ResourceManager.GetString("EvenementModelNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementModelNbJours {
            get {
                return ResourceManager.GetString("EvenementModelNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementMontant {
            get {
                return ResourceManager.GetString("EvenementMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementNbHeures {
            get {
                return ResourceManager.GetString("EvenementNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementNbJours {
            get {
                return ResourceManager.GetString("EvenementNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours calendaires.
        /// </summary>
        public static string EvenementNbJoursCalendaires {
            get {
                return ResourceManager.GetString("EvenementNbJoursCalendaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours ouvrés.
        /// </summary>
        public static string EvenementNbJoursOuvres {
            get {
                return ResourceManager.GetString("EvenementNbJoursOuvres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string EvenementValeur {
            get {
                return ResourceManager.GetString("EvenementValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementValeurDateDebut {
            get {
                return ResourceManager.GetString("EvenementValeurDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementValeurDateFin {
            get {
                return ResourceManager.GetString("EvenementValeurDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementValeurHeureDebut {
            get {
                return ResourceManager.GetString("EvenementValeurHeureDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure fin.
        /// </summary>
        public static string EvenementValeurHeureFin {
            get {
                return ResourceManager.GetString("EvenementValeurHeureFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant événement.
        /// </summary>
        public static string EvenementValeurIdEvenement {
            get {
                return ResourceManager.GetString("EvenementValeurIdEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur d&apos;un evenement en livraison.
        /// </summary>
        public static string EvenementValeurInterface {
            get {
                return ResourceManager.GetString("EvenementValeurInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementValeurInterfaceDateDebut {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementValeurInterfaceDateFin {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure fin.
        /// </summary>
        public static string EvenementValeurInterfaceHeureDebut {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceHeureDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure fin.
        /// </summary>
        public static string EvenementValeurInterfaceHeureFin {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceHeureFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string EvenementValeurInterfaceId {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant evenement.
        /// </summary>
        public static string EvenementValeurInterfaceIdEvenement {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceIdEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant interface.
        /// </summary>
        public static string EvenementValeurInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementValeurInterfaceMontant {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementValeurInterfaceNbHeures {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementValeurInterfaceNbJours {
            get {
                return ResourceManager.GetString("EvenementValeurInterfaceNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string EvenementValeurModel {
            get {
                return ResourceManager.GetString("EvenementValeurModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string EvenementValeurModelDateDebut {
            get {
                return ResourceManager.GetString("EvenementValeurModelDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string EvenementValeurModelDateFin {
            get {
                return ResourceManager.GetString("EvenementValeurModelDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure fin.
        /// </summary>
        public static string EvenementValeurModelHeureDebut {
            get {
                return ResourceManager.GetString("EvenementValeurModelHeureDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure fin.
        /// </summary>
        public static string EvenementValeurModelHeureFin {
            get {
                return ResourceManager.GetString("EvenementValeurModelHeureFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant evenement.
        /// </summary>
        public static string EvenementValeurModelIdEvenement {
            get {
                return ResourceManager.GetString("EvenementValeurModelIdEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementValeurModelMontant {
            get {
                return ResourceManager.GetString("EvenementValeurModelMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementValeurModelNbHeures {
            get {
                return ResourceManager.GetString("EvenementValeurModelNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementValeurModelNbJours {
            get {
                return ResourceManager.GetString("EvenementValeurModelNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string EvenementValeurMontant {
            get {
                return ResourceManager.GetString("EvenementValeurMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures.
        /// </summary>
        public static string EvenementValeurNbHeures {
            get {
                return ResourceManager.GetString("EvenementValeurNbHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours.
        /// </summary>
        public static string EvenementValeurNbJours {
            get {
                return ResourceManager.GetString("EvenementValeurNbJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature événement.
        /// </summary>
        public static string NatureEvenement {
            get {
                return ResourceManager.GetString("NatureEvenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string NatureEvenementCode {
            get {
                return ResourceManager.GetString("NatureEvenementCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code d&apos;identification du motif d&apos;arrêt DADS-U.
        /// </summary>
        public static string NatureEvenementCodeMotifAbsenceDADSU {
            get {
                return ResourceManager.GetString("NatureEvenementCodeMotifAbsenceDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du motif d&apos;arrêt de travail (DSN).
        /// </summary>
        public static string NatureEvenementCodeMotifAbsenceDSN {
            get {
                return ResourceManager.GetString("NatureEvenementCodeMotifAbsenceDSN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur.
        /// </summary>
        public static string NatureEvenementCouleur {
            get {
                return ResourceManager.GetString("NatureEvenementCouleur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Decalage de calendrier en cas de cumuls de conges.
        /// </summary>
        public static string NatureEvenementDecalageConges {
            get {
                return ResourceManager.GetString("NatureEvenementDecalageConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du motif d&apos;arrêt DADS-U.
        /// </summary>
        public static string NatureEvenementIdMotifAbsenceDADSU {
            get {
                return ResourceManager.GetString("NatureEvenementIdMotifAbsenceDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature evenement en livraison.
        /// </summary>
        public static string NatureEvenementInterface {
            get {
                return ResourceManager.GetString("NatureEvenementInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string NatureEvenementInterfaceCode {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur.
        /// </summary>
        public static string NatureEvenementInterfaceCouleur {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceCouleur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Decalage conges.
        /// </summary>
        public static string NatureEvenementInterfaceDecalageConges {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceDecalageConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string NatureEvenementInterfaceId {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant interface.
        /// </summary>
        public static string NatureEvenementInterfaceInstanceId {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string NatureEvenementInterfaceLibelle {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type valorisation en jour.
        /// </summary>
        public static string NatureEvenementInterfaceTypeValorisationJours {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceTypeValorisationJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisée.
        /// </summary>
        public static string NatureEvenementInterfaceUtilisee {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en heures.
        /// </summary>
        public static string NatureEvenementInterfaceValoriseeHeure {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceValoriseeHeure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en jours.
        /// </summary>
        public static string NatureEvenementInterfaceValoriseeJour {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceValoriseeJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en montant.
        /// </summary>
        public static string NatureEvenementInterfaceValoriseeMontant {
            get {
                return ResourceManager.GetString("NatureEvenementInterfaceValoriseeMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string NatureEvenementLibelle {
            get {
                return ResourceManager.GetString("NatureEvenementLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nature evenement modèle.
        /// </summary>
        public static string NatureEvenementModel {
            get {
                return ResourceManager.GetString("NatureEvenementModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string NatureEvenementModelCode {
            get {
                return ResourceManager.GetString("NatureEvenementModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleur.
        /// </summary>
        public static string NatureEvenementModelCouleur {
            get {
                return ResourceManager.GetString("NatureEvenementModelCouleur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Decalage conges.
        /// </summary>
        public static string NatureEvenementModelDecalageConges {
            get {
                return ResourceManager.GetString("NatureEvenementModelDecalageConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string NatureEvenementModelLibelle {
            get {
                return ResourceManager.GetString("NatureEvenementModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type valorisation en jour.
        /// </summary>
        public static string NatureEvenementModelTypeValorisationJours {
            get {
                return ResourceManager.GetString("NatureEvenementModelTypeValorisationJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisée.
        /// </summary>
        public static string NatureEvenementModelUtilisee {
            get {
                return ResourceManager.GetString("NatureEvenementModelUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en heures.
        /// </summary>
        public static string NatureEvenementModelValoriseeHeure {
            get {
                return ResourceManager.GetString("NatureEvenementModelValoriseeHeure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en jours.
        /// </summary>
        public static string NatureEvenementModelValoriseeJour {
            get {
                return ResourceManager.GetString("NatureEvenementModelValoriseeJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en montant.
        /// </summary>
        public static string NatureEvenementModelValoriseeMontant {
            get {
                return ResourceManager.GetString("NatureEvenementModelValoriseeMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type valorisation en jour.
        /// </summary>
        public static string NatureEvenementTypeValorisationJours {
            get {
                return ResourceManager.GetString("NatureEvenementTypeValorisationJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisée.
        /// </summary>
        public static string NatureEvenementUtilisee {
            get {
                return ResourceManager.GetString("NatureEvenementUtilisee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en heures.
        /// </summary>
        public static string NatureEvenementValoriseeHeure {
            get {
                return ResourceManager.GetString("NatureEvenementValoriseeHeure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en jours.
        /// </summary>
        public static string NatureEvenementValoriseeJour {
            get {
                return ResourceManager.GetString("NatureEvenementValoriseeJour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valorisée en montant.
        /// </summary>
        public static string NatureEvenementValoriseeMontant {
            get {
                return ResourceManager.GetString("NatureEvenementValoriseeMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours calendaires.
        /// </summary>
        public static string TypeJourEnumCalendaires {
            get {
                return ResourceManager.GetString("TypeJourEnumCalendaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés.
        /// </summary>
        public static string TypeJourEnumConges {
            get {
                return ResourceManager.GetString("TypeJourEnumConges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours ouvrables.
        /// </summary>
        public static string TypeJourEnumOuvrables {
            get {
                return ResourceManager.GetString("TypeJourEnumOuvrables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Jours ouvrés.
        /// </summary>
        public static string TypeJourEnumOuvres {
            get {
                return ResourceManager.GetString("TypeJourEnumOuvres", resourceCulture);
            }
        }
    }
}
