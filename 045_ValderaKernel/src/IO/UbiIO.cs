using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Util;

namespace Valdera.Kernel.IO
{
	/// <summary>
	/// This class provides I/O static methods.
	/// </summary>
	public static class UbiIO
	{
		public static ZipOutputStream NewZipOutputStream(string fileName)
		{
			try
			{
				// Any failure to create the file is wrapped in UbiException, with the file name in
				// the message.
				return new ZipOutputStream(File.Create(fileName));
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot open output file: " + fileName);
			}
		}

		/// <summary>
		/// Extract a Zip file into an output directory.
		/// </summary>
		/// <param name="filePath">A Zip file path.</param>
		/// <param name="dstDirName">An output directory.</param>
		public static void ExtractZipFile(string filePath, string dstDirName)
		{
			// Adds a trailing separator so that entry names join under the directory.
			dstDirName = UbiFile.MakeDirName(dstDirName);
			try
			{
				ZipFile zipFile = new	ZipFile(filePath);
				try
				{
					// Both totals start at 1, so the percentage never divides by zero, even for an
					// empty archive.
					long totalSize = 1;
					long readedSize = 1;
					foreach (ZipEntry entry in zipFile)
					{
						// Entries of unknown size report -1. Abs counts each of them as 1 byte,
						// which matches the single increment added after such an entry.
						totalSize += Math.Abs(entry.Size);
					}
					foreach (ZipEntry entry in zipFile)
					{
						using (Stream inputStream = zipFile.GetInputStream(entry))
						{
							try
							{
								string fileName = entry.Name;
								if (entry.IsDirectory)
								{
									// Directory entry names end with "/", which is removed before
									// resolving the path.
									fileName = fileName.Substring(0, fileName.Length - 1);
									Directory.CreateDirectory(GetEntryPath(dstDirName, fileName));
								}
								else
								{
									var dstFileName = GetEntryPath(dstDirName, fileName);
									Directory.CreateDirectory(Path.GetDirectoryName(dstFileName));
									if (File.Exists(dstFileName))
									{
										// Clears ReadOnly first so that an existing read-only file
										// can be deleted and replaced.
										File.SetAttributes(dstFileName, FileAttributes.Normal);
										File.Delete(dstFileName);
									}
									using (FileStream outStream = File.Create(dstFileName))
									{
										byte[] data = new byte[32 * 1024];
										int readed;
										while ((readed = inputStream.Read(data, 0, data.Length)) > 0)
										{
											outStream.Write(data, 0, readed);
											if (entry.Size != -1)
											{
												readedSize += readed;
											}
											RefreshProgressWatcher(100.0 * readedSize / totalSize, fileName);
										}
										// Unknown-size entries add nothing while copying. They
										// advance progress by 1 once done, matching the 1 counted
										// in totalSize.
										if (entry.Size == -1)
										{
											readedSize++;
										}
									}
								}
							}
							catch (Exception exc)
							{
								// A failure on one entry is logged and extraction moves on. Only
								// errors opening or iterating the archive are rethrown.
								UbiLog.Exception(new UbiException(exc, "fail to decompress file : " + entry.Name));
							}
						}
					}
				}
				finally
				{
					zipFile.Close();
				}
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot decompress file: " + filePath);
			}
		}

		/// <summary>
		/// Resolve a zip entry name below an output directory.
		/// </summary>
		/// <param name="dstDirName">An output directory.</param>
		/// <param name="entryName">A zip entry name.</param>
		/// <returns>The full path of the entry in the output directory.</returns>
		private static string GetEntryPath(string dstDirName, string entryName)
		{
			// An empty or null directory means the current directory.
			string baseDir = Path.GetFullPath(string.IsNullOrEmpty(dstDirName) ? "." : dstDirName);
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseDir += Path.DirectorySeparatorChar;
			}
			// Resolving ".." segments before the prefix check stops an entry from landing outside
			// the base. For example, base c:\out\ with entry "../x.txt" resolves to c:\x.txt and
			// is rejected.
			string fullPath = Path.GetFullPath(Path.Combine(baseDir, entryName.Replace('/', Path.DirectorySeparatorChar)));
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
				&& !fullPath.Equals(baseDir.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
			{
				throw new UbiException("Entry is outside of the output directory: " + entryName);
			}
			return fullPath;
		}

		/// <summary>
		/// Create a zip file from the content of a directory recursively.
		/// </summary>
		/// <param name="dirName">A directory.</param>
		/// <param name="dstName">A zip file.</param>
		public static void CreateZipFile(string dirName, string dstName)
		{
			var fastZip = new FastZip();
			// true means recurse into subdirectories. An empty filter includes every file.
			fastZip.CreateZip(dstName, dirName, true, "");
		}

		/// <summary>
		/// Create a zip file from a file contained in a directory.
		/// </summary>
		/// <param name="dirName">A directory.</param>
		/// <param name="fileName">A file name contained in dirName.</param>
		/// <param name="dstName">A zip file.</param>
		/// <exception cref="UbiException">No file matching in dirName</exception>
		public static void CreateZipFile(string dirName, string fileName, string dstName)
		{
			var fileNames = UbiString.DefaultDomain.NewCollection();
			fileNames.Add(fileName);
			CreateZipFile(dirName, fileNames.Freeze(), dstName);
		}

