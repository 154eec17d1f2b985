/*
 * Resolves an SbfMarker at a position in an owner collection to an int, using its class map.
 */
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Meta.Marker
{
	internal interface ISbfMarkerResolver
	{
		UbiClassMap ClassMap { get; }
		int ResolveMarker(UbiCollection owner, int index, SbfMarker marker, bool tryToAllResolve);
	}
}
