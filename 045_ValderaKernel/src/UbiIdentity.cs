namespace Valdera.Kernel
{
/// <summary>
/// Domain class used to model identity values
/// </summary>
public class UbiIdentity
{
  /// <summary>
  /// Needed for serializers that create the object before setting Value.
  /// </summary>
  public UbiIdentity()
  {
  }

  public UbiIdentity (string value)
  {
    Value = value;
  }

  public string Value { get; set; }
}
}
