/*
 * Defines the root payroll contract that gives callers four kinds of access: the per-domain
 * managers, generic table queries and deletes, cache invalidation, and the collection of payslip
 * data for declarations. The interface extends three base contracts, so any implementer must also
 * provide their members. The query methods pair a table name with an optional raw where-expression
 * string, an optional parameterized where-clause and an optional ordering, and all three optional
 * arguments default to null. The payslip-data and declaration-loading methods hand back their
 * results only through out parameters, and their overloads append further outputs or inputs at the
 * end of the list. Every domain manager is exposed as a read-only property.
 */
using System.Collections.Generic;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Dossier;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using AlteTra.Model.Comptabilite;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Validations;
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.Paiements;
using AlteTra.Model.RepriseCiel;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Declarations;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationMSA;
using Valdera.Security.Model.Main;
using AlteTra.Model.ProcessusPlanPaie;
using Sage.Common.Tools.Services;

namespace AlteTra.Model.Main
{
    /// <summary>
    /// Because of the three base interfaces, an IPaieMainManager can be passed wherever a
    /// UbiMainManager, an ISctServiceContainerProvider or an
    /// ISecuritySecurityIndirectManagerProvider is expected, and an implementing class must satisfy
    /// all four contracts at once.
    /// </summary>
    public interface IPaieMainManager : Valdera.Kernel.Meta.UbiMainManager, Sage.Common.Tools.Services.ISctServiceContainerProvider, Valdera.Security.Model.Main.ISecuritySecurityIndirectManagerProvider
    {
        /// <summary>
        /// This is get-only here, so code that depends only on this interface can read the flag but
        /// cannot switch it.
        /// </summary>
        bool UseNewPayslipModel { get; }

        /// <summary>
        /// This takes no filter argument, so the affected rows are fixed only by the type argument,
        /// which the constraint requires to derive from UbiTransactable; any other type fails at
        /// compile time.
        /// </summary>
        void BulkDeleteInstances<InstanceType>() where InstanceType : Valdera.Kernel.Meta.UbiTransactable;

        /// <summary>
        /// The source is identified only by a string, and nothing is returned, so the caller gets
        /// no count or status from this call.
        /// </summary>
        void CopyMasterDataFromSource(string sourceName);
        bool IsBaseDeReference();

        /// <summary>
        /// This is the only settable property in this interface, so callers that hold the contract
        /// can change the offline state as well as read it.
        /// </summary>
        bool IsOffLine
        {
            get;
            set;
        }
        /// <summary>
        /// The caller supplies a message string with this call, and nothing is returned.
        /// </summary>
        void InvalidePaieCache(string message);
        /// <summary>
        /// This is the parameterless counterpart of InvalidePaieCache and takes no message, so a
        /// caller that needs to pass one must use the other method.
        /// </summary>
        void InvalidePaieCacheAndKeepCnx();

        /// <summary>
        /// The rows to delete are selected by a parameterized where-clause rather than a raw
        /// string, and the call returns nothing, so the caller cannot learn from it how many rows
        /// were removed.
        /// </summary>
        void DeleteQuery(Valdera.Kernel.Meta.UbiBaseObject.Factory factory, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause);


        /// <summary>
        /// The constraint restricts T to IPaieTransactable. With only a table argument, as in
        /// GetAllQueryInstanceCache&lt;T&gt;(table), whereExpression, whereClause and orderBy are
        /// all passed as null. The InstanceCache name sets this apart from GetAllQuery, which has
        /// an identical signature.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<T> GetAllQueryInstanceCache<T>(string table, string whereExpression = null, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause = null, string orderBy = null) where T : IPaieTransactable;
        /// <summary>
        /// The signature matches GetAllQueryInstanceCache exactly, so the method name is the only
        /// thing that tells a caller which of the two it is using. Named arguments help avoid
        /// mixing up whereExpression, which is a raw string, with whereClause, which is a
        /// parameterized statement.
        /// </summary>
        Valdera.Kernel.Collections.UbiList<T> GetAllQuery<T>(string table, string whereExpression = null, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause = null, string orderBy = null) where T : IPaieTransactable;
        /// <summary>
        /// This returns object rather than a generic type, so the caller must cast the result, and
        /// nothing in the signature guarantees a non-null result.
        /// </summary>
        object GetFirstQueryInstanceCache(string table, string whereExpression = null, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause = null, string orderBy = null);
        /// <summary>
        /// The optional arguments are the same as for GetFirstQueryInstanceCache, and the result is
        /// also typed object, so the caller is responsible for the cast.
        /// </summary>
        object GetFirstQuery(string table, string whereExpression = null, Valdera.Kernel.Sql.SbfSqlParametrizedStatement whereClause = null, string orderBy = null);

        /// <summary>
        /// This maps one Guid to another, and the caller passes the input id by value.
        /// </summary>
        System.Guid GetSqlIdForQuery(System.Guid id);

