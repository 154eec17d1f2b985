namespace Valdera.Kernel.DataBinding {
    /// <summary>
    /// The binding manager type of a binding object class; a binding source creates its manager
    /// from it. Not inherited, so each class names its own manager.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = false)]
    public sealed class UbiDataBindingManagerTypeAttribute : System.Attribute {
        public UbiDataBindingManagerTypeAttribute(System.Type dataBindingManagerType) {
            DataBindingManagerType = dataBindingManagerType;
        }
        public System.Type DataBindingManagerType { get; }
    }
}
