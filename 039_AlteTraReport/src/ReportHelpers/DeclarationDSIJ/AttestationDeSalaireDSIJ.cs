/*
 * Holds every value one salary attestation needs: employer, employee, stoppage, entitlement and
 * subrogation data, plus lists of salary lines, interruptions and regularisations. Report editions
 * bind a list of these objects as the header data source. They then fill each sub-report's rows by
 * matching each object's Indice, converted to text, against the sub-report's first parameter. The
 * constructor sets only Indice and an empty Salaires list, so every other member stays null until
 * a caller sets it, and unset dates and amounts reach the report as null. Members are plain stored
 * values with no checks or conversions.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Report.ReportHelpers.DeclarationDSIJ
{
    // PAIE-DSIJ | déclaration manuelle | attestation de salaire
    public class AttestationDeSalaireDSIJ
    {
        /// <summary>
        /// This is the sub-report lookup key: the editions compare Indice.ToString() with the text
        /// parameter passed to each sub-report, so an Indice of 7 matches "7". Keep it unique
        /// within one list, because the search stops at the first match.
        /// </summary>
        private int _indice;
        /// <summary>
        /// Salary lines shown in the attestation's line sub-reports; this is the only list the
        /// constructor creates, so it starts empty rather than null.
        /// </summary>
        private List<AttestationDeSalaireDSIJ_Salaire> _salaires;
        /// <summary>
        /// This answer and the other string flags below are kept as text, not bool, so the report
        /// receives exactly the text the caller set, or null when nothing was set.
        /// </summary>
        private string _typeArret;
        private string _avecSubrogation;
        /// <summary>
        /// Both subrogation bounds are nullable, so either can be left unset; nothing here orders
        /// the two dates, so any ordering has to come from the caller.
        /// </summary>
        private Nullable<DateTime> _debutPeriodeSubrogation;
        private Nullable<DateTime> _finPeriodeSubrogation;
        private string _ibanSubrogation;
        /// <summary>
        /// The employer block is all text, so the postal code, SIRET and telephone keep leading
        /// zeros and spacing as entered.
        /// </summary>
        private string _employeurRaisonSociale;
        private string _employeurAdresse;
        private string _employeurVille;
        private string _employeurCodePostal;
        private string _employeurSiret;
        private string _employeurTelephone;
        /// <summary>
        /// SalarieNoSS and the matricule are text, not numbers, for the same reason as the employer
        /// codes.
        /// </summary>
        private string _salarieNoSS;
        private string _salarieMatricule;
        private string _salarieNom;
        private string _salariePrenom;
        private string _salarieUsage;
        private string _salarieNomVoie;
        private string _salarieVille;
        private string _salarieCategorieProfessionnelle;
        /// <summary>
        /// Stoppage dates are nullable so each can be left unset on its own; the class never
        /// compares them with each other.
        /// </summary>
        private Nullable<DateTime> _arretDernierJourTravail;
        private string _arretMotif;
        private string _arretSituationDateArret;
        private Nullable<DateTime> _arretDateReprise;
        private Nullable<DateTime> _dateAccident;
        private string _nonReprisACeJour;
        private string _estMotifMedical;
        private string _estMotifPersonnel;
        private string _casGeneral;
        private string _casParticulier;
        /// <summary>
        /// Entitlement figures are nullable decimals: null means no value was supplied, which
        /// differs from 0, a supplied zero.
        /// </summary>
        private Nullable<decimal> _justificationDroitCotisation1;
        private Nullable<decimal> _justificationDroitCotisation2;
        private Nullable<decimal> _sup6MoisCotisation12M;
        private Nullable<decimal> _sup6MoisCotisation6M;
        private Nullable<decimal> _sup6MoisHeures12M;
        private Nullable<decimal> _sup6MoisHeures3M;
        private Nullable<decimal> _justificationDroitCotisation;
        private string _justificationDroitPlusHeures;
        /// <summary>
        /// Two period dates for the entitlement section, stored independently like the amounts
        /// above.
        /// </summary>
        private Nullable<DateTime> _justificationDroitCasPeriode1;
        private Nullable<DateTime> _justificationDroitCasPeriode2;
        /// <summary>
        /// Uses the same line type as Salaires but is a separate list that starts null; assigning
        /// one does not fill the other.
        /// </summary>
        private List<AttestationDeSalaireDSIJ_Salaire> _periodes;
        /// <summary>
        /// Interruption rows, null until set; the S6202 edition passes this list straight to its
        /// interruption sub-report.
        /// </summary>
        private List<AttestationDeSalaireDSIJ_InterruptionActivite> _interruptionsActivite;
        /// <summary>
        /// Regularisation rows, null until set; the S6202 edition passes them unchanged to the
        /// sub-report bound to S6202LignesRappels_DS.
        /// </summary>
        private List<AttestationDeSalaireDSIJ_regularisation> _regularisations;
        private Nullable<DateTime> _dateNaissanceEnfant;
        /// <summary>
        /// The hiring date is a DateTime while Anciennete beside it is free text; the class does
        /// not derive one from the other.
        /// </summary>
        private Nullable<DateTime> _dateEmbauche;
        private string _anciennete;
        /// <summary>
        /// A second address block, with its own telephone and SIRET, kept apart from the Employeur
        /// fields; nothing copies values between the two.
        /// </summary>
        private string _etablissementAttacheAdresse;
        private string _etablissementAttacheVille;
        private string _etablissementAttacheTelephone;
        private string _etablissementAttacheSiret;
        private string _medecinTravail;
        /// <summary>
        /// Stored as text, like NumeroEtDateContrat, which takes a single string.
        /// </summary>
        private string _salaireMinimumApprenti;
        private string _numeroEtDateContrat;
        
        /// <summary>
        /// Settable after construction; changing it while the object sits in an edition's list
        /// changes which sub-report parameter finds it.
        /// </summary>
        public int Indice
        {
            get { return _indice; }
            set { _indice = value; }
        }

        /// <summary>
        /// Callers must give each attestation in one list its own indice, since the editions locate
        /// sub-report data by it; the value is not checked here.
        /// </summary>
        public AttestationDeSalaireDSIJ(int indice)
        {
            // Created first so Salaires is never null on a fresh object, and a line sub-report
            // bound to it gets an empty list rather than null.
            Salaires = new List<AttestationDeSalaireDSIJ_Salaire>();

            Indice = indice;
        }

        /// <summary>
        /// The setter replaces the whole list and also accepts null; editions read this reference
        /// when a sub-report is processed, not when the edition is built, so later changes still
        /// show.
        /// </summary>
        public List<AttestationDeSalaireDSIJ_Salaire> Salaires
        {
            get { return _salaires; }
            set { _salaires = value; }
        }

        public string TypeArret
        {
            get { return _typeArret; }
            set { _typeArret = value; }
        }

        public string AvecSubrogation
        {
            get { return _avecSubrogation; }
            set { _avecSubrogation = value; }
        }

        public Nullable<DateTime> DebutPeriodeSubrogation
        {
            get { return _debutPeriodeSubrogation; }
            set { _debutPeriodeSubrogation = value; }
        }

        public Nullable<DateTime> FinPeriodeSubrogation
        {
            get { return _finPeriodeSubrogation; }
            set { _finPeriodeSubrogation = value; }
        }

        /// <summary>
        /// Kept as entered text; no format or checksum check is done on the IBAN here.
        /// </summary>
        public string IBANSubrogation
        {
            get { return _ibanSubrogation; }
            set { _ibanSubrogation = value; }
        }

        public string EmployeurRaisonSociale
        {
            get { return _employeurRaisonSociale; }
            set { _employeurRaisonSociale = value; }
        }

        public string EmployeurAdresse
        {
            get { return _employeurAdresse; }
            set { _employeurAdresse = value; }
        }

        public string EmployeurVille
        {
            get { return _employeurVille; }
            set { _employeurVille = value; }
        }

        public string EmployeurCodePostal
        {
            get { return _employeurCodePostal; }
            set { _employeurCodePostal = value; }
        }

        public string EmployeurSiret
        {
            get { return _employeurSiret; }
            set { _employeurSiret = value; }
        }

        public string EmployeurTelephone
        {
            get { return _employeurTelephone; }
            set { _employeurTelephone = value; }
        }

        public string SalarieNoSS
        {
            get { return _salarieNoSS; }
            set { _salarieNoSS = value; }
        }

        public string SalarieMatricule
        {
            get { return _salarieMatricule; }
            set { _salarieMatricule = value; }
        }

        public string SalarieNom
        {
            get { return _salarieNom; }
            set { _salarieNom = value; }
        }

        public string SalariePrenom
        {
            get { return _salariePrenom; }
            set { _salariePrenom = value; }
        }

        public string SalarieUsage
        {
            get { return _salarieUsage; }
            set { _salarieUsage = value; }
        }

        public string SalarieNomVoie
        {
            get { return _salarieNomVoie; }
            set { _salarieNomVoie = value; }
        }

        public string SalarieVille
        {
            get { return _salarieVille; }
            set { _salarieVille = value; }
        }

        public string SalarieCategorieProfessionnelle
        {
            get { return _salarieCategorieProfessionnelle; }
            set { _salarieCategorieProfessionnelle = value; }
        }

        public Nullable<DateTime> ArretDernierJourTravail
        {
            get { return _arretDernierJourTravail; }
            set { _arretDernierJourTravail = value; }
        }

        public string ArretMotif
        {
            get { return _arretMotif; }
            set { _arretMotif = value; }
        }

        public string ArretSituationDateArret
        {
            get { return _arretSituationDateArret; }
            set { _arretSituationDateArret = value; }
        }

        public Nullable<DateTime> ArretDateReprise
        {
            get { return _arretDateReprise; }
            set { _arretDateReprise = value; }
        }

        public Nullable<DateTime> DateAccident
        {
            get { return _dateAccident; }
            set { _dateAccident = value; }
        }

        public string NonReprisACeJour
        {
            get { return _nonReprisACeJour; }
            set { _nonReprisACeJour = value; }
        }

        public string EstMotifMedical
        {
            get { return _estMotifMedical; }
            set { _estMotifMedical = value; }
        }

        public string EstMotifPersonnel
        {
            get { return _estMotifPersonnel; }
            set { _estMotifPersonnel = value; }
        }

        public string CasGeneral
        {
            get { return _casGeneral; }
            set { _casGeneral = value; }
        }

        public string CasParticulier
        {
            get { return _casParticulier; }
            set { _casParticulier = value; }
        }

        public Nullable<decimal> JustificationDroitCotisation1
        {
            get { return _justificationDroitCotisation1; }
            set { _justificationDroitCotisation1 = value; }
        }

        public Nullable<decimal> JustificationDroitCotisation2
        {
            get { return _justificationDroitCotisation2; }
            set { _justificationDroitCotisation2 = value; }
        }

        public Nullable<decimal> Sup6MoisCotisation12M
        {
            get { return _sup6MoisCotisation12M; }
            set { _sup6MoisCotisation12M = value; }
        }

        public Nullable<decimal> Sup6MoisCotisation6M
        {
            get { return _sup6MoisCotisation6M; }
            set { _sup6MoisCotisation6M = value; }
        }

        public Nullable<decimal> Sup6MoisHeures12M
        {
            get { return _sup6MoisHeures12M; }
            set { _sup6MoisHeures12M = value; }
        }

        public Nullable<decimal> Sup6MoisHeures3M
        {
            get { return _sup6MoisHeures3M; }
            set { _sup6MoisHeures3M = value; }
        }

        public Nullable<decimal> JustificationDroitCotisation
        {
            get { return _justificationDroitCotisation; }
            set { _justificationDroitCotisation = value; }
        }

        public string JustificationDroitPlusHeures
        {
            get { return _justificationDroitPlusHeures; }
            set { _justificationDroitPlusHeures = value; }
        }

        public Nullable<DateTime> JustificationDroitCasPeriode1
        {
            get { return _justificationDroitCasPeriode1; }
            set { _justificationDroitCasPeriode1 = value; }
        }

        public Nullable<DateTime> JustificationDroitCasPeriode2
        {
            get { return _justificationDroitCasPeriode2; }
            set { _justificationDroitCasPeriode2 = value; }
        }

        /// <summary>
        /// Reading this on an object whose Periodes list was never assigned returns null.
        /// </summary>
        public List<AttestationDeSalaireDSIJ_Salaire> Periodes
        {
            get { return _periodes; }
            set { _periodes = value; }
        }

        public List<AttestationDeSalaireDSIJ_InterruptionActivite> InterruptionsActivite
        {
            get { return _interruptionsActivite; }
            set { _interruptionsActivite = value; }
        }
        public List<AttestationDeSalaireDSIJ_regularisation> Regularisations
        {
            get { return _regularisations; }
            set { _regularisations = value; }
        }
        public Nullable<DateTime> DateNaissanceEnfant
        {
            get { return _dateNaissanceEnfant; }
            set { _dateNaissanceEnfant = value; }
        }

        public Nullable<DateTime> DateEmbauche
        {
            get { return _dateEmbauche; }
            set { _dateEmbauche = value; }
        }

        public string Anciennete
        {
            get { return _anciennete; }
            set { _anciennete = value; }
        }

        public string EtablissementAttacheAdresse
        {
            get { return _etablissementAttacheAdresse; }
            set { _etablissementAttacheAdresse = value; }
        }

        public string EtablissementAttacheVille
        {
            get { return _etablissementAttacheVille; }
            set { _etablissementAttacheVille = value; }
        }

        public string EtablissementAttacheTelephone
        {
            get { return _etablissementAttacheTelephone; }
            set { _etablissementAttacheTelephone = value; }
        }

        public string EtablissementAttacheSiret
        {
            get { return _etablissementAttacheSiret; }
            set { _etablissementAttacheSiret = value; }
        }

        public string MedecinTravail
        {
            get { return _medecinTravail; }
            set { _medecinTravail = value; }
        }

        public string SalaireMinimumApprenti
        {
            get { return _salaireMinimumApprenti; }
            set { _salaireMinimumApprenti = value; }
        }

        public string NumeroEtDateContrat
        {
            get { return _numeroEtDateContrat; }
            set { _numeroEtDateContrat = value; }
        }
    }
}
