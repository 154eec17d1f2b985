/*
 * Holds the string constants shared by the COPLAT generation: three-character record codes, fixed
 * values for the header and emitter records, qualifier codes for amounts, periods, references and
 * payments, and the element and attribute names the pivot XML readers look up. Every member is a
 * const except DucsEncoding, a static readonly ISO-8859-1 encoding that WelviRixDucsHelper uses to
 * turn COPLAT bytes into text and back. Const values are copied into calling code at compile time,
 * so a change here only takes effect in code rebuilt against it. Many constants share the same
 * text under different names, and changing one never changes its twin.
 */
namespace AlteTra.GenerationCOPLAT.Main
{
    public static class DucsCst
    {

        /// <summary>
        /// Record identifiers are three characters. The numbered families AE1–AE3, DT1–DT3,
        /// FR1–FR3, FZ1–FZ3 and MR1–MR3 share a two-letter stem that reappears as the text of the
        /// matching *_QualifiantIntervenant constants below. The EN1–EN4 family does not follow
        /// this: EN1_QualifiantIntervenant holds "WP".
        /// </summary>
        public const string CodeEnrDeclaration = "DEB";
        public const string CodeEnrFinEnvoi = "FIN";
        public const string CodeEnrTiersRedacteur1 = "AE1";
        public const string CodeEnrTiersRedacteur2 = "AE2";
        public const string CodeEnrTiersRedacteur3 = "AE3";
        public const string CodeEnrEntreprise1 = "DT1";
        public const string CodeEnrEntreprise2 = "DT2";
        public const string CodeEnrEntreprise3 = "DT3";
        public const string CodeEnrUnite1 = "EN1";
        public const string CodeEnrUnite2 = "EN2";
        public const string CodeEnrUnite3 = "EN3";
        public const string CodeEnrUnite4 = "EN4";
        public const string CodeEnrEmetteur1 = "FR1";
        public const string CodeEnrEmetteur2 = "FR2";
        public const string CodeEnrEmetteur3 = "FR3";
        public const string CodeEnrEntiteRegroupement1 = "FZ1";
        public const string CodeEnrEntiteRegroupement2 = "FZ2";
        public const string CodeEnrEntiteRegroupement3 = "FZ3";
        public const string CodeEnrDestinataire1 = "MR1";
        public const string CodeEnrDestinataire2 = "MR2";
        public const string CodeEnrDestinataire3 = "MR3";

        /// <summary>
        /// These use the CodeEnreg prefix instead of CodeEnr. CodeEnregTransportTAT holds "TAT",
        /// the same text as NomChamp_Etablissement_TAT, so a search by value finds both.
        /// </summary>
        public const string CodeEnregTransport = "TRS";
        public const string CodeEnregTransportTAT = "TAT";
        public const string CodeEnregPaiement = "PAI";
        public const string CodeEnregGeneraliteDeclaration = "GEN";
        public const string CodeEnregCotisation = "COT";


        /// <summary>
        /// Shared emitter identifier. DEB_IdEmetteur, FR1_IdentificationIntervenant and, with an
        /// "ES" prefix, DEB_IdEmetteurAssedic are all built from it, so changing it changes all
        /// three.
        /// </summary>
        public const string SIRETSage = "00000000000000";



