/*
 * Adapts an ICacheObjectView for data binding: Key and Count read and write through the stored
 * model, and return an empty string or zero when it is null.
 */
using Sage.Components.Tenant.Model.Application;
using Valdera.Kernel.DataBinding;

#nullable disable
namespace DeclarationsSociales.Sources
{
  [UbiDataBindingFactoryName("ICacheObjectView")]
  public class CacheObjectViewBindingDto : PaieOrchestraDataBindingDto
  {
    /// <summary>
    /// The view is cast to PaieOrchestraSerializableObject for the base, so an implementation of
    /// any other type throws InvalidCastException.
    /// </summary>
    public CacheObjectViewBindingDto(ICacheObjectView iCacheObjectView)
      : base((AlteTra.Orchestra.Model.Main.PaieOrchestraSerializableObject) iCacheObjectView)
    {
    }

    private ICacheObjectView CacheObjectViewInstance
    {
      get => (ICacheObjectView) this.ModelDto;
    }

    public string Key
    {
      get => this.CacheObjectViewInstance?.Key ?? "";
      set => this.CacheObjectViewInstance.Key = value;
    }
    public int Count
    {
      get => this.CacheObjectViewInstance == null ? 0 : this.CacheObjectViewInstance.Count;
      set => this.CacheObjectViewInstance.Count = value;
    }
  }
}
