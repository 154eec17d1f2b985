/*
 * Declares a class-only, non-inherited attribute that stores one factory name string for the class
 * it marks.
 */
namespace Valdera.Kernel.DataBinding {
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
    public sealed class UbiDataBindingFactoryNameAttribute : System.Attribute {
        public UbiDataBindingFactoryNameAttribute(string factoryName) {
            FactoryName = factoryName;
        }
        public string FactoryName { get; }
    }
}