        /// <summary>
        /// DEB_NumeroVersionCopaym "4.2" is a separate literal from DEB_NumeroVersionCoplat "4" and
        /// DEB_NumeroEditionCoplat "2". Joining those two with a dot gives the same text, but
        /// nothing keeps them in step, so a version change must touch all three.
        /// </summary>
        public const string DEB_NumeroVersionCopaym = "4.2";
        public const string DEB_StatutUNSMCopaym = "0";
        public const string DEB_IdentificationMessage = "COPLAT";
        /// <summary>
        /// Computed at compile time as "ES" followed by the shared identifier. The same "ES" prefix
        /// is also kept separately in FR1_PrefixeIdentificationIntervenant and is not derived from
        /// it.
        /// </summary>
        public const string DEB_IdEmetteurAssedic = "ES" + SIRETSage;
        public const string DEB_IdEmetteur = SIRETSage;
        /// <summary>
        /// The Urssaf and AgircArco qualifiers both hold "5" but are separate constants, while the
        /// Assedic one is "ZZZ". Editing one does not change the other.
        /// </summary>
        public const string DEB_QualifiantIdEmetteurUrssaf = "5";
        public const string DEB_QualifiantIdEmetteurAssedic = "ZZZ";
        public const string DEB_QualifiantIdEmetteurAgircArco = "5";
        /// <summary>
        /// Trial and real flags come in several forms: "1"/"0" here, the same "1"/"0" again in
        /// TypeEnvoiEssai/TypeEnvoiReel, the longer
        /// DEB_IndicateurEssaiAssedic/DEB_IndicateurReelAssedic strings, and the words
        /// "TEST"/"REEL" in Valeur_TypeEnvoi_Test/Valeur_TypeEnvoi_Reel.
        /// </summary>
        public const string DEB_IndicateurEssai = "1";
        public const string DEB_IndicateurReel = "0";
        public const string DEB_IndicateurEssaiAssedic = "H03S000DUCS";
        public const string DEB_IndicateurReelAssedic = "H02S000DUCS";
        public const string DEB_NumeroVersionCoplat = "4";
        public const string DEB_NumeroEditionCoplat = "2";
        public const string DEB_ReferenceCommuneEchange = "I22";

        /// <summary>
        /// Fixed values for the FR1 to FR3 emitter records. FR1 holds the qualifier, the identifier
        /// with its "ES" prefix kept separately, the name and the address. FR2 holds the contact
        /// service, phone and fax, and FR3 holds the mail address.
        /// </summary>
        public const string FR1_QualifiantIntervenant = "FR";
        public const string FR1_PrefixeIdentificationIntervenant = "ES";
        public const string FR1_IdentificationIntervenant = SIRETSage;
        public const string FR1_Nom1 = "Editeur Exemple";
        public const string FR1_Nom2 = "";
        public const string FR1_Adresse1 = "1 rue Exemple";
        public const string FR1_Adresse2 = "";
        public const string FR1_Localite = "Ville Exemple";
        public const string FR1_CodePostal = "00000";

        public const string FR2_ServiceCollaborateur = "Sage assistance EDI social DUCS";
        public const string FR2_NumeroTelephone = "0100000000";
        public const string FR2_NumeroFax = "0100000001";

        public const string FR3_AdresseMelIntervenant = "declaration@editeur.example";

        public const string MR1_QualifiantIntervenant_Destinataire = "MR";

        public const string AE1_QualifiantIntervenant_TiersRedacteur = "AE";


        public const string DT1_QualifiantIntervenant = "DT";

        /// <summary>
        /// DT2 flag pair: "0" for the Non constant and "1" for the Oui constant. These are the same
        /// digits as the trial/real flags but are not tied to them.
        /// </summary>
        public const string DT2_TRSalDeclareEDINon = "0";

        public const string DT2_TRSalDeclareEDIOui = "1";

        public const string FZ1_QualifiantIntervenantRegroupement = "FZ";

        /// <summary>
        /// GEN_FormatPeriode holds "900", the same text as GEN_QualifiantFormatPeriode_Urssaf
        /// further down. The two are independent constants.
        /// </summary>
        public const string GEN_FormatPeriode = "900";
        public const string GEN_SuffixePeriodeReference = "62";

        /// <summary>
        /// Cotisation-line qualifiers come in Positif/Negatif pairs for Montant1 and Montant2
        /// (920/925, 921/926). There is also a separate retraite pair for Montant1 (941/951) and
        /// two retraite reference qualifiers. COT_QualifiantFormatDatePeriode "102" matches
        /// PAI_QualifiantFormatDatePeriode and EN3_QualifiantFormatDatePeriode, but each is its own
        /// constant.
        /// </summary>
        public const string COT_URSSAFQualifiantLigneCotisation = "905";
        public const string COT_QualifiantFormatDatePeriode = "102";
        public const string COT_QualifiantMontant1Positif = "920";
        public const string COT_QualifiantMontant1Negatif = "925";
        public const string COT_QualifiantMontant2Positif = "921";
        public const string COT_QualifiantMontant2Negatif = "926";
        public const string COT_QualifiantMontant1PositifRetraite = "941";
        public const string COT_QualifiantMontant1NegatifRetraite = "951";
        public const string COT_QualifiantReference1Retraite = "GCO";
        public const string COT_QualifiantReference2Retraite = "AFN";

