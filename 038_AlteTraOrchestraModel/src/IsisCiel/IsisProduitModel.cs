using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using Valdera.Kernel.DateTime;
using static Valdera.Kernel.Domains.UbiCSharpEnum;
using Valdera.Kernel.Domains;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.Meta.Information;

namespace AlteTra.Orchestra.Model.IsisCiel
{
#region Model
  /// <summary>
  /// Modèle de la classe IsisProduit
  /// </summary>
  [Serializable]
  public abstract class IsisProduitModel: PaieOrchestraTransactableModel
    {
      #region Property references

    /// <summary>
    /// Property IDContratProperty - 'ID du contrat'
    /// </summary>
    public readonly UbiProperty IDContratProperty;

    /// <summary>
    /// Property CodeProduitProperty - 'Code produit'
    /// </summary>
    public readonly UbiProperty CodeProduitProperty;

    /// <summary>
    /// Property DateReferencementProperty - 'Date de référencement'
    /// </summary>
    public readonly UbiProperty DateReferencementProperty;

    /// <summary>
    /// Property DateDebutContratProperty - 'Date de début du contrat'
    /// </summary>
    public readonly UbiProperty DateDebutContratProperty;

    /// <summary>
    /// Property DateFinContratProperty - 'Date de fin du contrat'
    /// </summary>
    public readonly UbiProperty DateFinContratProperty;

    /// <summary>
    /// Property TypeContratProperty - 'Type de contrat'
    /// </summary>
    public readonly UbiProperty TypeContratProperty;

    /// <summary>
    /// Property QuantiteProperty - 'Quantite'
    /// </summary>
    public readonly UbiProperty QuantiteProperty;

    /// <summary>
    /// Property AbandonProperty - 'Contrat abandoné'
    /// </summary>
    public readonly UbiProperty AbandonProperty;

    /// <summary>
    /// Property DateAbandonProperty - 'Date d'abandon'
    /// </summary>
    public readonly UbiProperty DateAbandonProperty;

    /// <summary>
    /// Property SuppressionContratProperty - 'Réservé : si contrat supprimé'
    /// </summary>
    public readonly UbiProperty SuppressionContratProperty;

    /// <summary>
    /// Property StatutProperty - 'Statut'
    /// </summary>
    public readonly UbiProperty StatutProperty;

    /// <summary>
    /// Property NombreSalariePresentProperty - 'Nombre de salariés présents'
    /// </summary>
    public readonly UbiProperty NombreSalariePresentProperty;

    /// <summary>
    /// Property NombreBulletinsProperty - 'Nombre de bulletins'
    /// </summary>
    public readonly UbiProperty NombreBulletinsProperty;

    /// <summary>
    /// Property IDProduitProperty - 'ID produit'
    /// </summary>
    public readonly UbiProperty IDProduitProperty;

    /// <summary>
    /// Property IdIsisClientCielProperty - 'Id Isis Client Ciel'
    /// </summary>
    public readonly UbiProperty IdIsisClientCielProperty;

    /// <summary>
    /// Property IdClientPaieProperty - 'Id Client Paie'
    /// </summary>
    public readonly UbiProperty IdClientPaieProperty;

    /// <summary>
    /// Property IDClientProperty - 'ID Client'
    /// </summary>
    public readonly UbiProperty IDClientProperty;

    /// <summary>
    /// Property TypeAbonnementProperty - 'Type abonnement'
    /// </summary>
    public readonly UbiProperty TypeAbonnementProperty;

    /// <summary>
    /// Property DepassementBoiteConfirmeProperty - 'Depassement de boite confirmee'
    /// </summary>
    public readonly UbiProperty DepassementBoiteConfirmeProperty;

    /// <summary>
    /// Property ForceAutorisationProperty - 'Forcer l'autorisation'
    /// </summary>
    public readonly UbiProperty ForceAutorisationProperty;

    /// <summary>
    /// Property NombreDeSalariesEnvoyeProperty - 'Nombre de salariés envoyé'
    /// </summary>
    public readonly UbiProperty NombreDeSalariesEnvoyeProperty;

