using System.Collections.Concurrent;
using System;

namespace Valdera.Kernel.Core
{
	[Serializable]
	public abstract class UbiObject
	{
		// Special place holders to represent null (embeded in dictionnaries)
		public static readonly object NullPlaceholder = new object();

		// Standard values
		public static readonly Type ObjectType = typeof(object);

		protected UbiObject() 
		{
            
		}

	}
}
