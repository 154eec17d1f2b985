/*
 * Base for property attributes whose on/off state is read at run time from boolean properties of
 * the object that owns the decorated property. A derived attribute supplies AttributeName, and its
 * public check passes the decorated property's name and its owner to IsEnabled. IsEnabled then
 * reads the named flags from the owner by reflection.
 */
namespace Sage.Shared.Core
{
  using System;

  public abstract class DynamicAttribute : Attribute
  {
    /// <summary>
    /// Resolves to the params overload with a null array, so IsDynamic becomes true and IsEnabled
    /// falls back to the naming convention.
    /// </summary>
    protected DynamicAttribute ()
      : this(null)
    {
    }

    protected DynamicAttribute (bool isDynamic)
    {
      IsDynamic = isDynamic;
    }

    protected DynamicAttribute (params string[] propertyNames)
      : this(true)
    {
      PropertyNames = propertyNames;
    }

    protected abstract string AttributeName { get; }

    protected string[] PropertyNames { get; }

    public bool IsDynamic { get; }

    protected bool IsEnabled (string propertyName, object propertyOwner)
    {
      string[] propertyNames;
      
      // With no names given, one flag is derived: for AttributeName "ReadOnly" and property
      // "Price", the flag read is "PriceIsReadOnly".
      if (PropertyNames == null || PropertyNames.Length == 0)
      {
        propertyNames = new string[] {propertyName + "Is" + AttributeName};
      }
      else
      {
        propertyNames = PropertyNames;
      }

      foreach (string testPropertyName in propertyNames)
      {
        bool invertValue;
        string actualTestPropertyName;

        // A leading "!" negates the flag, so "!IsLocked" counts as enabled when IsLocked is false.
        if (testPropertyName.StartsWith("!"))
        {
          invertValue = true;
          actualTestPropertyName = testPropertyName.Substring(1);
        }
        else
        {
          invertValue = false;
          actualTestPropertyName = testPropertyName;
        }

        Type propertyOwnerType = propertyOwner.GetType();
        System.Reflection.PropertyInfo propInfo = null;

        // Walks up the base types because GetProperty on a derived type does not return private
        // properties declared on a base class.
        while (propInfo == null && propertyOwnerType != null)
        {
          propInfo = propertyOwnerType.GetProperty(actualTestPropertyName,
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
            System.Reflection.BindingFlags.NonPublic);
          propertyOwnerType = propertyOwnerType.BaseType;
        }

        if (propInfo == null)
        {
          throw new Exception("Property '" + actualTestPropertyName + "' is missing on type '" +
                              propertyOwner.GetType().FullName + "' to determine the '" + AttributeName +
                              " status of property '" + propertyName + "'");
        }
        else
        {
          // The flags are ORed: the first true value returns at once. A flag property that is not
          // bool makes this cast throw.
          bool value = (bool) propInfo.GetValue(propertyOwner, null);

          if (invertValue)
          {
            value = !value;
          }

          if (value)
          {
            return true;
          }
        }
      }

      return false;
    }
  }
}
