/*
 * Holds the codes and texts used in DSN-related processing as compile-time string constants. These
 * include enumerated values, block identifiers such as 'S21.G00.30', item identifiers made by
 * adding a dot and a three-digit number to a block, French warning messages, recipient identifiers
 * for empty declarations, and tags for archive names. There is no behaviour and no mutable state:
 * callers compare their own data with these strings or build text from them. Because most members
 * are const, C# copies their values into each calling assembly at compile time, so a changed value
 * only takes effect in code rebuilt against it. Several names hold the same value, and a
 * comparison by value cannot tell them apart.
 */
using System;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
    /// <summary>
    /// Static class with only constant and read-only members, so it cannot be instantiated and each
    /// member is reached as SxxConstantesDSN.Name. Every member is a string except one int. In C#,
    /// == on strings is ordinal and case-sensitive, so incoming data must match these values
    /// exactly, including capitals, spaces and leading zeros.
    /// </summary>
    public static class SxxConstantesDSN
    {
        /// <summary>
        /// Enumerated values are kept as strings, not numbers, because their leading zeros matter.
        /// '01' and '1' are different strings, and parsing to int would make '01' and '001' equal.
        /// </summary>
        public const string Valeur_Envoi_Test = "01";
        public const string Valeur_Envoi_Reel = "02";

        /// <summary>
        /// '003' has three characters while the value on the next line has two. Each code has the
        /// width of the item it fills, so compare a value only against codes of its own item, not
        /// against any code with the same digits.
        /// </summary>
        public const string Valeur_RemunerationP2_SalaireRetabli = "003";
        public const string Valeur_ActiviteP2_DureeAbsenceNonRemunere = "02";
        /// <summary>
        /// Organism labels are display-style text with mixed case and, for the Agirc/Arrco entry, a
        /// slash. An ordinal == comparison needs the exact spelling, including capitals and spaces,
        /// so 'France TRAVAIL' does not match 'France Travail'.
        /// </summary>
        public const string Valeur_Organisme_AGIRC_ARRCO = "Agirc/Arrco";
        public const string Valeur_Organisme_PoleEmploi = "France TRAVAIL";
        public const string Valeur_Organisme_MSA = "MSA";
        /// <summary>
        /// The yes/no answer for covered personnel is encoded as '01' or '02', not as a bool, so a
        /// caller holding a boolean must map it to one of these two strings.
        /// </summary>
        public const string Valeur_Prevoyance_PersonnelCouvert_Oui = "01";
        public const string Valeur_Prevoyance_PersonnelCouvert_Non = "02";
        /// <summary>
        /// The values '11' and '14' are declared again as Valeur_NaturePASRAU_Transitoire and
        /// Valeur_NaturePASRAU_Mensuel further down. The two pairs are independent literals:
        /// editing one pair leaves the other unchanged, while today both match the same incoming
        /// text.
        /// </summary>
        public const string Valeur_Naturedeclaration_PASRAUTransitoire = "11";
        public const string Valeur_Naturedeclaration_PASRAUMensuel = "14";
        /// <summary>
        /// 'DGFiP' has a lower-case i, unlike the upper-case 'DGFIP_...' entity values below, so an
        /// ordinal comparison treats them as unrelated strings.
        /// </summary>
        public const string Valeur_IdOps_DGFIP_PASRAU = "DGFiP";
        /// <summary>
        /// The detached-civil-servant constants from here to the second CNRACL contribution go
        /// together by name: a suspension motive, a base regime code, a base and a contribution
        /// value for IRCANTEC, and a base and two contribution values for CNRACL. Motives and
        /// contributions have three digits and bases have two, matching the width of the item each
        /// one fills.
        /// </summary>
        public const string Valeur_MotifSuspensionFonctionnaireDetache = "655";
        public const string Valeur_CodeRegimeBaseCNRACLFonctionnaireDetache = "120";
        public const string Valeur_EnumereBaseAssujettiFonctionnaireDetacheIRCANTEC = "28";
        public const string Valeur_EnumereCotisationIndividuelleFonctionnaireDetacheIRCANTEC = "060";
        public const string Valeur_EnumereBaseAssujettiFonctionnaireDetacheCNRACL = "48";
        /// <summary>
        /// CNRACL has two individual-contribution values, '300' and '301', held in two separate
        /// constants with no list joining them, unlike the ';' lists elsewhere in this class.
        /// </summary>
        public const string Valeur_EnumereCotisationIndividuelleFonctionnaireDetacheCNRACL1 = "300";
        public const string Valeur_EnumereCotisationIndividuelleFonctionnaireDetacheCNRACL2 = "301";
        /// <summary>
        /// '40' is a unit value for block 53, but it sits with the other enumerations here rather
        /// than in the activity section further down, so searching that section alone will not find
        /// it.
        /// </summary>
        public const string Valeur_UniteBloc53_JoursCalendairesPeriodeEmploi = "40";
        /// <summary>
        /// Valeur_CodesCTP_InterditExoTA and Valeur_CodeCotisationEtabExonerationTA below have
        /// similar names but different values ('992;993;' and '074') and different shapes, the
        /// first being a list.
        /// </summary>
        public const string Valeur_EnumereCotisationIndividuelleInterditeExoTA = "130";
        public const string Valeur_EnumereNatureRegularisationPASRNF = "01";

        /// <summary>
        /// The fiscal-liability values are zero-padded three-digit strings. Only 001, 002, 003,
        /// 004, 007, 008, 013 and 014 have constants here.
        /// </summary>
        public const string Valeur_EnumereNatureAssujetissementFiscal001 = "001";
        public const string Valeur_EnumereNatureAssujetissementFiscal002 = "002";
        public const string Valeur_EnumereNatureAssujetissementFiscal003 = "003";
        public const string Valeur_EnumereNatureAssujetissementFiscal004 = "004";
        public const string Valeur_EnumereNatureAssujetissementFiscal007 = "007";
        public const string Valeur_EnumereNatureAssujetissementFiscal008 = "008";
        public const string Valeur_EnumereNatureAssujetissementFiscal013 = "013";
        public const string Valeur_EnumereNatureAssujetissementFiscal014 = "014";
        /// <summary>
        /// Built at compile time from four of the constants above, so it follows any change to
        /// them; it currently reads '001;003;007;013'. It is one string, not a collection. To test
        /// membership, split it on ';', because a substring search would also find fragments such
        /// as '01' or '13' inside it.
        /// </summary>
        public const string Valeurs_EnumereNatureAssujetissementFiscalMontantZero = Valeur_EnumereNatureAssujetissementFiscal001 + ";" + Valeur_EnumereNatureAssujetissementFiscal003 + ";" + Valeur_EnumereNatureAssujetissementFiscal007 + ";" + Valeur_EnumereNatureAssujetissementFiscal013;

        /// <summary>
        /// '02' is the same value as Valeur_ARRETTRAVAIL_MotifReprise_RepriseTPT further down. Both
        /// names exist and either one matches the same data.
        /// </summary>
        public const string Valeur_EnumereMotifRepriseTPT = "02";
        /// <summary>
        /// 'CPS' is made of letters, unlike the numeric codes around it, so it never equals a
        /// numeric enumeration value in an ordinal comparison.
        /// </summary>
        public const string Valeur_EnumereFictifCPAbsences = "CPS";
        public const string Valeur_58_EnumereNatureEltRevenuNet_MtNetSocial = "03";
        public const string Valeur_CodeRegimeRetraiteComplementaire = "RUAA";
        /// <summary>
        /// The three entity values share the prefix 'DGFIP_'. A StartsWith("DGFIP_") test would
        /// match all three, while an equality test matches only one.
        /// </summary>
        public const string Valeur_DGFIP_EntiteAffectation_DGFIP_PAS = "DGFIP_PAS";
        public const string Valeur_DGFIP_EntiteAffectation_DGFIP_SATD = "DGFIP_SATD";
        public const string Valeur_DGFIP_EntiteAffectation_DGFIP_RAS = "DGFIP_RAS";
        public const string Valeur_EnumereMotifArretTravailDeuilEnfant = "19";
        public const string Valeur_CodeRetraiteComplementaireIRCANTEC = "IRCANTEC";
        public const string Valeur_CodeRetraiteComplementaireCNRACL = "CNRACL";
        /// <summary>
        /// Repeats '11' from Valeur_Naturedeclaration_PASRAUTransitoire, and the next line repeats
        /// '14' from its monthly counterpart. The two names stay equal only as long as both are
        /// edited together.
        /// </summary>
        public const string Valeur_NaturePASRAU_Transitoire = "11";
        public const string Valeur_NaturePASRAU_Mensuel = "14";
        /// <summary>
        /// Three item identifiers joined by ';', written as literal text rather than built from
        /// Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_003, _004 and _007, which hold the same three
        /// strings. Editing those constants does not change this list. Split on ';' to get the
        /// three entries; there is no trailing separator.
        /// </summary>
        public const string Calcul_CodesCalculGroupeRupture = "S21.G00.81.003;S21.G00.81.004;S21.G00.81.007";
        /// <summary>
        /// 'NC' is a two-letter id outside the 'S..G00..' pattern, so it cannot equal any block
        /// identifier declared in this class.
        /// </summary>
        public const string Calcul_IdGroupeNC = "NC";
        /// <summary>
        /// The contract-nature values '71', '61', '81', '64' and '65' are separate constants with
        /// no list combining them. A test that covers all three apprenticeship kinds must name each
        /// apprenticeship constant.
        /// </summary>
        public const string Valeur_CDDInsertion = "71";
        public const string Valeur_ContratProfessionnalisation = "61";
        public const string Valeur_ContratApprentissageServicePublic = "81";
        public const string Valeur_ContratApprentissageEntrepriseArtisanale = "64";
        public const string Valeur_ContratApprentissageEntrepriseNonInscrite = "65";
        public const string Valeur_EntiteAffectation_CNIEG_COT_POOL = "CNIEG_COT_POOL";
        /// <summary>
        /// Unlike the other lists, this one ends with ';'. String.Split(';') therefore returns
        /// three entries: '992', '993' and an empty string. An empty code looked up in that result
        /// would be found unless empty entries are dropped, for example with
        /// StringSplitOptions.RemoveEmptyEntries.
        /// </summary>
        public const string Valeur_CodesCTP_InterditExoTA = "992;993;";
        /// <summary>
        /// '02', '03' and the not-applicable '99' are all two-digit strings for the same complement
        /// item, told apart only by name.
        /// </summary>
        public const string Valeur_ComplementRegimeObligatoire02 = "02";
        public const string Valeur_ComplementRegimeObligatoire03 = "03";
        public const string Valeur_ComplementRegimeObligatoireNonApplicable = "99";
        /// <summary>
        /// Three employment-status values, '05' to '07', are declared; other statuses have no
        /// constant here.
        /// </summary>
        public const string Valeur_StatutEmploiSalarie05 = "05";
        public const string Valeur_StatutEmploiSalarie06 = "06";
        public const string Valeur_StatutEmploiSalarie07 = "07";
        /// <summary>
        /// Named as fallbacks: '001' for the PASRAU remuneration nature and '002' for an activity
        /// nature when the unit is not parameterised. Both are fixed codes, not empty strings.
        /// </summary>
        public const string Valeur_NaturePASRAURemunerationDefaut = "001";
        public const string Valeur_BlocActiviteNaturePourUniteNonParametree = "002";
        /// <summary>
        /// '114' has three digits while the refusal value on the next line has two. They fill
        /// different items and cannot be swapped for each other.
        /// </summary>
        public const string Valeur_FinContratMotif_Pap = "114";
        public const string Valeur_FinContratRefusCDI = "01";
        public const string Valeur_MotifSuspensionCongesDivers = "501";
        public const string Valeur_NatureJuridique03 = "03";
        public const string Valeur_CodeCAVEC = "CAVEC";
        public const string Valeur_CodeCotisationEtabExonerationTA = "074";

        // Les blocs
        public const string Groupe_ENVOI_S10_G00_00 = "S10.G00.00";
        /// <summary>
        /// Item identifiers add a dot and a three-digit number to their block value: 'S10.G00.00'
        /// plus '.001' gives 'S10.G00.00.001'. Most Donnee_ constants below follow this form, so
        /// the block of an item is the text before its last dot.
        /// Donnee_COTISATIONINDIVIDUELLE_NatureOC is the exception.
        /// </summary>
        public const string Donnee_ENVOI_S10_G00_00_001 = "S10.G00.00.001";
        public const string Donnee_ENVOI_S10_G00_00_002 = "S10.G00.00.002";
        public const string Donnee_ENVOI_S10_G00_00_003 = "S10.G00.00.003";
        public const string Donnee_ENVOI_S10_G00_00_005 = "S10.G00.00.005";
        public const string Donnee_ENVOI_S10_G00_00_006 = "S10.G00.00.006";        
        public const string Donnee_ENVOI_PointDepot = "S10.G00.00.007";
        public const string Donnee_ENVOI_S10_G00_00_008 = "S10.G00.00.008";
        public const string Valeur_PASRAU_Donnee_ENVOI_S10_G00_00_006 = "201710"; // Valeur obligatoire pour PAS/RAU (ce n'est pas la date de versement)
        public const string Groupe_EMETTEUR_S10_G00_01 = "S10.G00.01";
        public const string Donnee_EMETTEUR_Siren = "S10.G00.01.001";
        public const string Donnee_EMETTEUR_Nic = "S10.G00.01.002";
        public const string Donnee_EMETTEUR_RaisonSociale = "S10.G00.01.003";
        public const string Donnee_EMETTEUR_S10_G00_01_005 = "S10.G00.01.005";
        public const string Donnee_EMETTEUR_S10_G00_01_007 = "S10.G00.01.007";
        public const string Donnee_EMETTEUR_S10_G00_01_008 = "S10.G00.01.008";
        public const string Groupe_CONTACT_EMETTEUR_S10_G00_02 = "S10.G00.02";
        public const string Donnee_CONTACT_EMETTEUR_CodeCivilite = "S10.G00.02.001";
        public const string Donnee_CONTACT_EMETTEUR_NomPrenom = "S10.G00.02.002";
        /// <summary>
        /// Telephone ('.005') is declared before Email ('.004'). Declaration order has no effect on
        /// constants; only the values count.
        /// </summary>
        public const string Donnee_CONTACT_EMETTEUR_Telephone = "S10.G00.02.005";
        public const string Donnee_CONTACT_EMETTEUR_Email = "S10.G00.02.004";

        public const string Groupe_DestinataireCRE_S10_G00_03 = "S10.G00.03";
        public const string Donnee_DestinataireCRE_S10_G00_03_001 = "S10.G00.03.001";

        /// <summary>
        /// Declaration block S20.G00.05. Its nature, order-number and declared-month items are also
        /// declared as Rubrique_Declaration_* constants near the end of the class, with identical
        /// values.
        /// </summary>
        public const string Groupe_DECLARATION_S20_G00_05 = "S20.G00.05";
        public const string Donnee_DECLARATION_Nature = "S20.G00.05.001";
        public const string Donnee_DECLARATION_Type = "S20.G00.05.002";
        public const string Donnee_DECLARATION_S20_G00_05_003 = "S20.G00.05.003";
        public const string Donnee_DECLARATION_S20_G00_05_004 = "S20.G00.05.004";
        public const string Donnee_DECLARATION_S20_G00_05_005 = "S20.G00.05.005";
        public const string Donnee_DECLARATION_S20_G00_05_006 = "S20.G00.05.006";
        public const string Donnee_DECLARATION_S20_G00_05_007 = "S20.G00.05.007";
        public const string Donnee_DECLARATION_S20_G00_05_008 = "S20.G00.05.008";
        public const string Donnee_DECLARATION_S20_G00_05_011 = "S20.G00.05.011";
        public const string Groupe_DECLARATION_CONTACT_S20_G00_07 = "S20.G00.07";
        /// <summary>
        /// Groups 07 and 08 have only a block identifier here, with no item constants.
        /// </summary>
        public const string Groupe_IDENTIFIANT_DESTINATAIRE_S20_G00_08 = "S20.G00.08";
        public const string Groupe_ENTREPRISE_S21_G00_06 = "S21.G00.06";
        public const string Donnee_ENTREPRISE_Siren = "S21.G00.06.001";
        public const string Donnee_ENTREPRISE_NicSiege = "S21.G00.06.002";
        public const string Donnee_ENTREPRISE_S21_G00_06_005 = "S21.G00.06.005";
        public const string Donnee_ENTREPRISE_S21_G00_06_010 = "S21.G00.06.010";
        public const string Donnee_ENTREPRISE_S21_G00_06_011 = "S21.G00.06.011";
        /// <summary>
        /// Establishment items are not declared in numeric order (003 and 006 come after 016),
        /// which does not matter for constants but matters when scanning the list by eye.
        /// </summary>
        public const string Groupe_ETABLISSEMENT_S21_G00_11 = "S21.G00.11";
        public const string Donnee_ETABLISSEMENT_Nic = "S21.G00.11.001";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_002 = "S21.G00.11.002";  //code ape etabilissement
        public const string Donnee_ETABLISSEMENT_S21_G00_11_004 = "S21.G00.11.004";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_005 = "S21.G00.11.005"; //fraction 400SAL
        public const string Donnee_ETABLISSEMENT_S21_G00_11_007 = "S21.G00.11.007";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_008 = "S21.G00.11.008"; //Numéro de I'URSSAF compétent
        public const string Donnee_ETABLISSEMENT_S21_G00_11_015 = "S21.G00.11.015";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_016 = "S21.G00.11.016";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_003 = "S21.G00.11.003"; //validation travaux
        public const string Donnee_ETABLISSEMENT_S21_G00_11_006 = "S21.G00.11.006";
        public const string Donnee_ETABLISSEMENT_S21_G00_11_021 = "S21.G00.11.021";
        /// <summary>
        /// Specific bank-details block. The '01' nature line below is an enumerated value for it,
        /// not an item identifier; only its short form sets it apart from the identifiers.
        /// </summary>
        public const string Groupe_COORDBANCAIRES_SPECIF_S21_G00_12 = "S21.G00.12";
        public const string Donnee_COORDBANCAIRES_SPECIF_Type = "S21.G00.12.001";
        public const string Donnee_COORDBANCAIRES_SPECIF_Nic = "S21.G00.12.002";
        public const string Donnee_COORDBANCAIRES_SPECIF_IBAN = "S21.G00.12.003";
        public const string Valeur_COORDBANCAIRES_SPECIF_Nature_PaiementASP = "01";
        /// <summary>
        /// The three agreement-type values '01' to '03' below are enumerated values, not
        /// identifiers, and are distinct from each other.
        /// </summary>
        public const string Groupe_COMPLEMENTOETH_S21_G00_13 = "S21.G00.13";
        public const string Donnee_COMPLEMENTOETH_S21_G00_13_001 = "S21.G00.13.001";
        public const string Donnee_COMPLEMENTOETH_S21_G00_13_002 = "S21.G00.13.002";
        public const string Donnee_COMPLEMENTOETH_S21_G00_13_003 = "S21.G00.13.003";
        public const string Donnee_COMPLEMENTOETH_S21_G00_13_004 = "S21.G00.13.004";
        public const string Valeur_COMPLEMENTOETH_TypeAccord_Interimaires = "01";
        public const string Valeur_COMPLEMENTOETH_TypeAccord_RegoupementEmployeurs = "02";
        public const string Valeur_COMPLEMENTOETH_TypeAccord_Stagiaires = "03";
        public const string Groupe_PREVOYANCE_S21_G00_15 = "S21.G00.15";
        public const string Donnee_PREVOYANCE_S21_G00_15_001 = "S21.G00.15.001";
        public const string Donnee_PREVOYANCE_S21_G00_15_002 = "S21.G00.15.002";
        public const string Donnee_PREVOYANCE_S21_G00_15_003 = "S21.G00.15.003";
        public const string Donnee_PREVOYANCE_S21_G00_15_005 = "S21.G00.15.005";
        //Versement par orga 
        public const string Groupe_VERSEMENTORGANISME_Numero = "20";
        /// <summary>
        /// 'S21.G00.20' ends in the same '20' held as Groupe_VERSEMENTORGANISME_Numero just above.
        /// The two are separate literals with nothing linking them at compile time, so they must be
        /// changed together by hand.
        /// </summary>
        public const string Groupe_VERSEMENTORGANISME_S21_G00_20 = "S21.G00.20";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_001 = "S21.G00.20.001";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_002 = "S21.G00.20.002";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_003 = "S21.G00.20.003";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_004 = "S21.G00.20.004";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_005 = "S21.G00.20.005";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_006 = "S21.G00.20.006";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_007 = "S21.G00.20.007";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_008 = "S21.G00.20.008";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_009 = "S21.G00.20.009";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_010 = "S21.G00.20.010";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_011 = "S21.G00.20.011";
        public const string Donnee_VERSEMENTORGANISME_S21_G00_20_012 = "S21.G00.20.012";
        // Composant versement 
        public const string Groupe_COMPOSANTVERSEMENT_S21_G00_55 = "S21.G00.55";
        /// <summary>
        /// The block value 'S21.G00.55' is also declared as
        /// Groupe_VERSEMENTORGANISME_COMPOSANT_S21_G00_55 further down. That set has an extra item,
        /// '.005', and otherwise repeats the same strings for items 001 to 004.
        /// </summary>
        public const string Donnee_COMPOSANTVERSEMENT_S21_G00_55_001 = "S21.G00.55.001";
        public const string Donnee_COMPOSANTVERSEMENT_S21_G00_55_002 = "S21.G00.55.002";
        public const string Donnee_COMPOSANTVERSEMENT_S21_G00_55_003 = "S21.G00.55.003";
        public const string Donnee_COMPOSANTVERSEMENT_S21_G00_55_004 = "S21.G00.55.004";
        // Bordereau pour l'etablissement par organisme => non utilise
        public const string Groupe_BORDEREAUCOTISATION_Numero = "22";
        /// <summary>
        /// 'S21.G00.22' ends in the '22' held by Groupe_BORDEREAUCOTISATION_Numero just above. Both
        /// are separate literals and must be kept equal by hand.
        /// </summary>
        public const string Groupe_BORDEREAUCOTISATION_S21_G00_22 = "S21.G00.22";
        public const string Donnee_BORDEREAUCOTISATION_S21_G00_22_001 = "S21.G00.22.001";
        public const string Donnee_BORDEREAUCOTISATION_S21_G00_22_002 = "S21.G00.22.002";
        public const string Donnee_BORDEREAUCOTISATION_S21_G00_22_003 = "S21.G00.22.003";
        public const string Donnee_BORDEREAUCOTISATION_S21_G00_22_004 = "S21.G00.22.004";
        public const string Donnee_BORDEREAUCOTISATION_S21_G00_22_005 = "S21.G00.22.005";
        // CTP Cotisation agrégée  => non utilise
        public const string Groupe_COTISATIONAGREGEE_S21_G00_23 = "S21.G00.23";
        /// <summary>
        /// Only item 001 of block 23 carries a meaning in its name (CTP code); the other five are
        /// named by number alone.
        /// </summary>
        public const string Donnee_COTISATIONAGREGEE_CodeCTP_S21_G00_23_001 = "S21.G00.23.001";
        public const string Donnee_COTISATIONAGREGEE_S21_G00_23_002 = "S21.G00.23.002";
        public const string Donnee_COTISATIONAGREGEE_S21_G00_23_003 = "S21.G00.23.003";
        public const string Donnee_COTISATIONAGREGEE_S21_G00_23_004 = "S21.G00.23.004";
        public const string Donnee_COTISATIONAGREGEE_S21_G00_23_005 = "S21.G00.23.005";
        public const string Donnee_COTISATIONAGREGEE_S21_G00_23_006 = "S21.G00.23.006";
        // Cotisation établissement enumere Nature opération 110 => non utilise
        public const string Groupe_COTISATIONETABLISSEMENT_S21_G00_82 = "S21.G00.82";
        public const string Donnee_COTISATIONETABLISSEMENT_S21_G00_82_001 = "S21.G00.82.001";
        public const string Donnee_COTISATIONETABLISSEMENT_S21_G00_82_002 = "S21.G00.82.002";
        public const string Donnee_COTISATIONETABLISSEMENT_S21_G00_82_003 = "S21.G00.82.003";
        public const string Donnee_COTISATIONETABLISSEMENT_S21_G00_82_004 = "S21.G00.82.004";
        // Individu
        public const string Groupe_SALARIE_S21_G00_30 = "S21.G00.30";
        /// <summary>
        /// Employee identity items run from 001 to 028, with gaps at 013 and 023 to 026, and 019 is
        /// declared before 018. Many of these strings reappear as Rubrique_Salarie_* constants near
        /// the end of the class.
        /// </summary>
        public const string Donnee_SALARIE_S21_G00_30_001 = "S21.G00.30.001";
        public const string Donnee_SALARIE_S21_G00_30_002 = "S21.G00.30.002";
        public const string Donnee_SALARIE_S21_G00_30_003 = "S21.G00.30.003";
        public const string Donnee_SALARIE_S21_G00_30_004 = "S21.G00.30.004";
        public const string Donnee_SALARIE_S21_G00_30_005 = "S21.G00.30.005";
        public const string Donnee_SALARIE_S21_G00_30_006 = "S21.G00.30.006";
        public const string Donnee_SALARIE_S21_G00_30_007 = "S21.G00.30.007";
        public const string Donnee_SALARIE_S21_G00_30_008 = "S21.G00.30.008";
        public const string Donnee_SALARIE_S21_G00_30_009 = "S21.G00.30.009";
        public const string Donnee_SALARIE_S21_G00_30_010 = "S21.G00.30.010";
        public const string Donnee_SALARIE_S21_G00_30_011 = "S21.G00.30.011";
        public const string Donnee_SALARIE_S21_G00_30_012 = "S21.G00.30.012";
        public const string Donnee_SALARIE_S21_G00_30_014 = "S21.G00.30.014";
        public const string Donnee_SALARIE_S21_G00_30_015 = "S21.G00.30.015";
        public const string Donnee_SALARIE_S21_G00_30_016 = "S21.G00.30.016";
        public const string Donnee_SALARIE_S21_G00_30_017 = "S21.G00.30.017";
        public const string Donnee_SALARIE_S21_G00_30_019 = "S21.G00.30.019";
        public const string Donnee_SALARIE_S21_G00_30_018 = "S21.G00.30.018";
        public const string Donnee_SALARIE_S21_G00_30_020 = "S21.G00.30.020";
        public const string Donnee_SALARIE_S21_G00_30_021 = "S21.G00.30.021";
        public const string Donnee_SALARIE_S21_G00_30_022 = "S21.G00.30.022";
        public const string Donnee_SALARIE_S21_G00_30_027 = "S21.G00.30.027";
        public const string Donnee_SALARIE_S21_G00_30_028 = "S21.G00.30.028";
        public const string Groupe_CHANGEMENTSALARIE_S21_G00_31 = "S21.G00.31";
        /// <summary>
        /// The employee-change block has items 001 and 008 to 013 only.
        /// </summary>
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_001 = "S21.G00.31.001";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_008 = "S21.G00.31.008";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_009 = "S21.G00.31.009";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_010 = "S21.G00.31.010";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_011 = "S21.G00.31.011";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_012 = "S21.G00.31.012";
        public const string Donnee_CHANGEMENTSALARIE_S21_G00_31_013 = "S21.G00.31.013";
        /// <summary>
        /// The penibility block has only its block identifier in this class.
        /// </summary>
        public const string Groupe_SALARIE_PENIBILITE_S21_G00_34 = "S21.G00.34";
        /// <summary>
        /// The contract block has the longest run of items. Declaration order is not numeric: 076
        /// and 078 come before 052.
        /// </summary>
        public const string Groupe_CONTRATTRAVAIL_S21_G00_40 = "S21.G00.40";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_001 = "S21.G00.40.001";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_002 = "S21.G00.40.002";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_003 = "S21.G00.40.003";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_004 = "S21.G00.40.004";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_005 = "S21.G00.40.005";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_006 = "S21.G00.40.006";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_007 = "S21.G00.40.007";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_008 = "S21.G00.40.008";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_009 = "S21.G00.40.009";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_010 = "S21.G00.40.010";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_011 = "S21.G00.40.011";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_012 = "S21.G00.40.012";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_013 = "S21.G00.40.013"; // Type quotite travail
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_014 = "S21.G00.40.014"; // Quotite travail
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_015 = "S21.G00.40.015";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_017 = "S21.G00.40.017";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_018 = "S21.G00.40.018";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_019 = "S21.G00.40.019";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_020 = "S21.G00.40.020";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_021 = "S21.G00.40.021";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_022 = "S21.G00.40.022";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_023 = "S21.G00.40.023";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_029 = "S21.G00.40.029";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_032 = "S21.G00.40.032";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_033 = "S21.G00.40.033";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_037 = "S21.G00.40.037";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_038 = "S21.G00.40.038";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_039 = "S21.G00.40.039";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_040 = "S21.G00.40.040";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_042 = "S21.G00.40.042";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_044 = "S21.G00.40.044";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_076 = "S21.G00.40.076";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_078 = "S21.G00.40.078";
        public const string Donnee_CONTRATTRAVAIL_S21_G00_40_052 = "S21.G00.40.052";
        /// <summary>
        /// This constant and Groupe_CHANGEMENTCONTRATTRAVAIL_S21_G00_41, two lines below, both hold
        /// 'S21.G00.41'. A value comparison cannot tell which of the two names the data was matched
        /// against.
        /// </summary>
        public const string SousGroupe_CONTRATTRAVAIL_S21_G00_41 = "S21.G00.41";
        /// <summary>
        /// The prior-declared-data sub-block 'S21.G00.45' has only this block constant.
        /// </summary>
        public const string SousGroupe_DONNEESPRECDECLAREES_S21_G00_45 = "S21.G00.45";
        public const string Groupe_CHANGEMENTCONTRATTRAVAIL_S21_G00_41 = "S21.G00.41";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_001 = "S21.G00.41.001";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_007 = "S21.G00.41.007";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_009 = "S21.G00.41.009";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_014 = "S21.G00.41.014";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_022 = "S21.G00.41.022"; //taux chronocompte
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_024 = "S21.G00.41.024";
        public const string Donnee_CHANGEMENTCONTRATTRAVAIL_S21_G00_41_054 = "S21.G00.41.054"; //Taux versement transport
        /// <summary>
        /// Block 42 is declared under a descriptive name only, without its number in the name.
        /// </summary>
        public const string Groupe_AffectationFiscale = "S21.G00.42";

        /// <summary>
        /// Fiscal liability block 44. By name, its two items go with the
        /// Valeur_EnumereNatureAssujetissementFiscal codes near the top of the class.
        /// </summary>
        public const string Groupe_Assujettissement_Fiscal = "S21.G00.44";
        public const string Donnee_Assujettissement_Fiscal_S21_G00_44_001 = "S21.G00.44.001";
        public const string Donnee_Assujettissement_Fiscal_S21_G00_44_002 = "S21.G00.44.002";

        public const string Groupe_DROIT_S21_G00_47 = "S21.G00.47";
        public const string Groupe_CHANGEMENTDROIT_S21_G00_48 = "S21.G00.48";
        /// <summary>
        /// '13' is a rate-type value for the PAS payment block, declared just before the block
        /// identifier it relates to by name.
        /// </summary>
        public const string Valeur_PAIEMENTPAS_S21_G00_50_TYPETAUXSALARIESORTI = "13";
        public const string Groupe_PAIE_S21_G00_50 = "S21.G00.50";
        public const string Donnee_PAIE_S21_G00_50_001 = "S21.G00.50.001";
        public const string Donnee_PAIE_S21_G00_50_002 = "S21.G00.50.002"; // Montant RNF (Montant du revenu net fiscal (en euros))
        public const string Donnee_PAIE_S21_G00_50_003 = "S21.G00.50.003";
        public const string Donnee_PAIE_S21_G00_50_004 = "S21.G00.50.004";
        public const string Donnee_PAIE_S21_G00_50_005 = "S21.G00.50.005";
        public const string Donnee_PAIE_S21_G00_50_006 = "S21.G00.50.006";
        public const string Donnee_PAIE_S21_G00_50_007 = "S21.G00.50.007";
        public const string Donnee_PAIE_S21_G00_50_008 = "S21.G00.50.008";
        public const string Donnee_PAIE_S21_G00_50_009 = "S21.G00.50.009"; // Montant du prélèvement (en euros)
        public const string Donnee_PAIE_S21_G00_50_010 = "S21.G00.50.010";
        public const string Donnee_PAIE_S21_G00_50_011 = "S21.G00.50.011";
        public const string Donnee_PAIE_S21_G00_50_012 = "S21.G00.50.012";
        public const string Donnee_PAIE_S21_G00_50_013 = "S21.G00.50.013"; //Type d'élément de revenu net (en euros) Énuméré : 03=Montant RNS, 04=Montant prélèvement, 05=Montant AVTS/P2
        public const string Donnee_PAIE_S21_G00_50_014 = "S21.G00.50.014";

        public const string Valeur_PAIE_S21_G00_50_020_ElementsDeclaresM = "01"; // Eléments déclarés de M
        public const string Valeur_PAIE_S21_G00_50_020_ElementsDeclaresMMoins1 = "02"; // Eléments déclarés de M-1
         
        /// <summary>
        /// Remuneration block 51, with items 001 to 013 and some gaps. Item 013 is followed by its
        /// own enumerated values.
        /// </summary>
        public const string Groupe_REMUNERATION_S21_G00_51 = "S21.G00.51";
        public const string Donnee_REMUNERATION_S21_G00_51_001 = "S21.G00.51.001";
        public const string Donnee_REMUNERATION_S21_G00_51_002 = "S21.G00.51.002";
        public const string Donnee_REMUNERATION_S21_G00_51_005 = "S21.G00.51.005";
        public const string Donnee_REMUNERATION_S21_G00_51_007 = "S21.G00.51.007";
        public const string Donnee_REMUNERATION_S21_G00_51_008 = "S21.G00.51.008";
        public const string Donnee_REMUNERATION_S21_G00_51_009 = "S21.G00.51.009";
        public const string Donnee_REMUNERATION_S21_G00_51_010 = "S21.G00.51.010";
        public const string Donnee_REMUNERATION_S21_G00_51_011 = "S21.G00.51.011";
        public const string Donnee_REMUNERATION_S21_G00_51_012 = "S21.G00.51.012";
        public const string Donnee_REMUNERATION_S21_G00_51_013 = "S21.G00.51.013";        
        /// <summary>
        /// Values for item 013 of block 51: '023', '026' and the four-character '026A'. Because
        /// '026A' is not numeric, parsing these codes as integers would fail on it, so they must
        /// stay strings.
        /// </summary>
        public const string Valeur_REMUNERATION_S21_G00_51_013_JoursRTT = "023";        
        public const string Valeur_REMUNERATION_S21_G00_51_013_NatureHS = "026";
        public const string Valeur_REMUNERATION_S21_G00_51_013_CumulNatureHS = "026A";
        /// <summary>
        /// Bonus block 52. The values '904' and '905' below are, by name, codes for its item 001.
        /// </summary>
        public const string Groupe_PRIMES_S21_G00_52 = "S21.G00.52";
        public const string Donnee_PRIMES_S21_G00_52_001 = "S21.G00.52.001";
        public const string Donnee_PRIMES_S21_G00_52_002 = "S21.G00.52.002";
        public const string Donnee_PRIMES_S21_G00_52_003 = "S21.G00.52.003";
        public const string Donnee_PRIMES_S21_G00_52_004 = "S21.G00.52.004";
        public const string Donnee_PRIMES_S21_G00_52_005 = "S21.G00.52.005";
        public const string Donnee_PRIMES_S21_G00_52_006 = "S21.G00.52.006";
        public const string Valeur_PRIMES_S21_G00_52_001_904 = "904";
        public const string Valeur_PRIMES_S21_G00_52_001_905 = "905";

        // Activité
        public const string Groupe_ACTIVITE_S21_G00_53 = "S21.G00.53";
        /// <summary>
        /// Activity block 53 has three items. Its unit value '40' is declared near the top of the
        /// class as Valeur_UniteBloc53_JoursCalendairesPeriodeEmploi.
        /// </summary>
        public const string Donnee_ACTIVITE_S21_G00_53_001 = "S21.G00.53.001";
        public const string Donnee_ACTIVITE_S21_G00_53_002 = "S21.G00.53.002";
        public const string Donnee_ACTIVITE_S21_G00_53_003 = "S21.G00.53.003";

        // Congés et temps partiel
        public const string Groupe_AUTRESELEMENTSREVENUBRUT_S21_G00_54 = "S21.G00.54";
        public const string Donnee_AUTRESELEMENTSREVENUBRUT_S21_G00_54_001 = "S21.G00.54.001";
        public const string Donnee_AUTRESELEMENTSREVENUBRUT_S21_G00_54_002 = "S21.G00.54.002";
        public const string Donnee_AUTRESELEMENTSREVENUBRUT_S21_G00_54_003 = "S21.G00.54.003";
        public const string Donnee_AUTRESELEMENTSREVENUBRUT_S21_G00_54_004 = "S21.G00.54.004";
        public const string Donnee_AUTRESELEMENTSREVENUBRUT_S21_G00_54_005 = "S21.G00.54.005";

        // Versement par composant
        public const string Groupe_VERSEMENTORGANISME_COMPOSANT_S21_G00_55 = "S21.G00.55";
        /// <summary>
        /// This is the second name for block 'S21.G00.55' (see Groupe_COMPOSANTVERSEMENT_S21_G00_55
        /// above). Its items 001 to 004 repeat those strings, and 005 is declared only here.
        /// </summary>
        public const string Donnee_VERSEMENTORGANISME_COMPOSANT_S21_G00_55_001 = "S21.G00.55.001";
        public const string Donnee_VERSEMENTORGANISME_COMPOSANT_S21_G00_55_002 = "S21.G00.55.002";
        public const string Donnee_VERSEMENTORGANISME_COMPOSANT_S21_G00_55_003 = "S21.G00.55.003";
        public const string Donnee_VERSEMENTORGANISME_COMPOSANT_S21_G00_55_004 = "S21.G00.55.004";
        public const string Donnee_VERSEMENTORGANISME_COMPOSANT_S21_G00_55_005 = "S21.G00.55.005";

        // Regul PAS RNF
        public const string Valeur_REGULPRELEVSOURCE_S21_G00_56_INDUS = "03";
        /// <summary>
        /// By name, '03' above (indus) and '02' here (rate regularisation) are both values for
        /// block 56. This name omits the block number, but the value has the same two-digit shape.
        /// </summary>
        public const string Valeur_REGULPRELEVSOURCE_RegulTaux = "02";
        public const string Groupe_REGULPRELEVSOURCE_S21_G00_56 = "S21.G00.56";
        /// <summary>
        /// Block 56 has items 001 to 010 and 013 to 015; 011 and 012 have no constant.
        /// </summary>
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_001 = "S21.G00.56.001";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_002 = "S21.G00.56.002";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_003 = "S21.G00.56.003";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_004 = "S21.G00.56.004";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_005 = "S21.G00.56.005";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_006 = "S21.G00.56.006";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_007 = "S21.G00.56.007";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_008 = "S21.G00.56.008";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_009 = "S21.G00.56.009";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_010 = "S21.G00.56.010";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_013 = "S21.G00.56.013";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_014 = "S21.G00.56.014";
        public const string Donnee_REGULPRELEVSOURCE_S21_G00_56_015 = "S21.G00.56.015";

        // Prestations en nature
        public const string Groupe_PRECISION_PRESTATION_S21_G00_57 = "S21.G00.57";
        /// <summary>
        /// The names end in two digits ('_01', '_02'), but the values end in '.001' and '.002' like
        /// every other item. Go by the value, not the name.
        /// </summary>
        public const string Donnee_PRECISION_PRESTATION_S21_G00_57_01 = "S21.G00.57.001";
        public const string Donnee_PRECISION_PRESTATION_S21_G00_57_02 = "S21.G00.57.002";

        //Element de revenus calculé
        public const string Groupe_ELEMENT_REVENU_CALCULE_S21_G00_58 = "S21.G00.58";
        /// <summary>
        /// As in block 57, the names use '_01' to '_04' while the values end in '.001' to '.004'.
        /// The '01' after them is an enumerated value, not an item.
        /// </summary>
        public const string Donnee_ELEMENT_REVENU_CALCULE_S21_G00_58_01 = "S21.G00.58.001";
        public const string Donnee_ELEMENT_REVENU_CALCULE_S21_G00_58_02 = "S21.G00.58.002";
        public const string Donnee_ELEMENT_REVENU_CALCULE_S21_G00_58_03 = "S21.G00.58.003";
        public const string Donnee_ELEMENT_REVENU_CALCULE_S21_G00_58_04 = "S21.G00.58.004";
        public const string Valeur_ELEMENT_REVENU_CALCULE_Heures_Complementaires = "01";

        /// <summary>
        /// Blocks 68 and 69 have only block identifiers here.
        /// </summary>
        public const string Groupe_ELEMENT_REVENU_DROIT_RETRAITE_S21_G00_68 = "S21.G00.68";
        public const string Groupe_ELEMENT_CHGT_DROIT_RETRAITE_S21_G00_69 = "S21.G00.69";

        // Blocs facultatif de rupture pour CDD par exemple
        public const string Groupe_ARRETTRAVAIL_S21_G00_60 = "S21.G00.60";
        /// <summary>
        /// Work-stoppage block 60 has items 001 to 005, 010 and 011. The reprise-type value '02'
        /// below equals Valeur_EnumereMotifRepriseTPT near the top.
        /// </summary>
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_001 = "S21.G00.60.001";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_002 = "S21.G00.60.002";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_003 = "S21.G00.60.003";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_004 = "S21.G00.60.004";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_005 = "S21.G00.60.005";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_010 = "S21.G00.60.010";
        public const string Donnee_ARRETTRAVAIL_S21_G00_60_011 = "S21.G00.60.011";
        public const string Valeur_ARRETTRAVAIL_MotifReprise_RepriseTPT = "02";
        /// <summary>
        /// 'S21.G00.66' is declared twice, here and as Groupe_TEMPSPARTIELTHERAPEUTIQUE_S21_G00_66
        /// a few lines down. Each has items 001 to 003 holding the same strings.
        /// </summary>
        public const string Groupe_TEMPSPARTIELTH_S21_G00_66 = "S21.G00.66";
        public const string Donnee_TEMPSPARTIELTH_S21_G00_66_001 = "S21.G00.66.001";
        public const string Donnee_TEMPSPARTIELTH_S21_G00_66_002 = "S21.G00.66.002";
        public const string Donnee_TEMPSPARTIELTH_S21_G00_66_003 = "S21.G00.66.003";
        public const string Groupe_CHOMAGE_S21_G00_61 = "S21.G00.61";
        public const string Donnee_CHOMAGE_S21_G00_61_001 = "S21.G00.61.001";
        public const string Donnee_CHOMAGE_S21_G00_61_002 = "S21.G00.61.002";
        public const string Donnee_CHOMAGE_S21_G00_61_005 = "S21.G00.61.005";
        public const string Donnee_CHOMAGE_S21_G00_61_006 = "S21.G00.61.006";
        public const string Groupe_FINCONTRATTRAVAIL_S21_G00_62 = "S21.G00.62";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_001 = "S21.G00.62.001";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_002 = "S21.G00.62.002";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_003 = "S21.G00.62.003"; //indemnité cp payé hors paie
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_004 = "S21.G00.62.004"; //indemnité spécifique licenciement
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_005 = "S21.G00.62.005"; //indemnité spécifique congenciement
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_006 = "S21.G00.62.006";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_007 = "S21.G00.62.007";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_008 = "S21.G00.62.008";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_011 = "S21.G00.62.011";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_012 = "S21.G00.62.012";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_013 = "S21.G00.62.013";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_015 = "S21.G00.62.015";
        public const string Donnee_FINCONTRATTRAVAIL_S21_G00_62_016 = "S21.G00.62.016";
        /// <summary>
        /// The notice block 63 names its three items by meaning: type, start date and end date,
        /// which are items 001 to 003.
        /// </summary>
        public const string Groupe_PREAVIS_S21_G00_63 = "S21.G00.63";
        public const string Donnee_PREAVIS_Type = "S21.G00.63.001";
        public const string Donnee_PREAVIS_DateDebut = "S21.G00.63.002";
        public const string Donnee_PREAVIS_DateFin = "S21.G00.63.003";
        public const string Groupe_ABSENCE_S21_G00_65 = "S21.G00.65";
        public const string Donnee_ABSENCE_S21_G00_65_001 = "S21.G00.65.001";
        public const string Donnee_ABSENCE_S21_G00_65_002 = "S21.G00.65.002";
        public const string Donnee_ABSENCE_S21_G00_65_003 = "S21.G00.65.003";
        public const string Groupe_TEMPSPARTIELTHERAPEUTIQUE_S21_G00_66 = "S21.G00.66";
        public const string Donnee_TEMPSPARTIELTHERAPEUTIQUE_S21_G00_66_001 = "S21.G00.66.001";
        public const string Donnee_TEMPSPARTIELTHERAPEUTIQUE_S21_G00_66_002 = "S21.G00.66.002";
        public const string Donnee_TEMPSPARTIELTHERAPEUTIQUE_S21_G00_66_003 = "S21.G00.66.003";
        /// <summary>
        /// Complementary-contract block 70 has items 001 to 005 and 008 to 013.
        /// </summary>
        public const string Groupe_CONTRATSCOMPLEMENTAIRES_S21_G00_70 = "S21.G00.70";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_001 = "S21.G00.70.001";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_002 = "S21.G00.70.002";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_003 = "S21.G00.70.003";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_004 = "S21.G00.70.004";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_005 = "S21.G00.70.005";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_008 = "S21.G00.70.008";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_009 = "S21.G00.70.009";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_010 = "S21.G00.70.010";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_011 = "S21.G00.70.011";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_012 = "S21.G00.70.012";
        public const string Donnee_CONTRATSCOMPLEMENTAIRES_S21_G00_70_013 = "S21.G00.70.013";
        public const string Groupe_IRC_S21_G00_71 = "S21.G00.71";
        public const string Donnee_IRC_S21_G00_71_001 = "S21.G00.71.001";
        public const string Donnee_IRC_S21_G00_71_002 = "S21.G00.71.002";
        public const string Groupe_CHANGEMENTCONTRATSCOMPLEMENTAIRES_S21_G00_72 = "S21.G00.72";
        public const string Donnee_CHANGEMENTCONTRATSCOMPLEMENTAIRES_S21_G00_72_001 = "S21.G00.72.001";
        /// <summary>
        /// Beneficiary block 73 has only its block identifier here.
        /// </summary>
        public const string Groupe_SALARIE_AYANTDROIT_S21_G00_73 = "S21.G00.73";

        //Versement assiette detail par Assiette de droit
        public const string Groupe_BASEASSUJETTIE_S21_G00_78 = "S21.G00.78";
        /// <summary>
        /// Subject base block 78. The values '02' and '03' below are named as capped and uncapped
        /// gross bases. MessageAvertissement_3_S21_G00_51_013 quotes the same two codes as plain
        /// text, so changing them also means editing that message.
        /// </summary>
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_001 = "S21.G00.78.001";
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_002 = "S21.G00.78.002";
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_003 = "S21.G00.78.003";
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_004 = "S21.G00.78.004";
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_005 = "S21.G00.78.005";
        public const string Donnee_BASEASSUJETTIE_S21_G00_78_006 = "S21.G00.78.006";
        public const string Valeur_BASEASSUJETTIE_S21_G00_78_AssietteBrutePlafonnee_02 = "02";
        public const string Valeur_BASEASSUJETTIE_S21_G00_78_AssietteBruteDeplafonnee_03 = "03";
        public const string Valeur_BASEASSUJETTIE_S21_G00_78_OC = "31";

        public const string Groupe_COMPLEMENTBASEASSUJETTIE_S21_G00_79 = "S21.G00.79";
        public const string Donnee_COMPLEMENTBASEASSUJETTIE_S21_G00_79_001 = "S21.G00.79.001";
        public const string Donnee_COMPLEMENTBASEASSUJETTIE_S21_G00_79_002 = "S21.G00.79.002";
        public const string Donnee_COMPLEMENTBASEASSUJETTIE_S21_G00_79_003 = "S21.G00.79.003";
        public const string Donnee_COMPLEMENTBASEASSUJETTIE_S21_G00_79_004 = "S21.G00.79.004";
        /// <summary>
        /// Two escape values exist side by side: '23' and the '_Old' value '10'. They are separate
        /// constants, so code that recognises both must name both.
        /// </summary>
        public const string Valeur_COMPLEMENTBASEASSUJETTIE_S21_G00_79_Echappatoire = "23";
        public const string Valeur_COMPLEMENTBASEASSUJETTIE_S21_G00_79_Echappatoire_Old = "10";
        /// <summary>
        /// By name, '01' is tied to natures 018 and 106, the same two codes held in
        /// Valeur_COTISATIONINDIVIDUELLE_NaturesImpose79.
        /// </summary>
        public const string Valeur_COMPLEMENTBASEASSUJETTIE_S21_G00_79_ObligatoireSi018_106 = "01";

        // Versement « global » de tous les composants d’un même organisme
        public const string Groupe_SALARIE_ENTREPRISE_S21_G00_80 = "S21.G00.80";
        /// <summary>
        /// Block 80 has items 001 and 003 only.
        /// </summary>
        public const string Donnee_SALARIE_ENTREPRISE_S21_G00_80_001 = "S21.G00.80.001";
        public const string Donnee_SALARIE_ENTREPRISE_S21_G00_80_003 = "S21.G00.80.003";

        // Versement détail des montants de cotisation due par individu
        public const string Groupe_COTISATIONINDIVIDUELLE_S21_G00_81 = "S21.G00.81";
        /// <summary>
        /// Individual contribution block 81. Items 003, 004 and 007 are also written out as text in
        /// Calcul_CodesCalculGroupeRupture near the top.
        /// </summary>
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_001 = "S21.G00.81.001";
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_002 = "S21.G00.81.002";
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_003 = "S21.G00.81.003";
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_004 = "S21.G00.81.004";
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_005 = "S21.G00.81.005";
        public const string Donnee_COTISATIONINDIVIDUELLE_S21_G00_81_007 = "S21.G00.81.007";
        /// <summary>
        /// Despite the Donnee_ prefix, '059' is a bare code, not an 'S21.G00.81.xxx' identifier. It
        /// contains no dot, so code that takes the block from the text before the last dot gets
        /// nothing useful from it.
        /// </summary>
        public const string Donnee_COTISATIONINDIVIDUELLE_NatureOC = "059";
        /// <summary>
        /// '063' and '105' are contribution codes by name.
        /// MessageAvertissement_1_S21_G00_81_Code105 names code 105 in its own text, separately
        /// from this constant.
        /// </summary>
        public const string Valeur_COTISATIONINDIVIDUELLE_Arrco = "063";
        public const string Valeur_COTISATIONINDIVIDUELLE_FusionAA = "105";
        /// <summary>
        /// Uses ',' as its separator where the other lists in this class use ';'. Splitting on ','
        /// gives '018' and '106'; splitting on ';' would return the whole string as a single entry.
        /// </summary>
        public const string Valeur_COTISATIONINDIVIDUELLE_NaturesImpose79 = "018,106";
        /// <summary>
        /// Holds 25 three-digit codes in ascending order, separated by ';' with no trailing
        /// separator, so Split(';') returns exactly 25 non-empty entries. A substring search would
        /// also match partial text such as '02' inside '021'.
        /// </summary>
        public const string Valeur_COTISATIONINDIVIDUELLE_NaturesAutoriseeVersementMSA = "021;022;023;025;026;027;028;029;030;031;032;033;034;035;041;042;043;044;045;047;048;049;050;068;069"; //mettre en code pour eviter le travelling code dans le fichier master


        public const string Groupe_REGULAFFILIATIONRETRAITECOMPLEMENTAIRE_S21_G00_83 = "S21.G00.83";
        public const string Groupe_ANCIENNEBASEASSUJETTIE_S21_G00_84 = "S21.G00.84";
        public const string Donnee_ANCIENNEBASEASSUJETTIE_S21_G00_84_005 = "S21.G00.84.005";
        /// <summary>
        /// 'S21.G00.95' is declared twice, here and later as
        /// Groupe_BASE_ASSUJETTIE_A_TORT_S21_G00_95.
        /// </summary>
        public const string Groupe_ANCIENNEBASEASSUJETTIEDECLAREEATORT_S21_G00_95 = "S21.G00.95";
        /// <summary>
        /// S89 identifiers have a different first segment from the S21 ones, so this block is
        /// 'S89.G00.67', not 'S21.G00.67'.
        /// </summary>
        public const string Groupe_DROITSSUPPL_S89_G00_67 = "S89.G00.67";
        public const string Donnee_DROITSSUPPL_S89_G00_67_001 = "S89.G00.67.001";
        public const string Donnee_DROITSSUPPL_S89_G00_67_002 = "S89.G00.67.002";
        public const string Donnee_DROITSSUPPL_S89_G00_67_003 = "S89.G00.67.003";
        public const string Donnee_DROITSSUPPL_S89_G00_67_004 = "S89.G00.67.004";
        public const string Donnee_DROITSSUPPL_S89_G00_67_005 = "S89.G00.67.005";
        /// <summary>
        /// Workplace block 85 has items 001, 004, 006, 007 and 010.
        /// </summary>
        public const string Groupe_LIEUTRAVAIL_S21_G00_85 = "S21.G00.85";
        public const string Donnee_LIEUTRAVAIL_S21_G00_85_001 = "S21.G00.85.001";
        public const string Donnee_LIEUTRAVAIL_S21_G00_85_004 = "S21.G00.85.004";
        public const string Donnee_LIEUTRAVAIL_S21_G00_85_006 = "S21.G00.85.006";
        public const string Donnee_LIEUTRAVAIL_S21_G00_85_007 = "S21.G00.85.007";
        public const string Donnee_LIEUTRAVAIL_S21_G00_85_010 = "S21.G00.85.010";

        // Honoraire
        public const string Groupe_Beneficiaire_Honoraires_S89_G00_32 = "S89.G00.32";
        /// <summary>
        /// The fee beneficiary block S89.G00.32 has items 001 to 017 with no gaps.
        /// </summary>
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_001 = "S89.G00.32.001";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_002 = "S89.G00.32.002";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_003 = "S89.G00.32.003";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_004 = "S89.G00.32.004";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_005 = "S89.G00.32.005";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_006 = "S89.G00.32.006";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_007 = "S89.G00.32.007";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_008 = "S89.G00.32.008";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_009 = "S89.G00.32.009";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_010 = "S89.G00.32.010";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_011 = "S89.G00.32.011";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_012 = "S89.G00.32.012";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_013 = "S89.G00.32.013";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_014 = "S89.G00.32.014";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_015 = "S89.G00.32.015";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_016 = "S89.G00.32.016";
        public const string Donnee_Beneficiaire_Honoraires_S89_G00_32_017 = "S89.G00.32.017";
        /// <summary>
        /// Blocks 33, 35, 43, 87, 88 and 89 of the S89 family have only block identifiers here.
        /// </summary>
        public const string Groupe_Honoraires_S89_G00_33 = "S89.G00.33";
        public const string Groupe_Honoraires_S89_G00_35 = "S89.G00.35";
        public const string Groupe_Honoraires_S89_G00_43 = "S89.G00.43";
        public const string Groupe_Actions_Gratuites_S89_G00_87 = "S89.G00.87";
        public const string Groupe_Options_Sur_Titres_S89_G00_88 = "S89.G00.88";
        /// <summary>
        /// The identifier contains 'é'. C# accepts Unicode letters in names, but callers must spell
        /// it exactly, accent included.
        /// </summary>
        public const string Groupe_Bons_Souscription_Créateur_Entreprise_S89_G00_89 = "S89.G00.89";
        public const string Groupe_INS_S89_G00_91 = "S89.G00.91"; // Retraite générale société Agirc-Arrco : I - Informations communes
        /// <summary>
        /// Items 001 to 021 are all present. The block value 'S89.G00.91' is also held by
        /// Groupe_Individu_Agirc_Arrco further down.
        /// </summary>
        public const string Donnee_INS_S89_G00_91_001 = "S89.G00.91.001";
        public const string Donnee_INS_S89_G00_91_002 = "S89.G00.91.002";
        public const string Donnee_INS_S89_G00_91_003 = "S89.G00.91.003";
        public const string Donnee_INS_S89_G00_91_004 = "S89.G00.91.004";
        public const string Donnee_INS_S89_G00_91_005 = "S89.G00.91.005";
        public const string Donnee_INS_S89_G00_91_006 = "S89.G00.91.006";
        public const string Donnee_INS_S89_G00_91_007 = "S89.G00.91.007";
        public const string Donnee_INS_S89_G00_91_008 = "S89.G00.91.008";
        public const string Donnee_INS_S89_G00_91_009 = "S89.G00.91.009";
        public const string Donnee_INS_S89_G00_91_010 = "S89.G00.91.010";
        public const string Donnee_INS_S89_G00_91_011 = "S89.G00.91.011";
        public const string Donnee_INS_S89_G00_91_012 = "S89.G00.91.012";
        public const string Donnee_INS_S89_G00_91_013 = "S89.G00.91.013";
        public const string Donnee_INS_S89_G00_91_014 = "S89.G00.91.014";
        public const string Donnee_INS_S89_G00_91_015 = "S89.G00.91.015";
        public const string Donnee_INS_S89_G00_91_016 = "S89.G00.91.016";
        public const string Donnee_INS_S89_G00_91_017 = "S89.G00.91.017";
        public const string Donnee_INS_S89_G00_91_018 = "S89.G00.91.018";
        public const string Donnee_INS_S89_G00_91_019 = "S89.G00.91.019";
        public const string Donnee_INS_S89_G00_91_020 = "S89.G00.91.020";
        public const string Donnee_INS_S89_G00_91_021 = "S89.G00.91.021";
        public const string Groupe_INS_BASES_SPECIFIQUES_S89_G00_92 = "S89.G00.92"; // Retraite générale société Agirc-Arrco : II - Bases.
        /// <summary>
        /// Block 92 has items 001 to 015 with no gaps.
        /// </summary>
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_001 = "S89.G00.92.001";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_002 = "S89.G00.92.002";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_003 = "S89.G00.92.003";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_004 = "S89.G00.92.004";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_005 = "S89.G00.92.005";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_006 = "S89.G00.92.006";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_007 = "S89.G00.92.007";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_008 = "S89.G00.92.008";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_009 = "S89.G00.92.009";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_010 = "S89.G00.92.010";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_011 = "S89.G00.92.011";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_012 = "S89.G00.92.012";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_013 = "S89.G00.92.013";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_014 = "S89.G00.92.014";
        public const string Donnee_INS_BASES_SPECIFIQUES_S89_G00_92_015 = "S89.G00.92.015";
        public const string Groupe_INS_REGULPAS_S89_G00_93 = "S89.G00.93";
        /// <summary>
        /// Block 93 has items 001 to 013 with no gaps.
        /// </summary>
        public const string Donnee_INS_REGULPAS_S89_G00_93_001 = "S89.G00.93.001";
        public const string Donnee_INS_REGULPAS_S89_G00_93_002 = "S89.G00.93.002";
        public const string Donnee_INS_REGULPAS_S89_G00_93_003 = "S89.G00.93.003";
        public const string Donnee_INS_REGULPAS_S89_G00_93_004 = "S89.G00.93.004";
        public const string Donnee_INS_REGULPAS_S89_G00_93_005 = "S89.G00.93.005";
        public const string Donnee_INS_REGULPAS_S89_G00_93_006 = "S89.G00.93.006";
        public const string Donnee_INS_REGULPAS_S89_G00_93_007 = "S89.G00.93.007";
        public const string Donnee_INS_REGULPAS_S89_G00_93_008 = "S89.G00.93.008";
        public const string Donnee_INS_REGULPAS_S89_G00_93_009 = "S89.G00.93.009";
        public const string Donnee_INS_REGULPAS_S89_G00_93_010 = "S89.G00.93.010";
        public const string Donnee_INS_REGULPAS_S89_G00_93_011 = "S89.G00.93.011";
        public const string Donnee_INS_REGULPAS_S89_G00_93_012 = "S89.G00.93.012";
        public const string Donnee_INS_REGULPAS_S89_G00_93_013 = "S89.G00.93.013";
        public const string Groupe_INS_COTISATION_S89_G00_94 = "S89.G00.94"; // Retraite générale société Agirc-Arrco : III - Cotisations.
        public const string Donnee_INS_COTISATION_S89_G00_94_001 = "S89.G00.94.001"; // Code complément
        public const string Donnee_INS_COTISATION_S89_G00_94_002 = "S89.G00.94.002";
        /// <summary>
        /// This is the second name for 'S21.G00.95' (see
        /// Groupe_ANCIENNEBASEASSUJETTIEDECLAREEATORT_S21_G00_95 above). Item 005 is declared only
        /// under this name.
        /// </summary>
        public const string Groupe_BASE_ASSUJETTIE_A_TORT_S21_G00_95 = "S21.G00.95";
        public const string Donnee_BASE_ASSUJETTIE_A_TORT_S21_G00_95_005 = "S21.G00.95.005";
        public const string Groupe_SALARIE_INDUS_S21_G00_97 = "S21.G00.97";
        /// <summary>
        /// Block 97 has items 001 to 006.
        /// </summary>
        public const string Donnee_SALARIE_INDUS_S21_G00_97_001 = "S21.G00.97.001";
        public const string Donnee_SALARIE_INDUS_S21_G00_97_002 = "S21.G00.97.002";
        public const string Donnee_SALARIE_INDUS_S21_G00_97_003 = "S21.G00.97.003";
        public const string Donnee_SALARIE_INDUS_S21_G00_97_004 = "S21.G00.97.004";
        public const string Donnee_SALARIE_INDUS_S21_G00_97_005 = "S21.G00.97.005";
        public const string Donnee_SALARIE_INDUS_S21_G00_97_006 = "S21.G00.97.006";
        public const string Groupe_SAISIE_ADMIN_TIERS_S21_G00_98 = "S21.G00.98";
        /// <summary>
        /// Block 98 has items 001 to 004.
        /// </summary>
        public const string Donnee_SAISIE_ADMIN_TIERS_S21_G00_98_001 = "S21.G00.98.001";
        public const string Donnee_SAISIE_ADMIN_TIERS_S21_G00_98_002 = "S21.G00.98.002";
        public const string Donnee_SAISIE_ADMIN_TIERS_S21_G00_98_003 = "S21.G00.98.003";
        public const string Donnee_SAISIE_ADMIN_TIERS_S21_G00_98_004 = "S21.G00.98.004";
        /// <summary>
        /// Same value as Groupe_INS_S89_G00_91. The two names are independent literals that
        /// currently hold the same string.
        /// </summary>
        public const string Groupe_Individu_Agirc_Arrco = "S89.G00.91";
        public const string Groupe_SALARIE_ANCIENNETE_S21_G00_86 = "S21.G00.86";
        /// <summary>
        /// Seniority block 86 has items 001, 002, 003 and 005.
        /// </summary>
        public const string Donnee_SALARIE_ANCIENNETE_S21_G00_86_001 = "S21.G00.86.001";
        public const string Donnee_SALARIE_ANCIENNETE_S21_G00_86_002 = "S21.G00.86.002";
        public const string Donnee_SALARIE_ANCIENNETE_S21_G00_86_003 = "S21.G00.86.003";
        public const string Donnee_SALARIE_ANCIENNETE_S21_G00_86_005 = "S21.G00.86.005";
        /// <summary>
        /// The total block 'S90.G00.90' has items 001 and 002. Its first segment, S90, differs from
        /// the S10, S20, S21 and S89 blocks above.
        /// </summary>
        public const string Groupe_TOTALENVOI_S90_G00_90 = "S90.G00.90";
        public const string Donnee_TOTALENVOI_S90_G00_90_001 = "S90.G00.90.001";
        public const string Donnee_TOTALENVOI_S90_G00_90_002 = "S90.G00.90.002";

        // Divers
        public const int UniteMesureQuotiteTravailPourAvertissement = 21; // Jour

        // Les rubriques
        public const string Rubrique_Declaration_Nature = "S20.G00.05.001";
        /// <summary>
        /// Rubrique_ names repeat, under descriptive names, identifiers already declared as Donnee_
        /// constants; for example, 'S20.G00.05.005' here equals Donnee_DECLARATION_S20_G00_05_005.
        /// They are independent literals, so a changed identifier must be edited in both places.
        /// </summary>
        public const string Rubrique_Declaration_MoisDeclare = "S20.G00.05.005";
        public const string Rubrique_Declaration_NumeroOrdre = "S20.G00.05.004";
        public const string Rubrique_Etablissement_Nic = "S21.G00.11.001";
        public const string Rubrique_Etablissement_CodeApet = "S21.G00.11.002";
        /// <summary>
        /// The employee rubriques map descriptive names onto block 30 items, but not in numeric
        /// order: 016 sits between 008 and 009, and 019 comes before 015.
        /// </summary>
        public const string Rubrique_Salarie_Nir = "S21.G00.30.001";
        public const string Rubrique_Salarie_NomFamille = "S21.G00.30.002";
        public const string Rubrique_Salarie_NomUsage = "S21.G00.30.003";
        public const string Rubrique_Salarie_Prenoms = "S21.G00.30.004";
        public const string Rubrique_Salarie_Sexe = "S21.G00.30.005";
        public const string Rubrique_Salarie_DateNaissance = "S21.G00.30.006";
        public const string Rubrique_Salarie_LieuNaissance = "S21.G00.30.007";
        public const string Rubrique_Salarie_NumeroEtVoie = "S21.G00.30.008";
        public const string Rubrique_Salarie_AdresseComplement = "S21.G00.30.016";
        public const string Rubrique_Salarie_CodePostal = "S21.G00.30.009";
        public const string Rubrique_Salarie_Ville = "S21.G00.30.010";
        public const string Rubrique_Salarie_CodePays = "S21.G00.30.011";
        public const string Rubrique_Salarie_Matricule = "S21.G00.30.019";
        public const string Rubrique_Salarie_CodePaysNaissance = "S21.G00.30.015";
        public const string Rubrique_Salarie_NbEnfantsACharge = "S21.G00.30.021";
        public const string Rubrique_Salarie_DepartementDeNaissance = "S21.G00.30.014";
        public const string Rubrique_Salarie_Email = "S21.G00.30.018";
        public const string Rubrique_ContratTravail_DateDebut = "S21.G00.40.001";
        public const string Rubrique_ContratTravail_LibelleEmploi = "S21.G00.40.006";
        public const string Rubrique_ContratTravail_Nature = "S21.G00.40.007";
        public const string Rubrique_ContratTravail_Intitule = "S21.G00.40.008";
        public const string Rubrique_ContratTravail_DateFinPrevisionnelle = "S21.G00.40.010";
        public const string Rubrique_ContratTravail_RegimeObligatoire = "S21.G00.40.018"; //Régime sécu obligatoire
        public const string Rubrique_ContratTravail_CodeConventionCollective = "S21.G00.40.017"; //Code convention collective du contrat de travail
        public const string Rubrique_ContratTravail_CodeEmployeurMultiple = "S21.G00.40.037"; //Code employeur multiple
        public const string Rubrique_Paie_DateVersement = "S21.G00.50.001";
        public const string Rubrique_Paie_MontantRNF = "S21.G00.50.002"; //S21.G00.50.002 : Montant du revenu net fiscal (en euros) --- ce n'est pas un montant de Rubrique Remuneration
        public const string Rubrique_Paie_MontantPrelevement = "S21.G00.50.009";
        /// <summary>
        /// The stoppage and unemployment rubriques reuse items of blocks 60 and 61. DJT appears in
        /// both, as '.002' in block 60 and '.005' in block 61.
        /// </summary>
        public const string Rubrique_ArretTravail_Motif = "S21.G00.60.001";
        public const string Rubrique_ArretTravail_DJT = "S21.G00.60.002";
        public const string Rubrique_ArretTravail_DateFinPrevisionnelle = "S21.G00.60.003";
        public const string Rubrique_ChomageSansRupture_DateReprisePrevue = "S21.G00.61.001";
        public const string Rubrique_ChomageSansRupture_DJT = "S21.G00.61.005";
        public const string Rubrique_FinContratTravail_DateFinContrat = "S21.G00.62.001";
        public const string Rubrique_FinContratTravail_Motif = "S21.G00.62.002";

        // Blocs propres à NOE
        public const string SalarieDADSURubriqueRegimeAgircArrco_Phase1 = "XDSN_RegimeAgircArrco";
        /// <summary>
        /// Values starting with 'XDSN_' do not follow the 'S..G00..' pattern, so they never equal a
        /// norm identifier from this class. The Phase2 value extends the Phase1 value with
        /// '_Phase2', so a StartsWith test on the Phase1 value also matches Phase2.
        /// </summary>
        public const string SalarieDADSURubriqueRegimeAgircArrco_Phase2 = "XDSN_RegimeAgircArrco_Phase2";
        /// <summary>
        /// SalarieDADSURubriqueSalaireRetabli, declared after the comments below, ends with '_',
        /// unlike its neighbours.
        /// </summary>
        public const string SalarieDADSURubriqueContratComplementaire = "XDSN_ContratComplementaire";
        // Pour LPI MIX, mais sans doute plus utilisée car Déclaration salarié alimentée maintenant
        // par le résultat DSN
        public const string SalarieDADSURubriqueSalaireRetabli = "XDSN_SalaireRetabli_";

        // Avertissements
        public const string MessageAvertissement_Entete = "Avertissement métier : ";
        /// <summary>
        /// Each message is plain French text with no format placeholders.
        /// MessageAvertissement_Entete ends with ': ', so putting it in front gives 'Avertissement
        /// métier : Le quadruplet NIR, ...'. The name suffix gives the item the message is about,
        /// here S21.G00.30.001.
        /// </summary>
        public const string MessageAvertissement_1_S21_G00_30_001 = "Le quadruplet NIR, Nom, Nom d'usage et prénom doit être unique. Si vous avez plusieurs fiches salariées représentant le même individu, vous devez en sélectionner un dans la déclaration";
        /// <summary>
        /// The seven messages for item 40.011 differ only in the unit of the work quota named at
        /// the end: hour, day, day package, hour package, pige, vacation and task. Their numbers 1
        /// to 7 exist only in the names.
        /// </summary>
        public const string MessageAvertissement_1_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en heure.";
        public const string MessageAvertissement_2_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la journée.";
        public const string MessageAvertissement_3_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en Forfait jour.";
        public const string MessageAvertissement_4_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est en Forfait heure.";
        public const string MessageAvertissement_5_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la pige.";
        public const string MessageAvertissement_6_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la vacation.";
        public const string MessageAvertissement_7_S21_G00_40_011 = "Vous n’avez pas déclaré de bloc d’activité alors que la quotité de travail est à la tâche .";
        /// <summary>
        /// The limits '26 jours' here and '31 jours' in the block 53 messages exist only inside the
        /// message text. No numeric constant in this class holds them, so changing a limit means
        /// editing the sentence.
        /// </summary>
        public const string MessageAvertissement_1_S21_G00_40_012 = "La quotité de travail de référence de l’entreprise pour la catégorie de salarié doit inférieure ou égale à 26 jours.";
        public const string MessageAvertissement_2_S21_G00_40_012 = "La quotité de travail de référence de l’entreprise pour la catégorie de salarié doit être supérieure à la quotité de travail du contrat.";
        public const string MessageAvertissement_1_S21_G00_40_021 = "Attention, vous avez déclaré un motif de recours pour le salarié, son contrat doit être égal à un CDD ou un contrat de mission.";
        public const string MessageAvertissement_1_S21_G00_51_001 = "La date de début de période de paie doit être postérieure ou égale à la date de début de contrat associé.";
        public const string MessageAvertissement_1_S21_G00_51_002 = "Pour un même contrat de travail, la date de fin de période de paie d’une période donnée doit être antérieure ou égale à la date de début de période de paie d’une autre période.";
        public const string MessageAvertissement_2_S21_G00_51_002 = "La date de fin de période de paie doit être antérieure ou égale à la date de fin de contrat.";
        public const string MessageAvertissement_1_S21_G00_51_011 = "Le montant du salaire brut soumis à contributions d'Assurance chômage doit être inférieur ou égal au montant de la rémunération brute non plafonnée.";
        public const string MessageAvertissement_2_S21_G00_51_011 = "La durée de Travail rémunéré et la Durée d’absence non rémunérée ne peuvent pas être toutes deux à zéro.";
        public const string MessageAvertissement_1_S21_G00_51_013 = "La rémunération brute non plafonnée doit être supérieure à 0,00 si le temps de travail rémunéré est positif.";
        public const string MessageAvertissement_2_S21_G00_51_013 = "Vérifiez l'assiette brute déplafonnée, elle est supérieure à la rémunération non plafonnée.";
        /// <summary>
        /// Quotes the codes '001', '02' and '03' and two item identifiers as literal text. The text
        /// is not built from Valeur_BASEASSUJETTIE_S21_G00_78_AssietteBrutePlafonnee_02, its '03'
        /// counterpart or Donnee_BASEASSUJETTIE_S21_G00_78_001, even though they hold the same
        /// strings.
        /// </summary>
        public const string MessageAvertissement_3_S21_G00_51_013 = "Attention vous avez déclaré une rémunération brute (S21.G00.51.013 = 001) > 0 sans déclarer de montant d’assiette pour les bases assujetties (S21.G00.78.001) des énumérés suivants : 02 -  Assiette brute plafonnée et/ou 03 - Assiette brute déplafonnée.";
        /// <summary>
        /// Three literals joined with '+' still form a compile-time constant. The embedded '\n'
        /// characters break the text into three lines wherever it is shown as is.
        /// </summary>
        public const string MessageAvertissement_1_S21_G00_52_001 = "Une prime a été déclarée, le montant du salaire brut soumis à contributions d'Assurance chômage et la rémunération brute non plafonnée doivent être vérifiés. Normalement : \n" +
                                                                    " - Le montant du salaire brut soumis à contributions d'Assurance chômage doit être différent du montant de la rémunération brute non plafonnée,\n" +
                                                                    " - Les primes et indemnités de fin de contrat ne doivent pas être incluses dans le montant du salaire brut soumis à contributions d'Assurance chômage.";
        public const string MessageAvertissement_2_S21_G00_52_001 = "Une prime à périodicité mensuelle ne doit pas être déclarée dans le bloc Prime, indemnité et gratification.";
        public const string MessageAvertissement_3_S21_G00_52_001 = "Une indemnité compensatrice de congés payés ne peut pas être présente si un congé divers non rémunéré est déclaré.";
        public const string MessageAvertissement_4_S21_G00_52_001 = "Le montant d'une indemnité versée dans le cadre d'une fin de contrat doit être positif.";
        public const string MessageAvertissement_1_S21_G00_52_002 = "Attention,le montant d'une indemnité versée est négatif.";
        public const string MessageAvertissement_1_S21_G00_53_002 = "Pour une durée d’absence non rémunérée déclarée, un bloc Autre suspension de l’exécution du contrat ou un bloc Arrêt de travail doit être présent.";
        public const string MessageAvertissement_2_S21_G00_53_002 = "Le temps de travail rémunéré doit être inférieur ou égal à 31 jours.";
        public const string MessageAvertissement_3_S21_G00_53_002 = "L’absence non rémunérée doit être inférieure ou égale à 31 jours.";
        public const string MessageAvertissement_8_S21_G00_53_002 = "La présence d’un congé divers non rémunéré implique une durée d’absence non rémunérée différente de zéro.";
        public const string MessageAvertissement_1_S21_G00_60_001 = "La présence d’un bloc Arrêt de travail (hors annulation) implique une durée d’absence non rémunérée différente de zéro.";
        public const string MessageAvertissement_1_S21_G00_62_002 = "Pour un motif de la rupture du contrat correspondant à une fin de contrat à durée déterminée ou fin d'accueil occasionnel, l'indemnité de fin de contrat doit être déclarée.";
        public const string MessageAvertissement_2_S21_G00_62_002 = "Pour un motif de la rupture du contrat correspondant à une démission, l'indemnité de fin de contrat ne doit pas être déclarée.";
        public const string MessageAvertissement_1_S21_G00_63_001 = "Pour un préavis non effectué et payé, l'indemnité compensatrice de préavis doit être déclarée.";
        /// <summary>
        /// Quotes the notice value '02' and its label inside escaped double quotes; each '\"' puts
        /// a literal quote character into the text.
        /// </summary>
        public const string MessageAvertissement_2_S21_G00_63_001 = "Pour un type réalisation et paiement du préavis différent de \"02 - Préavis non effectué et payé\", l'indemnité compensatrice de préavis ne doit pas être déclarée.";
        public const string MessageAvertissement_2_S21_G00_71_001 = "Attention, vous n'avez pas déclaré de montant individuel de cotisation Retraite (S21.G00.81.001/S21.G00.81.004).";
        public const string MessageAvertissement_3_S21_G00_78_001 = "Attention, votre salarié est déclaré à temps partiel cotisant à temps plein alors que vous n'avez pas déclaré des bases spécifiques en base assujettie.";
        public const string MessageAvertissement_1_S21_G00_81_001 = "Attention, vous avez déclaré une cotisation individuelle APECITA, le statut catégoriel du salarié doit être un statut cadre.";
        public const string MessageAvertissement_1_S21_G00_81_Code105 = "Vous avez déclaré plusieurs Code de cotisation 105, ceci n'est pas autorisé.";

        /// <summary>
        /// Message for item 82.003. Block S21.G00.82 is declared above with items 001 to 004.
        /// </summary>
        public const string MessageAvertissement_2_S21_G00_82_003 = "Attention, les périodes de rattachement des cotisations établissement ne sont pas comprises dans la même année (S21.G00.82).";

        // Identifiant du destinataire quand on lui envoie un bordeau néant
        public static readonly string DeclarationNeantIdOrganismeDestAgircArrcoRegimeGeneral = "88";
        /// <summary>
        /// The recipient identifiers for empty declarations are static readonly, not const. They
        /// are read at run time rather than copied into callers, so they cannot appear in switch
        /// case labels or attribute arguments. Their ten two-digit values, 88 to 98 without 89, are
        /// all distinct.
        /// </summary>
        public static readonly string DeclarationNeantIdOrganismeDestCAMIEG = "92";
        public static readonly string DeclarationNeantIdOrganismeDestCNIEG = "91";
        public static readonly string DeclarationNeantIdOrganismeDestCCVRP = "90";
        public static readonly string DeclarationNeantIdOrganismeDestCRPNPAC = "96";
        public static readonly string DeclarationNeantIdOrganismeDestIrcantec = "95";
        public static readonly string DeclarationNeantIdOrganismeDestAudiens = "97";
        public static readonly string DeclarationNeantIdOrganismeDestCRPCEN = "94";
        public static readonly string DeclarationNeantIdOrganismeDestPoleEmploi = "93";
        public static readonly string DeclarationNeantIdOrganismeDestCNBF = "98";

        // Types d'archivage
        public const string ARCHIVE_NATURE_DSNMENSUELLE = "DSNM;";
        /// <summary>
        /// Most archive nature and type tags end in ';'. Joined end to end,
        /// ARCHIVE_NATURE_DSNMENSUELLE plus ARCHIVE_TYPE_NORMALE gives 'DSNM;NORMALE;'. The '11'
        /// and '14' in the PASRAU tags are the same digits as the PASRAU nature values near the
        /// top, written as separate literals.
        /// </summary>
        public const string ARCHIVE_NATURE_DSNPASRAU_11 = "DSNP_11;";
        public const string ARCHIVE_NATURE_DSNPASRAU_14 = "DSNP_14;";
        public const string ARCHIVE_NATURE_FCT = "SIGFCT;";
        public const string ARCHIVE_NATURE_FCTU = "SIGFCTU;";
        public const string ARCHIVE_NATURE_AT = "SIGAT;";
        public const string ARCHIVE_NATURE_REPAT = "SIGREPAT;";
        public const string ARCHIVE_NATURE_ADV = "SIGADV;";

        public const string ARCHIVE_TYPE_ANNULE = "ANNULE;";
        public const string ARCHIVE_TYPE_NORMALE = "NORMALE;";
        public const string ARCHIVE_TYPE_ANNULEREMPLACE = "ANREMP;";
        public const string ARCHIVE_TYPE_ANNULE_REMPLACE_NEANT = "ANREMPNEANT;";
        /// <summary>
        /// ARCHIVE_TYPE_COMPLEMENTAIRE and ARCHIVE_TYPE_CORRECTIVE have no trailing ';', unlike the
        /// other type tags. Joined with another tag they run straight into it, as in
        /// 'COMPLEMENTAIREETAB:'.
        /// </summary>
        public const string ARCHIVE_TYPE_COMPLEMENTAIRE = "COMPLEMENTAIRE";
        public const string ARCHIVE_TYPE_CORRECTIVE = "CORRECTIVE";
        public const string ARCHIVE_TYPE_NEANT = "NEANT;";

        /// <summary>
        /// Tags ending in ':' are prefixes followed by a value; for example, 'ETAB:' plus '00012'
        /// gives 'ETAB:00012'. 'FRAC:', 'ETAB:', 'SAL:', 'DATE:' and 'PERIODE:' repeat across the
        /// DSN, DADSU, AED and MSA groups, so the text of a tag alone does not show which group
        /// produced it.
        /// </summary>
        public const string ARCHIVE_FRACTION = "FRAC:";
        public const string ARCHIVE_SALARIE = "SAL:";
        public const string ARCHIVE_ETABLISSEMENT = "ETAB:";
        public const string ARCHIVE_DATE = "DATE:";

        /// <summary>
        /// ARCHIVE_DADSU_ANNULE_REMP equals ARCHIVE_TYPE_ANNULEREMPLACE ('ANREMP;').
        /// ARCHIVE_DADSU_NEANT is 'NEANT', without the ';' that ARCHIVE_TYPE_NEANT carries, so the
        /// two do not compare equal.
        /// </summary>
        public const string ARCHIVE_DADSU_TYPE = "DADSU;";
        public const string ARCHIVE_AED_TYPE = "AED;";
        public const string ARCHIVE_DADSU_ANNULE_REMP = "ANREMP;";
        public const string ARCHIVE_DADSU_FRACTION = "FRAC:";
        public const string ARCHIVE_DADSU_ETABLISSEMENT = "ETAB:";
        public const string ARCHIVE_DADSU_NEANT = "NEANT";
        public const string ARCHIVE_DADSU_PERIODE = "PERIODE:";
        public const string ARCHIVE_DADSU_NATURE = "NATURE:";
        public const string ARCHIVE_DADSU_MOTIF = "MOTIF:";
        public const string ARCHIVE_AED_SALARIE = "SAL:";
        public const string ARCHIVE_AED_DATE = "DATE:";

        /// <summary>
        /// In the MSA group, the period and establishment prefixes are the same strings as the
        /// DADSU ones, 'PERIODE:' and 'ETAB:'.
        /// </summary>
        public const string ARCHIVE_MSA_TYPE = "DTSMSA;";
        public const string ARCHIVE_MSA_PERIODE = "PERIODE:";
        public const string ARCHIVE_MSA_ETABLISSEMENT = "ETAB:";
    }
}
