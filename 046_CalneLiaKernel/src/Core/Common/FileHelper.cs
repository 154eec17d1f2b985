using System.IO;

namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Helpers on the files of the site.
/// </summary>
public static class FileHelper
{
	/// <summary>
	/// True when the file exists and another handle keeps it from being opened alone.
	/// </summary>
	public static bool IsLocked(string path)
	{
		if (!File.Exists(path))
			return false;
		try
		{
			using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				return false;
		}
		catch (IOException)
		{
			return true;
		}
	}
}
