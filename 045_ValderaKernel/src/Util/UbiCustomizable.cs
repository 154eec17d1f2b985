using Valdera.Kernel.IO;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Util
{
	/// <summary>
	/// <p>
	/// This interface is extended by all objects which are customizable through 
	/// variabilities. It defines the methods needed to retrieve the 
	/// variabilities defined for a specified variant of the object.
	/// </p>
	/// @see UbiVar
	/// @see UbiObjectVariability
	/// </summary>
	public interface UbiCustomizable:UbiLinkedNode
	{
		/// <summary>
		/// Returns the variability of the given name for the variant of this object.
		/// </summary>
		string GetProperties(string pName);
		/// <summary>
		/// Identifies which variant's variabilities GetProperties resolves against.
		/// </summary>
		string VariantKey{get;}
		string Key{get;}


	}
}
