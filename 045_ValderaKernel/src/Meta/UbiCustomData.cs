using System;
using System.Xml.Serialization;
using log4net;
using Valdera.Kernel.Core;
using Valdera.Kernel.Util;
using Valdera.Kernel.Xml;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta {
/// <summary>
/// Describes a set of column definitions and values.
/// This structure is used to store user's definitions about metaclasses or entities
/// where custom columns are to be managed.
/// </summary>
public class UbiCustomData : UbiSerializableObject {
  private UbiCollection _columnValues;

  /// <summary>
  /// Initializes a new instance of the <see cref="UbiCustomData"/> class.
  /// </summary>
  /// <param name="parent">The parent.</param>
  public UbiCustomData (Object parent)
    : base (FACTORY, parent) {
    // starts with an empty collection so ColumnValues is never null
    _columnValues = UbiColumnValue.FACTORY.NewCollection ();
  }

  #region  Ubi Accessors

  #region  ColumnValues
  /// <summary>
  /// Get the Ubi collection of column value for this instance of classifier.
  /// </summary>
  public UbiCollection ColumnValues {
    get {
      return _columnValues;
    }
  }
  #endregion

  /// <summary>
  /// UbiCustomData factory
  /// </summary>
  public static readonly Factory FACTORY = new UbiCustomDataFactory ();

  /// <summary>
  /// UbiCustomData class
  /// </summary>
  internal class UbiCustomDataFactory : Factory {
    readonly UbiProperty _columnDescriptorsProperty;

    public UbiCustomDataFactory ()
      : base ("UbiCustomData", typeof (UbiCustomData)) {
      // the property name must match the ColumnValues accessor to be serialized
      _columnDescriptorsProperty = new UbiProperty (this, "ColumnValues", UbiCollection.MakeDomain (UbiColumnValue.FACTORY));
    }

    public override UbiSerializableObject CreateObject (Object parent) {
      return new UbiCustomData (parent);
    }
  }
  #endregion
}
}
