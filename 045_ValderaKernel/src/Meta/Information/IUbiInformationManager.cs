/*
 * Maps a world to its IUbiInformation, which carries the meta-model versions and name.
 */
using Sage.Common.Tools.Plugins;

namespace Valdera.Kernel.Meta.Information
{
	public interface IUbiInformationManager
	{
		IUbiInformation GetInformation(UbiBaseWorld world);
	}
}
