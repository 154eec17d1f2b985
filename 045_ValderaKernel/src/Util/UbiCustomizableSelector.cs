using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Util
{
	/// <summary>
	/// When retrieving properties from a UbiCustomizable, the client can pass a UbiCustomizableSelector
	/// to allows him to change how the variant key is selected.
	/// </summary>
	public interface UbiCustomizableSelector
	{
		/// <summary>
		/// When called, this method should return the variability that must be used.
		/// </summary>
		/// <param name="pName">Name of the variability.</param>
		/// <param name="selectorParam">Any object that should help the selection.</param>
		/// <returns></returns>
		String GetProperties(String pName, Object selectorParam);
		
		/// <summary>
		/// Return the key of the variant to use when the properties are requested.
		/// </summary>
		/// <param name="selectorParam"></param>
		/// <returns></returns>
		String GetVariantKey(Object selectorParam);
	}
}