    /// <summary>
    /// Property SupprimeIsisProperty - 'Réservé : si produit supprimé dans Isis'
    /// </summary>
    public readonly UbiProperty SupprimeIsisProperty;

    /// <summary>
    /// Property MigrationCielProperty - 'Type de migration de Ciel'
    /// </summary>
    public readonly UbiProperty MigrationCielProperty;

    /// <summary>
    /// Property DateCreationAsStringProperty
    /// </summary>
    public readonly UbiProperty DateCreationAsStringProperty;

    /// <summary>
    /// Property IdMigrationControleurProperty - 'Id du Contrôleur de migration CIEL'
    /// </summary>
    public readonly UbiProperty IdMigrationControleurProperty;

    /// <summary>
    /// Property MailMigrationEnvoyeProperty - 'Mail de migration envoyé'
    /// </summary>
    public readonly UbiProperty MailMigrationEnvoyeProperty;

    /// <summary>
    /// Property BoiteParBulletinsProperty - 'Boite ou bulletins'
    /// </summary>
    public readonly UbiProperty BoiteParBulletinsProperty;

    /// <summary>
    /// Property BoiteAnnuelleProperty - 'Produit boite annuelle uniquement'
    /// </summary>
    public readonly UbiProperty BoiteAnnuelleProperty;

    /// <summary>
    /// Property SpecifiqueAvivaProperty - 'Produit spécifique Aviva'
    /// </summary>
    public readonly UbiProperty SpecifiqueAvivaProperty;

    /// <summary>
    /// Property NombreDeBulletinsEnvoyeProperty - 'Nombre de bulletins envoyé'
    /// </summary>
    public readonly UbiProperty NombreDeBulletinsEnvoyeProperty;

    /// <summary>
    /// Property DesactiveParClientProperty - 'Produit désactivé par le client'
    /// </summary>
    public readonly UbiProperty DesactiveParClientProperty;

    /// <summary>
    /// Property ForceEDIProperty - 'Force EDI'
    /// </summary>
    public readonly UbiProperty ForceEDIProperty;

    /// <summary>
    /// Property TypeClientProperty - 'Type client'
    /// </summary>
    public readonly UbiProperty TypeClientProperty;

    /// <summary>
    /// Property IDProduitISISProperty - 'ID Produit ISIS'
    /// </summary>
    public readonly UbiProperty IDProduitISISProperty;

    /// <summary>
    /// Property CodeProduitISISProperty - 'Code Produit ISIS'
    /// </summary>
    public readonly UbiProperty CodeProduitISISProperty;

    /// <summary>
    /// Property IsisFacturationsProperty - 'Facturations ISIS'
    /// </summary>
    public readonly UbiProperty IsisFacturationsProperty;

    /// <summary>
    /// Property ClientPaieProperty - 'Client paie'
    /// </summary>
    public readonly UbiProperty ClientPaieProperty;

    /// <summary>
    /// Property MigrationControleurProperty - 'Contrôleur de migration CIEL'
    /// </summary>
    public readonly UbiProperty MigrationControleurProperty;

    /// <summary>
    /// Property ClientCielProperty - 'Client CIEL'
    /// </summary>
    public readonly UbiProperty ClientCielProperty;

      #endregion Property references

      #region Index references

    /// <summary>
    /// Index IdxIsisClientCielIndex
    /// </summary>
    public readonly UbiIndex IdxIsisClientCielIndex;

    /// <summary>
    /// Index IdxClientPaieIndex
    /// </summary>
    public readonly UbiIndex IdxClientPaieIndex;

      #endregion Index references

    #region Constructors



