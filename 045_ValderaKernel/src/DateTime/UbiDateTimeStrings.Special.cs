/*
 * Sealed subclass that re-exposes the base class's resource-backed DateFormat string.
 */
namespace Valdera.Kernel.DateTime {

  public sealed class UbiDateTimeStrings : UbiDateTimeStringsBase {
    public static string DateFormat { get { return UbiDateTimeStringsBase.DateFormat; } }
  }

}
