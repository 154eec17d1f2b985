/*
 * Marks an enum field with an integer position, stored as given with no range check.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class EnumMemberPositionAttribute : Attribute
  {
    public EnumMemberPositionAttribute (int position)
    {
      Position = position;
    }

    public int Position { get; }
  }
}