        /// <summary>
        /// PAI_MODEPAIEMENT_CHQ, _VIR, _PRV and _TELEREGT hold "20", "30", "31" and "Z10", so
        /// payment modes are text, not numbers. The account qualifier is "BF" for ChqVir and "OR"
        /// for both Pre and TeleRegt. The reference type is "CR" for TeleRegt and "PQ" in
        /// PAI_TypeReference.
        /// </summary>
        public const string PAI_MODEPAIEMENT_CHQ = "20";
        public const string PAI_MODEPAIEMENT_VIR = "30";
        public const string PAI_QualifiantFormatDatePeriode = "102";
        public const string PAI_MODEPAIEMENT_TELEREGT = "Z10";
        public const string PAI_MODEPAIEMENT_PRV = "31";
        public const string PAI_QualifiantCpteBancaireChqVir = "BF";
        public const string PAI_QualifiantCpteBancairePre = "OR";
        public const string PAI_QualifiantCpteBancaireTeleRegt = "OR";
        public const string PAI_QualifiantCodesBanquesEtGuichet = "25";
        public const string PAI_AgenceMaintenantceCodesBanquesEtGuichet = "108";
        public const string PAI_TypeDateAssocieeAuPaiementDatePaiement = "138";
        public const string PAI_TypeReferenceTeleRegt = "CR";
        public const string PAI_TypeReference = "PQ";

        public const string CodeApplicationCiel_PaieMillesime = "WPAYE";
        public const string CodeApplicationCiel_PaieEvolution = "WPE";
        public const string CodeApplicationCiel_PaieBatiment = "WPB";
        public const string CodeApplicationCiel_PaieQuantum = "WQP";


        // Noms des conteneurs XML
        public const string NomConteneur_Entete = "EDIDUCSSAGE";
        /// <summary>
        /// Element names of the pivot XML containers, after the header container name held in
        /// NomConteneur_Entete and aliased as NomEntete. LigneDucsIntervenant passes
        /// NomConteneur_Intervenant to its base, and LigneDucsPeriode and LigneDucsPeriode2 pass
        /// NomConteneur_Periode and NomConteneur_Periode2.
        /// </summary>
        public const string NomConteneur_Emetteur = "EMETTEUR";
        public const string NomConteneur_Donnees = "DONNEES";
        public const string NomConteneur_Declaration = "DECLARATION";
        public const string NomConteneur_Declarant = "DECLARANT";
        public const string NomConteneur_Intervenant = "INTERVENANT";
        public const string NomConteneur_Adresse = "ADRESSE";
        public const string NomConteneur_Destinataire = "DESTINATAIRE";
        public const string NomConteneur_Redacteur = "REDACTEUR";
        public const string NomConteneur_Regroupement = "REGROUPEMENT";
        public const string NomConteneur_General = "GENERAL";
        public const string NomConteneur_Periode = "PERIODE";
        public const string NomConteneur_Periode2 = "PERIODE2";
        public const string NomConteneur_ListeEtablissement = "LIST_ETABLISSEMENT";
        public const string NomConteneur_ListePaiement = "LIST_PAIEMENT";
        public const string NomConteneur_Paiement = "PAIEMENT";
        public const string NomConteneur_Etablissement = "ETABLISSEMENT";
        public const string NomConteneur_Reference = "REFERENCE";
        public const string NomConteneur_Montant = "MONTANT";

        // Noms des conteneurs
        public const string NomEntete = NomConteneur_Entete;
        public const string Entete_Version = "VERSION";
        public const string Entete_Ducs = "DUCS";
        public const string NomAttribut_Donnees_NumeroDossier = "NUMDOSSIER";

