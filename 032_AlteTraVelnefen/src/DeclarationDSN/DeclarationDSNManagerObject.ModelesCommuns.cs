using System;
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDSN
{
    /// <summary>
    /// Classe du metaobjet DeclarationDSNManager.
    /// DeclarationDSNManager regroup les méthodes relatives à interaction avec la DSN.
    /// </summary>
    public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager, UbiManager
    {
        #region DSNManager_Common
		
		/// <summary>
        /// Retourne les objets SalarieOptionsDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieOptionsDSN> GetSalarieOptionsDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            // distinctOn is still forwarded unchanged to GetAllInstances, so whatever the base
            // query does with it applies here too. The explicit cast throws InvalidCastException
            // if the base call returns anything other than this list type.
            return (UbiList<ISalarieOptionsDSN>)GetAllInstances(Model.ColSalarieOptionsDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets SalarieOptionsDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieOptionsDSN> GetSalarieOptionsDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // This does the same as the overload without a context, but runs inside the given
            // query context. Callers already inside a query should pass their context rather than
            // use the context-free overload.
            return (UbiList<ISalarieOptionsDSN>)GetAllInstances(queryContext, Model.ColSalarieOptionsDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets SalarieBonsSouscriptionDSN.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieBonsSouscriptionDSN> GetAllSalarieBonsSouscriptionDSNs()
        {
            // This loads the whole collection without a filter, so its cost grows with the number
            // of stored records.
            return (UbiList<ISalarieBonsSouscriptionDSN>)GetAllInstances(Model.ColSalarieBonsSouscriptionDSNProperty);
        }

        /// <summary>
        /// Retourne tous les objets SalarieBonsSouscriptionDSN.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieBonsSouscriptionDSN> GetAllSalarieBonsSouscriptionDSNs(SbfQueryContext queryContext)
        {
            return (UbiList<ISalarieBonsSouscriptionDSN>)GetAllInstances(queryContext, Model.ColSalarieBonsSouscriptionDSNProperty);
        }

        /// <summary>
        /// Retourne l'objet SalarieBonsSouscriptionDSN correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id SalarieBonsSouscriptionDSN.</param>
        /// <returns>Objet.</returns>
        public ISalarieBonsSouscriptionDSN GetSalarieBonsSouscriptionDSN(Guid instanceId)
        {
            // The cast to a reference type passes a null result through unchanged, so what comes
            // back for an unknown id depends on GetInstanceFromPK.
            return (ISalarieBonsSouscriptionDSN)GetInstanceFromPK(Model.SalarieBonsSouscriptionDSNModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets SalarieBonsSouscriptionDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieBonsSouscriptionDSN> GetSalarieBonsSouscriptionDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            // A null or empty suchThat is handed to GetAllInstances as is; whether that means "no
            // filter" is decided there.
            return (UbiList<ISalarieBonsSouscriptionDSN>)GetAllInstances(Model.ColSalarieBonsSouscriptionDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets SalarieBonsSouscriptionDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieBonsSouscriptionDSN> GetSalarieBonsSouscriptionDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The same filtered query as the context-free overload, run through the supplied query
            // context.
            return (UbiList<ISalarieBonsSouscriptionDSN>)GetAllInstances(queryContext, Model.ColSalarieBonsSouscriptionDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets SalarieContratTravailDSNLieuTravail.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieContratTravailDSNLieuTravail> GetAllSalarieContratTravailDSNLieuTravails()
        {
            // This loads every workplace link, with no filter.
            return (UbiList<ISalarieContratTravailDSNLieuTravail>)GetAllInstances(Model.ColSalarieContratTravailDSNLieuTravailProperty);
        }

        /// <summary>
        /// Retourne tous les objets SalarieContratTravailDSNLieuTravail.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieContratTravailDSNLieuTravail> GetAllSalarieContratTravailDSNLieuTravails(SbfQueryContext queryContext)
        {
            // The same as the context-free overload, but scoped to the supplied query context.
            return (UbiList<ISalarieContratTravailDSNLieuTravail>)GetAllInstances(queryContext, Model.ColSalarieContratTravailDSNLieuTravailProperty);
        }

        /// <summary>
        /// Retourne l'objet SalarieContratTravailDSNLieuTravail correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id SalarieContratTravailDSNLieuTravail.</param>
        /// <returns>Objet.</returns>
        public ISalarieContratTravailDSNLieuTravail GetSalarieContratTravailDSNLieuTravail(Guid instanceId)
        {
            // The lookup is by primary key only. A null result passes through the cast unchanged.
            return (ISalarieContratTravailDSNLieuTravail)GetInstanceFromPK(Model.SalarieContratTravailDSNLieuTravailModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets SalarieContratTravailDSNLieuTravail en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieContratTravailDSNLieuTravail> GetSalarieContratTravailDSNLieuTravails(string suchThat, string distinctOn, string sortedBy)
        {
            // The filter and sort expressions are forwarded verbatim, and distinctOn is forwarded
            // as well.
            return (UbiList<ISalarieContratTravailDSNLieuTravail>)GetAllInstances(Model.ColSalarieContratTravailDSNLieuTravailProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets SalarieContratTravailDSNLieuTravail en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieContratTravailDSNLieuTravail> GetSalarieContratTravailDSNLieuTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<ISalarieContratTravailDSNLieuTravail>)GetAllInstances(queryContext, Model.ColSalarieContratTravailDSNLieuTravailProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets DSNGroupeBeneficiaire.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeBeneficiaire> GetAllDSNGroupeBeneficiaires()
        {
            // This loads every beneficiary group, with no filter.
            return (UbiList<IDSNGroupeBeneficiaire>)GetAllInstances(Model.ColDSNGroupeBeneficiaireProperty);
        }

        /// <summary>
        /// Retourne tous les objets DSNGroupeBeneficiaire.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeBeneficiaire> GetAllDSNGroupeBeneficiaires(SbfQueryContext queryContext)
        {
            // This loads every group within the supplied query context.
            return (UbiList<IDSNGroupeBeneficiaire>)GetAllInstances(queryContext, Model.ColDSNGroupeBeneficiaireProperty);
        }

        /// <summary>
        /// Retourne l'objet DSNGroupeBeneficiaire correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id DSNGroupeBeneficiaire.</param>
        /// <returns>Objet.</returns>
        public IDSNGroupeBeneficiaire GetDSNGroupeBeneficiaireByPK(Guid instanceId)
        {
            // ByPK sets this apart from the secondary-key overload GetDSNGroupeBeneficiaire, which
            // takes different parameters.
            return (IDSNGroupeBeneficiaire)GetInstanceFromPK(Model.DSNGroupeBeneficiaireModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets DSNGroupeBeneficiaire en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeBeneficiaire> GetDSNGroupeBeneficiaires(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IDSNGroupeBeneficiaire>)GetAllInstances(Model.ColDSNGroupeBeneficiaireProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets DSNGroupeBeneficiaire en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeBeneficiaire> GetDSNGroupeBeneficiaires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IDSNGroupeBeneficiaire>)GetAllInstances(queryContext, Model.ColDSNGroupeBeneficiaireProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne l'objet DSNGroupeBeneficiaire suivant la clé unique IDSN, IDBENEFICIAIREDADSU, MILLESIME.
        /// </summary>
        ///<param name="idDSN">Id DSN.</param>
        ///<param name="idBeneficiaireDADSU">Id BeneficiaireDADSU.</param>
        ///<param name="millesime">Valeur de Millesime.</param>
        /// <remarks>Cet objet possède des clés étrangères facultatives, c'est à dire pouvant être nulles.
        /// La présence de valeur nulle restreint alors la sélection aux seuls objets possèdant exactement les mêmes valeurs nulles.
        /// L'absence, c'est à dire uuid.empty, dans la clé de sélection entraîne l'exclusion de l'index secondaire de la sélection,
        /// quelque soit le statut des objets dans l'index secondaire, nuls ou non.
        /// </remarks>
        /// <returns>Objet.</returns>
        public IDSNGroupeBeneficiaire GetDSNGroupeBeneficiaire(Guid idDSN, Guid idBeneficiaireDADSU, int? millesime)
        {
            // The three values are passed positionally, so their order must follow the columns of
            // the secondary key as the remarks list them: DSN, beneficiary, then vintage. Swapping
            // the two Guids still compiles but looks up a different key. The vintage is nullable,
            // and by the remarks a null matches only records whose vintage is also null.
            return (IDSNGroupeBeneficiaire)GetInstanceFromIndex(Model.DSNGroupeBeneficiaireModel.SecondaryKey, idDSN, idBeneficiaireDADSU, millesime);
        }

        /// <summary>
        /// Retourne tous les objets DSNSelectionHonoraire.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNSelectionHonoraire> GetAllDSNSelectionHonoraires()
        {
            // This loads every fee selection, with no filter.
            return (UbiList<IDSNSelectionHonoraire>)GetAllInstances(Model.ColDSNSelectionHonoraireProperty);
        }

        /// <summary>
        /// Retourne tous les objets DSNSelectionHonoraire.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNSelectionHonoraire> GetAllDSNSelectionHonoraires(SbfQueryContext queryContext)
        {
            // This loads every fee selection within the supplied query context.
            return (UbiList<IDSNSelectionHonoraire>)GetAllInstances(queryContext, Model.ColDSNSelectionHonoraireProperty);
        }

        /// <summary>
        /// Retourne l'objet DSNSelectionHonoraire correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id DSNSelectionHonoraire.</param>
        /// <returns>Objet.</returns>
        public IDSNSelectionHonoraire GetDSNSelectionHonoraireByPK(Guid instanceId)
        {
            // ByPK sets this apart from the BySK lookup below, which also takes the instance id
            // but adds the group id.
            return (IDSNSelectionHonoraire)GetInstanceFromPK(Model.DSNSelectionHonoraireModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets DSNSelectionHonoraire en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNSelectionHonoraire> GetDSNSelectionHonoraires(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IDSNSelectionHonoraire>)GetAllInstances(Model.ColDSNSelectionHonoraireProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets DSNSelectionHonoraire en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNSelectionHonoraire> GetDSNSelectionHonoraires(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IDSNSelectionHonoraire>)GetAllInstances(queryContext, Model.ColDSNSelectionHonoraireProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne l'objet DSNSelectionHonoraire suivant la clé unique IDDS, ID.
        /// </summary>
        ///<param name="idDSNGroupeBeneficiaire">Id DSNGroupeBeneficiaire.</param>
        ///<param name="instanceId">Id DSNSelectionHonoraire.</param>
        /// <remarks>Cet objet possède des clés étrangères facultatives, c'est à dire pouvant être nulles.
        /// La présence de valeur nulle restreint alors la sélection aux seuls objets possèdant exactement les mêmes valeurs nulles.
        /// L'absence, c'est à dire uuid.empty, dans la clé de sélection entraîne l'exclusion de l'index secondaire de la sélection,
        /// quelque soit le statut des objets dans l'index secondaire, nuls ou non.
        /// </remarks>
        /// <returns>Objet.</returns>
        public IDSNSelectionHonoraire GetDSNSelectionHonoraireBySK(Guid idDSNGroupeBeneficiaire, Guid instanceId)
        {
            // Both arguments are Guids, so the compiler cannot catch a swap. The group id comes
            // first and the instance id second, matching the secondary key order given in the
            // summary. An empty Guid for the group leaves the secondary index out of the
            // selection, as the remarks describe.
            return (IDSNSelectionHonoraire)GetInstanceFromIndex(Model.DSNSelectionHonoraireModel.SecondaryKey, idDSNGroupeBeneficiaire, instanceId);
        }

        /// <summary>
        /// Retourne tous les objets AutreContactDeclareCRM.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAllAutreContactDeclareCRMs()
        {
            // This loads every declared contact, with no filter.
            return (UbiList<IAutreContactDeclareCRM>)GetAllInstances(Model.ColAutreContactDeclareCRMProperty);
        }

        /// <summary>
        /// Retourne tous les objets AutreContactDeclareCRM.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAllAutreContactDeclareCRMs(SbfQueryContext queryContext)
        {
            // This loads every contact within the supplied query context.
            return (UbiList<IAutreContactDeclareCRM>)GetAllInstances(queryContext, Model.ColAutreContactDeclareCRMProperty);
        }

        /// <summary>
        /// Retourne l'objet AutreContactDeclareCRM correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id AutreContactDeclareCRM.</param>
        /// <returns>Objet.</returns>
        public IAutreContactDeclareCRM GetAutreContactDeclareCRM(Guid instanceId)
        {
            // The lookup is by primary key. A null result passes through the cast unchanged.
            return (IAutreContactDeclareCRM)GetInstanceFromPK(Model.AutreContactDeclareCRMModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets AutreContactDeclareCRM en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAutreContactDeclareCRMs(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IAutreContactDeclareCRM>)GetAllInstances(Model.ColAutreContactDeclareCRMProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets AutreContactDeclareCRM en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAutreContactDeclareCRMs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IAutreContactDeclareCRM>)GetAllInstances(queryContext, Model.ColAutreContactDeclareCRMProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets AutreContactDeclareCRM suivant la clé IDPARAMETRAGEDSNCONTACTDECLARE.
        /// </summary>
        ///<param name="idParametrageDSNContactDeclare">Valeur de IdParametrageDSNContactDeclare.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAutreContactDeclareCRMByIdxParametrageDSNContactDeclare(Guid idParametrageDSNContactDeclare)
        {
            // This index is not unique, so the result is a list that may hold several contacts or
            // none, unlike the single-object key lookups.
            return (UbiList<IAutreContactDeclareCRM>)GetInstancesFromIndex(Model.AutreContactDeclareCRMModel.IdxParametrageDSNContactDeclareIndex, idParametrageDSNContactDeclare);
        }

        /// <summary>
        /// Retourne les objets AutreContactDeclareCRM suivant la clé IDPARAMETRAGEDSNCONTACTDECLARE.
        /// </summary>
        /// <param name="queryContext">Context de la requête</param>
        ///<param name="idParametrageDSNContactDeclare">Valeur de IdParametrageDSNContactDeclare.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreContactDeclareCRM> GetAutreContactDeclareCRMByIdxParametrageDSNContactDeclare(SbfQueryContext queryContext, Guid idParametrageDSNContactDeclare)
        {
            // The caller's query context is given the index first and the key value second, and
            // the result is what gets queried. The value only has meaning against the index set
            // just before it. This overload returns a list, because several contacts may share one
            // declared-contact setting.
            return (UbiList<IAutreContactDeclareCRM>)GetInstancesFromIndex(queryContext.SetIndexToQuery(Model.AutreContactDeclareCRMModel.IdxParametrageDSNContactDeclareIndex).SetValuesForIndex(idParametrageDSNContactDeclare));
        }
        
        /// <summary>
        /// Retourne tous les objets SalarieAmorcageDonneesVariablesDSN.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieAmorcageDonneesVariablesDSN> GetAllSalarieAmorcageDonneesVariablesDSNs()
        {
            // This loads every employee seeding record, with no filter.
            return (UbiList<ISalarieAmorcageDonneesVariablesDSN>)GetAllInstances(Model.ColSalarieAmorcageDonneesVariablesDSNProperty);
        }

        /// <summary>
        /// Retourne tous les objets SalarieAmorcageDonneesVariablesDSN.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieAmorcageDonneesVariablesDSN> GetAllSalarieAmorcageDonneesVariablesDSNs(SbfQueryContext queryContext)
        {
            // This loads every record within the supplied query context.
            return (UbiList<ISalarieAmorcageDonneesVariablesDSN>)GetAllInstances(queryContext, Model.ColSalarieAmorcageDonneesVariablesDSNProperty);
        }

        /// <summary>
        /// Retourne l'objet SalarieAmorcageDonneesVariablesDSN correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id SalarieAmorcageDonneesVariablesDSN.</param>
        /// <returns>Objet.</returns>
        public ISalarieAmorcageDonneesVariablesDSN GetSalarieAmorcageDonneesVariablesDSN(Guid instanceId)
        {
            // The lookup is by primary key. A null result passes through the cast unchanged.
            return (ISalarieAmorcageDonneesVariablesDSN)GetInstanceFromPK(Model.SalarieAmorcageDonneesVariablesDSNModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets SalarieAmorcageDonneesVariablesDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieAmorcageDonneesVariablesDSN> GetSalarieAmorcageDonneesVariablesDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<ISalarieAmorcageDonneesVariablesDSN>)GetAllInstances(Model.ColSalarieAmorcageDonneesVariablesDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets SalarieAmorcageDonneesVariablesDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<ISalarieAmorcageDonneesVariablesDSN> GetSalarieAmorcageDonneesVariablesDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<ISalarieAmorcageDonneesVariablesDSN>)GetAllInstances(queryContext, Model.ColSalarieAmorcageDonneesVariablesDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets DSNAmorcageDonneesVariables.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNAmorcageDonneesVariables> GetAllDSNAmorcageDonneesVariables()
        {
            // The name has no plural "s" because the type name already ends in one. The filtered
            // overload below shares the same base name.
            return (UbiList<IDSNAmorcageDonneesVariables>)GetAllInstances(Model.ColDSNAmorcageDonneesVariablesProperty);
        }

        /// <summary>
        /// Retourne tous les objets DSNAmorcageDonneesVariables.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNAmorcageDonneesVariables> GetAllDSNAmorcageDonneesVariables(SbfQueryContext queryContext)
        {
            // This loads every record within the supplied query context.
            return (UbiList<IDSNAmorcageDonneesVariables>)GetAllInstances(queryContext, Model.ColDSNAmorcageDonneesVariablesProperty);
        }

        /// <summary>
        /// Retourne l'objet DSNAmorcageDonneesVariables correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id DSNAmorcageDonneesVariables.</param>
        /// <returns>Objet.</returns>
        public IDSNAmorcageDonneesVariables GetDSNAmorcageDonneesVariablesByPK(Guid instanceId)
        {
            // ByPK keeps the name apart from the filtered GetDSNAmorcageDonneesVariables
            // overloads.
            return (IDSNAmorcageDonneesVariables)GetInstanceFromPK(Model.DSNAmorcageDonneesVariablesModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets DSNAmorcageDonneesVariables en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNAmorcageDonneesVariables> GetDSNAmorcageDonneesVariables(string suchThat, string distinctOn, string sortedBy)
        {
            // This shares its name with GetAllDSNAmorcageDonneesVariables minus "All", so the
            // three-string signature is what selects the filtered query.
            return (UbiList<IDSNAmorcageDonneesVariables>)GetAllInstances(Model.ColDSNAmorcageDonneesVariablesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets DSNAmorcageDonneesVariables en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNAmorcageDonneesVariables> GetDSNAmorcageDonneesVariables(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IDSNAmorcageDonneesVariables>)GetAllInstances(queryContext, Model.ColDSNAmorcageDonneesVariablesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets DSNGroupeAmorcageDonnees.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeAmorcageDonnees> GetAllDSNGroupeAmorcageDonnees()
        {
            // This loads every seeding group, with no filter.
            return (UbiList<IDSNGroupeAmorcageDonnees>)GetAllInstances(Model.ColDSNGroupeAmorcageDonneesProperty);
        }

        /// <summary>
        /// Retourne tous les objets DSNGroupeAmorcageDonnees.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeAmorcageDonnees> GetAllDSNGroupeAmorcageDonnees(SbfQueryContext queryContext)
        {
            // This loads every group within the supplied query context.
            return (UbiList<IDSNGroupeAmorcageDonnees>)GetAllInstances(queryContext, Model.ColDSNGroupeAmorcageDonneesProperty);
        }

        /// <summary>
        /// Retourne l'objet DSNGroupeAmorcageDonnees correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id DSNGroupeAmorcageDonnees.</param>
        /// <returns>Objet.</returns>
        public IDSNGroupeAmorcageDonnees GetDSNGroupeAmorcageDonnees(Guid instanceId)
        {
            // A Guid argument selects this primary-key lookup, while three strings select the
            // filtered overload of the same name.
            return (IDSNGroupeAmorcageDonnees)GetInstanceFromPK(Model.DSNGroupeAmorcageDonneesModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets DSNGroupeAmorcageDonnees en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeAmorcageDonnees> GetDSNGroupeAmorcageDonnees(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IDSNGroupeAmorcageDonnees>)GetAllInstances(Model.ColDSNGroupeAmorcageDonneesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets DSNGroupeAmorcageDonnees en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IDSNGroupeAmorcageDonnees> GetDSNGroupeAmorcageDonnees(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IDSNGroupeAmorcageDonnees>)GetAllInstances(queryContext, Model.ColDSNGroupeAmorcageDonneesProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets ParametrageDSNIdentiteBancaireSpecifique.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IParametrageDSNIdentiteBancaireSpecifique> GetAllParametrageDSNIdentiteBancaireSpecifiques()
        {
            // This loads every bank identity setting, with no filter.
            return (UbiList<IParametrageDSNIdentiteBancaireSpecifique>)GetAllInstances(Model.ColParametrageDSNIdentiteBancaireSpecifiqueProperty);
        }

        /// <summary>
        /// Retourne tous les objets ParametrageDSNIdentiteBancaireSpecifique.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IParametrageDSNIdentiteBancaireSpecifique> GetAllParametrageDSNIdentiteBancaireSpecifiques(SbfQueryContext queryContext)
        {
            // This loads every setting within the supplied query context.
            return (UbiList<IParametrageDSNIdentiteBancaireSpecifique>)GetAllInstances(queryContext, Model.ColParametrageDSNIdentiteBancaireSpecifiqueProperty);
        }

        /// <summary>
        /// Retourne l'objet ParametrageDSNIdentiteBancaireSpecifique correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id ParametrageDSNIdentiteBancaireSpecifique.</param>
        /// <returns>Objet.</returns>
        public IParametrageDSNIdentiteBancaireSpecifique GetParametrageDSNIdentiteBancaireSpecifique(Guid instanceId)
        {
            // The lookup is by primary key. A null result passes through the cast unchanged.
            return (IParametrageDSNIdentiteBancaireSpecifique)GetInstanceFromPK(Model.ParametrageDSNIdentiteBancaireSpecifiqueModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets ParametrageDSNIdentiteBancaireSpecifique en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IParametrageDSNIdentiteBancaireSpecifique> GetParametrageDSNIdentiteBancaireSpecifiques(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IParametrageDSNIdentiteBancaireSpecifique>)GetAllInstances(Model.ColParametrageDSNIdentiteBancaireSpecifiqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets ParametrageDSNIdentiteBancaireSpecifique en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IParametrageDSNIdentiteBancaireSpecifique> GetParametrageDSNIdentiteBancaireSpecifiques(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IParametrageDSNIdentiteBancaireSpecifique>)GetAllInstances(queryContext, Model.ColParametrageDSNIdentiteBancaireSpecifiqueProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets AutreBanqueDSN.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreBanqueDSN> GetAllAutreBanqueDSNs()
        {
            // This loads every other-bank record, with no filter.
            return (UbiList<IAutreBanqueDSN>)GetAllInstances(Model.ColAutreBanqueDSNProperty);
        }

        /// <summary>
        /// Retourne tous les objets AutreBanqueDSN.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreBanqueDSN> GetAllAutreBanqueDSNs(SbfQueryContext queryContext)
        {
            // This loads every record within the supplied query context.
            return (UbiList<IAutreBanqueDSN>)GetAllInstances(queryContext, Model.ColAutreBanqueDSNProperty);
        }

        /// <summary>
        /// Retourne l'objet AutreBanqueDSN correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id AutreBanqueDSN.</param>
        /// <returns>Objet.</returns>
        public IAutreBanqueDSN GetAutreBanqueDSN(Guid instanceId)
        {
            // The lookup is by primary key. A null result passes through the cast unchanged.
            return (IAutreBanqueDSN)GetInstanceFromPK(Model.AutreBanqueDSNModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets AutreBanqueDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreBanqueDSN> GetAutreBanqueDSNs(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances.
            return (UbiList<IAutreBanqueDSN>)GetAllInstances(Model.ColAutreBanqueDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne les objets AutreBanqueDSN en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IAutreBanqueDSN> GetAutreBanqueDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
        {
            // The filtered query is run through the supplied query context.
            return (UbiList<IAutreBanqueDSN>)GetAllInstances(queryContext, Model.ColAutreBanqueDSNProperty, suchThat, distinctOn, sortedBy);
        }

        /// <summary>
        /// Retourne tous les objets ComplementOETH.
        /// </summary>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IComplementOETH> GetAllComplementOETHs()
        {
            // This loads every supplement, with no filter.
            return (UbiList<IComplementOETH>)GetAllInstances(Model.ColComplementOETHProperty);
        }

        /// <summary>
        /// Retourne tous les objets ComplementOETH.
        /// </summary>
        /// <param name="queryContext">Context de la requête.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IComplementOETH> GetAllComplementOETHs(SbfQueryContext queryContext)
        {
            // This loads every supplement within the supplied query context.
            return (UbiList<IComplementOETH>)GetAllInstances(queryContext, Model.ColComplementOETHProperty);
        }

        /// <summary>
        /// Retourne l'objet ComplementOETH correspondant à l'Id passé en paramètre.
        /// </summary>
        /// <param name="instanceId">Id ComplementOETH.</param>
        /// <returns>Objet.</returns>
        public IComplementOETH GetComplementOETHByPK(Guid instanceId)
        {
            // The lookup is by primary key. A null result passes through the cast unchanged.
            return (IComplementOETH)GetInstanceFromPK(Model.ComplementOETHModel, instanceId);
        }

        /// <summary>
        /// Retourne les objets ComplementOETH en fonction de l'expression passée en paramètre .
        /// </summary>
        /// <param name="suchThat">Expression conditionnelle.</param>
        /// <param name="distinctOn">Non utilisé.</param>
        /// <param name="sortedBy">Expression de tri.</param>
        /// <returns>Liste d'objets.</returns>
        public UbiList<IComplementOETH> GetComplementOETHs(string suchThat, string distinctOn, string sortedBy)
        {
            // The expressions are forwarded verbatim to GetAllInstances, and the query runs
            // without a query context.
            return (UbiList<IComplementOETH>)GetAllInstances(Model.ColComplementOETHProperty, suchThat, distinctOn, sortedBy);
        }

        #endregion
    }
}
