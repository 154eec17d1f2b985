namespace Valdera.Kernel.Meta {
	/// <summary>
	/// Valdera base class for meta objects.
	/// </summary>
	public abstract class UbiMetaObject {
		/// <summary>
		/// Empty protected constructor. Meta objects are only created through subclasses.
		/// </summary>
		protected UbiMetaObject() {
		} // EndConstructor - UbiMetaObject
	} // EndClass - UbiMetaObject
} // EndPackage - Valdera.Kernel.Meta
