/*
 * Presents a kernel property through the meta-model property and naming interfaces, mostly by
 * forwarding; the domain is mapped through the meta-model on each read.
 */
using Sage.Shared.MetaModel;

namespace Valdera.Kernel.Meta
{
  internal class UbiAisProperty : IMetaProperty, IMetaNamed
  {
    private readonly UbiSharedMeta _metaModel;

    internal UbiAisProperty(UbiSharedMeta metaModel, UbiProperty property)
    {
      _metaModel = metaModel;
      Property = property;
    }

    internal UbiProperty Property { get; }

    #region Implementation of IMetaProperty
    public bool IsReadOnly
    {
      get { return Property.IsReadOnly; }
    }
    public bool IsPrimaryIdentity
    {
      // Primary identity here means the property is part of the primary key.
      get { return Property.BelongsToPrimaryKey; }
    }
    public IMetaDomain Domain
    {
      get { return _metaModel.MapDomain(Property.Domain); }
    }
    public bool IsRequired
    {
      // A property counts as required only when it is edit-mandatory and writable; a mandatory
      // read-only property reports false.
      get { return Property.IsEditMandatory && !Property.IsReadOnly; }
    }
    public bool IsCompositionLink
    {
      get { return Property.IsVitalRelationship; }
    }
    public string DisplayName
    {
      get { return Property.DisplayName; } 
    }
    #endregion

    #region Implementation of IMetaNamed
    public string Name
    {
      get { return Property.Name; }
    }

    #endregion
  }
}
