namespace Valdera.Kernel.Core
{
	/// <summary>
	/// L'axiome de base de toute classe du Framework Ubiquis.
	/// </summary>
	public abstract class UbiStatic : UbiCore
	{
		/// <summary>
		/// Internal and abstract, so no type outside this assembly can derive from this class.
		/// </summary>
		internal abstract void DoNotImplement();

		protected UbiStatic()
		{
		}
	}
}
