/*
 * Extends property lookup with dotted paths into nested objects, where underscores count as dots,
 * so "Address_City" becomes "Address.City". The part before the first dot is found here, its
 * type's UbiClass supplies the child properties, the rest is found there, and the result is
 * wrapped in a UbiChildDescriptor.
 */
namespace Valdera.Kernel.Meta {
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;

  public class UbiPropertyDescriptorCollection : PropertyDescriptorCollection {
    public UbiPropertyDescriptorCollection()
      : base(null) { }

    public UbiPropertyDescriptorCollection(PropertyDescriptor[] properties)
      : base(properties) { }

    public UbiPropertyDescriptorCollection(PropertyDescriptor[] properties, bool readOnly)
      : base(properties, readOnly) { }

    public override PropertyDescriptor Find(string name, bool ignoreCase) {
      name = name.Replace("_", ".");

      int index = name.IndexOf(".");
      if (index >= 0) {
        string childName = name.Substring(0, index);  // the sub object
        name = name.Substring(index + 1); // the child object

        PropertyDescriptor childDesc = base.Find(childName, ignoreCase);
        if (childDesc == null) return null;
        var childClass = (UbiClass)UbiDomain.ForType(childDesc.PropertyType);
        object instance = null;
        if (childClass is UbiBaseObject.Factory) {
          // A factory class is asked for its properties through a fresh instance created with no
          // main manager.
          instance = ((UbiBaseObject.Factory)childClass).NewInstance((UbiMainManager)null);
        }

        PropertyDescriptorCollection childProps = childClass.GetProperties(instance);
        PropertyDescriptor desc = childProps.Find(name, ignoreCase);
        return new UbiChildDescriptor(desc, childDesc);
      }

      return base.Find(name, ignoreCase);
    }
  }
}
