/*
 * Marks an enum as having ordered members; used without arguments it sets MembersAreOrdered to
 * true, while passing false records the opposite.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Enum)]
  public sealed class EnumOrderedMembersAttribute : Attribute
  {
    public EnumOrderedMembersAttribute ()
      : this(true)
    {
    }

    public EnumOrderedMembersAttribute (bool membersAreOrdered)
    {
      MembersAreOrdered = membersAreOrdered;
    }

    public bool MembersAreOrdered { get; }
  }
}
