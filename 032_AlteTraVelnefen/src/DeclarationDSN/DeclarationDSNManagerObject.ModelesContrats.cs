using System;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Velnefen.Main;


namespace AlteTra.Velnefen.DeclarationDSN
{
  #region PUBLIC CLASSES ///////////////////////////////////////////////////

  #region [DeclarationDSNManagerObject]

  /// <summary>
  /// La classe d'instances des mnagers.
  /// </summary>
  public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
  {
    #region [Instance Methods]

    #region [Methods of 'SalarieContratTravailDSN']

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieContratTravailDSN' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieContratTravailDSN GetSalarieContratTravailDSNByPK(System.Guid instanceId)
    {
      // A plain cast, not "as": a null result passes through as null, but an instance of another
      // type would throw InvalidCastException here rather than come back as null.
      return (ISalarieContratTravailDSN)base.GetInstanceFromPK(Model.SalarieContratTravailDSNModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieContratTravailDSN' connue par sa clé secondaire (idSalarieDADSU, instanceId).
    /// </summary>
    /// <param name="idSalarieDADSU">Le membre 'idSalarieDADSU' de la clé secondaire.</param>
    /// <param name="instanceId">Le membre 'instanceId' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieContratTravailDSN GetSalarieContratTravailDSNBySK(System.Guid idSalarieDADSU, System.Guid instanceId)
    {
      // The secondary key pairs the owning employee record with the instance's own identifier, so
      // both must match. The arguments must follow the order of the members in SecondaryKey,
      // because they are passed positionally.
      return (ISalarieContratTravailDSN)base.GetInstanceFromIndex(Model.SalarieContratTravailDSNModel.SecondaryKey, idSalarieDADSU, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSN'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSN> GetAllSalarieContratTravailDSNs()
    {
      // This overload uses no query context. Use the overload that takes SbfQueryContext when the
      // read must run inside a given query context.
      return (UbiList<ISalarieContratTravailDSN>)base.GetAllInstances(Model.ColSalarieContratTravailDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSN> GetAllSalarieContratTravailDSNs(SbfQueryContext queryContext)
    {
      // Same collection as the overload above, read through the given query context.
      return (UbiList<ISalarieContratTravailDSN>)base.GetAllInstances(queryContext, Model.ColSalarieContratTravailDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSN'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSN> GetSalarieContratTravailDSNs(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      // The three strings are passed through to the query unchanged, so their syntax is whatever
      // GetAllInstances accepts for this collection.
      return (UbiList<ISalarieContratTravailDSN>)base.GetAllInstances(Model.ColSalarieContratTravailDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSN> GetSalarieContratTravailDSNs(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      // Combines the query context with the criteria, distinction and sort strings. The order of
      // the arguments differs from the overload without a context, so check it when editing either
      // one.
      return (UbiList<ISalarieContratTravailDSN>)base.GetAllInstances(queryContext, Model.ColSalarieContratTravailDSNProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'DSNGroupeSalarieContratTravail']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNGroupeSalarieContratTravail' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNGroupeSalarieContratTravail GetDSNGroupeSalarieContratTravailByPK(System.Guid instanceId)
    {
      return (IDSNGroupeSalarieContratTravail)base.GetInstanceFromPK(Model.DSNGroupeSalarieContratTravailModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNGroupeSalarieContratTravail' connue par sa clé secondaire (idDSNGroupeSalarie, instanceId).
    /// </summary>
    /// <param name="idDSNGroupeSalarie">Le membre 'idDSNGroupeSalarie' de la clé secondaire.</param>
    /// <param name="instanceId">Le membre 'instanceId' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNGroupeSalarieContratTravail GetDSNGroupeSalarieContratTravailBySK(System.Guid idDSNGroupeSalarie, System.Guid instanceId)
    {
      // The key is the parent group identifier followed by the instance identifier, in that order.
      return (IDSNGroupeSalarieContratTravail)base.GetInstanceFromIndex(Model.DSNGroupeSalarieContratTravailModel.SecondaryKey, idDSNGroupeSalarie, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieContratTravail'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieContratTravail> GetAllDSNGroupeSalarieContratTravails()
    {
      return (UbiList<IDSNGroupeSalarieContratTravail>)base.GetAllInstances(Model.ColDSNGroupeSalarieContratTravailProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieContratTravail'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieContratTravail> GetAllDSNGroupeSalarieContratTravails(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeSalarieContratTravail>)base.GetAllInstances(queryContext, Model.ColDSNGroupeSalarieContratTravailProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieContratTravail'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieContratTravail> GetDSNGroupeSalarieContratTravails(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNGroupeSalarieContratTravail>)base.GetAllInstances(Model.ColDSNGroupeSalarieContratTravailProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieContratTravail'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieContratTravail> GetDSNGroupeSalarieContratTravails(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNGroupeSalarieContratTravail>)base.GetAllInstances(queryContext, Model.ColDSNGroupeSalarieContratTravailProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'SalarieFinContratDSN']

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieFinContratDSN' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieFinContratDSN GetSalarieFinContratDSNByPK(System.Guid instanceId)
    {
      // This class has no secondary-key lookup in this manager. Only the primary key or a query
      // can find an instance.
      return (ISalarieFinContratDSN)base.GetInstanceFromPK(Model.SalarieFinContratDSNModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieFinContratDSN'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieFinContratDSN> GetAllSalarieFinContratDSNs()
    {
      return (UbiList<ISalarieFinContratDSN>)base.GetAllInstances(Model.ColSalarieFinContratDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieFinContratDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieFinContratDSN> GetAllSalarieFinContratDSNs(SbfQueryContext queryContext)
    {
      return (UbiList<ISalarieFinContratDSN>)base.GetAllInstances(queryContext, Model.ColSalarieFinContratDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieFinContratDSN'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieFinContratDSN> GetSalarieFinContratDSNs(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<ISalarieFinContratDSN>)base.GetAllInstances(Model.ColSalarieFinContratDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieFinContratDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieFinContratDSN> GetSalarieFinContratDSNs(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<ISalarieFinContratDSN>)base.GetAllInstances(queryContext, Model.ColSalarieFinContratDSNProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'DSNMensuelle']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNMensuelle' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNMensuelle GetDSNMensuelleByPK(System.Guid instanceId)
    {
      // This class keeps its secondary-key lookup at the end of its region, after the collection
      // queries.
      return (IDSNMensuelle)base.GetInstanceFromPK(Model.DSNMensuelleModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNMensuelle'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNMensuelle> GetAllDSNMensuelles()
    {
      return (UbiList<IDSNMensuelle>)base.GetAllInstances(Model.ColDSNMensuelleProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNMensuelle'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNMensuelle> GetAllDSNMensuelles(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNMensuelle>)base.GetAllInstances(queryContext, Model.ColDSNMensuelleProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNMensuelle'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNMensuelle> GetDSNMensuelles(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNMensuelle>)base.GetAllInstances(Model.ColDSNMensuelleProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNMensuelle'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNMensuelle> GetDSNMensuelles(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNMensuelle>)base.GetAllInstances(queryContext, Model.ColDSNMensuelleProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNMensuelle' connue par sa clé secondaire (nature, date, typeDeclaration, champDeclaration, numeroOrdre, numeroFraction, nombreFractions, idEtablissement).
    /// </summary>
    /// <param name="nature">Le membre 'nature' de la clé secondaire.</param>
    /// <param name="date">Le membre 'date' de la clé secondaire.</param>
    /// <param name="typeDeclaration">Le membre 'typeDeclaration' de la clé secondaire.</param>
    /// <param name="champDeclaration">Le membre 'champDeclaration' de la clé secondaire.</param>
    /// <param name="numeroOrdre">Le membre 'numeroOrdre' de la clé secondaire.</param>
    /// <param name="numeroFraction">Le membre 'numeroFraction' de la clé secondaire.</param>
    /// <param name="nombreFractions">Le membre 'nombreFractions' de la clé secondaire.</param>
    /// <param name="idEtablissement">Le membre 'idEtablissement' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNMensuelle GetDSNMensuelleBySK(NatureDSN nature, UbiDate date, TypeDeclarationDSN typeDeclaration, ChampDeclarationDSN champDeclaration, System.Int64 numeroOrdre, System.Int32 numeroFraction, System.Int32 nombreFractions, System.Guid idEtablissement)
    {
      // The key has eight members and they are passed positionally. Changing the order or the
      // count of parameters must follow Model.DSNMensuelleModel.SecondaryKey exactly, or the
      // lookup will match nothing or the wrong index entry. Unlike the other keys here, it does
      // not include the instance identifier, so the eight values alone select one declaration.
      return (IDSNMensuelle)base.GetInstanceFromIndex(Model.DSNMensuelleModel.SecondaryKey, nature, date, typeDeclaration, champDeclaration, numeroOrdre, numeroFraction, nombreFractions, idEtablissement);
    }
    #endregion

    #region [Methods of 'DSNArretTravail']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNArretTravail' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNArretTravail GetDSNArretTravailByPK(System.Guid instanceId)
    {
      return (IDSNArretTravail)base.GetInstanceFromPK(Model.DSNArretTravailModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNArretTravail' connue par sa clé secondaire (nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN).
    /// </summary>
    /// <param name="nature">Le membre 'nature' de la clé secondaire.</param>
    /// <param name="date">Le membre 'date' de la clé secondaire.</param>
    /// <param name="typeDeclaration">Le membre 'typeDeclaration' de la clé secondaire.</param>
    /// <param name="numeroOrdre">Le membre 'numeroOrdre' de la clé secondaire.</param>
    /// <param name="idSalarieEvenementDSN">Le membre 'idSalarieEvenementDSN' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNArretTravail GetDSNArretTravailBySK(NatureDSN nature, UbiDate date, TypeDeclarationDSN typeDeclaration, System.Int64 numeroOrdre, System.Guid idSalarieEvenementDSN)
    {
      // This key has five members: nature, date, type, order number and the employee event. It
      // omits the declaration field and the fraction members that the monthly declaration key
      // carries.
      return (IDSNArretTravail)base.GetInstanceFromIndex(Model.DSNArretTravailModel.SecondaryKey, nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNArretTravail'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNArretTravail> GetAllDSNArretTravails()
    {
      return (UbiList<IDSNArretTravail>)base.GetAllInstances(Model.ColDSNArretTravailProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNArretTravail'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNArretTravail> GetAllDSNArretTravails(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNArretTravail>)base.GetAllInstances(queryContext, Model.ColDSNArretTravailProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNArretTravail'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNArretTravail> GetDSNArretTravails(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNArretTravail>)base.GetAllInstances(Model.ColDSNArretTravailProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNArretTravail'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNArretTravail> GetDSNArretTravails(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNArretTravail>)base.GetAllInstances(queryContext, Model.ColDSNArretTravailProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'DSNFinContrat']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNFinContrat' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNFinContrat GetDSNFinContratByPK(System.Guid instanceId)
    {
      return (IDSNFinContrat)base.GetInstanceFromPK(Model.DSNFinContratModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNFinContrat' connue par sa clé secondaire (nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN).
    /// </summary>
    /// <param name="nature">Le membre 'nature' de la clé secondaire.</param>
    /// <param name="date">Le membre 'date' de la clé secondaire.</param>
    /// <param name="typeDeclaration">Le membre 'typeDeclaration' de la clé secondaire.</param>
    /// <param name="numeroOrdre">Le membre 'numeroOrdre' de la clé secondaire.</param>
    /// <param name="idSalarieEvenementDSN">Le membre 'idSalarieEvenementDSN' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNFinContrat GetDSNFinContratBySK(NatureDSN nature, UbiDate date, TypeDeclarationDSN typeDeclaration, System.Int64 numeroOrdre, System.Guid idSalarieEvenementDSN)
    {
      // Same five-member key shape as the work-stoppage lookup. The values go to
      // DSNFinContratModel's own index, so an identical argument list does not find the same
      // record.
      return (IDSNFinContrat)base.GetInstanceFromIndex(Model.DSNFinContratModel.SecondaryKey, nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNFinContrat'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNFinContrat> GetAllDSNFinContrats()
    {
      return (UbiList<IDSNFinContrat>)base.GetAllInstances(Model.ColDSNFinContratProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNFinContrat'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNFinContrat> GetAllDSNFinContrats(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNFinContrat>)base.GetAllInstances(queryContext, Model.ColDSNFinContratProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNFinContrat'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNFinContrat> GetDSNFinContrats(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNFinContrat>)base.GetAllInstances(Model.ColDSNFinContratProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNFinContrat'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNFinContrat> GetDSNFinContrats(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNFinContrat>)base.GetAllInstances(queryContext, Model.ColDSNFinContratProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'DSNChomageSansRupture']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNChomageSansRupture' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNChomageSansRupture GetDSNChomageSansRuptureByPK(System.Guid instanceId)
    {
      return (IDSNChomageSansRupture)base.GetInstanceFromPK(Model.DSNChomageSansRuptureModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNChomageSansRupture' connue par sa clé secondaire (nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN).
    /// </summary>
    /// <param name="nature">Le membre 'nature' de la clé secondaire.</param>
    /// <param name="date">Le membre 'date' de la clé secondaire.</param>
    /// <param name="typeDeclaration">Le membre 'typeDeclaration' de la clé secondaire.</param>
    /// <param name="numeroOrdre">Le membre 'numeroOrdre' de la clé secondaire.</param>
    /// <param name="idSalarieEvenementDSN">Le membre 'idSalarieEvenementDSN' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNChomageSansRupture GetDSNChomageSansRuptureBySK(NatureDSN nature, UbiDate date, TypeDeclarationDSN typeDeclaration, System.Int64 numeroOrdre, System.Guid idSalarieEvenementDSN)
    {
      // Same five-member key shape again, applied to the index of DSNChomageSansRuptureModel.
      return (IDSNChomageSansRupture)base.GetInstanceFromIndex(Model.DSNChomageSansRuptureModel.SecondaryKey, nature, date, typeDeclaration, numeroOrdre, idSalarieEvenementDSN);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNChomageSansRupture'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNChomageSansRupture> GetAllDSNChomageSansRuptures()
    {
      return (UbiList<IDSNChomageSansRupture>)base.GetAllInstances(Model.ColDSNChomageSansRuptureProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNChomageSansRupture'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNChomageSansRupture> GetAllDSNChomageSansRuptures(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNChomageSansRupture>)base.GetAllInstances(queryContext, Model.ColDSNChomageSansRuptureProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNChomageSansRupture'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNChomageSansRupture> GetDSNChomageSansRuptures(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNChomageSansRupture>)base.GetAllInstances(Model.ColDSNChomageSansRuptureProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNChomageSansRupture'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNChomageSansRupture> GetDSNChomageSansRuptures(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNChomageSansRupture>)base.GetAllInstances(queryContext, Model.ColDSNChomageSansRuptureProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'SalarieChomageSansRuptureDSN']

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieChomageSansRuptureDSN' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSNByPK(System.Guid instanceId)
    {
      return (ISalarieChomageSansRuptureDSN)base.GetInstanceFromPK(Model.SalarieChomageSansRuptureDSNModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieChomageSansRuptureDSN' connue par sa clé secondaire (idSalarieDadsu, instanceId).
    /// </summary>
    /// <param name="idSalarieDadsu">Le membre 'idSalarieDadsu' de la clé secondaire.</param>
    /// <param name="instanceId">Le membre 'instanceId' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieChomageSansRuptureDSN GetSalarieChomageSansRuptureDSNBySK(System.Guid idSalarieDadsu, System.Guid instanceId)
    {
      // The key is the employee identifier followed by the instance identifier. The parameter
      // spelling differs from the contract lookup, but the positional order is the same.
      return (ISalarieChomageSansRuptureDSN)base.GetInstanceFromIndex(Model.SalarieChomageSansRuptureDSNModel.SecondaryKey, idSalarieDadsu, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieChomageSansRuptureDSN'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieChomageSansRuptureDSN> GetAllSalarieChomageSansRuptureDSNs()
    {
      return (UbiList<ISalarieChomageSansRuptureDSN>)base.GetAllInstances(Model.ColSalarieChomageSansRuptureDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieChomageSansRuptureDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieChomageSansRuptureDSN> GetAllSalarieChomageSansRuptureDSNs(SbfQueryContext queryContext)
    {
      return (UbiList<ISalarieChomageSansRuptureDSN>)base.GetAllInstances(queryContext, Model.ColSalarieChomageSansRuptureDSNProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieChomageSansRuptureDSN'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieChomageSansRuptureDSN> GetSalarieChomageSansRuptureDSNs(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<ISalarieChomageSansRuptureDSN>)base.GetAllInstances(Model.ColSalarieChomageSansRuptureDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieChomageSansRuptureDSN'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieChomageSansRuptureDSN> GetSalarieChomageSansRuptureDSNs(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<ISalarieChomageSansRuptureDSN>)base.GetAllInstances(queryContext, Model.ColSalarieChomageSansRuptureDSNProperty, suchThat, distinctOn, sortedBy);
    }
    #endregion

    #region [Methods of 'DSNGroupeSalarieAbsence']

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNGroupeSalarieAbsence' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNGroupeSalarieAbsence GetDSNGroupeSalarieAbsenceByPK(System.Guid instanceId)
    {
      // The secondary-key lookup for this class appears after its queries, at the end of the
      // region.
      return (IDSNGroupeSalarieAbsence)base.GetInstanceFromPK(Model.DSNGroupeSalarieAbsenceModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieAbsence'.
    /// </summary>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieAbsence> GetAllDSNGroupeSalarieAbsences()
    {
      return (UbiList<IDSNGroupeSalarieAbsence>)base.GetAllInstances(Model.ColDSNGroupeSalarieAbsenceProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieAbsence'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieAbsence> GetAllDSNGroupeSalarieAbsences(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeSalarieAbsence>)base.GetAllInstances(queryContext, Model.ColDSNGroupeSalarieAbsenceProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieAbsence'.
    /// </summary>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieAbsence> GetDSNGroupeSalarieAbsences(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNGroupeSalarieAbsence>)base.GetAllInstances(Model.ColDSNGroupeSalarieAbsenceProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'IDSNGroupeSalarieAbsence'.
    /// </summary>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<IDSNGroupeSalarieAbsence> GetDSNGroupeSalarieAbsences(SbfQueryContext queryContext, System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      return (UbiList<IDSNGroupeSalarieAbsence>)base.GetAllInstances(queryContext, Model.ColDSNGroupeSalarieAbsenceProperty, suchThat, distinctOn, sortedBy);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'IDSNGroupeSalarieAbsence' connue par sa clé secondaire (idDSNGroupeSalarieContratTravail, instanceId).
    /// </summary>
    /// <param name="idDSNGroupeSalarieContratTravail">Le membre 'idDSNGroupeSalarieContratTravail' de la clé secondaire.</param>
    /// <param name="instanceId">Le membre 'instanceId' de la clé secondaire.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public IDSNGroupeSalarieAbsence GetDSNGroupeSalarieAbsenceBySK(System.Guid idDSNGroupeSalarieContratTravail, System.Guid instanceId)
    {
      // The key is the parent contract-group identifier followed by the instance identifier.
      return (IDSNGroupeSalarieAbsence)base.GetInstanceFromIndex(Model.DSNGroupeSalarieAbsenceModel.SecondaryKey, idDSNGroupeSalarieContratTravail, instanceId);
    }
    #endregion

    #endregion

    #region [Class or 'PARAMETRE' Singleton Methods]

    #region [ParametrageDSNEmetteur]

    /// <summary>
    /// Le singleton de la classe 'IParametrageDSNEmetteur'.
    /// </summary>
    public IParametrageDSNEmetteur ParametrageDSNEmetteur
    {
      // The backing field is passed by reference so GetSingleton can fill it. Every read of this
      // property goes through that same field.
      get { return GetSingleton(ref _parametrageDSNEmetteur, Model.ColParametrageDSNEmetteurProperty); }
    }
    #endregion

    #region [ParametrageDSNIdentiteBancaire]

    /// <summary>
    /// Le singleton de la classe 'IParametrageDSNIdentiteBancaire'.
    /// </summary>
    public IParametrageDSNIdentiteBancaire ParametrageDSNIdentiteBancaire
    {
      // Same pattern as the other settings singletons, with its own backing field and collection.
      get { return GetSingleton(ref _parametrageDSNIdentiteBancaire, Model.ColParametrageDSNIdentiteBancaireProperty); }
    }
    #endregion

    #region [AutreBanqueIndemniteMaladie]

    /// <summary>
    /// Le singleton de la classe 'IAutreBanqueIndemniteMaladie'.
    /// </summary>
    public IAutreBanqueIndemniteMaladie AutreBanqueIndemniteMaladie
    {
      // Same pattern, with its own backing field and collection.
      get { return GetSingleton(ref _autreBanqueIndemniteMaladie, Model.ColAutreBanqueIndemniteMaladieProperty); }
    }
    #endregion

    #region [ParametrageDSNContactDeclare]

    /// <summary>
    /// Le singleton de la classe 'IParametrageDSNContactDeclare'.
    /// </summary>
    public IParametrageDSNContactDeclare ParametrageDSNContactDeclare
    {
      // Same pattern, with its own backing field and collection.
      get { return GetSingleton(ref _parametrageDSNContactDeclare, Model.ColParametrageDSNContactDeclareProperty); }
    }
    #endregion

    #region [AutreContactDeclare]

    /// <summary>
    /// Le singleton de la classe 'IAutreContactDeclare'.
    /// </summary>
    public IAutreContactDeclare GetAutreContactDeclareSingleton
    {
      // Unlike its siblings, this property's name starts with "Get", and its backing field follows
      // that name. Renaming either one changes the public surface of the manager.
      get { return GetSingleton(ref _getAutreContactDeclareSingleton, Model.ColAutreContactDeclareProperty); }
    }

    #endregion

    #endregion

    #region [Obsolete methods]

#pragma warning disable 169  // Pour supprimer le warning : "Le champ n'est jamais utilisé"

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSNHistorique'.
    /// </summary>
    /// <remarks>
    /// <i>Cette méthode est obsolète, utilisez la propriété.</i>
    /// </remarks>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSNHistorique> GetAllSalarieContratTravailDSNHistoriques()
    {
      return (UbiList<ISalarieContratTravailDSNHistorique>)base.GetAllInstances(Model.ColSalarieContratTravailDSNHistoriqueProperty);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSNHistorique'.
    /// </summary>
    /// <remarks>
    /// <i>Cette méthode est obsolète, utilisez la propriété.</i>
    /// </remarks>
    /// <param name="queryContext">Le contexte de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSNHistorique> GetAllSalarieContratTravailDSNHistoriques(SbfQueryContext queryContext)
    {
      // Same collection as the overload above, read through the given query context.
      return (UbiList<ISalarieContratTravailDSNHistorique>)base.GetAllInstances(queryContext, Model.ColSalarieContratTravailDSNHistoriqueProperty);
    }

    /// <summary>
    /// Obtenir l'instance de la classe 'ISalarieContratTravailDSNHistorique' connue par son identifiant.
    /// </summary>
    /// <param name="instanceId">L'identifiant de l'instance.</param>
    /// <returns>L'instance trouvée ou null dans le cas contraire.</returns>
    public ISalarieContratTravailDSNHistorique GetSalarieContratTravailDSNHistoriqueByPK(System.Guid instanceId)
    {
      // Lookup by primary key. This class has no secondary-key lookup in this manager.
      return (ISalarieContratTravailDSNHistorique)base.GetInstanceFromPK(Model.SalarieContratTravailDSNHistoriqueModel, instanceId);
    }

    /// <summary>
    /// Obtenir l'ensemble des instances de la classe 'ISalarieContratTravailDSNHistorique'.
    /// </summary>
    /// <remarks>
    /// <i>Cette méthode est obsolète, utilisez la propriété.</i>
    /// </remarks>
    /// <param name="suchThat">Le critère de la requête.</param>
    /// <param name="distinctOn">La distinction de la requête.</param>
    /// <param name="sortedBy">Le tri de la requête.</param>
    /// <returns>L'ensemble trouvé.</returns>
    public UbiList<ISalarieContratTravailDSNHistorique> GetSalarieContratTravailDSNHistoriques(System.String suchThat, System.String distinctOn, System.String sortedBy)
    {
      // This region has no overload that combines a query context with criteria.
      return (UbiList<ISalarieContratTravailDSNHistorique>)base.GetAllInstances(Model.ColSalarieContratTravailDSNHistoriqueProperty, suchThat, distinctOn, sortedBy);
    }

#pragma warning restore 169 // Pour supprimer le warning : "Le champ n'est jamais utilisé"

    #endregion
  }
  #endregion

  #endregion
}
