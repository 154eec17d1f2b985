/*
 * Represents a filter as a tree. Condition nodes carry a property name, a comparison operator and
 * a string value, while And, Or and Not nodes hold child filters in SubFilters. Callers build
 * trees through the two constructors and the settable properties, and ToString renders an operator
 * as text.
 */
namespace Sage.Shared.MetaModel
{
  using System;
  using System.Collections;
  using System.Xml.Serialization;

  [Serializable]
  public class MetaFilterConfiguration
  {
    public enum FilterType
    {
      Condition = 0,
      AndOperator = 1,
      OrOperator = 2,
      NotOperator = 3
    }

    public enum OpEnum
    {
      None = 0,
      EqualTo = 1,
      LessThan = 2,
      GreaterThan = 3,
      LessThanOrEqual = 4,
      GreaterThanOrEqual = 5,
      StartingWith = 6
    }

    /// <summary>
    /// Maps an operator to its text. None yields an empty string, StartingWith yields a word rather
    /// than a symbol, and an out-of-range value cast to OpEnum throws.
    /// </summary>
    public static string ToString (OpEnum op)
    {
      switch (op)
      {
        case OpEnum.None:
          return "";
        case OpEnum.EqualTo:
          return "=";
        case OpEnum.LessThan:
          return "<";
        case OpEnum.GreaterThan:
          return ">";
        case OpEnum.LessThanOrEqual:
          return "<=";
        case OpEnum.GreaterThanOrEqual:
          return ">=";
        case OpEnum.StartingWith:
          return "StartsWith";
        default:
          throw new ApplicationException("bad op: " + op);
      }
    }

    [Serializable]
    public class List : ArrayList
    {
      /// <summary>
      /// This typed indexer hides the ArrayList one and casts, so an item of another type added
      /// through Add fails only when read here.
      /// </summary>
      public new MetaFilterConfiguration this [int i]
      {
        get { return (MetaFilterConfiguration) base [i]; }
        set { base [i] = value; }
      }
    }

    public static bool IsUnary (OpEnum op)
    {
      return false;
    }

    /// <summary>
    /// The parameterless form builds an empty And node.
    /// </summary>
    public MetaFilterConfiguration ()
      : this (FilterType.AndOperator)
    {
    }

    // condition constructor
    public MetaFilterConfiguration (string propertyName, OpEnum op, string val)
    {
      // Condition nodes leave SubFilters null.
      _type = FilterType.Condition;
      _propertyName = propertyName;
      _operator = op;
      _value = val;
    }

    // logical operator constructor
    public MetaFilterConfiguration (FilterType logicalOperatorType)
    {
      // Only the three logical types are accepted; Condition nodes go through the other
      // constructor.
      if (logicalOperatorType != FilterType.OrOperator && logicalOperatorType != FilterType.AndOperator &&
          logicalOperatorType != FilterType.NotOperator)
      {
        throw new ApplicationException("Invalid filter type");
      }

      _type = logicalOperatorType;
      // Logical nodes start with an empty child list.
      _subFilters = new List();
    }

    private FilterType _type;

    public FilterType Type
    {
      get { return _type; }
      set { _type = value; }
    }

    private string _propertyName;

    public string PropertyName
    {
      get { return _propertyName; }
      set { _propertyName = value; }
    }

    private string _value;

    public string Value
    {
      get { return _value; }
      set { _value = value; }
    }

    private OpEnum _operator;

    public OpEnum Operator
    {
      get { return _operator; }
      set { _operator = value; }
    }

    private List _subFilters;

    public List SubFilters
    {
      get { return _subFilters; }
      set { _subFilters = value; }
    }
  }
}
