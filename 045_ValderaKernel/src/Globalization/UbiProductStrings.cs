/*
 * Maps the three message ids declared in the nested Enum to fixed English product strings.
 * GetString is virtual so a subclass can supply its own strings, and any other id raises an
 * internal error.
 */
using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Globalization
{
    public class UbiProductStrings : UbiObject, UbiScriptable
	{
		public abstract class Enum : UbiEnum 
		{
			public const int OpcoName = 1;
			public const int ProductName = 2;
			public const int GenericSiteName = 3;

			protected Enum() 
			{
			}
		}

        public virtual string GetString(int messageId)
		{
			switch(messageId)
			{
                case 1: return "Sage";
                case 2: return "Your product Name";
                case 3: return "Web site";

                default: throw UbiCore.InternalError("bad id: " + messageId);
			}
		}
	}
}