        // Noms des champs XML
        public const string NomChamp_Emetteur_NomEmetteur = "NOM_EMETTEUR";
        /// <summary>
        /// Emitter field names. nomChamp_Emetteur_EMail, with a lower-case prefix, holds
        /// "EMAIL_EMETTEUR", the same text as NomChamp_Emetteur_EmailEmetteur, so either constant
        /// names the same element.
        /// </summary>
        public const string NomChamp_Emetteur_CodeEmetteur = "CODE_EMETTEUR";
        public const string NomChamp_Emetteur_EmailEmetteur = "EMAIL_EMETTEUR";
        public const string NomChamp_Emetteur_CodeApplication = "CODE_APPLICATION";
        public const string NomChamp_Emetteur_NomApplication = "NOM_APPLICATION";
        public const string NomChamp_Emetteur_VersionApplication = "VERSION_APPLICATION";
        public const string nomChamp_Emetteur_NomEditeur = "NOM_EDITEUR";
        public const string nomChamp_Emetteur_TypeEnvoi = "ENVOI";
        public const string nomChamp_Emetteur_EMail = "EMAIL_EMETTEUR";
        public const string nomChamp_Emetteur_SMS = "SMS_EMETTEUR";
        /// <summary>
        /// The "TYPE" text here is shared with NomAttribut_Periode_TypeCode,
        /// NomAttribut_Cotisation_Type and NomAttribut_Paiements_Type.
        /// </summary>
        public const string NomAttribut_Declaration_Millesime = "MILLESIME";
        public const string NomAttribut_Declaration_Type = "TYPE";
        public const string NomAttribut_Declaration_Bordereau = "BORDEREAU";
        /// <summary>
        /// Address fields all carry the ADRESSE_ prefix. BureauDistributeur maps to the shortened
        /// ADRESSE_BUREAU_DISTRIB.
        /// </summary>
        public const string NomChamp_Adresse_AdresseNumero = "ADRESSE_NUMERO";
        public const string NomChamp_Adresse_Voie = "ADRESSE_VOIE";
        public const string NomChamp_Adresse_Complement = "ADRESSE_COMPLEMENT";
        public const string NomChamp_Adresse_CodePostal = "ADRESSE_CODEPOSTAL";
        public const string NomChamp_Adresse_Ville = "ADRESSE_VILLE";
        public const string NomChamp_Adresse_BureauDistributeur = "ADRESSE_BUREAU_DISTRIB";
        public const string NomChamp_Adresse_Pays = "ADRESSE_PAYS";
        public const string NomChamp_Adresse_CodePays = "ADRESSE_CODE_PAYS";
        public const string NomChamp_Adresse_CodeEtendu = "ADRESSE_CODE_ETENDU";
        public const string NomChamp_Adresse_CodeInsee = "ADRESSE_CODE_INSEE";
        /// <summary>
        /// Each LigneDucsIntervenant property reads one of these seven names through GetValue.
        /// NomChamp_Intervenant_SC backs its ServiceCollaborateur property.
        /// </summary>
        public const string NomChamp_Intervenant_Identifiant = "INTERVENANT_IDENTIFIANT";
        public const string NomChamp_Intervenant_Nom = "INTERVENANT_NOM";
        public const string NomChamp_Intervenant_Telephone = "INTERVENANT_TELEPHONE";
        public const string NomChamp_Intervenant_Telecopie = "INTERVENANT_TELECOPIE";
        public const string NomChamp_Intervenant_EMail = "INTERVENANT_EMAIL";
        public const string NomChamp_Intervenant_Complement = "INTERVENANT_COMPLEMENT";
        public const string NomChamp_Intervenant_SC = "INTERVENANT_SC";
        /// <summary>
        /// NomChamp_General_CodeDevise and ChampPaiement_CodeDevise both hold "CODE_DEVISE".
        /// GEN_CodeDeviseDeclaration and PAI_CodeDevise both hold "EUR".
        /// </summary>
        public const string NomChamp_General_CodeDevise = "CODE_DEVISE";
        public const string NomChamp_General_EffectifGlobal = "EFFECTIF_GLOBAL";
        public const string NomChamp_General_StatutJuridique = "STATUT_JURIDIQUE";
        /// <summary>
        /// MONTANT1 to MONTANT3 are repeated by NomChamp_Montant_Montant1 to Montant3 below, which
        /// add MONTANT4.
        /// </summary>
        public const string NomChamp_General_Montant1 = "MONTANT1";
        public const string NomChamp_General_Montant2 = "MONTANT2";
        public const string NomChamp_General_Montant3 = "MONTANT3";
        public const string NomChamp_General_NombreLigne = "NOMBRE_LIGNE";
        public const string NomChamp_General_Authentification = "AUTHENTIFICATION";
        /// <summary>
        /// LigneDucsPeriode reads Code, Debut and Fin through GetValue. It reads the three
        /// attributes below through GetAttributEnfant on the PERIODE_CODE child.
        /// </summary>
        public const string NomChamp_Periode_PeriodeCode = "PERIODE_CODE";
        public const string NomChamp_Periode_PeriodeDebut = "PERIODE_DEBUT";
        public const string NomChamp_Periode_PeriodeFin = "PERIODE_FIN";
        public const string NomChamp_General_EffectifMoyen = "EFFECTIF_MOYEN";

