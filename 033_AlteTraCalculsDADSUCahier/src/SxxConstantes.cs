using AlteTra.CalculsDADSU.Main;
using static AlteTra.CalculsDADSU.Cahier.SxxConstantes;

namespace AlteTra.CalculsDADSU.Cahier
{
    /// <summary>
    /// Being static, the class cannot be instantiated; every member is reached as
    /// SxxConstantes.Name or through a using static import. C# inlines const strings at each use
    /// site when compiling. Changing a value here therefore reaches another assembly only once that
    /// assembly is rebuilt, while code in this assembly picks it up on the next build.
    /// </summary>
    public static class SxxConstantes
    {
        #region Tags globaux relatifs à DSN
        /// <summary>
        /// This is the four-character prefix carried by every DYN_ table name below. That covers
        /// the three dynamic tables and the pseudo-dynamic one, so each of them starts with exactly
        /// this text.
        /// </summary>
        public const string Tables_PrefixeDynamique = "DYN_";
        public const string Table_Dynamique_AdhesionsPrevoyance = "DYN_DSN_AdhesionPrevoyance";
        public const string Table_Dynamique_AffiliationsPrevoyance = "DYN_DSN_AffiliationPrevoyance";
        public const string Table_Dynamique_NumeroContrat = "DYN_DSN_NumeroContrat";
        /// <summary>
        /// Spelled as Tables_PrefixeDynamique followed by the exact text of
        /// Table_Statique_Reference_Reglementaire_Contractuelle on the next line. Removing the
        /// four-character prefix from this name therefore yields the static table's name, and the
        /// two must be edited together to keep that relation.
        /// </summary>
        public const string Table_Pseudo_Dynamique_Reference_Reglementaire_Contractuelle = "DYN_DSN_Reference_Reglementaire_Contractuelle";
        public const string Table_Statique_Reference_Reglementaire_Contractuelle = "DSN_Reference_Reglementaire_Contractuelle";
        /// <summary>
        /// Two contact-type tables are named here. This one belongs to DSN, and the next one is the
        /// table whose codes appear in the DGFiP_ContactDeclare region below. The codes under the
        /// DSN_ContactDeclare_type region go with this first table.
        /// </summary>
        public const string Table_Statique_ContactDeclare_type = "DSN_ContactDeclare_type";
        public const string Table_Statique_ContactDeclare_type_PASRAU = "DGFiP_ContactDeclare";
        #region S10 : Déclaration d’une entreprise émettrice d’une déclaration sociale nominative
        /// <summary>
        /// These fixed values for the S10 emitter block are strings rather than numbers, so leading
        /// zeros as in "01" are kept exactly as written. Any comparison against them must use the
        /// same two-digit text, because "1" and "01" are different strings.
        /// </summary>
        public const string Valeur_CodeService = "40";
        public const string Valeur_CodeTableCaracteres = "01";
        /// <summary>
        /// Test and real sending are told apart by "01" versus "02". By name these pair with the
        /// item Donnee_Emetteur_S10_EnvoiTestReel, which resolves to "S10.G01.00.010".
        /// </summary>
        public const string Valeur_Envoi_Test = "01";
        public const string Valeur_Envoi_Reel = "02";
        #endregion
        #region Explication des évolutions des valeurs utilisées à partir de la V01R04
        /// <summary>
        /// The two deposit-reason values are two-letter codes. By their name they belong with the
        /// item Donnee_Declaration_S20_MotifDepot, which resolves to "S20.G01.00.019".
        /// </summary>
        public const string Valeur_MotifDepotDadsu_OC = "OC";
        public const string Valeur_MotifDepotDadsu_EX = "EX";
        public const string Valeur_DecalagePaie_Sans = "01";
        public const string Valeur_DecalagePaie_Adoption = "02";
        public const string Valeur_DecalagePaie_Constant = "03";
        public const string Valeur_DecalagePaie_Suppression = "04";
        public const string Valeur_DecalagePaie_Activite = "05";
        /// <summary>
        /// This is a two-letter country code, distinct from Valeur_PaysNationaliteFrance on the
        /// next line, which is the two-digit category "01". Both are named for France, but the two
        /// are not interchangeable.
        /// </summary>
        public const string Valeur_CodeIso2France = "FR";
        /// <summary>
        /// The four nationality categories "01" to "04" are named France, UE, EEE and ResteMonde.
        /// By name they go with Rubrique_Salarie_PaysNationalite, "S30.G01.00.013".
        /// </summary>
        public const string Valeur_PaysNationaliteFrance = "01";
        public const string Valeur_PaysNationaliteUE = "02";
        public const string Valeur_PaysNationaliteEEE = "03";
        public const string Valeur_PaysNationaliteResteMonde = "04";
        #region DSN_ContactDeclare_type
        /// <summary>
        /// These type codes sit in the region named after the DSN_ContactDeclare_type table. "01"
        /// is named for a declared contact and "09" for a centralising establishment, both marked
        /// IJ.
        /// </summary>
        public const string Valeur_TypeContactDeclareIJ = "01";
        public const string Valeur_TypeEtabCentralisateurIJ = "09";
        #endregion
        #region DGFiP_ContactDeclare
        /// <summary>
        /// Each PASRAU contact code is paired with a label constant holding its French text: "10"
        /// goes with DGFiP_ContactDeclarePASRAU_Libelle10, and "11" goes with
        /// DGFiP_ContactDeclarePASRAU_Libelle. Keep each code and its label in step whenever either
        /// one changes.
        /// </summary>
        public const string DGFiP_ContactDeclarePASRAU10 = "10";
        public const string DGFiP_ContactDeclarePASRAU_Libelle10 = "Contact pour le prélèvement à la source";
        public const string DGFiP_ContactDeclarePASRAU = "11";
        public const string DGFiP_ContactDeclarePASRAU_Libelle = "Contact chez le déclaré pour PASRAU";
        #endregion
        #endregion
        #region Chapitre S10 : Déclaration d’une entreprise émettrice d’une déclaration sociale nominative
        public const string Racine_Emetteur_S10 = "S10";
        public const string Groupe_Emetteur_S10 = Racine_Emetteur_S10 + ".G01.00";
        public const string Donnee_Emetteur_S10_Siren = Groupe_Emetteur_S10 + ".001.001";
        public const string Donnee_Emetteur_S10_Nic = Groupe_Emetteur_S10 + ".001.002";
        public const string Donnee_Emetteur_S10_RaisonSociale = Groupe_Emetteur_S10 + ".002";
        public const string Donnee_Emetteur_S10_Service = Groupe_Emetteur_S10 + ".009";
        /// <summary>
        /// Sub-groups are appended to the root rather than to the group. "S10" plus ".G01.01" gives
        /// "S10.G01.01", which is a sibling of "S10.G01.00" and not a child of it.
        /// </summary>
        public const string SousGroupe_Emetteur_S10_G01_01 = Racine_Emetteur_S10 + ".G01.01";
        public const string Donnee_Emetteur_S10_G01_01_001_001 = SousGroupe_Emetteur_S10_G01_01 + ".001.001";
        /// <summary>
        /// This constant and Donnee_Emetteur_S10_EnvoiTestReel, three lines down, both resolve to
        /// "S10.G01.00.010". Code that compares against one name also matches values stored under
        /// the other.
        /// </summary>
        public const string Donnee_Emetteur_S10_G01_00_010 = Groupe_Emetteur_S10 + ".010";
        public const string SousGroupe_Emetteur_S10_G01_05 = Racine_Emetteur_S10 + ".G01.05";
        public const string Donnee_Emetteur_S10_G01_05_013_001 = SousGroupe_Emetteur_S10_G01_05 + ".013.001";
        public const string Donnee_Emetteur_S10_EnvoiTestReel = Groupe_Emetteur_S10 + ".010";
        public const string Donnee_Emetteur_S10_Version = Groupe_Emetteur_S10 + ".011";
        #endregion
        #region Chapitre S20 : Déclaration
        /// <summary>
        /// S20 follows the same root and group pattern as S10: "S20" plus ".G01.00" gives
        /// "S20.G01.00". That is the prefix of every S20 item below except the G01.05 sub-group and
        /// its item.
        /// </summary>
        public const string Racine_Declaration_S20 = "S20";
        public const string Groupe_Declaration_S20 = Racine_Declaration_S20 + ".G01.00";
        public const string Valeur_TypeDeclaration_Neant = "55";
        /// <summary>
        /// Here the SIREN is the item ".001" itself, giving "S20.G01.00.001", whereas the S10 SIREN
        /// is the sub-item ".001.001". The depth differs per structure, so a code cannot be derived
        /// by swapping the root alone.
        /// </summary>
        public const string Donnee_Declaration_S20_Siren = Groupe_Declaration_S20 + ".001";
        public const string Donnee_Declaration_S20_DebutPeriode = Groupe_Declaration_S20 + ".003.001";
        public const string Donnee_Declaration_S20_FinPeriode = Groupe_Declaration_S20 + ".003.002";
        public const string Donnee_Declaration_S20_Message = Groupe_Declaration_S20 + ".004.001";
        public const string Donnee_Declaration_S20_Type = Groupe_Declaration_S20 + ".004.002";
        public const string Donnee_Declaration_S20_Fraction = Groupe_Declaration_S20 + ".005";
        public const string Donnee_Declaration_S20_G01_00_006_001 = Groupe_Declaration_S20 + ".006.001";
        public const string Donnee_Declaration_S20_G01_00_006_002 = Groupe_Declaration_S20 + ".006.002";
        public const string Donnee_Declaration_S20_G01_00_007 = Groupe_Declaration_S20 + ".007";
        public const string Donnee_Declaration_S20_G01_00_009_010 = Groupe_Declaration_S20 + ".009.010";
        public const string Donnee_Declaration_S20_G01_00_013_002 = Groupe_Declaration_S20 + ".013.002";
        public const string Donnee_Declaration_S20_G01_00_013_004 = Groupe_Declaration_S20 + ".013.004";
        /// <summary>
        /// The periodicity and deposit-reason items, ".018" and ".019", come after the numbered 006
        /// to 013 items. The order of declaration has no effect on their values.
        /// </summary>
        public const string Donnee_Declaration_S20_Periodicite = Groupe_Declaration_S20 + ".018";
        public const string Donnee_Declaration_S20_MotifDepot = Groupe_Declaration_S20 + ".019";
        public const string SousGroupe_Declaration_S20_G01_05 = Racine_Declaration_S20 + ".G01.05";
        public const string Donnee_Declaration_S20_G01_05_014_001 = SousGroupe_Declaration_S20_G01_05 + ".014.001";
        #endregion
        #region Chapitre S30 : Salarié
        public const string Racine_Salarie_S30 = "S30";
        public const string Groupe_Salarie_S30 = Racine_Salarie_S30 + ".G01.00";
        public const string Donnee_Salarie_S30_G01_00_001 = Groupe_Salarie_S30 + ".001";
        public const string Donnee_Salarie_S30_G01_00_007 = Groupe_Salarie_S30 + ".007";
        public const string Donnee_Salarie_S30_G01_00_008_001 = Groupe_Salarie_S30 + ".008.001";
        public const string Donnee_Salarie_S30_G01_00_008_006 = Groupe_Salarie_S30 + ".008.006";
        public const string Donnee_Salarie_S30_G01_00_008_010 = Groupe_Salarie_S30 + ".008.010";
        public const string Donnee_Salarie_S30_G01_00_008_012 = Groupe_Salarie_S30 + ".008.012";
        public const string Donnee_Salarie_S30_G01_00_008_013 = Groupe_Salarie_S30 + ".008.013";
        public const string Donnee_Salarie_S30_G01_00_009 = Groupe_Salarie_S30 + ".009";
        public const string Donnee_Salarie_S30_G01_00_011 = Groupe_Salarie_S30 + ".011";
        public const string Donnee_Salarie_S30_G01_00_012 = Groupe_Salarie_S30 + ".012";
        public const string Donnee_Salarie_S30_G01_00_013 = Groupe_Salarie_S30 + ".013"; // V01R05-11
        /// <summary>
        /// This resolves to "S30.G01.00.019", the same string as Rubrique_Salarie_Code further
        /// down. A value stored under either name therefore matches the other.
        /// </summary>
        public const string Donnee_Salarie_S30_G01_00_019 = Groupe_Salarie_S30 + ".019"; // V01R05-11
        #endregion
        #region Chapitre S40 : Période d'activité
        /// <summary>
        /// S40 has no root constant, unlike S10 to S30. The group "S40.G01.00" is written out in
        /// full, and each sub-group such as "S40.G10.00" is its own literal rather than a sum built
        /// from a root.
        /// </summary>
        public const string Groupe_PeriodeActivite_S40 = "S40.G01.00";
        public const string Donnee_PeriodeActivite_S40_G01_00_001 = Groupe_PeriodeActivite_S40 + ".001";
        public const string Donnee_PeriodeActivite_S40_G01_00_002_001 = Groupe_PeriodeActivite_S40 + ".002.001";
        public const string Donnee_PeriodeActivite_S40_G01_00_003 = Groupe_PeriodeActivite_S40 + ".003";
        public const string Donnee_PeriodeActivite_S40_G01_00_004_001 = Groupe_PeriodeActivite_S40 + ".004.001";
        /// <summary>
        /// Although written as a literal, this equals the group plus ".005" and also
        /// Rubrique_Salarie_PeriodeActivite_NicEtablissement. GetCodeRubrique returns it for two
        /// enum values: Donnee_PeriodeActivite_NicEtablissementSalarie and
        /// Donnee_PeriodeActivite_NicEtablissement.
        /// </summary>
        public const string Donnee_PeriodeActivite_NicEtablissement = "S40.G01.00.005";
        public const string Donnee_PeriodeActivite_S40_G05_00_070 = "S40.G05.00.070";
        /// <summary>
        /// Each sub-group is declared first and its items append a suffix to it, so changing a
        /// string such as "S40.G10.00" moves all of its items with it. Items written as full
        /// literals, like those for G10.15, G10.24 and G10.25 further down, do not follow such a
        /// change.
        /// </summary>
        public const string SousGroupe_PeriodeActivite_S40_G10_00 = "S40.G10.00";
        public const string Donnee_PeriodeActivite_S40_G10_00_005 = SousGroupe_PeriodeActivite_S40_G10_00 + ".005";
        public const string Donnee_PeriodeActivite_S40_G10_00_006 = SousGroupe_PeriodeActivite_S40_G10_00 + ".006";
        public const string Donnee_PeriodeActivite_S40_G10_00_008_001 = SousGroupe_PeriodeActivite_S40_G10_00 + ".008.001";
        public const string Donnee_PeriodeActivite_S40_G10_00_008_002 = SousGroupe_PeriodeActivite_S40_G10_00 + ".008.002";    // V01R05-11
        /// <summary>
        /// This equals Rubrique_CodeDecalagePaie. The Valeur_DecalagePaie_* codes above are, by
        /// name, the values written into this item.
        /// </summary>
        public const string Donnee_PeriodeActivite_S40_G10_00_009_001 = SousGroupe_PeriodeActivite_S40_G10_00 + ".009.001";
        public const string Donnee_PeriodeActivite_S40_G10_00_009_002 = SousGroupe_PeriodeActivite_S40_G10_00 + ".009.002";
        /// <summary>
        /// GetCodeRubrique returns this ".010" item, "S40.G10.00.010", for
        /// Donnee_PeriodeActivite_NatureEmploi.
        /// </summary>
        public const string Donnee_PeriodeActivite_S40_G10_00_010 = SousGroupe_PeriodeActivite_S40_G10_00 + ".010";
        public const string Donnee_PeriodeActivite_S40_G10_00_034_001 = SousGroupe_PeriodeActivite_S40_G10_00 + ".034.001";
        public const string Donnee_PeriodeActivite_S40_G10_00_037 = SousGroupe_PeriodeActivite_S40_G10_00 + ".037";
        public const string SousGroupe_PeriodeActivite_S40_G10_02 = "S40.G10.02";
        public const string Donnee_PeriodeActivite_S40_G10_02_002 = SousGroupe_PeriodeActivite_S40_G10_02 + ".002";
        public const string SousGroupe_PeriodeActivite_S40_G10_05 = "S40.G10.05";
        public const string Donnee_PeriodeActivite_S40_G10_05_011_001 = SousGroupe_PeriodeActivite_S40_G10_05 + ".011.001";
        public const string Donnee_PeriodeActivite_S40_G10_05_011_002 = SousGroupe_PeriodeActivite_S40_G10_05 + ".011.002"; // Supprimée en V01R05
        public const string Donnee_PeriodeActivite_S40_G10_05_012_001 = SousGroupe_PeriodeActivite_S40_G10_05 + ".012.001";
        public const string Donnee_PeriodeActivite_S40_G10_05_012_002 = SousGroupe_PeriodeActivite_S40_G10_05 + ".012.002";
        public const string Donnee_PeriodeActivite_S40_G10_05_012_003 = SousGroupe_PeriodeActivite_S40_G10_05 + ".012.003";
        public const string Donnee_PeriodeActivite_S40_G10_05_012_005 = SousGroupe_PeriodeActivite_S40_G10_05 + ".012.005";
        public const string Donnee_PeriodeActivite_S40_G10_05_013_001 = SousGroupe_PeriodeActivite_S40_G10_05 + ".013.001";
        public const string Donnee_PeriodeActivite_S40_G10_05_013_004 = SousGroupe_PeriodeActivite_S40_G10_05 + ".013.004";
        public const string Donnee_PeriodeActivite_S40_G10_05_015_001 = SousGroupe_PeriodeActivite_S40_G10_05 + ".015.001";
        /// <summary>
        /// GetCodeRubrique returns this ".015.002" item for
        /// Donnee_PeriodeActivite_StatutAgircArrco. Its sibling ".015.001" is the conventional
        /// status, matching Rubrique_Salarie_PeriodeActivite_StatutConventionnel.
        /// </summary>
        public const string Donnee_PeriodeActivite_S40_G10_05_015_002 = SousGroupe_PeriodeActivite_S40_G10_05 + ".015.002";
        public const string Donnee_PeriodeActivite_S40_G10_05_018 = SousGroupe_PeriodeActivite_S40_G10_05 + ".018";
        public const string SousGroupe_PeriodeActivite_S40_G10_06 = "S40.G10.06";
        public const string Donnee_PeriodeActivite_S40_G10_06_001_001 = SousGroupe_PeriodeActivite_S40_G10_06 + ".001.001";
        // V01R05-09
        public const string Donnee_PeriodeActivite_S40_G10_08_002_002 = "S40.G10.08.002.002";
        public const string SousGroupe_PeriodeActivite_S40_G10_10 = "S40.G10.10";
        public const string Donnee_PeriodeActivite_S40_G10_10_002_001 = SousGroupe_PeriodeActivite_S40_G10_10 + ".002.001";
        public const string Donnee_PeriodeActivite_S40_G10_10_002_002 = SousGroupe_PeriodeActivite_S40_G10_10 + ".002.002";
        public const string Donnee_PeriodeActivite_S40_G10_10_002_004 = SousGroupe_PeriodeActivite_S40_G10_10 + ".002.004";
        public const string Donnee_PeriodeActivite_S40_G10_10_004_004 = SousGroupe_PeriodeActivite_S40_G10_10 + ".004.004";
        public const string Donnee_PeriodeActivite_S40_G10_10_004_005 = SousGroupe_PeriodeActivite_S40_G10_10 + ".004.005";
        public const string Donnee_PeriodeActivite_S40_G10_10_005_001 = SousGroupe_PeriodeActivite_S40_G10_10 + ".005.001";
        public const string Donnee_PeriodeActivite_S40_G10_10_006 = SousGroupe_PeriodeActivite_S40_G10_10 + ".006";            // V01R05-11
        public const string Donnee_PeriodeActivite_S40_G10_10_011_001 = SousGroupe_PeriodeActivite_S40_G10_10 + ".011.001"; // V01R05-11
        public const string Donnee_PeriodeActivite_S40_G10_10_011_002 = SousGroupe_PeriodeActivite_S40_G10_10 + ".011.002"; // V01R05-11
        public const string Donnee_PeriodeActivite_S40_G10_10_012_001 = SousGroupe_PeriodeActivite_S40_G10_10 + ".012.001"; // V01R05-11
        public const string Donnee_PeriodeActivite_S40_G10_10_024 = SousGroupe_PeriodeActivite_S40_G10_10 + ".024";         // V01R05-11
        /// <summary>
        /// Items from here to the G10.25 block are full literals with no sub-group constant. A
        /// change to one of these groups must be made on each of its lines separately.
        /// </summary>
        public const string Donnee_PeriodeActivite_S40_G10_15_002_004 = "S40.G10.15.002.004";
        public const string Donnee_PeriodeActivite_S40_G10_15_005_001 = "S40.G10.15.005.001";
        public const string Donnee_PeriodeActivite_S40_G10_24_018 = "S40.G10.24.018";
        public const string Donnee_PeriodeActivite_S40_G10_24_019_001 = "S40.G10.24.019.001";
        public const string Donnee_PeriodeActivite_S40_G10_24_025_004 = "S40.G10.24.025.004";
        // V01R05-09
        public const string Donnee_PeriodeActivite_S40_G10_25_002_001 = "S40.G10.25.002.001";
        public const string Donnee_PeriodeActivite_S40_G10_25_002_002 = "S40.G10.25.002.002";
        public const string Donnee_PeriodeActivite_S40_G10_25_005_001 = "S40.G10.25.005.001";
        public const string Donnee_PeriodeActivite_S40_G10_25_018 = "S40.G10.25.018";
        public const string Donnee_PeriodeActivite_S40_G10_25_019_001 = "S40.G10.25.019.001";
        // V01R05-11
        public const string Donnee_PeriodeActivite_S40_G10_25_025_004 = "S40.G10.25.025.004";
        /// <summary>
        /// Unlike its neighbours, this item is named by meaning rather than by position. It is
        /// "S40.G15.00.001", the first item of group G15.00; the other G15 items keep the
        /// positional naming.
        /// </summary>
        public const string Donnee_PeriodeActivite_CodeUniteExpressionTempsTravail = "S40.G15.00.001";
        public const string Donnee_PeriodeActivite_S40_G15_00_003 = "S40.G15.00.003";
        public const string Donnee_PeriodeActivite_S40_G15_00_020_001 = "S40.G15.00.020.001";
        public const string Donnee_PeriodeActivite_S40_G15_00_022_001 = "S40.G15.00.022.001";            // V01R05-09 Suppression V01R05-23
        public const string SousGroupe_PeriodeActivite_S40_G15_05 = "S40.G15.05";
        public const string Donnee_PeriodeActivite_S40_G15_05_013_001 = SousGroupe_PeriodeActivite_S40_G15_05 + ".013.001";  // V01R05-09 Supression ou Déplacement V01R05-23
        public const string Donnee_PeriodeActivite_S40_G15_05_025_001 = SousGroupe_PeriodeActivite_S40_G15_05 + ".025.001";
        public const string Donnee_PeriodeActivite_S40_G15_05_025_002 = SousGroupe_PeriodeActivite_S40_G15_05 + ".025.002";
        public const string Donnee_PeriodeActivite_S40_G15_05_025_003 = SousGroupe_PeriodeActivite_S40_G15_05 + ".025.003";
        public const string Donnee_PeriodeActivite_S40_G15_05_025_004 = SousGroupe_PeriodeActivite_S40_G15_05 + ".025.004";
        public const string SousGroupe_PeriodeActivite_S40_G15_10 = "S40.G15.10";            // V01R05-23
        public const string Donnee_PeriodeActivite_S40_G15_10_013_001 = SousGroupe_PeriodeActivite_S40_G15_10 + ".013.001";      // V01R05-23
        public const string Donnee_PeriodeActivite_S40_G15_10_013_002 = SousGroupe_PeriodeActivite_S40_G15_10 + ".013.002";      // V01R05-23
        public const string Donnee_PeriodeActivite_S40_G15_10_025_002 = SousGroupe_PeriodeActivite_S40_G15_10 + ".025.002";      // V01R05-23
        public const string Donnee_PeriodeActivite_S40_G15_10_025_003 = SousGroupe_PeriodeActivite_S40_G15_10 + ".025.003";      // V01R05-23
        public const string SousGroupe_PeriodeActivite_S40_G20_00 = "S40.G20.00";
        public const string Donnee_PeriodeActivite_S40_G20_00_018_002 = SousGroupe_PeriodeActivite_S40_G20_00 + ".018.002";
        public const string Donnee_PeriodeActivite_S40_G20_00_018_003 = SousGroupe_PeriodeActivite_S40_G20_00 + ".018.003";
        public const string Donnee_PeriodeActivite_S40_G20_00_018_004 = SousGroupe_PeriodeActivite_S40_G20_00 + ".018.004";
        public const string SousGroupe_PeriodeActivite_S40_G25_00 = "S40.G25.00";
        public const string Donnee_PeriodeActivite_S40_G25_00_025 = SousGroupe_PeriodeActivite_S40_G25_00 + ".025";
        public const string Donnee_PeriodeActivite_S40_G25_00_026 = SousGroupe_PeriodeActivite_S40_G25_00 + ".026";
        public const string Donnee_PeriodeActivite_S40_G25_00_028 = SousGroupe_PeriodeActivite_S40_G25_00 + ".028";
        public const string Donnee_PeriodeActivite_S40_G28_05_029_004 = "S40.G28.05.029.004";
        // V01R05-10 : Ajout rubrique 029.001
        public const string Donnee_PeriodeActivite_S40_G28_05_029_001 = "S40.G28.05.029.001";
        /// <summary>
        /// GetCodeRubrique maps Donnee_PeriodeActivite_BaseSSPlafond to this ".030.001" item. It
        /// maps Donnee_PeriodeActivite_BaseBruteSS to the ".029.001" item just above.
        /// </summary>
        public const string Donnee_PeriodeActivite_S40_G28_05_030_001 = "S40.G28.05.030.001";
        public const string SousGroupe_PeriodeActivite_S40_G28_10 = "S40.G28.10";
        public const string Donnee_PeriodeActivite_S40_G28_10_001 = SousGroupe_PeriodeActivite_S40_G28_10 + ".001";
        public const string Donnee_PeriodeActivite_S40_G28_10_002 = SousGroupe_PeriodeActivite_S40_G28_10 + ".002";
        public const string Donnee_PeriodeActivite_S40_G28_10_003_001 = SousGroupe_PeriodeActivite_S40_G28_10 + ".003.001";
        public const string SousGroupe_PeriodeActivite_S40_G28_15 = "S40.G28.15";
        public const string Donnee_PeriodeActivite_S40_G28_15_001 = SousGroupe_PeriodeActivite_S40_G28_15 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G28_20 = "S40.G28.20";
        public const string Donnee_PeriodeActivite_S40_G28_20_001 = SousGroupe_PeriodeActivite_S40_G28_20 + ".001";
        public const string Donnee_PeriodeActivite_S40_G28_20_003_001 = SousGroupe_PeriodeActivite_S40_G28_20 + ".003.001";
        public const string SousGroupe_PeriodeActivite_S40_G30_02 = "S40.G30.02";
        public const string Donnee_PeriodeActivite_S40_G30_02_001 = SousGroupe_PeriodeActivite_S40_G30_02 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G30_03 = "S40.G30.03";
        public const string Donnee_PeriodeActivite_S40_G30_03_001 = SousGroupe_PeriodeActivite_S40_G30_03 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G30_06 = "S40.G30.06";
        public const string Donnee_PeriodeActivite_S40_G30_06_001 = SousGroupe_PeriodeActivite_S40_G30_06 + ".001";
        public const string Donnee_PeriodeActivite_S40_G30_06_002_001 = SousGroupe_PeriodeActivite_S40_G30_06 + ".002.001";
        /// <summary>
        /// This is a value rather than a code. "56" is a nature named for the reduced-rate family
        /// allowance, and it sits between the G30.06 and G30.10 codes.
        /// </summary>
        public const string Donnee_Nature_AllocationFamilialeTauxReduit = "56";
        public const string SousGroupe_PeriodeActivite_S40_G30_10 = "S40.G30.10";
        public const string Donnee_PeriodeActivite_S40_G30_10_001 = SousGroupe_PeriodeActivite_S40_G30_10 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G30_11 = "S40.G30.11";
        public const string Donnee_PeriodeActivite_S40_G30_11_001 = SousGroupe_PeriodeActivite_S40_G30_11 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G30_12 = "S40.G30.12";
        public const string Donnee_PeriodeActivite_S40_G30_12_001 = SousGroupe_PeriodeActivite_S40_G30_12 + ".001";
        public const string SousGroupe_PeriodeActivite_S40_G30_20 = "S40.G30.20";
        public const string Donnee_PeriodeActivite_S40_G30_20_001 = SousGroupe_PeriodeActivite_S40_G30_20 + ".001";
        public const string Donnee_PeriodeActivite_S40_G30_30_001_001 = "S40.G30.30.001.001";
        public const string Donnee_PeriodeActivite_S40_G30_35_004_001 = "S40.G30.35.004.001";
        public const string Donnee_PeriodeActivite_S40_G30_35_005_001 = "S40.G30.35.005.001";
        public const string Donnee_PeriodeActivite_S40_G30_36_001 = "S40.G30.36.001";
        public const string Donnee_PeriodeActivite_S40_G30_36_002_001 = "S40.G30.36.002.001";
        /// <summary>
        /// For cahiers ordered after V01R03, GetDonnee_MontantRemunerationRetenuCalculReduction
        /// returns the ".002" item of this group, "S40.G30.40.002". Cahiers up to V01R03 get the
        /// same tail under "S65.G30.40".
        /// </summary>
        public const string Groupe_PeriodeActivite_S40_G30_40 = "S40.G30.40";
        public const string Donnee_PeriodeActivite_S40_G30_40_001 = Groupe_PeriodeActivite_S40_G30_40 + ".001";
        public const string Donnee_PeriodeActivite_S40_G30_40_002 = Groupe_PeriodeActivite_S40_G30_40 + ".002";
        public const string Donnee_PeriodeActivite_S40_G30_40_003 = Groupe_PeriodeActivite_S40_G30_40 + ".003";
        public const string Donnee_PeriodeActivite_S40_G30_40_004 = Groupe_PeriodeActivite_S40_G30_40 + ".004";
        public const string Donnee_PeriodeActivite_S40_G30_40_005 = Groupe_PeriodeActivite_S40_G30_40 + ".005";
        public const string Donnee_PeriodeActivite_S40_G30_40_006 = Groupe_PeriodeActivite_S40_G30_40 + ".006";
        // V01R04-1 début
        public const string Groupe_PeriodeActivite_S40_G40_00 = "S40.G40.00";
        public const string Donnee_PeriodeActivite_S40_G40_00_063_001 = Groupe_PeriodeActivite_S40_G40_00 + ".063.001";
        public const string Donnee_PeriodeActivite_S40_G40_00_066_001 = Groupe_PeriodeActivite_S40_G40_00 + ".066.001";
        public const string Donnee_PeriodeActivite_S40_G40_00_073_001 = Groupe_PeriodeActivite_S40_G40_00 + ".073.001";
        public const string Donnee_PeriodeActivite_S40_G40_00_035_001 = Groupe_PeriodeActivite_S40_G40_00 + ".035.001";
        public const string Donnee_PeriodeActivite_S40_G40_05_036 = "S40.G40.05.036";
        public const string Donnee_PeriodeActivite_S40_G40_05_037_001 = "S40.G40.05.037.001";
        // V02R06-05 Début
        public const string Donnee_PeriodeActivite_S40_G40_10_043 = "S40.G40.10.043";
        public const string Donnee_PeriodeActivite_S40_G40_10_044_001 = "S40.G40.10.044.001";
        // V02R06-05 Fin
        #endregion
        #region Chapitre S41 : Période d'activité
        public const string Groupe_PeriodeActivite_S41 = "S41.G01.00";
        /// <summary>
        /// The S41 end date has its own literal, "S41.G01.00.003". This region also holds the two
        /// supplementary-regime code pairs that the version methods choose between.
        /// </summary>
        public const string Donnee_PeriodeActivite_S41_DateFin = "S41.G01.00.003";
        /// <summary>
        /// This is the S41 form of the supplementary-regime group. GetGroupe_RegimeComplementaire
        /// returns it only when the cahier equals V01R04 exactly.
        /// </summary>
        public const string Groupe_RegimeComplementaire = "S41.G01.01"; // Déplacé dans S44 en V01R05
        public const string Donnee_RegimeComplementaire_Code = "S41.G01.01.001";
        /// <summary>
        /// This is a value rather than a code. "90000" is the supplementary-regime code named Sans.
        /// </summary>
        public const string Valeur_RegimeComplementaire_Sans = "90000";
        /// <summary>
        /// These hold the same strings as Groupe_AGIRCARCCO_S44 ("S44.G03.00") and
        /// Donnee_AGIRCARCCO_S44_G03_05_001 ("S44.G03.05.001"). The two version methods return this
        /// pair for every cahier other than V01R04.
        /// </summary>
        public const string Groupe_RegimeComplementaireV01 = "S44.G03.00";
        public const string Donnee_RegimeComplementaire_CodeV01 = "S44.G03.05.001";
        // V01R04-1 fin
        #endregion
        #region Chapitre S42 : Retraite Ircantec (Supprimé en V01R05)
        public const string Groupe_RetraiteIRCANTEC_S42 = "S42.G05.05";
        public const string Donnee_RetraiteIRCANTEC_S42_G05_05_001_002 = Groupe_RetraiteIRCANTEC_S42 + ".001.002";
        public const string Donnee_RetraiteIRCANTEC_S42_G05_05_008_001 = Groupe_RetraiteIRCANTEC_S42 + ".008.001";
        public const string Donnee_RetraiteIRCANTEC_S42_G05_05_008_002 = Groupe_RetraiteIRCANTEC_S42 + ".008.002";
        /// <summary>
        /// GetCodeRubrique returns this ".009" item, "S42.G05.05.009", for
        /// Donnee_PeriodeActivite_CodeIRCANTEC. It returns the group itself for Groupe_Ircantec.
        /// </summary>
        public const string Donnee_RetraiteIRCANTEC_S42_G05_05_009 = Groupe_RetraiteIRCANTEC_S42 + ".009";
        public const string SousGroupe_RetraiteIRCANTEC_S42_G05_06 = "S42.G05.06";
        /// <summary>
        /// This is defined as Groupe_RetraiteIRCANTEC_S42, so the two names always hold the same
        /// string, "S42.G05.05".
        /// </summary>
        public const string SousGroupe_RetraiteIRCANTEC_S42_G05_05 = Groupe_RetraiteIRCANTEC_S42;
        public const string SousGroupe_RetraiteIRCANTEC_S42_G05_10 = "S42.G05.10";
        public const string Donnee_RetraiteIRCANTEC_S42_G05_10_003_001 = SousGroupe_RetraiteIRCANTEC_S42_G05_10 + ".003.001";
        #endregion
        #region Chapitre S43 : Cnracl et Fonds spécial des pensions des ouvriers des établissements industriels de l'Etat (FSPOEIE)
        /// <summary>
        /// The S43 items build on "S43.G05.05"; for example, the ".017" item is "S43.G05.05.017".
        /// </summary>
        public const string Groupe_CnraclFspoeie_S43 = "S43.G05.05";
        public const string Donnee_CnraclFspoeie_S43_G05_05_001_001 = Groupe_CnraclFspoeie_S43 + ".001.001";
        public const string Donnee_CnraclFspoeie_S43_G05_05_017 = Groupe_CnraclFspoeie_S43 + ".017";
        public const string Donnee_CnraclFspoeie_S43_G05_05_018 = Groupe_CnraclFspoeie_S43 + ".018";
        public const string Donnee_CnraclFspoeie_S43_G05_05_019 = Groupe_CnraclFspoeie_S43 + ".019";
        #endregion
        #region Chapitre S44 : Agirc/Arrco
        /// <summary>
        /// GetCodeRubrique returns this S44 group for Groupe_AgircArrco. It returns its sub-group
        /// item "S44.G03.05.001" for Donnee_PeriodeActivite_CodeAgircArrco.
        /// </summary>
        public const string Groupe_AGIRCARCCO_S44 = "S44.G03.00";
        public const string Donnee_AGIRCARCCO_S44_G03_00_001 = Groupe_AGIRCARCCO_S44 + ".001";
        public const string SousGroupe_AGIRCARCCO_S44_G03_05 = "S44.G03.05";
        public const string Donnee_AGIRCARCCO_S44_G03_05_001 = SousGroupe_AGIRCARCCO_S44_G03_05 + ".001";
        public const string Donnee_AGIRCARCCO_S44_G03_05_002 = SousGroupe_AGIRCARCCO_S44_G03_05 + ".002";
        /// <summary>
        /// The G10.10 items are full literals and do not reuse Groupe_AGIRCARCCO_S44_G10_10. A
        /// change to that group constant would not reach them.
        /// </summary>
        public const string Groupe_AGIRCARCCO_S44_G10_10 = "S44.G10.10";
        public const string Donnee_AGIRCARCCO_S44_G10_10_001 = "S44.G10.10.001";
        public const string Donnee_AGIRCARCCO_S44_G10_10_002_001 = "S44.G10.10.002.001";
        public const string Donnee_AGIRCARCCO_S44_G40_05_001 = "S44.G40.05.001";
        public const string Donnee_AGIRCARCCO_S44_G40_05_003_001 = "S44.G40.05.003.001";
        #endregion
        #region Chapitre S45 : Organisme prévoyance
        public const string Groupe_Prevoyance_S45 = "S45.G01.00";
        public const string Donnee_Prevoyance_S45_G01_00_001_001 = Groupe_Prevoyance_S45 + ".001.001";
        public const string SousGroupe_Prevoyance_S45_G01_05 = "S45.G01.05";
        public const string Donnee_Prevoyance_S45_G01_05_001_002 = SousGroupe_Prevoyance_S45_G01_05 + ".001.002";
        public const string SousGroupe_Prevoyance_S45_G05_00 = "S45.G05.00";
        public const string Donnee_Prevoyance_S45_G05_00_001 = SousGroupe_Prevoyance_S45_G05_00 + ".001";
        public const string Donnee_Prevoyance_S45_G05_00_002 = SousGroupe_Prevoyance_S45_G05_00 + ".002";
        public const string Donnee_Prevoyance_S45_G05_00_003 = SousGroupe_Prevoyance_S45_G05_00 + ".003";
        /// <summary>
        /// Items .004 to .006 are literals rather than SousGroupe_Prevoyance_S45_G05_00 plus a
        /// suffix. They still end up under the same "S45.G05.00" prefix as items .001 to .003.
        /// </summary>
        public const string Donnee_Prevoyance_S45_G05_00_004 = "S45.G05.00.004";
        public const string Donnee_Prevoyance_S45_G05_00_005 = "S45.G05.00.005";
        public const string Donnee_Prevoyance_S45_G05_00_006 = "S45.G05.00.006";
        public const string SousGroupe_Prevoyance_Evenement_S45_G05_05 = "S45.G05.05";
        public const string Donnee_Prevoyance_S45_G05_05_001 = "S45.G05.05.001";
        public const string Donnee_Prevoyance_S45_G05_05_002 = "S45.G05.05.002";
        public const string SousGroupe_Prevoyance_Periode_S45_G05_10 = "S45.G05.10";
        public const string Donnee_Prevoyance_S45_G05_10_001 = "S45.G05.10.001";  // Déplacé dans "S45.G05.20.001" en V01R05
        public const string Donnee_Prevoyance_S45_G05_10_002 = "S45.G05.10.002";  // Déplacé dans "S45.G05.20.002" en V01R05
        public const string Donnee_Prevoyance_S45_G05_20_001 = "S45.G05.20.001";
        public const string Donnee_Prevoyance_S45_G10_00_006 = "S45.G10.00.006";  // Supprimé en V01R05
        public const string Donnee_Prevoyance_S45_G10_05_003_001 = "S45.G10.05.003.001"; // Supprimé en V01R05
        public const string SousGroupe_Prevoyance_S45_G05_15 = "S45.G05.15";
        public const string Donnee_Prevoyance_S45_G05_15_009_001 = "S45.G05.15.009.001";
        public const string SousGroupe_Prevoyance_S45_G05_20 = "S45.G05.20";   // Périodicité
        public const string SousGroupe_Prevoyance_S45_G05_25 = "S45.G05.25";
        #endregion
        #region Chapitre S46 : Période de non activité (Supprimée en V01R05)
        /// <summary>
        /// S46 keeps only its group and its end-date item, both written as literals.
        /// </summary>
        public const string Groupe_PeriodeNonActivite_S46 = "S46.G01.00";
        public const string Donnee_PeriodeNonActivite_S46_DateFin = "S46.G01.00.003";
        #endregion
        #region Chapitre S47 : Hygiène & Sécurité (Supprimé en V01R05 : Fusionné dans S50 Assurance Chômage)
        /// <summary>
        /// In S47, only the G05.05 item is built by concatenation on this group. The G20, G40, G45
        /// and G55 items are written in full.
        /// </summary>
        public const string Groupe_S47 = "S47.G05.05";
        public const string Donnee_S47_G05_05_001_001 = Groupe_S47 + ".001.001";
        public const string Donnee_S47_G20_10_001_001 = "S47.G20.10.001.001";
        public const string Donnee_S47_G40_05_001_001 = "S47.G40.05.001.001";
        public const string Donnee_S47_G45_05_001_001 = "S47.G45.05.001.001";
        public const string Donnee_S47_G55_05_002_001 = "S47.G55.05.002.001";                 // Sous-groupe Isolé
        #endregion
        #region Chapitre S48 : Assurance Chômage (Fusion de S47 et S47 en V01R05)
        /// <summary>
        /// The root "S48" is declared here, but the group and most items below are full literals
        /// that do not derive from it. Only the G47 and G55 sub-group items are built by appending
        /// a suffix.
        /// </summary>
        public const string Racine_AssuranceChomage_S48 = "S48";
        public const string Groupe_AssuranceChomage_S48 = "S48.G10.00";
        public const string Donnee_AssuranceChomage_S48_G10_00_015 = "S48.G10.00.015";
        public const string Donnee_AssuranceChomage_S48_G10_00_016 = "S48.G10.00.016";
        public const string Donnee_AssuranceChomage_S48_G10_00_017 = "S48.G10.00.017";
        /// <summary>
        /// This equals Rubrique_Salarie_PeriodeActivite_SalaireBrutAssuranceChomage,
        /// "S48.G10.00.018".
        /// </summary>
        public const string Donnee_AssuranceChomage_S48_G10_00_018 = "S48.G10.00.018";
        public const string Donnee_AssuranceChomage_S48_G10_00_019 = "S48.G10.00.019";
        public const string Donnee_AssuranceChomage_S48_G10_02_001 = "S48.G10.02.001";
        public const string Donnee_AssuranceChomage_S48_G16_05_001 = "S48.G16.05.001";
        public const string Donnee_AssuranceChomage_S48_G16_05_002 = "S48.G16.05.002";
        public const string SousGroupe_AssuranceChomage_S48_G47_06 = "S48.G47.06";
        public const string Donnee_AssuranceChomage_S48_G47_06_001 = SousGroupe_AssuranceChomage_S48_G47_06 + ".001";
        public const string Donnee_AssuranceChomage_S48_G47_06_003_001 = SousGroupe_AssuranceChomage_S48_G47_06 + ".003.001";
        public const string Donnee_AssuranceChomage_S48_G47_06_003_002 = SousGroupe_AssuranceChomage_S48_G47_06 + ".003.002";
        public const string SousGroupe_AssuranceChomage_S48_G47_15 = "S48.G47.15";
        public const string SousGroupe_AssuranceChomage_S48_G55_00 = "S48.G55.00";
        /// <summary>
        /// This equals Rubrique_Salarie_AEDMotifRuptureContraTravail, "S48.G55.00.001". The value
        /// "100" on the next line is named for this item.
        /// </summary>
        public const string Donnee_AssuranceChomage_S48_G55_00_001 = SousGroupe_AssuranceChomage_S48_G55_00 + ".001";
        public const string Valeur_AssuranceChomage_S48_G55_00_001_Pap = "100";
        public const string Donnee_AssuranceChomage_S48_G55_00_002_001 = SousGroupe_AssuranceChomage_S48_G55_00 + ".002.001";  // V01R05-16
        public const string Donnee_AssuranceChomage_S48_G55_00_002_002 = SousGroupe_AssuranceChomage_S48_G55_00 + ".002.002";  // V01R05-16
        public const string Donnee_AssuranceChomage_S48_G55_00_003 = SousGroupe_AssuranceChomage_S48_G55_00 + ".003";
        public const string Donnee_AssuranceChomage_S48_G55_00_004 = SousGroupe_AssuranceChomage_S48_G55_00 + ".004";
        public const string Donnee_AssuranceChomage_S48_G55_00_005 = SousGroupe_AssuranceChomage_S48_G55_00 + ".005";
        public const string Donnee_AssuranceChomage_S48_G55_00_008 = SousGroupe_AssuranceChomage_S48_G55_00 + ".008";
        public const string Donnee_AssuranceChomage_S48_G55_00_010 = SousGroupe_AssuranceChomage_S48_G55_00 + ".010";
        public const string Donnee_AssuranceChomage_S48_G55_00_017 = SousGroupe_AssuranceChomage_S48_G55_00 + ".017";
        public const string SousGroupe_AssuranceChomage_S48_G55_05 = "S48.G55.05";
        public const string Donnee_AssuranceChomage_S48_G55_05_001 = SousGroupe_AssuranceChomage_S48_G55_05 + ".001";
        public const string Donnee_AssuranceChomage_S48_G55_05_002_001 = SousGroupe_AssuranceChomage_S48_G55_05 + ".002.001";  // V01R05-16
        public const string Donnee_AssuranceChomage_S48_G55_05_002_002 = SousGroupe_AssuranceChomage_S48_G55_05 + ".002.002";  // V01R05-16
        public const string SousGroupe_AssuranceChomage_S48_G55_10 = "S48.G55.10";
        public const string Donnee_AssuranceChomage_S48_G55_10_002 = SousGroupe_AssuranceChomage_S48_G55_10 + ".002";
        public const string SousGroupe_AssuranceChomage_S48_G55_15 = "S48.G55.15";
        #endregion
        #region Chapitre S49 : CPRPSNCF
        /// <summary>
        /// The two S49 groups are siblings; only G61.10 has a derived item, "S49.G61.10.001".
        /// </summary>
        public const string Groupe_CPRPSNCF_S49_G61_05 = "S49.G61.05";
        public const string Groupe_CPRPSNCF_S49_G61_10 = "S49.G61.10";
        public const string Donnee_CPRPSNCF_S49_G61_10_001 = Groupe_CPRPSNCF_S49_G61_10 + ".001";
        public const string Donnee_CPRPSNCF_S49_G69_00_001 = "S49.G69.00.001";
        #endregion
        #region Chapitre S52 : MSA, CMSS des fonctionnaires territoriaux (Mutualité Sociale Agricole)
        /// <summary>
        /// The S52 group and sub-group each carry one item, for example "S52.G01.05.001".
        /// </summary>
        public const string Groupe_MSA_S52_G01_00 = "S52.G01.00";
        public const string Donnee_MSA_S52_G01_00_001_001 = Groupe_MSA_S52_G01_00 + ".001.001";
        public const string SousGroupe_MSA_S52_G01_05 = "S52.G01.05";
        public const string Donnee_MSA_S52_G01_05_001 = SousGroupe_MSA_S52_G01_05 + ".001";
        #endregion
        #region Chapitre S53 : RAFP
        public const string Groupe_RAFP_S53 = "S53.G01.00";
        public const string Donnee_RAFP_S53_G01_00_007_001 = Groupe_RAFP_S53 + ".007.001";
        #endregion
        #region Chapitre S54 : CNBF
        /// <summary>
        /// The CNBF chapter has only its group code, "S54.G05.05".
        /// </summary>
        public const string Groupe_CNBF_S54 = "S54.G05.05";
        #endregion
        #region Chapitre S56 : CIBTP
        // V01R05-09
        public const string Groupe_CIBTP_S56 = "S56.G01.00";
        public const string Donnee_CIBTP_S56_G01_00_007 = Groupe_CIBTP_S56 + ".007";
        public const string Donnee_CIBTP_S56_G01_00_008 = Groupe_CIBTP_S56 + ".008";
        public const string Donnee_CIBTP_S56_G01_00_024_001 = Groupe_CIBTP_S56 + ".024.001";
        public const string Donnee_CIBTP_S56_G01_00_025_001 = Groupe_CIBTP_S56 + ".025.001";
        #endregion
        #region Chapitre S60 : Période d'inactivité
        // Groupe S60
        public const string Groupe_Inactivite_S60_G05_00 = "S60.G05.00";
        /// <summary>
        /// Items ".001" to ".003" of "S60.G05.00" are what GetCodeRubrique returns for the
        /// inactivity motive, start and end. Together with ".004", they equal the four
        /// Rubrique_Salarie_PeriodeInactivite_* constants.
        /// </summary>
        public const string Donnee_Inactivite_S60_G05_00_001 = Groupe_Inactivite_S60_G05_00 + ".001";
        public const string Donnee_Inactivite_S60_G05_00_002 = Groupe_Inactivite_S60_G05_00 + ".002";
        public const string Donnee_Inactivite_S60_G05_00_003 = Groupe_Inactivite_S60_G05_00 + ".003";
        public const string Donnee_Inactivite_S60_G05_00_004 = Groupe_Inactivite_S60_G05_00 + ".004";
        public const string Donnee_Inactivite_S60_G05_15_003_001 = "S60.G05.15.003.001"; // Supprimée en V01R05
        public const string Donnee_Inactivite_S60_G05_42_002_001 = "S60.G05.42.002.001"; // Supprimée en V01R05
        public const string Donnee_Inactivite_S60_G05_47_004_001 = "S60.G05.47.004.001"; // Supprimée en V01R05
        #endregion
        #region Chapitre S65 : Groupe "Bloc d'informations facultatives destinées aux logiciels de paie"
        /// <summary>
        /// For cahiers up to V01R03, GetDonnee_MontantRemunerationRetenuCalculReduction appends
        /// ".002" to this group, giving "S65.G30.40.002".
        /// </summary>
        public const string Groupe_GroupeFillon_S65_G30_40 = "S65.G30.40";
        public const string Groupe_Penibilite_S65_G40_00 = "S65.G40.00";
        public const string Groupe_ElectionsPrudHomales_S65 = "S65.G40.05";
        public const string Donnee_AssuranceMaladie_S65_G40_10_023_001 = "S65.G40.10.023.001";
        public const string Donnee_AssuranceMaladie_S65_G40_10_023_002 = "S65.G40.10.023.002";
        public const string Donnee_AssuranceMaladie_S65_G40_10_023_003 = "S65.G40.10.023.003";
        public const string SousGroupe_CotisationCnraclFspoeie_S65_G43_05 = "S65.G43.05";        // V01R04-1
        /// <summary>
        /// GetDonnee_NatureExonerationCnraclFspoeie appends ".001.001" to this sub-group for
        /// cahiers up to V01R01, and ".001" for later ones.
        /// </summary>
        public const string SousGroupe_ExonerationCnraclFspoeie_S65_G43_07 = "S65.G43.07";       // V01R04-1
        public const string Donnee_AutreCotisationCnraclFspoeie_S65_G43_10_001 = "S65.G43.10.001"; // V01R04-1
        public const string Donnee_AutreCotisationCnraclFspoeie_S65_G43_10_002_001 = "S65.G43.10.002.001"; // V01R04-1
        public const string Donnee_AutreCotisationCnraclFspoeie_S65_G43_10_005 = "S65.G43.10.005"; // V01R04-1
        public const string Donnee_AutreCotisationCnraclFspoeie_S65_G43_10_006 = "S65.G43.10.006"; // V01R04-1
        /// <summary>
        /// The SRE items are all full literals. The G47.00 and G47.60 groups have no group constant
        /// of their own.
        /// </summary>
        public const string Donnee_TraitementSRE_S65_G47_00_001_001 = "S65.G47.00.001.001";
        public const string Donnee_TraitementSRE_S65_G47_00_001_002 = "S65.G47.00.001.002";
        public const string Donnee_TraitementSRE_S65_G47_00_002_001 = "S65.G47.00.002.001";
        public const string Donnee_RepresentantSRE_S65_G47_60_002_001 = "S65.G47.60.002.001";
        public const string Donnee_RepresentantSRE_S65_G47_60_002_002 = "S65.G47.60.002.002";
        public const string Donnee_RepresentantSRE_S65_G47_60_003_001 = "S65.G47.60.003.001";
        public const string Donnee_RepresentantSRE_S65_G47_60_003_002 = "S65.G47.60.003.002";
        public const string Donnee_RepresentantSRE_S65_G47_60_003_003 = "S65.G47.60.003.003";
        public const string Donnee_CotisationRAFP_S65_G53_05_009_001 = "S65.G53.05.009.001";
        public const string Donnee_RachatCPRPSNCFP_S65_G61_00_001 = "S65.G61.00.001";
        public const string Donnee_RachatCPRPSNCFP_S65_G61_00_003_001 = "S65.G61.00.003.001";
        /// <summary>
        /// These two penibility groups sit alongside Groupe_Penibilite_S65_G40_00 above. They are
        /// three distinct strings.
        /// </summary>
        public const string Groupe_Penibilite_S65_G05_00 = "S65.G05.00"; // V01R05-185
        public const string Groupe_Penibilite_S65_G05_05 = "S65.G05.05"; // V01R05-185
        #endregion
        #region Chaptire S70 : Revenus distribués
        public const string Racine_Honoraires_S70 = "S70";
        public const string Groupe_Honoraires_S70 = Racine_Honoraires_S70 + ".G05.00";
        public const string Groupe_Honoraires_S70_Beneficiaires = Racine_Honoraires_S70 + ".G10.00";
        public const string Groupe_Honoraires_S70_AvantagesEnNature = Racine_Honoraires_S70 + ".G10.05";
        public const string Groupe_Honoraires_S70_Indemnites = Racine_Honoraires_S70 + ".G10.10";
        public const string Groupe_Honoraires_S70_Remunerations = Racine_Honoraires_S70 + ".G10.15";
        public const string Donnee_Honoraires_S70_G05_00_001 = Groupe_Honoraires_S70 + ".001";
        public const string Donnee_Honoraires_S70_G05_00_002 = Groupe_Honoraires_S70 + ".002";
        public const string Donnee_Honoraires_S70_G10_00_002_001 = Groupe_Honoraires_S70_Beneficiaires + ".002.001";
        public const string Donnee_Honoraires_S70_G10_00_002_002 = Groupe_Honoraires_S70_Beneficiaires + ".002.002";
        public const string Donnee_Honoraires_S70_G10_00_003_001 = Groupe_Honoraires_S70_Beneficiaires + ".003.001";
        public const string Donnee_Honoraires_S70_G10_00_003_002 = Groupe_Honoraires_S70_Beneficiaires + ".003.002";
        public const string Donnee_Honoraires_S70_G10_00_003_003 = Groupe_Honoraires_S70_Beneficiaires + ".003.003";
        public const string Donnee_Honoraires_S70_G10_05_001 = Groupe_Honoraires_S70_AvantagesEnNature + ".001";
        public const string Donnee_Honoraires_S70_G10_05_002 = Groupe_Honoraires_S70_AvantagesEnNature + ".002";
        public const string Donnee_Honoraires_S70_G10_10_001 = Groupe_Honoraires_S70_Indemnites + ".001";
        public const string Donnee_Honoraires_S70_G10_10_002 = Groupe_Honoraires_S70_Indemnites + ".002";
        public const string Donnee_Honoraires_S70_G10_15_001 = Groupe_Honoraires_S70_Remunerations + ".001";
        public const string Donnee_Honoraires_S70_G10_15_002 = Groupe_Honoraires_S70_Remunerations + ".002";
        #endregion
        #region Chapitre S80 : Etablissement
        public const string Racine_Etablissement_S80 = "S80";
            /// <summary>
            /// Indentation in this region mirrors nesting, with items indented under their group or
            /// sub-group. Every code is still a plain class-level const, and the indentation has no
            /// effect on compilation.
            /// </summary>
            public const string Groupe_Etablissement_S80 = "S80.G01.00";
                public const string Donnee_Etablissement_S80_Nic = "S80.G01.00.001.002";
                public const string Donnee_Etablissement_S80_Effectif3112 = "S80.G01.00.004.001";
                public const string Donnee_Etablissement_S80_SansSalarie = "S80.G01.00.004.002";
                public const string Donnee_Etablissement_S80_Naf = "S80.G01.00.006";
                public const string Donnee_Etablissement_S80_G01_00_007_001 = "S80.G01.00.007.001";
                public const string Donnee_Etablissement_S80_G01_00_007_002 = "S80.G01.00.007.002";
                public const string SousGroupe_S80_G01_01 = "S80.G01.01";
                    public const string Donnee_S80_G01_01_Organisme = SousGroupe_S80_G01_01 + ".001";
                    public const string Donnee_S80_G01_01_ReferenceContrat = SousGroupe_S80_G01_01 + ".002";
                public const string SousGroupe_S80_G01_02 = "S80.G01.02";
            public const string SousGroupe_S80_G45_05 = "S80.G45.05";
                public const string Donnee_S80_G45_05_001 = SousGroupe_S80_G45_05 + ".001";
                public const string Donnee_S80_G45_05_NatureCotisation = SousGroupe_S80_G45_05 + ".002";
            /// <summary>
            /// For cahiers after V01R01, the GetDonnee_CodeAssujettissement* and formation methods
            /// append ".001", ".003", ".005" or ".006" to this sub-group. Items ".002", ".004" and
            /// ".007" to ".009" are declared directly below.
            /// </summary>
            public const string SousGroupe_S80_G62_00 = "S80.G62.00";
                public const string Donnee_Etablissement_S80_G62_00_002 = SousGroupe_S80_G62_00 + ".002";
                public const string Donnee_Etablissement_S80_G62_00_004 = SousGroupe_S80_G62_00 + ".004";
                public const string Donnee_Etablissement_S80_G62_00_007 = SousGroupe_S80_G62_00 + ".007";            // V01R05-20
                public const string Donnee_Etablissement_S80_G62_00_008 = SousGroupe_S80_G62_00 + ".008";            // V01R05-20
                public const string Donnee_Etablissement_S80_G62_00_009 = SousGroupe_S80_G62_00 + ".009";            // V01R05-20
        #endregion
        #region Chapitre S85 : Paiement des cotisations et contributions
        public const string Groupe_Paiement_S85 = "S85.G91.00";
            public const string Donnee_Paiement_S85_G91_00_002_001 = Groupe_Paiement_S85 + ".002.001";
            public const string Donnee_Paiement_S85_G91_00_003_001 = Groupe_Paiement_S85 + ".003.001";
        #endregion
        #region Chapitre S90 : Contrôles globaux
        // Total
        public const string Racine_TotalEnvoi_S90 = "S90";
        /// <summary>
        /// The two S90 totals are "S90.G01.00.001" and "S90.G01.00.002", named for the total of
        /// rubriques and the total of structures.
        /// </summary>
        public const string Groupe_TotalEnvoi_S90 = "S90.G01.00";
        public const string Rubrique_TotalRubriques = Groupe_TotalEnvoi_S90 + ".001";
        public const string Rubrique_TotalStructures = Groupe_TotalEnvoi_S90 + ".002";
        #endregion
        #endregion
        #region Rubriques DADSU
        #region Rubriques DADSU Chapitre "S20" : Déclaration
        /// <summary>
        /// The DADSU rubrique names below are a second naming of codes, mostly written as literals.
        /// Several repeat a Donnee_* string exactly; for instance, this SIREN equals
        /// Donnee_Declaration_S20_Siren, "S20.G01.00.001".
        /// </summary>
        public const string Rubrique_Declaration_Siren = "S20.G01.00.001";
        public const string Rubrique_Declaration_RaisonSociale = "S20.G01.00.002";
        public const string Rubrique_Declaration_DateDebut = "S20.G01.00.003.001";
        public const string Rubrique_Declaration_DateFin = "S20.G01.00.003.002";
        public const string Rubrique_Declaration_NicEtablissementSiege = "S20.G01.00.008";
        /// <summary>
        /// The depositing establishment's NIC is in group G05.00 ("S20.G05.00.010"), not in G01.00
        /// like the other declaration items here.
        /// </summary>
        public const string Rubrique_Declaration_NicEtablissementDeposant = "S20.G05.00.010";
        public const string Rubrique_Declaration_DateDebutRattachement = "S20.G01.00.006.001";
        public const string Rubrique_Declaration_DateFinRattachement = "S20.G01.00.006.002";
        #endregion
        #region Rubriques DADSU Chapitre "S30" et "S40" : Salarié
        /// <summary>
        /// The employee code is the ".019" item. The ".001" item just below is named for the social
        /// security number.
        /// </summary>
        public const string Rubrique_Salarie_Code = "S30.G01.00.019";
        public const string Rubrique_Salarie_NoSS = "S30.G01.00.001";
        public const string Rubrique_Salarie_NomFamille = "S30.G01.00.002";
        public const string Rubrique_Salarie_Prenom = "S30.G01.00.003";
        public const string Rubrique_Salarie_NomUsage = "S30.G01.00.004";
        public const string Rubrique_Salarie_PrenomUsage = "S30.G01.00.005";
        public const string Rubrique_Salarie_Surnom = "S30.G01.00.006";
        public const string Rubrique_Salarie_Civilite = "S30.G01.00.007";
        public const string Rubrique_Salarie_DateNaissance = "S30.G01.00.009";
        public const string Rubrique_Salarie_CommuneNaissance = "S30.G01.00.010";
        public const string Rubrique_Salarie_DepartementNaissance = "S30.G01.00.011";
        public const string Rubrique_Salarie_PaysNaissance = "S30.G01.00.012";
        public const string Rubrique_Salarie_PaysNationalite = "S30.G01.00.013";
        /// <summary>
        /// Although listed under the employee region, this and the gross unemployment-insurance pay
        /// further down are S48 codes. The period, contract, status and regime items are S40 codes.
        /// </summary>
        public const string Rubrique_Salarie_AEDMotifRuptureContraTravail = "S48.G55.00.001";
        public const string Rubrique_Salarie_PeriodeActivite_DateDebut = "S40.G01.00.001";
        public const string Rubrique_Salarie_PeriodeActivite_MotifDebut = "S40.G01.00.002.001";
        public const string Rubrique_Salarie_PeriodeActivite_DateFin = "S40.G01.00.003";
        public const string Rubrique_Salarie_PeriodeActivite_MotifFin = "S40.G01.00.004.001";
        public const string Rubrique_Salarie_PeriodeActivite_NicEtablissement = "S40.G01.00.005";
        public const string Rubrique_CodePopulation = "S40.G10.00.005";
        public const string Rubrique_CodeDecalagePaie = "S40.G10.00.009.001";
        public const string Rubrique_Salarie_PeriodeActivite_CodePCS_ESE = "S40.G10.05.011.001";
        public const string Rubrique_Salarie_PeriodeActivite_StatutConventionnel = "S40.G10.05.015.001";
        public const string Rubrique_Salarie_PeriodeActivite_StatutAgircArrco = "S40.G10.05.015.002";
        /// <summary>
        /// "S40.G10.00.019" has no Donnee_* twin in the S40 region above, so this is its only name
        /// in the class.
        /// </summary>
        public const string Rubrique_Salarie_PeriodeActivite_MatriculeSalarie = "S40.G10.00.019";
        public const string Rubrique_Salarie_PeriodeActivite_CodeRegimeMaladie = "S40.G20.00.018.002";
        public const string Rubrique_Salarie_PeriodeActivite_CodeRegimeAT = "S40.G20.00.018.003";
        public const string Rubrique_Salarie_PeriodeActivite_CodeRegimeViellesse = "S40.G20.00.018.004";
        public const string Rubrique_Salarie_PeriodeActivite_NatureContratTravailDroitPrive = "S40.G10.05.012.001";
        public const string Rubrique_Salarie_PeriodeActivite_CodeIntituleContratTravailDroitPrive = "S40.G10.05.012.003";
        public const string Rubrique_Salarie_PeriodeActivite_SalaireBrutAssuranceChomage = "S48.G10.00.018";
        public const string Rubrique_Salarie_PeriodeActivite_CodeTravailFrontalierOuEtranger = "S40.G10.00.034.001";
        public const string Rubrique_Salarie_PeriodeActivite_CodeStatutFonctionPublique = "S40.G10.10.002.001";
        public const string Rubrique_Salarie_PeriodeActivite_StatutJuridique = "S40.G10.10.002.002";
        public const string Rubrique_Salarie_PeriodeActivite_CodeEmploisMultiples = "S40.G10.00.008.002";
        public const string Rubrique_Salarie_PeriodeActivite_PositionStatutaire = "S40.G10.10.024";
        public const string Rubrique_Salarie_PeriodeActivite_RevenusNet = "S40.G40.00.063.001";
        public const string Rubrique_Salarie_PeriodeActivite_AutresRevenus = "S40.G40.00.066.001";
        #endregion
        #region Rubriques DADSU Chapitre "S45" : Organisme prévoyance
        /// <summary>
        /// These five equal Donnee_Prevoyance_S45_G05_00_001 to _003 and _005 to _006. The
        /// organisation code "S45.G05.00.005" is also what GetCodeRubrique returns for
        /// Donnee_PeriodeActivite_CodeOrganismePrevoyance.
        /// </summary>
        public const string Rubrique_Salarie_ContratOrganismePeriode_ReferenceContrat = "S45.G05.00.001";
        public const string Rubrique_Salarie_ContratOrganismePeriode_CodeOptions = "S45.G05.00.002";
        public const string Rubrique_Salarie_ContratOrganismePeriode_CodePopulation = "S45.G05.00.003";
        public const string Rubrique_Salarie_ContratOrganismePeriode_CodeOrganisme = "S45.G05.00.005";
        public const string Rubrique_Salarie_ContratOrganismePeriode_DelegataireGestion = "S45.G05.00.006";
        #endregion
        #region Rubriques DADSU Chapitre "S60" : Période d'inactivité
        public const string Rubrique_Salarie_PeriodeInactivite_Motif = "S60.G05.00.001";
        public const string Rubrique_Salarie_PeriodeInactivite_DateDebut = "S60.G05.00.002";
        public const string Rubrique_Salarie_PeriodeInactivite_DateFin = "S60.G05.00.003";
        public const string Rubrique_Salarie_PeriodeInactivite_CodeDebutAnticipe = "S60.G05.00.004";
        #endregion
        #region Rubriques DADSU Chapitre "S80" : Etablissement
        /// <summary>
        /// SIREN and NIC are the two parts, ".001.001" and ".001.002", of a single item. The NIC
        /// equals Donnee_Etablissement_S80_Nic.
        /// </summary>
        public const string Rubrique_Etablissement_Siren = "S80.G01.00.001.001";
        public const string Rubrique_Etablissement_Nic = "S80.G01.00.001.002";
        public const string Rubrique_Etablissement_RaisonSociale = "S80.G01.00.002";
        public const string Rubrique_Etablissement_SansSalarie = "S80.G01.00.004.002";
        public const string Rubrique_Etablissement_Naf = "S80.G01.00.006";
        /// <summary>
        /// This equals Donnee_S80_G45_05_NatureCotisation. The item below equals
        /// Donnee_Etablissement_S80_G62_00_008.
        /// </summary>
        public const string Rubrique_Etablissement_CodeNatureCotisationOrganismePrevoyance = "S80.G45.05.002";
        public const string Rubrique_Etablissement_AssujettiParticipationEffortConstruction = "S80.G62.00.008";
        #endregion
        #region Rubriques DADSU Chapitre "S70" : Honoraires
        /// <summary>
        /// From here, most S70 rubrique names are aliases of the Donnee_Honoraires_* constants, so
        /// they always carry the same strings. The address parts and the two tax items further down
        /// are literals instead.
        /// </summary>
        public const string Rubrique_EtablissementVersantHonoraires_Nic = Donnee_Honoraires_S70_G05_00_001;
        public const string Rubrique_EtablissementVersantHonoraires_DateClotureExerciceComptable = Donnee_Honoraires_S70_G05_00_002;
        public const string Rubrique_BeneficiaireHonoraires_Siren = Donnee_Honoraires_S70_G10_00_003_001;
        public const string Rubrique_BeneficiaireHonoraires_Nic = Donnee_Honoraires_S70_G10_00_003_002;
        public const string Rubrique_BeneficiaireHonoraires_RaisonSociale = Donnee_Honoraires_S70_G10_00_003_003;
        public const string Rubrique_BeneficiaireHonoraires_Nom = Donnee_Honoraires_S70_G10_00_002_001;
        public const string Rubrique_BeneficiaireHonoraires_Prenom = Donnee_Honoraires_S70_G10_00_002_002;
        /// <summary>
        /// This is the ".001" item of the beneficiary group, "S70.G10.00.001". It has no
        /// Donnee_Honoraires_* twin.
        /// </summary>
        public const string Rubrique_BeneficiaireHonoraires_ProfessionQualite = Groupe_Honoraires_S70_Beneficiaires + ".001";
        /// <summary>
        /// The address parts are sub-items ".004.001" to ".004.017" of "S70.G10.00". Only the
        /// sub-items named here are defined.
        /// </summary>
        public const string Rubrique_BeneficiaireHonoraires_ComplementLocalisationConstruction = "S70.G10.00.004.001";
        public const string Rubrique_BeneficiaireHonoraires_NumeroExtensionNatureLibelleVoie = "S70.G10.00.004.006";
        public const string Rubrique_BeneficiaireHonoraires_InseeCommune = "S70.G10.00.004.007";
        public const string Rubrique_BeneficiaireHonoraires_DistributionLocalisationVoie = "S70.G10.00.004.009";
        public const string Rubrique_BeneficiaireHonoraires_Code_Postal = "S70.G10.00.004.010";
        public const string Rubrique_BeneficiaireHonoraires_Localite = "S70.G10.00.004.012";
        /// <summary>
        /// Dotted like every other code here ("S70.G10.00.004.013").
        /// </summary>
        public const string Rubrique_BeneficiaireHonoraires_CodePays = "S70.G10.00.004.013";
        public const string Rubrique_BeneficiaireHonoraires_CodeDistributionEtranger = "S70.G10.00.004.016";
        public const string Rubrique_BeneficiaireHonoraires_Destinataire = "S70.G10.00.004.017";
        /// <summary>
        /// The reduced-rate code and the author-rights VAT amount are the ".011" and ".013" items
        /// of the beneficiary group.
        /// </summary>
        public const string Rubrique_BeneficiaireHonoraires_CodeTauxReduitDispenseRetenueSource = "S70.G10.00.011";
        public const string Rubrique_BeneficiaireHonoraires_MontantTVADroitsAuteurs = "S70.G10.00.013";
        #region Rubriques DADSU Chapitre "S70" : Honoraires (Version V08R10 (V02R07) et < à V08R10)
        /// <summary>
        /// This is the layout the region names for V08R10 and below, with beneficiary items under
        /// "S70.G01.00". Compared with the "S70.G10.00" layout, the tails change: the beneficiary
        /// raison sociale moves from ".001" to ".003.003".
        /// </summary>
        public const string Groupe_HonorairesV08R10_S70 = "S70.G01.00";
        public const string Rubrique_HonorairesV08R10_RaisonSocialeBeneficiaire = Groupe_HonorairesV08R10_S70 + ".001";
        public const string Rubrique_HonorairesV08R10_NomBeneficiaire = Groupe_HonorairesV08R10_S70 + ".002.001";
        public const string Rubrique_HonorairesV08R10_PrenomBeneficiaire = Groupe_HonorairesV08R10_S70 + ".002.002";
        public const string Rubrique_HonorairesV08R10_SirenBeneficiaire = Groupe_HonorairesV08R10_S70 + ".003.001";
        public const string Rubrique_HonorairesV08R10_NicBeneficiaire = Groupe_HonorairesV08R10_S70 + ".003.002";
        public const string Rubrique_HonorairesV08R10_ActiviteBeneficiaire = Groupe_HonorairesV08R10_S70 + ".005";
        /// <summary>
        /// In this layout, the paying establishment's NIC is item ".014" of the beneficiary group.
        /// In the newer layout it has its own group, "S70.G05.00.001".
        /// </summary>
        public const string Rubrique_HonorairesV08R10_NicEtablissement = Groupe_HonorairesV08R10_S70 + ".014";
        #endregion
        #region Rubriques DADSU Chapitre "S70" : Honoraires (Version >= V08R10 (V02R07))
        /// <summary>
        /// These group constants hold the same strings as Groupe_Honoraires_S70 and
        /// Groupe_Honoraires_S70_Beneficiaires. The items below match the corresponding
        /// Donnee_Honoraires_* constants one for one.
        /// </summary>
        public const string Groupe_HonorairesEtablissement_S70 = "S70.G05.00";
        public const string Rubrique_Honoraires_NicEtablissement = Groupe_HonorairesEtablissement_S70 + ".001";
        public const string Groupe_HonorairesBeneficiaire_S70 = "S70.G10.00";
        public const string Rubrique_Honoraires_NomBeneficiaire = Groupe_HonorairesBeneficiaire_S70 + ".002.001";
        public const string Rubrique_Honoraires_PrenomBeneficiaire = Groupe_HonorairesBeneficiaire_S70 + ".002.002";
        public const string Rubrique_Honoraires_SirenBeneficiaire = Groupe_HonorairesBeneficiaire_S70 + ".003.001";
        public const string Rubrique_Honoraires_NicBeneficiaire = Groupe_HonorairesBeneficiaire_S70 + ".003.002";
        public const string Rubrique_Honoraires_RaisonSocialeBeneficiaire = Groupe_HonorairesBeneficiaire_S70 + ".003.003";
        #endregion
        #endregion
        #endregion

