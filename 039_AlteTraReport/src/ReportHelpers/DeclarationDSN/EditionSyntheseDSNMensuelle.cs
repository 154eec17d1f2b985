/*
 * Holds the values of a monthly DSN synthesis edition as a flat set of public properties: identity
 * strings, five decimal dictionaries, two contribution amounts, headcounts by contract nature and
 * by scheme, and a list of work stoppages. All counts and amounts outside the dictionaries are
 * kept as preformatted strings, so no arithmetic or parsing happens here. The constructor assigns
 * every value it receives as is. updateDonnees can then be called any number of times to merge
 * later data: it overwrites a string only when the new one is non-empty, and it replaces the five
 * dictionaries and the stoppage list on each call.
 */
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Has no members beyond properties, the constructor and updateDonnees, and neither method
    /// checks its input, so nulls and malformed numbers pass straight into the properties.
    /// </summary>
    public class EditionSyntheseDSNMensuelle
    {
        /// <summary>
        /// Constant title shared by every instance; Titre exposes it read-only, so neither the
        /// constructor nor updateDonnees can change it.
        /// </summary>
        private const string _titre = "Synthèse DSN Mensuelle";

        public string Titre
        {
            get { return _titre; }
        }

        /// <summary>
        /// TypeVue is assigned neither by the constructor nor by updateDonnees, so it stays null
        /// unless a caller sets it through the property.
        /// </summary>
        public string TypeVue { get; set; }
        /// <summary>
        /// Filled from the constructor's EtabPrincipal argument only; updateDonnees takes no such
        /// argument, so later merges keep the value given at construction.
        /// </summary>
        public string EtabLissementPrincipal { get; set; }
        public string RaisonSociale { get; set; }
        public string DateMoisEnCours { get; set; }
        public string CodeEtablissement { get; set; }
        /// <summary>
        /// Identity strings are stored exactly as received; no length, digit or format check is
        /// made on them anywhere in this class.
        /// </summary>
        public string Siren { get; set; }
        public string Siret { get; set; }
        public string CodeApet { get; set; }
        public string EnvoiVersionNorme { get; set; }
        public string EnvoiDepot { get; set; }
        public string TypeDeclaration { get; set; }
        public string NumeroFraction { get; set; }
        public string Nic { get; set; }

        /// <summary>
        /// ListeDonnees has no initializer and is set by neither the constructor nor updateDonnees,
        /// so it is null until a caller assigns it.
        /// </summary>
        public List<ValTab> ListeDonnees { get; set; }

        /// <summary>
        /// The empty-dictionary initializers run before the constructor body, which then replaces
        /// each of them with its argument; a null argument therefore leaves the property null
        /// rather than empty. Keys map to decimal amounts and are used as given.
        /// </summary>
        public Dictionary<string, decimal> Dictio7800103 { get; set; } = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> Dictio7800102 { get; set; } = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> Dictio7800111 { get; set; } = new Dictionary<string, decimal>();

        /// <summary>
        /// Same rule as the three dictionaries above: both are replaced on construction and again
        /// on every updateDonnees call.
        /// </summary>
        public Dictionary<string, decimal> Dictio50002 { get; set; } = new Dictionary<string, decimal>();
        public Dictionary<string, decimal> Dictio50004 { get; set; } = new Dictionary<string, decimal>();

        /// <summary>
        /// Amounts are held as strings, not decimals, so any formatting is done by whoever builds
        /// them; updateDonnees keeps the current text when a new one is null or empty.
        /// </summary>
        public string MontantCtp671 { get; set; }
        public string MontantCtp801 { get; set; }

        /// <summary>
        /// Kept apart from NbSalaries; both are stored as received strings, with no link computed
        /// between them.
        /// </summary>
        public string EffectifFinDePeriode { get; set; }

        /// <summary>
        /// Headcounts by contract nature, all strings; NbTotalContratParNature is stored as
        /// received and is not computed from the other counts here.
        /// </summary>
        public string NbSalaries { get; set; }
        public string NbContrats { get; set; }
        /// <summary>
        /// NbEntrees is not among the constructor or updateDonnees arguments, so only a direct
        /// assignment through the property fills it.
        /// </summary>
        public string NbEntrees { get; set; }
        public string NbFinDeContrats { get; set; }
        public string NbArretTravail { get; set; }
        public string NbSuspensions { get; set; }
        public string NbCdi { get; set; }
        public string NbCdd { get; set; }
        public string NbContratDeMission { get; set; }
        public string NbCdi_DroitPublic { get; set; }
        public string NbCdd_DroitPublic { get; set; }
        public string NbCdi_Intermittent { get; set; }
        public string NbCdi_Interimaire { get; set; }
        public string NbConventionDeStage { get; set; }
        public string NbContratAppuiAuProjetEntreprise { get; set; }
        public string NbNominatioFonctionPublique { get; set; }
        public string NbContratEngagementEducatif { get; set; }
        public string NbContratDeSoutienAideParLeTravail { get; set; }
        public string NbMandatSocial { get; set; }
        public string NbMandatElu { get; set; }
        public string NbVolontariatServiceCivique { get; set; }
        public string NbAutreNatureDeContrat { get; set; }
        public string NbContratApprentissage { get; set; }
        public string NbSansContratConventionMandat { get; set; }
        public string NbTotalContratParNature { get; set; }

        /// <summary>
        /// Second group of counts, by scheme; NbTotalDispositifs, like the other total, is taken as
        /// given rather than summed from the counts above it.
        /// </summary>
        public string NbContratInitiativeEmploi { get; set; }
        public string NbContratAccompagnementDansEmploi { get; set; }
        public string NbContratAccesEmploi { get; set; }
        public string NbEmploiAvenirSecteurMarchand { get; set; }
        public string NbEmploiAvenirSecteurNonMarchand { get; set; }
        public string NbContratDeProfessionnalisation { get; set; }
        public string NbContratApEntMoins11Salaries { get; set; }
        public string NbContratApEntNonInscriteAuRepertoire { get; set; }
        public string NbCddSenior { get; set; }
        public string NbCddInsertion { get; set; }
        public string NbContratDeGeneration { get; set; }
        public string NbContratApprentissageSecteurPublic { get; set; }
        public string NbCdiInterimaire { get; set; }
        public string NbNonConcernes { get; set; }
        public string NbTotalDispositifs { get; set; }

        /// <summary>
        /// Stoppage rows; assigned on construction and replaced on every updateDonnees call, even
        /// by null.
        /// </summary>
        public List<ValTabArret> ListeDonneesArret { get; set; }
        
        /// <summary>
        /// Copies each argument into the property of the same name with no check; the first
        /// argument, EtabPrincipal, feeds EtabLissementPrincipal. TypeVue, ListeDonnees and
        /// NbEntrees are not among the arguments. Since almost all arguments are positional
        /// strings, swapping two at a call site still compiles, so callers must keep the exact
        /// order shown here.
        /// </summary>
        public EditionSyntheseDSNMensuelle(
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

            // The this. prefix is needed because each parameter has the same name as the property
            // it fills; without it the parameter would be assigned to itself and the property
            // would stay unset.
            this.EtabLissementPrincipal = EtabPrincipal;
            this.RaisonSociale = RaisonSociale;
            this.DateMoisEnCours = DateMoisEnCours;
            this.CodeEtablissement = CodeEtablissement;
            this.Siren = Siren;
            this.Siret = Siret;
            this.CodeApet = CodeApet;
            this.EnvoiVersionNorme = EnvoiVersionNorme;
            this.EnvoiDepot = EnvoiDepot;
            this.TypeDeclaration = TypeDeclaration;
            this.NumeroFraction = NumeroFraction;
            this.Nic = Nic;
            // Dictionaries are stored by reference, so later changes to the caller's dictionaries
            // show through in this object, and the other way round.
            this.Dictio7800103 = Dictio7800103;
            this.Dictio7800102 = Dictio7800102;
            this.Dictio7800111 = Dictio7800111;

            this.Dictio50002 = Dictio50002;
            this.Dictio50004 = Dictio50004;

            this.MontantCtp671 = MontantCtp671;
            this.MontantCtp801 = MontantCtp801;

            this.EffectifFinDePeriode = EffectifFinDePeriode;
            this.NbSalaries = NbSalaries;
            this.NbContrats = NbContrats;
            this.NbFinDeContrats = NbFinDeContrats;
            this.NbArretTravail = NbArretTravail;
            this.NbSuspensions = NbSuspensions;
            this.NbCdi = NbCdi;
            this.NbCdd = NbCdd;
            this.NbContratDeMission = NbContratDeMission;
            this.NbCdi_DroitPublic = NbCdi_DroitPublic;
            this.NbCdd_DroitPublic = NbCdd_DroitPublic;
            this.NbCdi_Intermittent = NbCdi_Intermittent;
            this.NbCdi_Interimaire = NbCdi_Interimaire;
            this.NbConventionDeStage = NbConventionDeStage;
            this.NbContratAppuiAuProjetEntreprise = NbContratAppuiAuProjetEntreprise;
            this.NbNominatioFonctionPublique = NbNominatioFonctionPublique;
            this.NbContratEngagementEducatif = NbContratEngagementEducatif;
            this.NbContratDeSoutienAideParLeTravail = NbContratDeSoutienAideParLeTravail;
            this.NbMandatSocial = NbMandatSocial;
            this.NbMandatElu = NbMandatElu;
            this.NbVolontariatServiceCivique = NbVolontariatServiceCivique;
            this.NbAutreNatureDeContrat = NbAutreNatureDeContrat;
            this.NbContratApprentissage = NbContratApprentissage;
            this.NbSansContratConventionMandat = NbSansContratConventionMandat;
            this.NbTotalContratParNature = NbTotalContratParNature;

            this.NbContratInitiativeEmploi = NbContratInitiativeEmploi;
            this.NbContratAccompagnementDansEmploi = NbContratAccompagnementDansEmploi;
            this.NbContratAccesEmploi = NbContratAccesEmploi;
            this.NbEmploiAvenirSecteurMarchand = NbEmploiAvenirSecteurMarchand;
            this.NbEmploiAvenirSecteurNonMarchand = NbEmploiAvenirSecteurNonMarchand;
            this.NbContratDeProfessionnalisation = NbContratDeProfessionnalisation;
            this.NbContratApEntMoins11Salaries = NbContratApEntMoins11Salaries;
            this.NbContratApEntNonInscriteAuRepertoire = NbContratApEntNonInscriteAuRepertoire;
            this.NbCddSenior = NbCddSenior;
            this.NbCddInsertion = NbCddInsertion;
            this.NbContratDeGeneration = NbContratDeGeneration;
            this.NbContratApprentissageSecteurPublic = NbContratApprentissageSecteurPublic;
            this.NbCdiInterimaire = NbCdiInterimaire;
            this.NbNonConcernes = NbNonConcernes;
            this.NbTotalDispositifs = NbTotalDispositifs;

            // The list is kept by reference as well, not copied.
            this.ListeDonneesArret = listeArret;
            
        }

        /// <summary>
        /// Merges newer values into an instance built earlier. Every string argument goes through
        /// the same guard: a null or empty string keeps the current value and any other string
        /// replaces it, so a caller cannot clear a field through this method. For example, after
        /// construction with NbCdi "12", a call passing "" leaves "12", while a call passing "0"
        /// sets "0" because "0" is not empty. EtabLissementPrincipal is not an argument and is not
        /// touched here.
        /// </summary>
        public void updateDonnees(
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
           List<ValTabArret> listeArret
            )
        {
            // string.IsNullOrEmpty treats only null and "" as missing; a whitespace-only string
            // such as " " still overwrites the stored value.
            if (!string.IsNullOrEmpty(RaisonSociale))
            {
                this.RaisonSociale = RaisonSociale;
            }

            if (!string.IsNullOrEmpty(DateMoisEnCours))
            {
                this.DateMoisEnCours = DateMoisEnCours;
            }

            if (!string.IsNullOrEmpty(CodeEtablissement))
            {
                this.CodeEtablissement = CodeEtablissement;
            }

            if (!string.IsNullOrEmpty(Siren))
            {
                this.Siren = Siren;
            }

            if (!string.IsNullOrEmpty(Siret))
            {
                this.Siret = Siret;
            }

            if (!string.IsNullOrEmpty(CodeApet))
            {
                this.CodeApet = CodeApet;
            }

            if (!string.IsNullOrEmpty(EnvoiVersionNorme))
            {
                this.EnvoiVersionNorme = EnvoiVersionNorme;
            }

            if (!string.IsNullOrEmpty(EnvoiDepot))
            {
                this.EnvoiDepot = EnvoiDepot;
            }

            if (!string.IsNullOrEmpty(TypeDeclaration))
            {
                this.TypeDeclaration = TypeDeclaration;
            }

            if (!string.IsNullOrEmpty(NumeroFraction))
            {
                this.NumeroFraction = NumeroFraction;
            }

            if (!string.IsNullOrEmpty(Nic))
            {
                this.Nic = Nic;
            }

            // Unlike the strings, the five dictionaries are assigned without a guard: a null or
            // empty dictionary passed here replaces the stored one, so a caller that wants to keep
            // the previous amounts must pass them back in.
            this.Dictio7800103 = Dictio7800103;
            this.Dictio7800102 = Dictio7800102;
            this.Dictio7800111 = Dictio7800111;

            this.Dictio50002 = Dictio50002;
            this.Dictio50004 = Dictio50004;

            // Same non-empty guard as the identity fields, so a partial update can carry only the
            // amounts that changed.
            if (!string.IsNullOrEmpty(MontantCtp671))
            {
                this.MontantCtp671 = MontantCtp671;
            }
            if (!string.IsNullOrEmpty(MontantCtp801))
            {
                this.MontantCtp801 = MontantCtp801;
            }

            // From here on, each count follows the same guard; the blocks do not depend on each
            // other, so their order has no effect on the result.
            if (!string.IsNullOrEmpty(EffectifFinDePeriode))
            {
                this.EffectifFinDePeriode = EffectifFinDePeriode;
            }
            if (!string.IsNullOrEmpty(NbSalaries))
            {
                this.NbSalaries = NbSalaries;
            }
            if (!string.IsNullOrEmpty(NbContrats))
            {
                this.NbContrats = NbContrats;
            }
            if (!string.IsNullOrEmpty(NbFinDeContrats))
            {
                this.NbFinDeContrats = NbFinDeContrats;
            }
            if (!string.IsNullOrEmpty(NbArretTravail))
            {
                this.NbArretTravail = NbArretTravail;
            }
            if (!string.IsNullOrEmpty(NbSuspensions))
            {
                this.NbSuspensions = NbSuspensions;
            }
            if (!string.IsNullOrEmpty(NbCdi))
            {
                this.NbCdi = NbCdi;
            }
            if (!string.IsNullOrEmpty(NbCdd))
            {
                this.NbCdd = NbCdd;
            }
            if (!string.IsNullOrEmpty(NbContratDeMission))
            {
                this.NbContratDeMission = NbContratDeMission;
            }
            if (!string.IsNullOrEmpty(NbCdi_DroitPublic))
            {
                this.NbCdi_DroitPublic = NbCdi_DroitPublic;
            }
            if (!string.IsNullOrEmpty(NbCdd_DroitPublic))
            {
                this.NbCdd_DroitPublic = NbCdd_DroitPublic;
            }
            if (!string.IsNullOrEmpty(NbCdi_Intermittent))
            {
                this.NbCdi_Intermittent = NbCdi_Intermittent;
            }
            if (!string.IsNullOrEmpty(NbCdi_Interimaire))
            {
                this.NbCdi_Interimaire = NbCdi_Interimaire;
            }
            if (!string.IsNullOrEmpty(NbCdi_Interimaire))
            {
                this.NbCdi_Interimaire = NbCdi_Interimaire;
            }
            if (!string.IsNullOrEmpty(NbConventionDeStage))
            {
                this.NbConventionDeStage = NbConventionDeStage;
            }
            if (!string.IsNullOrEmpty(NbContratAppuiAuProjetEntreprise))
            {
                this.NbContratAppuiAuProjetEntreprise = NbContratAppuiAuProjetEntreprise;
            }
            if (!string.IsNullOrEmpty(NbNominatioFonctionPublique))
            {
                this.NbNominatioFonctionPublique = NbNominatioFonctionPublique;
            }
            if (!string.IsNullOrEmpty(NbContratEngagementEducatif))
            {
                this.NbContratEngagementEducatif = NbContratEngagementEducatif;
            }
            if (!string.IsNullOrEmpty(NbContratDeSoutienAideParLeTravail))
            {
                this.NbContratDeSoutienAideParLeTravail = NbContratDeSoutienAideParLeTravail;
            }
            if (!string.IsNullOrEmpty(NbMandatSocial))
            {
                this.NbMandatSocial = NbMandatSocial;
            }
            if (!string.IsNullOrEmpty(NbMandatElu))
            {
                this.NbMandatElu = NbMandatElu;
            }
            if (!string.IsNullOrEmpty(NbVolontariatServiceCivique))
            {
                this.NbVolontariatServiceCivique = NbVolontariatServiceCivique;
            }
            if (!string.IsNullOrEmpty(NbAutreNatureDeContrat))
            {
                this.NbAutreNatureDeContrat = NbAutreNatureDeContrat;
            }
            if (!string.IsNullOrEmpty(NbContratApprentissage))
            {
                this.NbContratApprentissage = NbContratApprentissage;
            }
            if (!string.IsNullOrEmpty(NbSansContratConventionMandat))
            {
                this.NbSansContratConventionMandat = NbSansContratConventionMandat;
            }
            if (!string.IsNullOrEmpty(NbTotalContratParNature))
            {
                this.NbTotalContratParNature = NbTotalContratParNature;
            }

            // Scheme counts follow the identical guard, so an update that carries only
            // contract-nature counts leaves every scheme count as it was.
            if (!string.IsNullOrEmpty(NbContratInitiativeEmploi))
            {
                this.NbContratInitiativeEmploi = NbContratInitiativeEmploi;
            }
            if (!string.IsNullOrEmpty(NbContratAccompagnementDansEmploi))
            {
                this.NbContratAccompagnementDansEmploi = NbContratAccompagnementDansEmploi;
            }
            if (!string.IsNullOrEmpty(NbContratAccesEmploi))
            {
                this.NbContratAccesEmploi = NbContratAccesEmploi;
            }
            if (!string.IsNullOrEmpty(NbEmploiAvenirSecteurMarchand))
            {
                this.NbEmploiAvenirSecteurMarchand = NbEmploiAvenirSecteurMarchand;
            }
            if (!string.IsNullOrEmpty(NbEmploiAvenirSecteurNonMarchand))
            {
                this.NbEmploiAvenirSecteurNonMarchand = NbEmploiAvenirSecteurNonMarchand;
            }
            if (!string.IsNullOrEmpty(NbContratDeProfessionnalisation))
            {
                this.NbContratDeProfessionnalisation = NbContratDeProfessionnalisation;
            }
            if (!string.IsNullOrEmpty(NbContratApEntMoins11Salaries))
            {
                this.NbContratApEntMoins11Salaries = NbContratApEntMoins11Salaries;
            }
            if (!string.IsNullOrEmpty(NbContratApEntNonInscriteAuRepertoire))
            {
                this.NbContratApEntNonInscriteAuRepertoire = NbContratApEntNonInscriteAuRepertoire;
            }
            if (!string.IsNullOrEmpty(NbCddSenior))
            {
                this.NbCddSenior = NbCddSenior;
            }
            if (!string.IsNullOrEmpty(NbCddInsertion))
            {
                this.NbCddInsertion = NbCddInsertion;
            }
            if (!string.IsNullOrEmpty(NbContratDeGeneration))
            {
                this.NbContratDeGeneration = NbContratDeGeneration;
            }
            if (!string.IsNullOrEmpty(NbContratApprentissageSecteurPublic))
            {
                this.NbContratApprentissageSecteurPublic = NbContratApprentissageSecteurPublic;
            }
            if (!string.IsNullOrEmpty(NbCdiInterimaire))
            {
                this.NbCdiInterimaire = NbCdiInterimaire;
            }
            if (!string.IsNullOrEmpty(NbNonConcernes))
            {
                this.NbNonConcernes = NbNonConcernes;
            }
            if (!string.IsNullOrEmpty(NbTotalDispositifs))
            {
                this.NbTotalDispositifs = NbTotalDispositifs;
            }
            

            // The stoppage list is replaced without a guard, like the dictionaries, so passing
            // null here drops the list stored earlier.
            this.ListeDonneesArret = listeArret;
        }
    }
}
