using System;
using System.Xml.Serialization;
using log4net;
using Valdera.Kernel.Core;
using Valdera.Kernel.Util;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta {
/// <summary>
/// Valdera Column Value class
/// </summary>
public class UbiColumnValue : UbiSerializableObject {
  private string _fieldName;
  private string _fieldValue;

  /// <summary>
  /// Initializes a new instance of the <see cref="UbiColumnValue"/> class.
  /// </summary>
  /// <param name="parent">The parent.</param>
  public UbiColumnValue (Object parent)
    : base (FACTORY, parent) {
  }

  #region  Ubi Accessors

  #region  FieldName
  /// <summary>
  /// Get or sets the field name.
  /// </summary>
  public string FieldName {
    get {
      return _fieldName;
    }
    set {
      _fieldName = value;
    }
  }
  #endregion

  #region  FieldValue
  /// <summary>
  /// Gets or sets the field value.
  /// </summary>
  public string FieldValue {
    get {
      return _fieldValue;
    }
    set {
      _fieldValue = value;
    }
  }
  #endregion

  /// <summary>
  /// UbiColumnValue factory
  /// </summary>
  public static readonly Factory FACTORY = new UbiColumnValueFactory ();

  /// <summary>
  /// UbiColumnValue class
  /// </summary>
  internal class UbiColumnValueFactory : Factory {
    readonly UbiProperty _fieldNameProperty;
    readonly UbiProperty _fieldValueProperty;

    /// <summary>
    /// Initializes an UbiColumnValue factory
    /// </summary>
    public UbiColumnValueFactory ()
      : base ("UbiColumnValue", typeof (UbiColumnValue)) {
      // naming of properties or relationship ends in roles and valdera serializable object factory
      // naming of classes ends as 'what', naming of properties or roles ends as 'how'
      _fieldNameProperty = new UbiProperty (this, "FieldName", UbiString.DefaultDomain);
      // both fields are plain strings with the default string domain
      _fieldValueProperty = new UbiProperty (this, "FieldValue", UbiString.DefaultDomain);
    }
    /// <summary>
    /// Creates a new UbiColumnValue instance
    /// </summary>
    /// <param name="parent">Parent instance</param>
    /// <returns>UbiColumnValue instance</returns>
    public override UbiSerializableObject CreateObject (Object parent) {
      return new UbiColumnValue (parent);
    }
  }
  #endregion
}
}
