using Sage.Common.Tools.Log;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// The log service of the main managers' container; the logging itself goes through UbiLog.
	/// </summary>
	public sealed class SbfLogService : ISctLogService
	{
	}
}
