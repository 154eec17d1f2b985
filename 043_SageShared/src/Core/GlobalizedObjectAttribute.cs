/*
 * Names a resource table for a class; AllowMultiple lets one class carry several tables, one
 * attribute each.
 */
namespace Sage.Shared.Core
{
  using System;

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class GlobalizedObjectAttribute : Attribute
  {
    public GlobalizedObjectAttribute (string resourceTable)
    {
      Table = resourceTable;
    }

    public string Table { get; }
  }
}
