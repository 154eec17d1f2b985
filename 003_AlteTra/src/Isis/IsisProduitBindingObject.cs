/*
 * Wraps an IIsisProduit, held by the base class as its Transactable, so data-binding controls can
 * read and edit its fields as flat properties and reach its related objects. Almost every getter
 * checks IsisProduitInstance for null and then returns a fixed default: 0, an empty string, null,
 * false, Guid.Empty or a chosen enum member. Setters write straight to the bound instance, so they
 * need a product to be bound first. Related objects are rebuilt as UbiDataBindingLinkProperty
 * lists on each read, each list carrying a factory that creates a new bound object. SelectObject,
 * IsPrimaryKeyInValues and CreateObject connect the binding layer to IsisCielManager through the
 * InstanceId key.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.IsisCiel;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Orchestra.DataBindings.Model;
using DeclarationsSociales;
using DeclarationsSociales.Objects;
using DeclarationsSocialesProtocolGenerated;

namespace Isis
{
  /// <summary>
  /// Generated from Class Business IsisProduit
  /// </summary>
  /// 
  [Serializable]
  [UbiDataBindingManagerType(typeof(IsisProduitBindingManager))]
  [UbiDataBindingFactoryName("IIsisProduit")]
  public sealed class IsisProduitBindingObject : PaieOrchestraDataBindingObject
  {
    #region Constructors
    /// <summary>
    /// Constructors
    /// </summary>
    public IsisProduitBindingObject ()
      : base ()
    {
    }
    #endregion

    #region Accesseurs d'objets connexes (Elements vers la racine)

    /// <summary>
    /// Accesseur du code client
    /// </summary>
    public string CodeClient
    {
      // Returns null rather than an empty string when no product is bound. Otherwise it reads the
      // code from the product's ClientCiel, which is dereferenced directly and so is expected to
      // be set. CodeClientISIS and RaisonSociale below follow the same pattern.
      get
      {
        if (this.IsisProduitInstance == null)
        {
          return null;
        }
        return this.IsisProduitInstance.ClientCiel.CodeClient;
      }
    }

    /// <summary>
    /// Accesseur du code client ISIS
    /// </summary>
    public string CodeClientISIS
    {
      get
      {
        if (this.IsisProduitInstance == null)
        {
          return null;
        }
        return this.IsisProduitInstance.ClientCiel.CodeClientISIS;
      }
    }

    /// <summary>
    /// Accesseur pour la raison sociale du client 
    /// </summary>
    public string RaisonSociale
    {
      get
      {
        if (this.IsisProduitInstance == null)
        {
          return null;
        }
        return this.IsisProduitInstance.ClientCiel.RaisonSociale;
      }
    }
    #endregion

    #region IsisProduit Instance
    /// <summary>
    /// The "as" cast yields null both when no transactable is set and when the transactable is not
    /// an IIsisProduit. Every field getter below relies on that null to return its default instead
    /// of throwing.
    /// </summary>
    public IIsisProduit IsisProduitInstance
    {
      get
      {
        return this.Transactable as IIsisProduit;
      }
    }
    #endregion

    #region IsisProduit Fields

    /// <summary>
    /// The getter falls back to 0 when no product is bound. The setter has no such check and needs
    /// IsisProduitInstance to be non-null.
    /// </summary>
    public long IDContrat
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IDContrat : 0; }
      set { this.IsisProduitInstance.IDContrat = value; }
    }

    public string CodeProduit
    {
      // With no product bound this returns an empty string, whereas CodeClient above returns null
      // in the same case.
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.CodeProduit : ""; }
      set { this.IsisProduitInstance.CodeProduit = value; }
    }

    public DateTime? DateReferencement
    {
      // The model value goes through UbiDate.ToNullableDateTime on read and
      // UbiDate.FromNullableDateTime on write, so bound controls see a DateTime?. Null is also
      // returned when no product is bound. The other date properties use the same pair.
      get { return this.IsisProduitInstance != null ? UbiDate.ToNullableDateTime(this.IsisProduitInstance.DateReferencement) : null; }
      set { this.IsisProduitInstance.DateReferencement = UbiDate.FromNullableDateTime(value); }
    }

    public DateTime? DateDebutContrat
    {
      get { return this.IsisProduitInstance != null ? UbiDate.ToNullableDateTime(this.IsisProduitInstance.DateDebutContrat) : null; }
      set { this.IsisProduitInstance.DateDebutContrat = UbiDate.FromNullableDateTime(value); }
    }

    public DateTime? DateFinContrat
    {
      get { return this.IsisProduitInstance != null ? UbiDate.ToNullableDateTime(this.IsisProduitInstance.DateFinContrat) : null; }
      set { this.IsisProduitInstance.DateFinContrat = UbiDate.FromNullableDateTime(value); }
    }

    public TypeContratEnum TypeContrat
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.TypeContrat : default(TypeContratEnum); }
      set { this.IsisProduitInstance.TypeContrat = value; }
    }

    public string TypeContratLocalizedLabel
    {
      // The label is computed from the TypeContrat property rather than from the instance. With no
      // product bound, it therefore gives the label of default(TypeContratEnum) rather than null.
      get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.TypeContrat); }
    }

    public int Quantite
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.Quantite : 0; }
      set { this.IsisProduitInstance.Quantite = value; }
    }

    public bool Abandon
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.Abandon : false; }
      set { this.IsisProduitInstance.Abandon = value; }
    }

    public DateTime? DateAbandon
    {
      get { return this.IsisProduitInstance != null ? UbiDate.ToNullableDateTime(this.IsisProduitInstance.DateAbandon) : null; }
      set { this.IsisProduitInstance.DateAbandon = UbiDate.FromNullableDateTime(value); }
    }

    public bool SuppressionContrat
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.SuppressionContrat : false; }
      set { this.IsisProduitInstance.SuppressionContrat = value; }
    }

    public StatutClientEsolutionEnum Statut
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.Statut : default(StatutClientEsolutionEnum); }
      set { this.IsisProduitInstance.Statut = value; }
    }

    public string StatutLocalizedLabel
    {
      get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.Statut); }
    }

    public int NombreSalariePresent
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.NombreSalariePresent : 0; }
      set { this.IsisProduitInstance.NombreSalariePresent = value; }
    }

    public int NombreBulletins
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.NombreBulletins : 0; }
      set { this.IsisProduitInstance.NombreBulletins = value; }
    }

    public long IDProduit
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IDProduit : 0; }
      set { this.IsisProduitInstance.IDProduit = value; }
    }

    public Guid IdIsisClientCiel
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IdIsisClientCiel : Guid.Empty; }
      set { this.IsisProduitInstance.IdIsisClientCiel = value; }
    }

    public Guid? IdClientPaie
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IdClientPaie : null; }
      set { this.IsisProduitInstance.IdClientPaie = value; }
    }

    public long IDClient
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IDClient : 0; }
      set { this.IsisProduitInstance.IDClient = value; }
    }

    public TypeAbonnementEnum TypeAbonnement
    {
      // An unbound object reports TypeAbonnementEnum.Sans explicitly rather than
      // default(TypeAbonnementEnum), unlike TypeContrat, Statut and TypeClient.
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.TypeAbonnement : TypeAbonnementEnum.Sans; }
      set { this.IsisProduitInstance.TypeAbonnement = value; }
    }

    public string TypeAbonnementLocalizedLabel
    {
      // Because this goes through the TypeAbonnement property, an unbound object gets the label of
      // Sans.
      get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.TypeAbonnement); }
    }

    public bool DepassementBoiteConfirme
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.DepassementBoiteConfirme : false; }
      set { this.IsisProduitInstance.DepassementBoiteConfirme = value; }
    }

    public bool ForceAutorisation
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.ForceAutorisation : false; }
      set { this.IsisProduitInstance.ForceAutorisation = value; }
    }

    public bool NombreDeSalariesEnvoye
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.NombreDeSalariesEnvoye : false; }
      set { this.IsisProduitInstance.NombreDeSalariesEnvoye = value; }
    }

    public bool SupprimeIsis
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.SupprimeIsis : false; }
      set { this.IsisProduitInstance.SupprimeIsis = value; }
    }

    public TypeMigrationEnum MigrationCiel
    {
      // With no product bound this reports MigrationNonFaite, the same state that
      // IsisProduitBindingManager.SelectIsisProduitPourMigrationAFaire looks for on the model.
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.MigrationCiel : TypeMigrationEnum.MigrationNonFaite; }
      set { this.IsisProduitInstance.MigrationCiel = value; }
    }

    public string MigrationCielLocalizedLabel
    {
      get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.MigrationCiel); }
    }

    public string DateCreationAsString
    {
      // Read-only: the text comes from the model as is, and an empty string is returned when
      // nothing is bound.
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.DateCreationAsString : ""; }
    }

    public Guid? IdMigrationControleur
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IdMigrationControleur : null; }
      set { this.IsisProduitInstance.IdMigrationControleur = value; }
    }

    public bool MailMigrationEnvoye
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.MailMigrationEnvoye : false; }
      set { this.IsisProduitInstance.MailMigrationEnvoye = value; }
    }

    public bool BoiteParBulletins
    {
      // BoiteParBulletins and BoiteAnnuelle have no setter, so binding can only display them.
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.BoiteParBulletins : false; }
    }

    public bool BoiteAnnuelle
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.BoiteAnnuelle : false; }
    }

    public bool SpecifiqueBellalin
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.SpecifiqueBellalin : false; }
      set { this.IsisProduitInstance.SpecifiqueBellalin = value; }
    }

    public bool NombreDeBulletinsEnvoye
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.NombreDeBulletinsEnvoye : false; }
      set { this.IsisProduitInstance.NombreDeBulletinsEnvoye = value; }
    }

    public bool DesactiveParClient
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.DesactiveParClient : false; }
      set { this.IsisProduitInstance.DesactiveParClient = value; }
    }

    public bool ForceEDI
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.ForceEDI : false; }
      set { this.IsisProduitInstance.ForceEDI = value; }
    }

    public TypeClientEnum TypeClient
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.TypeClient : default(TypeClientEnum); }
      set { this.IsisProduitInstance.TypeClient = value; }
    }

    public string TypeClientLocalizedLabel
    {
      get { return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(this.TypeClient); }
    }

    public long IDProduitISIS
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.IDProduitISIS : 0; }
      set { this.IsisProduitInstance.IDProduitISIS = value; }
    }

    public string CodeProduitISIS
    {
      get { return this.IsisProduitInstance != null ? this.IsisProduitInstance.CodeProduitISIS : ""; }
      set { this.IsisProduitInstance.CodeProduitISIS = value; }
    }

    public IsisFacturationBindingObject NewIsisFacturations()
    {
      // Creates a new facturation through IsisFacturationBindingObject.CreateObject and binds it
      // to a fresh binding object.
      IsisFacturationBindingObject newItem = new IsisFacturationBindingObject();
      newItem.SetBusinessObject(newItem.CreateObject());

      // Links the new facturation to this product by its InstanceId. The item is not added to any
      // list here. This method is the factory handed to the IsisFacturations link property.
      newItem.IdIsisProduit = this.InstanceId;
      return newItem;
    }

    public UbiDataBindingLinkProperty<IsisFacturationBindingObject> IsisFacturations
    {
      get
      {
        // A new link property is built on every read. Items added to an earlier result are
        // therefore not kept by this getter, and only the product's current IsisFacturations come
        // back.
        UbiDataBindingLinkProperty<IsisFacturationBindingObject> isisFacturations = new UbiDataBindingLinkProperty<IsisFacturationBindingObject>(new UbiDataBindingLinkProperty<IsisFacturationBindingObject>.NewDataBindingObject(NewIsisFacturations));

        // With no product or a null collection, the list is returned empty but still carries the
        // NewIsisFacturations factory.
        if (this.IsisProduitInstance != null)
        {
          if (this.IsisProduitInstance.IsisFacturations != null)
          {
            foreach (IIsisFacturation entry in this.IsisProduitInstance.IsisFacturations)
            {
              // Each IIsisFacturation gets its own new binding object. For example, a product with
              // three facturations yields a list of three wrappers.
              IsisFacturationBindingObject value = new IsisFacturationBindingObject();
              value.SetBusinessObject(entry);
              isisFacturations.Add(value);
            }
          }
        }
        return isisFacturations;
      }
    }

    private ClientPaieBindingObject NewClientPaie()
    {
      ClientPaieBindingObject newItem = new ClientPaieBindingObject();
      // The created client paie is only bound. Unlike NewIsisFacturations, it is given no
      // reference back to this product.
      newItem.SetBusinessObject(newItem.CreateObject());
      return newItem;
    }

    public UbiDataBindingLinkProperty<ClientPaieBindingObject> ClientPaie
    {
      get
      {
        // The single ClientPaie reference is exposed as a link list holding zero or one item, so
        // list-based binding controls can show it.
        UbiDataBindingLinkProperty<ClientPaieBindingObject> clientPaies = new UbiDataBindingLinkProperty<ClientPaieBindingObject>(new UbiDataBindingLinkProperty<ClientPaieBindingObject>.NewDataBindingObject(NewClientPaie));

        // The list stays empty when no product is bound or the product has no ClientPaie.
        if (this.IsisProduitInstance != null && this.IsisProduitInstance.ClientPaie != null)
        {
          ClientPaieBindingObject value = new ClientPaieBindingObject();
          value.SetBusinessObject(IsisProduitInstance.ClientPaie);
          clientPaies.Add(value);
        }
        return clientPaies;
      }
    }

    private UtilisateurBindingObject NewMigrationControleur()
    {
      UtilisateurBindingObject newItem = new UtilisateurBindingObject();
      newItem.SetBusinessObject(newItem.CreateObject());
      return newItem;
    }

    public UbiDataBindingLinkProperty<UtilisateurBindingObject> MigrationControleur
    {
      get
      {
        // Same zero-or-one list pattern as ClientPaie, wrapping the product's MigrationControleur
        // user in a UtilisateurBindingObject.
        UbiDataBindingLinkProperty<UtilisateurBindingObject> migrationControleurs = new UbiDataBindingLinkProperty<UtilisateurBindingObject>(new UbiDataBindingLinkProperty<UtilisateurBindingObject>.NewDataBindingObject(NewMigrationControleur));

        if (this.IsisProduitInstance != null && this.IsisProduitInstance.MigrationControleur != null)
        {
          UtilisateurBindingObject value = new UtilisateurBindingObject();
          value.SetBusinessObject(IsisProduitInstance.MigrationControleur);
          migrationControleurs.Add(value);
        }
        return migrationControleurs;
      }
    }

    private IsisClientCielBindingObject NewClientCiel()
    {
      IsisClientCielBindingObject newItem = new IsisClientCielBindingObject();
      newItem.SetBusinessObject(newItem.CreateObject());
      return newItem;
    }

    public UbiDataBindingLinkProperty<IsisClientCielBindingObject> ClientCiel
    {
      get
      {
        // Same zero-or-one list pattern. The CodeClient, CodeClientISIS and RaisonSociale
        // accessors above read this same ClientCiel directly from the model.
        UbiDataBindingLinkProperty<IsisClientCielBindingObject> clientCiels = new UbiDataBindingLinkProperty<IsisClientCielBindingObject>(new UbiDataBindingLinkProperty<IsisClientCielBindingObject>.NewDataBindingObject(NewClientCiel));

        if (this.IsisProduitInstance != null && this.IsisProduitInstance.ClientCiel != null)
        {
          IsisClientCielBindingObject value = new IsisClientCielBindingObject();
          value.SetBusinessObject(IsisProduitInstance.ClientCiel);
          clientCiels.Add(value);
        }
        return clientCiels;
      }
    }

    #endregion

    #region DataBinding
    public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
    {
      // Returns null when the keys have no InstanceId entry.
      if (!keys.Contains("InstanceId"))
      {
        return null;
      }
      // The direct cast needs a boxed Guid, and any other value type throws. The lookup matches
      // IsisProduitBindingManager.SelectObject.
      Guid instanceId = (Guid)keys["InstanceId"];
      return PaieOrchestraMainManager.IsisCielManager.GetIsisProduit(instanceId);
    }

    public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
    {
      // The Contains test short-circuits before the cast, so a missing key gives false without
      // reading a Guid. For example, {InstanceId = this.InstanceId} gives true, while another Guid
      // or an empty dictionary gives false.
      return values.Contains("InstanceId") && (Guid)values["InstanceId"] == this.InstanceId;
    }

    public override UbiTransactable CreateObject()
    {
      // Asks IsisCielManager for a new IIsisProduit. Callers then bind it with SetBusinessObject,
      // the same CreateObject-then-SetBusinessObject pairing the New… factories above use for
      // related objects.
      return PaieOrchestraMainManager.IsisCielManager.CreateIsisProduit();
    }

    #endregion
  }
}
