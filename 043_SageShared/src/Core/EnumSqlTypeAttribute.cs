/*
 * Records on an enum the SQL type given to the constructor, plus an optional string length and
 * resource-holder type set as named arguments.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Enum)]
  public sealed class EnumSqlTypeAttribute : Attribute
  {
    public EnumSqlTypeAttribute (Type sqlType)
    {
      SqlType = sqlType;
    }

    public Type SqlType { get; }

    public int StringLength { get; set; }

    public Type ResourceManagerHolder { get; set; }
  }
}
