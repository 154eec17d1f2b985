using Valdera.Kernel.Meta;
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Diagnostics.CodeAnalysis;

using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;

namespace Valdera.Kernel
{
/// <summary>
/// This class is used for configuring filters in the screens. It enables to treat filter configuration at runtime.
/// </summary>
[Serializable]
public class UbiFilterConfiguration
{
  /// <summary>
  /// Values for Type property
  /// </summary>
  public const int FilterTypeCondition = 0;
  /// <summary>
  /// Values for Type property
  /// </summary>
  public const int FilterTypeAndOperator = 1;
  /// <summary>
  /// Values for Type property
  /// </summary>
  public const int FilterTypeOrOperator = 2;
  /// <summary>
  /// Values for Type property
  /// </summary>
  public const int FilterTypeNotOperator = 3;

  private int _type;
  private string _propertyName;
  private UbiPropertyFilter.OpEnum _operator;
  private string _value;
  private List _subFilters;

  static UbiFilterConfiguration()
  {
    // Touching the default domain makes sure the operator enum domain is registered before
    // OperatorName parses or formats.
    var _ = UbiPropertyFilter.OpEnum.DefaultDomain;
  }

  /// <summary>
  /// The parameterless constructor, used by XML serialization, creates an AND node with an empty
  /// sub-filter list.
  /// </summary>
  public UbiFilterConfiguration()
  : this(FilterTypeAndOperator)
  {}

  /// <summary>
  /// A condition node keeps type 0 and has no sub-filter list.
  /// </summary>
  public UbiFilterConfiguration (string propertyName, UbiPropertyFilter.OpEnum op, string val)
  {
    _propertyName = propertyName;
    _operator = op;
    _value = val;
  }

  /// <summary>
  /// Only AND, OR and NOT are allowed here; conditions use the other constructor.
  /// </summary>
  public UbiFilterConfiguration (int logicalOperatorType)
  {
    if (logicalOperatorType != FilterTypeOrOperator && logicalOperatorType != FilterTypeAndOperator && logicalOperatorType != FilterTypeNotOperator)
      throw new UbiException("Invalid filter type"); 

    _type = logicalOperatorType;
    _subFilters = new List();
  }


  public int Type { get => _type; set => _type = value; }

  public string PropertyName { get => _propertyName; set => _propertyName = value; }

  public string Value    { get => _value;    set => _value = value; }

  /// <summary>
  /// The operator is serialized through OperatorName as its formatted text instead.
  /// </summary>
  [XmlIgnore]
  public UbiPropertyFilter.OpEnum Operator    { get => _operator;    set => _operator = value; }
  public string OperatorName
  {
    get
    {
      if (_operator == null)
        return null;
      return UbiPropertyFilter.OpEnum.DefaultDomain.FormatValue(_operator);
    }

    set
    {
      if (value == null)
      {
        _operator = null;
      }
      else
      {
        _operator = (UbiPropertyFilter.OpEnum)UbiPropertyFilter.OpEnum.DefaultDomain.ParseValue(value);
      }
    }
  }

  public List SubFilters { get => _subFilters; set => _subFilters = value; }

  /// <summary>
  /// utility method to build the serialized collection
  /// </summary>
  [Serializable]
  public class List : ArrayList
  {
    /// <summary>
    /// The typed indexer only reads; items are added through the ArrayList members.
    /// </summary>
    public UbiFilterConfiguration this[int i] => (UbiFilterConfiguration)base[i];
  }
}

}