        // V01R04 : Explication des évolutions des valeurs utilisées à partir de la V01R04
        #region Méthodes qui prennent en compte la version du cahier en fonction de la norme en vigueur
        /// <summary>
        ///     Méthode pour récupérer le groupe du régime complémentaire
        /// </summary>
        /// <param name="cahier">Cahier de la DADSU sélectionnée</param>
        /// <returns>Le bon groupe</returns>
        public static string GetGroupe_RegimeComplementaire(VersionDADSU_Cahier cahier)
        {
            // Only an exact match on V01R04 gives the S41 group "S41.G01.01". Any other cahier,
            // whether ordered before or after it, gets "S44.G03.00".
            if (cahier == VersionDADSU_Cahier.V01R04) return Groupe_RegimeComplementaire;
            return Groupe_RegimeComplementaireV01;
        }

        /// <summary>
        ///     Méthode pour récupérer le code du régime complémentaire
        /// </summary>
        /// <param name="cahier">Cahier de la DADSU sélectionnée</param>
        /// <returns>Le bon code rubrique</returns>
        public static string GetDonnee_RegimeComplementaire_Code(VersionDADSU_Cahier cahier)
        {
            // This uses the same rule as GetGroupe_RegimeComplementaire, so a group and a code
            // fetched for the same cahier always come from the same pair. V01R04 gives
            // "S41.G01.01.001", and every other cahier gives "S44.G03.05.001".
            if (cahier == VersionDADSU_Cahier.V01R04) return Donnee_RegimeComplementaire_Code;
            return Donnee_RegimeComplementaire_CodeV01;
        }