        /// <summary>
        /// TYPE, QUALIFIANT and FORMAT are read on the PERIODE_CODE element, not on the period
        /// container itself. The same strings also serve as cotisation and payment attribute names.
        /// </summary>
        public const string NomAttribut_Periode_TypeCode = "TYPE";
        public const string NomAttribut_Periode_Qualifiant = "QUALIFIANT";
        public const string NomAttribut_Periode_Format = "FORMAT";

        public const string NomChamp_Reference_Reference1 = "REFERENCE1";
        public const string NomChamp_Reference_Reference2 = "REFERENCE2";
        public const string NomChamp_Reference_Reference3 = "REFERENCE3";
        public const string NomChamp_Reference_Reference4 = "REFERENCE4";
        public const string NomChamp_Montant_Montant1 = "MONTANT1";
        public const string NomChamp_Montant_Montant2 = "MONTANT2";
        public const string NomChamp_Montant_Montant3 = "MONTANT3";
        public const string NomChamp_Montant_Montant4 = "MONTANT4";
        /// <summary>
        /// Establishment children pair a LIST_ name with an item name: LIST_EFFECTIF with EFFECTIF,
        /// LIST_ECARTEFFECTIF with ECARTEFFECTIF, and likewise for COTISATION, AOT and TAT.
        /// </summary>
        public const string NomChamp_Etablissement_ListeEffectif = "LIST_EFFECTIF";
        public const string NomChamp_Etablissement_Effectif = "EFFECTIF";
        public const string NomChamp_Etablissement_ListeEcartEffectif = "LIST_ECARTEFFECTIF";
        public const string NomChamp_Etablissement_EcartEffectif = "ECARTEFFECTIF";
        public const string NomChamp_Etablissement_ListeCotisations = "LIST_COTISATION";
        public const string NomChamp_Etablissement_Cotisation = "COTISATION";
        public const string NomChamp_Etablissement_ListeAOT = "LIST_AOT";
        public const string NomChamp_Etablissement_AOT = "AOT";
        public const string NomChamp_Etablissement_ListeTAT = "LIST_TAT";
        public const string NomChamp_Etablissement_TAT = "TAT";

