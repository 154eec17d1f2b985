/*
 * Sealed, empty subclass that only inherits the static localized string properties.
 */
namespace AlteTra.Model.Plannings {
    public sealed class PlanningsStrings : PlanningsBaseStrings {}
}