        /// <summary>
        ///     Méthode pour la base des régimes, des réductions
        /// </summary>
        /// <param name="cahier">Cahier de la DADSU sélectionnée</param>
        /// <returns>La bonne rubrique</returns>
        public static string GetDonnee_MontantRemunerationRetenuCalculReduction(VersionDADSU_Cahier cahier)
        {
            // The <= compares the enum's underlying values, so every cahier ordered at or before
            // V01R03 gets "S65.G30.40.002" and later ones get "S40.G30.40.002". The tail ".002"
            // stays the same; only the group changes.
            if (cahier <= VersionDADSU_Cahier.V01R03) return Groupe_GroupeFillon_S65_G30_40 + ".002";
            return Donnee_PeriodeActivite_S40_G30_40_002;
        }

        /// <summary>
        ///     Méthode pour la nature de l'exonération CNRACL ou FSPOEIE
        /// </summary>
        /// <param name="cahier">Cahier de la DADSU sélectionnée</param>
        /// <returns>La bonne rubrique</returns>
        public static string GetDonnee_NatureExonerationCnraclFspoeie(VersionDADSU_Cahier cahier)
        {
            if (cahier <= VersionDADSU_Cahier.V01R01) return SousGroupe_ExonerationCnraclFspoeie_S65_G43_07 + ".001.001";
            return SousGroupe_ExonerationCnraclFspoeie_S65_G43_07 + ".001";
        }
        /// <summary>
        /// Uses the same V01R01 threshold as the next three methods. Up to V01R01 the code is
        /// "S80.G62.05.001"; for later cahiers it moves into the sub-group as "S80.G62.00.001".
        /// </summary>
        public static string GetDonnee_CodeAssujettissementContributionApprentissage(VersionDADSU_Cahier cahier)
        {
            if (cahier <= VersionDADSU_Cahier.V01R01) return "S80.G62.05.001";
            return SousGroupe_S80_G62_00 + ".001";
        }
        public static string GetDonnee_CodeAssujettissementContributionSupplementaireApprentissage(VersionDADSU_Cahier cahier)
        {
            // Up to V01R01 the code is "S80.G62.05.003"; later cahiers get "S80.G62.00.003". Only
            // the group part differs.
            if (cahier <= VersionDADSU_Cahier.V01R01) return "S80.G62.05.003";
            return SousGroupe_S80_G62_00 + ".003";
        }
        public static string GetDonnee_CodeAssujettissementFormationContinue(VersionDADSU_Cahier cahier)
        {
            // Here the tail changes too: "S80.G62.10.001" up to V01R01 becomes "S80.G62.00.005".
            // Old and new codes therefore cannot be matched by swapping the group alone.
            if (cahier <= VersionDADSU_Cahier.V01R01) return "S80.G62.10.001";
            return SousGroupe_S80_G62_00 + ".005";
        }
        public static string GetDonnee_TotalBaseFormationProfessionnelContinueContratsCDD(VersionDADSU_Cahier cahier)
        {
            if (cahier <= VersionDADSU_Cahier.V01R01) return "S80.G62.10.002.001";
            return SousGroupe_S80_G62_00 + ".006";
        }
        #endregion
        /// <summary>
        ///     Méthode qui permet de récupérer le bon tag en fonction de la version de la DADSU courante
        /// </summary>
        /// <param name="versionDADSU">La version de la DADSU</param>
        /// <param name="rubrique">La rubrique dont ont veut récupérer le bon tag</param>
        /// <returns></returns>
        #region Méthodes gestion des rubriques en fonction des versions du cahier
        public static string GetCodeRubrique(VersionDADSU_Cahier versionDADSU, RubriqueDADSUEnum rubrique)
        {
            // result starts empty and is replaced only by a matching case. An enum value outside
            // the declared members, such as one made by casting an integer, therefore comes back
            // as an empty string rather than throwing. Every declared member has a case, listed in
            // the same order as the enum.
            string result = "";
            switch (rubrique)
            {
                // Each case assigns one constant defined above and then breaks. A member added to
                // RubriqueDADSUEnum without a matching case here would make the method return an
                // empty string for it.
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_DateDebutPeriode:
                    result = Donnee_PeriodeActivite_S40_G01_00_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_DateFinPeriode:
                    result = Donnee_PeriodeActivite_S40_G01_00_003;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_TotalHeuresPayees:
                    result = Donnee_PeriodeActivite_S40_G15_00_022_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseBruteSS:
                    result = Donnee_PeriodeActivite_S40_G28_05_029_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_RevenuActiviteNetImposable:
                    result = Donnee_PeriodeActivite_S40_G40_00_063_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_RemunerationMontantBrutExonere:
                    result = Donnee_PeriodeActivite_S40_G30_36_002_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_MontantReductionCotisationSalariale:
                    result = Donnee_PeriodeActivite_S40_G30_35_004_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_NatureEmploi:
                    result = Donnee_PeriodeActivite_S40_G10_00_010;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeNatureContratTravail:
                    result = Donnee_PeriodeActivite_S40_G10_05_012_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_StatutAgircArrco:
                    result = Donnee_PeriodeActivite_S40_G10_05_015_002;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_ModaliteTravail:
                    result = Donnee_PeriodeActivite_S40_G15_05_013_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_DureeTravailContractuelle:
                    result = Donnee_PeriodeActivite_S40_G15_05_025_003;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeAgircArrco:
                    result = Donnee_AGIRCARCCO_S44_G03_05_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeIRCANTEC:
                    result = Donnee_RetraiteIRCANTEC_S42_G05_05_009;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_CodeOrganismePrevoyance:
                    result = Donnee_Prevoyance_S45_G05_00_005;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeInactivite_CodeMotif:
                    result = Donnee_Inactivite_S60_G05_00_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeInactivite_DebutPeriode:
                    result = Donnee_Inactivite_S60_G05_00_002;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeInactivite_FinPeriode:
                    result = Donnee_Inactivite_S60_G05_00_003;
                    break;
                case RubriqueDADSUEnum.Donnee_Salarie_Adresse_NumeroLibelleVoie:
                    result = Donnee_Salarie_S30_G01_00_008_006;
                    break;
                case RubriqueDADSUEnum.Donnee_Salarie_Adresse_Complement:
                    result = Donnee_Salarie_S30_G01_00_008_001;
                    break;
                case RubriqueDADSUEnum.Donnee_Salarie_Adresse_CodePostal:
                    result = Donnee_Salarie_S30_G01_00_008_010;
                    break;
                case RubriqueDADSUEnum.Donnee_Salarie_Adresse_Localite:
                    result = Donnee_Salarie_S30_G01_00_008_012;
                    break;
                case RubriqueDADSUEnum.Donnee_Salarie_Adresse_CodePays:
                    result = Donnee_Salarie_S30_G01_00_008_013;
                    break;
                case RubriqueDADSUEnum.Groupe_Salarie:
                    // The three group cases return group codes rather than item codes:
                    // "S30.G01.00", "S40.G01.00" and "S60.G05.00". Callers receive both kinds of
                    // code from the same method.
                    result = Groupe_Salarie_S30;
                    break;
                case RubriqueDADSUEnum.Groupe_SalarieActivite:
                    result = Groupe_PeriodeActivite_S40;
                    break;
                case RubriqueDADSUEnum.Groupe_SalarieInactivite:
                    result = Groupe_Inactivite_S60_G05_00;
                    break;
                case RubriqueDADSUEnum.Donnee_Prevoyance_TotalCotisation:
                    result = Donnee_Prevoyance_S45_G05_15_009_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_NicEtablissementSalarie:
                    // This case and Donnee_PeriodeActivite_NicEtablissement further down both
                    // return "S40.G01.00.005". The two enum values are interchangeable as far as
                    // this method goes.
                    result = Donnee_PeriodeActivite_NicEtablissement;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseBrutFiscale:
                    result = Donnee_PeriodeActivite_S40_G40_00_035_001;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_BaseSSPlafond:
                    result = Donnee_PeriodeActivite_S40_G28_05_030_001;
                    break;
                case RubriqueDADSUEnum.Groupe_Prevoyance:
                    result = Groupe_Prevoyance_S45;
                    break;
                case RubriqueDADSUEnum.Groupe_AgircArrco:
                    result = Groupe_AGIRCARCCO_S44;
                    break;
                case RubriqueDADSUEnum.Groupe_Ircantec:
                    result = Groupe_RetraiteIRCANTEC_S42;
                    break;
                case RubriqueDADSUEnum.Donnee_PeriodeActivite_NicEtablissement:
                    result = Donnee_PeriodeActivite_NicEtablissement;
                    break;

                case RubriqueDADSUEnum.Donnee_Honoraire_RaisonSocialeBeneficiaire:
                    result = Donnee_Honoraires_S70_G10_00_003_003;
                    break;
                case RubriqueDADSUEnum.Donnee_Honoraire_NomBeneficiaire:
                    result = Donnee_Honoraires_S70_G10_00_002_001;
                    break;
                case RubriqueDADSUEnum.Donnee_Honoraire_PrenomBeneficiaire:
                    result = Donnee_Honoraires_S70_G10_00_002_002;
                    break;
                case RubriqueDADSUEnum.Donnee_Honoraire_SirenBeneficiaire:
                    result = Donnee_Honoraires_S70_G10_00_003_001;
                    break;
                case RubriqueDADSUEnum.Donnee_Etablissement_Effectif3112:
                    result = Donnee_Etablissement_S80_Effectif3112;
                    break;
            }

            // This is the only exit, so every path, including the empty default, returns a
            // non-null string.
            return result;
        }
        #endregion

