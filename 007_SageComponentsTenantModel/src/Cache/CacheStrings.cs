using System.Resources;
using Sage.Components.Tenant.Model.Cache;

namespace Sage.Components.Tenant.Model.Cache
{
	/// <summary>
	/// This class shall host all METHODS returning localized strings seen at runtime
	/// (warnings, trace messages, exception messages).
	/// It is recommended to split strings in categories as we do here when string count
	/// in each category is really huge.
	/// </summary>
	public sealed class CacheStrings : CacheBaseStrings
	{
		/// <summary>
		/// Parameterless so it can be created directly; every lookup is the static members
		/// inherited from CacheBaseStrings.
		/// </summary>
		public CacheStrings() {}
	}

}
