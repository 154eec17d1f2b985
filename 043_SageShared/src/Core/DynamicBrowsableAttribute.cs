/*
 * Dynamic attribute whose flags decide whether a property is browsable; with no names it reads the
 * owner's "<property>IsBrowsable" flag.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Property)]
  public class DynamicBrowsableAttribute : DynamicAttribute
  {
    public DynamicBrowsableAttribute (params string[] propertyNames)
      : base(propertyNames)
    {
    }

    public DynamicBrowsableAttribute ()
    {
    }

    public DynamicBrowsableAttribute (bool isDynamic)
      : base(isDynamic)
    {
    }

    protected override string AttributeName
    {
      get { return "Browsable"; }
    }

    /// <summary>
    /// Virtual, so a subclass can replace the reflection lookup with its own rule.
    /// </summary>
    public virtual bool IsBrowsable (string propertyName, object propertyOwner)
    {
      return IsEnabled(propertyName, propertyOwner);
    }
  }
}
