/*
 * Sealed dynamic attribute whose flags decide whether a property is read-only; with no names the
 * flag checked is "<property>IsReadOnly" on the owner.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class DynamicReadOnlyAttribute : DynamicAttribute
  {
    public DynamicReadOnlyAttribute (params string[] propertyNames)
      : base(propertyNames)
    {
    }

    public DynamicReadOnlyAttribute ()
    {
    }

    public DynamicReadOnlyAttribute (bool isDynamic)
      : base(isDynamic)
    {
    }

    protected override string AttributeName
    {
      get { return "ReadOnly"; }
    }

    /// <summary>
    /// True when any listed flag, after "!" inversion, is true; a missing flag property throws.
    /// </summary>
    public bool IsReadOnly (string propertyName, object propertyOwner)
    {
      return IsEnabled(propertyName, propertyOwner);
    }
  }
}
