/*
 * Severity levels in rising order from None (0) to Error (3), serialized as the XML type Severity.
 */
namespace Sage.Shared.MetaModel
{
  using System;
  using System.Xml.Serialization;

  [Serializable, XmlType(TypeName = "Severity", Namespace = MetaHelper.FrameworkNamespace)]
  public enum MetaSeverity
  {
    None = 0,
    Information = 1,
    Warning = 2,
    Error = 3
  }
}
