/*
 * Declares the remote contract for payroll work as one interface that extends UbiRemoteService.
 * Every member declared here takes a UbiRemotingContext as its first parameter. Most members then
 * take the UbiRemoteKey of the object they act on, while the manager members mostly start from
 * plain ids, dates and options. Results come back as remote keys, untyped UbiRemoteCollection
 * values, typed lists, scalars, byte arrays or XML, and often through out and ref parameters or a
 * UbiErrorContainer. Regions group bulletin calculation, generic queries, bulletin data gathering,
 * cached DADSU and DSN loading, per-entity operations, declaration managers, DSIJ handling and
 * payroll import.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;

using AlteTra.Model;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationCICE.Rapport;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.DeclarationMSA;
using AlteTra.Model.Declarations;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Script;
using AlteTra.Model.Validations;

/// <summary>
/// Namespace distant Paie.Main
/// </summary>
namespace AlteTra.Model.Main
{
    /// <summary>
    /// Extends UbiRemoteService, so a class implementing this interface must also supply whatever
    /// that base interface declares. Adding, removing or reordering a parameter on any member here
    /// breaks every implementing class and every caller compiled against the old signature, so both
    /// sides have to change together.
    /// </summary>
    public interface IPaieRemoteService : UbiRemoteService
    {
        #region RemoteServicePaie
        /// <summary>
        /// Takes an array of input structures together with the bulletin and returns an array of
        /// output structures. The signature does not tie the two array lengths together, so a
        /// caller cannot assume one output per input from the types alone.
        /// </summary>
        PlanPaie.ServerCalculationOutStruct[] ServerCalculation(UbiRemotingContext context, Bulletins.IBulletin bulletin, PlanPaie.ServerCalculationInStruct[] inStructs);
        #endregion

        #region RemoteServicePaieQuery
        /// <summary>
        /// Unlike most members, it identifies rows through a factory and a parametrized where
        /// clause rather than through a remote key. It has no return value and no out parameter
        /// that could report how many rows were affected.
        /// </summary>
        void DeleteQuery(UbiRemotingContext context, UbiBaseObject.Factory factory, SbfSqlParametrizedStatement whereClause);
        /// <summary>
        /// T is constrained to IPaieTransactable, so only transactable payroll types compile here.
        /// The table name, a free where expression, a parametrized where clause and an order-by
        /// string are passed separately, and the result comes back as an untyped
        /// UbiRemoteCollection rather than a list of T.
        /// </summary>
        UbiRemoteCollection GetAllQueryInstanceCache<T>(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy) where T : IPaieTransactable;
        /// <summary>
        /// Same parameter list and constraint as the instance-cache variant just above. Only the
        /// member name separates the two, so the choice between them is made at the call site.
        /// </summary>
        UbiRemoteCollection GetAllQuery<T>(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy) where T : IPaieTransactable;
        /// <summary>
        /// Returns object and has no type parameter, unlike the two collection queries above. The
        /// caller must cast the first row, and a cast to the wrong type fails at runtime rather
        /// than at compile time.
        /// </summary>
        object GetFirstQueryInstanceCache(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy);
        /// <summary>
        /// Non-cache counterpart of the previous member, with an identical parameter list and the
        /// same untyped object result.
        /// </summary>
        object GetFirstQuery(UbiRemotingContext context, string table, string whereExpression, SbfSqlParametrizedStatement whereClause, string orderBy);
        /// <summary>
        /// Maps one Guid to another Guid. Because the input and output share a type, passing the
        /// wrong id by mistake still compiles.
        /// </summary>
        Guid GetSqlIdForQuery(UbiRemotingContext context, Guid id);
        #endregion

        #region CalculsDSN
        #region DonneesBulletin

        /// <summary>
        /// All five result lists are out parameters, so the implementation must assign every one of
        /// them before returning normally, and anything the caller held in those variables
        /// beforehand is discarded. idEtablissement is a nullable Guid, so null is an accepted
        /// argument.
        /// </summary>
        void GetDonneesBulletinPourDSNSignalement(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats);
        /// <summary>
        /// Same inputs as the overload above plus a sixth out list holding rubriques without
        /// contract filtering on salaries. Out parameters count in overload resolution, so
        /// supplying that extra out argument is what selects this version.
        /// </summary>
        void GetDonneesBulletinPourDSNSignalement(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries);
        /// <summary>
        /// Takes two booleans in different places: decalagePASRAU comes before the element list and
        /// isDSNPhaseTroisOuPlus comes after the out parameters. Both are plain bool, so swapping
        /// the two values compiles silently, and named arguments guard against that.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, bool decalagePASRAU, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus);
        /// <summary>
        /// Adds a trailing out list of rubriques without contract filtering to the overload above.
        /// It follows isDSNPhaseTroisOuPlus, so that bool keeps the same position in both versions.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, UbiDate debut, UbiDate fin, bool decalagePASRAU, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries);
        /// <summary>
        /// Inserts a nullable RegimeDeclarationDSN between idEtablissement and debut. This overload
        /// has one parameter more than the regime-less one, so the argument count decides which of
        /// the two is called.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, DeclarationDSN.RegimeDeclarationDSN? regime, UbiDate debut, UbiDate fin, bool decalagePASRAU, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus);
        /// <summary>
        /// Combines the regime parameter with the extra trailing out list. Of the four monthly
        /// overloads, only this one takes both.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, Guid? idEtablissement, DeclarationDSN.RegimeDeclarationDSN? regime, UbiDate debut, UbiDate fin, bool decalagePASRAU, DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries);
        /// <summary>
        /// pourFiltreRegularisation is a bool?, so true, false and null are three distinct inputs.
        /// Unlike the DSN variants, this member takes no establishment, regime or element list, and
        /// it returns the bulletins, rubriques, variables, caisses and contrats through out
        /// parameters.
        /// </summary>
        void GetDonneesBulletin(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out DeclarationsHelper.ListeBulletinsIdContrats listeContrats);
        /// <summary>
        /// Shorter overload of the one above with only the bulletin, rubrique and variable outputs.
        /// The caisses and contrats lists are absent from this signature, not returned empty.
        /// </summary>
        void GetDonneesBulletin(UbiRemotingContext context, Salaries.ISalariePoste salariePoste, UbiDate debut, UbiDate fin, bool? pourFiltreRegularisation, out List<DeclarationsHelper.KeyBulletin> listeBulletins, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables);
        /// <summary>
        /// Works from a single bulletin instead of a salarie poste and a date range. For that
        /// reason it has no bulletin list output, only the rubrique and variable lists.
        /// </summary>
        void GetDonneesBulletin(UbiRemotingContext context, Bulletins.IBulletin bulletin, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables);
        /// <summary>
        /// The rubriques periodes regularisation argument comes last, after the two out lists, yet
        /// it is an ordinary input parameter rather than an output.
        /// </summary>
        void GetDonneesBulletinSansRegularisation(UbiRemotingContext context, IBulletin bulletin, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);
        /// <summary>
        /// Adds an attachment date range, dateDebutRattachement then dateFinRattachement, to the
        /// counterpart above. Both dates are UbiDate, so passing them in reverse order compiles.
        /// </summary>
        void GetDonneesBulletinAvecRegularisation(UbiRemotingContext context, IBulletin bulletin, UbiDate dateDebutRattachement, UbiDate dateFinRattachement, out DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);
        #endregion

        #region LienCalculsDADSU
        /// <summary>
        /// Fills the cached rubrique list of one cached group. rubriquesCached is out, so a caller
        /// cannot hand in an existing list to be filled and always receives whatever list the
        /// implementation assigns.
        /// </summary>
        void LoadDADSURubriques(UbiRemotingContext context, DADSUGroupeCached groupeCached, out ListDADSURubriquesCached rubriquesCached, bool requeteSQL);
        /// <summary>
        /// Loads the groups and rubriques of a whole DADSU in one call. withSalaries and requeteSQL
        /// are two adjacent bool parameters, so their order matters and a swap is not caught by the
        /// compiler.
        /// </summary>
        void LoadDADSUComplete(UbiRemotingContext context, IDADSU dadsu, out ListDADSUGroupesCached groupesCached, out ListDADSURubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL);
        /// <summary>
        /// Loads groups only. Unlike the two members above, it takes no requeteSQL flag and returns
        /// no rubrique output.
        /// </summary>
        void LoadDADSUGroupes(UbiRemotingContext context, IDADSU dadsu, out ListDADSUGroupesCached groupesCached);
        #endregion LienCalculsDADSU

        #region LienCalculsDSN
        /// <summary>
        /// DSN counterpart of LoadDADSUComplete with the same shape: the declaration, two out
        /// caches, then withSalaries and requeteSQL in that order.
        /// </summary>
        void LoadDSNComplete(UbiRemotingContext context, IDSNAncetre dsn, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL);
        /// <summary>
        /// Returns only a group list. Unlike LoadDADSUGroupes, it does take the requeteSQL flag.
        /// </summary>
        void LoadDSNGroupesPrincipaux(UbiRemotingContext context, IDSNAncetre dsn, out ListDSNGroupesCached groupesCached, bool requeteSQL);
        /// <summary>
        /// Starts from a single cached DSN group and yields a group list as well as a rubrique
        /// list, whereas LoadDADSURubriques yields rubriques only.
        /// </summary>
        void LoadDSNGroupesRubriques(UbiRemotingContext context, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL);
        /// <summary>
        /// Same parameter list as LoadDSNGroupesRubriques. Only the member name distinguishes this
        /// salarie-group variant.
        /// </summary>
        void LoadDSNGroupeSalarieGroupesRubriques(UbiRemotingContext context, DSNGroupeCached groupeCached, out ListDSNGroupesCached groupesCached, out ListDSNRubriquesCached rubriquesCached, bool requeteSQL);
        #endregion LienCalculsDSN
        #endregion

        #region RemoteServicePaieManager
        /// <summary>
        /// Takes the context alongside the table name; these are the only two inputs the returned
        /// full name can depend on.
        /// </summary>
        string GetFullTableName(UbiRemotingContext context, string tableName);

        /// <summary>
        /// Reads a property at a requested date, with the property named by a string, and returns
        /// the value as object. A misspelt name still compiles, and a value type comes back boxed,
        /// so the cast must name its exact type.
        /// </summary>
        object PaieGetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, string nomPropriete, UbiDate dateDemandee);
        /// <summary>
        /// Adds a non-generic IEnumerable of historiques. Any sequence type compiles for that
        /// argument, so the element type is not checked by the compiler.
        /// </summary>
        object PaieGetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, string nomPropriete, UbiDate dateDemandee, IEnumerable historiques);
        /// <summary>
        /// Write counterpart of PaieGetValeurAtDate. Here the date is an end-of-validity date
        /// rather than a requested date, the value is passed as object, and the bool result reports
        /// an outcome that the caller needs to check.
        /// </summary>
        bool PaieSetValeurAtDate(UbiRemotingContext context, UbiRemoteKey paieInstanceKey, string nomPropriete, UbiDate dateFinValidite, object valeur);

        /// <summary>
        /// Reports through a ref UbiErrorContainer. The caller must assign the variable before the
        /// call, and the implementation may add to the container or replace the reference, so
        /// errors must be read from the variable after the call rather than from an earlier copy.
        /// </summary>
        void SocieteInitialiseRapportMigrationInterne(UbiRemotingContext context, UbiRemoteKey societeInstanceKey, ref UbiErrorContainer errors);

        /// <summary>
        /// Separate member from SocieteDsnDejaEnvoyee below, so the two answers come from two
        /// remote calls; the interface itself defines no relation between them.
        /// </summary>
        bool SocieteDsnPhase3DejaEnvoyee(UbiRemotingContext context, UbiRemoteKey societeInstanceKey);
        bool SocieteDsnDejaEnvoyee(UbiRemotingContext context, UbiRemoteKey societeInstanceKey);

        /// <summary>
        /// The plain-text and HTML forms of the incompleteness message are separate members, so a
        /// caller that needs both makes two calls.
        /// </summary>
        string SocieteGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey societeInstanceKey);
        string SocieteGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey societeInstanceKey);

        /// <summary>
        /// Returns the organisme–rubrique associations of an organisme as an untyped
        /// UbiRemoteCollection.
        /// </summary>
        UbiRemoteCollection OrganismeGetAssociationsOrganismeRubrique(UbiRemotingContext context, UbiRemoteKey organismeInstanceKey);

        /// <summary>
        /// Looks up a single association by the Guid of an organisme and returns a remote key
        /// rather than a collection.
        /// </summary>
        UbiRemoteKey EtablissementGetAssociationEtablissementOrganismeByOrganisme(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey, Guid idOrganisme);
        /// <summary>
        /// Selects a contact by TypeDeclarationEnum. EtablissementDeclarationsGetContact further
        /// down has the same shape but starts from an etablissement declarations key instead.
        /// </summary>
        UbiRemoteKey EtablissementGetContactDeclaration(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey, Declarations.TypeDeclarationEnum typeDeclaration);
        /// <summary>
        /// Starts five incompleteness members for the etablissement: three return message strings
        /// and two return bool. The salarie members further down mirror them.
        /// </summary>
        string EtablissementGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey);
        string EtablissementGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey);
        /// <summary>
        /// The variant without warnings is a separate member, not a flag on the message member
        /// above.
        /// </summary>
        string EtablissementGetMessageIncompletSansAvertissement(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey);
        bool EtablissementIsIncomplet(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey);
        /// <summary>
        /// Parametrable counterpart of EtablissementIsIncomplet. Both take only the key, so
        /// anything that separates their answers lies in the implementation.
        /// </summary>
        bool EtablissementIsIncompletParametrable(UbiRemotingContext context, UbiRemoteKey etablissementInstanceKey);

        /// <summary>
        /// Takes two keys, the contract's own key and a salarie poste key, and answers with a bool.
        /// </summary>
        bool DossierContratSocialRubriqueDejaAffectee(UbiRemotingContext context, UbiRemoteKey dossierContratSocialInstanceKey, UbiRemoteKey salariePosteKey);
        /// <summary>
        /// Returns a string rather than a bool, so the caller gets the outcome of the check as text
        /// that it has to interpret.
        /// </summary>
        string DossierContratSocialCheckModePaiementByEtablissement(UbiRemotingContext context, UbiRemoteKey dossierContratSocialInstanceKey);

        /// <summary>
        /// Returns the bilan of a compte rendu as a single string.
        /// </summary>
        string CompteRenduMetierPasGetBilanAsString(UbiRemotingContext context, UbiRemoteKey compteRenduMetierPasInstanceKey);

        /// <summary>
        /// Convention-side lookup of a convention–statut association by statut Guid.
        /// StatutConventionnelGetAssociationConventionStatutByConvention below is the mirror lookup
        /// from the statut side.
        /// </summary>
        UbiRemoteKey ConventionCollectiveGetAssociationConventionStatutByStatut(UbiRemotingContext context, UbiRemoteKey conventionCollectiveInstanceKey, Guid idStatut);

        UbiRemoteKey StatutConventionnelGetAssociationConventionStatutByConvention(UbiRemotingContext context, UbiRemoteKey statutConventionnelInstanceKey, Guid idConvention);

        /// <summary>
        /// Takes two enums, TypeProfilEnum then TousProfilsEnum. They are distinct types, so
        /// swapping them does not compile.
        /// </summary>
        UbiRemoteCollection RubriqueChercheRubriquesReellesLiees(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
        /// <summary>
        /// Copies using the instance key and a target Guid. The bool totale has no counterpart on
        /// VariableRecopie or on the Grille copy members.
        /// </summary>
        void RubriqueRecopie(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, Guid idRubrique, bool totale);
        UbiRemoteKey RubriqueGetAssociationGroupeRubriqueByGroupe(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, Guid idGroupe);
        /// <summary>
        /// Fills an edition object passed in as an IListeRubriques. It returns void, so anything it
        /// produces for the caller has to go through that edition argument.
        /// </summary>
        void RubriqueInitialiseEdition(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, PlanPaie.Editions.IListeRubriques etatRubriques);
        /// <summary>
        /// The bool filtreVersion is the last argument of every collection-returning Get member for
        /// rubriques, cumuls, variables, profils and cumul variables, and it is passed by position.
        /// </summary>
        UbiRemoteCollection RubriqueGetAssociationsCumulRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        UbiRemoteCollection RubriqueGetAssociationsProfilRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        UbiRemoteCollection RubriqueGetElementsProfilRub(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        UbiRemoteCollection RubriqueGetCumuls(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        UbiRemoteCollection RubriqueGetProfils(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        UbiRemoteCollection RubriqueGetProfilsModificateurs(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, bool filtreVersion);
        /// <summary>
        /// RubriqueGetCodeDUCS, RubriqueGetOrganisme, RubriqueGetCodeDUCSRetraite and
        /// RubriqueGetCodesRetraite all take a bulletin key after the rubrique key, so each answer
        /// is an input-dependent result of that bulletin as well as of the rubrique.
        /// </summary>
        UbiRemoteKey RubriqueGetCodeDUCS(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, UbiRemoteKey bulletinKey);
        UbiRemoteKey RubriqueGetOrganisme(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, UbiRemoteKey bulletinKey);
        string RubriqueGetCodeDUCSRetraite(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, UbiRemoteKey bulletinKey);
        /// <summary>
        /// Returns seven codes through ref strings, plus a bool result. Because these are ref and
        /// not out, each variable must be assigned before the call (null is enough), and any code
        /// the implementation leaves alone keeps the caller's value.
        /// </summary>
        bool RubriqueGetCodesRetraite(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey, UbiRemoteKey bulletinKey, ref string cpn, ref string cpi, ref string qualifiantAssiette, ref string codeAssiette, ref string qualifiantCotisation, ref string codeCSC, ref string qualifiantAGFFAPEC);
        /// <summary>
        /// Returns a long, a wider type than the int used for ordre and priorite elsewhere in this
        /// interface.
        /// </summary>
        long RubriqueGetOrdreRubriqueCliente(UbiRemotingContext context, UbiRemoteKey rubriqueInstanceKey);
        /// <summary>
        /// The first of two association lookups on a cumul: this one is keyed by rubrique Guid, the
        /// next by sous-cumul Guid.
        /// </summary>
        UbiRemoteKey CumulGetAssociationCumulRubByRubrique(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, Guid idRubrique);
        UbiRemoteKey CumulGetAssociationCumulSousCumulBySousCumul(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, Guid idSousCumul);
        /// <summary>
        /// Edition filler for a cumul header, with the same void shape as
        /// RubriqueInitialiseEdition.
        /// </summary>
        void CumulInitialiseEdition(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, PlanPaie.Editions.IListeCumulsRubriques cumulEntete);
        UbiRemoteCollection CumulGetAssociationsCumulRub(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulGetAssociationsCumulSousCumul(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        /// <summary>
        /// Same parameters as CumulGetAssociationsCumulSousCumul above, with the two parts of the
        /// name in reverse order. Only the name tells these two members apart.
        /// </summary>
        UbiRemoteCollection CumulGetAssociationsSousCumulCumul(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulGetRubriquesAssociees(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulGetSousCumulsAssocies(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulGetCumuls(UbiRemotingContext context, UbiRemoteKey cumulInstanceKey, bool filtreVersion);
        /// <summary>
        /// Variable counterpart of RubriqueChercheRubriquesReellesLiees, taking the same two enums
        /// in the same order.
        /// </summary>
        UbiRemoteCollection VariableChercheVariablesReellesLiees(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
        UbiRemoteKey VariableGetAssociationGroupeVariableByGroupe(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, Guid idGroupe);
        /// <summary>
        /// The copy takes only the target Guid; there is no totale flag as there is on
        /// RubriqueRecopie.
        /// </summary>
        void VariableRecopie(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, Guid idVariable);
        void VariableInitialiseEdition(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, PlanPaie.Editions.IListeVariables etatVariable);
        UbiRemoteCollection VariableGetAssociationsCumulVariable(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        UbiRemoteCollection VariableGetAssociationsProfilVariable(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        UbiRemoteCollection VariableGetElementsProfilVariable(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        UbiRemoteCollection VariableGetCumulVariables(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        UbiRemoteCollection VariableGetProfils(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        UbiRemoteCollection VariableGetProfilsModificateurs(UbiRemotingContext context, UbiRemoteKey variableInstanceKey, bool filtreVersion);
        /// <summary>
        /// The only profil modele member; it fills an IListeProfilsModeles edition.
        /// </summary>
        void ProfilModeleInitialiseEdition(UbiRemotingContext context, UbiRemoteKey profilModeleInstanceKey, PlanPaie.Editions.IListeProfilsModeles etatProfilModele);
        /// <summary>
        /// Compteur counterpart of the Cherche...ReellesLiees members, taking the same two enums.
        /// </summary>
        UbiRemoteCollection CompteurChercheCompteursReelsLies(UbiRemotingContext context, UbiRemoteKey compteurInstanceKey, TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
        UbiRemoteCollection CompteurGetElementsProfilCompteur(UbiRemotingContext context, UbiRemoteKey compteurInstanceKey, bool filtreVersion);
        /// <summary>
        /// Filters by two List&lt;string&gt; parameters, themes then groupes, plus an effective
        /// date. Both lists have the same type, so passing them in swapped order compiles.
        /// </summary>
        UbiRemoteCollection ProfilChercheCompteursReelsByThemeGroupe(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, List<string> themes, List<string> groupes, UbiDate dateEffet);
        /// <summary>
        /// Every ProfilCherche member takes a dateEffet as an input, whereas the ProfilGet
        /// collection members take filtreVersion instead.
        /// </summary>
        UbiRemoteCollection ProfilChercheProfilsLies(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, UbiDate dateEffet);
        UbiRemoteCollection ProfilChercheProfilsModelesDisponiblesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, UbiDate dateEffet);
        /// <summary>
        /// The SortedByCode and SortedByOrdre variants are separate members with identical
        /// parameters, so the order of the returned collection is chosen by which member is called.
        /// </summary>
        UbiRemoteCollection ProfilChercheRubriquesReellesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, UbiDate dateEffet);
        UbiRemoteCollection ProfilChercheRubriquesReellesSortedByOrdre(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, UbiDate dateEffet);
        UbiRemoteCollection ProfilChercheRubriquesDisponiblesSortedByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, UbiDate dateEffet);
        /// <summary>
        /// Filters by a single aliasUnique string. ProfilChercheVariablesReellesByNiveau, by
        /// contrast, takes a bool toutes and a TypeProfilEnum niveau.
        /// </summary>
        UbiRemoteCollection ProfilChercheVariablesReellesByCode(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, string aliasUnique, UbiDate dateEffet);
        UbiRemoteCollection ProfilChercheVariablesReellesByNiveau(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool toutes, TypeProfilEnum niveau, UbiDate dateEffet);
        UbiRemoteCollection ProfilChercheVariablesReellesByThemeGroupe(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, List<string> themes, List<string> groupes, UbiDate dateEffet);
        /// <summary>
        /// The Front search members take string arrays for themes and groupes rather than the
        /// List&lt;string&gt; used by the ProfilCherche members, and they take a nullable Guid id,
        /// so null is a valid id. The bools valeurCalculee and favoris come before dateEffet and
        /// avecParametrage comes after it, so these positions must be kept.
        /// </summary>
        UbiRemoteCollection ProfilFrontChercheElementsReels(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idElement, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage);
        /// <summary>
        /// The rubrique Front search takes no themes, groupes or favoris. Its two bools,
        /// valeurCalculee and avecParametrage, sit on either side of dateEffet.
        /// </summary>
        UbiRemoteCollection ProfilFrontChercheRubriquesReelles(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idRubrique, bool valeurCalculee, UbiDate dateEffet, bool avecParametrage);
        UbiRemoteCollection ProfilFrontChercheVariablesReelles(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid? idVariable, string[] themes, string[] groupes, bool valeurCalculee, bool favoris, UbiDate dateEffet, bool avecParametrage);
        /// <summary>
        /// The Ecrit...Reel members take an old and a new DTO of the same type and return a bool.
        /// Swapping the two DTO arguments compiles, so the old value must stay first.
        /// </summary>
        bool ProfilEcritCompteurReel(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, PlanPaie.ICompteurReelDto oldCompteurReel, PlanPaie.ICompteurReelDto newCompteurReel);
        bool ProfilEcritRubriqueReelle(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, PlanPaie.IRubriqueReelleDto oldRubriqueReelle, PlanPaie.IRubriqueReelleDto newRubriqueReelle);
        bool ProfilEcritVariableReelle(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, PlanPaie.IVariableReelleDto oldVariableReelle, PlanPaie.IVariableReelleDto newVariableReelle);
        /// <summary>
        /// Profil association lookups are keyed by Guid, except the sous-profil lookup by priorite
        /// below, which takes an int.
        /// </summary>
        UbiRemoteKey ProfilGetAssociationProfilRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idRubrique);
        UbiRemoteKey ProfilGetAssociationProfilSousProfilBySousProfil(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idSousProfil);
        UbiRemoteKey ProfilGetAssociationProfilSousProfilByPriorite(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, int priorite);
        /// <summary>
        /// The three GetElementProfil...By... members each return a single key for one element id:
        /// a compteur, a rubrique or a variable.
        /// </summary>
        UbiRemoteKey ProfilGetElementProfilCompteurByCompteur(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idCompteur);
        UbiRemoteKey ProfilGetElementProfilRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idRubrique);
        UbiRemoteKey ProfilGetElementProfilVariableByVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, Guid idVariable);
        UbiRemoteCollection ProfilGetAssociationsProfilRub(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetAssociationsProfilSousProfil(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetAssociationsProfilVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetElementsProfilRub(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetElementsProfilVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetRubriquesAssociees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetRubriquesModifiees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetSousProfilsAssocies(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetVariablesAssociees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        UbiRemoteCollection ProfilGetVariablesModifiees(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, bool filtreVersion);
        /// <summary>
        /// Writes a variable element identified by its aliasUnique, with the value given as a
        /// string and an effective date. ProfilEcritElementRubrique below takes a rubrique code, an
        /// ElementEnum, a decimal value and a convention code instead, and no date.
        /// </summary>
        bool ProfilEcritElementVariable(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, string aliasUnique, string valeur, UbiDate dateEffet);
        bool ProfilEcritElementRubrique(UbiRemotingContext context, UbiRemoteKey profilInstanceKey, string codeRubrique, ElementEnum typeValeur, decimal valeur, string codeConvention);
        /// <summary>
        /// GroupeVariable lookups come in pairs, one by element Guid and one by int ordre, for
        /// variables, rubriques, compteurs and cumuls. The theme lookup exists only in the Guid
        /// form.
        /// </summary>
        UbiRemoteKey GroupeVariableGetAssociationGroupeVariableByVariable(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Guid idVariable);
        UbiRemoteKey GroupeVariableGetAssociationGroupeVariableByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, int ordre);
        UbiRemoteKey GroupeVariableGetAssociationThemeGroupeByTheme(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Guid idTheme);
        UbiRemoteKey GroupeVariableGetAssociationGroupeRubriqueByRubrique(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Guid idRubrique);
        UbiRemoteKey GroupeVariableGetAssociationGroupeRubriqueByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, int ordre);
        UbiRemoteKey GroupeVariableGetAssociationGroupeCompteurByCompteur(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Guid idCompteur);
        UbiRemoteKey GroupeVariableGetAssociationGroupeCompteurByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, int ordre);
        /// <summary>
        /// Edition filler for a group header, with the same void shape as the other
        /// InitialiseEdition members.
        /// </summary>
        void GroupeVariableInitialiseEdition(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, PlanPaie.Editions.IListeGroupes etatGroupeEntete);
        /// <summary>
        /// The ...ByOrdre collection members of GroupeVariable take no filtreVersion, unlike the
        /// collection members of rubriques, cumuls and variables.
        /// </summary>
        UbiRemoteCollection GroupeVariableGetAssociationsGroupeVariableByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey);
        UbiRemoteCollection GroupeVariableGetAssociationsGroupeRubriqueByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey);
        UbiRemoteCollection GroupeVariableGetAssociationsGroupeCompteurByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey);
        UbiRemoteKey GroupeVariableGetAssociationGroupeCumulByCumul(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, Guid idCumul);
        UbiRemoteKey GroupeVariableGetAssociationGroupeCumulByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey, int ordre);
        UbiRemoteCollection GroupeVariableGetAssociationsGroupeCumulByOrdre(UbiRemotingContext context, UbiRemoteKey groupeVariableInstanceKey);
        /// <summary>
        /// Theme lookups follow the same pattern: one by group Guid and one by int priorite.
        /// </summary>
        UbiRemoteKey ThemeVariableGetAssociationThemeGroupeByGroupe(UbiRemotingContext context, UbiRemoteKey themeVariableInstanceKey, Guid idGroupe);
        UbiRemoteKey ThemeVariableGetAssociationThemeGroupeByPriorite(UbiRemotingContext context, UbiRemoteKey themeVariableInstanceKey, int priorite);
        /// <summary>
        /// Four copy members, for grille, tranche, ligne and resultat; each takes its target Guid
        /// after the instance key.
        /// </summary>
        void GrilleRecopie(UbiRemotingContext context, UbiRemoteKey grilleInstanceKey, Guid idGrille);
        void GrilleTrancheRecopie(UbiRemotingContext context, UbiRemoteKey grilleTrancheInstanceKey, Guid idGrilleTranche);
        void GrilleTrancheLigneRecopie(UbiRemotingContext context, UbiRemoteKey grilleTrancheLigneInstanceKey, Guid idGrilleTrancheLigne);
        void GrilleResultatRecopie(UbiRemotingContext context, UbiRemoteKey grilleResultatInstanceKey, Guid idGrilleResultat);
        /// <summary>
        /// The nine cumul variable members mirror the nine cumul members above one for one, with
        /// variables in place of rubriques.
        /// </summary>
        UbiRemoteKey CumulVariableGetAssociationCumulVariableByVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, Guid idVariable);
        UbiRemoteKey CumulVariableGetAssociationCumulVariableSousCumulVariableBySousCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, Guid idSousCumulVariable);
        void CumulVariableInitialiseEdition(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, PlanPaie.Editions.IListeCumulsVariables cumulVariableEntete);
        UbiRemoteCollection CumulVariableGetAssociationsCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulVariableGetAssociationsCumulVariableSousCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulVariableGetAssociationsSousCumulVariableCumulVariable(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulVariableGetSousCumulVariablesAssocies(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulVariableGetVariablesAssociees(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        UbiRemoteCollection CumulVariableGetCumulVariables(UbiRemotingContext context, UbiRemoteKey cumulVariableInstanceKey, bool filtreVersion);
        /// <summary>
        /// Risque to sous-risques, then sous-risque to rubriques: a caller chains these two calls
        /// to get from a risque to rubriques. Neither takes a date or a version filter.
        /// </summary>
        UbiRemoteCollection RisqueGetSousRisques(UbiRemotingContext context, UbiRemoteKey risqueInstanceKey);
        UbiRemoteCollection SousRisqueGetRubriques(UbiRemotingContext context, UbiRemoteKey sousRisqueInstanceKey);
        /// <summary>
        /// Of the six bulletin actions starting here, each takes the salarie key, and all except
        /// creation also take a bulletin key. Only calculation takes an origine, and only
        /// validation returns a bool.
        /// </summary>
        void SalarieCalculeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey, string origine);
        void SalarieCalculeBulletinEnvers(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey);
        void SalarieCreeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        void SalarieDevalideBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey);
        /// <summary>
        /// Returns a bool where the devalidation member above returns void, so validation is the
        /// only one of the pair that reports an outcome through its result.
        /// </summary>
        bool SalarieValideBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey);
        void SalarieSupprimeBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, UbiRemoteKey bulletinKey);
        /// <summary>
        /// Both generators return a remote key rather than void.
        /// </summary>
        UbiRemoteKey SalarieGenererDUE(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        UbiRemoteKey SalarieGenererASSEDIC(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        void SalarieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalaries editionSalarie);
        UbiRemoteKey SalarieDernierBulletin(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        /// <summary>
        /// The CP and RTT editions share the IListeSalariesCP parameter type, and the RC edition
        /// below takes it too.
        /// </summary>
        void SalarieInitialiseEditionCP(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalariesCP salarie);
        void SalarieInitialiseEditionRTT(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalariesCP salarie);
        /// <summary>
        /// The remuneration edition takes an IListeSalariesValeurs and a date range; the compte
        /// personnel formation edition below has exactly the same parameter types.
        /// </summary>
        void SalarieInitialiseEditionRemuneration(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin);
        /// <summary>
        /// The salarie counterparts of the five etablissement incompleteness members begin here,
        /// with the same names after the prefix.
        /// </summary>
        bool SalarieIsIncomplet(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        bool SalarieIsIncompletParametrable(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        string SalarieGetMessageIncomplet(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        string SalarieGetMessageIncompletHtml(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        string SalarieGetMessageIncompletSansAvertissement(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey);
        /// <summary>
        /// Three results come back as ref decimals. The caller must initialise them, and any value
        /// the implementation does not set keeps the caller's initial value, so starting from zero
        /// makes an untouched figure read as zero.
        /// </summary>
        void SalarieInitialiseDIFSalarie(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, ref decimal courrierHeuresDIF, ref decimal certificatHeuresDIF, ref decimal certificatMontantDIF);
        /// <summary>
        /// Six ref decimals in a fixed order: CPrestantsNmoins1, CPrestantsN, Provision,
        /// ChargesSoc, ChargesFisc, CoutTotal. All share one type, so a misordered argument list
        /// compiles, and named arguments are the safer way to call this member.
        /// </summary>
        void SalarieInitialiseEditionProvisionCP(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, ref decimal CPrestantsNmoins1, ref decimal CPrestantsN, ref decimal Provision, ref decimal ChargesSoc, ref decimal ChargesFisc, ref decimal CoutTotal);
        void SalarieInitialiseEditionComptePersonnelFormation(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalariesValeurs salarie, UbiDate dateDebut, UbiDate dateFin);
        void SalarieInitialiseEditionRC(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, Salaries.Editions.IListeSalariesCP salarie);
        /// <summary>
        /// Returns object even though a Type is passed in, so the caller still has to cast. For a
        /// value type the unboxing cast must name the exact boxed type; for example, unboxing a
        /// boxed decimal as int throws InvalidCastException.
        /// </summary>
        object SalarieGetValeurVariable(UbiRemotingContext context, UbiRemoteKey salarieInstanceKey, string alias, Type type);
        /// <summary>
        /// The SalariePosteSomme members split by element kind and by span. The annual members take
        /// numeroAnnee, the monthly members add numeroMois before it, the quarterly members add
        /// numeroTrimestre, and the Periode members replace the bulletin key and the numbers with a
        /// date range. The bools avecSigne and uniquementValide are separated here by codeRubrique.
        /// </summary>
        decimal SalariePosteSommeAnnuelleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroAnnee);
        /// <summary>
        /// Month comes before year: for month 3 the call passes 3 and then the year. Both are int,
        /// so passing the year first still compiles.
        /// </summary>
        decimal SalariePosteSommeMensuelleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee);
        decimal SalariePosteSommeTrimestrielleRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee);
        decimal SalariePosteSommePeriodeRubrique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, bool avecSigne, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Salaries.TypeMoyenneEnum moyenne);
        /// <summary>
        /// Cumul sums take selonSens where the rubrique sums take an element and an avecSigne pair.
        /// </summary>
        decimal SalariePosteSommeAnnuelleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroAnnee);
        decimal SalariePosteSommeMensuelleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroMois, int numeroAnnee);
        decimal SalariePosteSommeTrimestrielleCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, bool selonSens, string codeCumul, bool uniquementValide, int numeroTrimestre, int numeroAnnee);
        decimal SalariePosteSommePeriodeCumul(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, bool selonSens, string codeCumul, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Salaries.TypeMoyenneEnum moyenne);
        /// <summary>
        /// Variable sums are keyed on aliasUnique and have neither an element nor a sign flag.
        /// </summary>
        decimal SalariePosteSommeAnnuelleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroAnnee);
        decimal SalariePosteSommeMensuelleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroMois, int numeroAnnee);
        decimal SalariePosteSommeTrimestrielleVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string aliasUnique, bool uniquementValide, int numeroTrimestre, int numeroAnnee);
        decimal SalariePosteSommePeriodeVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string aliasUnique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Salaries.TypeMoyenneEnum moyenne);
        /// <summary>
        /// Plancher and plafond sums work from a tranche code over a date range and, unlike the
        /// other Periode sums, take no TypeMoyenneEnum.
        /// </summary>
        decimal SalariePosteSommePeriodePlancher(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin);
        decimal SalariePosteSommePeriodePlafond(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeTranche, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin);
        /// <summary>
        /// Returns the historique collection for one variable alias rather than a sum.
        /// </summary>
        UbiRemoteCollection SalariePosteHistoriquesVariableByAliasUnique(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string aliasUnique);
        /// <summary>
        /// The event sum takes a TypeValeurEvenementEnum and a nature code, but no RechercheDate
        /// and no uniquementValide flag.
        /// </summary>
        decimal SalariePosteSommePeriodeEvenement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, Salaries.TypeValeurEvenementEnum valeur, string codeNature, UbiDate dateDebut, UbiDate dateFin, TypeMoyenneEnum moyenne);
        /// <summary>
        /// Cumul variable sums follow the same span pattern as the other sums and are keyed by
        /// codeCumulVariable.
        /// </summary>
        decimal SalariePosteSommePeriodeCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, string codeCumulVariable, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Salaries.TypeMoyenneEnum moyenne);
        decimal SalariePosteSommeMensuelleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroMois, int numeroAnnee);
        decimal SalariePosteSommeTrimestrielleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroTrimestre, int numeroAnnee);
        decimal SalariePosteSommeAnnuelleCumulVariable(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, string codeCumulVariable, bool uniquementValide, int numeroAnnee);
        /// <summary>
        /// Tranche sums take an ElementTrancheEnum, a type distinct from the ElementEnum of the
        /// rubrique sums, so the compiler rejects passing one in place of the other.
        /// </summary>
        decimal SalariePosteSommeAnnuelleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroAnnee);
        decimal SalariePosteSommeTrimestrielleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroTrimestre, int numeroAnnee);
        decimal SalariePosteSommeMensuelleTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, UbiRemoteKey bulletinKey, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, int numeroMois, int numeroAnnee);
        decimal SalariePosteSommePeriodeTranche(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementTrancheEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Salaries.TypeMoyenneEnum moyenne);
        /// <summary>
        /// Returns one etablissement key for one date.
        /// </summary>
        UbiRemoteKey SalariePosteGetEtablissementAtDate(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiDate dateDemandee);

        /// <summary>
        /// Permet de récupérer la liste des périodes du salarié incluses dans un établissement
        ///     
        /// L'utilisation de GetEtablissementAtDate n'est pas possible sur une date (tel que la DSN le nécessite)
        /// En effet sur une date, comme le salarié peut changer d'établissement dans la même journée
        /// Il faut récupérer l'établissement salarié du dernier CC ou FC qu'il a dans la journée
        /// Sans se faire piéger par les lignes de status qui changent d'établissement, car le dernier contrat serait
        /// alors la première ligne de l'historique qui s'arrête à la fin de la journée après les changements d'établissements
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salariePosteInstanceKey"></param>
        /// <param name="etablissementKey"></param>
        /// <param name="dateDebutPeriode"></param>
        /// <param name="dateFinPeriode"></param>
        /// <returns></returns>
        List<DeclarationsHelper.Periode> SalariePosteGetPeriodesDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques);

        /// <summary>
        /// Permet de récupérer la liste des périodes du salarié incluses dans un établissement
        ///     
        /// L'utilisation de GetEtablissementAtDate n'est pas possible sur une date (tel que la DSN le nécessite)
        /// En effet sur une date, comme le salarié peut changer d'établissement dans la même journée
        /// Il faut récupérer l'établissement salarié du dernier CC ou FC qu'il a dans la journée
        /// Sans se faire piéger par les lignes de status qui changent d'établissement, car le dernier contrat serait
        /// alors la première ligne de l'historique qui s'arrête à la fin de la journée après les changements d'établissements
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salariePosteInstanceKey"></param>
        /// <param name="etablissementKey"></param>
        /// <param name="dateDebutPeriode"></param>
        /// <param name="dateFinPeriode"></param>
        /// <param name="addRappelSalaire"></param>
        /// <returns></returns>
        List<DeclarationsHelper.Periode> SalariePosteGetPeriodesDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, IEnumerable historiques, bool addRappelSalaire);

        /// <summary>
        /// Permet de savoir si le salarié est inclue dans un établissement
        /// </summary>
        /// <param name="context"></param>
        /// <param name="salariePosteInstanceKey"></param>
        /// <param name="etablissementKey"></param>
        /// <param name="dateDebutPeriode"></param>
        /// <param name="dateFinPeriode"></param>
        /// <returns></returns>
        bool SalariePosteExisteAuMoinsUnePeriodeDansEtablissement(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiRemoteKey etablissementKey, UbiDate dateDebutPeriode, UbiDate dateFinPeriode);

        /// <summary>
        /// Builds a contract number from the salarie poste key alone and returns it as a string.
        /// </summary>
        string SalariePosteGenereNumeroContrat(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey);
        /// <summary>
        /// The single bool ouvres stands for the choice between the two counts named in the member.
        /// The result is a decimal.
        /// </summary>
        decimal SalariePosteSommePeriodeEvenementJourOuvresOuCalendaires(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string codeNature, UbiDate dateDebut, UbiDate dateFin, bool ouvres);
        /// <summary>
        /// Returns an int count, whereas the member above returns a decimal. The bool
        /// nombreDemiJourneesMatin picks between the two half-day kinds named in the member.
        /// </summary>
        int SalariePosteNombreDemiJourneesMatinOuApresMidi(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, string codeNature, UbiDate dateDebut, UbiDate dateFin, bool nombreDemiJourneesMatin);
        /// <summary>
        /// Takes both a salarie poste key and a separate idSalarie Guid; nothing in the signature
        /// links the two.
        /// </summary>
        UbiRemoteCollection SalariePosteRubriquesRegulees(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie);

        /// <summary>
        /// Same parameter list as SalariePosteRubriquesRegulees above, but returns a bool instead
        /// of a collection.
        /// </summary>
        bool SalariePosteEstRubriqueSansRegularisation(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, RechercheDate typeDate, ElementEnum element, string codeRubrique, bool uniquementValide, UbiDate dateDebut, UbiDate dateFin, Guid idSalarie);

        /// <summary>
        /// Lieu de travail counterpart of SalariePosteGetEtablissementAtDate, with the same
        /// single-date shape.
        /// </summary>
        UbiRemoteKey SalariePosteGetLieuTravailAtDate(UbiRemotingContext context, UbiRemoteKey salariePosteInstanceKey, UbiDate dateDemandee);

        /// <summary>
        /// Returns a text description of a salarie filter. FiltreSalariesGetSalaries below returns
        /// a typed UbiList&lt;ISalarie&gt; rather than an untyped remote collection.
        /// </summary>
        string FiltreSalariesGetDescriptif(UbiRemotingContext context, UbiRemoteKey filtreSalariesInstanceKey);
        UbiList<ISalarie> FiltreSalariesGetSalaries(UbiRemotingContext context, UbiRemoteKey filtreSalariesInstanceKey);
        /// <summary>
        /// Bulletin-side calculation takes an origine, as SalarieCalculeBulletin does. The reverse
        /// calculation returns a bool here but void on the salarie side.
        /// </summary>
        void BulletinCalcule(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string origine);
        bool BulletinCalculeEnvers(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        /// <summary>
        /// Returns a collection for one rubrique id, so several lines per rubrique are allowed. The
        /// cumul, variable, compteur and tranche lookups below each return a single key.
        /// </summary>
        UbiRemoteCollection BulletinGetBulletinRubriquesByRubrique(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idRubrique);
        UbiRemoteKey BulletinGetBulletinCumulByCumul(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCumul);
        UbiRemoteKey BulletinGetBulletinVariableByVariable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idVariable);
        /// <summary>
        /// Variable lookup by aliasUnique string, as an alternative to the Guid lookup above.
        /// </summary>
        UbiRemoteKey BulletinGetBulletinVariableByAliasUnique(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string aliasUnique);
        UbiRemoteKey BulletinGetBulletinCumulVariableByCumulVariable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCumulVariable);
        UbiRemoteKey BulletinGetBulletinCompteurByCompteur(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idCompteur);
        UbiRemoteKey BulletinGetBulletinTrancheByTranche(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idTranche);
        void BulletinInitialiseEdition(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Bulletins.IEditionBulletin edition);
        /// <summary>
        /// Nine Est... state probes follow, each taking only the bulletin key and returning a bool.
        /// A caller checking several states therefore makes several calls.
        /// </summary>
        bool BulletinEstCalcule(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstImprime(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstValide(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstCloture(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstModifiable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstCalculable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstDevalidable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstValidable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        bool BulletinEstSupprimable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        /// <summary>
        /// The Flague setters return void. FlagueValidation takes the target state as the bool
        /// valide.
        /// </summary>
        void BulletinFlagueARecalculer(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        void BulletinFlagueImprime(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        void BulletinFlagueValidation(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, bool valide);
        bool BulletinEditionValidee(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        /// <summary>
        /// Filters events by a string array of nature codes.
        /// </summary>
        UbiRemoteCollection BulletinGetAllEvenements(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string[] natures);
        /// <summary>
        /// Returns the events of one nature as a string, formatted according to a
        /// TypeCommentaireBulletinEnum modele.
        /// </summary>
        string BulletinAfficheEvenements(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, string codeNature, Bulletins.TypeCommentaireBulletinEnum modele);
        /// <summary>
        /// Adding a cumul or a cumul variable returns the key of the added line; initCalcul is the
        /// only option either member takes.
        /// </summary>
        UbiRemoteKey BulletinAjouteBulletinCumul(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulKey, bool initCalcul);
        UbiRemoteKey BulletinAjouteBulletinCumulVariable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulVariableKey, bool initCalcul);
        /// <summary>
        /// Returns the value of the cumul identified by the cumul key as a decimal.
        /// </summary>
        decimal BulletinCalculeCumul(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, UbiRemoteKey cumulKey);
        bool BulletinIsAvailable(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);

        /// <summary>
        /// Single-key lookup limited by its name to the normal type, unlike the
        /// collection-returning BulletinGetBulletinRubriquesByRubrique.
        /// </summary>
        UbiRemoteKey BulletinGetBulletinRubriqueTypeNormalByRubrique(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey, Guid idRubrique);

        /// <summary>
        /// Probe and setter pair for the mail flag. The setter takes no bool, so no member declared
        /// here clears the flag.
        /// </summary>
        bool BulletinIsMailSent(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        void BulletinFlagMailSent(UbiRemotingContext context, UbiRemoteKey bulletinInstanceKey);
        /// <summary>
        /// Accumulates into a ref StringBuilder and a ref bool. Both must be assigned before the
        /// call, the implementation may replace the StringBuilder reference, and entete and
        /// enTraitement are plain inputs.
        /// </summary>
        void BanqueGenereMessageIncomplet(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey, ref StringBuilder result, ref bool flag, string entete, bool enTraitement);
        /// <summary>
        /// IBAN verification takes the IBAN as a string argument, while RIB verification below
        /// works from the banque key alone.
        /// </summary>
        bool BanqueVerifyIBAN(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey, string IBAN);
        bool BanqueVerifyRIB(UbiRemotingContext context, UbiRemoteKey banqueInstanceKey);
        /// <summary>
        /// Each ParametresReinitialise... member takes only the parametres key and returns void.
        /// There is one per weekday, Lundi through Dimanche, plus members for calculation, payment,
        /// hours, congés and convention settings.
        /// </summary>
        void ParametresReinitialiseCalculDecalageDesactive(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseModePaiement(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialisePaiementPeriodicite(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialisePaiementJours(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailLundi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailMardi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailMercredi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailJeudi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailVendredi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailSamedi(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseTravailDimanche(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseNbHeuresTravailleesJour(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseMoisConges(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseCalculCongesPayes(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        void ParametresReinitialiseConventionCollectivePrincipale(UbiRemotingContext context, UbiRemoteKey parametresInstanceKey);
        /// <summary>
        /// Piece copy has the same shape as the Grille copy members.
        /// </summary>
        void PieceRecopie(UbiRemotingContext context, UbiRemoteKey pieceInstanceKey, Guid idPiece);
        UbiRemoteKey EcritureGetAssociationEcritureCumulByCumul(UbiRemotingContext context, UbiRemoteKey ecritureInstanceKey, Guid idCumul);
        UbiRemoteKey EcritureGetAssociationEcritureRubByRubrique(UbiRemotingContext context, UbiRemoteKey ecritureInstanceKey, Guid idRubrique);
        /// <summary>
        /// Takes two keys, the schema and a generation ecriture, and returns void.
        /// </summary>
        void SchemaEcrituresGenerationPassation(UbiRemotingContext context, UbiRemoteKey schemaEcrituresInstanceKey, UbiRemoteKey generationEcritureKey);
        void PassationEcritureInitialiseEdition(UbiRemotingContext context, UbiRemoteKey passationEcritureInstanceKey, Comptabilite.Editions.IListeJournalControle_Ecritures EditionLigneJournal);
        /// <summary>
        /// Returns the writing file as a byte array.
        /// </summary>
        byte[] GenerationEcritureGetFichierEcriture(UbiRemotingContext context, UbiRemoteKey generationEcritureInstanceKey);
        void GenerationEcritureInitialiseEdition(UbiRemotingContext context, UbiRemoteKey generationEcritureInstanceKey, Comptabilite.Editions.IListeJournalControle editionEnteteJournal);
        /// <summary>
        /// DUE generation and file generation are two separate void calls on the same key. The EDI
        /// sending member below reports through a ref UbiErrorContainer.
        /// </summary>
        void DUEGenererDUE(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey);
        void DUEGenererFichier(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey);
        void DUEEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dUEInstanceKey, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// flux is passed as a string and reel as a final bool. DSNAncetreEnvoiEDI further down has
        /// the same shape.
        /// </summary>
        void DADSUEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, string flux, ref UbiErrorContainer errorContainer, bool reel);
        /// <summary>
        /// avecEnvoiFlux accompanies the new StatutDADSU. DSNAncetreFlagueStatut and
        /// MSAFlagueStatut further down have the same shape, each with its own statut enum.
        /// </summary>
        void DADSUFlagueStatut(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, StatutDADSU nouveauStatut, bool avecEnvoiFlux);
        void DADSUAjoutIdEnvoi(UbiRemotingContext context, UbiRemoteKey dADSUInstanceKey, string idEnvoi);
        /// <summary>
        /// Each SalarieDADSUGenere... member takes a date range or a date after the key. The
        /// penibilite member also takes a second key of the same type after its date range.
        /// </summary>
        void SalarieDADSUGenereDonneesPourDS(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, UbiDate dateDebut, UbiDate dateFin, bool enDSN);
        void SalarieDADSUGenereContratsTravailPourDSN(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, UbiDate dateDebut, UbiDate dateFin, UbiDate dernierJourTravaille);
        void SalarieDADSUGenerePenibilitePourDS(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, UbiDate dateDebut, UbiDate dateFin, UbiRemoteKey salarieDADSUKey);
        void SalarieDADSUGenereChangementStatutConventionnel(UbiRemotingContext context, UbiRemoteKey salarieDADSUInstanceKey, UbiDate dateValidite);
        void AttestationASSEDICGenererAttestation(UbiRemotingContext context, UbiRemoteKey attestationASSEDICInstanceKey);
        /// <summary>
        /// Payment edition fillers for a salarie line and an emetteur header; only the emetteur one
        /// reports errors through a ref container.
        /// </summary>
        void PaiementSalarieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey paiementSalarieInstanceKey, Paiements.IEditionLignePaiement editionLignePaiement);
        void PaiementEmetteurInitialiseEdition(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, Paiements.IEditionEntetePaiement editionEntetePaiement, ref UbiErrorContainer errors);
        /// <summary>
        /// CFONB and SEPA files come back as byte arrays while errors go into the ref container, so
        /// a caller has to check the container as well as the returned array.
        /// </summary>
        byte[] PaiementEmetteurGetFichierCFONB(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, ref UbiErrorContainer errors);
        byte[] PaiementEmetteurGetFichierSEPA(UbiRemotingContext context, UbiRemoteKey paiementEmetteurInstanceKey, ref UbiErrorContainer errors);
        /// <summary>
        /// The header list is a non-generic Hashtable, so its keys and values are object and their
        /// types are not checked at compile time. filtreUtilisateurActif is a plain bool input.
        /// </summary>
        void EtatChargesInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatChargesInstanceKey, Hashtable listChargeEntete, bool filtreUtilisateurActif);
        /// <summary>
        /// The DUCS variant replaces the bool with a ListeOrganismesEtEtablissements.
        /// </summary>
        void EtatChargesInitialiseEditionDUCS(UbiRemotingContext context, UbiRemoteKey etatChargesInstanceKey, Hashtable listChargeEntete, DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements);
        /// <summary>
        /// The livre de paie, prépa DADSU and Fillon Tepa editions each take a typed List of their
        /// own header interface, unlike the Hashtable used by the charges edition.
        /// </summary>
        void LivreDePaieInitialiseEdition(UbiRemotingContext context, UbiRemoteKey livreDePaieInstanceKey, List<IEtatLivreDePaieEntete> listEtatLivreDePaieEntete);
        void EtatPrepaDADSUInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatPrepaDADSUInstanceKey, List<IEtatPrepaDADSUEntete> listEtatPrepaDadsuEntete);
        void EtatFillonTepaInitialiseEdition(UbiRemotingContext context, UbiRemoteKey etatFillonTepaInstanceKey, List<IEtatFillonTepaEntete> listEtatFillonTepaEntete);
        /// <summary>
        /// Asks for one piece of contract information, named by a string, at a date and returns it
        /// as object. The caller also passes the salarie poste historiques as a typed UbiList and a
        /// lectureSeule flag.
        /// </summary>
        object ContratExterneGetInfoContrat(UbiRemotingContext context, UbiRemoteKey contratExterneInstanceKey, string infoDemandee, UbiDate dateDemandee, UbiList<ISalariePosteHistorique> historiquesSalariePoste, bool lectureSeule);
        /// <summary>
        /// Reports the DUCS EDI sending through a ref UbiErrorContainer, as the DUE sending does.
        /// </summary>
        void DUCSEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dUCSInstanceKey, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// The three CodeDUCS members each take a DUCSEvaluationContext and return a string; the
        /// two substitution qualifier members differ only by the trailing 2 in the name.
        /// </summary>
        string CodeDUCSGetCodeDeclaration(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext);
        string CodeDUCSGetQualifiantSubstitutionMontant(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext);
        string CodeDUCSGetQualifiantSubstitutionMontant2(UbiRemotingContext context, UbiRemoteKey codeDUCSInstanceKey, DUCSEvaluationContext evaluationContext);
        /// <summary>
        /// Adds a contact type that is given as a free string.
        /// </summary>
        void ContactDeclarationAddTypeContactDeclare(UbiRemotingContext context, UbiRemoteKey contactDeclarationInstanceKey, string typeContactDeclare);

        /// <summary>
        /// Same result type and enum as EtablissementGetContactDeclaration, but it starts from an
        /// etablissement declarations key; here the enum is written fully qualified.
        /// </summary>
        UbiRemoteKey EtablissementDeclarationsGetContact(UbiRemotingContext context, UbiRemoteKey etablissementDeclarationsInstanceKey, AlteTra.Model.Declarations.TypeDeclarationEnum typeDeclaration);

        /// <summary>
        /// Resolves, from a parametrage key, the declaration setting of the etablissement passed as
        /// etablissementKey.
        /// </summary>
        UbiRemoteKey ParametrageDeclarationEtablissementGetDeclarationEtablissement(UbiRemotingContext context, UbiRemoteKey parametrageDeclarationEtablissementInstanceKey, UbiRemoteKey etablissementKey);

        UbiRemoteKey ParametrageDeclarationEtablissementGetTiersDeclarant(UbiRemotingContext context, UbiRemoteKey parametrageDeclarationEtablissementInstanceKey);

        #region DonneesExternesCalculDSN
        /// <summary>
        /// Unfiltered element getter; the four members after it split the same kind of list into
        /// rubriques, variables, cumuls and cumul variables. All five return
        /// ListeElementsCalculDonnee.
        /// </summary>
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElements(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey);
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey);
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey);
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCumuls(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey);
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCumulsVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey);

        /// <summary>
        /// Writes the element list back and reports through a ref UbiErrorContainer instead of a
        /// return value.
        /// </summary>
        void CalculDonneeSetListeElements(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee liste, ref UbiErrorContainer errorContainer);

        /// <summary>
        /// CalculDonneeCalculeValeur has five overloads: this base one, one adding
        /// bulletinsCouvrentPeriode, one also adding codeRubriquePaie, one adding codeNatureParent
        /// and filtres along with the bool, and one with all of these. The bulletin rubrique and
        /// variable lists and periodeRegularisation appear in all five.
        /// </summary>
        decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          UbiDate periodeRegularisation);

        /// <summary>
        /// idContrat is a string, not a Guid, and it sits next to codesNatureUnite, another string,
        /// so swapping the two compiles unnoticed.
        /// </summary>
        decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          UbiDate periodeRegularisation);

        /// <summary>
        /// idContrat and codeRubriquePaie are adjacent strings ahead of the bool, so their order is
        /// not checked by the compiler.
        /// </summary>
        decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          UbiDate periodeRegularisation);

        /// <summary>
        /// codeNatureParent sits between codesNatureUnite and idContrat, so three strings stand in
        /// a row here, and a misplaced argument is not caught by the compiler.
        /// </summary>
        decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation);

        /// <summary>
        /// Takes four consecutive strings, codesNatureUnite, codeNatureParent, idContrat and
        /// codeRubriquePaie, before the bool. Named arguments are the practical guard against
        /// misordering them.
        /// </summary>
        decimal CalculDonneeCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres, UbiDate periodeRegularisation);

        /// <summary>
        /// Returns the computed rubrique elements rather than a single value. Its four overloads
        /// add bulletinsCouvrentPeriode, then codeRubriquePaie, then filtres, in turn.
        /// </summary>
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesRubriques(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode, string filtres);

        /// <summary>
        /// The variable counterpart has only two overloads and takes no idContrat.
        /// </summary>
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsCalculesVariables(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, bool bulletinsCouvrentPeriode);

        #endregion

        #region DonneesExternesCalculDSNRegularisation
        /// <summary>
        /// The two regularisation list getters take, besides the instance key, a second key for the
        /// regularisation calculation.
        /// </summary>
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsRubriquesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey calculDonneeRegularisationKey);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeGetListeElementsVariablesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, UbiRemoteKey calculDonneeRegularisationKey);

        /// <summary>
        /// Takes an IDictionary&lt;string, object&gt; cache; its values are object, so any code
        /// reading them has to cast.
        /// </summary>
        void CalculDonneeSetListeElementsCalculDonneeRubrique(UbiRemotingContext context, UbiRemoteKey calculDonneeInstanceKey, IDictionary<string, object> cacheElementsCalculDonneeRubrique);

        #endregion

        #region DonnesExternesCalculDSNGenerationRegularisation

        /// <summary>
        /// The regularisation object's own getters need no second key, unlike the CalculDonnee
        /// regularisation getters above.
        /// </summary>
        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsVariablesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRubriquesRegularisation(UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey);

        AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee CalculDonneeRegularisationGetListeElementsRegularisation(
        UbiRemotingContext context, UbiRemoteKey calculDonneeRegularisationInstanceKey);

        #endregion

        #region LienCalculsDSN
        /// <summary>
        /// Sets a new StatutDSN with an avecEnvoiFlux flag, the same shape as DADSUFlagueStatut.
        /// </summary>
        void DSNAncetreFlagueStatut(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, StatutDSN nouveauStatut, bool avecEnvoiFlux);

        void DSNAncetreEnvoiEDI(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, string flux, ref UbiErrorContainer errorContainer, bool reel);

        void DSNAncetreAjouteIdEnvoi(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey, string idEnvoi);

        /// <summary>
        /// Records a bool Origine, two UbiTimestamp values and three int figures. NbAlerte and
        /// NbAvertissement are adjacent ints, as are the two timestamps, so arguments must follow
        /// the declared order.
        /// </summary>
        void DSNAncetreAjouteAlerteAvertissement(UbiRemotingContext context, UbiRemoteKey dSNAncetreInstanceKey,
        bool Origine, UbiTimestamp DateAlerte, UbiTimestamp DateAvertissement, int NbAlerte, int NbAvertissement,
        int ErreurNonBloquante);

        #endregion

        #region DonneesExternesCalculDSN
        /// <summary>
        /// CalculDSNCalculeValeur mirrors the CalculDonneeCalculeValeur overloads, but every one of
        /// its overloads ends with a ParametresLignesCalcul. The two overloads with filtres also
        /// take a ref bool garderValeurZero.
        /// </summary>
        decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
        UbiDate dateFin, string codesNatureUnite, string idContrat,
        DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
        DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
        UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres);

        decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string idContrat, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres);

        decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
        UbiDate dateFin, string codesNatureUnite, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
        DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
        DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
        UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametres);

        /// <summary>
        /// garderValeurZero is ref, so it is both an input and a possible output: whatever the
        /// implementation writes replaces the caller's value, and a value left untouched keeps what
        /// the caller set.
        /// </summary>
        decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres,
          UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres);

        decimal CalculDSNCalculeValeur(UbiRemotingContext context, UbiRemoteKey calculDSNInstanceKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey, UbiDate dateDebut,
          UbiDate dateFin, string codesNatureUnite, string codeNatureParent, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
          DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          DeclarationsHelper.ListeBulletinsVariables bulletinsVariables, string filtres,
          UbiDate periodeRegularisation, ref bool garderValeurZero, DeclarationsHelper.ParametresLignesCalcul parametres);
        #endregion

        /// <summary>
        /// Returns the key of the other bank for a DSN bank identity setting.
        /// </summary>
        UbiRemoteKey ParametrageDSNIdentiteBancaireGetAutreBanque(UbiRemotingContext context, UbiRemoteKey parametrageDSNIdentiteBancaireInstanceKey);

        UbiRemoteCollection ParametrageDSNContactDeclareGetListeAutreContactDeclareCRM(UbiRemotingContext context, UbiRemoteKey parametrageDSNContactDeclareInstanceKey);
        /// <summary>
        /// A single boolean probe on a DSN control report.
        /// </summary>
        bool RapportControleDsnEstToujoursValide(UbiRemotingContext context, UbiRemoteKey rapportControleDsnInstanceKey);

        #region LiveNNedt
        /// <summary>
        /// Returns the payment month of a cotisation etablissement as a string rather than a date,
        /// so any parsing is left to the caller.
        /// </summary>
        string CotisationEtablissementMoisPaiement(
          UbiRemotingContext context,
          UbiRemoteKey cotisationEtablissementInstanceKey
        );

        #endregion LiveNNedt

        /// <summary>
        /// Takes both the instance key and the Guid of a specific bank identity setting; the
        /// signature does not check that the two agree.
        /// </summary>
        UbiRemoteKey ParametrageDSNIdentiteBancaireSpecifiqueGetAutreBanque(UbiRemotingContext context, UbiRemoteKey parametrageDSNIdentiteBancaireSpecifiqueInstanceKey,
        Guid idParametrageDSNIdentiteBancaireSpecifique);

        /// <summary>
        /// Same shape as the DADSU and DSN statut setters, using the StatutMSA enum.
        /// </summary>
        void MSAFlagueStatut(UbiRemotingContext context, UbiRemoteKey mSAInstanceKey, StatutMSA nouveauStatut, bool avecEnvoiFlux);

        /// <summary>
        /// Takes only the context and returns a typed List&lt;UbiDate&gt;.
        /// </summary>
        List<UbiDate> DossierManagerListePeriodesAnnee(UbiRemotingContext context);

        UbiRemoteCollection InfosGlobalesManagerGetAllConventionsUtilisees(UbiRemotingContext context);
        UbiRemoteCollection InfosGlobalesManagerGetAllConventionsUtiliseesOuChainees(UbiRemotingContext context);
        /// <summary>
        /// The StringBuilder result is passed by value, so the implementation can append to the
        /// caller's builder but cannot replace it, whereas the two flags are ref. enIncomplet is a
        /// bool?, giving three distinct inputs, and transactableKey names the single object
        /// concerned.
        /// </summary>
        bool InfosGlobalesManagerGetMessageControlesParametrables(UbiRemotingContext context, StringBuilder result, ref bool flagIncomplet, ref bool flagAvertissements, bool? enIncomplet, bool avecAvertissements, NiveauControleParametrableEnum niveau, UbiRemoteKey transactableKey);
        UbiRemoteCollection InfosGlobalesManagerGetAllActiveCategories(UbiRemotingContext context);
        /// <summary>
        /// The five script generation members share one inTransaction flag and return void. The
        /// verification of formulas and scripts and the renumbering of rubrique order that follow
        /// take only the context.
        /// </summary>
        void PlanPaieManagerGenerationScriptVariables(UbiRemotingContext context, bool inTransaction);
        void PlanPaieManagerGenerationScriptGrilles(UbiRemotingContext context, bool inTransaction);
        void PlanPaieManagerGenerationScriptCompteurs(UbiRemotingContext context, bool inTransaction);
        void PlanPaieManagerGenerationScriptCumuls(UbiRemotingContext context, bool inTransaction);
        void PlanPaieManagerGenerationScriptCumulsVariables(UbiRemotingContext context, bool inTransaction);
        void PlanPaieManagerVerificationFormulesEtScripts(UbiRemotingContext context);
        void PlanPaieManagerRenumerotationOrdreRubriques(UbiRemotingContext context);
        UbiRemoteKey PlanPaieManagerGetPlanPaieInitial(UbiRemotingContext context);
        /// <summary>
        /// Returns a two-level dictionary keyed by Guid at each level. Reading result[a][b] throws
        /// KeyNotFoundException when either key is absent, so TryGetValue at both levels avoids
        /// exceptions for ids with no entry.
        /// </summary>
        Dictionary<Guid, Dictionary<Guid, PlanPaie.IElementReel>> PlanPaieManagerGetElementsReelsProfils(UbiRemotingContext context, List<PlanPaie.IProfil> listeProfils, List<Guid> listeRubriques, List<Guid> listeVariables, bool valeurCalculee, bool avecRecalcul);

        /// <summary>
        /// Returns a code suffix for the entity passed as entityKey.
        /// </summary>
        string PlanPaieManagerGetCodeSuffix(UbiRemotingContext context, UbiRemoteKey entityKey);
        /// <summary>
        /// The salarie range bounds are given as strings, not as keys.
        /// </summary>
        UbiRemoteCollection SalariesManagerGetEditionBulletin(UbiRemotingContext context, string premierSalarie, string dernierSalarie);
        /// <summary>
        /// The second overload adds a codeEtab string; both overloads return a typed UbiList of
        /// ISalarie.
        /// </summary>
        UbiList<Salaries.ISalarie> SalariesManagerGetListeSalaries(UbiRemotingContext context, TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode);
        UbiList<Salaries.ISalarie> SalariesManagerGetListeSalaries(UbiRemotingContext context, TraitementsEnum traitement, UbiDate debutPeriode, UbiDate finPeriode, string codeEtab);
        UbiRemoteKey SalariesManagerGetFiltreSalariesActif(UbiRemotingContext context);
        /// <summary>
        /// Bulk deletions take a List&lt;Guid&gt; and a byte asyncProgress and return the
        /// UbiErrorContainer instead of filling a ref one.
        /// </summary>
        UbiErrorContainer SalariesManagerSupprimerSalaries(UbiRemotingContext context, List<Guid> salaries, byte asyncProgress);
        UbiRemoteKey BulletinsManagerGetLastBulletinByDate(UbiRemotingContext context);
        UbiRemoteCollection BulletinsManagerGetBulletinsPeriodeEnCours(UbiRemotingContext context);
        string BulletinsManagerPeriodeTravailEnCours(UbiRemotingContext context);
        /// <summary>
        /// Reports through a ref UbiErrorContainer; archivage is a plain bool input.
        /// </summary>
        void BulletinsManagerValidePeriode(UbiRemotingContext context, ref UbiErrorContainer errorContainer, bool archivage);
        UbiRemoteCollection BulletinsManagerGetBulletinsAValiderPeriode(UbiRemotingContext context);
        /// <summary>
        /// Cumul recalculation takes three bools in a row, tousBulletins, tousCumulsAutorises and
        /// forceAutorisation, then a date range and a cumul code range. The variable-cumul version
        /// below has an identical parameter list, so the member name alone decides which one runs.
        /// </summary>
        void BulletinsManagerRecalculCumuls(UbiRemotingContext context, List<PlanPaie.NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer);
        void BulletinsManagerRecalculCumulsVariables(UbiRemotingContext context, List<PlanPaie.NatureCumul> naturesCumul, bool tousBulletins, bool tousCumulsAutorises, bool forceAutorisation, UbiDate dateDebut, UbiDate dateFin, string codeCumulDebut, string codeCumulFin, ref UbiErrorContainer errorContainer);
        void BulletinsManagerCalculeBulletinsPeriode(UbiRemotingContext context, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Returns its errors instead of taking a ref container, like the salarie deletion above.
        /// </summary>
        UbiErrorContainer BulletinsManagerSupprimerBulletins(UbiRemotingContext context, List<Guid> bulletins, byte asyncProgress);
        /// <summary>
        /// Takes a single declaration date for the whole list of bulletin ids.
        /// </summary>
        UbiErrorContainer BulletinsManagerUpdateBulletinDateDeclaration(UbiRemotingContext context, List<Guid> bulletins, UbiDate dateDeclaration, byte asyncProgress);

        /// <summary>
        /// The three Generation members share their parameters and differ in result: XmlDocument
        /// for XML, byte[] for TXT and for DAT.
        /// </summary>
        XmlDocument ComptabiliteManagerGenerationXML(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, Comptabilite.TypeExportComptable formatExport, bool passationForcee);
        /// <summary>
        /// Builds from a date range and an array of schemas and returns a UbiRemoteKey, the same
        /// type the export members take as generationEcritureKey.
        /// </summary>
        UbiRemoteKey ComptabiliteManagerGenereEcriture(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, ISchemaEcritures[] schemas);
        byte[] ComptabiliteManagerGenerationTXT(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, Comptabilite.TypeExportComptable formatExport, bool passationForcee);
        void ComptabiliteManagerGenereEcriturePourChangementPeriode(UbiRemotingContext context);
        byte[] ComptabiliteManagerGenerationDAT(UbiRemotingContext context, UbiRemoteKey generationEcritureKey, Comptabilite.TypeExportComptable formatExport, bool passationForcee);
        /// <summary>
        /// Loads a DADSU by Guid and returns a DADSUPaieManager object; the validation member below
        /// takes that manager by ref.
        /// </summary>
        DADSUPaieManager DeclarationDADSUManagerChargerDADSU(UbiRemotingContext context, Guid idDADSU, MessageDADSU message, PaieOutils.InfosLogicielPaie infosLogicielPaie);
        ListDADSURubriquesCached DeclarationDADSUManagerChargerDADSURubriquesCached(UbiRemotingContext context, UbiRemoteKey dadsuKey);
        /// <summary>
        /// Saves both caches together with a List&lt;Guid&gt; of removed rubriques and a DADSUMode,
        /// and reports through a ref UbiErrorContainer.
        /// </summary>
        void DeclarationDADSUManagerSauvegarderDADSURubriquesCached(UbiRemotingContext context, UbiRemoteKey dadsuKey, ListDADSURubriquesCached dadsuRubriquesCached, 
          ListDADSUGroupesCached dadsuGroupesCached, 
          List<Guid> rubriquesSupprimees, 
          CalculsDADSU.Main.DADSUMode mode, 
          ref UbiErrorContainer errorContainer
        );
        /// <summary>
        /// invalideCache comes last, after the ref error container.
        /// </summary>
        void DeclarationDADSUManagerSupprimerLignesDADSU(
          UbiRemotingContext context, 
          UbiRemoteKey dadsuKey, 
          ref UbiErrorContainer errorContainer, 
          bool invalideCache);
      /// <summary>
      /// dadsuManager is ref, so after the call the caller's variable may point to a different
      /// manager, and code holding an earlier copy of the reference must re-read the variable.
      /// niveauxGravite is a List&lt;int&gt;, and the result is an int.
      /// </summary>
      int DeclarationDADSUManagerValiderDADSU(UbiRemotingContext context, ref DADSUPaieManager dadsuManager, List<int> niveauxGravite, MessageDADSU message);
        /// <summary>
        /// Regeneration, actualisation and recalculation of a DADSU are keyed by Guid and return
        /// their errors; actualisation also takes an array of salarie Guids.
        /// </summary>
        UbiErrorContainer DeclarationDADSUManagerRegenererDADSU(UbiRemotingContext context, Guid idDADSU, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        UbiErrorContainer DeclarationDADSUManagerActualiserDADSU(UbiRemotingContext context, Guid idDADSU, Guid[] idSalaries, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        UbiErrorContainer DeclarationDADSUManagerRecalculMontantsDADSU(UbiRemotingContext context, Guid idDADSU, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        /// <summary>
        /// message is nullable here, unlike in the loading member, and the flux comes back as a
        /// string.
        /// </summary>
        string DeclarationDADSUManagerGenererFlux(UbiRemotingContext context, Guid idDadsu, MessageDADSU? message, PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);
        /// <summary>
        /// Takes the list of ValeurDADSU already read as a reference, so the implementation works
        /// on the caller's own list object.
        /// </summary>
        DADSUPaieHelper.ValeurDADSU DeclarationDADSUManagerGetObjetPaieDADSURubrique(UbiRemotingContext context, UbiRemoteKey objetPaieKey, string numero, UbiDate dateDemandee, List<DADSUPaieHelper.ValeurDADSU> valeursDejaLues);
        UbiRemoteKey DeclarationDADSUManagerGetEmetteur(UbiRemotingContext context);
        UbiRemoteKey DeclarationDADSUManagerGetDeposantDeclaration(UbiRemotingContext context);
        UbiRemoteKey DeclarationDADSUManagerGetDeclarantResultat(UbiRemotingContext context);
        /// <summary>
        /// Two overloads; the longer one adds a date range and a List&lt;Guid&gt; of included
        /// etablissements.
        /// </summary>
        List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(UbiRemotingContext context, CalculsDADSU.Main.DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey);
        List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieDADSU(UbiRemotingContext context, CalculsDADSU.Main.DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey,  UbiDate dateDebut, UbiDate dateFin, List<Guid> guidEtablissementsInclus);
        /// <summary>
        /// Selects the salaries of one int fraction of a DADSU; the DSN member with the same shape
        /// appears further down.
        /// </summary>
        List<ISalarie> DeclarationDADSUManagerGetSalariesDADSUFraction(UbiRemotingContext context, List<Guid> guidEtablissementsInclus, int fraction, UbiRemoteKey dadsuKey);
        /// <summary>
        /// Cancel-and-replace and cancel each return a nullable Guid and report through ref errors,
        /// so null is a possible result.
        /// </summary>
        Guid? DeclarationDADSUManagerAnnuleEtRemplaceDADSU(UbiRemotingContext context, Guid idDADSU, ref UbiErrorContainer errorContainer, PaieOutils.InfosLogicielPaie infosLogicielPaie);
        /// <summary>
        /// idDadsu is a ref Guid, so the caller's id may change during the call and must be read
        /// back before it is used again.
        /// </summary>
        void DeclarationDADSUManagerRegenererDADSUV08R10(UbiRemotingContext context, ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, PaieOutils.InfosLogicielPaie infosLogicielPaie);
        List<ISalariePeriodeActivite> DeclarationDADSUManagerGetPeriodesActivitesSalarieAED(UbiRemotingContext context, CalculsDADSU.Main.DADSUBase dadsuBase, UbiRemoteKey salarieDadsuKey, UbiDate dateDebut, UbiDate dateFinContrat, UbiDate dateDernierJourTravaille);
        Guid? DeclarationDADSUManagerAnnuleDADSU(UbiRemotingContext context, Guid idDADSU, ref UbiErrorContainer errorContainer, PaieOutils.InfosLogicielPaie infosLogicielPaie);
        UbiErrorContainer DeclarationDADSUManagerSupprimerDADSUs(UbiRemotingContext context, List<Guid> idsDADSU, PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
        void DeclarationDADSUManagerRegenererDADSUVersionPrecedente(UbiRemotingContext context, ref Guid idDadsu, string fileName, ref UbiErrorContainer errorContainer, PaieOutils.InfosLogicielPaie infosLogicielPaie);
        /// <summary>
        /// Takes the value as the string val, the numero as a string, a date and the useDateFin
        /// flag, and returns a key.
        /// </summary>
        UbiRemoteKey DeclarationDADSUManagerCreationOuArchivageSalarieDADSURubrique(UbiRemotingContext context, UbiRemoteKey salarieKey, UbiRemoteKey sdrKey, string val, UbiDate date, string numero, bool useDateFin);
        void DeclarationDADSUManagerCreationOuArchivageEtablissementDasuRubrique(UbiRemotingContext context, UbiRemoteKey etablissementDadsuKey, string nomVariableDadsu, string valeur, UbiDate dateFin);
        /// <summary>
        /// Builds an AED control sheet from a DADSUPaieManager that has already been loaded.
        /// </summary>
        IFicheAEDControle EditionManagerGetFicheAED(UbiRemotingContext context, DADSUPaieManager dadsuManager);
        /// <summary>
        /// Takes two bools, statutSage then statutExpert; their order is not checked by the
        /// compiler.
        /// </summary>
        bool ValidationsManagerEditionBulletinValide(UbiRemotingContext context, bool statutSage, bool statutExpert);
        UbiRemoteCollection ValidationsManagerLitSaisieValidation(UbiRemotingContext context);
        /// <summary>
        /// Writes a typed UbiList of ISaisieValidation, whereas the reader above returns an untyped
        /// collection.
        /// </summary>
        void ValidationsManagerEcritSaisieValidation(UbiRemotingContext context, UbiList<ISaisieValidation> listeSaisieValidation);
        /// <summary>
        /// Builds a payment for a date range and a List&lt;Guid&gt; of etablissements.
        /// domiciliationUnique is a nullable Guid and cfonb a bool, and errors come back through
        /// ref.
        /// </summary>
        UbiRemoteKey PaiementsManagerGenerePaiement(UbiRemotingContext context, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, List<Guid> etablissements, Guid? domiciliationUnique, bool cfonb, ref UbiErrorContainer errors);
        /// <summary>
        /// CFONB and SEPA each have a void generator working on the payment key and a byte[]
        /// generator working on an emetteur key.
        /// </summary>
        void PaiementsManagerGenereCFONB(UbiRemotingContext context, UbiRemoteKey paiementKey);
        byte[] PaiementsManagerGenereCFONBEmetteur(UbiRemotingContext context, UbiRemoteKey paiementEmetteurKey);
        void PaiementsManagerGenerePaiementPourChangementPeriode(UbiRemotingContext context);
        void PaiementsManagerGenereSEPA(UbiRemotingContext context, UbiRemoteKey paiementKey);
        byte[] PaiementsManagerGenereSEPAEmetteur(UbiRemotingContext context, UbiRemoteKey paiementEmetteurKey);
        /// <summary>
        /// The generators for the charges statement, livre de paie, prépa DADSU and Fillon Tepa
        /// statement each return a key from a date range; the charges and Fillon Tepa generators
        /// also take their own type enum.
        /// </summary>
        UbiRemoteKey EtatsDePaieManagerGenereEtatCharges(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, TypeEtatCharges typeEtatCharges);
        UbiRemoteKey EtatsDePaieManagerGenereLivrePaie(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode);
        void EtatsDePaieManagerGenereEtatsPourChangementPeriode(UbiRemotingContext context);
        UbiRemoteKey EtatsDePaieManagerGenereEtatPrepaDADSU(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode);
        UbiRemoteKey EtatsDePaieManagerGenereEtatFillonTepa(UbiRemotingContext context, UbiDate debutPeriode, UbiDate finPeriode, TypeEtatFillonTepaEnum typeEtatFillonTepa);
        /// <summary>
        /// Migration takes a folder root string, a product id and a bool uniquementPDF, and reports
        /// through ref errors.
        /// </summary>
        void RepriseCielManagerMigration(UbiRemotingContext context, string folderRoot, string iDProduit, bool uniquementPDF, ref UbiErrorContainer errors);
        /// <summary>
        /// Takes two nullable Guids for the group and the organisme, a required declarant
        /// etablissement Guid, a typed list of VLU etablissements, three dates and four bools.
        /// estTR, salairesDeclEDI, avecRegroupement and modeTest are all bool, so their order needs
        /// care.
        /// </summary>
        UbiRemoteKey DeclarationDUCSManagerGenereDUCS(UbiRemotingContext context, Guid? idGroupeOrganisme, Guid? idOrganisme, Guid idEtabDeclarant, List<Dossier.IEtablissement> listeEtablissementsVLU, bool estTR, bool salairesDeclEDI, bool avecRegroupement, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, UbiDate datePaiement, bool modeTest, ref UbiErrorContainer errors);
        /// <summary>
        /// Batch DUCS generation returns a collection; the EDI variant below returns bytes and adds
        /// modeFichier.
        /// </summary>
        UbiRemoteCollection DeclarationDUCSManagerGenereDUCSs(UbiRemotingContext context, bool estTR, UbiDate dateDebut, UbiDate dateFin, DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool salairesDeclEDI, DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR ListeRegularisationsTR, ref UbiErrorContainer errorContainer);
        byte[] DeclarationDUCSManagerGenereDUCSsEdi(UbiRemotingContext context, UbiDate dateDebut, UbiDate dateFin, bool estTR, DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements listeOrganismesEtEtablissements, bool modeTest, bool modeFichier, bool salairesDeclEDI, DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Takes a list of organisme types and an enDsn flag and returns a
        /// ListeOrganismesEtEtablissements, the same type the DUCS batch generators take.
        /// </summary>
        DeclarationDUCS.DUCSHelper.ListeOrganismesEtEtablissements DeclarationDUCSManagerGetListeOrganismesDossier(UbiRemotingContext context, DeclarationDUCS.DUCSHelper.ListeTypesOrganisme typesOrganisme, bool enDsn);
        DeclarationDUCS.DUCSHelper.ListeEnteteEditionControleTR DeclarationDUCSManagerGetListeGenerationDucsTR(UbiRemotingContext context, UbiDate dateDebutPeriode, UbiDate dateFinPeriode, bool salDeclEDI, DeclarationDUCS.DUCSHelper.ListeEtablissementsRegularisationsTR listeRegularisationsTR);
        /// <summary>
        /// Blocking requires all three of treatment type, declaration id and client id. Unblocking
        /// takes each of them as nullable, so a call can leave any of them null.
        /// </summary>
        bool DeclarationsManagerBloqueTraitement(UbiRemotingContext context, TypeTraitementPourBlocageEnum typeTraitement, Guid idDeclaration, Guid idClient);
        bool DeclarationsManagerDebloqueTraitement(UbiRemotingContext context, TypeTraitementPourBlocageEnum? typeTraitement, Guid? idDeclaration, Guid? idClient);
        /// <summary>
        /// Returns a ResultatAsync and takes a byte asyncProgress, as the other long-running
        /// members do; nature is passed as a string.
        /// </summary>
        PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerGetInfosCalculValeurEtablissement(UbiRemotingContext context, Guid idCalculDonnee, Guid idDadsu, Guid idEtablissement, UbiDate dateDebut, UbiDate dateFin, string nature, bool bulletinsCouvrentPeriode, byte asyncProgress);
        /// <summary>
        /// The bulletin lists, the periods, the value and both computed element lists are ref, so
        /// the caller supplies initial values and reads the results back from the same variables.
        /// The overload further down adds a ParametresLignesCalcul at the end.
        /// </summary>
        void DeclarationsManagerGetInfosCalculValeurSalarie(UbiRemotingContext context, UbiRemoteKey calculDonneeKey, UbiRemoteKey dadsuKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey,
        UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
        ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
        ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          string filtres, UbiRemoteKey etablissementKey, ref List<DeclarationsHelper.Periode> periodes, ref decimal valeur, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation);

        /// <summary>
        /// Preparation variant without calculDonneeKey, nature or value; it takes its bulletin
        /// lists and periodes by ref.
        /// </summary>
        void DeclarationsManagerPrepareInfosCalculValeurSalarie(UbiRemotingContext context, UbiRemoteKey dadsuKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey,
        UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie,
          ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
          UbiRemoteKey etablissementKey, ref List<DeclarationsHelper.Periode> periodes);
        /// <summary>
        /// The Stream and file variants take the same options. typeDeclaration, dsnPASRAU and
        /// natureDeclaration are nullable, so each can be passed as null.
        /// </summary>
        PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneStream(UbiRemotingContext context, Stream buffer, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
        PaieOutils.AffichageProgression.ResultatAsync DeclarationsManagerImportPaieExterneFile(UbiRemotingContext context, string fileName, TypeDeclarationEnum? typeDeclaration, bool? dsnPASRAU, short? natureDeclaration, int nbElements, bool rapportDetaille, string marqueLogicielPaie, byte asyncProgress);
        /// <summary>
        /// Purge up to one date here, or over a date range in the member below; both return their
        /// errors.
        /// </summary>
        UbiErrorContainer DeclarationsManagerPurge(UbiRemotingContext context, UbiDate date, byte asyncProgress);
        UbiErrorContainer DeclarationsManagerPurgeSurDomaine(UbiRemotingContext context, UbiDate dateDebut, UbiDate dateFin, byte asyncProgress);
        /// <summary>
        /// Receives data in blocks: each call carries a transfer id, the block's bytes, the block
        /// number and the total block count as longs, and it returns a string.
        /// </summary>
        string DeclarationsManagerTransfererDonnees(UbiRemotingContext context, string idTransfert, byte[] blocDonnees, long numeroBloc, long nombreBlocs);
        void DeclarationsManagerPrepareInfosCalculValeurSalarie(UbiRemotingContext context, UbiRemoteKey dadsuKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey,
       UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie,
         ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
         ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
         UbiRemoteKey etablissementKey, ref List<DeclarationsHelper.Periode> periodes,
         DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul);

        void DeclarationsManagerGetInfosCalculValeurSalarie(UbiRemotingContext context, UbiRemoteKey calculDonneeKey, UbiRemoteKey dadsuKey, UbiRemoteKey salarieKey, UbiRemoteKey salariePosteKey,
          UbiDate dateDebut, UbiDate dateFin, bool? pourFiltreRegularisation, bool appliqueDecalagePaie, string nature, string idContrat, string codeRubriquePaie, bool bulletinsCouvrentPeriode,
          ref DeclarationsHelper.ListeBulletinsRubriques bulletinsRubriques,
          ref DeclarationsHelper.ListeBulletinsVariables bulletinsVariables,
            string filtres, UbiRemoteKey etablissementKey, ref List<DeclarationsHelper.Periode> periodes, ref decimal valeur, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesRubriques, ref DeclarationsHelper.ListeElementsCalculDonnee listeElementsCalculesVariables, UbiDate periodeRegularisation, DeclarationsHelper.ParametresLignesCalcul parametresLignesCalcul);

        /// <summary>
        /// DSN bulk members that take a List&lt;Guid&gt; of ids, an idClient Guid and a byte
        /// asyncProgress return the UbiErrorContainer directly.
        /// </summary>
        UbiErrorContainer DeclarationDSNManagerSupprimerDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        void DeclarationDSNManagerSupprimerLignesDSN(UbiRemotingContext context, UbiRemoteKey dsnKey, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Regenerates one DSN by Guid; the plural RegenererDSNs further down takes a list and an
        /// idClient.
        /// </summary>
        UbiErrorContainer DeclarationDSNManagerRegenererDSN(UbiRemotingContext context, Guid IdDSN, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        /// <summary>
        /// Creation takes a CreationDSNParametres object and returns a ResultatAsync rather than an
        /// error container.
        /// </summary>
        PaieOutils.AffichageProgression.ResultatAsync DeclarationDSNManagerCreerDSNs(UbiRemotingContext context, DeclarationDSN.LienCalculsDSN.CreationDSNParametres parametres, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        /// <summary>
        /// Returns the generated flux as a string; reel is a plain flag.
        /// </summary>
        string DeclarationDSNManagerGenererFlux(UbiRemotingContext context, Guid idDsn, PaieOutils.InfosLogicielPaie infosLogicielPaie, bool reel, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerActualiserParSalariesDSN(UbiRemotingContext context, Guid idDSN, Guid[] idSalaries, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        /// <summary>
        /// Same shape as the DADSU fraction selector, but keyed by a DSN.
        /// </summary>
        List<ISalarie> DeclarationDSNManagerGetSalariesDSNFraction(UbiRemotingContext context, List<Guid> guidEtablissementsInclus, int fraction, UbiRemoteKey dsnKey);
        UbiRemoteKey DeclarationDSNManagerGetEmetteur(UbiRemotingContext context);
        UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaire(UbiRemotingContext context, UbiRemoteKey etablissementSalarieKey);
        UbiErrorContainer DeclarationDSNManagerActualiserDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerRecalculMontantsDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerAnnuleDSNs(UbiRemotingContext context, List<Guid> idsDsn, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerAnnuleEtRemplaceDSNs(UbiRemotingContext context, List<Guid> idsDsn, UbiDate moisPrincipalFctu, PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
        /// <summary>
        /// Arrêts de travail, fins de contrat, chômages and amorçages each have Supprimer, Exclure
        /// and Inclure members with identical parameters, so only the member name selects the
        /// action.
        /// </summary>
        UbiErrorContainer DeclarationDSNManagerSupprimerArretsTravailDSN(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerExclureArretsTravailDSN(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerInclureArretsTravailDSN(UbiRemotingContext context, List<Guid> idsArretTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerSupprimerFinsContratsTravailDSN(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerExclureFinsContratsTravailDSN(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerInclureFinsContratsTravailDSN(UbiRemotingContext context, List<Guid> idsFinContratTravail, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerSupprimerChomagesDSN(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerExclureChomagesDSN(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerInclureChomagesDSN(UbiRemotingContext context, List<Guid> idsChomage, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerRegenererDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, PaieOutils.InfosLogicielPaie infosLogicielPaie, byte asyncProgress);
        UbiRemoteKey DeclarationDSNManagerGetContactDeclare(UbiRemotingContext context);
        UbiErrorContainer DeclarationDSNManagerSupprimerContratsTravail(UbiRemotingContext context, List<Guid> idsContratsTravail, Guid idClient, byte asyncProgress);
        /// <summary>
        /// Returns a typed List of rubrique correspondences from the context alone.
        /// </summary>
        List<DSNCorrespondanceRubrique> DeclarationDSNManagerGetCorrespondancesRubriques(UbiRemotingContext context);
        /// <summary>
        /// Takes the flux and its version as two adjacent strings, then the software information, a
        /// serial number string, the two bools isProduction and reel, the byte asyncProgress and an
        /// OAuth token string.
        /// </summary>
        PaieOutils.AffichageProgression.ResultatAsync DeclarationDSNManagerEControlerDSN(UbiRemotingContext context, string flux, string version, PaieOutils.InfosLogicielPaie infosLogicielPaie, string numeroSerie, bool isProduction, bool reel, byte asyncProgress, string tokenOauth);
        List<DSNCorrespondanceEntiteAffectationOP> DeclarationDSNManagerGetCorrespondancesEntiteAffectationOP(UbiRemotingContext context);
        List<DSNParametresVersementsCaisses> DeclarationDSNManagerGetParametresVersementsTypeCaisses(UbiRemotingContext context);
        /// <summary>
        /// Looks up a cotisation by code, amount, year and month. Here annee comes before mois, the
        /// reverse of the SalariePoste monthly sums, which take the month first.
        /// </summary>
        UbiRemoteKey DeclarationDSNManagerGetCotisationEtablissement(UbiRemotingContext context, string code, decimal montant, int annee, int mois);
        UbiRemoteCollection DeclarationDSNManagerGetAllCotisationEtablissementsByDsn(UbiRemotingContext context, Guid dsnId);
        /// <summary>
        /// The salarie action, option and bons souscription deletions take only a list of ids, with
        /// no idClient and no asyncProgress.
        /// </summary>
        UbiErrorContainer DeclarationDSNManagerSupprimerSalarieActionsDSN(UbiRemotingContext context, List<Guid> idsSalarieActions);
        UbiErrorContainer DeclarationDSNManagerSupprimerSalarieOptionsDSN(UbiRemotingContext context, List<Guid> IdSalarieOptions);
        UbiErrorContainer DeclarationDSNManagerSupprimerSalarieBonsSouscriptionDSN(UbiRemotingContext context, List<Guid> IdSalarieBonsSouscription);
        UbiRemoteCollection DeclarationDSNManagerGetAllContactDeclare(UbiRemotingContext context);
        UbiRemoteKey DeclarationDSNManagerGetLastAutreContactDeclareCRM(UbiRemotingContext context);
        UbiErrorContainer DeclarationDSNManagerSupprimerAmorcagesDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerExclureAmorcagesDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcageDonnees, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationDSNManagerInclureAmorcageDonneesDSN(UbiRemotingContext context, List<Guid> idsAmorcage, Guid idClient, byte asyncProgress);
        /// <summary>
        /// Both bank identity lookups start from an etablissement salarie key; the by-type lookup
        /// below takes the TypePaiementDSN first.
        /// </summary>
        UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaireSpecifiqueIM(UbiRemotingContext context, UbiRemoteKey etablissementSalarieKey);
        UbiRemoteKey DeclarationDSNManagerGetIdentiteBancaireSpecifiqueByType(UbiRemotingContext context, TypePaiementDSN typePaiement, UbiRemoteKey etablissementSalarieKey);
        /// <summary>
        /// Archiving follows the bulk shape: a list of DSN ids, an idClient and asyncProgress,
        /// returning errors.
        /// </summary>
        UbiErrorContainer DeclarationDSNManagerArchiverDSNs(UbiRemotingContext context, List<Guid> idsDSN, Guid idClient, byte asyncProgress);
        /// <summary>
        /// CICE generation and actualisation take the same Guid and gestionMultiContrats flag and
        /// both return errors.
        /// </summary>
        UbiErrorContainer DeclarationCICEManagerGenererCICE(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        UbiErrorContainer DeclarationCICEManagerActualiserCICE(UbiRemotingContext context, Guid idCICE, bool gestionMultiContrats, byte asyncProgress);
        PaieOutils.AffichageProgression.ResultatAsync DeclarationCICEManagerChargerCICE(UbiRemotingContext context, Guid idCICE, byte asyncProgress);
        /// <summary>
        /// Saves a RapportCICESauvegarde for a CICE id.
        /// </summary>
        UbiErrorContainer DeclarationCICEManagerSauvegarderCICE(UbiRemotingContext context, Guid idCICE, RapportCICESauvegarde rapportCICESauvegarde, byte asyncProgress);
        UbiErrorContainer DeclarationCICEManagerSupprimerCICEs(UbiRemotingContext context, List<Guid> idsCICE, Guid idClient, byte asyncProgress);
        /// <summary>
        /// MSA deletion adds the software information to the usual bulk parameters.
        /// </summary>
        UbiErrorContainer DeclarationMSAManagerSupprimerDTSMSAs(UbiRemotingContext context, List<Guid> idsMSA, PaieOutils.InfosLogicielPaie infosLogicielPaie, Guid idClient, byte asyncProgress);
        UbiErrorContainer DeclarationMSAManagerRegenererDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        PaieOutils.AffichageProgression.ResultatAsync DeclarationMSAManagerCreerDTSMSAs(UbiRemotingContext context, CreationMSAParametres parametres, Guid idClient, byte asyncProgress);
        string DeclarationMSAManagerGenererFluxDTSMSA(UbiRemotingContext context, Guid idMSA, bool reel, byte asyncProgress);
        PaieOutils.AffichageProgression.ResultatAsync DeclarationMSAManagerChargerDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        UbiErrorContainer DeclarationMSAManagerGenererDTSMSA(UbiRemotingContext context, Guid idMSA, byte asyncProgress);
        UbiErrorContainer DeclarationMSAManagerEnregistrerDTSMSA(UbiRemotingContext context, DeclarationDtsMsa declarationDtsMsa, byte asyncProgress);
        /// <summary>
        /// Duplication returns the new MSA id through ref Guid idMsaDupliquee and the errors as the
        /// return value; the caller must assign the Guid variable before the call.
        /// </summary>
        UbiErrorContainer DeclarationMSAManagerDupliquerDTSMSA(UbiRemotingContext context, Guid idMSA, ref Guid idMsaDupliquee);
        #endregion

        #region DeclarationDSIJManager
        /// <summary>
        /// Creates a DSIJ for a salarie over a date range and returns its key.
        /// </summary>
        UbiRemoteKey DeclarationDSIJManagerNouvelleDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey, UbiDate dateDebut, UbiDate dateFin);
        /// <summary>
        /// Loading returns a DSIJPaieManager and reports through ref errors. Saving and sending
        /// take that manager by ref, so after those calls the caller's variable may hold a
        /// different object.
        /// </summary>
        AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager DeclarationDSIJManagerChargerDSIJ(UbiRemotingContext context, Guid idDSIJ, ref UbiErrorContainer errorContainer);
        void DeclarationDSIJManagerSauverDSIJ(UbiRemotingContext context, ref AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager dsijPaieManager, ref UbiErrorContainer errorContainer);
        UbiRemoteKey DeclarationDSIJManagerDupliquerDSIJ(UbiRemotingContext context, Guid idDSIJ, AlteTra.Model.DeclarationDSIJ.TypeActionDSIJ action);
        /// <summary>
        /// Sending has two overloads, one taking the loaded manager by ref and one taking only the
        /// DSIJ Guid; both take definitif and return a string.
        /// </summary>
        string DeclarationDSIJManagerEnvoyerDSIJ(UbiRemotingContext context, ref AlteTra.Model.DeclarationDSIJ.Calculs.DSIJPaieManager dsijPaieManager, bool definitif, ref UbiErrorContainer errorContainer);
        string DeclarationDSIJManagerEnvoyerDSIJ(UbiRemotingContext context, Guid idDsij, bool definitif, ref UbiErrorContainer errorContainer);
        /// <summary>
        /// Emetteur, employeur and subrogé each have one lookup from an etablissement key and one
        /// from a salarie key, six members in all.
        /// </summary>
        UbiRemoteKey DeclarationDSIJManagerGetEmetteurPourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey);
        UbiRemoteKey DeclarationDSIJManagerGetEmetteurPourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey);
        UbiRemoteKey DeclarationDSIJManagerGetEmployeurPourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey);
        UbiRemoteKey DeclarationDSIJManagerGetEmployeurPourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey);
        UbiRemoteKey DeclarationDSIJManagerGetSubrogePourEtablissementDSIJ(UbiRemotingContext context, UbiRemoteKey etablissementKey);
        UbiRemoteKey DeclarationDSIJManagerGetSubrogePourSalarieDSIJ(UbiRemotingContext context, UbiRemoteKey salarieKey);
        #endregion

        #region ImportPaieManager
        /// <summary>
        /// The import members report through ref errors. The first three take a
        /// PaieOutils.AffichageAvancement, while the two Import overloads take an
        /// AfficheProgressionCallback instead.
        /// </summary>
        bool ImportPaieManagerRemplitDonneesImport(UbiRemotingContext context, UbiRemoteKey importKey, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage);
        bool ImportPaieManagerImporte(UbiRemotingContext context, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage);
        /// <summary>
        /// Adds an import from raw XML bytes and returns its key.
        /// </summary>
        UbiRemoteKey ImportPaieManagerAjouteImport(UbiRemotingContext context, byte[] fichierXML, ref UbiErrorContainer errorContainer, PaieOutils.AffichageAvancement affichage);
        /// <summary>
        /// The Stream overload returns void and the file-name overload returns bool. Both hand back
        /// the report through ref string rapport, which must be assigned before the call.
        /// </summary>
        void ImportPaieManagerImport(UbiRemotingContext context, Stream buffer, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille);
        bool ImportPaieManagerImport(UbiRemotingContext context, string fileName, int nbElements, ref UbiErrorContainer errorContainer, PaieOutils.AfficheProgressionCallback progress, ref string rapport, bool rapportDetaille);
        #endregion
    }
}
