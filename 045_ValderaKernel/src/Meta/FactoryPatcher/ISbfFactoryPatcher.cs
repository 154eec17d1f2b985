/*
 * A service builds an ISbfFactoryPatcher from a main manager and a factory. The patcher exposes
 * that manager and factory, a total count, and lookups by index, position operation and values
 * that return either a collection or a single object.
 */
using Sage.Common.Tools.Services;

namespace Valdera.Kernel.Meta.FactoryPatcher
{
	public interface ISbfFactoryPatcher
	{
		UbiBaseObject.Factory Factory { get; }
		SbfBaseMainManager MainManager { get; }
		int TotalCount { get; }
		Valdera.Kernel.Collections.UbiCollection GetCollection(UbiIndex index, UbiBaseObject.PositionEnum operation, object[] values, int max);
		UbiBaseObject GetObject(UbiIndex index, UbiBaseObject.PositionEnum operation, object[] values);
	}

	public interface ISbfFactoryPatcherService : ISctService
	{
		ISbfFactoryPatcher GetPatcher(SbfBaseMainManager mainManager, UbiBaseObject.Factory factory);
	}
}
