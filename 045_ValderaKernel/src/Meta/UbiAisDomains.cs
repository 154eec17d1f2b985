/*
 * Adapts kernel collection and enum domains to the meta-model domain interfaces and converts
 * values in both directions. WrapValue turns a kernel value into what meta-model callers receive,
 * and UnwrapValue reverses it before a value reaches a kernel expression, as UbiAisExpression
 * does. Collection values become UbiAisInstanceCollection and unwrap back to the raw kernel
 * collection. Enum values pass through the domain's SQL value, with an empty string and a single
 * space swapped at the boundary.
 */
using System;
using System.Collections.Generic;
using Sage.Shared.MetaModel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
  internal class UbiAisCollectionDomain : UbiAisDomain, IMetaCollectionDomain
  {
    private readonly UbiSharedMeta _metaModel;
    private readonly UbiCollection.Domain _domain;

    internal UbiAisCollectionDomain(UbiSharedMeta metaModel, UbiCollection.Domain domain)
      : base(domain)
    {
      _metaModel = metaModel;
      _domain = domain;
    }

    internal override object WrapValue(object val)
    {
      if (val == null) return null;
      return new UbiAisInstanceCollection(_metaModel, (UbiCollection)val);
    }

    internal override object UnwrapValue(object val)
    {
      if (val == null) return null;
      return ((UbiAisInstanceCollection)val).Wrapped;
    }

    #region Implementation of IMetaCollectionDomain
    public IMetaDomain ElementDomain
    {
      get { return _metaModel.MapDomain(_domain.ElementDomain); }
    }
    #endregion
  }

  internal class UbiAisEnumDomain : UbiAisDomain, IMetaEnumDomain
  {
    private readonly UbiSharedMeta _metaModel;
    private readonly UbiEnum.Domain _domain;
    /// <summary>
    /// WrapValue turns an empty string into this single space, and UnwrapValue turns the single
    /// space back into an empty string.
    /// </summary>
    private const string _emptyValue = " ";

    internal UbiAisEnumDomain(UbiSharedMeta metaModel, UbiEnum.Domain domain)
      : base(domain)
    {
      _metaModel = metaModel;
      _domain = domain;
    }

    /// <summary>
    /// Same reference, including both null, counts as equal; one null counts as unequal; values
    /// that are not UbiAisEnumValue are unequal even when they match, since only wrapped enums are
    /// compared through the kernel domain.
    /// </summary>
    public override bool AreValuesEqual(object val1, object val2)
    {
      if (val1 == val2) return true;
      if (val1 == null) return false;
      if (val2 == null) return false;
      var wrapped1 = val1 as UbiAisEnumValue;
      var wrapped2 = val2 as UbiAisEnumValue;
      return wrapped1 != null && wrapped2 != null && _domain.AreValuesEqual(wrapped1.InternalEnum, wrapped2.InternalEnum);
    }

    public override object ConvertValue(object val)
    {
      // A null input takes the domain's default value; if base conversion does not give a UbiEnum,
      // the wrapper holds null.
      val = (val == null) ? _domain.DefaultValue : base.ConvertValue(val);
      return new UbiAisEnumValue(val as UbiEnum);
    }

    internal override object WrapValue(object val)
    {
      val = "".Equals(val) ? _emptyValue : val;
      // Returns the domain's SQL value rather than a UbiAisEnumValue, so ConvertValue and
      // WrapValue give callers different kinds of object.
      return _domain.ToSqlValue(val);
    }

    internal override object UnwrapValue(object val)
    {
      val = _emptyValue.Equals(val) ? "" : val;
      var metaVal = val as IMetaEnumValue;
      // Accepts either a meta-model enum value, whose Value is the SQL value, or a raw value; both
      // go through the kernel domain's ConvertValue.
      return metaVal != null ? _domain.ConvertValue(metaVal.Value) : _domain.ConvertValue(val);
    }

    #region Implementation of IMetaEnumDomain
    public System.Collections.ICollection Values
    {
      // A new wrapping collection is built on each read, over the domain's live Values.
      get { return new UbiAisEnumValueCollection(_metaModel, _domain.Values); }
    }
    #endregion
  }

  public class UbiAisEnumValue : IMetaEnumValue
  {
    internal UbiAisEnumValue(UbiEnum en)
    {
      InternalEnum = en;
    }

    internal UbiEnum InternalEnum { get; }

    public string Description
    {
      get { return InternalEnum.ToString(); }
    }

    public object Value
    {
      get { return InternalEnum.SqlValue; }
    }
  }
}