        #region Messages rubriques
        /// <summary>
        /// These are the two text values named for the type of a control result, error and warning.
        /// They are plain French words compared as strings, so their spelling and case must be kept
        /// as written.
        /// </summary>
        public const string Controle_TypeErreur = "Erreur";
        public const string Controle_TypeAvertissement = "Avertissement";
        #endregion
        #region Autres valeurs
        /// <summary>
        ///     Valeurs du régime complémentaire IRCANTEC
        /// </summary>
        // V01R04
        public static readonly string[] Valeurs_RegimeComplementaire_IRCANTEC = { "I0001", "I0002" };

        /// <summary>
        /// Names the codes GetCodeRubrique can return without quoting a dotted string. Declaration
        /// order fixes the underlying values from 0 to 38, so inserting a member shifts every later
        /// value. That matters wherever these values are stored, cast or compared with &lt;.
        /// </summary>
        public enum RubriqueDADSUEnum
        {
            /// <summary>
            /// This first member has the value 0, which is also the default of any uninitialised
            /// RubriqueDADSUEnum field. GetCodeRubrique maps it to "S40.G01.00.001".
            /// </summary>
            Donnee_PeriodeActivite_DateDebutPeriode,
            Donnee_PeriodeActivite_DateFinPeriode,
            Donnee_PeriodeActivite_TotalHeuresPayees,
            Donnee_PeriodeActivite_BaseBruteSS,
            Donnee_PeriodeActivite_RevenuActiviteNetImposable,
            Donnee_PeriodeActivite_RemunerationMontantBrutExonere,
            Donnee_PeriodeActivite_MontantReductionCotisationSalariale,
            Donnee_PeriodeActivite_NatureEmploi,
            Donnee_PeriodeActivite_CodeNatureContratTravail,
            Donnee_PeriodeActivite_StatutAgircArrco,
            Donnee_PeriodeActivite_ModaliteTravail,
            Donnee_PeriodeActivite_DureeTravailContractuelle,
            Donnee_PeriodeActivite_CodeAgircArrco,
            Donnee_PeriodeActivite_CodeIRCANTEC,
            Donnee_PeriodeActivite_CodeOrganismePrevoyance,
            Donnee_PeriodeInactivite_CodeMotif,
            Donnee_PeriodeInactivite_DebutPeriode,
            Donnee_PeriodeInactivite_FinPeriode,
            Donnee_Salarie_Adresse_NumeroLibelleVoie,
            Donnee_Salarie_Adresse_Complement,
            Donnee_Salarie_Adresse_CodePostal,
            Donnee_Salarie_Adresse_Localite,
            Donnee_Salarie_Adresse_CodePays,
            Groupe_Salarie,
            Groupe_SalarieActivite,
            Groupe_SalarieInactivite,
            Donnee_Prevoyance_TotalCotisation,
            Donnee_PeriodeActivite_NicEtablissementSalarie,
            Donnee_PeriodeActivite_BaseBrutFiscale,
            Donnee_PeriodeActivite_BaseSSPlafond,
            Groupe_Prevoyance,
            Groupe_AgircArrco,
            Groupe_Ircantec,
            Donnee_PeriodeActivite_NicEtablissement,

            /// <summary>
            /// The blank line before this member has no effect on numbering.
            /// Donnee_Honoraire_RaisonSocialeBeneficiaire follows
            /// Donnee_PeriodeActivite_NicEtablissement (33) and takes the value 34.
            /// </summary>
            Donnee_Honoraire_RaisonSocialeBeneficiaire,
            Donnee_Honoraire_NomBeneficiaire,
            Donnee_Honoraire_PrenomBeneficiaire,
            Donnee_Honoraire_SirenBeneficiaire,
            Donnee_Etablissement_Effectif3112
        }
        #endregion Autres valeurs
    }
}
