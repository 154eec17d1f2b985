/*
 * Presents a property of a nested object as if it were a property of the outer component. _subDesc
 * reads the nested object from the component, and _propertyDesc is then applied to that object.
 * Name, display name, category, description, types and read-only state all come from
 * _propertyDesc. If the nested object is null, reads return null or false and ResetValue and
 * SetValue do nothing.
 */
namespace Valdera.Kernel.Meta {
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;

  public class UbiChildDescriptor : PropertyDescriptor {
    private readonly PropertyDescriptor _subDesc;
    private readonly PropertyDescriptor _propertyDesc;

    /// <summary>
    /// The base descriptor takes the inner property's name and no attributes, so propertyDesc must
    /// not be null here.
    /// </summary>
    public UbiChildDescriptor(PropertyDescriptor propertyDesc, PropertyDescriptor subDesc)
      : base(propertyDesc.Name, null) {
      _propertyDesc = propertyDesc;
      _subDesc = subDesc;
    }

    public override String DisplayName {
      get { return _propertyDesc.DisplayName; }
    }

    public override String Category {
      get { return _propertyDesc.Category; }
    }

    public override String Description {
      get { return _propertyDesc.Description; }
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override Type ComponentType {
      get { return _propertyDesc.ComponentType; }
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override bool IsReadOnly {
      get { return _propertyDesc.IsReadOnly; }
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override Type PropertyType {
      get { return _propertyDesc.PropertyType; }
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override bool CanResetValue(object component) {
      object inst = FindInstance(component);
      if (inst == null) {
        return false;
      }

      return _propertyDesc.CanResetValue(inst);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override object GetValue(object component) {
      object inst = FindInstance(component);
      // A missing nested object reads as null rather than throwing, so callers cannot tell it
      // apart from a null property value.
      if (inst == null) {
        return null;
      }

      return _propertyDesc.GetValue(inst);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override void ResetValue(object component) {
      object inst = FindInstance(component);
      if (inst == null) {
        return;
      }

      _propertyDesc.ResetValue(inst);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override void SetValue(object component, object value) {
      object inst = FindInstance(component);
      // Writes are dropped without error when there is no nested object to receive them.
      if (inst == null) {
        return;
      }

      _propertyDesc.SetValue(inst, value);
    }

    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public override bool ShouldSerializeValue(object component) {
      object inst = FindInstance(component);
      if (inst == null) {
        return false;
      }

      return _propertyDesc.ShouldSerializeValue(inst);
    }

    [SuppressMessage("Microsoft.Usage", "CA1801: Review unused parameters", MessageId = "source")]
    private object FindInstance(object source) {
      return _subDesc.GetValue(source);
    }
  }
}
