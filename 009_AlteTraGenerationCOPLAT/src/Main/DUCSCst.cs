using System;
using System.Text;

namespace AlteTra.GenerationCOPLAT.Main
{
    /// <summary>
    /// module global intégrant les constantes du contrat PACIFIC.
    /// </summary>
    public static class DUCSCst
    {
        /// <summary>
        /// encodage des chaînes Ascii.
        /// </summary>
        public static System.Text.Encoding DUCSEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// constantes entete de contratct DEB au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrDeclaration = "DEB";

        /// <summary>
        /// constantes entete de contractt FIN au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrFinEnvoi = "FIN";

        /// <summary>
        /// constantes entete de contractt AE1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrTiersRedacteur1 = "AE1";

        /// <summary>
        /// constantes entete de contractt AE2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrTiersRedacteur2 = "AE2";

        /// <summary>
        /// constantes entete de contractt AE3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrTiersRedacteur3 = "AE3";

        /// <summary>
        /// constantes entete de contractt DT1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntreprise1 = "DT1";

        /// <summary>
        /// constantes entete de contractt DT2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntreprise2 = "DT2";

        /// <summary>
        /// constantes entete de contractt DT3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntreprise3 = "DT3";

        /// <summary>
        /// constantes entete de contractt EN1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrUnite1 = "EN1";

        /// <summary>
        /// constantes entete de contractt EN2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrUnite2 = "EN2";

        /// <summary>
        /// constantes entete de contractt EN3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrUnite3 = "EN3";

        /// <summary>
        /// constantes entete de contractt EN4 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrUnite4 = "EN4";

        /// <summary>
        /// constantes entete de contractt FR1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEmetteur1 = "FR1";

        /// <summary>
        /// constantes entete de contractt FR2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEmetteur2 = "FR2";

        /// <summary>
        /// constantes entete de contractt FR3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEmetteur3 = "FR3";

        /// <summary>
        /// constantes entete de contractt FZ1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntiteRegroupement1 = "FZ1";

        /// <summary>
        /// constantes entete de contractt FZ2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntiteRegroupement2 = "FZ2";

        /// <summary>
        /// constantes entete de contractt FZ3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrEntiteRegroupement3 = "FZ3";

        /// <summary>
        /// constantes entete de contractt MR1 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrDestinataire1 = "MR1";

        /// <summary>
        /// constantes entete de contractt MR2 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrDestinataire2 = "MR2";

        /// <summary>
        /// constantes entete de contractt MR3 au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnrDestinataire3 = "MR3";

        /// <summary>
        /// constantes entete de contractt TRS au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnregTransport = "TRS";

        /// <summary>
        /// constantes entete de contractt TAT au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnregTransportTAT = "TAT";

        /// <summary>
        /// constantes entete de contractt PAI au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnregPaiement = "PAI";

        /// <summary>
        /// constantes entete de contractt GEN au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnregGeneraliteDeclaration = "GEN";

        /// <summary>
        /// constantes entete de contractt COT au format PIVOT Figaro.
        /// </summary>
        public static string CodeEnregCotisation = "COT";
        

        /// <summary>
        /// code Siret utilisé par ce contrat.
        /// </summary>
        public static string SIRETSage = "00000000000000";

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_NumeroVersionCopaym                                                = "4.2";  // Version 4.2 du contrat COPLAT-PAYM

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_StatutUNSMCopaym                                          = "0";    // Statut UNSM 0 (vide)

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IdentificationMessage                                              = "COPLAT"; // code constant "COPLAT"

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IdEmetteurAssedic = "ES" + DUCSCst.SIRETSage;                 // Suffixe SIRET émetteur fixe pour Assedic (code constant "ES" +"SIRETSAGE").

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IdEmetteur = DUCSCst.SIRETSage;                            // SIRET émetteur fixe pour Urssaf.

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_QualifiantIdEmetteurUrssaf = "5";                          // Qualifiant de l'id émetteur URSSAF (valeur constante = "5")

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_QualifiantIdEmetteurAssedic = "ZZZ";                       // Qualifiant de l'id émetteur ASSEDIC (valeur constante = "ZZZ")

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_QualifiantIdEmetteurAgircArco                       = "5";        // Qualifiant de l'id émetteur AGIRC ARCO (valeur constante = "5")

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IndicateurEssai                                        = "1";            // Valeur constante pour une déclaration Essai pour les 3 organismes

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IndicateurReel                                       = "0";            // Valeur constante pour une déclaration Reel pour les 3 organismes

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IndicateurEssaiAssedic                     = "H03S000DUCS";    // Valeur constante pour une déclaration de type Essai Assedic
 
        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_IndicateurReelAssedic                              = "H02S000DUCS";    // Valeur constante pour une déclaration de type Reel Assedic

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_NumeroVersionCoplat                               = "4";              // Valeur constante du numéro de version COPLAT.

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_NumeroEditionCoplat                              = "2";              // Valeur (paramétrable) du numéro d'édition Coplat (différence entre les types de bodereaux)
        
        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement DEB.
        /// </summary>
        public static string DEB_ReferenceCommuneEchange               = "I22";            // Valeur constante de Reference commune d'échange

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>