        /// <summary>
        /// Both effectif ID attribute constants hold "ID".
        /// </summary>
        public const string NomAttribut_Etablissement_Effectif_ID = "ID";
        public const string NomAttribut_Etablissement_EcartEffectif_ID = "ID";
        /// <summary>
        /// LigneDucsCotisation reads QUALIFIANT and TYPE on the cotisation node itself. It reads
        /// QUALIFIANT again on its CodeInstruction, Montant1, Montant2, Ref1 and Ref2 children.
        /// </summary>
        public const string NomAttribut_Cotisation_Qualifiant = "QUALIFIANT";
        public const string NomAttribut_Cotisation_Type = "TYPE";
        /// <summary>
        /// Child element names that LigneDucsCotisation reads through GetValue.
        /// NomChamp_Cotisation_ListePeriode holds "LIST_COTISATION", the same text as
        /// NomChamp_Etablissement_ListeCotisations.
        /// </summary>
        public const string NomChamp_Cotisation_CodeInstruction = "COTISATION_CODE_INSTRUCTION";
        public const string NomChamp_Cotisation_NumeroLigne = "COTISATION_NUMERO_LIGNE";
        public const string NomChamp_Cotisation_Periode = "COTISATION_PERIODE";
        public const string NomChamp_Cotisation_Taux = "COTISATION_TAUX";
        public const string NomChamp_Cotisation_Montant1 = "COTISATION_MONTANT1";
        public const string NomChamp_Cotisation_Montant2 = "COTISATION_MONTANT2";
        public const string NomChamp_Cotisation_Effectif = "COTISATION_EFFECTIF";
        public const string NomChamp_Cotisation_Forfait = "COTISATION_FORFAIT";
        public const string NomChamp_Cotisation_Ref1 = "COTISATION_REF1";
        public const string NomChamp_Cotisation_Ref2 = "COTISATION_REF2";
        public const string NomChamp_Cotisation_ListePeriode = "LIST_COTISATION";
        /// <summary>
        /// AOT and TAT share one layout: an identification-lieu field, then three rate/amount
        /// pairs. The BaseCotisationN constants hold *_MONTANTN text; for example,
        /// NomChamp_TAT_BaseCotisation2 is "TAT_MONTANT2".
        /// </summary>
        public const string NomChamp_AOT_IdentificationLieu = "AOT_IDENTIFICATION_LIEU";
        public const string NomChamp_AOT_Taux1 = "AOT_TAUX1";
        public const string NomChamp_AOT_BaseCotisation1 = "AOT_MONTANT1";
        public const string NomChamp_AOT_Taux2 = "AOT_TAUX2";
        public const string NomChamp_AOT_BaseCotisation2 = "AOT_MONTANT2";
        public const string NomChamp_AOT_Taux3 = "AOT_TAUX3";
        public const string NomChamp_AOT_BaseCotisation3 = "AOT_MONTANT3";
        public const string NomChamp_TAT_IdentificationLieu = "TAT_IDENTIFICATION_LIEU";
        public const string NomChamp_TAT_Taux1 = "TAT_TAUX1";
        public const string NomChamp_TAT_BaseCotisation1 = "TAT_MONTANT1";
        public const string NomChamp_TAT_Taux2 = "TAT_TAUX2";
        public const string NomChamp_TAT_BaseCotisation2 = "TAT_MONTANT2";
        public const string NomChamp_TAT_Taux3 = "TAT_TAUX3";
        public const string NomChamp_TAT_BaseCotisation3 = "TAT_MONTANT3";
        /// <summary>
        /// Payment field names; all but ChampPaiement_CodeDevise carry the PAIEMENT_ prefix.
        /// </summary>
        public const string ChampPaiement_Mode = "PAIEMENT_MODE";
        public const string ChampPaiement_Qualifiant = "PAIEMENT_QUALIFIANT";
        public const string ChampPaiement_Compte = "PAIEMENT_COMPTE";
        public const string ChampPaiement_CodeBanque = "PAIEMENT_CODE_BANQUE";
        public const string ChampPaiement_CodeGuichet = "PAIEMENT_CODE_GUICHET";
        public const string ChampPaiement_Montant = "PAIEMENT_MONTANT";
        public const string ChampPaiement_CodeDevise = "CODE_DEVISE";
        public const string ChampPaiement_Reference = "PAIEMENT_REFERENCE";
        public const string ChampPaiement_Date = "PAIEMENT_DATE";
        public const string ChampPaiement_TitulaireCompteGeneral = "PAIEMENT_TITULAIRE_COMPTE";
        /// <summary>
        /// QUALIFIANT, FORMAT and TYPE repeat the period and cotisation attribute text. RESPONSABLE
        /// appears only among the payment attributes.
        /// </summary>
        public const string NomAttribut_Paiements_Qualifiant = "QUALIFIANT";
        public const string NomAttribut_Paiements_Responsable = "RESPONSABLE";
        public const string NomAttribut_Paiements_Format = "FORMAT";
        public const string NomAttribut_Paiements_Type = "TYPE";

        public const string Valeur_TypeEnvoi_Reel = "REEL"; // Valeur de la balise ENVOI du pivot XML dans le lexique DUCS

        public const string Valeur_TypeEnvoi_Test = "TEST";

        //Clés des declarations du pivot XML
        public const string TypeDeclaration_Pivot_URSSAF = "URSSAF";

        public const string TypeDeclaration_Pivot_ASSEDIC = "ASSEDIC";

        public const string TypeDeclaration_Pivot_RETRAITE = "RETRAITE";

        // Clés des déclarations en sortie (COPLAT)
        public const string TypeDeclaration_COPLAT_URSSAF = "901";

