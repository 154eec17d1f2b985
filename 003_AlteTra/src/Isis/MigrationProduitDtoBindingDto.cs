/*
 * Exposes an IMigrationProduitDto to data binding through properties that read and write the model
 * the base class keeps as ModelDto. The constructor casts the DTO to
 * PaieOrchestraSerializableObject before passing it on, so a non-null argument must also be of
 * that type or the cast throws. Getters return 0, an empty string or null when no model is held,
 * and setters write straight to the model, so they need it to be set.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

using AlteTra.Orchestra.Model.Main;
using AlteTra.Orchestra.Model.IsisCiel;

namespace Isis
{
  /// <summary>
  /// Data Transfer Object for business IMigrationProduitDto
  /// </summary>
  /// 
  [UbiDataBindingFactoryName("IMigrationProduitDto")]
  public class MigrationProduitDtoBindingDto : PaieOrchestraDataBindingDto
  {
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="iMigrationProduitDto"></param>
    public MigrationProduitDtoBindingDto(IMigrationProduitDto iMigrationProduitDto)
      : base((PaieOrchestraSerializableObject)iMigrationProduitDto)
    {
    }
    #endregion

    #region MigrationProduitDto Instance
    private IMigrationProduitDto MigrationProduitDtoInstance
    {
      get
      {
        // Direct cast: a ModelDto of another type throws InvalidCastException, while a null
        // ModelDto yields null, which the getters below check for.
        return (IMigrationProduitDto)this.ModelDto;
      }
    }
    #endregion

    #region fields
    public long IDProduit
    {
      get
      {
        // Falls back to 0 when no DTO is held. The setter has no such check.
        return this.MigrationProduitDtoInstance != null ? this.MigrationProduitDtoInstance.IDProduit : 0;
      }
      set
      {
        this.MigrationProduitDtoInstance.IDProduit = value;
      }
    }

    public string CodeClient
    {
      get
      {
        return this.MigrationProduitDtoInstance != null ? this.MigrationProduitDtoInstance.CodeClient : "";
      }
      set
      {
        this.MigrationProduitDtoInstance.CodeClient = value;
      }
    }

    public string RaisonSociale
    {
      get
      {
        return this.MigrationProduitDtoInstance != null ? this.MigrationProduitDtoInstance.RaisonSociale : "";
      }
      set
      {
        this.MigrationProduitDtoInstance.RaisonSociale = value;
      }
    }

    public System.DateTime? DateCreation
    {
      get
      {
        // The stored date passes through UbiDate.ToNullableDateTime on read and
        // UbiDate.FromNullableDateTime on write, so bound controls see a System.DateTime?.
        return this.MigrationProduitDtoInstance != null ? UbiDate.ToNullableDateTime(this.MigrationProduitDtoInstance.DateCreation) : null;
      }
      set
      {
        this.MigrationProduitDtoInstance.DateCreation = UbiDate.FromNullableDateTime(value);
      }
    }

    public string Controleur
    {
      get
      {
        return this.MigrationProduitDtoInstance != null ? this.MigrationProduitDtoInstance.Controleur : "";
      }
      set
      {
        this.MigrationProduitDtoInstance.Controleur = value;
      }
    }

    public string RapportInterne
    {
      get
      {
        return this.MigrationProduitDtoInstance != null ? this.MigrationProduitDtoInstance.RapportInterne : "";
      }
      set
      {
        this.MigrationProduitDtoInstance.RapportInterne = value;
      }
    }
    #endregion

  }
}