        public static string FR1_QualifiantIntervenant = "FR";                              // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_PrefixeIdentificationIntervenant = "ES";                   // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_IdentificationIntervenant = DUCSCst.SIRETSage;

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_Nom1 = "Editeur Exemple";                                  // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_Nom2 = "";                                                 // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_Adresse1 = "1 rue de l'Exemple";                           // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_Adresse2 = "";                                             // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_Localite = "Paris";                                        // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR1.
        /// </summary>
        public static string FR1_CodePostal = "75017";                                      // Valeur constante

        /// <summary>
        /// This is the fixed text of the FR2 record that identifies the sender's service.
        /// </summary>
        public static string FR2_ServiceCollaborateur = "Exemple assistance EDI social DUCS";  // Valeur constante
        
        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR2.
        /// </summary>
        public static string FR2_NumeroTelephone = "0100000000";                             // Valeur (paramétrable) de la base

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR2.
        /// </summary>
        public static string FR2_NumeroFax = "0100000001";                                   // Valeur (paramétrable) de la base

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant FR3.
        /// </summary>
        public static string FR3_AdresseMelIntervenant = "declaration@editeur.example";     // mail de contact 

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant MR1.
        /// </summary>
        public static string MR1_QualifiantIntervenant_Destinataire = "MR";                 // Qualifiant de l'organisme destinataire (Valeur constante 'MR')

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant AE1.
        /// </summary>
        public static string AE1_QualifiantIntervenant_TiersRedacteur = "AE";               // Qualifiant de l'organisme tiers redacteur (Valeur constante 'AE')

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant DT1.
        /// </summary>
        public static string DT1_QualifiantIntervenant = "DT";                              // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant DT2.
        /// </summary>
        public static string DT2_TRSalDeclareEDINon = "0";                                  // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant DT2.
        /// </summary>
        public static string DT2_TRSalDeclareEDIOui = "1";                                  // Valeur constante

        /// <summary>
        /// This is the qualifier for the grouping entity. It matches the "FZ" prefix of the
        /// CodeEnrEntiteRegroupement record codes.
        /// </summary>
        public static string FZ1_QualifiantIntervenantRegroupement = "FZ";

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement GEN (Version 2011).
        /// </summary>
        public static string GEN_FormatPeriode                                  = "900";            // Valeur du format de la période de la déclaration (date debut - date fin) pour URSSAF

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement GEN (Version 2011).
        /// </summary>
        public static string GEN_SuffixePeriodeReference                        = "62";             // Valeur constante pour établir la référence du Bordereau de Période

        /// <summary>
        /// This qualifier applies to URSSAF contribution lines in the COT record.
        /// </summary>
        public static string COT_URSSAFQualifiantLigneCotisation = "905";

        /// <summary>
        /// The date format "102" is AAAAMMJJ, the same value as PAI_QualifiantFormatDatePeriode and
        /// EN3_QualifiantFormatDatePeriode.
        /// </summary>
        public static string COT_QualifiantFormatDatePeriode = "102";

        /// <summary>
        /// The first COT amount uses "920" when positive and "925" when negative.
        /// </summary>
        public static string COT_QualifiantMontant1Positif = "920";

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 2011).
        /// </summary>
        public static string COT_QualifiantMontant1Negatif = "925";                         // Valeur constante

