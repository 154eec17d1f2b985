/*
 * Attaches an arbitrary object to an enum field as its SQL value, stored unchanged and possibly
 * null.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class EnumMemberSqlValueAttribute : Attribute
  {
    public EnumMemberSqlValueAttribute (object sqlValue)
    {
      SqlValue = sqlValue;
    }

    public object SqlValue { get; }
  }
}