        /// <summary>
        /// Every result comes back through out parameters. C# requires an implementation to assign
        /// all of them before it returns normally, so on a normal return the caller always sees
        /// five assigned outputs, although the values may still be null.
        /// </summary>
        void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats);
        /// <summary>
        /// This overload adds a second ListeBulletinsRubriques output at the end. It has the same
        /// type as listeBulletinsRubriques, so the compiler will not catch a caller that swaps the
        /// two, and argument order must be checked by hand.
        /// </summary>
        void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries);
        /// <summary>
        /// This overload extends the previous one with a RubriquesPeriodesRegularisationSaisies
        /// input that follows all the out parameters, so it must be supplied positionally after
        /// them or by name.
        /// </summary>
        void GetDonneesBulletinPourDSNSignalement(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);

        /// <summary>
        /// Two bool parameters sit on either side of the out list: decalagePASRAU comes before it
        /// and isDSNPhaseTroisOuPlus comes last. Passing them by name avoids silently swapping two
        /// arguments of the same type.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus);
        /// <summary>
        /// This adds the unfiltered rubriques output after isDSNPhaseTroisOuPlus, which means an
        /// out parameter follows a plain bool input, unlike in the signal overloads.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries);
        /// <summary>
        /// This extends the previous overload with a trailing
        /// RubriquesPeriodesRegularisationSaisies input placed after the final out parameter.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);
        /// <summary>
        /// A nullable RegimeDeclarationDSN is inserted between idEtablissement and debut, so
        /// positional calls written for the regime-less overloads do not line up with this one. The
        /// type allows null to be passed for regime.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, System.Nullable<AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN> regime, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus);
        /// <summary>
        /// This is the regime-bearing version of the longest mensuelle overload, with the same
        /// trailing unfiltered rubriques output and regularisation input.
        /// </summary>
        void GetDonneesBulletinPourDSNMensuelle(AlteTra.Model.Salaries.ISalariePoste salariePoste, System.Nullable<System.Guid> idEtablissement, System.Nullable<AlteTra.Model.DeclarationDSN.RegimeDeclarationDSN> regime, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, bool decalagePASRAU, AlteTra.Model.Declarations.DeclarationsHelper.ListeElementsCalculDonnee elementsCalculsDsnPourRegularisationSalarie, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats, bool isDSNPhaseTroisOuPlus, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriquesSansFiltrageContratsSalaries, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);

        /// <summary>
        /// pourFiltreRegularisation is a bool?, so callers can pass true, false or null. The out
        /// list here matches the first signal overload, without the establishment id or the
        /// calculation-element input.
        /// </summary>
        void GetDonneesBulletin(AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, System.Nullable<bool> pourFiltreRegularisation, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdCaisses listeCaisses, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsIdContrats listeContrats);
        /// <summary>
        /// This omits the caisses and contrats outputs, so callers that need only rubriques and
        /// variables do not have to declare the other two variables.
        /// </summary>
        void GetDonneesBulletin(AlteTra.Model.Salaries.ISalariePoste salariePoste, Valdera.Kernel.DateTime.UbiDate debut, Valdera.Kernel.DateTime.UbiDate fin, System.Nullable<bool> pourFiltreRegularisation, out System.Collections.Generic.List<AlteTra.Model.Declarations.DeclarationsHelper.KeyBulletin> listeBulletins, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables);

        /// <summary>
        /// This works from a single IBulletin instead of a salariePoste and date range, and it
        /// returns only rubriques and variables.
        /// </summary>
        void GetDonneesBulletin(AlteTra.Model.Bulletins.IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables);

        /// <summary>
        /// Unlike the IBulletin overload of GetDonneesBulletin, this takes a
        /// RubriquesPeriodesRegularisationSaisies input after its two outputs.
        /// </summary>
        void GetDonneesBulletinSansRegularisation(AlteTra.Model.Bulletins.IBulletin bulletin, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);

        /// <summary>
        /// This differs from the Sans variant by also taking a start and end date of rattachement
        /// before the outputs, so both methods share the same two out types and the same trailing
        /// input.
        /// </summary>
        void GetDonneesBulletinAvecRegularisation(AlteTra.Model.Bulletins.IBulletin bulletin, Valdera.Kernel.DateTime.UbiDate dateDebutRattachement, Valdera.Kernel.DateTime.UbiDate dateFinRattachement, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsRubriques listeBulletinsRubriques, out AlteTra.Model.Declarations.DeclarationsHelper.ListeBulletinsVariables listeBulletinsVariables, AlteTra.Model.Declarations.RubriquesPeriodesRegularisationSaisies rubriquesPeriodesRegularisation);

        /// <summary>
        /// requeteSQL is a plain bool passed last, after the out parameter, so a named argument
        /// makes its meaning clear at the call site.
        /// </summary>
        void LoadDADSURubriques(AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.DADSUGroupeCached groupeCached, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached, bool requeteSQL);

        /// <summary>
        /// Two bool flags, withSalaries and then requeteSQL, follow the two outputs. A positional
        /// call that swaps them still compiles.
        /// </summary>
        void LoadDADSUComplete(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSURubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL);

        /// <summary>
        /// This is the only DADSU load here without a requeteSQL flag, and it returns groups only,
        /// with no rubriques.
        /// </summary>
        void LoadDADSUGroupes(AlteTra.Model.DeclarationDADSU.IDADSU dadsu, out AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.ListDADSUGroupesCached groupesCached);

        /// <summary>
        /// This has the same output pair and trailing withSalaries and requeteSQL flags as
        /// LoadDADSUComplete, but is typed for IDSNAncetre and the DSN cached list types.
        /// </summary>
        void LoadDSNComplete(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool withSalaries, bool requeteSQL);

        /// <summary>
        /// This overload places a DSNCacheGroupeRubrique input between the outputs and the flags,
        /// which shifts the bool positions relative to the other LoadDSNComplete.
        /// </summary>
        void LoadDSNComplete(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCacheGroupeRubrique cacheGroupesRubriques, bool withSalaries, bool requeteSQL);

        /// <summary>
        /// This starts from the declaration and returns only groups, while the two methods below
        /// start from an already loaded DSNGroupeCached.
        /// </summary>
        void LoadDSNGroupesPrincipaux(AlteTra.Model.DeclarationDSN.IDSNAncetre dsn, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, bool requeteSQL);

        void LoadDSNGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL);

        /// <summary>
        /// This has the same signature as LoadDSNGroupesRubriques, so only the method name
        /// separates the two.
        /// </summary>
        void LoadDSNGroupeSalarieGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, bool requeteSQL);

        /// <summary>
        /// This adds a DSNCacheGroupeRubrique input before requeteSQL, in the same position as in
        /// the cache-taking LoadDSNComplete.
        /// </summary>
        void LoadDSNGroupeSalarieGroupesRubriques(AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNGroupeCached groupeCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNGroupesCached groupesCached, out AlteTra.Model.DeclarationDSN.LienCalculsDSN.ListDSNRubriquesCached rubriquesCached, AlteTra.Model.DeclarationDSN.LienCalculsDSN.DSNCacheGroupeRubrique cacheGroupeRubrique, bool requeteSQL);

        string GetFullTableName(string tableName);

        /// <summary>
        /// Every manager property from here on is get-only, so callers can reach the sub-managers
        /// but cannot replace them through this interface.
        /// </summary>
        IDossierManager DossierManager
        {
            get;
        }

        IInfosGlobalesManager InfosGlobalesManager
        {
            get;
        }

        IPlanPaieManager PlanPaieManager
        {
            get;
        }

        ISalariesManager SalariesManager
        {
            get;
        }

        IBulletinsManager BulletinsManager
        {
            get;
        }

        IOutilsManager OutilsManager
        {
            get;
        }

        IPlanningsManager PlanningsManager
        {
            get;
        }

        IComptabiliteManager ComptabiliteManager
        {
            get;
        }

        IDeclarationDUEManager DeclarationDUEManager
        {
            get;
        }

        IDeclarationDADSUManager DeclarationDADSUManager
        {
            get;
        }

        IValidationsManager ValidationsManager
        {
            get;
        }

        IDeclarationASSEDICManager DeclarationASSEDICManager
        {
            get;
        }

        IPaiementsManager PaiementsManager
        {
            get;
        }

        IEtatsDePaieManager EtatsDePaieManager
        {
            get;
        }

        IRepriseCielManager RepriseCielManager
        {
            get;
        }

        ILienPaieExterneManager LienPaieExterneManager
        {
            get;
        }

        IDeclarationDUCSManager DeclarationDUCSManager
        {
            get;
        }
        IDeclarationsManager DeclarationsManager
        {
            get;
        }

        IDeclarationDSNManager DeclarationDSNManager
        {
            get;
        }

        IDeclarationCICEManager DeclarationCICEManager
        {
            get;
        }
        IDeclarationMSAManager DeclarationMSAManager
        {
            get;
        }
        IProcessusPlanPaieManager ProcessusPlanPaieManager
        {
            get;
        }
        /// <summary>
        /// This type is fully qualified because the using list at the top does not import the
        /// DeclarationDSIJ namespace.
        /// </summary>
        AlteTra.Model.DeclarationDSIJ.IDeclarationDSIJManager DeclarationDSIJManager
        {
            get;
        }
        /// <summary>
        /// This is fully qualified for the same reason, since the ImportPaie namespace is also
        /// absent from the using directives.
        /// </summary>
        AlteTra.Model.ImportPaie.IImportPaieManager ImportPaieManager
        {
            get;
        }
        
    }
}