        /// <summary>
        /// The second COT amount uses "921" when positive and "926" when negative.
        /// </summary>
        public static string COT_QualifiantMontant2Positif = "921";

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 2011).
        /// </summary>
        public static string COT_QualifiantMontant2Negatif = "926";                         // Valeur constante        

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 20101.
        /// </summary>
        public static string COT_QualifiantMontant1PositifRetraite = "941";                 // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 2011).
        /// </summary>
        public static string COT_QualifiantMontant1NegatifRetraite = "951";                 // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 2011).
        /// </summary>
        public static string COT_QualifiantReference1Retraite = "GCO";                      // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT (Version 2011).
        /// </summary>
        public static string COT_QualifiantReference2Retraite = "AFN";                      // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_MODEPAIEMENT_CHQ = "20";                                   // Valeur constante : Chèque coffre fort

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_MODEPAIEMENT_VIR = "30";                                   // Valeur constante : Virement

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_QualifiantFormatDatePeriode = "102";                       // Valeur constante : date au format AAAAMMJJ

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_MODEPAIEMENT_TELEREGT = "Z10";                             // Valeur constante : télérèglement

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement Paiement.
        /// </summary>
        public static string PAI_MODEPAIEMENT_PRV = "31";                                   // Valeur constante : Prv de vir au formt Non SEPA

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_QualifiantCpteBancaireChqVir = "BF";                       // Valeur constante : d'un RIB code banque (après refoulement)

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_QualifiantCpteBancaireTeleRegt = "OR";                     // Valeur constante : d'un RIB URSSAF

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_QualifiantCodesBanquesEtGuichet = "25";                    // Valeur constante : code banque ou code guichet de type français

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_AgenceMaintenantceCodesBanquesEtGuichet = "108";           // Valeur constante : ICAM

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_TypeDateAssocieeAuPaiementDatePaiement = "138";            // Valeur constante : date du paiement

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_TypeReferenceTeleRegt = "CR";                              // Valeur constante : numéro compte entreprise URSSAF

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI (Version 2011).
        /// </summary>
        public static string PAI_TypeReference = "PQ";                                      // Valeur constante

        /// <summary>
        /// Each application code names the payroll application that sends the file: this one is for
        /// Paie millésimée.
        /// </summary>
        public static string CodeApplicationCiel_PaieMillesime = "WPAYE";                   // Code application Paie millésimée

        /// <summary>
        /// This application code is for Paie évolution.
        /// </summary>
        public static string CodeApplicationCiel_PaieEvolution = "WPE";                     // Code application Paie évolution

        /// <summary>
        /// This application code is for Paie bâtiment.
        /// </summary>
        public static string CodeApplicationCiel_PaieBatiment = "WPB";                      // Code application Paie batiment

        /// <summary>
        /// This application code is for Paie quantum.
        /// </summary>
        public static string CodeApplicationCiel_PaieQuantum = "WQP";                       // Code application Paie quantum
        #region Constantes XML ------------------------------------------------

        /// <summary>
        /// conteneur "EDIDUCSSAGE"
        /// </summary>
        public static string NomConteneur_Entete = "EDIDUCSSAGE";

        /// <summary>
        /// conteneur "EMETTEUR"
        /// </summary>
        public static string NomConteneur_Emetteur = "EMETTEUR";

        /// <summary>
        /// conteneur "DONNEES"
        /// </summary>
        public static string NomConteneur_Donnees = "DONNEES";

        /// <summary>
        /// conteneur "DECLARATION"
        /// </summary>
        public static string NomConteneur_Declaration = "DECLARATION";

        /// <summary>
        /// conteneur "DECLARANT"
        /// </summary>
        public static string NomConteneur_Declarant = "DECLARANT";

        /// <summary>
        /// conteneur " INTERVENANT"
        /// </summary>
        public static string NomConteneur_Intervenant = "INTERVENANT";

        /// <summary>
        /// conteneur " ADRESSE"
        /// </summary>
        public static string NomConteneur_Adresse = "ADRESSE";

        /// <summary>
        /// conteneur " DESTINATAIRE"
        /// </summary>
        public static string NomConteneur_Destinataire = "DESTINATAIRE";

        /// <summary>
        /// conteneur " REDACTEUR"
        /// </summary>
        public static string NomConteneur_Redacteur = "REDACTEUR";

        /// <summary>
        /// conteneur " REGROUPEMENT"
        /// </summary>
        public static string NomConteneur_Regroupement = "REGROUPEMENT";

        /// <summary>
        /// conteneur " GENERAL"
        /// </summary>
        public static string NomConteneur_General = "GENERAL";

        /// <summary>
        /// conteneur " PERIODE"
        /// </summary>
        public static string NomConteneur_Periode = "PERIODE";

        /// <summary>
        /// conteneur " PERIODE2"
        /// </summary>
        public static string NomConteneur_Periode2 = "PERIODE2";

        /// <summary>
        /// conteneur "LIST_ETABLISSEMENT"
        /// </summary>
        public static string NomConteneur_ListeEtablissement = "LIST_ETABLISSEMENT";

        /// <summary>
        /// conteneurs "LIST_PAIEMENT"
        /// </summary>
        public static string NomConteneur_ListePaiement = "LIST_PAIEMENT";

        /// <summary>
        /// conteneur "PAIEMENT"
        /// </summary>
        public static string NomConteneur_Paiement = "PAIEMENT";

        /// <summary>
        /// conteneur "ETABLISSEMENT"
        /// </summary>
        public static string NomConteneur_Etablissement = "ETABLISSEMENT";

        /// <summary>
        /// conteneur "REFERENCE"
        /// </summary>
        public static string NomConteneur_Reference = "REFERENCE";

        /// <summary>
        /// conteneur " MONTANT"
        /// </summary>
        public static string NomConteneur_Montant = "MONTANT";

        /// <summary>
        ///  Constante pour l'étiquette du noeud Entête.
        /// </summary>
        public static string NomEntete = "EDIDUCSSAGE";

        /// <summary>
        /// Constante pour le nom de la Version.
        /// </summary>
        public static string Entete_Version = "VERSION";

        /// <summary>
        ///  Constante pour le nom de l'entête ducs.
        /// </summary>
        public static string Entete_Ducs = "DUCS";

        /// <summary>
        /// Constante en attribut donnée du numéro de dossier.
        /// </summary>
        public static string NomAttribut_Donnees_NumeroDossier                   = "NUMDOSSIER";

        /// <summary>
        /// Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_NomEmetteur                       = "NOM_EMETTEUR";

        /// <summary>
        ///  Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_CodeEmetteur                      = "CODE_EMETTEUR";

        /// <summary>
        ///  Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_EmailEmetteur                     = "EMAIL_EMETTEUR";

        /// <summary>
        /// Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_CodeApplication                   = "CODE_APPLICATION";

        /// <summary>
        /// Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_NomApplication                    = "NOM_APPLICATION";

        /// <summary>
        /// Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string NomChamp_Emetteur_VersionApplication                = "VERSION_APPLICATION";

        /// <summary>
        /// Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string nomChamp_Emetteur_NomEditeur                        = "NOM_EDITEUR";

        /// <summary>
        ///  Constantes pour le conteneur "EMETTEUR" : champs 
        /// </summary>
        public static string nomChamp_Emetteur_TypeEnvoi                         = "ENVOI";

        /// <summary>
        ///  Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string nomChamp_Emetteur_EMail                             = "EMAIL_EMETTEUR";

        /// <summary>
        ///  Constantes pour le conteneur "EMETTEUR" : champs
        /// </summary>
        public static string nomChamp_Emetteur_SMS                               = "SMS_EMETTEUR";

        /// <summary>
        ///  Constantes pour le conteneur "DECLARANT"(Déclaration) : attributs
        /// </summary>
        public static string NomAttribut_Declaration_Millesime                   = "MILLESIME";

        /// <summary>
        ///  Constantes pour le conteneur "DECLARANT"(Déclaration) : attributs
        /// </summary>
        public static string NomAttribut_Declaration_Type                        = "TYPE";

        /// <summary>
        ///  Constantes pour le conteneur "DECLARANT"(Déclaration) : attributs
        /// </summary>
        public static string NomAttribut_Declaration_Bordereau                   = "BORDEREAU";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_AdresseNumero                      = "ADRESSE_NUMERO";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_Voie                               = "ADRESSE_VOIE";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_Complement                         = "ADRESSE_COMPLEMENT";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_CodePostal                         = "ADRESSE_CODEPOSTAL";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_Ville                              = "ADRESSE_VILLE";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_BureauDistributeur                 = "ADRESSE_BUREAU_DISTRIB";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_Pays                               = "ADRESSE_PAYS";

        /// <summary>
        /// Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_CodePays                           = "ADRESSE_CODE_PAYS";

        /// <summary>
        ///  Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_CodeEtendu                         = "ADRESSE_CODE_ETENDU";

        /// <summary>
        /// Constantes pour le conteneur "ADRESSE" : champs
        /// </summary>
        public static string NomChamp_Adresse_CodeInsee                          = "ADRESSE_CODE_INSEE";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_Identifiant                    = "INTERVENANT_IDENTIFIANT";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_Nom                            = "INTERVENANT_NOM";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_Telephone                      = "INTERVENANT_TELEPHONE";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_Telecopie                      = "INTERVENANT_TELECOPIE";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_EMail                          = "INTERVENANT_EMAIL";

        /// <summary>
        ///  Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_Complement                     = "INTERVENANT_COMPLEMENT";

        /// <summary>
        /// Constantes pour le conteneur "INTERVENANT"(DESTINATAIRE, REDACTEUR, DECLARANT) : Champs
        /// </summary>
        public static string NomChamp_Intervenant_SC                             = "INTERVENANT_SC";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_CodeDevise                         = "CODE_DEVISE";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_EffectifGlobal                     = "EFFECTIF_GLOBAL";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_StatutJuridique                    = "STATUT_JURIDIQUE";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_Montant1                           = "MONTANT1";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_Montant2                           = "MONTANT2";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_Montant3                           = "MONTANT3";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_NombreLigne                        = "NOMBRE_LIGNE";

        /// <summary>
        /// Constantes pour le conteneur "GENERAL" : champs
        /// </summary>
        public static string NomChamp_General_Authentification                  = "AUTHENTIFICATION";

        /// <summary>
        /// Constantes pour le conteneur "PERIODE" : champs
        /// </summary>
        public static string NomChamp_Periode_PeriodeCode                        = "PERIODE_CODE";

        /// <summary>
        /// Constantes pour le conteneur "PERIODE" : champs
        /// </summary>
        public static string NomChamp_Periode_PeriodeDebut                       = "PERIODE_DEBUT";

        /// <summary>
        /// Constantes pour le conteneur "PERIODE" : champs
        /// </summary>
        public static string NomChamp_Periode_PeriodeFin                         = "PERIODE_FIN";

        /// <summary>
        /// Constantes pour le conteneur "PERIODE" : champs
        /// </summary>
        public static string NomChamp_General_EffectifMoyen                      = "EFFECTIF_MOYEN";

        /// <summary>
        /// Constante pour le conteneur "PERIODE": attribut du champs PERIODE_CODE type
        /// </summary>
        public static string NomAttribut_Periode_TypeCode                        = "TYPE";

        /// <summary>
        ///  Constante pour le conteneur "PERIODE": attribut du champs PERIODE_CODE qualifiant
        /// </summary>
        public static string NomAttribut_Periode_Qualifiant                      = "QUALIFIANT";

        /// <summary>
        /// Constante pour le conteneur "PERIODE": attribut du champs PERIODE_CODE format
        /// </summary>
        public static string NomAttribut_Periode_Format                          = "FORMAT";

        /// <summary>
        /// Constantes pour le conteneur "REFERENCE" : champs
        /// </summary>
        public static string NomChamp_Reference_Reference1                       = "REFERENCE1";

        /// <summary>
        /// Constantes pour le conteneur "REFERENCE" : champs
        /// </summary>
        public static string NomChamp_Reference_Reference2                       = "REFERENCE2";

        /// <summary>
        /// Constantes pour le conteneur "REFERENCE" : champs
        /// </summary>
        public static string NomChamp_Reference_Reference3                       = "REFERENCE3";

        /// <summary>
        /// Constantes pour le conteneur "REFERENCE" : champs
        /// </summary>
        public static string NomChamp_Reference_Reference4                       = "REFERENCE4";

        /// <summary>
        /// Constantes pour le conteneur " MONTANT " : champs
        /// </summary>
        public static string NomChamp_Montant_Montant1                           = "MONTANT1";

        /// <summary>
        /// Constantes pour le conteneur " MONTANT " : champs
        /// </summary>
        public static string NomChamp_Montant_Montant2                           = "MONTANT2";

        /// <summary>
        /// Constantes pour le conteneur " MONTANT " : champs
        /// </summary>
        public static string NomChamp_Montant_Montant3                           = "MONTANT3";

        /// <summary>
        /// Constantes pour le conteneur " MONTANT " : champs
        /// </summary>
        public static string NomChamp_Montant_Montant4                           = "MONTANT4";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_ListeEffectif                = "LIST_EFFECTIF";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_Effectif                     = "EFFECTIF";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_ListeEcartEffectif           = "LIST_ECARTEFFECTIF";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_EcartEffectif                = "ECARTEFFECTIF";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_ListeCotisations             = "LIST_COTISATION";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_Cotisation                   = "COTISATION";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_ListeAOT                     = "LIST_AOT";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_AOT                          = "AOT";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_ListeTAT                     = "LIST_TAT";

        /// <summary>
        ///  Constantes pour le conteneur "ETABLISSEMENT" : champs
        /// </summary>
        public static string NomChamp_Etablissement_TAT                          = "TAT";

        /// <summary>
        ///  Constante pour le conteneur "LIST_EFFECTIF": attribut du champs EFFECTIF id
        /// </summary>
        public static string NomAttribut_Etablissement_Effectif_ID               = "ID";

        /// <summary>
        ///  Constante pour le conteneur "LIST_EFFECTIF": attribut du champs ECARTEFFECTIF id
        /// </summary>
        public static string NomAttribut_Etablissement_EcartEffectif_ID          = "ID";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION qualifiant
        /// </summary>
        public static string NomAttribut_Cotisation_Qualifiant                   = "QUALIFIANT";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION type
        /// </summary>
        public static string NomAttribut_Cotisation_Type                         = "TYPE";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION code instruction
        /// </summary>
        public static string NomChamp_Cotisation_CodeInstruction                 = "COTISATION_CODE_INSTRUCTION";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION numéro ligne
        /// </summary>
        public static string NomChamp_Cotisation_NumeroLigne                     = "COTISATION_NUMERO_LIGNE";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION période
        /// </summary>
        public static string NomChamp_Cotisation_Periode                          = "COTISATION_PERIODE";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION taux
        /// </summary>
        public static string NomChamp_Cotisation_Taux                            = "COTISATION_TAUX";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION montant1
        /// </summary>
        public static string NomChamp_Cotisation_Montant1                        = "COTISATION_MONTANT1";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION montant2
        /// </summary>
        public static string NomChamp_Cotisation_Montant2                        = "COTISATION_MONTANT2";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION effectif
        /// </summary>
        public static string NomChamp_Cotisation_Effectif                        = "COTISATION_EFFECTIF";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION forfait
        /// </summary>
        public static string NomChamp_Cotisation_Forfait                         = "COTISATION_FORFAIT"; 

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION réf1
        /// </summary>
        public static string NomChamp_Cotisation_Ref1                            = "COTISATION_REF1";

        /// <summary>
        /// Constante pour le conteneur "COTISATION": attribut du champs COTISATION réf2
        /// </summary>
        public static string NomChamp_Cotisation_Ref2                            = "COTISATION_REF2";

        /// <summary>
        /// Contrante pour le conteneur " COTISATION" : périodes
        /// </summary>
        public static string NomChamp_Cotisation_ListePeriode                    = "LIST_COTISATION";

        /// <summary>
        /// Constantes pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_IdentificationLieu                     = "AOT_IDENTIFICATION_LIEU";

        /// <summary>
        /// Constante pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_Taux1                                  = "AOT_TAUX1";

        /// <summary>
        /// Constante pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_BaseCotisation1                        = "AOT_MONTANT1";

        /// <summary>
        /// Constante pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_Taux2                                  = "AOT_TAUX2";

        /// <summary>
        /// Constantes pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_BaseCotisation2                        = "AOT_MONTANT2";

        /// <summary>
        /// Constantes pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_Taux3                                  = "AOT_TAUX3";

        /// <summary>
        /// Constantes pour le conteneur " AOT " : champs
        /// </summary>
        public static string NomChamp_AOT_BaseCotisation3                        = "AOT_MONTANT3";

        /// <summary>
        /// Constantes pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_IdentificationLieu                     = "TAT_IDENTIFICATION_LIEU";

        /// <summary>
        /// Constante pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_Taux1                                  = "TAT_TAUX1";

        /// <summary>
        /// Constante pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_BaseCotisation1                        = "TAT_MONTANT1";

        /// <summary>
        /// Constante pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_Taux2                                  = "TAT_TAUX2";

        /// <summary>
        /// Constantes pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_BaseCotisation2                        = "TAT_MONTANT2";

        /// <summary>
        /// Constantes pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_Taux3                                  = "TAT_TAUX3";

        /// <summary>
        /// Constantes pour le conteneur " TAT " : champs
        /// </summary>
        public static string NomChamp_TAT_BaseCotisation3                        = "TAT_MONTANT3";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le type de paiement
        /// </summary>
        public static string ChampPaiement_Mode                                  = "PAIEMENT_MODE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le qualifiant
        /// </summary>
        public static string ChampPaiement_Qualifiant                            = "PAIEMENT_QUALIFIANT";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le compte
        /// </summary>
        public static string ChampPaiement_Compte                                = "PAIEMENT_COMPTE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le code banque
        /// </summary>
        public static string ChampPaiement_CodeBanque                            = "PAIEMENT_CODE_BANQUE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le code Guichet
        /// </summary>
        public static string ChampPaiement_CodeGuichet                           = "PAIEMENT_CODE_GUICHET";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le montant
        /// </summary>
        public static string ChampPaiement_Montant                               = "PAIEMENT_MONTANT";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : le code devise
        /// </summary>
        public static string ChampPaiement_CodeDevise                            = "CODE_DEVISE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : la référence
        /// </summary>
        public static string ChampPaiement_Reference                             = "PAIEMENT_REFERENCE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : la date
        /// </summary>
        public static string ChampPaiement_Date                                  = "PAIEMENT_DATE";

        /// <summary>
        /// Constante pour le conteneur "PAIEMENT" : titulaire du compte du déclarant
        /// </summary>
        public static string ChampPaiement_TitulaireCompteGeneral                = "PAIEMENT_TITULAIRE_COMPTE";

        /// <summary>
        /// Constante pour le conteneur "LIST_PAIEMENT": attribut des paiements qualifiant
        /// </summary>
        public static string NomAttribut_Paiements_Qualifiant                    = "QUALIFIANT";

        /// <summary>
        /// Constante pour le conteneur "LIST_PAIEMENT": attribut des paiements responsable
        /// </summary>
        public static string NomAttribut_Paiements_Responsable                    = "RESPONSABLE";

        /// <summary>
        /// Constante pour le conteneur "LIST_PAIEMENT": attribut des paiements format
        /// </summary>
        public static string NomAttribut_Paiements_Format                        = "FORMAT"; 

        /// <summary>
        /// Constante pour le conteneur "LIST_PAIEMENT": attribut des paiements type
        /// </summary>
        public static string NomAttribut_Paiements_Type                          = "TYPE"; 

        #region Constantes des valeurs possibles des NomAttribut_Emetteur_TypeEnvoi

        /// <summary>
        /// Valeur réel pour le émetteur typeEnvoi.
        /// </summary>
        public static string Valeur_TypeEnvoi_Reel = "REEL";

        /// <summary>
        /// Valeur test pour le émetteur typeEnvoi.
        /// </summary>
        public static string Valeur_TypeEnvoi_Test = "TEST";

        #endregion
        #endregion

        #region 'CONSTANTES METIERS-------------------------

        #region Valeurs du type de la déclaration

        /// <summary>
        /// Valeur du type de la déclaration pivot pour un bordereau URSSAF.
        /// </summary>
        public static string TypeDeclaration_Pivot_URSSAF = "URSSAF";

        /// <summary>
        /// Valeur du type de la déclaration pivot pour un bordereau ASSEDIC.
        /// </summary>
        public static string TypeDeclaration_Pivot_ASSEDIC = "ASSEDIC";

        /// <summary>
        /// Valeur du type de la déclaration pivot pour un bordereau ARRCO AGIRC.
        /// </summary>
        public static string TypeDeclaration_Pivot_RETRAITE = "RETRAITE";

        /// <summary>
        /// Valeur du type de la déclaration COPLAT pour un bordereau URSSAF.
        /// </summary>
        public static string TypeDeclaration_COPLAT_URSSAF = "901";

        /// <summary>
        /// Valeur du type de la déclaration COPLAT pour un bordereau Assedic.
        /// </summary>
        public static string TypeDeclaration_COPLAT_ASSEDIC = "902";

        /// <summary>
        /// Valeur du type de la déclaration COPLAT pour un bordereau Retraite.
        /// </summary>
        public static string TypeDeclaration_COPLAT_IRC = "903";

        /// <summary>
        /// Valeur du type de bordereau URSSAF pour la BRC.
        /// </summary>
        public static string TypeBordereau_pivot_URSSAF_BRC = "913";

        /// <summary>
        /// Valeur du type de bordereau URSSAF pour la BRCVLU.
        /// </summary>
        public static string TypeBordereau_pivot_URSSAF_BRCVLU = "914";

        /// <summary>
        /// Valeur du type de bordereau URSSAF pour la TR.
        /// </summary>
        public static string TypeBordereau_pivot_URSSAF_TR = "915";

        /// <summary>
        /// Valeur du type de bordereau URSSAF pour la TRVLU.
        /// </summary>
        public static string TypeBordereau_pivot_URSSAF_TRVLU = "916";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la ADV Mono.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_ADVMono = "920";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la BDA Mono.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_BDAMono = "922";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la AVA Mono.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_AVAMono = "924";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la BDI Mono ou Multi.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_BDIMonoMulti = "926";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la ADV Multi.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_ADVMulti = "921";

        /// <summary>
        /// Valeur du type de bordereau Assedic pour la BDA Multi.
        /// </summary>
        public static string TypeBordereau_pivot_ASSEDIC_BDAMulti = "923";

        /// <summary>
        /// Valeur du type de bordereau Retraite pour la Trimestrielle.
        /// </summary>
        public static string TypeBordereau_pivot_RETRAITE_Trimestriel = "930";

        /// <summary>
        /// Valeur du type de bordereau Retraite pour la Mensuelle.
        /// </summary>
        public static string TypeBordereau_pivot_RETRAITE_Mensuel = "931";

        /// <summary>
        /// Valeur du type de bordereau Retraite pour la variable Annuelle.
        /// </summary>
        public static string TypeBordereau_pivot_RETRAITE_Annuel = "932";

        /// <summary>
        /// Valeur test pour le émetteur typeEnvoi essai Journal de passage.
        /// </summary>
        public static string TypeEnvoiEssai       = "1";

        /// <summary>
        /// Valeur réel pour le émetteur typeEnvoi réel Journal de passage.
        /// </summary>
        public static string TypeEnvoiReel        = "0";

            #endregion

        #region Constantes Version 2011

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement GEN.
        /// </summary>
        public static string GEN_QualifiantFormatPeriode_Urssaf = "900";              // Qualifiant Format période URSSAF Valeur constante coplat

        /// <summary>
        /// For ASSEDIC the period-format qualifier is "610", the same value as RETRAITE mensuel.
        /// URSSAF uses "900" instead.
        /// </summary>
        public static string GEN_QualifiantFormatPeriode_Assedic = "610";          

        // Qualifiant Format période RETRAITE Valeur constante coplat
        public static string GEN_QualifiantFormatPeriode_RetraiteMensuel = "610";    
        
        /// <summary>
        /// The quarterly RETRAITE period uses "608". Pick the qualifier that matches the bordereau
        /// type: 930 is quarterly, 931 is monthly, and 932 is annual.
        /// </summary>
        public static string GEN_QualifiantFormatPeriode_RetraiteTrimestriel = "608"; 

        /// <summary>
        /// The annual RETRAITE period uses "602", which goes with bordereau type "932".
        /// </summary>
        public static string GEN_QualifiantFormatPeriode_RetraiteAnnuel = "602";      

        /// <summary>
        /// Amounts are signed through a pair of qualifiers. "277" is used when the amount is
        /// positive and "977" when it is negative.
        /// </summary>
        public static string GEN_QualifiantMontantPositif = "277"; // Qualifiant Montant positif                                              

        /// <summary>
        /// This is the negative counterpart of "277".
        /// EN3_QualifiantMontant1AssedicAgircArrcoNegatif and EN3_QualifiantMontant1UrssafNegatif
        /// reuse this same value.
        /// </summary>
        public static string GEN_QualifiantMontantNegatif = "977"; // Qualifiant Montant negatif                                              

        /// <summary>
        /// This is the ASSEDIC-only qualifier for the second amount when positive. Its negative
        /// form is "976".
        /// </summary>
        public static string GEN_qualifiantMontant2AssedicPositif = "276"; /* Qualifiant Montant2 positif pour les assedic                  */  
        
        /// <summary>
        /// This is the negative counterpart of "276" for the second ASSEDIC amount.
        /// </summary>
        public static string GEN_qualifiantMontant2AssedicNegatif = "976"; /* Qualifiant Montant2 négatif pour les assedic                  */  
        
        /// <summary>
        /// This qualifier applies to the second amount for pension bodies. Unlike the ASSEDIC
        /// amounts, it has no positive and negative pair.
        /// </summary>
        public static string GEN_qualifiantMontant2retraite    = "210";   /* Qualifiant Montant2 pour les organisme retraite                   */
        
        /// <summary>
        /// This qualifier applies to the third amount for pension bodies, again with a single
        /// value.
        /// </summary>
        public static string GEN_qualifiantMontant3retraite    = "211";   /* Qualifiant Montant3 pour les organisme retraite                   */
        
        /// <summary>
        /// The declaration currency is "EUR", the same as PAI_CodeDevise used in payment records.
        /// </summary>
        public static string GEN_CodeDeviseDeclaration = "EUR";            // Code devise personnalisé pour les déclarations              

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant EN1.
        /// </summary>
        public static string EN1_QualifiantIntervenant = "WP";    // constante COPLAT

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant EN3.
        /// </summary>
        public static string EN3_QualifiantFormatDatePeriode = "102"; // constante COPLAT

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant EN3.
        /// </summary>
        public static string EN3_QualifiantMontant1AssedicAgircArrcoPositif = "277"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "277" in EN3. It equals
        /// GEN_QualifiantMontantNegatif.
        /// </summary>
        public static string EN3_QualifiantMontant1AssedicAgircArrcoNegatif = "977"; // constante COPLAT

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant EN3.
        /// </summary>
        public static string EN3_QualifiantMontant1UrssafPositif = "134"; // constante COPLAT

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'intervenant EN3.
        /// </summary>
        public static string EN3_QualifiantMontant1UrssafNegatif = "977"; // constante COPLAT

        /// <summary>
        /// In EN3 the ASSEDIC second amount reuses the GEN values, "276" for positive and "976" for
        /// negative.
        /// </summary>
        public static string EN3_QualifiantMontant2AssedicPositif = "276"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "276", the same value as
        /// GEN_qualifiantMontant2AssedicNegatif.
        /// </summary>
        public static string EN3_QualifiantMontant2AssedicNegatif = "976"; // constante COPLAT

        /// <summary>
        /// In EN3 the URSSAF second amount uses "922" when positive and "933" when negative.
        /// </summary>
        public static string EN3_QualifiantMontant2UrssafPositif = "922"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "922" for the URSSAF second amount.
        /// </summary>
        public static string EN3_QualifiantMontant2UrssafNegatif = "933"; // constante COPLAT

        /// <summary>
        /// In EN3 the URSSAF third amount uses "923" when positive and "924" when negative.
        /// </summary>
        public static string EN3_QualifiantMontant3UrssafPositif = "923"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "923" for the URSSAF third amount.
        /// </summary>
        public static string EN3_QualifiantMontant3UrssafNegatif = "924"; // constante COPLAT

        /// <summary>
        /// In EN3 the ASSEDIC fourth amount uses "172" when positive and "972" when negative. The
        /// value "972" is also TRS_QualifiantMontantNegatif.
        /// </summary>
        public static string EN3_QualifiantMontant4AssedicPositif = "172"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "172". It has the same value as
        /// TRS_QualifiantMontantNegatif.
        /// </summary>
        public static string EN3_QualifiantMontant4AssedicNegatif = "972"; // constante COPLAT


        /// <summary>
        /// In EN3 the URSSAF fourth amount uses "942" when positive and "943" when negative. The
        /// value "942" is also RetraiteQualifiantAssietteMontant2Vide.
        /// </summary>
        public static string EN3_QualifiantMontant4UrssafPositif = "942"; // constante COPLAT

        /// <summary>
        /// This is the negative counterpart of "942" for the URSSAF fourth amount.
        /// </summary>
        public static string EN3_QualifiantMontant4UrssafNegatif = "943"; // constante COPLAT

        /// <summary>
        /// This is one of the two workforce qualifiers exposed by IEN4Unite.QualifiantEffectifs;
        /// the other is "DS".
        /// </summary>
        public static string EN4_QualifiantEffectif = "RG"; // constante COPLAT

        /// <summary>
        /// This is the second workforce qualifier, the alternative to "RG".
        /// </summary>
        public static string EN4_QualifiantEffectif2 = "DS"; // constante COPLAT

        /// <summary>
        /// This qualifier is used for workforce gaps, the ECARTEFFECTIF entries, rather than for
        /// the workforce itself.
        /// </summary>
        public static string EN4_EcartQualifiantEffectif = "EE"; // constante COPLAT

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement TRS.
        /// </summary>
        public static string TRS_QualifiantMontantPositif = "272";
        
        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement TRS.
        /// </summary>
        public static string TRS_QualifiantMontantNegatif = "972";

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement PAI.
        /// </summary>
        public static string PAI_CodeDevise = "EUR";                        // Code devise personnalisé pour les paiements
        #endregion

                //********************************************************************************/
        // Constantes de codage DUCS de l'enregistrement de transport versement transport
        //********************************************************************************/

        /// <summary>
        /// cotisation transport VT sous la forme 900 + le taux appliqué décimal 7,2 sans unité 
        /// </summary>
        public static string CodeDUCSCotisationTransport = "900";           

        /// <summary>
        /// cotisation transport TA sous la forme 901 + le taux appliqué décimal 7,2 sans unité 
        /// </summary>
        public static string CodeDUCSTaxeAdditionnelleTransport = "901";

        #region Constantes Enregistrement Retraite

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT(Version 2011).
        /// </summary>
        public static string RetraiteQualifiantAssietteMontant2Vide = "942"; // Valeur constante

        /// <summary>
        /// constantes du contrat Journal de passage COPLAT de l'enregistrement COT(Version 2011).
        /// </summary>
        public static string RetraiteQualifiantInstruction = "CSC"; // Valeur constante
        #endregion
        #endregion
    }//class
}// namespace
