using System.IO;

namespace Valdera.Kernel.IO
{
	/// <summary>
	/// Static methods to work with directories (UbiFile works with files).
	/// </summary>
	public static class UbiDirectory
	{
		/// <summary>
		/// Copies a directory with its files and sub-directories; existing files are overwritten.
		/// </summary>
		public static void Copy(string srcName, string dstName)
		{
			Directory.CreateDirectory(dstName);
			foreach (string file in Directory.GetFiles(srcName))
				File.Copy(file, Path.Combine(dstName, Path.GetFileName(file)), true);
			foreach (string dir in Directory.GetDirectories(srcName))
				Copy(dir, Path.Combine(dstName, Path.GetFileName(dir)));
		}
	}
}
