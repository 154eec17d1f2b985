/*
 * Serializable result of a service call, with XML and SOAP type names in the framework namespace.
 * It holds an overall severity, message and identity, plus an array of detail entries, each with
 * its own severity, message and path.
 */
namespace Sage.Shared.MetaModel
{
  using System;
  using System.Xml.Serialization;

  [Serializable]
  [XmlType(TypeName = "ServiceResult", Namespace = MetaHelper.FrameworkNamespace)]
  [XmlRoot(ElementName = "ServiceResult", Namespace = MetaHelper.FrameworkNamespace)]
  [SoapType(TypeName = "ServiceResult", Namespace = MetaHelper.FrameworkNamespace)]
  public class MetaServiceResult
  {
    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create the object.
    /// </summary>
    public MetaServiceResult ()
    {
    }

    private MetaSeverity _severity;

    public MetaSeverity Severity
    {
      get { return _severity; }
      set { _severity = value; }
    }

    private string _message;

    public string Message
    {
      get { return _message; }
      set { _message = value; }
    }

    private string _identity;

    public string Identity
    {
      get { return _identity; }
      set { _identity = value; }
    }

    /// <summary>
    /// Null until assigned; no empty array is created.
    /// </summary>
    private MetaServiceResultDetail[] _details;

    public MetaServiceResultDetail[] Details
    {
      get { return _details; }
      set { _details = value; }
    }
  }

  /// <summary>
  /// One entry in Details; it has only the implicit constructor.
  /// </summary>
  [Serializable]
  [XmlType(TypeName = "ServiceResultDetail", Namespace = MetaHelper.FrameworkNamespace)]
  [XmlRoot(ElementName = "ServiceResultDetail", Namespace = MetaHelper.FrameworkNamespace)]
  [SoapType(TypeName = "ServiceResultDetail", Namespace = MetaHelper.FrameworkNamespace)]
  public class MetaServiceResultDetail
  {
    /// <summary>
    /// Defaults to None, the zero value of MetaSeverity.
    /// </summary>
    private MetaSeverity _severity;

    public MetaSeverity Severity
    {
      get { return _severity; }
      set { _severity = value; }
    }

    private string _message;

    public string Message
    {
      get { return _message; }
      set { _message = value; }
    }

    private string _path;

    public string Path
    {
      get { return _path; }
      set { _path = value; }
    }
  }
}
