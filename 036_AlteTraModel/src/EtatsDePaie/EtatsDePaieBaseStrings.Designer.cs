namespace AlteTra.Model.EtatsDePaie {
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
    public class EtatsDePaieBaseStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EtatsDePaieBaseStrings() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlteTra.Model.EtatsDePaie.EtatsDePaieBaseStrings", typeof(EtatsDePaieBaseStrings).Assembly);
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
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de charges.
        /// </summary>
        public static string EtatCharges {
            get {
                return ResourceManager.GetString("EtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatChargesDebutPeriode {
            get {
                return ResourceManager.GetString("EtatChargesDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatChargesFichierPdf {
            get {
                return ResourceManager.GetString("EtatChargesFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatChargesFinPeriode {
            get {
                return ResourceManager.GetString("EtatChargesFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de charges (Interface).
        /// </summary>
        public static string EtatChargesInterface {
            get {
                return ResourceManager.GetString("EtatChargesInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatChargesInterfaceDebutPeriode {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatChargesInterfaceFichierPdf {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatChargesInterfaceFinPeriode {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance du calcul.
        /// </summary>
        public static string EtatChargesInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correspond au cumul des états préparatoires saisis dans la prépa DUCS.
        /// </summary>
        public static string EtatChargesInterfacePrepaDUCS {
            get {
                return ResourceManager.GetString("EtatChargesInterfacePrepaDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;état de charge généré.
        /// </summary>
        public static string EtatChargesInterfaceTypeEtatCharge {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceTypeEtatCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;état de charge à générer.
        /// </summary>
        public static string EtatChargesInterfaceTypeEtatCharges {
            get {
                return ResourceManager.GetString("EtatChargesInterfaceTypeEtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de charges.
        /// </summary>
        public static string EtatChargesModel {
            get {
                return ResourceManager.GetString("EtatChargesModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatChargesModelDebutPeriode {
            get {
                return ResourceManager.GetString("EtatChargesModelDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatChargesModelFichierPdf {
            get {
                return ResourceManager.GetString("EtatChargesModelFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatChargesModelFinPeriode {
            get {
                return ResourceManager.GetString("EtatChargesModelFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;états de charges générés.
        /// </summary>
        public static string EtatChargesModelTypeEtatCharges {
            get {
                return ResourceManager.GetString("EtatChargesModelTypeEtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;états de charges à générer.
        /// </summary>
        public static string EtatChargesTypeEtatCharges {
            get {
                return ResourceManager.GetString("EtatChargesTypeEtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fillon/Tepa.
        /// </summary>
        public static string EtatFillonTepa {
            get {
                return ResourceManager.GetString("EtatFillonTepa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatFillonTepaDebutPeriode {
            get {
                return ResourceManager.GetString("EtatFillonTepaDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatFillonTepaFichierPdf {
            get {
                return ResourceManager.GetString("EtatFillonTepaFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatFillonTepaFinPeriode {
            get {
                return ResourceManager.GetString("EtatFillonTepaFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance du calcul.
        /// </summary>
        public static string EtatFillonTepaInstanceId {
            get {
                return ResourceManager.GetString("EtatFillonTepaInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type d&apos;état Fillon/Tepa à imprimer.
        /// </summary>
        public static string EtatFillonTepaTypeEtatFillonTepa {
            get {
                return ResourceManager.GetString("EtatFillonTepaTypeEtatFillonTepa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation DADS-U.
        /// </summary>
        public static string EtatPrepaDADSU {
            get {
                return ResourceManager.GetString("EtatPrepaDADSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatPrepaDADSUDebutPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatPrepaDADSUFichierPdf {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatPrepaDADSUFinPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation DADS-U (Interface).
        /// </summary>
        public static string EtatPrepaDADSUInterface {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatPrepaDADSUInterfaceDebutPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUInterfaceDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatPrepaDADSUInterfaceFichierPdf {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUInterfaceFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatPrepaDADSUInterfaceFinPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUInterfaceFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance du calcul.
        /// </summary>
        public static string EtatPrepaDADSUInterfaceInstanceId {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation DADS-U.
        /// </summary>
        public static string EtatPrepaDADSUModel {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string EtatPrepaDADSUModelDebutPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUModelDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string EtatPrepaDADSUModelFichierPdf {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUModelFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string EtatPrepaDADSUModelFinPeriode {
            get {
                return ResourceManager.GetString("EtatPrepaDADSUModelFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre de Paie.
        /// </summary>
        public static string LivreDePaie {
            get {
                return ResourceManager.GetString("LivreDePaie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string LivreDePaieDebutPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string LivreDePaieFichierPdf {
            get {
                return ResourceManager.GetString("LivreDePaieFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string LivreDePaieFinPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre de paie (Interface).
        /// </summary>
        public static string LivreDePaieInterface {
            get {
                return ResourceManager.GetString("LivreDePaieInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string LivreDePaieInterfaceDebutPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieInterfaceDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string LivreDePaieInterfaceFichierPdf {
            get {
                return ResourceManager.GetString("LivreDePaieInterfaceFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string LivreDePaieInterfaceFinPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieInterfaceFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instance du calcul.
        /// </summary>
        public static string LivreDePaieInterfaceInstanceId {
            get {
                return ResourceManager.GetString("LivreDePaieInterfaceInstanceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livre de Paie.
        /// </summary>
        public static string LivreDePaieModel {
            get {
                return ResourceManager.GetString("LivreDePaieModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de période.
        /// </summary>
        public static string LivreDePaieModelDebutPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieModelDebutPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichier pdf.
        /// </summary>
        public static string LivreDePaieModelFichierPdf {
            get {
                return ResourceManager.GetString("LivreDePaieModelFichierPdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de période.
        /// </summary>
        public static string LivreDePaieModelFinPeriode {
            get {
                return ResourceManager.GetString("LivreDePaieModelFinPeriode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copie états des charges.
        /// </summary>
        public static string TypeEtatChargeEtatCharges {
            get {
                return ResourceManager.GetString("TypeEtatChargeEtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrôle DUCS.
        /// </summary>
        public static string TypeEtatChargeEtatControleDUCS {
            get {
                return ResourceManager.GetString("TypeEtatChargeEtatControleDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparation DUCS.
        /// </summary>
        public static string TypeEtatChargeEtatPreparatoireDUCS {
            get {
                return ResourceManager.GetString("TypeEtatChargeEtatPreparatoireDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de charges.
        /// </summary>
        public static string TypeEtatChargesEtatCharges {
            get {
                return ResourceManager.GetString("TypeEtatChargesEtatCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de Contrôle DUCS.
        /// </summary>
        public static string TypeEtatChargesEtatControleDUCS {
            get {
                return ResourceManager.GetString("TypeEtatChargesEtatControleDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de Contrôle de la génération DUCS.
        /// </summary>
        public static string TypeEtatChargesEtatControleGenerationDUCS {
            get {
                return ResourceManager.GetString("TypeEtatChargesEtatControleGenerationDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat préparatoire DUCS.
        /// </summary>
        public static string TypeEtatChargesEtatPreparatoireDUCS {
            get {
                return ResourceManager.GetString("TypeEtatChargesEtatPreparatoireDUCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails inclus dans les montants.
        /// </summary>
        public static string TypeEtatFillonTepaEnumDetailHSHCMontant {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumDetailHSHCMontant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détail Heures Supp.
        /// </summary>
        public static string TypeEtatFillonTepaEnumDetailHSHCNombre {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumDetailHSHCNombre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fillon/Tepa.
        /// </summary>
        public static string TypeEtatFillonTepaEnumFillonTepa {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumFillonTepa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fillon/Tepa avec détail heures supp.
        /// </summary>
        public static string TypeEtatFillonTepaEnumFillonTepaDetail {
            get {
                return ResourceManager.GetString("TypeEtatFillonTepaEnumFillonTepaDetail", resourceCulture);
            }
        }
    }
}
