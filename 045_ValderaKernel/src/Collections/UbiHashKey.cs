/*
 * Builds hash-table keys from one or more values so that strings match without regard to case and
 * null becomes a placeholder. A single value comes back as its normalized self. Several values are
 * wrapped in a UbiHashKey whose equality and hash code compare the normalized array element by
 * element.
 */
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System;

namespace Valdera.Kernel.Collections
{
  public sealed class UbiHashKey : UbiValue
  {
    private readonly object[] _values;

    private UbiHashKey(object[] values) => this._values = values;

    public override int GetHashCode() => UbiArray.ValuesHashCode(this._values);

    public override bool Equals(object obj)
    {
      return !(obj is UbiHashKey ubiHashKey) ? false : UbiArray.AreValuesEqual(this._values, ubiHashKey._values);
    }

    public static object Normalize(object val)
    {
      if (val is string str)
        return str.ToUpper();
      return val == null ? UbiObject.NullPlaceholder : val;
    }

    public static object Make(object[] values)
    {
      if (values.Length == 1)
        return UbiHashKey.Normalize(values[0]);
      object[] values1 = new object[values.Length];
      for (int index = 0; index < values.Length; ++index)
        values1[index] = UbiHashKey.Normalize(values[index]);
      return new UbiHashKey(values1);
    }

    internal static object BuildLocalKey(UbiBaseObject.Factory factory, object[] valuesOfPK)
    {
      // A GUID key is used raw and is not normalized. Other keys get the factory name in front, so
      // equal key values from two factories still give different keys.
      if (factory.UseGuidAsPK)
        return valuesOfPK[0];
      object[] values = new object[valuesOfPK.Length + 1];
      values[0] = factory.Name;
      Array.Copy(valuesOfPK, 0, values, 1, valuesOfPK.Length);
      return UbiHashKey.Make(values);
    }
  }
}