    /// <summary>Constructeur Protected.</summary>
    /// <param name="world">Contexte du modèle.</param>
    /// <param name="type">Classe de la définition.</param>
    /// <param name="name">Nom de la définition.</param>
    protected IsisProduitModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "IsisProduit")
    {
    IDContratProperty = new UbiProperty(this, "IDContrat", UbiInteger.Int64Domain, UbiProperty.Flags.FullyMaterialized);
    // Make(15, Ge, ...) sets the string domain's length to 15 and its comparison mode to Ge. The
    // same domain is used for CodeProduitISIS.
    CodeProduitProperty = new UbiProperty(this, "CodeProduit", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Ge, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.FullyMaterialized);
    DateReferencementProperty = new UbiProperty(this, "DateReferencement", UbiDate.DefaultDomain);
    DateDebutContratProperty = new UbiProperty(this, "DateDebutContrat", UbiDate.DefaultDomain);
    DateFinContratProperty = new UbiProperty(this, "DateFinContrat", UbiDate.DefaultDomain);
    TypeContratProperty = new UbiProperty(this, "TypeContrat", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeContratEnum), false), UbiProperty.Flags.FullyMaterialized);
    QuantiteProperty = new UbiProperty(this, "Quantite", UbiInteger.Int32Domain, UbiProperty.Flags.FullyMaterialized);
    AbandonProperty = new UbiProperty(this, "Abandon", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    DateAbandonProperty = new UbiProperty(this, "DateAbandon", UbiDate.DefaultDomain);
    SuppressionContratProperty = new UbiProperty(this, "SuppressionContrat", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    StatutProperty = new UbiProperty(this, "Statut", UbiCSharpEnum.Domain.MakeDomain(typeof(StatutClientEsolutionEnum), false), UbiProperty.Flags.FullyMaterialized);
    NombreSalariePresentProperty = new UbiProperty(this, "NombreSalariePresent", UbiInteger.Int32Domain, UbiProperty.Flags.FullyMaterialized);
    NombreBulletinsProperty = new UbiProperty(this, "NombreBulletins", UbiInteger.Int32Domain, UbiProperty.Flags.FullyMaterialized);
    IDProduitProperty = new UbiProperty(this, "IDProduit", UbiInteger.Int64Domain, UbiProperty.Flags.FullyMaterialized);
    // Non-nullable identifier of the owning Ciel customer. Together with InstanceId it forms the
    // unique IdxIsisClientCiel index that the ClientCiel relation resolves through.
    IdIsisClientCielProperty = new UbiProperty(this, "IdIsisClientCiel", UbiGuid.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    // Nullable Guid domain, unlike IdIsisClientCiel. A product may have no payroll-customer link,
    // and the upgrade patch below turns empty identifiers into this null.
    IdClientPaieProperty = new UbiProperty(this, "IdClientPaie", UbiGuid.NullableDomain);
    IDClientProperty = new UbiProperty(this, "IDClient", UbiInteger.Int64Domain, UbiProperty.Flags.FullyMaterialized);
    TypeAbonnementProperty = new UbiProperty(this, "TypeAbonnement", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeAbonnementEnum), false), UbiProperty.Flags.FullyMaterialized);
    DepassementBoiteConfirmeProperty = new UbiProperty(this, "DepassementBoiteConfirme", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    ForceAutorisationProperty = new UbiProperty(this, "ForceAutorisation", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    // Despite the "Nombre" name, this property uses a Boolean domain, as does
    // NombreDeBulletinsEnvoye.
    NombreDeSalariesEnvoyeProperty = new UbiProperty(this, "NombreDeSalariesEnvoye", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    SupprimeIsisProperty = new UbiProperty(this, "SupprimeIsis", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    MigrationCielProperty = new UbiProperty(this, "MigrationCiel", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeMigrationEnum), false), UbiProperty.Flags.FullyMaterialized);
    // Volatile and marked as a result, so this 100-character string is computed rather than stored
    // as an input field.
    DateCreationAsStringProperty = new UbiProperty(this, "DateCreationAsString", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Eq, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.Volatile);
    DateCreationAsStringProperty.SetIsResult();
    // Nullable as well. The matching MigrationControleur relation carries NoFK, so no foreign key
    // is declared for this link.
    IdMigrationControleurProperty = new UbiProperty(this, "IdMigrationControleur", UbiGuid.NullableDomain);
    MailMigrationEnvoyeProperty = new UbiProperty(this, "MailMigrationEnvoye", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    // Volatile result flag. Unlike DateCreationAsString, it is also fully materialized.
    BoiteParBulletinsProperty = new UbiProperty(this, "BoiteParBulletins", UbiBoolean.DefaultDomain, UbiProperty.Flags.Volatile|UbiProperty.Flags.FullyMaterialized);
    BoiteParBulletinsProperty.SetIsResult();
    BoiteAnnuelleProperty = new UbiProperty(this, "BoiteAnnuelle", UbiBoolean.DefaultDomain, UbiProperty.Flags.Volatile|UbiProperty.Flags.FullyMaterialized);
    BoiteAnnuelleProperty.SetIsResult();
    SpecifiqueAvivaProperty = new UbiProperty(this, "SpecifiqueAviva", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    NombreDeBulletinsEnvoyeProperty = new UbiProperty(this, "NombreDeBulletinsEnvoye", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    DesactiveParClientProperty = new UbiProperty(this, "DesactiveParClient", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    ForceEDIProperty = new UbiProperty(this, "ForceEDI", UbiBoolean.DefaultDomain, UbiProperty.Flags.FullyMaterialized);
    TypeClientProperty = new UbiProperty(this, "TypeClient", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeClientEnum), false), UbiProperty.Flags.FullyMaterialized);
    IDProduitISISProperty = new UbiProperty(this, "IDProduitISIS", UbiInteger.Int64Domain, UbiProperty.Flags.FullyMaterialized);
    CodeProduitISISProperty = new UbiProperty(this, "CodeProduitISIS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Ge, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.FullyMaterialized);
    // The collection is filled from the IdxIsisProduit index of IIsisFacturation, matched on this
    // product's InstanceId. The "*" leaves the remaining key columns open.
    IsisFacturationsProperty = new UbiProperty(this, "IsisFacturations", UbiCollection.DefaultDomain, "IIsisFacturation.IdxIsisProduit(InstanceId,*)", UbiProperty.Flags.UsesSingleSideIndex);
    // Resolved through the primary key of IClientPaie using IdClientPaie. A null IdClientPaie
    // gives no linked object.
    ClientPaieProperty = new UbiProperty(this, "ClientPaie", UbiBaseObject.DefaultDomain, "IClientPaie.IdxPrimaryKey(IdClientPaie)");
    // The target type is named by string through a thunk, so this file needs no reference to the
    // Administration model at compile time.
    MigrationControleurProperty = new UbiProperty(this, "MigrationControleur", new UbiDomainThunk("AlteTra.Orchestra.Model.Administration.IUtilisateur"), "IUtilisateur.IdxPrimaryKey(IdMigrationControleur)", UbiProperty.Flags.NoFK);
    ClientCielProperty = new UbiProperty(this, "ClientCiel", UbiBaseObject.DefaultDomain, "IIsisClientCiel.IdxPrimaryKey(IdIsisClientCiel)", UbiProperty.Flags.FullyMaterialized);
    // Unique over (IdIsisClientCiel, InstanceId). Adding InstanceId lets several products share
    // one Ciel customer.
    IdxIsisClientCielIndex = new UbiIndex(this, "IdxIsisClientCiel", new UbiProperty[] { IdIsisClientCielProperty, InstanceIdProperty}, true, true, "", true);
    // Non-unique, so many products may point to the same payroll customer, and many may have a
    // null link.
    IdxClientPaieIndex = new UbiIndex(this, "IdxClientPaie", new UbiProperty[] { IdClientPaieProperty}, false, true, "", true);
    IsEntity = true;
    HasCreateService = true;
    HasUpdateService = true;
    // IDProduit is declared as a secondary key, so product lookups can use it alongside
    // InstanceId.
    MakeSecondaryKey(new UbiProperty[] { IDProduitProperty}, true);
    // All three identifier columns reference the InstanceId of IPaieOrchestraTransactable, so each
    // must hold the InstanceId of an existing transactable object or be null where the domain
    // allows it.
    IdIsisClientCielProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
    IdClientPaieProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
    IdMigrationControleurProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(WorldObject, "IPaieOrchestraTransactable", "InstanceId")};
    TableName = "IsisProduit";

    // Hook for hand-written initialisation. It runs last, after every property, index and key has
    // been defined.
    ConstructorUserCode();
    }
    #endregion Constructors

    /// <summary>
    /// Create a new collection instance.
    /// </summary>
    public UbiList<IIsisProduit> NewCollection() { return (UbiList<IIsisProduit>)base.NewCollection(); }
    /// <summary>
    /// Create a new collection.
    /// </summary>
    /// <param name="contents">Array of initial elements only accessed by reference. Null for empty collection.</param>
    /// <param name="sortExpressions">Array of the expressions used to sort elements. Null for key expression.</param>
    /// <param name="sortBits">The sort bits corresponding to expressions.</param>
    /// <param name="restrictingValues">Array of the restricting value(s) used to qualify participating object.</param>
    /// <param name="readOnly">true if the collection is read-only.</param>
    public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
    {
      // Builds a typed list, so the untyped overload and the typed NewCollection() both produce
      // UbiList<IIsisProduit>.
      return new UbiList<IIsisProduit>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
    }


    /// <summary>
    /// Returns the default model registration key.
    /// </summary>
    protected override string GetDefaultRegistrationKey()
    {
      // The registration key is the interface name, not the model class name, so lookups by
      // IIsisProduit find this model.
      return "AlteTra.Orchestra.Model.IsisCiel.IIsisProduit";
    }



    /// <summary>
    /// Returns the resource manager
    /// </summary>
    public override System.Resources.ResourceManager GetResourceManager()
    {
      // Labels and localized texts come from the shared IsisCiel base resources rather than from a
      // resource file specific to this model.
      return IsisCielBaseStrings.ResourceManager;
    }



    /// <summary>
    /// Returns true if the model defines patching code for the schema which origin information is passed.
    /// </summary>
    /// <param name="fromInfo">Represents the origin information</param>
    protected override bool DefinesUserDefinedSchemaPatch(IUbiInformation fromInfo)
    {
      // A patch is reported only when the stored schema is older than the current metamodel. An
      // equal or newer version skips UserDefinedSchemaPatch.
      return fromInfo.VelnefenMetaModelVersion < WorldObject.VelnefenMetaModelVersion;
    }

    /// <summary>
    /// Implements patching code for the schema which origin information is passed.
    /// </summary>
    /// <param name="fromInfo">Represents the origin information</param>
    /// <param name="cnx">The SQL Connection</param>
    /// <param name="cache">The meta cache (as opposed to the data cache)</param>
    /// <param name="tableName">The table name when the schema is single</param>
    /// <param name="sqlCommands">A list where to push custom sql commands</param>
    protected override void UserDefinedSchemaPatch(IUbiInformation fromInfo, UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
    {
      // The base patch runs first, so its schema changes are in place before the product records
      // are read and rewritten.
      base.UserDefinedSchemaPatch(fromInfo, cnx, cache, tableName, sqlCommands);
      // The data manager is taken from the meta cache. The cast assumes that cache's main manager
      // is the payroll orchestra manager, and it throws if it is not.
      IPaieOrchestraMainManager mm = (IPaieOrchestraMainManager)cache.MainManager;
      // Runs only for databases whose metamodel version is below 60. Later schemas are assumed to
      // have no empty-identifier links left, so this pass is skipped for them.
      if (fromInfo.VelnefenMetaModelVersion < 60)
      {
        using (UbiTransactionScope tx = new UbiTransactionScope(mm))
        {
          // Every product is loaded and checked, so the cost grows with the table size. When the
          // manager returns no products, only an empty transaction is committed.
          foreach (IIsisProduit produit in mm.IsisCielManager.GetAllIsisProduits())
            if (produit.IdClientPaie ==  Guid.Empty)
              produit.IdClientPaie = null;

          // Commits only after the whole loop has finished, so all the empty links are cleared
          // together. If a save fails, the scope is disposed without a commit, and none of the
          // changes are committed.
          tx.Commit();
        }
      }
    }

  #region User code

  /// <summary>
  /// User defined constructor code placeholder.
  /// </summary>
  private void ConstructorUserCode()
  {
  }

  #endregion User code

  } // Model
#endregion Model

}
