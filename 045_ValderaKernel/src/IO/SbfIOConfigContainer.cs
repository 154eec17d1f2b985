using System.IO;

namespace Valdera.Kernel.IO
{
	/// <summary>
	/// File settings read from the program's configuration.
	/// </summary>
	public static class SbfIOConfigContainer
	{
		/// <summary>
		/// Folder (ending with a separator) where kill-handle request files are written; the temp folder by default.
		/// </summary>
		public static readonly string KillHandleRequestPath =
			Sage.Common.Tools.Configuration.SctConfiguration.GetStringValue("IO.KillHandleRequestPath", Path.GetTempPath());
	}
}
