/*
 * Builds the rows of a monthly DSN summary report. For each selected declaration and each selected
 * establishment code, it loads the declaration through a DSNPaieManager, whose loader calls
 * GrilleCallback for the groups it reads. GrilleCallback hands each group to AjouteDonneesEntete,
 * which copies values of known groups into "current" fields and descends into child groups. After
 * each data item of a recognised group, it pushes the whole set of current fields through
 * UpdateValSynthese, which finds or creates the matching EditionSyntheseDSNMensuelle and refreshes
 * it. Contract counts and the work-stoppage list come from calcul, which an S21.G00.30 group
 * triggers and which scans every contract of the loaded declaration. All of this state lives in
 * instance fields, so the results depend on the order in which the loader delivers groups.
 */
namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main.DSN;
    using AlteTra.Model.Declarations;
    using static AlteTra.Model.Declarations.DeclarationsHelper;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationDSN.Edition;
    using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
    using AlteTra.Model.Dossier;
    using AlteTra.Model.Main;
    using static AlteTra.Model.Main.PaieOutils;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.DateTime;

    /// <summary>
    /// Every method of this class reads and writes the same instance fields, and the entry method
    /// resets only _listDonnees. The header values, establishment values, dictionaries and flags
    /// therefore carry over from one declaration to the next, and from one call to the next, until
    /// something overwrites them. Two loads running at the same time on one instance would mix
    /// their values.
    /// </summary>
    public class SyntheseDsnMensuelleChargement
    {
        /// <summary>
        /// champ correspondant à une liste d'éléments à afficher
        /// </summary>
        private List<EditionSyntheseDSNMensuelle> _listDonnees;

        /// <summary>
        /// champ correspondant à une liste d'arret à afficher
        /// </summary>
        private List<ValTabArret> _listArret;

        #region Propriété privés    

        #region Propriété privés des variables à afficher
        /// <summary>
        /// These are scratch values for the S21.G00.78 block. They are set back to zero before each
        /// data item and hold only the amount of the item being read. The amounts that are kept
        /// live in the dictionaries keyed by salarie code.
        /// </summary>
        private decimal _currentSomme11;
        private decimal _currentSomme02;
        private decimal _currentSomme03;
        /// <summary>
        /// These are scratch values for the S21.G00.50 block. They are zeroed for each data item
        /// and hold only the converted value of the current .002 or .004 rubrique.
        /// </summary>
        private decimal _currentSomme002;
        private decimal _currentSomme004;
        /// <summary>
        /// Each of these three dictionaries maps a salarie code to the first S21.G00.78.004 amount
        /// read after an S21.G00.78.001 whose value is 11, 03 or 02. Each time UpdateValSynthese
        /// creates a new edition, all three are replaced by new empty dictionaries.
        /// </summary>
        private Dictionary<string, decimal> _currentDictio7800111 = new Dictionary<string, decimal>();
        private Dictionary<string, decimal> _currentDictio7800103 = new Dictionary<string, decimal>();
        private Dictionary<string, decimal> _currentDictio7800102 = new Dictionary<string, decimal>();
        /// <summary>
        /// Each field holds the salarie code taken from the S21.G00.78.001 rubrique until the
        /// matching .004 amount is stored. The field is set back to null only when that amount is
        /// actually added to its dictionary.
        /// </summary>
        private string _currentCodeSalarie02;
        private string _currentCodeSalarie03;
        private string _currentCodeSalarie11;
        /// <summary>
        /// These map a salarie code to the first converted S21.G00.50.002 or S21.G00.50.004 value
        /// seen for that salarie. Like the S21.G00.78 dictionaries, UpdateValSynthese replaces them
        /// with new empty ones when it creates an edition.
        /// </summary>
        private Dictionary<string, decimal> _currentDictioDictio50002 = new Dictionary<string, decimal>();
        private Dictionary<string, decimal> _currentDictioDictio50004 = new Dictionary<string, decimal>();
        /// <summary>
        /// Each field is assigned from the rubrique's CodeSalarie at every .002 or .004 item, and
        /// cleared once that value is stored.
        /// </summary>
        private string _currentCodeSalarie002;
        private string _currentCodeSalarie004;
        /// <summary>
        /// These hold the raw string amounts of CTP 671 (taken from S21.G00.23.005) and CTP 801
        /// (taken from S21.G00.23.004). Both are set to null at every S21.G00.11 group, so an
        /// establishment without these codes shows null rather than the previous establishment's
        /// amount.
        /// </summary>
        private string _currentMontantCtp671;
        private string _currentMontantCtp801;
        /// <summary>
        /// The norm version and deposit values come from S10.G00.00, and the date, declaration type
        /// and fraction number from S20.G00.05. The norm version also forms part of the key that
        /// UpdateValSynthese uses to find an edition.
        /// </summary>
        private string _currentEnvoiVersionNorme;
        private string _currentEnvoiDepot;
        private string _currentDate;
        private string _curentTypeDeclaration;
        private string _currentNumeroFraction;
        /// <summary>
        /// _currentSiren comes from S21.G00.06.001 and is joined to the NIC to form _currentSiret.
        /// S21.G00.06 must therefore be read before S21.G00.11 for the SIRET to contain the right
        /// SIREN.
        /// </summary>
        private string _currentSiren;
        /// <summary>
        /// The code and company name come from the establishment that FindEtablissement resolves
        /// for an S21.G00.11 group. When none is found, the previous values stay in place.
        /// </summary>
        private string _currentCodeEtab;
        /// <summary>
        /// This is the company name of the dossier's principal establishment, reread at every
        /// S21.G00.11 group, whatever establishment the declaration is for.
        /// </summary>
        private string _currentEtabPrincipal;
        private string _currentRaisonSociale;
        private string _currentNic;
        private string _currentSiret;
        private string _currentApet;
        /// <summary>
        /// This holds the raw value of S21.G00.11.008, passed on as a string without conversion.
        /// </summary>
        private string _currentEffectifFindePeriode;
        /// <summary>
        /// calcul fills these from the Count of the full lists returned by the declaration. Empty
        /// contracts are included here, even though calcul's per-contract counters skip them.
        /// </summary>
        private string _nbSalaries;
        private string _nbContrats;
        private string _nbArretTravail;
        private string _nbFinDeContrats;

        /// <summary>
        /// This is assigned at the start of each call to the entry method. The S21.G00.11 branch
        /// uses it to reach the dossier's principal establishment.
        /// </summary>
        private IPaieMainManager _paieMainManager;
        /// <summary>
        /// This field is non-null only while ChargementClient_PourEdition runs. Both calcul and the
        /// S21.G00.11 branch dereference it, so they work only when reached through the loader
        /// callback.
        /// </summary>
        private DSNPaieManager _dsnPaieManager;

        /// <summary>
        /// These flags are copied from the filter parameter at every call to the entry method.
        /// </summary>
        private bool _arretDeTravail;
        private bool _finDeContrat;
        private bool _versementsDeCotisations;
        private bool _imprimerNumRubrique;

        /// <summary>
        /// This is copied from param.Salaries at every call to the entry method.
        /// </summary>
        private bool _salarieOk;

        #endregion

        /// <summary>
        /// The date read from S20.G00.05.005 is converted to an UbiDate and stored here. calcul
        /// uses it as the lower bound of the window it tests contract start dates against.
        /// </summary>
        private UbiDate _dateDebut;

        /// <summary>
        /// This is the EndOfMonth of _dateDebut, the upper bound of the same window. It is only as
        /// fresh as the last S20.G00.05.005 read.
        /// </summary>
        private UbiDate _dateFin;

        /// <summary>
        /// These are the primary keys of the declarations to load, taken from the parameter object.
        /// </summary>
        private List<Guid> _listeDsn;

        /// <summary>
        /// This is the list read from param.ListeCodeEtablissements. The entry method iterates it
        /// and empties it before returning.
        /// </summary>
        private List<string> _listeCodeEtablissements;

        /// <summary>
        /// This is overwritten with each trimmed code while the entry method loops over the
        /// establishment codes.
        /// </summary>
        private string _codeEtablissement;

        /// <summary>
        ///  La liste des DSN  à editer.
        /// </summary>
        private UbiList<IDSNMensuelle> _dsnMensuelles;
        #endregion

        /// <summary>
        /// _listArret is created here and again at each recount, so each edition keeps its own list.
        /// </summary>
        public SyntheseDsnMensuelleChargement()
        {
            // _listDonnees is not created here but by the entry method. UpdateValSynthese calls
            // Find on it, so it must not run before that method has started.
            _listArret = new List<ValTabArret>();
        }

        /// <summary>
        /// Méthode permettant de recupérer les valeurs demandées par le rapport
        /// </summary>
        /// <param name="EtabPrincipal"></param>
        /// <param name="RaisonSociale"></param>
        /// <param name="DateMoisEnCours"></param>
        /// <param name="CodeEtablissement"></param>
        /// <param name="Siren"></param>
        /// <param name="Siret"></param>
        /// <param name="CodeApet"></param>
        /// <param name="EnvoiVersionNorme"></param>
        /// <param name="EnvoiDepot"></param>
        /// <param name="TypeDeclaration"></param>
        /// <param name="NumeroFraction"></param>
        /// <param name="Nic"></param>
        /// <param name="Dictio7800103"></param>
        /// <param name="Dictio7800102"></param>
        /// <param name="Dictio7800111"></param>
        /// <param name="Dictio50002"></param>
        /// <param name="Dictio50004"></param>
        /// <param name="MontantCtp671"></param>
        /// <param name="MontantCtp801"></param>
        /// <param name="EffectifFinDePeriode"></param>
        /// <param name="NbSalaries"></param>
        /// <param name="NbContrats"></param>
        /// <param name="NbFinDeContrats"></param>
        /// <param name="NbArretTravail"></param>
        /// <param name="NbSuspensions"></param>
        /// <param name="NbCdi"></param>
        /// <param name="NbCdd"></param>
        /// <param name="NbContratDeMission"></param>
        /// <param name="NbCdi_DroitPublic"></param>
        /// <param name="NbCdd_DroitPublic"></param>
        /// <param name="NbCdi_Intermittent"></param>
        /// <param name="NbCdi_Interimaire"></param>
        /// <param name="NbConventionDeStage"></param>
        /// <param name="NbContratAppuiAuProjetEntreprise"></param>
        /// <param name="NbNominatioFonctionPublique"></param>
        /// <param name="NbContratEngagementEducatif"></param>
        /// <param name="NbContratDeSoutienAideParLeTravail"></param>
        /// <param name="NbMandatSocial"></param>
        /// <param name="NbMandatElu"></param>
        /// <param name="NbVolontariatServiceCivique"></param>
        /// <param name="NbAutreNatureDeContrat"></param>
        /// <param name="NbContratApprentissage"></param>
        /// <param name="NbSansContratConventionMandat"></param>
        /// <param name="NbTotalContratParNature"></param>
        /// <param name="NbContratInitiativeEmploi"></param>
        /// <param name="NbContratAccompagnementDansEmploi"></param>
        /// <param name="NbContratAccesEmploi"></param>
        /// <param name="NbEmploiAvenirSecteurMarchand"></param>
        /// <param name="NbEmploiAvenirSecteurNonMarchand"></param>
        /// <param name="NbContratDeProfessionnalisation"></param>
        /// <param name="NbContratApEntMoins11Salaries"></param>
        /// <param name="NbContratApEntNonInscriteAuRepertoire"></param>
        /// <param name="NbCddSenior"></param>
        /// <param name="NbCddInsertion"></param>
        /// <param name="NbContratDeGeneration"></param>
        /// <param name="NbContratApprentissageSecteurPublic"></param>
        /// <param name="NbCdiInterimaire"></param>
        /// <param name="NbNonConcernes"></param>
        /// <param name="NbTotalDispositifs"></param>
        /// <param name="listeArret"></param>
        private void UpdateValSynthese(
            string EtabPrincipal,
            string RaisonSociale,
            string DateMoisEnCours,
            string CodeEtablissement,
            string Siren,
            string Siret,
            string CodeApet,
            string EnvoiVersionNorme,
            string EnvoiDepot,
            string TypeDeclaration,
            string NumeroFraction,
            string Nic,
            Dictionary<string, decimal> Dictio7800103,
            Dictionary<string, decimal> Dictio7800102,
            Dictionary<string, decimal> Dictio7800111,
            Dictionary<string, decimal> Dictio50002,
            Dictionary<string, decimal> Dictio50004,
            string MontantCtp671,
            string MontantCtp801,
            string EffectifFinDePeriode,
            string NbSalaries,
            string NbContrats,
            string NbFinDeContrats,
            string NbArretTravail,
            string NbSuspensions,
            string NbCdi,
            string NbCdd,
            string NbContratDeMission,
            string NbCdi_DroitPublic,
            string NbCdd_DroitPublic,
            string NbCdi_Intermittent,
            string NbCdi_Interimaire,
            string NbConventionDeStage,
            string NbContratAppuiAuProjetEntreprise,
            string NbNominatioFonctionPublique,
            string NbContratEngagementEducatif,
            string NbContratDeSoutienAideParLeTravail,
            string NbMandatSocial,
            string NbMandatElu,
            string NbVolontariatServiceCivique,
            string NbAutreNatureDeContrat,
            string NbContratApprentissage,
            string NbSansContratConventionMandat,
            string NbTotalContratParNature,
            string NbContratInitiativeEmploi,
            string NbContratAccompagnementDansEmploi,
            string NbContratAccesEmploi,
            string NbEmploiAvenirSecteurMarchand,
            string NbEmploiAvenirSecteurNonMarchand,
            string NbContratDeProfessionnalisation,
            string NbContratApEntMoins11Salaries,
            string NbContratApEntNonInscriteAuRepertoire,
            string NbCddSenior,
            string NbCddInsertion,
            string NbContratDeGeneration,
            string NbContratApprentissageSecteurPublic,
            string NbCdiInterimaire,
            string NbNonConcernes,
            string NbTotalDispositifs,
            List<ValTabArret> listeArret)
        {
            // An edition is identified by the combination of establishment code, company name and
            // norm version. Two S21.G00.11 establishments with codes A and B therefore produce two
            // editions. A second declaration with the same code, name and norm version updates the
            // existing edition instead of adding a row. If the norm version changes, the same
            // establishment gets a separate row.
            EditionSyntheseDSNMensuelle edition = _listDonnees.Find(item => item.CodeEtablissement == CodeEtablissement && item.RaisonSociale == RaisonSociale && item.EnvoiVersionNorme == EnvoiVersionNorme);
            // A new edition is created only when an establishment code is known. On a fresh
            // instance, _currentCodeEtab stays null until the first S21.G00.11 group resolves an
            // establishment, so the header items read before that create nothing. Their values are
            // not lost, because they stay in the current fields and reach the edition through
            // later calls.
            if (edition == null && CodeEtablissement != null)
            {
                // The principal establishment name is given only to this constructor; the later
                // updateDonnees call does not receive it. Whatever EtabPrincipal held when the
                // edition was created is the value passed for that edition.
                edition = new EditionSyntheseDSNMensuelle(
                    EtabPrincipal,
                    RaisonSociale,
                    DateMoisEnCours,
                    CodeEtablissement,
                    Siren,
                    Siret,
                    CodeApet,
                    EnvoiVersionNorme,
                    EnvoiDepot,
                    TypeDeclaration,
                    NumeroFraction,
                    Nic,
                    Dictio7800103,
                    Dictio7800102,
                    Dictio7800111,
                    Dictio50002,
                    Dictio50004,
                    MontantCtp671,
                    MontantCtp801,
                    EffectifFinDePeriode,
                    NbSalaries,
                    NbContrats,
                    NbFinDeContrats,
                    NbArretTravail,
                    NbSuspensions,
                    NbCdi,
                    NbCdd,
                    NbContratDeMission,
                    NbCdi_DroitPublic,
                    NbCdd_DroitPublic,
                    NbCdi_Intermittent,
                    NbCdi_Interimaire,
                    NbConventionDeStage,
                    NbContratAppuiAuProjetEntreprise,
                    NbNominatioFonctionPublique,
                    NbContratEngagementEducatif,
                    NbContratDeSoutienAideParLeTravail,
                    NbMandatSocial,
                    NbMandatElu,
                    NbVolontariatServiceCivique,
                    NbAutreNatureDeContrat,
                    NbContratApprentissage,
                    NbSansContratConventionMandat,
                    NbTotalContratParNature,
                    NbContratInitiativeEmploi,
                    NbContratAccompagnementDansEmploi,
                    NbContratAccesEmploi,
                    NbEmploiAvenirSecteurMarchand,
                    NbEmploiAvenirSecteurNonMarchand,
                    NbContratDeProfessionnalisation,
                    NbContratApEntMoins11Salaries,
                    NbContratApEntNonInscriteAuRepertoire,
                    NbCddSenior,
                    NbCddInsertion,
                    NbContratDeGeneration,
                    NbContratApprentissageSecteurPublic,
                    NbCdiInterimaire,
                    NbNonConcernes,
                    NbTotalDispositifs,
                    listeArret);
                // After creation, the five dictionary fields point to new empty dictionaries. The
                // edition was built with the instances passed as arguments. Later calls pass these
                // new instances instead, so amounts read from here on are collected in
                // dictionaries different from the ones given to the constructor. What the edition
                // does with each instance is up to EditionSyntheseDSNMensuelle.
                _currentDictio7800111 = new Dictionary<string, decimal>();
                _currentDictio7800103 = new Dictionary<string, decimal>();
                _currentDictio7800102 = new Dictionary<string, decimal>();
                _currentDictioDictio50002 = new Dictionary<string, decimal>();
                _currentDictioDictio50004 = new Dictionary<string, decimal>();
                // The edition is added only once. Every later call with the same three key values
                // finds it through the lookup above.
                _listDonnees.Add(edition);
            }

            // edition is null only when no edition matched and the code is null. In that case
            // nothing is updated for this call, but the values stay in the fields for the next
            // one.
            if (edition != null)
            {
                // This runs on every call, right after creation as well, with the same arguments.
                // Since the callers invoke UpdateValSynthese once per data item they read, one
                // edition is refreshed many times while a declaration loads, and the last call
                // decides what it shows.
                edition.updateDonnees(
                    RaisonSociale,
                    DateMoisEnCours,
                    CodeEtablissement,
                    Siren,
                    Siret,
                    CodeApet,
                    EnvoiVersionNorme,
                    EnvoiDepot,
                    TypeDeclaration,
                    NumeroFraction,
                    Nic,
                    Dictio7800103,
                    Dictio7800102,
                    Dictio7800111,
                    Dictio50002,
                    Dictio50004,
                    MontantCtp671,
                    MontantCtp801,
                    EffectifFinDePeriode,
                    NbSalaries,
                    NbContrats,
                    NbFinDeContrats,
                    NbArretTravail,
                    NbSuspensions,
                    NbCdi,
                    NbCdd,
                    NbContratDeMission,
                    NbCdi_DroitPublic,
                    NbCdd_DroitPublic,
                    NbCdi_Intermittent,
                    NbCdi_Interimaire,
                    NbConventionDeStage,
                    NbContratAppuiAuProjetEntreprise,
                    NbNominatioFonctionPublique,
                    NbContratEngagementEducatif,
                    NbContratDeSoutienAideParLeTravail,
                    NbMandatSocial,
                    NbMandatElu,
                    NbVolontariatServiceCivique,
                    NbAutreNatureDeContrat,
                    NbContratApprentissage,
                    NbSansContratConventionMandat,
                    NbTotalContratParNature,
                    NbContratInitiativeEmploi,
                    NbContratAccompagnementDansEmploi,
                    NbContratAccesEmploi,
                    NbEmploiAvenirSecteurMarchand,
                    NbEmploiAvenirSecteurNonMarchand,
                    NbContratDeProfessionnalisation,
                    NbContratApEntMoins11Salaries,
                    NbContratApEntNonInscriteAuRepertoire,
                    NbCddSenior,
                    NbCddInsertion,
                    NbContratDeGeneration,
                    NbContratApprentissageSecteurPublic,
                    NbCdiInterimaire,
                    NbNonConcernes,
                    NbTotalDispositifs,
                    listeArret);
            }
        }

        /// <summary>
        /// Méthode et gestion de la récuperation des informations concernant la réduction contrat fillon
        /// </summary>
        /// <param name="groupeLu"></param>
        private void GetReductionFillon(RubriqueGroupe groupeLu)
        {
            // The group passed in is the S21.G00.11 establishment group. The method scans only its
            // direct S21.G00.22 children and their direct S21.G00.23 children.
            foreach (var rubriqueGroupe in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
            {
                if (rubriqueGroupe.Numero == "S21.G00.22")
                {
                    foreach (var rubriqueGroupeFils in rubriqueGroupe.GroupesEnfantsMessageEnCoursEvaluation)
                    {
                        if (rubriqueGroupeFils.Numero == "S21.G00.23")
                        {
                            foreach (var rubDonnee in rubriqueGroupeFils.DonneesEnfantsMessageEnCoursEvaluation)
                            {
                                // The flag is a field, not a local. After an S21.G00.23.001 equal
                                // to 671, it stays set until an S21.G00.23.005 arrives, even if
                                // that rubrique comes in a later S21.G00.23 group of another code.
                                if (rubDonnee.Numero == "S21.G00.23.001" && rubDonnee.Valeur == "671")
                                {
                                    estCtp671 = true;
                                }

                                // The amount is taken only from a rubrique read after the 671
                                // code, so the order of rubriques within the group matters. A .005
                                // read before any 671 marker is ignored.
                                if (rubDonnee.Numero == "S21.G00.23.005" && estCtp671)
                                {
                                    // Clearing the flag means only one amount is taken per 671
                                    // marker. With two 671 groups whose .005 values are 100 and
                                    // 250, the string 250 is the one left at the end.
                                    _currentMontantCtp671 = rubDonnee.Valeur;
                                    estCtp671 = false;
                                }

                                // The 801 marker works like the 671 one, but its amount comes from
                                // S21.G00.23.004 instead of .005. The two flags are independent of
                                // each other.
                                if (rubDonnee.Numero == "S21.G00.23.001" && rubDonnee.Valeur == "801")
                                {
                                    estCtp801 = true;
                                }

                                if (rubDonnee.Numero == "S21.G00.23.004" && estCtp801)
                                {
                                    _currentMontantCtp801 = rubDonnee.Valeur;
                                    estCtp801 = false;
                                }

                                // This push runs after each S21.G00.23 data item. The
                                // establishment code and name are already set by the caller at
                                // this point, but the NIC, SIRET, APE code and headcount still
                                // hold the previous establishment's values. Those are read only
                                // after this method returns.
                                UpdateValSynthese(
                                    _currentEtabPrincipal,
                                    _currentRaisonSociale,
                                    _currentDate,
                                    _currentCodeEtab,
                                    _currentSiren,
                                    _currentSiret,
                                    _currentApet,
                                    _currentEnvoiVersionNorme,
                                    _currentEnvoiDepot,
                                    _curentTypeDeclaration,
                                    _currentNumeroFraction,
                                    _currentNic,
                                    _currentDictio7800103,
                                    _currentDictio7800102,
                                    _currentDictio7800111,
                                    _currentDictioDictio50002,
                                    _currentDictioDictio50004,
                                    _currentMontantCtp671,
                                    _currentMontantCtp801,
                                    _currentEffectifFindePeriode,
                                    _nbSalaries,
                                    _nbContrats,
                                    _nbFinDeContrats,
                                    _nbArretTravail,
                                    _nbSuspensions.ToString(),
                                    _nbCdi.ToString(),
                                    _nbCdd.ToString(),
                                    _nbContratMission.ToString(),
                                    _nbCdi_DroitPublic.ToString(),
                                    _nbCdd_DroitPublic.ToString(),
                                    _nbCdi_Intermittent.ToString(),
                                    _nbCdi_Interimaire.ToString(),
                                    _nbConventionDeStage.ToString(),
                                    _nbContratAppuiAuProjetEntreprise.ToString(),
                                    _nbNominatioFonctionPublique.ToString(),
                                    _nbContratEngagementEducatif.ToString(),
                                    _nbContratDeSoutienAideParLeTravail.ToString(),
                                    _nbMandatSocial.ToString(),
                                    _nbMandatElu.ToString(),
                                    _nbVolontariatServiceCivique.ToString(),
                                    _nbAutreNatureDeContrat.ToString(),
                                    _nbContratApprentissage.ToString(),
                                    _nbSansContratConventionMandat.ToString(),
                                    _nbTotalContratParNature.ToString(),
                                    _nbContratInitiativeEmploi.ToString(),
                                    _nbContratAccompagnementDansEmploi.ToString(),
                                    _nbContratAccesEmploi.ToString(),
                                    _nbEmploiAvenirSecteurMarchand.ToString(),
                                    _nbEmploiAvenirSecteurNonMarchand.ToString(),
                                    _nbContratDeProfessionnalisation.ToString(),
                                    _nbContratApEntMoins11Salaries.ToString(),
                                    _nbContratApEntNonInscriteAuRepertoire.ToString(),
                                    _nbCddSenior.ToString(),
                                    _nbCddInsertion.ToString(),
                                    _nbContratDeGeneration.ToString(),
                                    _nbContratApprentissageSecteurPublic.ToString(),
                                    _nbCdiInterimaire.ToString(),
                                    _nbNonConcernes.ToString(),
                                    _nbTotalDispositifs.ToString(),
                                    _listArret);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ajout des données d'entete dans la logique de l'edition.
        /// </summary>
        /// <param name="groupeLu">Groupe courant du message en cours d'evaluation.</param>
        private void AjouteDonneesEntete(RubriqueGroupe groupeLu)
        {
            // This test stands apart from the if/else-if chain below. A group has a single Numero,
            // though, so at most one branch acts on it before the recursion into child groups.
            if (groupeLu.Numero == "S10.G00.00") //entte de déclaration
            {
                // The loop goes through the group's own data items. Values from nested groups are
                // picked up by the recursive call at the end of the method.
                foreach (var rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S10.G00.00.006")
                    {
                        // The norm version is kept as value plus label and is also part of the key
                        // UpdateValSynthese matches on. It has to be read before an establishment
                        // is seen, or the edition is created under the previous norm version.
                        _currentEnvoiVersionNorme = rubriqueDonnee.ValeurEtLibelle;
                    }

                    if (rubriqueDonnee.Numero == "S10.G00.00.007")
                    {
                        _currentEnvoiDepot = rubriqueDonnee.ValeurEtLibelle;
                    }

                    // UpdateValSynthese is called after every data item of the group, matching or
                    // not. A header group with eight rubriques therefore refreshes the current
                    // edition eight times.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }

            // This starts the chain for the remaining group numbers. Each branch copies what it
            // needs into the current fields and then pushes them.
            if (groupeLu.Numero == "S20.G00.05") //envoi
            {
                foreach (var rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S20.G00.05.005")
                    {
                        // The display text of the date is stored as it is, while a converted copy
                        // sets the month window that calcul tests contract start dates against.
                        _currentDate = rubriqueDonnee.ValeurEdition;
                        _dateDebut = (UbiDate)DADSUDateHelper.StringToDateTime(rubriqueDonnee.ValeurEdition);
                        // For a date in March, for example, the window ends at the EndOfMonth of
                        // that date. A contract start date is then counted as an entry only if it
                        // falls between these two bounds.
                        _dateFin = _dateDebut.EndOfMonth;
                    }

                    if (rubriqueDonnee.Numero == "S20.G00.05.002")
                    {
                        // The declaration type is kept with its label, while the fraction number
                        // below keeps only the raw value.
                        _curentTypeDeclaration = rubriqueDonnee.ValeurEtLibelle;
                    }

                    if (rubriqueDonnee.Numero == "S20.G00.05.003")
                    {
                        _currentNumeroFraction = rubriqueDonnee.Valeur;
                    }

                    // This pushes after each S20.G00.05 item, so the date, type and fraction reach
                    // any edition that already matches the current establishment.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }
            else if (groupeLu.Numero == "S21.G00.06")
            {
                foreach (var rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S21.G00.06.001")
                    {
                        // The SIREN read here is joined to the NIC of the following S21.G00.11
                        // groups to form the SIRET.
                        _currentSiren = rubriqueDonnee.Valeur;
                    }

                    // This pushes after each S21.G00.06 item. No establishment code may be known
                    // yet, in which case the call creates nothing.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }

            // etablissement entreprise
            else if (groupeLu.Numero == "S21.G00.11")
            {
                // FindEtablissement resolves the payroll establishment for this group from the
                // declaration loaded in _dsnPaieManager. A null result leaves the code and company
                // name of the previous establishment in place.
                var etab = _dsnPaieManager.Dsn.FindEtablissement(groupeLu);
                // The principal establishment comes from the dossier, not from the declaration.
                // Its RaisonSociale is read without a null check, so the dossier must have a
                // principal establishment.
                IEtablissement etablissementPrincipal = _paieMainManager.DossierManager.EtablissementPrincipal;
                _currentEtabPrincipal = etablissementPrincipal.RaisonSociale;

                if (etab != null)
                {
                    _currentCodeEtab = etab.Code;
                    _currentRaisonSociale = etab.RaisonSociale;
                }

                // The CTP amounts are reset before the reduction groups are scanned, so each
                // establishment starts with no 671 or 801 amount.
                _currentMontantCtp671 = null;
                _currentMontantCtp801 = null;

                // recup des valeurs dans la future méthode
                GetReductionFillon(groupeLu);

                // The first push for this establishment is skipped when it was not resolved.
                // GetReductionFillon above and the loop below still push, using whatever code is
                // current.
                if (etab != null)
                {
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }

                // The NIC, APE code and headcount are read only after GetReductionFillon has
                // pushed, so those earlier pushes carry the previous establishment's values.
                foreach (var rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    if (rubriqueDonnee.Numero == "S21.G00.11.001")
                    {
                        // If S21.G00.11.001 is missing, the NIC and SIRET of the previous
                        // establishment remain.
                        _currentNic = rubriqueDonnee.Valeur;
                        // The SIRET is the SIREN and the NIC joined as strings. For example, SIREN
                        // 123456789 and NIC 00012 give 12345678900012. A null SIREN counts as
                        // empty in C# concatenation, so the SIRET would then equal the NIC.
                        _currentSiret = _currentSiren + _currentNic;
                    }

                    if (rubriqueDonnee.Numero == "S21.G00.11.002")
                    {
                        _currentApet = rubriqueDonnee.Valeur;
                    }

                    // The headcount at the end of the period is stored as the raw value, without
                    // conversion.
                    if (rubriqueDonnee.Numero == "S21.G00.11.008")
                    {
                        _currentEffectifFindePeriode = rubriqueDonnee.Valeur;
                    }

                    // This pushes after each establishment item, so the edition ends up with the
                    // values read last in this group.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }
            else if (groupeLu.Numero == "S21.G00.78")//bloc remuneration
            {
                // Each S21.G00.78 group yields at most one amount per salarie and per type 11, 03
                // or 02, through the flags and dictionaries below.
                foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    // The sums are scratch values. Zeroing them here keeps an amount from one item
                    // from being seen while the next item is processed.
                    _currentSomme02 = 0;
                    _currentSomme03 = 0;
                    _currentSomme11 = 0;
                    if (rubriqueDonnee.Numero == "S21.G00.78.001" && rubriqueDonnee.Valeur == "11")
                    {
                        // The salarie code comes from the rubrique itself. The flag stays set
                        // until an S21.G00.78.004 amount is stored, even if the .004 belongs to a
                        // later group.
                        _currentCodeSalarie11 = rubriqueDonnee.CodeSalarie;
                        estDuGroupe11 = true;
                    }

                    if (rubriqueDonnee.Numero == "S21.G00.78.004" && estDuGroupe11)
                    {
                        // The converted amount is stored only under the salarie code noted at the
                        // .001.
                        _currentSomme11 = DADSUDecimalHelper.StringToDecimal(rubriqueDonnee.Valeur);

                        // Only the first amount per salarie is kept. If the key already exists,
                        // the code and the flag both stay set, so the next .004, in any later
                        // group, is tested again for the same salarie and skipped again, until a
                        // new .001 equal to 11 replaces the code. Dictionary.ContainsKey throws on
                        // a null key, so CodeSalarie must not be null here.
                        if (!_currentDictio7800111.ContainsKey(_currentCodeSalarie11))
                        {
                            _currentDictio7800111.Add(_currentCodeSalarie11, _currentSomme11);
                            _currentCodeSalarie11 = null;
                            estDuGroupe11 = false;
                        }
                    }

                    // The three types use independent flags. If an .001 equal to 03 and, in a
                    // later group, an .001 equal to 02 are both read before any .004, a single
                    // .004 amount goes into both dictionaries.
                    if (rubriqueDonnee.Numero == "S21.G00.78.001" && rubriqueDonnee.Valeur == "03")
                    {
                        _currentCodeSalarie03 = rubriqueDonnee.CodeSalarie;
                        estDuGroupe03 = true;
                    }

                    // The same first-amount-wins rule applies. For example, after .001 equal to 03
                    // for salarie S1, the next .004 is stored under S1 in the 03 dictionary, and a
                    // later one for S1 is ignored.
                    if (rubriqueDonnee.Numero == "S21.G00.78.004" && estDuGroupe03)
                    {
                        _currentSomme03 = DADSUDecimalHelper.StringToDecimal(rubriqueDonnee.Valeur);
                        if (!_currentDictio7800103.ContainsKey(_currentCodeSalarie03))
                        {
                            _currentDictio7800103.Add(_currentCodeSalarie03, _currentSomme03);
                            _currentCodeSalarie03 = null;
                            estDuGroupe03 = false;
                        }
                    }

                    // Type 02 follows the same marker-then-amount sequence as types 11 and 03,
                    // including the flag that stays set when the salarie already has an amount.
                    if (rubriqueDonnee.Numero == "S21.G00.78.001" && rubriqueDonnee.Valeur == "02")
                    {
                        _currentCodeSalarie02 = rubriqueDonnee.CodeSalarie;
                        estDuGroupe02 = true;
                    }

                    if (rubriqueDonnee.Numero == "S21.G00.78.004" && estDuGroupe02)
                    {
                        _currentSomme02 = DADSUDecimalHelper.StringToDecimal(rubriqueDonnee.Valeur);
                        if (!_currentDictio7800102.ContainsKey(_currentCodeSalarie02))
                        {
                            _currentDictio7800102.Add(_currentCodeSalarie02, _currentSomme02);
                            _currentCodeSalarie02 = null;
                            estDuGroupe02 = false;
                        }
                    }

                    // This pushes after each remuneration item, with the dictionaries as they
                    // stand so far.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }
            else if (groupeLu.Numero == "S21.G00.50")
            {
                // No flag is needed here, because each .002 or .004 rubrique carries its own
                // salarie code. The first value per salarie is kept for each rubrique.
                foreach (RubriqueDonnee rubriqueDonnee in groupeLu.DonneesEnfantsMessageEnCoursEvaluation)
                {
                    // These are reset for each item. Only the dictionaries keep values between
                    // items.
                    _currentSomme002 = 0;
                    _currentSomme004 = 0;

                    if (rubriqueDonnee.Numero == "S21.G00.50.002")
                    {
                        _currentCodeSalarie002 = rubriqueDonnee.CodeSalarie;
                        // A salarie already present keeps its first value; later S21.G00.50.002
                        // values for that salarie are ignored. The key must not be null, because
                        // ContainsKey throws on null.
                        if (!_currentDictioDictio50002.ContainsKey(_currentCodeSalarie002))
                        {
                            _currentSomme002 = DADSUDecimalHelper.StringToDecimal(rubriqueDonnee.Valeur);
                            _currentDictioDictio50002.Add(_currentCodeSalarie002, _currentSomme002);
                            _currentCodeSalarie002 = null;
                        }
                    }

                    // S21.G00.50.004 is handled exactly like .002, but in its own dictionary, so
                    // one salarie can have an entry in both.
                    if (rubriqueDonnee.Numero == "S21.G00.50.004")
                    {
                        _currentCodeSalarie004 = rubriqueDonnee.CodeSalarie;
                        if (!_currentDictioDictio50004.ContainsKey(_currentCodeSalarie004))
                        {
                            _currentSomme004 = DADSUDecimalHelper.StringToDecimal(rubriqueDonnee.Valeur);
                            _currentDictioDictio50004.Add(_currentCodeSalarie004, _currentSomme004);
                            _currentCodeSalarie004 = null;
                        }
                    }

                    // This pushes after each S21.G00.50 item, with the two dictionaries as they
                    // stand so far.
                    UpdateValSynthese(
                        _currentEtabPrincipal,
                        _currentRaisonSociale,
                        _currentDate,
                        _currentCodeEtab,
                        _currentSiren,
                        _currentSiret,
                        _currentApet,
                        _currentEnvoiVersionNorme,
                        _currentEnvoiDepot,
                        _curentTypeDeclaration,
                        _currentNumeroFraction,
                        _currentNic,
                        _currentDictio7800103,
                        _currentDictio7800102,
                        _currentDictio7800111,
                        _currentDictioDictio50002,
                        _currentDictioDictio50004,
                        _currentMontantCtp671,
                        _currentMontantCtp801,
                        _currentEffectifFindePeriode,
                        _nbSalaries,
                        _nbContrats,
                        _nbFinDeContrats,
                        _nbArretTravail,
                        _nbSuspensions.ToString(),
                        _nbCdi.ToString(),
                        _nbCdd.ToString(),
                        _nbContratMission.ToString(),
                        _nbCdi_DroitPublic.ToString(),
                        _nbCdd_DroitPublic.ToString(),
                        _nbCdi_Intermittent.ToString(),
                        _nbCdi_Interimaire.ToString(),
                        _nbConventionDeStage.ToString(),
                        _nbContratAppuiAuProjetEntreprise.ToString(),
                        _nbNominatioFonctionPublique.ToString(),
                        _nbContratEngagementEducatif.ToString(),
                        _nbContratDeSoutienAideParLeTravail.ToString(),
                        _nbMandatSocial.ToString(),
                        _nbMandatElu.ToString(),
                        _nbVolontariatServiceCivique.ToString(),
                        _nbAutreNatureDeContrat.ToString(),
                        _nbContratApprentissage.ToString(),
                        _nbSansContratConventionMandat.ToString(),
                        _nbTotalContratParNature.ToString(),
                        _nbContratInitiativeEmploi.ToString(),
                        _nbContratAccompagnementDansEmploi.ToString(),
                        _nbContratAccesEmploi.ToString(),
                        _nbEmploiAvenirSecteurMarchand.ToString(),
                        _nbEmploiAvenirSecteurNonMarchand.ToString(),
                        _nbContratDeProfessionnalisation.ToString(),
                        _nbContratApEntMoins11Salaries.ToString(),
                        _nbContratApEntNonInscriteAuRepertoire.ToString(),
                        _nbCddSenior.ToString(),
                        _nbCddInsertion.ToString(),
                        _nbContratDeGeneration.ToString(),
                        _nbContratApprentissageSecteurPublic.ToString(),
                        _nbCdiInterimaire.ToString(),
                        _nbNonConcernes.ToString(),
                        _nbTotalDispositifs.ToString(),
                        _listArret);
                }
            }
            else if (groupeLu.Numero == "S21.G00.30")
            {
                // Every S21.G00.30 group starts a full recount over the whole declaration loaded
                // in _dsnPaieManager, not just over this group. With N such groups the counts are
                // computed N times and come out the same each time, while _listArret is rebuilt
                // on every pass.
                calcul();
            }

            // The recursion runs after the group's own items, depth first, so a parent's values
            // are in the fields before its children are processed. The S21.G00.22 and S21.G00.23
            // groups already read by GetReductionFillon are visited again here, but they match no
            // branch and only lead to further recursion.
            foreach (RubriqueGroupe rubriqueGroupe in groupeLu.GroupesEnfantsMessageEnCoursEvaluation)
            {
                AjouteDonneesEntete(rubriqueGroupe);
            }
        }

        /// <summary>
        /// These flags link an S21.G00.78.001 marker to the next .004 amount. They are fields and
        /// persist across groups and declarations, and are cleared only when an amount is stored.
        /// </summary>
        private bool estDuGroupe02;
        private bool estDuGroupe03;
        private bool estDuGroupe11;
        /// <summary>
        /// These flags link a CTP code in S21.G00.23.001 to its amount rubrique, with the same
        /// persistence as the remuneration flags above.
        /// </summary>
        private bool estCtp671;
        private bool estCtp801;
        /// <summary>
        /// calcul sets every counter in this list back to zero before it counts. The counters are
        /// passed on with ToString; since they only grow by one from zero, three contracts print as
        /// 3.
        /// </summary>
        private decimal _nbSuspensions;
        private decimal _nbENtréeDuMois;
        /// <summary>
        /// Each of these counters stands for one contract nature code in the first switch of
        /// calcul.
        /// </summary>
        private decimal _nbCdi;
        private decimal _nbCdd;
        private decimal _nbContratMission;
        private decimal _nbContratApprentissage;
        private decimal _nbCdi_DroitPublic;
        private decimal _nbCdd_DroitPublic;
        private decimal _nbCdi_Intermittent;
        private decimal _nbCdi_Interimaire;
        private decimal _nbConventionDeStage;
        private decimal _nbContratAppuiAuProjetEntreprise;
        private decimal _nbNominatioFonctionPublique;
        private decimal _nbContratEngagementEducatif;
        private decimal _nbContratDeSoutienAideParLeTravail;
        private decimal _nbMandatSocial;
        private decimal _nbMandatElu;
        private decimal _nbVolontariatServiceCivique;
        private decimal _nbAutreNatureDeContrat;
        private decimal _nbSansContratConventionMandat;
        /// <summary>
        /// This total is recomputed at the end of calcul as the sum of the eighteen nature
        /// counters.
        /// </summary>
        private decimal _nbTotalContratParNature;
        /// <summary>
        /// Each of these counters stands for one Intitule code in the second switch of calcul.
        /// </summary>
        private decimal _nbContratInitiativeEmploi;
        private decimal _nbContratAccompagnementDansEmploi;
        private decimal _nbContratAccesEmploi;
        private decimal _nbEmploiAvenirSecteurMarchand;
        private decimal _nbEmploiAvenirSecteurNonMarchand;
        private decimal _nbContratDeProfessionnalisation;
        private decimal _nbContratApEntMoins11Salaries;
        private decimal _nbContratApEntNonInscriteAuRepertoire;
        private decimal _nbCddSenior;
        private decimal _nbCddInsertion;
        private decimal _nbContratDeGeneration;
        private decimal _nbContratApprentissageSecteurPublic;
        private decimal _nbCdiInterimaire;
        private decimal _nbNonConcernes;
        /// <summary>
        /// This total is recomputed at the end of calcul as the sum of the fourteen Intitule
        /// counters.
        /// </summary>
        private decimal _nbTotalDispositifs;

        /// <summary>
        /// gestion du calcul demandé par la bibliothèque (method niveau 2)
        /// </summary>
        private void calcul()
        {
            // Each pass builds a new list instead of clearing the old one. A list already handed
            // to an edition by an earlier call is left unchanged by later passes.
            _listArret = new List<ValTabArret>();
            _nbSuspensions = 0;
            _nbENtréeDuMois = 0;
            _nbCdi = 0;
            _nbCdd = 0;
            _nbContratMission = 0;
            _nbContratApprentissage = 0;
            _nbCdi_DroitPublic = 0;
            _nbCdd_DroitPublic = 0;
            _nbCdi_Intermittent = 0;
            _nbCdi_Interimaire = 0;
            _nbConventionDeStage = 0;
            _nbContratAppuiAuProjetEntreprise = 0;
            _nbNominatioFonctionPublique = 0;
            _nbContratEngagementEducatif = 0;
            _nbContratDeSoutienAideParLeTravail = 0;
            _nbMandatSocial = 0;
            _nbMandatElu = 0;
            _nbVolontariatServiceCivique = 0;
            _nbAutreNatureDeContrat = 0;
            _nbSansContratConventionMandat = 0;
            _nbTotalContratParNature = 0;
            _nbContratInitiativeEmploi = 0;
            _nbContratAccompagnementDansEmploi = 0;
            _nbContratAccesEmploi = 0;
            _nbEmploiAvenirSecteurMarchand = 0;
            _nbEmploiAvenirSecteurNonMarchand = 0;
            _nbContratDeProfessionnalisation = 0;
            _nbContratApEntMoins11Salaries = 0;
            _nbContratApEntNonInscriteAuRepertoire = 0;
            _nbCddSenior = 0;
            _nbCddInsertion = 0;
            _nbContratDeGeneration = 0;
            _nbContratApprentissageSecteurPublic = 0;
            _nbCdiInterimaire = 0;
            _nbNonConcernes = 0;
            _nbTotalDispositifs = 0;
            // All four lists cover the whole loaded declaration, not the current establishment.
            // Every edition updated during this load gets the same counts.
            var lstSalaries = _dsnPaieManager.Dsn.GetAllSalaries();
            var lstContratsTravail = _dsnPaieManager.Dsn.GetAllContratsTravails();
            var lstArretsTravail = _dsnPaieManager.Dsn.GetAllArretsTravails();
            var lstFinContratTravail = _dsnPaieManager.Dsn.GetAllFinsContratTravails();

            // These four totals come from the raw list sizes, empty contracts included. The loop
            // below skips empty contracts, so _nbArretTravail can differ from the number of rows
            // in _listArret.
            _nbSalaries = lstSalaries.Count.ToString();
            _nbContrats = lstContratsTravail.Count.ToString();
            _nbArretTravail = lstArretsTravail.Count.ToString();
            _nbFinDeContrats = lstFinContratTravail.Count.ToString();
            foreach (FDSNContrat conT in lstContratsTravail)
            {
                // Empty contracts are left out of the stoppage rows, the suspension count, the
                // entry count and both switches.
                if (!conT.EstVide)
                {
                    var lstArret = conT.ArretsTravail;

                    #region Calcul nombre de salarie avec des arrets de travail (legal)

                    if (lstArret.Count > 0)
                    {
                        foreach (FDSNArretTravail arret in lstArret)
                        {
                            // Each stoppage of a non-empty contract adds one row. The salarie code
                            // and names are reached through the stoppage's contract. The reason is
                            // written as code and label joined by a dash, so code 01 with label L
                            // becomes 01-L. The dates are formatted by AfficheDate.
                            ValTabArret valArret = new ValTabArret();
                            valArret.CodeSalarie = arret.Contrat.Salarie.Code;
                            valArret.NomSalarie = arret.Contrat.Salarie.Nom;
                            valArret.PrenomSalarie = arret.Contrat.Salarie.Prenom;
                            valArret.MotifArret = arret.Motif + "-" + arret.LibelleMotif;
                            valArret.DateDernierJourTravaille = DADSUDateHelper.AfficheDate(arret.DJT);
                            valArret.DateFinPrevisionnelle = DADSUDateHelper.AfficheDate(arret.DateFinPrevisionnelle);
                            valArret.DateReprise = DADSUDateHelper.AfficheDate(arret.DateReprise);
                            valArret.MotifReprise = arret.MotifReprise;
                            _listArret.Add(valArret);
                        }
                    }

                    #endregion

                    #region Calcul nombre de salarie suspendus

                    // Ce calcul ne prend pas en compte le groupe: 141
                    // l'exclusion de la l'exception 141 permet
                    // de calculer un nombre d'arret/suspension
                    // de travail correspondant au texte legal qui explique
                    // le "nb de suspensions" dans le tableau de synthèse 
                    // des DSN Mensuelles  
                    // ATTENTION: calcul utilisé aussi dans le présent
                    // fichier pour l'affichage des d'arrêts de travails
                    // Si le calcul est modifié, faire le changement aussi
                    // pour l'arrêt de travail.
                    List<RubriqueGroupe> groupesTypeAutreSuspensions = conT.GetGroupesAutresSuspensions();
                    // A contract with two non-empty and one empty "other suspension" groups adds 2
                    // to _nbSuspensions.
                    if (groupesTypeAutreSuspensions.Count > 0)
                    {
                        foreach (var grpOrigine in groupesTypeAutreSuspensions)
                        {
                            if (!conT.EstVideGroupeAutresSuspensions(grpOrigine))
                            {
                                _nbSuspensions++;
                            }
                        }
                    }
                    #endregion

                    #region Calcul du nombre d'entrées

                    // The start date is compared with the month window from S20.G00.05.005. Since
                    // calcul runs on S21.G00.30 groups, the window is whatever was read before
                    // that point.
                    string dateDebut = conT.DateDebut;
                    UbiDate uiDateDebut = (UbiDate)DADSUDateHelper.StringToDateTime(dateDebut);
                    if (uiDateDebut.IsBetween(_dateDebut, _dateFin))
                    {
                        _nbENtréeDuMois++;
                    }

                    #endregion

                    #region Calcul en fonction de la nature 

                    // A contract is counted in at most one nature counter. A code matching no
                    // case, or a null Nature, which C# sends to default, is counted nowhere. For
                    // example, natures 01, 01 and 02 give _nbCdi 2 and _nbCdd 1.
                    string nature = conT.Nature;
                    switch (nature)
                    {
                        case "01":
                            _nbCdi++; //CDI hors intermittent
                            break;
                        case "02":
                            _nbCdd++; //CDD hors intermittent
                            break;
                        case "03":
                            _nbContratMission++; //Contrat de mission (intérimaire) 
                            break;
                        case "04":
                            _nbContratApprentissage++; //Contrat d'apprentissage 
                            break;
                        case "05":
                            _nbCdi_DroitPublic++; //CDI de droit public        
                            break;
                        case "06":
                            _nbCdd_DroitPublic++; //CDD de droit public        
                            break;
                        case "07":
                            _nbCdi_Intermittent++; //CDI intermittent            
                            break;
                        case "08":
                            _nbCdi_Interimaire++; //CDD pour mission à l'étranger            
                            break;
                        case "29":
                            _nbConventionDeStage++; //Convention de stage 
                            break;
                        case "32":
                            _nbContratAppuiAuProjetEntreprise++; //Contrat d'appui au projet d'entreprise
                            break;
                        case "50":
                            _nbNominatioFonctionPublique++; //Nomination dans la fonction publique (Etat, Territoriale, Hospitalière) 
                            break;
                        case "60":
                            _nbContratEngagementEducatif++; //Contrat engagement éducatif 
                            break;
                        case "70":
                            _nbContratDeSoutienAideParLeTravail++; //Contrat de soutien et d'aide par le travail 
                            break;
                        case "80":
                            _nbMandatSocial++; //Mandat social 
                            break;
                        case "81":
                            _nbMandatElu++; //Mandat d'élu 
                            break;
                        case "89":
                            _nbVolontariatServiceCivique++; //Volontariat, service civique 
                            break;
                        case "90":
                            _nbAutreNatureDeContrat++; //Autre nature de contrat 
                            break;
                        case "99":
                            _nbSansContratConventionMandat++; //Salarié sans contrat, convention, mandat 
                            break;
                        default:
                            break;
                    }



                    // This count is separate from the nature count, so the same contract is
                    // counted once by nature and once by Intitule. Codes such as 50, 70, 80 and 81
                    // appear in both switches but come from different rubriques and feed different
                    // counters.
                    var intitule = conT.Intitule;
                    switch (intitule)
                    {
                        case "21":
                            _nbContratInitiativeEmploi++;
                            break;
                        case "41":
                            _nbContratAccompagnementDansEmploi++;
                            break;
                        case "42":
                            _nbContratAccesEmploi++;
                            break;
                        case "50":
                            _nbEmploiAvenirSecteurMarchand++;
                            break;
                        case "51":
                            _nbEmploiAvenirSecteurNonMarchand++;
                            break;
                        case "61":
                            _nbContratDeProfessionnalisation++;
                            break;
                        case "64":
                            _nbContratApEntMoins11Salaries++;
                            break;
                        case "65":
                            _nbContratApEntNonInscriteAuRepertoire++;
                            break;
                        case "70":
                            _nbCddSenior++;
                            break;
                        case "71":
                            _nbCddInsertion++;
                            break;
                        case "80":
                            _nbContratDeGeneration++;
                            break;
                        case "81":
                            _nbContratApprentissageSecteurPublic++;
                            break;
                        case "82":
                            _nbCdiInterimaire++;
                            break;
                        case "99":
                            _nbNonConcernes++;
                            break;
                        default:
                            break;
                    }

                    #endregion
                }
            }
            // calcul total
            _nbTotalContratParNature = _nbCdi + _nbCdd + _nbContratMission + _nbContratApprentissage + _nbCdi_DroitPublic + _nbCdd_DroitPublic + _nbCdi_Intermittent + _nbCdi_Interimaire + _nbConventionDeStage + _nbContratAppuiAuProjetEntreprise + _nbNominatioFonctionPublique + _nbContratEngagementEducatif + _nbContratDeSoutienAideParLeTravail + _nbMandatSocial + _nbMandatElu + _nbVolontariatServiceCivique + _nbAutreNatureDeContrat + _nbSansContratConventionMandat;
            // This adds the fourteen Intitule counters, including the 99 one. For example, five
            // non-empty contracts with Intitule 61, 61, 99, 99 and 99 give 5. A contract whose
            // Intitule matches no case appears in neither its counter nor this total.
            _nbTotalDispositifs = _nbContratInitiativeEmploi + _nbContratAccompagnementDansEmploi + _nbContratAccesEmploi + _nbEmploiAvenirSecteurMarchand + _nbEmploiAvenirSecteurNonMarchand + _nbContratDeProfessionnalisation + _nbContratApEntMoins11Salaries + _nbContratApEntNonInscriteAuRepertoire + _nbCddSenior + _nbCddInsertion + _nbContratDeGeneration + _nbContratApprentissageSecteurPublic + _nbCdiInterimaire + _nbNonConcernes;
            // This pushes once with the final counts and the new stoppage list. When a declaration
            // contains several S21.G00.30 groups, the edition receives the same counts each time.
            UpdateValSynthese(
                _currentEtabPrincipal,
                _currentRaisonSociale,
                _currentDate,
                _currentCodeEtab,
                _currentSiren,
                _currentSiret,
                _currentApet,
                _currentEnvoiVersionNorme,
                _currentEnvoiDepot,
                _curentTypeDeclaration,
                _currentNumeroFraction,
                _currentNic,
                _currentDictio7800103,
                _currentDictio7800102,
                _currentDictio7800111,
                _currentDictioDictio50002,
                _currentDictioDictio50004,
                _currentMontantCtp671,
                _currentMontantCtp801,
                _currentEffectifFindePeriode,
                _nbSalaries,
                _nbContrats,
                _nbFinDeContrats,
                _nbArretTravail,
                _nbSuspensions.ToString(),
                _nbCdi.ToString(),
                _nbCdd.ToString(),
                _nbContratMission.ToString(),
                _nbCdi_DroitPublic.ToString(),
                _nbCdd_DroitPublic.ToString(),
                _nbCdi_Intermittent.ToString(),
                _nbCdi_Interimaire.ToString(),
                _nbConventionDeStage.ToString(),
                _nbContratAppuiAuProjetEntreprise.ToString(),
                _nbNominatioFonctionPublique.ToString(),
                _nbContratEngagementEducatif.ToString(),
                _nbContratDeSoutienAideParLeTravail.ToString(),
                _nbMandatSocial.ToString(),
                _nbMandatElu.ToString(),
                _nbVolontariatServiceCivique.ToString(),
                _nbAutreNatureDeContrat.ToString(),
                _nbContratApprentissage.ToString(),
                _nbSansContratConventionMandat.ToString(),
                _nbTotalContratParNature.ToString(),
                _nbContratInitiativeEmploi.ToString(),
                _nbContratAccompagnementDansEmploi.ToString(),
                _nbContratAccesEmploi.ToString(),
                _nbEmploiAvenirSecteurMarchand.ToString(),
                _nbEmploiAvenirSecteurNonMarchand.ToString(),
                _nbContratDeProfessionnalisation.ToString(),
                _nbContratApEntMoins11Salaries.ToString(),
                _nbContratApEntNonInscriteAuRepertoire.ToString(),
                _nbCddSenior.ToString(),
                _nbCddInsertion.ToString(),
                _nbContratDeGeneration.ToString(),
                _nbContratApprentissageSecteurPublic.ToString(),
                _nbCdiInterimaire.ToString(),
                _nbNonConcernes.ToString(),
                _nbTotalDispositifs.ToString(),
                _listArret);

        }

        /// <summary>
        /// Méthode de callback qui est appelée lors de la lecture et l'identification des rubriques du bloc et des groupes par le binaire.
        /// </summary>
        /// <param name="groupeCached"></param>
        /// <param name="groupeLu"></param>
        /// <param name="groupesCached"></param>
        /// <param name="rubriquesCached"></param>
        /// <param name="errorContainer"></param>
        /// <param name="args"></param>
        private void GrilleCallback(DSNGroupeCached groupeCached, RubriqueGroupe groupeLu, ListDSNGroupesCached groupesCached, ListDSNRubriquesCached rubriquesCached, UbiErrorContainer errorContainer, ref DSNPaie.LectureCallBackArgs args)
        {
            //calcul
            AjouteDonneesEntete(groupeLu);
        }


        /// <summary>
        ///    Méthode permettant de recupérer les valeurs demandées par le rapport
        /// </summary>
        /// <param name="paieMainManager">le paiemain manager</param>
        /// <param name="infosLogicielPaie">infos logiciel de paie</param>
        /// <param name="param">parametre de la dsn</param>
        /// <param name="isCanceled">boolean </param>
        /// <returns>retourne une liste de EditionSyntheseDSNMensuelle</returns>
        public List<EditionSyntheseDSNMensuelle> GetDonneesEnteteSyntheseDSNMensuelleUneDeclaration(
            IPaieMainManager paieMainManager,
            InfosLogicielPaie infosLogicielPaie,
            SyntheseDsnMensuelleParametreFiltre param,
            ref bool isCanceled)
        {
            // Only the result list is fresh for each call. The current header and establishment
            // fields, the dictionaries and the flags keep whatever the previous call left in them.
            _listDonnees = new List<EditionSyntheseDSNMensuelle>();
            // This must be set before loading, because the S21.G00.11 branch reads DossierManager
            // through it.
            this._paieMainManager = paieMainManager;
            _salarieOk = param.Salaries;
            _versementsDeCotisations = param.VersementsDeCotisations;
            _imprimerNumRubrique = param.ImprimerNumRubrique;
            _arretDeTravail = param.ArretDeTravail;
            _finDeContrat = param.FinDeContrat;
            _imprimerNumRubrique = param.ImprimerNumRubrique;
            _codeEtablissement = param.CodeEtablissement;
            _listeDsn = param.ListeDsn;
            _listeCodeEtablissements = param.ListeCodeEtablissements;
            int increment = 0;
            // On recupere les éléments demandés
            UbiList<Model.DeclarationDSN.IDSNMensuelle> TDSNMensuelle = new UbiList<IDSNMensuelle>();
            foreach (var dsnId in _listeDsn)
            {
                // A null result is still added to the list. It is skipped below, but it counts
                // toward the total shown in the progress display.
                Model.DeclarationDSN.IDSNMensuelle dsnDetail = paieMainManager.DeclarationDSNManager.GetDSNMensuelleByPK(dsnId);
                TDSNMensuelle.Add(dsnDetail);
            }

            // _dsnMensuelles keeps every loaded declaration, including the ones the filters below
            // skip. Its Count is the denominator of the progress percentage.
            _dsnMensuelles = TDSNMensuelle;

            foreach (IDSNMensuelle dsn in this._dsnMensuelles)
            {
                // Declarations that EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant reports as true are
                // skipped without affecting the progress counter.
                if (dsn != null && !DSNPaieHelper.EstDSNNeantOuAnnuleRemplaceDSNOrigineNeant(dsn, _paieMainManager))
                {
                    // Only the Normale and AnnuleRemplace types are read. Other types are skipped
                    // silently.
                    if (dsn.TypeDeclaration == TypeDeclarationDSN.Normale || dsn.TypeDeclaration == TypeDeclarationDSN.AnnuleRemplace)
                    {
                        increment += 1;
                        String strProgression = string.Format("Déclaration {0}/{1} ...", increment, _dsnMensuelles.Count);
                        // The percentage uses integer division before the decimal truncation. With
                        // three loaded declarations, the first gives 100 / 3 = 33. If one of the
                        // three is filtered out, the last one processed shows 2/3 and 66.
                        int iPercent = (int)Math.Truncate((decimal)((increment * 100) / _dsnMensuelles.Count));
                        // gestion de l'avancement / annulation
                        if (Model.Main.PaieOutils.AffichageProgression.Progression_SetInfosAvancementAndStop(1, strProgression, iPercent))
                        {
                            // The break leaves only the declaration loop. The code below still
                            // runs and returns the editions built so far, so callers must check
                            // isCanceled to know the list is partial.
                            isCanceled = true;
                            break;
                        }

                        // Every listed code that matches the declaration's establishment triggers
                        // a full reload of that declaration. A code listed twice reads it twice,
                        // and both loads update the same editions through the lookup key.
                        foreach (string item in _listeCodeEtablissements)
                        {
                            _codeEtablissement = item.Trim();
                            // The same code is passed as both lower and upper bound, so the test
                            // reduces to equality under string.CompareTo. For example, code ETB1
                            // matches only an establishment whose code is ETB1.
                            if (this.EtablissementDansSelection(dsn, paieMainManager, _codeEtablissement, _codeEtablissement))
                            {
                                // on s'assure que blocage est OK
                                using (Blocage blocage = Blocage.NewBlocagePosteClient(TypeTraitementPourBlocageEnum.DSN_Impression, new Guid?(dsn.IdEtablissement), paieMainManager))
                                {
                                    // When the lock is not obtained, this declaration is skipped
                                    // for this code without an error or a flag.
                                    if (blocage.OK)
                                    {
                                        // A new manager is created for each load. The callback
                                        // path reads it through the field while the load runs.
                                        this._dsnPaieManager = new DSNPaieManager(dsn, infosLogicielPaie);

                                        // Lecture de toutes les lignes du fichier binaire : pour chaque rubrique lue,
                                        // la méthode de callback est appelée par le dsnPaieManager lors du chargement de la déclaration.

                                        // 0 : niveau requis de la rubrique cible
                                        DSNPaie dSNPaie = this._dsnPaieManager.Dsn;
                                        // The summary rows are built during this call. The loader
                                        // invokes GrilleCallback, which drives
                                        // AjouteDonneesEntete, UpdateValSynthese and calcul.
                                        this._dsnPaieManager.ChargementClient_PourEdition<DSNPaie.LectureCallBackArgs>(
                                            infosLogicielPaie.MarqueLogicielPaie,
                                            GrilleCallback,
                                            0);

                                        // Clearing the manager after each load means that calcul
                                        // or the S21.G00.11 branch, reached outside a load, would
                                        // dereference null.
                                        this._dsnPaieManager = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // This empties the list read from param.ListeCodeEtablissements. A caller that keeps
            // the same list instance will find it empty after the call.
            _listeCodeEtablissements.Clear();
            // The list holds one edition for each distinct combination of establishment code,
            // company name and norm version seen across all loaded declarations.
            return _listDonnees;
        }

        /// <summary>
        /// méthode permettant de savoir si l'établissement entrant dans la DSN sélectionnée
        /// </summary>
        /// <param name="dsn">dsn</param>
        /// <param name="paieMainManager">paieMainManager</param>
        /// <param name="code">le code</param>
        /// <param name="codef">le codef</param>
        /// <returns>retourne le booléen</returns>
        private bool EtablissementDansSelection(IDSNMensuelle dsn, IPaieMainManager paieMainManager, string code, string codef)
        {
            bool estDansLaSelection = false;
            // The establishment is looked up by the declaration's IdEtablissement. If it is not
            // found, the method returns false and the declaration is skipped.
            IEtablissement etablissement = paieMainManager.DossierManager.GetEtablissementByPK(dsn.IdEtablissement);

            if (etablissement != null)
            {
                // This is an inclusive range test on the establishment code. With bounds A and C,
                // code B is accepted and D is not; with identical bounds, only an equal code
                // passes. Code must not be null, since CompareTo is called on it.
                estDansLaSelection = etablissement.Code.CompareTo(code) >= 0 && !(etablissement.Code.CompareTo(codef) > 0);
            }

            // false means the declaration is not read for the code being tested.
            return estDansLaSelection;
        }
    }
}
