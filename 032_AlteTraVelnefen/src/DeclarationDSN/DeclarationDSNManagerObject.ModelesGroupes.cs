/*
 * Gives the IDeclarationDSNManager contract typed read access, plus one delete, for ICalculDSN,
 * the IDSNGroupe interfaces, ISalarieEvenementDSN and ISalarieArretTravailDSN. Every method is a
 * one-line pass-through: it picks the matching descriptor from Model and hands it to a generic
 * helper (GetInstanceFromPK, GetInstanceFromIndex, GetAllInstances or Delete), then casts the
 * untyped result to the interface the contract promises. Single reads pass an entity model
 * (…Model, or its SecondaryKey index), while collection reads pass a collection property
 * (Col…Property) in up to four shapes: all, all under a SbfQueryContext, filtered, and filtered
 * under a context. No fields are declared here; all behaviour rests on Model and the helpers it is
 * passed to.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.DeclarationDSN;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;




namespace AlteTra.Velnefen.DeclarationDSN
{
  /// <summary>
   /// Velnefen pour le manager IDeclarationDSNManager.
   /// </summary>
  public sealed partial class DeclarationDSNManagerObject : PaieManagerObject, IDeclarationDSNManager
  {

    #region Methodes

    #region CalculDSN

    #region Read
        
    /// <inheritdoc />
    public UbiList<ICalculDSN> GetAllCalculDSNs(SbfQueryContext queryContext)
    {
      // The explicit cast to UbiList<ICalculDSN> works only if the helper returns a list of
      // exactly that generic type. C# classes are not variant, so a list built for another element
      // type would throw InvalidCastException here rather than come back empty. A null result
      // passes through the cast as null.
      return (UbiList<ICalculDSN>)GetAllInstances(queryContext, Model.ColCalculDSNProperty);
    }

    /// <inheritdoc />
    public UbiList<ICalculDSN> GetCalculDSNs(string suchThat, string distinctOn, string sortedBy)
    {
      // suchThat, distinctOn and sortedBy are forwarded unchanged and in this order. Whatever
      // syntax they must follow, and how null or empty strings are treated, is decided by
      // GetAllInstances, not here.
      return (UbiList<ICalculDSN>)GetAllInstances(Model.ColCalculDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<ICalculDSN> GetCalculDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // This runs the same query as the three-string overload, but puts queryContext first. That
      // matches the context-taking GetAllInstances form, where the collection property is always
      // the second argument.
      return (UbiList<ICalculDSN>)GetAllInstances(queryContext, Model.ColCalculDSNProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    /// <inheritdoc />
    public bool DeleteCalculDSN(ICalculDSN calculDSN, UbiErrorContainer errorContainer)
    {
      // This assertion is the only check on calculDSN before the cast below. What happens when it
      // fails depends on UbiCore.Assert, so callers should not rely on it and should never pass
      // null.
      UbiCore.Assert(calculDSN != null);
      // Delete takes a UbiBaseObject, so the interface reference is cast back to that base class.
      // An ICalculDSN implemented by a class not derived from UbiBaseObject would throw
      // InvalidCastException before anything is deleted. The bool result and any errors written
      // into errorContainer come straight from Delete.
      return Delete((UbiBaseObject)calculDSN, errorContainer);  
    }
    
    #endregion Delete

    #endregion CalculDSN

    #region DSNGroupeAncetre

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeAncetre GetDSNGroupeAncetreByPK(Guid instanceId)
    {
      // A primary-key read passes the entity model DSNGroupeAncetreModel, not the collection
      // property used by the list reads below. If the helper yields null for an unknown
      // instanceId, the reference cast hands that null to the caller unchanged.
      return (IDSNGroupeAncetre)GetInstanceFromPK(Model.DSNGroupeAncetreModel, instanceId);
    }
    
    /// <inheritdoc />
    public UbiList<IDSNGroupeAncetre> GetAllDSNGroupeAncetres()
    {
      // With no query context, the collection property becomes the first argument to
      // GetAllInstances. DSNGroupeAncetre offers this parameterless read-all and a primary-key
      // read, which the CalculDSN methods above do not.
      return (UbiList<IDSNGroupeAncetre>)GetAllInstances(Model.ColDSNGroupeAncetreProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeAncetre> GetAllDSNGroupeAncetres(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeAncetre>)GetAllInstances(queryContext, Model.ColDSNGroupeAncetreProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeAncetre> GetDSNGroupeAncetres(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeAncetre>)GetAllInstances(Model.ColDSNGroupeAncetreProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeAncetre> GetDSNGroupeAncetres(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeAncetre>)GetAllInstances(queryContext, Model.ColDSNGroupeAncetreProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeAncetre

    #region DSNGroupeEnvoi

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeEnvoi GetDSNGroupeEnvoiByPK(Guid instanceId)
    {
      // The Model member chosen must belong to the same entity as the cast target. For example,
      // pairing DSNGroupeEnvoiModel with a cast to another group interface would throw
      // InvalidCastException on any non-null result.
      return (IDSNGroupeEnvoi)GetInstanceFromPK(Model.DSNGroupeEnvoiModel, instanceId);
    }
    
    /// <inheritdoc />
    public IDSNGroupeEnvoi GetDSNGroupeEnvoiBySK(Guid idDSN)
    {
      // This secondary key is looked up with idDSN alone. The result is cast to a single
      // IDSNGroupeEnvoi, so the index is used as if one record matched each idDSN.
      return (IDSNGroupeEnvoi)GetInstanceFromIndex(Model.DSNGroupeEnvoiModel.SecondaryKey, idDSN);
    }

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeEnvoi> GetAllDSNGroupeEnvois()
    {
      // There is no null check or fallback here. Whatever GetAllInstances returns for the
      // collection, including null, reaches the caller unchanged.
      return (UbiList<IDSNGroupeEnvoi>)GetAllInstances(Model.ColDSNGroupeEnvoiProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEnvoi> GetAllDSNGroupeEnvois(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeEnvoi>)GetAllInstances(queryContext, Model.ColDSNGroupeEnvoiProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEnvoi> GetDSNGroupeEnvois(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeEnvoi>)GetAllInstances(Model.ColDSNGroupeEnvoiProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEnvoi> GetDSNGroupeEnvois(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeEnvoi>)GetAllInstances(queryContext, Model.ColDSNGroupeEnvoiProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeEnvoi

    #region DSNGroupeEtablissement

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeEtablissement GetDSNGroupeEtablissementByPK(Guid instanceId)
    {
      return (IDSNGroupeEtablissement)GetInstanceFromPK(Model.DSNGroupeEtablissementModel, instanceId);
    }
    
    /// <inheritdoc />
    public IDSNGroupeEtablissement GetDSNGroupeEtablissementBySK(Guid idDSN, Guid idEtablissementDADSU)
    {
      // Key values follow the index and are matched by position: idDSN first, then
      // idEtablissementDADSU. Their order must follow the fields of SecondaryKey. Swapping the two
      // Guids searches for a different key, so (A, B) and (B, A) are separate lookups.
      return (IDSNGroupeEtablissement)GetInstanceFromIndex(Model.DSNGroupeEtablissementModel.SecondaryKey, idDSN, idEtablissementDADSU);
    }

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeEtablissement> GetAllDSNGroupeEtablissements()
    {
      return (UbiList<IDSNGroupeEtablissement>)GetAllInstances(Model.ColDSNGroupeEtablissementProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEtablissement> GetAllDSNGroupeEtablissements(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeEtablissement>)GetAllInstances(queryContext, Model.ColDSNGroupeEtablissementProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEtablissement> GetDSNGroupeEtablissements(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeEtablissement>)GetAllInstances(Model.ColDSNGroupeEtablissementProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeEtablissement> GetDSNGroupeEtablissements(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeEtablissement>)GetAllInstances(queryContext, Model.ColDSNGroupeEtablissementProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeEtablissement

    #region DSNGroupeSalarie

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeSalarie GetDSNGroupeSalarieByPK(Guid instanceId)
    {
      return (IDSNGroupeSalarie)GetInstanceFromPK(Model.DSNGroupeSalarieModel, instanceId);
    }
    
    /// <inheritdoc />
    public IDSNGroupeSalarie GetDSNGroupeSalarieBySK(Guid idDSN, Guid idSalarieDADSU)
    {
      // This uses the same two-part layout as the Etablissement lookup: idDSN leads and the second
      // Guid (here idSalarieDADSU) picks the record within that DSN. Keep this argument order if
      // the key definition changes.
      return (IDSNGroupeSalarie)GetInstanceFromIndex(Model.DSNGroupeSalarieModel.SecondaryKey, idDSN, idSalarieDADSU);
    }

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeSalarie> GetAllDSNGroupeSalaries()
    {
      return (UbiList<IDSNGroupeSalarie>)GetAllInstances(Model.ColDSNGroupeSalarieProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeSalarie> GetAllDSNGroupeSalaries(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeSalarie>)GetAllInstances(queryContext, Model.ColDSNGroupeSalarieProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeSalarie> GetDSNGroupeSalaries(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeSalarie>)GetAllInstances(Model.ColDSNGroupeSalarieProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeSalarie> GetDSNGroupeSalaries(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeSalarie>)GetAllInstances(queryContext, Model.ColDSNGroupeSalarieProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeSalarie

    #region DSNGroupeDeclaration

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeDeclaration GetDSNGroupeDeclarationByPK(Guid instanceId)
    {
      return (IDSNGroupeDeclaration)GetInstanceFromPK(Model.DSNGroupeDeclarationModel, instanceId);
    }
    
    /// <inheritdoc />
    public IDSNGroupeDeclaration GetDSNGroupeDeclarationBySK(Guid idDSN, Guid instanceId)
    {
      // The second key value is named instanceId, the same name as the parameter of
      // GetDSNGroupeDeclarationByPK. It is still passed positionally into the secondary index
      // after idDSN, not to a primary-key lookup.
      return (IDSNGroupeDeclaration)GetInstanceFromIndex(Model.DSNGroupeDeclarationModel.SecondaryKey, idDSN, instanceId);
    }

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeDeclaration> GetAllDSNGroupeDeclarations()
    {
      return (UbiList<IDSNGroupeDeclaration>)GetAllInstances(Model.ColDSNGroupeDeclarationProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeDeclaration> GetAllDSNGroupeDeclarations(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeDeclaration>)GetAllInstances(queryContext, Model.ColDSNGroupeDeclarationProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeDeclaration> GetDSNGroupeDeclarations(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeDeclaration>)GetAllInstances(Model.ColDSNGroupeDeclarationProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeDeclaration> GetDSNGroupeDeclarations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeDeclaration>)GetAllInstances(queryContext, Model.ColDSNGroupeDeclarationProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeDeclaration

    #region DSNGroupeMensuelle

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeMensuelle GetDSNGroupeMensuelleByPK(Guid instanceId)
    {
      // DSNGroupeMensuelle is reached here only by primary key or through the collection reads. A
      // caller holding just an idDSN has to filter with suchThat instead.
      return (IDSNGroupeMensuelle)GetInstanceFromPK(Model.DSNGroupeMensuelleModel, instanceId);
    }
    

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeMensuelle> GetAllDSNGroupeMensuelles()
    {
      return (UbiList<IDSNGroupeMensuelle>)GetAllInstances(Model.ColDSNGroupeMensuelleProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeMensuelle> GetAllDSNGroupeMensuelles(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeMensuelle>)GetAllInstances(queryContext, Model.ColDSNGroupeMensuelleProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeMensuelle> GetDSNGroupeMensuelles(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeMensuelle>)GetAllInstances(Model.ColDSNGroupeMensuelleProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeMensuelle> GetDSNGroupeMensuelles(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // The context-taking overload keeps the three strings in the same order as the context-free
      // overload above. Only the leading queryContext argument differs.
      return (UbiList<IDSNGroupeMensuelle>)GetAllInstances(queryContext, Model.ColDSNGroupeMensuelleProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeMensuelle

    #region DSNGroupeArretTravail

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeArretTravail GetDSNGroupeArretTravailByPK(Guid instanceId)
    {
      // DSNGroupeArretTravail follows the Mensuelle pattern: a primary-key read plus the
      // collection reads. All of them are driven by DSNGroupeArretTravailModel and
      // ColDSNGroupeArretTravailProperty.
      return (IDSNGroupeArretTravail)GetInstanceFromPK(Model.DSNGroupeArretTravailModel, instanceId);
    }
    

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeArretTravail> GetAllDSNGroupeArretTravails()
    {
      return (UbiList<IDSNGroupeArretTravail>)GetAllInstances(Model.ColDSNGroupeArretTravailProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeArretTravail> GetAllDSNGroupeArretTravails(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeArretTravail>)GetAllInstances(queryContext, Model.ColDSNGroupeArretTravailProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeArretTravail> GetDSNGroupeArretTravails(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeArretTravail>)GetAllInstances(Model.ColDSNGroupeArretTravailProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeArretTravail> GetDSNGroupeArretTravails(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeArretTravail>)GetAllInstances(queryContext, Model.ColDSNGroupeArretTravailProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeArretTravail

    #region DSNGroupeFinContrat

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeFinContrat GetDSNGroupeFinContratByPK(Guid instanceId)
    {
      // The cast target and the model must name the same entity. Copying this block for a new
      // group type means changing the interface, DSNGroupeFinContratModel and the Col property
      // together.
      return (IDSNGroupeFinContrat)GetInstanceFromPK(Model.DSNGroupeFinContratModel, instanceId);
    }
    

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeFinContrat> GetAllDSNGroupeFinContrats()
    {
      return (UbiList<IDSNGroupeFinContrat>)GetAllInstances(Model.ColDSNGroupeFinContratProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeFinContrat> GetAllDSNGroupeFinContrats(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeFinContrat>)GetAllInstances(queryContext, Model.ColDSNGroupeFinContratProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeFinContrat> GetDSNGroupeFinContrats(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeFinContrat>)GetAllInstances(Model.ColDSNGroupeFinContratProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeFinContrat> GetDSNGroupeFinContrats(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // The filtered read under a context passes its arguments in the same order as every other
      // context-taking call here: queryContext, collection property, suchThat, distinctOn,
      // sortedBy.
      return (UbiList<IDSNGroupeFinContrat>)GetAllInstances(queryContext, Model.ColDSNGroupeFinContratProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeFinContrat

    #region DSNGroupeChomageSansRupture

    #region Read
        
    /// <inheritdoc />
    public IDSNGroupeChomageSansRupture GetDSNGroupeChomageSansRuptureByPK(Guid instanceId)
    {
      // DSNGroupeChomageSansRupture has no secondary-key lookup. Its only direct access is by the
      // instanceId Guid passed to GetInstanceFromPK.
      return (IDSNGroupeChomageSansRupture)GetInstanceFromPK(Model.DSNGroupeChomageSansRuptureModel, instanceId);
    }
    

      
    /// <inheritdoc />
    public UbiList<IDSNGroupeChomageSansRupture> GetAllDSNGroupeChomageSansRuptures()
    {
      return (UbiList<IDSNGroupeChomageSansRupture>)GetAllInstances(Model.ColDSNGroupeChomageSansRuptureProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeChomageSansRupture> GetAllDSNGroupeChomageSansRuptures(SbfQueryContext queryContext)
    {
      return (UbiList<IDSNGroupeChomageSansRupture>)GetAllInstances(queryContext, Model.ColDSNGroupeChomageSansRuptureProperty);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeChomageSansRupture> GetDSNGroupeChomageSansRuptures(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<IDSNGroupeChomageSansRupture>)GetAllInstances(Model.ColDSNGroupeChomageSansRuptureProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<IDSNGroupeChomageSansRupture> GetDSNGroupeChomageSansRuptures(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // Results are cast to UbiList<IDSNGroupeChomageSansRupture>. If GetAllInstances builds its
      // list for another element type, this line throws instead of converting.
      return (UbiList<IDSNGroupeChomageSansRupture>)GetAllInstances(queryContext, Model.ColDSNGroupeChomageSansRuptureProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion DSNGroupeChomageSansRupture

    #region SalarieEvenementDSN

    #region Read
        
    /// <inheritdoc />
    public ISalarieEvenementDSN GetSalarieEvenementDSNByPK(Guid instanceId)
    {
      // ISalarieEvenementDSN is read the same way as the group types, using
      // SalarieEvenementDSNModel for the single read and ColSalarieEvenementDSNProperty for the
      // lists below.
      return (ISalarieEvenementDSN)GetInstanceFromPK(Model.SalarieEvenementDSNModel, instanceId);
    }
    

      
    /// <inheritdoc />
    public UbiList<ISalarieEvenementDSN> GetAllSalarieEvenementDSNs()
    {
      return (UbiList<ISalarieEvenementDSN>)GetAllInstances(Model.ColSalarieEvenementDSNProperty);
    }

    /// <inheritdoc />
    public UbiList<ISalarieEvenementDSN> GetAllSalarieEvenementDSNs(SbfQueryContext queryContext)
    {
      return (UbiList<ISalarieEvenementDSN>)GetAllInstances(queryContext, Model.ColSalarieEvenementDSNProperty);
    }

    /// <inheritdoc />
    public UbiList<ISalarieEvenementDSN> GetSalarieEvenementDSNs(string suchThat, string distinctOn, string sortedBy)
    {
      return (UbiList<ISalarieEvenementDSN>)GetAllInstances(Model.ColSalarieEvenementDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<ISalarieEvenementDSN> GetSalarieEvenementDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // Only the descriptor differs from the other filtered reads. The strings are not inspected
      // here, so an invalid filter shows up in GetAllInstances, not in this method.
      return (UbiList<ISalarieEvenementDSN>)GetAllInstances(queryContext, Model.ColSalarieEvenementDSNProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion SalarieEvenementDSN

    #region SalarieArretTravailDSN

    #region Read
        
    /// <inheritdoc />
    public ISalarieArretTravailDSN GetSalarieArretTravailDSNByPK(Guid instanceId)
    {
      return (ISalarieArretTravailDSN)GetInstanceFromPK(Model.SalarieArretTravailDSNModel, instanceId);
    }
    
    /// <inheritdoc />
    public ISalarieArretTravailDSN GetSalarieArretTravailDSNBySK(Guid idSalarieDadsu, Guid instanceId)
    {
      // Unlike the DSNGroupe secondary keys, this index leads with idSalarieDadsu, not idDSN,
      // followed by instanceId. Passing an idDSN as the first argument would look up the wrong
      // key.
      return (ISalarieArretTravailDSN)GetInstanceFromIndex(Model.SalarieArretTravailDSNModel.SecondaryKey, idSalarieDadsu, instanceId);
    }

      
    /// <inheritdoc />
    public UbiList<ISalarieArretTravailDSN> GetAllSalarieArretTravailDSNs()
    {
      return (UbiList<ISalarieArretTravailDSN>)GetAllInstances(Model.ColSalarieArretTravailDSNProperty);
    }

    /// <inheritdoc />
    public UbiList<ISalarieArretTravailDSN> GetAllSalarieArretTravailDSNs(SbfQueryContext queryContext)
    {
      return (UbiList<ISalarieArretTravailDSN>)GetAllInstances(queryContext, Model.ColSalarieArretTravailDSNProperty);
    }

    /// <inheritdoc />
    public UbiList<ISalarieArretTravailDSN> GetSalarieArretTravailDSNs(string suchThat, string distinctOn, string sortedBy)
    {
      // The three strings reach GetAllInstances in the same order as in every other filtered read.
      // A query that works for another collection keeps the same argument layout here.
      return (UbiList<ISalarieArretTravailDSN>)GetAllInstances(Model.ColSalarieArretTravailDSNProperty, suchThat, distinctOn, sortedBy);
    }

    /// <inheritdoc />
    public UbiList<ISalarieArretTravailDSN> GetSalarieArretTravailDSNs(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy)
    {
      // This closes the last set of reads. Like every collection method here, it returns the cast
      // result of GetAllInstances directly, with no extra filtering or sorting in this class.
      return (UbiList<ISalarieArretTravailDSN>)GetAllInstances(queryContext, Model.ColSalarieArretTravailDSNProperty, suchThat, distinctOn, sortedBy);
    }

    #endregion Read
    #region Delete
    

    #endregion Delete

    #endregion SalarieArretTravailDSN


    #endregion Methodes
  }

}