		/// <summary>
		/// Create a zip file from a list of files contained in a directory.
		/// </summary>
		/// <param name="dirName">A directory.</param>
		/// <param name="files">A list of files.</param>
		/// <param name="dstName">A zip file.</param>
		/// <exception cref="UbiException">No file matching in dirName</exception>
		/// <example><code>UbiIO.CreateZipFile(
		/// SbfIOConfigContainer.ConfigPath("WDL"),
		/// new string[] {"from_base_XX_to_1_3_179.xslt", "from_base_XX_to_1_3_179.xsd"},
		/// "toto.zip");</code></example>
		public static void CreateZipFile(string dirName, UbiCollection files, string dstName)
		{
			try
			{
				using (var outStream = NewZipOutputStream(dstName))
				{
					// With Zip64 off, entries over the 4 GB zip limit cannot be written.
					outStream.UseZip64 = UseZip64.Off;
					byte[] buffer = new byte[1024];
					int got;
					long totalSize = 1;
					long readedSize = 1;
					dirName = UbiFile.MakeDirName(dirName);
					foreach (string fileName in files)
					{
						// Sizes are summed first so the progress percentage is known in advance. A
						// missing file throws here, after the output zip has already been created.
						totalSize += new FileInfo(dirName + fileName).Length;
					}
					foreach (string fileName in files)
					{
						string entryName = fileName;
						// MakeDirName leaves an empty directory empty. The file name is then used
						// as a full path, and only its last part becomes the entry name.
						if (string.IsNullOrEmpty(dirName))
						{
							entryName = Path.GetFileName(fileName);
						}
						using (FileStream fileStream = File.OpenRead(dirName + fileName))
						{
							ZipEntry entry = new ZipEntry(entryName);
							// Entry names are not flagged as UTF-8.
							entry.IsUnicodeText = false;
							outStream.PutNextEntry(entry);
							while ((got = fileStream.Read(buffer, 0, buffer.Length)) > 0)
							{
								outStream.Write(buffer, 0, got);
								readedSize += got;
								RefreshProgressWatcher(100.0 * readedSize / totalSize, fileName);
							}
							outStream.CloseEntry();
						}
					}
				}
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot create zipfile " + dstName);
			}
		}

		public static void Transfer
		(
			Stream inStream,
			Stream os)
		{
			byte[] buffer = new byte[32 * 1024];
			int got;
			while ((got = inStream.Read(buffer, 0, buffer.Length)) > 0)
			{
				os.Write(buffer, 0, got);
			}
		}

		/// <summary>
		/// Compress a byte array in a Zip.
		/// </summary>
		/// <param name="bytes">A byte arrray.</param>
		/// <param name="entryName">The entry name in zip archive.</param>
		/// <returns>A byte array.</returns>
		public static byte[] ZipBytes(byte[] bytes, string entryName)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				using (ZipOutputStream os = new ZipOutputStream(ms))
				{
					// Zip64 is off so the stream stays in the plain zip format that UnzipBytes
					// reads back.
					os.UseZip64 = UseZip64.Off;
					os.PutNextEntry(new ZipEntry(entryName));
					os.Write(bytes, 0, bytes.Length);
					os.CloseEntry();
				}
				// ms.ToArray is called after the zip stream is disposed, so the zip's central
				// directory is already written.
				return ms.ToArray();
			}
		}

		public static byte[] ZipBytes(byte[] bytes)
		{
			// The entry name has no effect on UnzipBytes, which always reads the first entry.
			return ZipBytes(bytes, "document.xml");
		}

		/// <summary>
		/// Decompress a byte array stored in zip.
		/// </summary>
		/// <param name="bytes">A zipped byte array.</param>
		/// <returns>A byte array.</returns>
		public static byte[] UnzipBytes(byte[] bytes)
		{
			using (MemoryStream ms = new MemoryStream(bytes))
			{
				using (ZipInputStream ins = new ZipInputStream(ms))
				{
					using (MemoryStream os = new MemoryStream())
					{
						// Only the first entry is read. Any further entries are ignored.
						ins.GetNextEntry();
						Transfer(ins, os);
						return os.ToArray();
					}
				}
			}
		}

		#region Progress Watcher

		/// <summary>
		/// A single static watcher, shared by every zip and unzip call in the process.
		/// </summary>
		private static IProgressWatcher _progressWatcher;

		/// <summary>
		/// Set ProgressWatcher which is notified of compression/decompression implicitly.
		/// </summary>
		public static IProgressWatcher ProgressWatcher { get { return _progressWatcher; } set { _progressWatcher = value; } }

		/// <summary>
		/// Set refresh for current ProgressWatcher.
		/// </summary>
		/// <param name="percent">A percentage of progression.</param>
		/// <param name="detail">Operation details.</param>
		public static void RefreshProgressWatcher(double percent, string detail)
		{
			// With no watcher set, progress calls do nothing.
			if (_progressWatcher != null)
			{
				_progressWatcher.Refresh(percent, detail);
			}
		}

		#endregion
	}
}
