/*
 * Argument-free marker that can only be placed on a method's return value.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.ReturnValue)]
  public sealed class LikeThisAttribute : Attribute
  {
    public LikeThisAttribute () {}
  }
}
