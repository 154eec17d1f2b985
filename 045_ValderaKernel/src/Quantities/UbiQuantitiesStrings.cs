/*
 * Derives from the quantity strings base without adding any members.
 */
namespace Valdera.Kernel.Quantities {
    internal sealed class UbiQuantitiesStrings : UbiQuantitiesStringsBase {
        public UbiQuantitiesStrings() {
        }
    }
}
