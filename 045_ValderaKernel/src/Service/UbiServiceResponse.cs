/*
 * Holds the results collection parsed from a service reply; UbiServiceRequest sets it once, it is
 * read-only afterwards, and callers take its first element as the result.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Globalization;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Service
{
	#region UbiServiceResponse

	public class UbiServiceResponse : UbiObject
	{
		internal UbiServiceResponse(UbiCollection results)
		{
		    Results		= results;
		}

		public UbiCollection Results { get; }
	}

	#endregion
	//===================================================================================//
}