        /// <summary>
        /// Output declaration codes run from 901 to 903. "901" is also the text of
        /// CodeDUCSTaxeAdditionnelleTransport, a cotisation line code, so a search by value finds
        /// both.
        /// </summary>
        public const string TypeDeclaration_COPLAT_ASSEDIC = "902";

        public const string TypeDeclaration_COPLAT_IRC = "903";

        // Clés des correspondances bordereaux type du pivot XML
        public const string TypeBordereau_pivot_URSSAF_BRC = "913";

        /// <summary>
        /// Bordereau codes fall into ranges by régime: URSSAF 913–916, ASSEDIC 920–926, RETRAITE
        /// 930–932. Within ASSEDIC the constants are not listed in numeric order; the Multi codes
        /// 921 and 923 come after 926.
        /// </summary>
        public const string TypeBordereau_pivot_URSSAF_BRCVLU = "914";

        public const string TypeBordereau_pivot_URSSAF_TR = "915";

        public const string TypeBordereau_pivot_URSSAF_TRVLU = "916";

        public const string TypeBordereau_pivot_ASSEDIC_ADVMono = "920";

        public const string TypeBordereau_pivot_ASSEDIC_BDAMono = "922";

        public const string TypeBordereau_pivot_ASSEDIC_AVAMono = "924";

        public const string TypeBordereau_pivot_ASSEDIC_BDIMonoMulti = "926";

        public const string TypeBordereau_pivot_ASSEDIC_ADVMulti = "921";

        public const string TypeBordereau_pivot_ASSEDIC_BDAMulti = "923";

        public const string TypeBordereau_pivot_RETRAITE_Trimestriel = "930";

        public const string TypeBordereau_pivot_RETRAITE_Mensuel = "931";

        public const string TypeBordereau_pivot_RETRAITE_Annuel = "932";

        /// <summary>
        /// Same "1"/"0" as DEB_IndicateurEssai/DEB_IndicateurReel, held separately.
        /// </summary>
        public const string TypeEnvoiEssai = "1";

        public const string TypeEnvoiReel = "0";

        // Qualifiants de période à envoyer pour chaque type de régime

        public const string GEN_QualifiantFormatPeriode_Urssaf = "900";

        /// <summary>
        /// Assedic and RetraiteMensuel both use "610", and Urssaf's "900" equals GEN_FormatPeriode.
        /// Trimestriel is "608" and Annuel is "602".
        /// </summary>
        public const string GEN_QualifiantFormatPeriode_Assedic = "610";

        public const string GEN_QualifiantFormatPeriode_RetraiteMensuel = "610";

        public const string GEN_QualifiantFormatPeriode_RetraiteTrimestriel = "608";

        public const string GEN_QualifiantFormatPeriode_RetraiteAnnuel = "602";

        // Qualifiants montants de la section GENERALE

        public const string GEN_QualifiantMontantPositif = "277";

        /// <summary>
        /// In these GEN pairs the negative code is the positive one with its first digit set to 9
        /// (277→977, 276→976). That pattern does not hold across the file:
        /// EN3_QualifiantMontant1UrssafPositif "134" pairs with "977". Each negative code is
        /// therefore looked up, not computed.
        /// </summary>
        public const string GEN_QualifiantMontantNegatif = "977";

        public const string GEN_qualifiantMontant2AssedicPositif = "276";

        public const string GEN_qualifiantMontant2AssedicNegatif = "976";

        /// <summary>
        /// The retraite Montant2 and Montant3 qualifiers "210" and "211" have no negative
        /// counterpart in this class.
        /// </summary>
        public const string GEN_qualifiantMontant2retraite = "210";

        public const string GEN_qualifiantMontant3retraite = "211";

        public const string GEN_CodeDeviseDeclaration = "EUR";

        public const string EN1_QualifiantIntervenant = "WP";

        public const string EN3_QualifiantFormatDatePeriode = "102";

        /// <summary>
        /// EN3 Montant1 for AssedicAgircArrco repeats the GEN pair 277/977. EN3 Montant2 for
        /// Assedic below repeats the GEN Montant2 pair 276/976.
        /// </summary>
        public const string EN3_QualifiantMontant1AssedicAgircArrcoPositif = "277";

