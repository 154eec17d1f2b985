namespace AlteTra.Model.Bulletins {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée pour la recherche des chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class BulletinsBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BulletinsBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.Bulletins.BulletinsBaseStrings", typeof(BulletinsBaseStrings).Assembly);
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
        ///   Recherche une chaîne localisée semblable à Bulletin.
        /// </summary>
        public static string Bulletin {
            get {
                return ResourceManager.GetString("Bulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Brut.
        /// </summary>
        public static string BulletinBrut {
            get {
                return ResourceManager.GetString("BulletinBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Brut Annuel.
        /// </summary>
        public static string BulletinBrutAnnuel {
            get {
                return ResourceManager.GetString("BulletinBrutAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin précédent.
        /// </summary>
        public static string BulletinBulletinPrecedent {
            get {
                return ResourceManager.GetString("BulletinBulletinPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin suivant.
        /// </summary>
        public static string BulletinBulletinSuivant {
            get {
                return ResourceManager.GetString("BulletinBulletinSuivant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le décalage de paie est désactivé pour les bulletins inclus dans un filtre..
        /// </summary>
        public static string BulletinCalculDecalageDesactivePourFiltre {
            get {
                return ResourceManager.GetString("BulletinCalculDecalageDesactivePourFiltre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges Patronales.
        /// </summary>
        public static string BulletinChargesPatronales {
            get {
                return ResourceManager.GetString("BulletinChargesPatronales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges Patronales Annuelles.
        /// </summary>
        public static string BulletinChargesPatronalesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinChargesPatronalesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges Salariales.
        /// </summary>
        public static string BulletinChargesSalariales {
            get {
                return ResourceManager.GetString("BulletinChargesSalariales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges Salariales Annuelle.
        /// </summary>
        public static string BulletinChargesSalarialesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinChargesSalarialesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string BulletinCode {
            get {
                return ResourceManager.GetString("BulletinCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compteur.
        /// </summary>
        public static string BulletinCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Compteur.
        /// </summary>
        public static string BulletinCompteurCodeCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurCodeCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinCompteurIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCompteurIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du compteur.
        /// </summary>
        public static string BulletinCompteurIdCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurIdCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface compteur.
        /// </summary>
        public static string BulletinCompteurInterface {
            get {
                return ResourceManager.GetString("BulletinCompteurInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Bulletin.
        /// </summary>
        public static string BulletinCompteurInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Compteur.
        /// </summary>
        public static string BulletinCompteurInterfaceCodeCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceCodeCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string BulletinCompteurInterfaceDateDebutPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceDateDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinCompteurInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du compteur.
        /// </summary>
        public static string BulletinCompteurInterfaceIdCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceIdCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice période.
        /// </summary>
        public static string BulletinCompteurInterfaceIndicePeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceIndicePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice période du solde.
        /// </summary>
        public static string BulletinCompteurInterfaceIndicePeriode2 {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceIndicePeriode2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinCompteurInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du pris sur la période (le montant uniquement pour l’ETT).
        /// </summary>
        public static string BulletinCompteurInterfacePris {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfacePris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeur {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de l&apos;acquis sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurAcquise {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurAcquise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de l&apos;acquis supplémentaire sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurAcquiseSupplementaire {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurAcquiseSupplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPrise {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPrise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en heure sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseHeures {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris sur une période en heure sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseHeuresPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseHeuresPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des heures du pris stockées.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseHeuresPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseHeuresPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en jours sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseJours {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris pour une période en jours sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseJoursPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseJoursPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des jours du pris stockés.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseJoursPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseJoursPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du pris sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseMontant {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en montant sur une période sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseMontantPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseMontantPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du montant du pris stocké.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseMontantPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseMontantPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris sur la période du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPrisePeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPrisePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris sur la période stocké.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPrisePeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPrisePeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris supplémentaire sur la période du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurInterfaceValeurPriseSupplementaire {
            get {
                return ResourceManager.GetString("BulletinCompteurInterfaceValeurPriseSupplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compteur de congés.
        /// </summary>
        public static string BulletinCompteurModel {
            get {
                return ResourceManager.GetString("BulletinCompteurModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code compteur.
        /// </summary>
        public static string BulletinCompteurModelCodeCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurModelCodeCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinCompteurModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCompteurModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du compteur.
        /// </summary>
        public static string BulletinCompteurModelIdCompteur {
            get {
                return ResourceManager.GetString("BulletinCompteurModelIdCompteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de l&apos;acquis sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurAcquise {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurAcquise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de l&apos;acquis supplémentaire sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurAcquiseSupplementaire {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurAcquiseSupplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPrise {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPrise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en heure sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseHeures {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris sur une période en heure sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseHeuresPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseHeuresPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des heures du pris stockées.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseHeuresPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseHeuresPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en jours sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseJours {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris pour une période en jours sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseJoursPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseJoursPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des jours du pris stockés.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseJoursPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseJoursPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du pris sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseMontant {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en montant sur une période sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseMontantPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseMontantPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du montant du pris stockée.
        /// </summary>
        public static string BulletinCompteurModelValeurPriseMontantPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPriseMontantPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris sur la période du compteur sur la période.
        /// </summary>
        public static string BulletinCompteurModelValeurPrisePeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurModelValeurPrisePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur acquise.
        /// </summary>
        public static string BulletinCompteurValeurAcquise {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurAcquise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur acquise supplémentaire.
        /// </summary>
        public static string BulletinCompteurValeurAcquiseSupplementaire {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurAcquiseSupplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde pris.
        /// </summary>
        public static string BulletinCompteurValeurPrise {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPrise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures prises.
        /// </summary>
        public static string BulletinCompteurValeurPriseHeures {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseHeures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en heures sur la période.
        /// </summary>
        public static string BulletinCompteurValeurPriseHeuresPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseHeuresPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des heures du pris stockées.
        /// </summary>
        public static string BulletinCompteurValeurPriseHeuresPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseHeuresPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de jours pris.
        /// </summary>
        public static string BulletinCompteurValeurPriseJours {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseJours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris pour une période en jours sur la période.
        /// </summary>
        public static string BulletinCompteurValeurPriseJoursPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseJoursPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur des jours du pris stockée.
        /// </summary>
        public static string BulletinCompteurValeurPriseJoursPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseJoursPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du pris sur la période.
        /// </summary>
        public static string BulletinCompteurValeurPriseMontant {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du pris en montant sur une période sur la période.
        /// </summary>
        public static string BulletinCompteurValeurPriseMontantPeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseMontantPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du montant du pris stockée.
        /// </summary>
        public static string BulletinCompteurValeurPriseMontantPeriodeStockee {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPriseMontantPeriodeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pris sur la période.
        /// </summary>
        public static string BulletinCompteurValeurPrisePeriode {
            get {
                return ResourceManager.GetString("BulletinCompteurValeurPrisePeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés antérieurs acquis.
        /// </summary>
        public static string BulletinCongesAnterieursAcquis {
            get {
                return ResourceManager.GetString("BulletinCongesAnterieursAcquis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés antérieurs pris.
        /// </summary>
        public static string BulletinCongesAnterieursPris {
            get {
                return ResourceManager.GetString("BulletinCongesAnterieursPris", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés antérieurs restants.
        /// </summary>
        public static string BulletinCongesAnterieursReste {
            get {
                return ResourceManager.GetString("BulletinCongesAnterieursReste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cotisation de la période en prorata.
        /// </summary>
        public static string BulletinCotisationPeriodeEnCours {
            get {
                return ResourceManager.GetString("BulletinCotisationPeriodeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés acquis années en cours.
        /// </summary>
        public static string BulletinCPAcquisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinCPAcquisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés acquis année précédente.
        /// </summary>
        public static string BulletinCPAcquisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinCPAcquisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés pris année en cours.
        /// </summary>
        public static string BulletinCPPrisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinCPPrisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés pris antérieurs.
        /// </summary>
        public static string BulletinCPPrisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinCPPrisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés restants année en cours.
        /// </summary>
        public static string BulletinCPResteAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinCPResteAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés restants antérieurs.
        /// </summary>
        public static string BulletinCPResteAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinCPResteAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cumul.
        /// </summary>
        public static string BulletinCumul {
            get {
                return ResourceManager.GetString("BulletinCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Cumul.
        /// </summary>
        public static string BulletinCumulCodeCumul {
            get {
                return ResourceManager.GetString("BulletinCumulCodeCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinCumulIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Cumul.
        /// </summary>
        public static string BulletinCumulIdCumul {
            get {
                return ResourceManager.GetString("BulletinCumulIdCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface des cumuls du bulletin de paie.
        /// </summary>
        public static string BulletinCumulInterface {
            get {
                return ResourceManager.GetString("BulletinCumulInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code bulletin.
        /// </summary>
        public static string BulletinCumulInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cumul.
        /// </summary>
        public static string BulletinCumulInterfaceCodeCumul {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceCodeCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinCumulInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du cumul.
        /// </summary>
        public static string BulletinCumulInterfaceIdCumul {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceIdCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinCumulInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul.
        /// </summary>
        public static string BulletinCumulInterfaceValeur {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du cumul.
        /// </summary>
        public static string BulletinCumulInterfaceValeur_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeur_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul annuel.
        /// </summary>
        public static string BulletinCumulInterfaceValeurAnnuelle {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Cumulée de la rubrique dans l&apos;année.
        /// </summary>
        public static string BulletinCumulInterfaceValeurAnnuelle_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurAnnuelle_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul mensuel.
        /// </summary>
        public static string BulletinCumulInterfaceValeurMensuelle {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Cumulée de la rubrique dans le mois.
        /// </summary>
        public static string BulletinCumulInterfaceValeurMensuelle_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurMensuelle_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul trimestriel.
        /// </summary>
        public static string BulletinCumulInterfaceValeurTrimestrielle {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurTrimestrielle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Cumulée de la rubrique dans le trimestre.
        /// </summary>
        public static string BulletinCumulInterfaceValeurTrimestrielle_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulInterfaceValeurTrimestrielle_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cumul de rubrique.
        /// </summary>
        public static string BulletinCumulModel {
            get {
                return ResourceManager.GetString("BulletinCumulModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cumul.
        /// </summary>
        public static string BulletinCumulModelCodeCumul {
            get {
                return ResourceManager.GetString("BulletinCumulModelCodeCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinCumulModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du cumul.
        /// </summary>
        public static string BulletinCumulModelIdCumul {
            get {
                return ResourceManager.GetString("BulletinCumulModelIdCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul.
        /// </summary>
        public static string BulletinCumulModelValeur {
            get {
                return ResourceManager.GetString("BulletinCumulModelValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du cumul.
        /// </summary>
        public static string BulletinCumulModelValeur_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulModelValeur_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul annuel.
        /// </summary>
        public static string BulletinCumulModelValeurAnnuelle {
            get {
                return ResourceManager.GetString("BulletinCumulModelValeurAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul mensuel.
        /// </summary>
        public static string BulletinCumulModelValeurMensuelle {
            get {
                return ResourceManager.GetString("BulletinCumulModelValeurMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul trimestriel.
        /// </summary>
        public static string BulletinCumulModelValeurTrimestrielle {
            get {
                return ResourceManager.GetString("BulletinCumulModelValeurTrimestrielle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du cumul.
        /// </summary>
        public static string BulletinCumulValeur {
            get {
                return ResourceManager.GetString("BulletinCumulValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du cumul.
        /// </summary>
        public static string BulletinCumulValeur_SelonSens {
            get {
                return ResourceManager.GetString("BulletinCumulValeur_SelonSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul annuel.
        /// </summary>
        public static string BulletinCumulValeurAnnuelle {
            get {
                return ResourceManager.GetString("BulletinCumulValeurAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur mensuelle du cumul.
        /// </summary>
        public static string BulletinCumulValeurMensuelle {
            get {
                return ResourceManager.GetString("BulletinCumulValeurMensuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la rubrique dans le cumul trimestriel.
        /// </summary>
        public static string BulletinCumulValeurTrimestrielle {
            get {
                return ResourceManager.GetString("BulletinCumulValeurTrimestrielle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cumul de variable.
        /// </summary>
        public static string BulletinCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cumul variable.
        /// </summary>
        public static string BulletinCumulVariableCodeCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableCodeCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinCumulVariableIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulVariableIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du cumul variable.
        /// </summary>
        public static string BulletinCumulVariableIdCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableIdCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface de cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableInterface {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code du bulletin.
        /// </summary>
        public static string BulletinCumulVariableInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cumul variable.
        /// </summary>
        public static string BulletinCumulVariableInterfaceCodeCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceCodeCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id du bulletin.
        /// </summary>
        public static string BulletinCumulVariableInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id du cumul variable.
        /// </summary>
        public static string BulletinCumulVariableInterfaceIdCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceIdCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinCumulVariableInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du champ condition dans le cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableInterfaceValeur {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du champ domaine dans le cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableInterfaceValeurDomaine {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du champ valeur stockée dans le cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableInterfaceValeurStockee {
            get {
                return ResourceManager.GetString("BulletinCumulVariableInterfaceValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableModel {
            get {
                return ResourceManager.GetString("BulletinCumulVariableModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code cumul variable.
        /// </summary>
        public static string BulletinCumulVariableModelCodeCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableModelCodeCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinCumulVariableModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinCumulVariableModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du cumul variable.
        /// </summary>
        public static string BulletinCumulVariableModelIdCumulVariable {
            get {
                return ResourceManager.GetString("BulletinCumulVariableModelIdCumulVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du champ valeur dans le cumul de variable.
        /// </summary>
        public static string BulletinCumulVariableModelValeur {
            get {
                return ResourceManager.GetString("BulletinCumulVariableModelValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du cumul de la variable.
        /// </summary>
        public static string BulletinCumulVariableValeur {
            get {
                return ResourceManager.GetString("BulletinCumulVariableValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de calcul.
        /// </summary>
        public static string BulletinDateCalcul {
            get {
                return ResourceManager.GetString("BulletinDateCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string BulletinDateDebut {
            get {
                return ResourceManager.GetString("BulletinDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de déclaration.
        /// </summary>
        public static string BulletinDateDebutRattachement {
            get {
                return ResourceManager.GetString("BulletinDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration.
        /// </summary>
        public static string BulletinDateDeclaration {
            get {
                return ResourceManager.GetString("BulletinDateDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de déclaration de paie.
        /// </summary>
        public static string BulletinDateDeclarationPaie {
            get {
                return ResourceManager.GetString("BulletinDateDeclarationPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string BulletinDateFin {
            get {
                return ResourceManager.GetString("BulletinDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de déclaration.
        /// </summary>
        public static string BulletinDateFinRattachement {
            get {
                return ResourceManager.GetString("BulletinDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;impression.
        /// </summary>
        public static string BulletinDateImpression {
            get {
                return ResourceManager.GetString("BulletinDateImpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de calcul de la législation.
        /// </summary>
        public static string BulletinDateLegaleCalcul {
            get {
                return ResourceManager.GetString("BulletinDateLegaleCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement.
        /// </summary>
        public static string BulletinDatePaiement {
            get {
                return ResourceManager.GetString("BulletinDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimé.
        /// </summary>
        public static string BulletinDatePaiementImprimee {
            get {
                return ResourceManager.GetString("BulletinDatePaiementImprimee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimée pour les consultants.
        /// </summary>
        public static string BulletinDatePaiementImprimeeStockee {
            get {
                return ResourceManager.GetString("BulletinDatePaiementImprimeeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du premier calcul.
        /// </summary>
        public static string BulletinDatePremierCalcul {
            get {
                return ResourceManager.GetString("BulletinDatePremierCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de première impression.
        /// </summary>
        public static string BulletinDatePremiereImpression {
            get {
                return ResourceManager.GetString("BulletinDatePremiereImpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de première validation.
        /// </summary>
        public static string BulletinDatePremiereValidation {
            get {
                return ResourceManager.GetString("BulletinDatePremiereValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de référence de calcul.
        /// </summary>
        public static string BulletinDateReferenceCalcul {
            get {
                return ResourceManager.GetString("BulletinDateReferenceCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validation.
        /// </summary>
        public static string BulletinDateValidation {
            get {
                return ResourceManager.GetString("BulletinDateValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décalage de paie.
        /// </summary>
        public static string BulletinDecalageDePaie {
            get {
                return ResourceManager.GetString("BulletinDecalageDePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité de la DSN.
        /// </summary>
        public static string BulletinDS_DateValidite {
            get {
                return ResourceManager.GetString("BulletinDS_DateValidite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition PDF.
        /// </summary>
        public static string BulletinEditionPdf {
            get {
                return ResourceManager.GetString("BulletinEditionPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Affichage clarifié.
        /// </summary>
        public static string BulletinEstClarifie {
            get {
                return ResourceManager.GetString("BulletinEstClarifie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Option Exclu du PAS.
        /// </summary>
        public static string BulletinEstExcluPAS {
            get {
                return ResourceManager.GetString("BulletinEstExcluPAS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Net à payer souhaité.
        /// </summary>
        public static string BulletinEstNetAPayerSouhaiteAvantImpot {
            get {
                return ResourceManager.GetString("BulletinEstNetAPayerSouhaiteAvantImpot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heures supplémentaires.
        /// </summary>
        public static string BulletinHeuresSupplementaires {
            get {
                return ResourceManager.GetString("BulletinHeuresSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées.
        /// </summary>
        public static string BulletinHeuresTravaillees {
            get {
                return ResourceManager.GetString("BulletinHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;emploi.
        /// </summary>
        public static string BulletinIdSalariePoste {
            get {
                return ResourceManager.GetString("BulletinIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin incomplet.
        /// </summary>
        public static string BulletinIncomplet {
            get {
                return ResourceManager.GetString("BulletinIncomplet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin de paie.
        /// </summary>
        public static string BulletinInterface {
            get {
                return ResourceManager.GetString("BulletinInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant brut.
        /// </summary>
        public static string BulletinInterfaceBrut {
            get {
                return ResourceManager.GetString("BulletinInterfaceBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant brut cumulé depuis le début d&apos;année.
        /// </summary>
        public static string BulletinInterfaceBrutAnnuel {
            get {
                return ResourceManager.GetString("BulletinInterfaceBrutAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin précédent.
        /// </summary>
        public static string BulletinInterfaceBulletinPrecedent {
            get {
                return ResourceManager.GetString("BulletinInterfaceBulletinPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin suivant.
        /// </summary>
        public static string BulletinInterfaceBulletinSuivant {
            get {
                return ResourceManager.GetString("BulletinInterfaceBulletinSuivant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Calcul du décalage désactivé.
        /// </summary>
        public static string BulletinInterfaceCalculDecalageDesactive {
            get {
                return ResourceManager.GetString("BulletinInterfaceCalculDecalageDesactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le décalage de paie est désactivé pour les bulletins inclus dans un filtre..
        /// </summary>
        public static string BulletinInterfaceCalculDecalageDesactivePourFiltre {
            get {
                return ResourceManager.GetString("BulletinInterfaceCalculDecalageDesactivePourFiltre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé des charges patronales calculées sur le bulletin.
        /// </summary>
        public static string BulletinInterfaceChargesPatronales {
            get {
                return ResourceManager.GetString("BulletinInterfaceChargesPatronales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé des charges patronales calculées depuis le début d&apos;année.
        /// </summary>
        public static string BulletinInterfaceChargesPatronalesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinInterfaceChargesPatronalesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé des charges salariales calculées sur le bulletin.
        /// </summary>
        public static string BulletinInterfaceChargesSalariales {
            get {
                return ResourceManager.GetString("BulletinInterfaceChargesSalariales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé des charges salariales calculées depuis le début d&apos;année.
        /// </summary>
        public static string BulletinInterfaceChargesSalarialesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinInterfaceChargesSalarialesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string BulletinInterfaceCode {
            get {
                return ResourceManager.GetString("BulletinInterfaceCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code de l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCodeSalariePoste {
            get {
                return ResourceManager.GetString("BulletinInterfaceCodeSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés acquis en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPAcquisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPAcquisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés acquis en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPAcquisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPAcquisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés pris en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPPrisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPPrisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés pris en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPPrisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPPrisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés restants en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPResteAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPResteAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de congés payés restants en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceCPResteAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinInterfaceCPResteAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période de paie.
        /// </summary>
        public static string BulletinInterfaceDateDebut {
            get {
                return ResourceManager.GetString("BulletinInterfaceDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période de paie.
        /// </summary>
        public static string BulletinInterfaceDateFin {
            get {
                return ResourceManager.GetString("BulletinInterfaceDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de calcul de la législation.
        /// </summary>
        public static string BulletinInterfaceDateLegaleCalcul {
            get {
                return ResourceManager.GetString("BulletinInterfaceDateLegaleCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement.
        /// </summary>
        public static string BulletinInterfaceDatePaiement {
            get {
                return ResourceManager.GetString("BulletinInterfaceDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimé.
        /// </summary>
        public static string BulletinInterfaceDatePaiementImprimee {
            get {
                return ResourceManager.GetString("BulletinInterfaceDatePaiementImprimee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimé stockée.
        /// </summary>
        public static string BulletinInterfaceDatePaiementImprimeeStockee {
            get {
                return ResourceManager.GetString("BulletinInterfaceDatePaiementImprimeeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition PDF.
        /// </summary>
        public static string BulletinInterfaceEditionPdf {
            get {
                return ResourceManager.GetString("BulletinInterfaceEditionPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures supplémentaires effectuées sur la période de paye selon les bulletins saisis.
        /// </summary>
        public static string BulletinInterfaceHeuresSupplementaires {
            get {
                return ResourceManager.GetString("BulletinInterfaceHeuresSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées effectuées sur la période de paye selon les bulletins saisis.
        /// </summary>
        public static string BulletinInterfaceHeuresTravaillees {
            get {
                return ResourceManager.GetString("BulletinInterfaceHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string BulletinInterfaceId {
            get {
                return ResourceManager.GetString("BulletinInterfaceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;emploi.
        /// </summary>
        public static string BulletinInterfaceIdSalariePoste {
            get {
                return ResourceManager.GetString("BulletinInterfaceIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinInterfaceIdStr {
            get {
                return ResourceManager.GetString("BulletinInterfaceIdStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer.
        /// </summary>
        public static string BulletinInterfaceNetAPayer {
            get {
                return ResourceManager.GetString("BulletinInterfaceNetAPayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé du net à payer depuis le début d&apos;année.
        /// </summary>
        public static string BulletinInterfaceNetAPayerAnnuel {
            get {
                return ResourceManager.GetString("BulletinInterfaceNetAPayerAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net imposable.
        /// </summary>
        public static string BulletinInterfaceNetImposable {
            get {
                return ResourceManager.GetString("BulletinInterfaceNetImposable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé du net imposable depuis le début d&apos;année.
        /// </summary>
        public static string BulletinInterfaceNetImposableAnnuel {
            get {
                return ResourceManager.GetString("BulletinInterfaceNetImposableAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Interne.
        /// </summary>
        public static string BulletinInterfaceNumero {
            get {
                return ResourceManager.GetString("BulletinInterfaceNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passation comptable faite.
        /// </summary>
        public static string BulletinInterfacePassationComptableFaite {
            get {
                return ResourceManager.GetString("BulletinInterfacePassationComptableFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond de la sécurité sociale.
        /// </summary>
        public static string BulletinInterfacePlafondSecu {
            get {
                return ResourceManager.GetString("BulletinInterfacePlafondSecu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string BulletinInterfaceStatut {
            get {
                return ResourceManager.GetString("BulletinInterfaceStatut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut interne.
        /// </summary>
        public static string BulletinInterfaceStatutInterne {
            get {
                return ResourceManager.GetString("BulletinInterfaceStatutInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de validation.
        /// </summary>
        public static string BulletinInterfaceStatutValidation {
            get {
                return ResourceManager.GetString("BulletinInterfaceStatutValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string BulletinInterfaceType {
            get {
                return ResourceManager.GetString("BulletinInterfaceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par l&apos;expert-comptable.
        /// </summary>
        public static string BulletinInterfaceValideExpert {
            get {
                return ResourceManager.GetString("BulletinInterfaceValideExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par Sage.
        /// </summary>
        public static string BulletinInterfaceValideSage {
            get {
                return ResourceManager.GetString("BulletinInterfaceValideSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin incomplet.
        /// </summary>
        public static string BulletinMessageIncomplet {
            get {
                return ResourceManager.GetString("BulletinMessageIncomplet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à &lt;BR/&gt;&lt;HR/&gt;Bulletin incomplet&lt;BR/&gt;.
        /// </summary>
        public static string BulletinMessageIncompletHtml {
            get {
                return ResourceManager.GetString("BulletinMessageIncompletHtml", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin de paie.
        /// </summary>
        public static string BulletinModel {
            get {
                return ResourceManager.GetString("BulletinModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant brut.
        /// </summary>
        public static string BulletinModelBrut {
            get {
                return ResourceManager.GetString("BulletinModelBrut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant brut annuel.
        /// </summary>
        public static string BulletinModelBrutAnnuel {
            get {
                return ResourceManager.GetString("BulletinModelBrutAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin précédent.
        /// </summary>
        public static string BulletinModelBulletinPrecedent {
            get {
                return ResourceManager.GetString("BulletinModelBulletinPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin suivant.
        /// </summary>
        public static string BulletinModelBulletinSuivant {
            get {
                return ResourceManager.GetString("BulletinModelBulletinSuivant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le décalage de paie est désactivé pour les bulletins inclus dans un filtre..
        /// </summary>
        public static string BulletinModelCalculDecalageDesactivePourFiltre {
            get {
                return ResourceManager.GetString("BulletinModelCalculDecalageDesactivePourFiltre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges patronales.
        /// </summary>
        public static string BulletinModelChargesPatronales {
            get {
                return ResourceManager.GetString("BulletinModelChargesPatronales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges patronales annuelles.
        /// </summary>
        public static string BulletinModelChargesPatronalesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinModelChargesPatronalesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges salariales.
        /// </summary>
        public static string BulletinModelChargesSalariales {
            get {
                return ResourceManager.GetString("BulletinModelChargesSalariales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Charges salariales annuelles.
        /// </summary>
        public static string BulletinModelChargesSalarialesAnnuelles {
            get {
                return ResourceManager.GetString("BulletinModelChargesSalarialesAnnuelles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string BulletinModelCode {
            get {
                return ResourceManager.GetString("BulletinModelCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés acquis en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPAcquisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinModelCPAcquisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés acquis en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPAcquisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinModelCPAcquisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés pris en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPPrisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinModelCPPrisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés pris en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPPrisAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinModelCPPrisAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés restants en cours d&apos;acquisition sur la période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPResteAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinModelCPResteAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés payés restants en fin de période selon les paramétrage du contrat de travail applicable à l&apos;emploi.
        /// </summary>
        public static string BulletinModelCPResteAnneePrecedente {
            get {
                return ResourceManager.GetString("BulletinModelCPResteAnneePrecedente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période de paie.
        /// </summary>
        public static string BulletinModelDateDebut {
            get {
                return ResourceManager.GetString("BulletinModelDateDebut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période de paie.
        /// </summary>
        public static string BulletinModelDateFin {
            get {
                return ResourceManager.GetString("BulletinModelDateFin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de calcul de la législation.
        /// </summary>
        public static string BulletinModelDateLegaleCalcul {
            get {
                return ResourceManager.GetString("BulletinModelDateLegaleCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement.
        /// </summary>
        public static string BulletinModelDatePaiement {
            get {
                return ResourceManager.GetString("BulletinModelDatePaiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimé.
        /// </summary>
        public static string BulletinModelDatePaiementImprimee {
            get {
                return ResourceManager.GetString("BulletinModelDatePaiementImprimee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de paiement imprimé stockée.
        /// </summary>
        public static string BulletinModelDatePaiementImprimeeStockee {
            get {
                return ResourceManager.GetString("BulletinModelDatePaiementImprimeeStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition PDF.
        /// </summary>
        public static string BulletinModelEditionPdf {
            get {
                return ResourceManager.GetString("BulletinModelEditionPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures supplémentaires.
        /// </summary>
        public static string BulletinModelHeuresSupplementaires {
            get {
                return ResourceManager.GetString("BulletinModelHeuresSupplementaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;heures travaillées.
        /// </summary>
        public static string BulletinModelHeuresTravaillees {
            get {
                return ResourceManager.GetString("BulletinModelHeuresTravaillees", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;emploi.
        /// </summary>
        public static string BulletinModelIdSalariePoste {
            get {
                return ResourceManager.GetString("BulletinModelIdSalariePoste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net payé.
        /// </summary>
        public static string BulletinModelNetAPayer {
            get {
                return ResourceManager.GetString("BulletinModelNetAPayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer annuel imprimé.
        /// </summary>
        public static string BulletinModelNetAPayerAnnuel {
            get {
                return ResourceManager.GetString("BulletinModelNetAPayerAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net imposable.
        /// </summary>
        public static string BulletinModelNetImposable {
            get {
                return ResourceManager.GetString("BulletinModelNetImposable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net imposable annuel imprimé.
        /// </summary>
        public static string BulletinModelNetImposableAnnuel {
            get {
                return ResourceManager.GetString("BulletinModelNetImposableAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Interne.
        /// </summary>
        public static string BulletinModelNumero {
            get {
                return ResourceManager.GetString("BulletinModelNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passation comptable faite.
        /// </summary>
        public static string BulletinModelPassationComptableFaite {
            get {
                return ResourceManager.GetString("BulletinModelPassationComptableFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond de la sécurité sociale.
        /// </summary>
        public static string BulletinModelPlafondSecu {
            get {
                return ResourceManager.GetString("BulletinModelPlafondSecu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut interne.
        /// </summary>
        public static string BulletinModelStatutInterne {
            get {
                return ResourceManager.GetString("BulletinModelStatutInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de validation du bulletin.
        /// </summary>
        public static string BulletinModelStatutValidation {
            get {
                return ResourceManager.GetString("BulletinModelStatutValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string BulletinModelType {
            get {
                return ResourceManager.GetString("BulletinModelType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par l&apos;expert-comptable.
        /// </summary>
        public static string BulletinModelValideExpert {
            get {
                return ResourceManager.GetString("BulletinModelValideExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par Sage.
        /// </summary>
        public static string BulletinModelValideSage {
            get {
                return ResourceManager.GetString("BulletinModelValideSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer.
        /// </summary>
        public static string BulletinNetAPayer {
            get {
                return ResourceManager.GetString("BulletinNetAPayer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulée du net à payer sur l&apos;année.
        /// </summary>
        public static string BulletinNetAPayerAnnuel {
            get {
                return ResourceManager.GetString("BulletinNetAPayerAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer avant impôt.
        /// </summary>
        public static string BulletinNetAPayerAvanImpot {
            get {
                return ResourceManager.GetString("BulletinNetAPayerAvanImpot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer avant impôt.
        /// </summary>
        public static string BulletinNetAPayerAvantImpot {
            get {
                return ResourceManager.GetString("BulletinNetAPayerAvantImpot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net à payer souhaité complémentaire du net avant impôt.
        /// </summary>
        public static string BulletinNetAPayerAvantImpotSouhaite {
            get {
                return ResourceManager.GetString("BulletinNetAPayerAvantImpotSouhaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du net imposable.
        /// </summary>
        public static string BulletinNetImposable {
            get {
                return ResourceManager.GetString("BulletinNetImposable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant cumulé du net imposable depuis le début d&apos;année.
        /// </summary>
        public static string BulletinNetImposableAnnuel {
            get {
                return ResourceManager.GetString("BulletinNetImposableAnnuel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N°.
        /// </summary>
        public static string BulletinNumero {
            get {
                return ResourceManager.GetString("BulletinNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres du bulletin.
        /// </summary>
        public static string BulletinParametres {
            get {
                return ResourceManager.GetString("BulletinParametres", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinParametresIdBulletin {
            get {
                return ResourceManager.GetString("BulletinParametresIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface des paramètres du bulletin de paie.
        /// </summary>
        public static string BulletinParametresInterface {
            get {
                return ResourceManager.GetString("BulletinParametresInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinParametresInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinParametresInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres du bulletin de paie.
        /// </summary>
        public static string BulletinParametresModel {
            get {
                return ResourceManager.GetString("BulletinParametresModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinParametresModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinParametresModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passation comptable faite.
        /// </summary>
        public static string BulletinPassationComptableFaite {
            get {
                return ResourceManager.GetString("BulletinPassationComptableFaite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond de la sécurité sociale.
        /// </summary>
        public static string BulletinPlafondSecu {
            get {
                return ResourceManager.GetString("BulletinPlafondSecu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Profil de calcul.
        /// </summary>
        public static string BulletinProfil {
            get {
                return ResourceManager.GetString("BulletinProfil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinProfilIdBulletin {
            get {
                return ResourceManager.GetString("BulletinProfilIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface des paramètres de calcul du bulletin de paie.
        /// </summary>
        public static string BulletinProfilInterface {
            get {
                return ResourceManager.GetString("BulletinProfilInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinProfilInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinProfilInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres de calcul du bulletin de paie.
        /// </summary>
        public static string BulletinProfilModel {
            get {
                return ResourceManager.GetString("BulletinProfilModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinProfilModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinProfilModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés acquis année en cours.
        /// </summary>
        public static string BulletinRCAcquisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRCAcquisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés pris année en cours.
        /// </summary>
        public static string BulletinRCPrisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRCPrisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés restant année en cours.
        /// </summary>
        public static string BulletinRCResteAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRCResteAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularisation de rubrique dans le bulletin.
        /// </summary>
        public static string BulletinRegularisation {
            get {
                return ResourceManager.GetString("BulletinRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de cotisation.
        /// </summary>
        public static string BulletinRegularisationBase {
            get {
                return ResourceManager.GetString("BulletinRegularisationBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin correctif.
        /// </summary>
        public static string BulletinRegularisationIdBulletinCorrectif {
            get {
                return ResourceManager.GetString("BulletinRegularisationIdBulletinCorrectif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin en erreur.
        /// </summary>
        public static string BulletinRegularisationIdBulletinEnErreur {
            get {
                return ResourceManager.GetString("BulletinRegularisationIdBulletinEnErreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin de la ligne de rubrique en erreur.
        /// </summary>
        public static string BulletinRegularisationIdBulletinRubriqueEnErreur {
            get {
                return ResourceManager.GetString("BulletinRegularisationIdBulletinRubriqueEnErreur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la régularisation.
        /// </summary>
        public static string BulletinRegularisationIdRegularisation {
            get {
                return ResourceManager.GetString("BulletinRegularisationIdRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant patronal.
        /// </summary>
        public static string BulletinRegularisationMontantPatronal {
            get {
                return ResourceManager.GetString("BulletinRegularisationMontantPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant salarial.
        /// </summary>
        public static string BulletinRegularisationMontantSalarial {
            get {
                return ResourceManager.GetString("BulletinRegularisationMontantSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RNF.
        /// </summary>
        public static string BulletinRegularisationRnf {
            get {
                return ResourceManager.GetString("BulletinRegularisationRnf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RNF IJSS.
        /// </summary>
        public static string BulletinRegularisationRnfIjss {
            get {
                return ResourceManager.GetString("BulletinRegularisationRnfIjss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sens.
        /// </summary>
        public static string BulletinRegularisationSens {
            get {
                return ResourceManager.GetString("BulletinRegularisationSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux PAS.
        /// </summary>
        public static string BulletinRegularisationTauxPas {
            get {
                return ResourceManager.GetString("BulletinRegularisationTauxPas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux patronal.
        /// </summary>
        public static string BulletinRegularisationTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinRegularisationTauxPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial.
        /// </summary>
        public static string BulletinRegularisationTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinRegularisationTauxSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur patronale.
        /// </summary>
        public static string BulletinRegularisationValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinRegularisationValeurPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur salariale.
        /// </summary>
        public static string BulletinRegularisationValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinRegularisationValeurSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RTT acquis année en cours.
        /// </summary>
        public static string BulletinRTTAcquisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRTTAcquisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RTT pris année en cours.
        /// </summary>
        public static string BulletinRTTPrisAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRTTPrisAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RTT restant année en cours.
        /// </summary>
        public static string BulletinRTTResteAnneeEnCours {
            get {
                return ResourceManager.GetString("BulletinRTTResteAnneeEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique.
        /// </summary>
        public static string BulletinRubrique {
            get {
                return ResourceManager.GetString("BulletinRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annulation régularisation.
        /// </summary>
        public static string BulletinRubriqueAnnulationRegularisation {
            get {
                return ResourceManager.GetString("BulletinRubriqueAnnulationRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base.
        /// </summary>
        public static string BulletinRubriqueBase {
            get {
                return ResourceManager.GetString("BulletinRubriqueBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base du net imposable.
        /// </summary>
        public static string BulletinRubriqueBaseAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueBaseAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code rubrique.
        /// </summary>
        public static string BulletinRubriqueCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueCodeRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string BulletinRubriqueDateDebutRattachement {
            get {
                return ResourceManager.GetString("BulletinRubriqueDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string BulletinRubriqueDateFinRattachement {
            get {
                return ResourceManager.GetString("BulletinRubriqueDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Masse salariale déclarée.
        /// </summary>
        public static string BulletinRubriqueDS_Assiette {
            get {
                return ResourceManager.GetString("BulletinRubriqueDS_Assiette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code CTP déclaré.
        /// </summary>
        public static string BulletinRubriqueDS_CodeCtp {
            get {
                return ResourceManager.GetString("BulletinRubriqueDS_CodeCtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Insee commune déclaré.
        /// </summary>
        public static string BulletinRubriqueDS_CodeInseeCommune {
            get {
                return ResourceManager.GetString("BulletinRubriqueDS_CodeInseeCommune", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Périodicité.
        /// </summary>
        public static string BulletinRubriqueDS_Periodicite {
            get {
                return ResourceManager.GetString("BulletinRubriqueDS_Periodicite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Versé.
        /// </summary>
        public static string BulletinRubriqueDS_Versement {
            get {
                return ResourceManager.GetString("BulletinRubriqueDS_Versement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de bulletin.
        /// </summary>
        public static string BulletinRubriqueIdBulletin {
            get {
                return ResourceManager.GetString("BulletinRubriqueIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la caisse DADS-U.
        /// </summary>
        public static string BulletinRubriqueIdCaisseDADSU {
            get {
                return ResourceManager.GetString("BulletinRubriqueIdCaisseDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant d&apos;un contrat.
        /// </summary>
        public static string BulletinRubriqueIDContratDADSU {
            get {
                return ResourceManager.GetString("BulletinRubriqueIDContratDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la caisse de cotisation.
        /// </summary>
        public static string BulletinRubriqueIdDossierContratSocial {
            get {
                return ResourceManager.GetString("BulletinRubriqueIdDossierContratSocial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la rubrique.
        /// </summary>
        public static string BulletinRubriqueIdRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueIdRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indice.
        /// </summary>
        public static string BulletinRubriqueIndice {
            get {
                return ResourceManager.GetString("BulletinRubriqueIndice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface de la rubrique de bulletin de paie.
        /// </summary>
        public static string BulletinRubriqueInterface {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assiette.
        /// </summary>
        public static string BulletinRubriqueInterfaceAssiette {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceAssiette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de cotisation.
        /// </summary>
        public static string BulletinRubriqueInterfaceBase {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base du net imposable.
        /// </summary>
        public static string BulletinRubriqueInterfaceBaseAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceBaseAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code bulletin.
        /// </summary>
        public static string BulletinRubriqueInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code rubrique.
        /// </summary>
        public static string BulletinRubriqueInterfaceCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceCodeRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinRubriqueInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la rubrique.
        /// </summary>
        public static string BulletinRubriqueInterfaceIdRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceIdRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinRubriqueInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string BulletinRubriqueInterfaceLibelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du gain.
        /// </summary>
        public static string BulletinRubriqueInterfaceMontantGain {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceMontantGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant patronal.
        /// </summary>
        public static string BulletinRubriqueInterfaceMontantPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceMontantPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la retenue.
        /// </summary>
        public static string BulletinRubriqueInterfaceMontantRetenue {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceMontantRetenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant salarial.
        /// </summary>
        public static string BulletinRubriqueInterfaceMontantSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceMontantSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre.
        /// </summary>
        public static string BulletinRubriqueInterfaceOrdre {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale.
        /// </summary>
        public static string BulletinRubriqueInterfacePartPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfacePartPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale annuelle.
        /// </summary>
        public static string BulletinRubriqueInterfacePartPatronaleAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfacePartPatronaleAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale.
        /// </summary>
        public static string BulletinRubriqueInterfacePartSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfacePartSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale annuelle.
        /// </summary>
        public static string BulletinRubriqueInterfacePartSalarialeAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfacePartSalarialeAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sens.
        /// </summary>
        public static string BulletinRubriqueInterfaceSens {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux patronal.
        /// </summary>
        public static string BulletinRubriqueInterfaceTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceTauxPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial.
        /// </summary>
        public static string BulletinRubriqueInterfaceTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceTauxSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur patronale.
        /// </summary>
        public static string BulletinRubriqueInterfaceValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceValeurPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur salariale.
        /// </summary>
        public static string BulletinRubriqueInterfaceValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueInterfaceValeurSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string BulletinRubriqueLibelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique de bulletin de paie.
        /// </summary>
        public static string BulletinRubriqueModel {
            get {
                return ResourceManager.GetString("BulletinRubriqueModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base de cotisation.
        /// </summary>
        public static string BulletinRubriqueModelBase {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Base du net imposable.
        /// </summary>
        public static string BulletinRubriqueModelBaseAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelBaseAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code rubrique.
        /// </summary>
        public static string BulletinRubriqueModelCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelCodeRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de bulletin.
        /// </summary>
        public static string BulletinRubriqueModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la rubrique.
        /// </summary>
        public static string BulletinRubriqueModelIdRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelIdRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string BulletinRubriqueModelLibelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du gain.
        /// </summary>
        public static string BulletinRubriqueModelMontantGain {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelMontantGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant patronal.
        /// </summary>
        public static string BulletinRubriqueModelMontantPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelMontantPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la retenue.
        /// </summary>
        public static string BulletinRubriqueModelMontantRetenue {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelMontantRetenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant salarial.
        /// </summary>
        public static string BulletinRubriqueModelMontantSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelMontantSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre.
        /// </summary>
        public static string BulletinRubriqueModelOrdre {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale.
        /// </summary>
        public static string BulletinRubriqueModelPartPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelPartPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale annuelle.
        /// </summary>
        public static string BulletinRubriqueModelPartPatronaleAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelPartPatronaleAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale.
        /// </summary>
        public static string BulletinRubriqueModelPartSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelPartSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale annuelle.
        /// </summary>
        public static string BulletinRubriqueModelPartSalarialeAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelPartSalarialeAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sens.
        /// </summary>
        public static string BulletinRubriqueModelSens {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux patronal.
        /// </summary>
        public static string BulletinRubriqueModelTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelTauxPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial.
        /// </summary>
        public static string BulletinRubriqueModelTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelTauxSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur patronale.
        /// </summary>
        public static string BulletinRubriqueModelValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelValeurPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur salariale.
        /// </summary>
        public static string BulletinRubriqueModelValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueModelValeurSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant du gain.
        /// </summary>
        public static string BulletinRubriqueMontantGain {
            get {
                return ResourceManager.GetString("BulletinRubriqueMontantGain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant patronal.
        /// </summary>
        public static string BulletinRubriqueMontantPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueMontantPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant de la retenue.
        /// </summary>
        public static string BulletinRubriqueMontantRetenue {
            get {
                return ResourceManager.GetString("BulletinRubriqueMontantRetenue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant salarial.
        /// </summary>
        public static string BulletinRubriqueMontantSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueMontantSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne pas déclarer.
        /// </summary>
        public static string BulletinRubriqueNePasDeclarer {
            get {
                return ResourceManager.GetString("BulletinRubriqueNePasDeclarer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre.
        /// </summary>
        public static string BulletinRubriqueNombre {
            get {
                return ResourceManager.GetString("BulletinRubriqueNombre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre.
        /// </summary>
        public static string BulletinRubriqueOrdre {
            get {
                return ResourceManager.GetString("BulletinRubriqueOrdre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale.
        /// </summary>
        public static string BulletinRubriquePartPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriquePartPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part patronale annuelle.
        /// </summary>
        public static string BulletinRubriquePartPatronaleAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriquePartPatronaleAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale.
        /// </summary>
        public static string BulletinRubriquePartSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriquePartSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Part salariale annuelle.
        /// </summary>
        public static string BulletinRubriquePartSalarialeAnnuelle {
            get {
                return ResourceManager.GetString("BulletinRubriquePartSalarialeAnnuelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rubrique pour déclaration.
        /// </summary>
        public static string BulletinRubriquePourDeclaration {
            get {
                return ResourceManager.GetString("BulletinRubriquePourDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code rubrique.
        /// </summary>
        public static string BulletinRubriquePourDeclarationCodeRubrique {
            get {
                return ResourceManager.GetString("BulletinRubriquePourDeclarationCodeRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string BulletinRubriquePourDeclarationDateDebutRattachement {
            get {
                return ResourceManager.GetString("BulletinRubriquePourDeclarationDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string BulletinRubriquePourDeclarationDateFinRattachement {
            get {
                return ResourceManager.GetString("BulletinRubriquePourDeclarationDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de bulletin.
        /// </summary>
        public static string BulletinRubriquePourDeclarationIdBulletin {
            get {
                return ResourceManager.GetString("BulletinRubriquePourDeclarationIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux applicable.
        /// </summary>
        public static string BulletinRubriqueRegularisationTauxApplicable {
            get {
                return ResourceManager.GetString("BulletinRubriqueRegularisationTauxApplicable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux de cotisation.
        /// </summary>
        public static string BulletinRubriqueRegularisationTauxCotisation {
            get {
                return ResourceManager.GetString("BulletinRubriqueRegularisationTauxCotisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sens.
        /// </summary>
        public static string BulletinRubriqueSens {
            get {
                return ResourceManager.GetString("BulletinRubriqueSens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux patronal.
        /// </summary>
        public static string BulletinRubriqueTauxPatronal {
            get {
                return ResourceManager.GetString("BulletinRubriqueTauxPatronal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux salarial.
        /// </summary>
        public static string BulletinRubriqueTauxSalarial {
            get {
                return ResourceManager.GetString("BulletinRubriqueTauxSalarial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string BulletinRubriqueTypeLigne {
            get {
                return ResourceManager.GetString("BulletinRubriqueTypeLigne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur patronale.
        /// </summary>
        public static string BulletinRubriqueValeurPatronale {
            get {
                return ResourceManager.GetString("BulletinRubriqueValeurPatronale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur salariale.
        /// </summary>
        public static string BulletinRubriqueValeurSalariale {
            get {
                return ResourceManager.GetString("BulletinRubriqueValeurSalariale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre de calculs effectués.
        /// </summary>
        public static string BulletinStatsNombreDeCalculs {
            get {
                return ResourceManager.GetString("BulletinStatsNombreDeCalculs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps du dernier calcul.
        /// </summary>
        public static string BulletinStatsTempsDernierCalcul {
            get {
                return ResourceManager.GetString("BulletinStatsTempsDernierCalcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps total de calculs.
        /// </summary>
        public static string BulletinStatsTempsTotalCalculs {
            get {
                return ResourceManager.GetString("BulletinStatsTempsTotalCalculs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut interne.
        /// </summary>
        public static string BulletinStatutInterne {
            get {
                return ResourceManager.GetString("BulletinStatutInterne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut de validation.
        /// </summary>
        public static string BulletinStatutValidation {
            get {
                return ResourceManager.GetString("BulletinStatutValidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface totalisation du bulletin de paie.
        /// </summary>
        public static string BulletinTotalisationInterface {
            get {
                return ResourceManager.GetString("BulletinTotalisationInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code totalisation.
        /// </summary>
        public static string BulletinTotalisationInterfaceCodeTotalisation {
            get {
                return ResourceManager.GetString("BulletinTotalisationInterfaceCodeTotalisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant du bulletin.
        /// </summary>
        public static string BulletinTotalisationInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinTotalisationInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la totalisation.
        /// </summary>
        public static string BulletinTotalisationInterfaceIdTotalisation {
            get {
                return ResourceManager.GetString("BulletinTotalisationInterfaceIdTotalisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la totalisation.
        /// </summary>
        public static string BulletinTotalisationInterfaceValeur {
            get {
                return ResourceManager.GetString("BulletinTotalisationInterfaceValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tranche.
        /// </summary>
        public static string BulletinTranche {
            get {
                return ResourceManager.GetString("BulletinTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Tranche.
        /// </summary>
        public static string BulletinTrancheCodeTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheCodeTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinTrancheIdBulletin {
            get {
                return ResourceManager.GetString("BulletinTrancheIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Tranche.
        /// </summary>
        public static string BulletinTrancheIdTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheIdTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface Tranche du bulletin de paie.
        /// </summary>
        public static string BulletinTrancheInterface {
            get {
                return ResourceManager.GetString("BulletinTrancheInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Bulletin.
        /// </summary>
        public static string BulletinTrancheInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Tranche.
        /// </summary>
        public static string BulletinTrancheInterfaceCodeTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfaceCodeTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinTrancheInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la tranche.
        /// </summary>
        public static string BulletinTrancheInterfaceIdTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfaceIdTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinTrancheInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTrancheInterfacePlafond {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfacePlafond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plancher utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTrancheInterfacePlancher {
            get {
                return ResourceManager.GetString("BulletinTrancheInterfacePlancher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tranche de calcul du bulletin de paie.
        /// </summary>
        public static string BulletinTrancheModel {
            get {
                return ResourceManager.GetString("BulletinTrancheModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tranche.
        /// </summary>
        public static string BulletinTrancheModelCodeTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheModelCodeTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant Bulletin.
        /// </summary>
        public static string BulletinTrancheModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinTrancheModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant tranche.
        /// </summary>
        public static string BulletinTrancheModelIdTranche {
            get {
                return ResourceManager.GetString("BulletinTrancheModelIdTranche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTrancheModelPlafond {
            get {
                return ResourceManager.GetString("BulletinTrancheModelPlafond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plancher utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTrancheModelPlancher {
            get {
                return ResourceManager.GetString("BulletinTrancheModelPlancher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plafond utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTranchePlafond {
            get {
                return ResourceManager.GetString("BulletinTranchePlafond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plancher utilisé pour le calcul de la tranche.
        /// </summary>
        public static string BulletinTranchePlancher {
            get {
                return ResourceManager.GetString("BulletinTranchePlancher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string BulletinType {
            get {
                return ResourceManager.GetString("BulletinType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par l&apos;expert-comptable.
        /// </summary>
        public static string BulletinValideExpert {
            get {
                return ResourceManager.GetString("BulletinValideExpert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé par Sage.
        /// </summary>
        public static string BulletinValideSage {
            get {
                return ResourceManager.GetString("BulletinValideSage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variable.
        /// </summary>
        public static string BulletinVariable {
            get {
                return ResourceManager.GetString("BulletinVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code variable.
        /// </summary>
        public static string BulletinVariableCodeVariable {
            get {
                return ResourceManager.GetString("BulletinVariableCodeVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string BulletinVariableDateDebutRattachement {
            get {
                return ResourceManager.GetString("BulletinVariableDateDebutRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string BulletinVariableDateFinRattachement {
            get {
                return ResourceManager.GetString("BulletinVariableDateFinRattachement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de bulletin.
        /// </summary>
        public static string BulletinVariableIdBulletin {
            get {
                return ResourceManager.GetString("BulletinVariableIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la variable.
        /// </summary>
        public static string BulletinVariableIdVariable {
            get {
                return ResourceManager.GetString("BulletinVariableIdVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interface de variable de bulletin de paie.
        /// </summary>
        public static string BulletinVariableInterface {
            get {
                return ResourceManager.GetString("BulletinVariableInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code bulletin.
        /// </summary>
        public static string BulletinVariableInterfaceCodeBulletin {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceCodeBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code variable.
        /// </summary>
        public static string BulletinVariableInterfaceCodeVariable {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceCodeVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant bulletin.
        /// </summary>
        public static string BulletinVariableInterfaceIdBulletin {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la variable.
        /// </summary>
        public static string BulletinVariableInterfaceIdVariable {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceIdVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de l&apos;instance.
        /// </summary>
        public static string BulletinVariableInterfaceInstanceId {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de variable.
        /// </summary>
        public static string BulletinVariableInterfaceTypeVariable {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceTypeVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la variable.
        /// </summary>
        public static string BulletinVariableInterfaceValeur {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du domaine de la variable.
        /// </summary>
        public static string BulletinVariableInterfaceValeurDomaine {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée de la variable.
        /// </summary>
        public static string BulletinVariableInterfaceValeurStockee {
            get {
                return ResourceManager.GetString("BulletinVariableInterfaceValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Variable de bulletin de paie.
        /// </summary>
        public static string BulletinVariableModel {
            get {
                return ResourceManager.GetString("BulletinVariableModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code variable.
        /// </summary>
        public static string BulletinVariableModelCodeVariable {
            get {
                return ResourceManager.GetString("BulletinVariableModelCodeVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de bulletin.
        /// </summary>
        public static string BulletinVariableModelIdBulletin {
            get {
                return ResourceManager.GetString("BulletinVariableModelIdBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de variable.
        /// </summary>
        public static string BulletinVariableModelIdVariable {
            get {
                return ResourceManager.GetString("BulletinVariableModelIdVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la variable.
        /// </summary>
        public static string BulletinVariableModelValeur {
            get {
                return ResourceManager.GetString("BulletinVariableModelValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du domaine de la variable.
        /// </summary>
        public static string BulletinVariableModelValeurDomaine {
            get {
                return ResourceManager.GetString("BulletinVariableModelValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée de la variable.
        /// </summary>
        public static string BulletinVariableModelValeurStockee {
            get {
                return ResourceManager.GetString("BulletinVariableModelValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur de la variable.
        /// </summary>
        public static string BulletinVariableValeur {
            get {
                return ResourceManager.GetString("BulletinVariableValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur du domaine de la variable.
        /// </summary>
        public static string BulletinVariableValeurDomaine {
            get {
                return ResourceManager.GetString("BulletinVariableValeurDomaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur stockée de la variable.
        /// </summary>
        public static string BulletinVariableValeurStockee {
            get {
                return ResourceManager.GetString("BulletinVariableValeurStockee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant PAS.
        /// </summary>
        public static string MontantDesRetenuesFiscales {
            get {
                return ResourceManager.GetString("MontantDesRetenuesFiscales", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularisation.
        /// </summary>
        public static string Regularisation {
            get {
                return ResourceManager.GetString("Regularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Année de paie.
        /// </summary>
        public static string RegularisationAnneePaie {
            get {
                return ResourceManager.GetString("RegularisationAnneePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début période régularisation.
        /// </summary>
        public static string RegularisationDebutPeriodeRegularisation {
            get {
                return ResourceManager.GetString("RegularisationDebutPeriodeRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularisation des taux du PAS.
        /// </summary>
        public static string RegularisationEstRegularisationPas {
            get {
                return ResourceManager.GetString("RegularisationEstRegularisationPas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin période régularisation.
        /// </summary>
        public static string RegularisationFinPeriodeRegularisation {
            get {
                return ResourceManager.GetString("RegularisationFinPeriodeRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Id de la rubrique.
        /// </summary>
        public static string RegularisationIdRubrique {
            get {
                return ResourceManager.GetString("RegularisationIdRubrique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois de paie.
        /// </summary>
        public static string RegularisationMoisPaie {
            get {
                return ResourceManager.GetString("RegularisationMoisPaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de régularisation.
        /// </summary>
        public static string RegularisationTypeRegularisation {
            get {
                return ResourceManager.GetString("RegularisationTypeRegularisation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur disponible.
        /// </summary>
        public static string StatutBulletinEnumAvailable {
            get {
                return ResourceManager.GetString("StatutBulletinEnumAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation.
        /// </summary>
        public static string StatutBulletinEnumCalcule {
            get {
                return ResourceManager.GetString("StatutBulletinEnumCalcule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transmis.
        /// </summary>
        public static string StatutBulletinEnumEmailSent {
            get {
                return ResourceManager.GetString("StatutBulletinEnumEmailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        public static string StatutBulletinEnumEnCours {
            get {
                return ResourceManager.GetString("StatutBulletinEnumEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Imprimé.
        /// </summary>
        public static string StatutBulletinEnumImprime {
            get {
                return ResourceManager.GetString("StatutBulletinEnumImprime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation.
        /// </summary>
        public static string StatutBulletinEnumRecalcule {
            get {
                return ResourceManager.GetString("StatutBulletinEnumRecalcule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé.
        /// </summary>
        public static string StatutBulletinEnumValide {
            get {
                return ResourceManager.GetString("StatutBulletinEnumValide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin.
        /// </summary>
        public static string TypeBulletinEnumBulletin {
            get {
                return ResourceManager.GetString("TypeBulletinEnumBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Simulation.
        /// </summary>
        public static string TypeBulletinEnumDeclaration {
            get {
                return ResourceManager.GetString("TypeBulletinEnumDeclaration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Reprise.
        /// </summary>
        public static string TypeBulletinEnumReprise {
            get {
                return ResourceManager.GetString("TypeBulletinEnumReprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés en cours.
        /// </summary>
        public static string TypeBulletinEnumRepriseCPEnCours {
            get {
                return ResourceManager.GetString("TypeBulletinEnumRepriseCPEnCours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Congés antérieurs.
        /// </summary>
        public static string TypeBulletinEnumRepriseCPPrecedent {
            get {
                return ResourceManager.GetString("TypeBulletinEnumRepriseCPPrecedent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle 1.
        /// </summary>
        public static string TypeCommentaireBulletinEnumModele1 {
            get {
                return ResourceManager.GetString("TypeCommentaireBulletinEnumModele1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle 2.
        /// </summary>
        public static string TypeCommentaireBulletinEnumModele2 {
            get {
                return ResourceManager.GetString("TypeCommentaireBulletinEnumModele2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modèle 3.
        /// </summary>
        public static string TypeCommentaireBulletinEnumModele3 {
            get {
                return ResourceManager.GetString("TypeCommentaireBulletinEnumModele3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Header.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumHeader_ {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumHeader ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dernier prélèvement à la source.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumLastPrelevementSource {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumLastPrelevementSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normal.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumNormal {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prélèvement à la Source.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumPrelevementSource_ {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumPrelevementSource ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risque.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumRisque {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous risque.
        /// </summary>
        public static string TypeLigneBulletinClarifieEnumSousRisque {
            get {
                return ResourceManager.GetString("TypeLigneBulletinClarifieEnumSousRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Normal.
        /// </summary>
        public static string TypeLigneNormal {
            get {
                return ResourceManager.GetString("TypeLigneNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Régularisé.
        /// </summary>
        public static string TypeLigneRegul {
            get {
                return ResourceManager.GetString("TypeLigneRegul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Risque.
        /// </summary>
        public static string TypeLigneRisque {
            get {
                return ResourceManager.GetString("TypeLigneRisque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous risque.
        /// </summary>
        public static string TypeLigneSousRisque {
            get {
                return ResourceManager.GetString("TypeLigneSousRisque", resourceCulture);
            }
        }
    }
}
