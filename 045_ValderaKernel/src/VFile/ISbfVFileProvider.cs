/*
 * A named plugin that creates file storage from storage properties.
 */
using Sage.Common.Tools.Plugins;

namespace Valdera.Kernel.VFile
{
	public interface ISbfVFileProvider : ISctPlugin
	{
		string ProviderName { get; }
		ISbfVFileStorage CreateStorage(SbfVFileStorageProperties storageInfos);
	}
}