        public const string EN3_QualifiantMontant1AssedicAgircArrcoNegatif = "977";

        public const string EN3_QualifiantMontant1UrssafPositif = "134";

        public const string EN3_QualifiantMontant1UrssafNegatif = "977";

        // Qualifiants montants de la rubrique 3) Ligne de cotisation 

        public const string EN3_QualifiantMontant2AssedicPositif = "276";

        public const string EN3_QualifiantMontant2AssedicNegatif = "976";

        /// <summary>
        /// The URSSAF Montant2 to Montant4 pairs are 922/933, 923/924 and 942/943. "942" is also
        /// the text of Retraite_QualifiantAssiette_Forfait_Positif and
        /// RetraiteQualifiantAssietteMontant2Vide.
        /// </summary>
        public const string EN3_QualifiantMontant2UrssafPositif = "922";

        public const string EN3_QualifiantMontant2UrssafNegatif = "933";

        public const string EN3_QualifiantMontant3UrssafPositif = "923";

        public const string EN3_QualifiantMontant3UrssafNegatif = "924";

        /// <summary>
        /// The Assedic Montant4 negative "972" is the same text as TRS_QualifiantMontantNegatif.
        /// </summary>
        public const string EN3_QualifiantMontant4AssedicPositif = "172";

        public const string EN3_QualifiantMontant4AssedicNegatif = "972";

        public const string EN3_QualifiantMontant4UrssafPositif = "942";

        public const string EN3_QualifiantMontant4UrssafNegatif = "943";

        public const string EN4_QualifiantEffectif = "RG";

        public const string EN4_QualifiantEffectif2 = "DS"; // Emis dans COPLAT sur identifiant d'unité Complémentaire pour Effectif trimestriel Transport

        public const string EN4_EcartQualifiantEffectif = "EE";

        // Qualifiants montant de section de ligne téléchargement de cotisations (TRS) 

        public const string TRS_QualifiantMontantPositif = "272";

        /// <summary>
        /// The TRS pair 272/972 follows the first-digit-9 pattern of the GEN pairs.
        /// </summary>
        public const string TRS_QualifiantMontantNegatif = "972";

        // Qualifiants montant de paiement du message de paiement

        public const string PAI_CodeDevise = "EUR";

        /// <summary>
        /// Codes type de ligne de cotisation du pivot xml
        /// </summary>
        public const string CodeDUCSCotisationTransport = "900";
        /// <summary>
        /// Codes type de ligne de cotisation du pivot xml
        /// </summary>
        public const string CodeDUCSTaxeAdditionnelleTransport = "901";
        /// <summary>
        /// Qualifiant RAS permettant d'écarter la charge transport.
        /// </summary>
        public const string RetraiteQualifiantAssietteMontant2Vide = "942";
        /// <summary>
        /// Qualifiant RAS permettant d'écarter la charge transport.
        /// </summary>
        public const string RetraiteQualifiantInstruction = "CSC";

        /// <summary>
        /// Qualifiant assiette salaires positif
        /// </summary>
        public const string Retraite_QualifiantAssiette_Salaire_Positif = "940";
        /// <summary>
        /// Qualifiant assiette salaires negatif
        /// </summary>
        public const string Retraite_QualifiantAssiette_Salaire_Negatif = "950";
        /// <summary>
        /// Qualifiant assiette forfait positif
        /// </summary>
        public const string Retraite_QualifiantAssiette_Forfait_Positif = "942";
        /// <summary>
        /// Qualifiant assiette forfait negatif
        /// </summary>
        public const string Retraite_QualifiantAssiette_Forfait_Negatif = "952";
        /// <summary>
        /// Qualifiant assiette salaire fictif positif
        /// </summary>
        public const string Retraite_QualifiantAssiette_SalaireFictif_Positif = "948";
        /// <summary>
        /// Qualifiant assiette salaire fictif negatif
        /// </summary>
        public const string Retraite_QualifiantAssiette_SalaireFictif_Negatif = "958";		
        /// <summary>
        /// Encodage spécifique du fichier DUCS (ISO-8859-1)
        /// </summary>
        public static readonly System.Text.Encoding DucsEncoding = System.Text.Encoding.GetEncoding("ISO-8859-1");

    }
}
