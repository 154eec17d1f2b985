/*
 * Declares the contract of a payslip and an enumeration of declaration kinds. The payslip exposes
 * stored and read-only values, child collections that each pair a list with single-item lookups
 * and a bulk delete, and the calculation, status and flag operations. Read-only members can only
 * be read through the interface, while get/set members can also be written. Lookups come in two
 * families, one keyed by Guid and one keyed by string code, and the interface fixes no order of
 * calls between them.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Plannings;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Bulletins
{
    /// <summary>
    /// Kinds of declaration as explicit integers. None = 0 is the value a field of this type holds
    /// before any assignment, and the fixed numbers keep each member's value unchanged if members
    /// are reordered.
    /// </summary>
    public enum FonctionsPaieDeclarationType
    {
        None    = 0,
        DADSU   = 1,
        DUCS    = 2,
        DSN     = 3
    }

    /// <summary>
    /// Inherits IPaieTransactable, so every bulletin also carries that interface's members
    /// alongside the ones below.
    /// </summary>
    public interface IBulletin : IPaieTransactable
    {
        BulletinHelperObject Helper { get; }
        #region Propriétés NUpdatable
        UbiDate DateDebut { get; set; }
        UbiDate DateFin { get; set; }
        int Numero { get; set; }
        StatutBulletinEnum StatutInterne { get; set; }
        bool PassationComptableFaite { get; set; }
        /// <summary>
        /// Brut, NetAPayer and the hour totals are get-only, so they can be read but not assigned
        /// through this interface.
        /// </summary>
        decimal Brut { get; }
        decimal NetAPayer { get; }
        byte[] EditionPdf { get; set; }
        decimal HeuresTravaillees { get; }
        decimal HeuresSupplementaires { get; }
        bool ValideSage { get; set; }
        bool ValideExpert { get; set; }
        string StatutValidation { get; }
        UbiDate DatePaiement { get; set; }

        Guid IdSalariePoste { get; set; }
        string Code { get; set; }
        /// <summary>
        /// DateLegaleCalcul and DateReferenceCalcul are read-only dates, whereas DateCalcul and
        /// DatePremierCalcul can be set.
        /// </summary>
        UbiDate DateLegaleCalcul { get; }
        /// <summary>
        /// Neighbouring bulletins are exposed as IBulletin, so callers can step from one bulletin
        /// to the next or previous one through the same contract.
        /// </summary>
        IBulletin BulletinSuivant { get; }
        IBulletin BulletinPrecedent { get; }
        TypeBulletinEnum Type { get; set; }
        bool CalculDecalageDesactivePourFiltre { get; }

        /// <summary>
        /// Paid-leave figures come as acquired, taken and remaining triples for the previous and
        /// the current year. All six are read-only, and the interface does not tie the three values
        /// of a triple together.
        /// </summary>
        decimal CPAcquisAnneePrecedente { get; }
        decimal CPPrisAnneePrecedente { get; }
        decimal CPResteAnneePrecedente { get; }
        decimal CPAcquisAnneeEnCours { get; }
        decimal CPPrisAnneeEnCours { get; }
        decimal CPResteAnneeEnCours { get; }

        /// <summary>
        /// The period amounts and their Annuel counterparts are all read-only decimals, as is
        /// PlafondSecu.
        /// </summary>
        decimal ChargesSalariales { get; }
        decimal ChargesPatronales { get; }
        decimal NetImposable { get; }
        decimal BrutAnnuel { get; }
        decimal NetAPayerAnnuel { get; }
        decimal ChargesPatronalesAnnuelles { get; }
        decimal ChargesSalarialesAnnuelles { get; }
        decimal NetImposableAnnuel { get; }
        decimal PlafondSecu { get; }
        /// <summary>
        /// Gestion de la date de paiement stockée du bulletin
        /// </summary>
        UbiDate DatePaiementImprimeeStockee { get; set; }

        /// <summary>
        /// Date de paiement imprimée du bulletin
        /// </summary>
        UbiDate DatePaiementImprimee { get; set; }

        /// <summary>
        /// Date d'impression
        /// </summary>
        UbiDate DateImpression { get; set; }

        /// <summary>
        /// The incomplete state comes with a plain-text and an HTML message, both read-only, so
        /// callers can pick the format they display.
        /// </summary>
        bool Incomplet { get; }
        string MessageIncomplet { get; }
        string MessageIncompletHtml { get; }
        /// <summary>
        /// These keep a first and a latest date for calculation and for validation, plus the first
        /// print date. All of them are settable through the interface.
        /// </summary>
        UbiDate DatePremierCalcul { get; set; }
        UbiDate DateCalcul { get; set; }
        UbiDate DatePremiereImpression { get; set; }
        UbiDate DatePremiereValidation { get; set; }
        UbiDate DateValidation { get; set; }

        /// <summary>
        /// RTT here, and RC further down, repeat the acquired, taken and remaining shape of the
        /// current-year leave figures, and they are read-only as well.
        /// </summary>
        decimal RTTAcquisAnneeEnCours { get; }
        decimal RTTPrisAnneeEnCours { get; }
        decimal RTTResteAnneeEnCours { get; }
        UbiDate DS_DateValidite { get; set; }
        /// <summary>
        /// Calculation statistics are settable: a last duration, a count and a total. The interface
        /// leaves their units open.
        /// </summary>
        decimal StatsTempsDernierCalcul { get; set; }
        int StatsNombreDeCalculs { get; set; }
        decimal StatsTempsTotalCalculs { get; set; }

        /// <summary>
        /// Nullable bool, so it has three states: true, false and null. Callers must treat null
        /// separately from false.
        /// </summary>
        bool? DecalageDePaie { get; set; }
        UbiDate DateDebutRattachement { get; set; }
        UbiDate DateFinRattachement { get; set; }
        UbiDate DateDeclaration { get; set; }
        UbiDate DateDeclarationPaie { get; set; }

        decimal RCAcquisAnneeEnCours { get; }

        decimal RCPrisAnneeEnCours { get; }

        decimal RCResteAnneeEnCours { get; }

        UbiDate DateReferenceCalcul { get; }

        decimal CongesAnterieursAcquis { get; }
        decimal CongesAnterieursPris { get; }
        decimal CongesAnterieursReste { get; }
        bool CotisationPeriodeEnCours { get; set; }

        bool EstExcluPAS { get; }

        /// <summary>
        /// The amount before tax and the wished-amount flag are read-only. A wished net amount is
        /// passed in through CalculePourNetAPayerSouhaite instead.
        /// </summary>
        decimal NetAPayerAvantImpot { get; }

        bool NetAPayerAvantImpotSouhaite { get; }

        #endregion

        #region Enfants

        #region Bulletin rubriques

        /// <summary>
        /// Browsable(false) hides the collection from property grids. The list reference is
        /// get-only, so it cannot be replaced through this interface.
        /// </summary>
        [Browsable(false)]
        UbiList<IBulletinRubrique> BulletinRubriques { get; }

        /// <summary>
        /// Returns a single entry for a rubrique id, narrowed by an optional end-of-attachment date
        /// (default null) and a short index (default 0). GetBulletinRubriquesByRubrique returns a
        /// list for the same kind of id.
        /// </summary>
        IBulletinRubrique GetFromBulletinRubriques(Guid idRubrique, UbiDate dateFinRattachement = null, Int16 indice = 0);

        void DeleteAllBulletinRubriques();

        #endregion

        #region Bulletin cumuls

        [Browsable(false)]
        UbiList<IBulletinCumul> BulletinCumuls { get; }

        IBulletinCumul GetFromBulletinCumuls(Guid idCumul);

        void DeleteAllBulletinCumuls();

        #endregion

        #region Bulletin variable

        [Browsable(false)]
        UbiList<IBulletinVariable> BulletinVariables { get; }

        IBulletinVariable GetFromBulletinVariables(Guid idVariable); 

        void DeleteAllBulletinVariables();

        #endregion

        #region Bulletin compteur

        [Browsable(false)]
        UbiList<IBulletinCompteur> BulletinCompteurs { get; }

        IBulletinCompteur GetFromBulletinCompteurs(Guid idCompteur);

        void DeleteAllBulletinCompteurs();

        #endregion

        #region Bulletin Profil

        /// <summary>
        /// BulletinProfil and BulletinParametres are single settable children, unlike the
        /// list-valued collections around them.
        /// </summary>
        [Browsable(false)]
        IBulletinProfil BulletinProfil { get; set; }

        #endregion

        #region BulletinTranches
        [Browsable(false)]
        UbiList<IBulletinTranche> BulletinTranches { get; }

        IBulletinTranche GetFromBulletinTranches(Guid idTranche);

        void DeleteAllBulletinTranches();
        #endregion

        #region Bulletin Cumul Variable

        [Browsable(false)]
        UbiList<IBulletinCumulVariable> BulletinCumulVariables { get; }

        IBulletinCumulVariable GetFromBulletinCumulVariables(Guid idCumulVariable);

        void DeleteAllBulletinCumulVariables();

        #endregion

        #region Bulletin paramètres

        [Browsable(false)]
        IBulletinParametres BulletinParametres { get; set; }

        #endregion

        #region Bulletin cumul DSIJ Externe

        [Browsable(false)]
        UbiList<IBulletinCumulDSIJExterne> BulletinCumulsDSIJExternes { get; }

        /// <summary>
        /// The external DSIJ cumulative lookup is keyed by a string code rather than a Guid, and
        /// the DADSU one below needs both a code and a nature.
        /// </summary>
        IBulletinCumulDSIJExterne GetFromBulletinCumulsDSIJExternes(string code);

        void DeleteAllBulletinCumulsDSIJExternes();

        #endregion

        #region Bulletin cumul DADSU Externe

        [Browsable(false)]
        UbiList<IBulletinCumulDADSUExterne> BulletinCumulsDADSUExternes { get; }

        IBulletinCumulDADSUExterne GetFromBulletinCumulsDADSUExternes(string code, string nature);

        void DeleteAllBulletinCumulsDADSUExternes();

        #endregion

        #region Salarie poste

        /// <summary>
        /// Settable alongside IdSalariePoste. The interface does not say whether setting one
        /// updates the other.
        /// </summary>
        [Browsable(false)]
        ISalariePoste SalariePoste { get; set; }

        #endregion
        #region Egularisation

        #region Bulletin correctifs

        /// <summary>
        /// Regularisation links are held in two lists: one looked up by the id of a bulletin in
        /// error, the other by the id of a correcting bulletin.
        /// </summary>
        [Browsable(false)]
        UbiList<IBulletinRegularisation> BulletinEnErreurRegularisations { get; }

        IBulletinRegularisation GetFromBulletinEnErreurRegularisations(Guid idBulletinEnErreur);

        [Browsable(false)]
        UbiList<IBulletinRegularisation> BulletinCorrectifRegularisations { get; }

        IBulletinRegularisation GetFromBulletinCorrectifRegularisations(Guid idBulletinCorrectif);
        #endregion
        #endregion
        #endregion

        #region Méthodes

        /// <summary>
        /// Calcule takes a string origin and returns nothing. CalculeEnvers and
        /// CalculePourNetAPayerSouhaite return a bool instead.
        /// </summary>
        void Calcule(string origine);
        bool CalculeEnvers();

        /// <summary>
        /// Returns every entry for a rubrique as a list, whereas the other By* lookups each return
        /// a single item.
        /// </summary>
        UbiList<IBulletinRubrique> GetBulletinRubriquesByRubrique(Guid idRubrique);

        IBulletinCumul GetBulletinCumulByCumul(Guid idCumul);

        IBulletinVariable GetBulletinVariableByVariable(Guid idVariable);

        /// <summary>
        /// Variable lookup by a unique alias string, a second key besides the variable Guid.
        /// </summary>
        IBulletinVariable GetBulletinVariableByAliasUnique(string aliasUnique);

        IBulletinCumulVariable GetBulletinCumulVariableByCumulVariable(Guid idCumulVariable);

        IBulletinCompteur GetBulletinCompteurByCompteur(Guid idCompteur);

        IBulletinTranche GetBulletinTrancheByTranche(Guid idTranche);

        void InitialiseEdition(IEditionBulletin edition);

        /// <summary>
        /// Parameterless status checks. EstStatutPasActif and GetDateEffectivePlanPaie below add
        /// optional flags instead.
        /// </summary>
        bool EstCalcule();

        bool EstImprime();

        bool EstValide();

        bool EstCloture();

        bool EstModifiable();

        bool EstCalculable();

        bool EstDevalidable();

        bool EstValidable();
        bool EstSupprimable();

        /// <summary>
        /// Only FlagueValidation takes a value, so the same call covers both setting and clearing
        /// validation.
        /// </summary>
        void FlagueARecalculer();

        void FlagueImprime();

        void FlagueValidation(bool valide);

        /// <summary>
        /// Permet de retourner si l'utilisateur a eu une erreur en éditant le bulletin (Edition Masse, erreur avec le bulletin)
        /// </summary>
        /// <returns>true, si utilisateur a validé l'édition avec une erreur avec le bulletin</returns>
        bool EditionValidee();

        /// <summary>
        /// Takes an array of nature codes and returns the matching events as a list.
        /// </summary>
        UbiList<IEvenement> GetAllEvenements(string[] natures);

        string AfficheEvenements(string codeNature, TypeCommentaireBulletinEnum modele);

        /// <summary>
        /// Both Ajoute* methods take an initCalcul flag along with the definition to add, and
        /// return the bulletin-level child type.
        /// </summary>
        IBulletinCumul AjouteBulletinCumul(ICumul cumul, bool initCalcul);

        IBulletinCumulVariable AjouteBulletinCumulVariable(ICumulVariable cumulVariable, bool initCalcul);

        decimal CalculeCumul(ICumul cumul);

        bool IsAvailable();

        IBulletinRubrique GetBulletinRubriqueTypeNormalByRubrique(Guid idRubrique);

        bool IsMailSent();

        void FlagMailSent();

        /// <summary>
        /// Positionne le plan de paie sur le bulletin ainsi que la date d'effet du calcul du bulletin
        /// </summary>
        /// <param name="init">positionnement des valeurs sur les objets enfants du bulletin</param>
        void PositionnePlanPaieEtDateEffetPourPeriode(bool init);

        void Initialise(ISalariePoste poste, bool surMoisPaie);

        /// <summary>
        /// These optional flags default to false, so calls without arguments keep the default path.
        /// </summary>
        UbiDate GetDateEffectivePlanPaie(bool forceSansDecalage = false);
        bool EstStatutPasActif(bool withPrefiguration = false);
        bool EstStatutPasPhaseDeTestOuActif();
        bool EstBulletin();
        bool EstBulletinReprise();

        /// <summary>
        /// Takes the wished net pay amount and returns a bool.
        /// </summary>
        bool CalculePourNetAPayerSouhaite(decimal netAPayerSouhaite);

        UbiVariant EvalueGrille(string code);

        #endregion

        #region Methodes générées depuis les guides de saisie

        /// <summary>
        /// String-code counterparts of the Guid-based By* lookups. The rubrique one again returns a
        /// list.
        /// </summary>
        UbiList<IBulletinRubrique> GetBulletinRubriquesByCodeRubrique(string code);
        IBulletinCumul GetBulletinCumulByCodeCumul(string code);
        IBulletinCumulVariable GetBulletinCumulVariableByCodeCumulVariable(string code);
        IBulletinCompteur GetBulletinCompteurByCodeCompteur(string code);

        #endregion
    }
}
