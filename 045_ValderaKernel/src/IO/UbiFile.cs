using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;
using Valdera.Kernel.Core;
using Valdera.Kernel.Cryptography;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Xml;

namespace Valdera.Kernel.IO
{
	/// <summary>
	/// This class provides static methods to work with files and directories.
	/// </summary>
	/// <remarks>
	/// Following the .Net convention: a directory is not a file.
	/// </remarks>
	public static class UbiFile
	{
		#region Fields

		/// <summary>
		/// Buffer capacity handed to GetTempPath; the native call writes at most this many
		/// characters.
		/// </summary>
		private const int MAX_PATH = 260;
		private const string HANDLE_EXE_PATH = @"c:\Tools\Handle\handle.exe";

		#endregion

		#region DLL Imports

		[DllImport("kernel32", CharSet = CharSet.Ansi)]
		private static extern int GetDiskFreeSpaceEx(string dirPath, long[] freeBytesAvailableToCaller,
													 long[] totalNumberOfBytes, long[] totalNumberOfFreeBytes);

		[DllImport("kernel32")]
		private static extern int GetTempPath(int sizeofbuffer, StringBuilder buffer);

		#endregion

		/// <summary>
		/// See <see cref="SbfIOConfigContainer.TempPath"/>.
		/// </summary>
		public static string TempPath
		{
			get
			{
				// The native call fills the builder in place; its return value (required length,
				// or 0 on failure) is not checked here.
				StringBuilder pathName = new StringBuilder(MAX_PATH);
				GetTempPath(pathName.Capacity, pathName);
				return pathName.ToString();
			}
		}

		/// <summary>
		/// Return a file name in the temporary directory.
		/// You should not write in this directory if you don't delete your files,
		/// always use <code>GetTempFileName(string prefix)</code>
		/// </summary>
		/// <param name="prefix">prefix of your temporary directory name</param>
		/// <returns>A directory name in the temporary directory</returns>
		/// <example>
		/// <code>string userTempFile = UbiFile.GetTempPath(UbiProcess.GetCurrentUser());</code>
		/// </example>
		public static string GetTempPath(string prefix)
		{
			StringBuilder pathName = new StringBuilder(MAX_PATH);
			GetTempPath(pathName.Capacity, pathName);
			pathName.Append(@"\");
			// Random.Next(999999) yields 0 to 999998, so names look like "prefix42". Nothing
			// checks for an existing directory, so two calls can return the same name.
			pathName.Append(prefix + _random.Next(999999).ToString());
			return new DirectoryInfo(pathName.ToString()).FullName;
		}

		/// <summary>
		/// Return a file name made of a prefix and a random number.
		/// You should not write in this directory if you don't delete your files.
		/// </summary>
		/// <param name="prefix">prefix of your temporary file name</param>
		/// <returns>A file name</returns>
		/// <example>
		/// <code>string userTempFile = UbiFile.GetTempFileName(UbiProcess.GetCurrentUser());</code>
		/// </example>
		/// <remarks>
		/// Does not test if this file already exists.
		/// </remarks>
		public static string GetTempFileName(string prefix)
		{
			StringBuilder pathName = new StringBuilder(MAX_PATH);
			// Only a bare name is returned, with no directory part, so it resolves against the
			// current directory when used.
			pathName.Append(prefix + _random.Next(999999).ToString());
			return pathName.ToString();
		}

		/// <summary>
		/// From Kernel32.dll.
		/// </summary>
		/// <param name="dirPath">A disk directory name.</param>
		/// <param name="freeBytesAvailableToCaller">The total number of free bytes on
		/// the disk that are available to the current user.
		/// <para>The free space returned in this union may be less than intended
		/// if the current process has specific disk quotas established.</para>
		/// </param>
		/// <param name="totalNumberOfBytes">The total number of bytes on the disk.</param>
		/// <param name="totalNumberOfFreeBytes">The total number of free bytes on the disk.</param>
		/// <returns>0 iif error.</returns>
		public static int GetDiskFreeSpace(string dirPath, long[] freeBytesAvailableToCaller,
										   long[] totalNumberOfBytes, long[] totalNumberOfFreeBytes)
		{
			// Returns nonzero on success. Each array must hold at least one element, because the
			// native call writes a 64-bit value through the first element.
			return GetDiskFreeSpaceEx(dirPath, freeBytesAvailableToCaller, totalNumberOfBytes,
															   totalNumberOfFreeBytes);
		}

		/// <summary>
		/// Calculates a relative path between a root and a path given.
		/// </summary>
		/// <param name="absoluteRoot">The absolute root.</param>
		/// <param name="absolutePath">The absolute path to make relative.</param>
		/// <returns>The relative path of the absolute path, 
		/// relative to the absolute root given.  If the root and path don't have at least the
		/// first directory in common, the file's full name will be returned.</returns>
		public static string GetRelativePath(String absoluteRoot, String absolutePath)
		{
			// A relative path is returned unchanged, with no root applied.
			if (!Path.IsPathRooted(absolutePath))
			{
				return absolutePath;
			}
			if (!Path.IsPathRooted(absoluteRoot))
			{
				throw new UbiException("The root must be an absolute path, root = \"" + absoluteRoot + "\"");
			}
	
			String relativePath = "";

			DirectoryInfo pathDirectory = new DirectoryInfo(absolutePath);
			DirectoryInfo rootDirectory = new DirectoryInfo(absoluteRoot);

			String pathWithoutParent = pathDirectory.FullName;
			if (!Path.IsPathRooted(rootDirectory.FullName))
			{
				throw new UbiException("The root must be an absolute path, root = \"" + rootDirectory.FullName + "\"");
			}
			//If they don't have the drive letter in common, just return the full path.
			if (!Path.GetPathRoot(pathWithoutParent).Equals(Path.GetPathRoot(rootDirectory.FullName), StringComparison.InvariantCultureIgnoreCase))
			{
				return pathWithoutParent;
			}
			String parentPath = "";
			// Climbs the root one parent at a time, adding "..\" each step, until the path starts
			// with the current root. The loop ends because both paths share the same drive root,
			// checked above.
			while (true)
			{
				if (pathWithoutParent.StartsWith(rootDirectory.FullName, StringComparison.InvariantCultureIgnoreCase) &&
					(pathWithoutParent.Length == rootDirectory.FullName.Length ||
					 rootDirectory.FullName.EndsWith(Path.DirectorySeparatorChar.ToString()) ||
					 pathWithoutParent[rootDirectory.FullName.Length] == Path.DirectorySeparatorChar))
				{
					// Example: root c:\a\b and path c:\a\c\f.txt. After one climb the root is c:\a
					// and parentPath is "..\". The remainder is "\c\f.txt", its leading separator
					// is dropped, and the result is "..\c\f.txt".
					relativePath = pathDirectory.FullName.Remove(0, rootDirectory.FullName.Length);
					if (relativePath.StartsWith(Path.DirectorySeparatorChar.ToString()) &&
						parentPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
					{
						relativePath = relativePath.Remove(0, 1);
					}
					relativePath = parentPath + relativePath;
					break;
				}
				else
				{
					parentPath = parentPath + ".." + Path.DirectorySeparatorChar;
					rootDirectory = rootDirectory.Parent;
				}
			}

			// When the root matched with no climbing, the remainder keeps its leading separator.
			// For example, root c:\a and path c:\a\f.txt give "\f.txt", which becomes "f.txt".
			if (relativePath.StartsWith(Path.DirectorySeparatorChar.ToString()))
			{
				relativePath = relativePath.Remove(0, 1);
			}
			return relativePath;
		}

		/// <summary>
		/// Convert a relative path to an absolute path
		/// </summary>
		/// <param name="absoluteRoot">absolute path of the root directory</param>
		/// <param name="relativePath">a path relative to absolute root</param>
		/// <returns>absolute path of relativePath according to absoluteRoot</returns>
		/// <exception cref="UbiException">root is not absolute directory</exception>
		/// <example>
		/// <code>
		/// UbiAssert.Equal(
		///		UbiFile.GetAbsolutePath(@"c:", @"\dirname\file.xml"),
		///		@"c:\dirname\file.xml");
		/// UbiAssert.Equal(
		///		UbiFile.GetAbsolutePath(@"c:\AbsoluteRoot\", "relative/path"),
		///		@"c:\AbsoluteRoot\relative\path");
		/// </code>
		/// </example>
		public static string GetAbsolutePath(String absoluteRoot, string relativePath)
		{
			// root must be a directory, but not actually exists
			if (!Path.IsPathRooted(absoluteRoot))
			{
				throw new UbiException("The root must be an absolute path, root = \"" + absoluteRoot + "\"");
			}
			
			// null is null, check it before doing empty check
			if (relativePath == null)
			{
				// A null relative path returns the root exactly as given, not normalized. An empty
				// string instead goes through Combine below.
				return absoluteRoot;
			}

			// A rooted relative path wins over the root and is returned as is.
			if (Path.IsPathRooted(relativePath))
			{
				return relativePath;
			}

			// FullName resolves "..", "." and forward slashes. For example, c:\r and "a/../b" give
			// c:\r\b.
			FileInfo fi = new System.IO.FileInfo(Path.Combine(absoluteRoot, relativePath));
			return fi.FullName;
		}

		/// <summary>
		/// Copy a file in another
		/// </summary>
		/// <param name="srcName">source file path</param>
		/// <param name="dstName">destination file path</param>
		/// <param name="overwrite">Set to true to allow an existing file to be overwritten.</param>
		public static void Copy(string srcName, string dstName, bool overwrite)
		{
			File.Copy(srcName, dstName, overwrite);
		}

		/// <summary>
		/// Move a file
		/// </summary>
		/// <param name="srcName">source file path</param>
		/// <param name="dstName">destination file path</param>
		public static void Move(string srcName, string dstName)
		{
			// Copies with overwrite and then deletes, so an existing destination is replaced. If
			// the delete throws, both files remain.
			File.Copy(srcName, dstName, true);
			File.Delete(srcName);
		}

		/// <summary>
		/// Check if a directory contains a file with some extension.
		/// </summary>
		/// <param name="dir">a directory</param>
		/// <param name="patternExtension">a file extension ".extension"</param>
		/// <returns><code>true</code> iif the directory contains a file with the extension.</returns>
		/// <remarks>The directory is scanned recursively.</remarks>
		public static bool DirectoryContainsFile(DirectoryInfo dir, string patternExtension)
		{
			return DirContains(dir, patternExtension);
		}

		private static bool DirContains(DirectoryInfo dir, string patternExtension)
		{
			// Subdirectories are searched depth first, before this directory's own files. The
			// first match stops the search.
			foreach (DirectoryInfo subDir in dir.GetDirectories())
			{
				if (DirContains(subDir, patternExtension))
				{
					return true;
				}
			}
			foreach (FileInfo fileInfo in dir.GetFiles())
			{
				// check if file ends with extension, if no extension, return true
				if (String.IsNullOrEmpty(patternExtension) || fileInfo.Name.EndsWith(patternExtension))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Add a header to a text file.
		/// </summary>
		/// <param name="srcName">Input file name.</param>
		/// <param name="dstName">Output file name.</param>
		/// <param name="header">A header.</param>
		public static void AddHeader(string srcName, string dstName, string header)
		{
			string text = LoadText(srcName);
			// The header is not added a second time when the text already starts with it, which
			// makes repeated calls idempotent.
			if (!text.StartsWith(header))
			{
				text = header + "\r\n" + text;
			}
			SaveText(dstName, text);
		}

		/// <summary>
		/// Test if a file exists and return its full name (absolute path).
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <returns>null if file does not exist</returns>
		public static string GetPath(string fileName)
		{
			FileInfo fileInfo = new FileInfo(fileName);
			if (!fileInfo.Exists)
			{
				return null;
			}
			return fileInfo.FullName;
		}

		/// <summary>
		/// Convert a directory name into a directory name, i.e.
		/// ensure a '\' char at its end.
		/// </summary>
		/// <param name="s">A string.</param>
		/// <returns>A directory name.</returns>
		public static string MakeDirName(string s)
		{
			// An empty string stays empty, with no separator added. Callers such as CreateZipFile
			// rely on this to tell "no directory" apart.
			s = s.Replace('/', Path.DirectorySeparatorChar);
			if (s.Length > 0 && !s.EndsWith(Path.DirectorySeparatorChar.ToString()))
				s += Path.DirectorySeparatorChar;
			return s;
		}

		/// <summary>
		/// Answers if a filesystem object is read-only.
		/// </summary>
		/// <param name="sysInfo">File or Directory</param>
		/// <returns>True iif it's read only.</returns>
		/// <remarks>
		/// <code>FileSystemInfo.IsReadonly</code> of Microsoft's framework seems to be 
		/// never true...
		/// </remarks>
		public static bool IsReadOnly(FileSystemInfo sysInfo)
		{
			// Reads the ReadOnly bit straight from the attribute flags.
			return UbiJSharp.FlagsContain(sysInfo.Attributes, FileAttributes.ReadOnly);
		}

		/// <summary>
		/// Save a C# string into a text (text file is UTF-8 encoded).
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="text">A C# string.</param>
		public static void SaveText(string fileName, string text)
		{
			SaveText(fileName, text, System.Text.Encoding.UTF8);
		}

		public static string SaveText(string path, string fileName, string text, System.Text.Encoding encoding)
		{
			var fullName = global::System.IO.Path.Combine(path, fileName);
			// false means truncate and overwrite any existing file.
			using (var tw = new StreamWriter(fullName, false, encoding))
			{
				tw.Write(text);
			}
			return fullName;
		}

		/// <summary>
		/// Save a C# string into a text with specified encoding.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="text">A C# string.</param>
		/// <param name="encoding">A text encoding.</param>
		public static void SaveText(string fileName, string text, System.Text.Encoding encoding)
		{
			using (TextWriter tw = new StreamWriter(fileName, false, encoding))
			{
				tw.Write(text);
			}
		}

		/// <summary>
		/// Load a text file into a C# string.
		/// Charset for text is UTF-8.
		/// </summary>
		/// <param name="fileName">A text file name.</param>
		/// <returns>A C# string.</returns>
		public static string LoadText(string fileName)
		{
			return LoadText(fileName, System.Text.Encoding.UTF8);
		}

		/// <summary>
		/// Load a text file into a C# string.
		/// </summary>
		/// <param name="fileName">A text file name.</param>
		/// <param name="encoding">A text encoding.</param>
		/// <returns>A C# string.</returns>
		public static string LoadText(string fileName, System.Text.Encoding encoding)
		{
			using (TextReader reader = new StreamReader(fileName, encoding))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// Save an XmlDocument into an XML file.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="doc">An XmlDocument.</param>
		/// <remarks>
		/// Charset for XML file is UTF-8.
		/// </remarks>
		public static void SaveXmlDocument(string fileName, XmlDocument doc)
		{
			SaveXmlDocument(fileName, doc, 1);
		}

		/// <summary>
		/// Save an XmlDocument into an XML file.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="doc">An XmlDocument.</param>
		/// <param name="indent">Indentation size.</param>
		/// <remarks>
		/// Charset for XML file is UTF-8.
		/// </remarks>
		public static void SaveXmlDocument(string fileName, XmlDocument doc, int indent)
		{
			// This writes the file once with an explicit UTF-8 encoding. The block below then
			// recreates the same file, so the final content is the one written by File.CreateText.
			SaveXmlDocument(fileName, doc, indent, Encoding.UTF8);
			try
			{
				using (TextWriter tw = File.CreateText(fileName))
				{
					using (XmlTextWriter xmltw = new XmlTextWriter(tw))
					{
						xmltw.Formatting = Formatting.Indented;
						xmltw.Indentation = indent;
						doc.Save(xmltw);
					}
				}
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot save " + fileName);
			}
		}

		/// <summary>
		/// Save an XmlDocument into an XML file with an encoding.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="doc">An XmlDocument.</param>
		/// <param name="typeEncoding">An encoding.</param>
		/// <remarks>
		/// Charset for XML file is UTF-8.
		/// Take true care for chauracter accent in your XML.
		/// </remarks>
		public static void SaveXmlDocument(string fileName, XmlDocument doc, Encoding typeEncoding)
		{
			SaveXmlDocument(fileName, doc, 1, typeEncoding);
		}

		/// <summary>
		/// Save an XmlDocument into an XML file with an encoding.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="doc">An XmlDocument.</param>
		/// <param name="indent">Indentation size.</param>
		/// <param name="typeEncoding">An encoding.</param>
		/// <remarks>
		/// Take true care for chauracter accent in your XML.
		/// </remarks>
		public static void SaveXmlDocument(string fileName, XmlDocument doc, int indent, Encoding typeEncoding)
		{
			try
			{
				// File.Create truncates an existing file. A failure while writing leaves a partial
				// file behind and is rethrown as UbiException.
				using (Stream outstr = File.Create(fileName))
				{
					using (XmlTextWriter xmltw = new XmlTextWriter(outstr, typeEncoding))
					{
						xmltw.Formatting = Formatting.Indented;
						xmltw.Indentation = indent;
						doc.Save(xmltw);
					}
				}
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot save " + fileName);
			}
		}

		/// <summary>
		/// Load an XML document from an XML file.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <returns>An XmlDocument.</returns>
		public static XmlDocument LoadXmlDocument(string fileName)
		{
			return LoadXmlDocument(fileName, null);
		}

		/// <summary>
		/// Load an XML document from an XML file.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="table">An XmlNameTable.</param>
		/// <returns>An XmlDocument.</returns>
		public static XmlDocument LoadXmlDocument(string fileName, XmlNameTable table)
		{
			try
			{
				// A supplied name table is shared with the new document, so names are interned
				// together with other documents that use the same table.
				XmlDocument doc = table != null ? new XmlDocument(table) : new XmlDocument();
				using (XmlTextReader reader = new XmlTextReader(fileName))
				{
					// A document that contains a DOCTYPE makes Load throw, and the error surfaces
					// as UbiException below.
					reader.DtdProcessing = DtdProcessing.Prohibit; // otherwise exception for DTDProcessing url...                    
					reader.Namespaces = true;
					doc.Load(reader);
					reader.Close();
				}
				return doc;
			}
			catch (Exception exception)
			{
				throw new UbiException(exception, "Cannot load " + fileName);
			}
		}


		/// <summary>
		/// Copy the content of a stream into a file.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="inputStream">A stream.</param>
		/// <param name="append">True to append data.</param>
		public static void SaveStream
		(
			string fileName,
			Stream inputStream, bool append)
		{
			// Append adds to the end of an existing file. Create truncates it or creates it.
			using (Stream outputStream = new FileStream(fileName, append ? FileMode.Append : FileMode.Create))
			{
				const int RW_SIZE = 32000;
				// 32000 bytes pretty good handle network stream
				byte[] buffer = new byte[RW_SIZE];

				int readed;
				// Copies until Read returns 0, so short reads from network streams are handled.
				while ((readed = inputStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					outputStream.Write(buffer, 0, readed);
				}
			}
		}

		/// <summary>
		/// Load binary data from a file.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <returns>A binary value.</returns>
		public static byte[] LoadBinary(string fileName, FileShare share)
		{
			using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, share))
			{
				// The array is sized from the file length, so the file must fit in a single byte
				// array.
				byte[] bytes = new byte[stream.Length];
				stream.Read(bytes, 0, bytes.Length);
				return bytes;
			}
		}

		public static byte[] LoadBinary(string fileName)
		{
			// FileShare.None makes the open fail while any other handle on the file is open.
			return LoadBinary(fileName, FileShare.None);
		}

		/// <summary>
		/// Save binary data into a file.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="bytes">A binary value.</param>
		public static void SaveBinary(string fileName, byte[] bytes)
		{
			using (FileStream stream = File.Create(fileName))
			{
				stream.Write(bytes, 0, bytes.Length);
			}
		}

		/// <summary>
		/// Declared long, so it is written and read as an 8-byte Int64, not as a 4-byte value.
		/// </summary>
		private const long EncryptedMagic = 0xEC007ABCL;

		/// <summary>
		/// Load binary, that have been encrypted with <code>SaveEncryptedBinary()</code>.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="key">An encryption key.</param>
		/// <returns>Binary value.</returns>
		public static byte[] LoadEncryptedBinary(string fileName, string key)
		{
			using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
			{
				// File layout, written by SaveEncryptedBinary in this order: Int64 magic, Int32
				// seed length, seed bytes, Int32 payload length, payload bytes.
				long magic = reader.ReadInt64();
				if (magic != EncryptedMagic)
				{
					throw new UbiException("bad file format: magic number mismatch");
				}
				int lengthSeed = reader.ReadInt32();
				byte[] seed = reader.ReadBytes(lengthSeed);
				int lengthBytes = reader.ReadInt32();
				byte[] bytesRead = reader.ReadBytes(lengthBytes);
				// Decryption needs both the seed stored in the file and the same key used at save
				// time.
				UbiRijndael crypt = new UbiRijndael(seed, key);
				return crypt.Decrypt(bytesRead);
			}
		}

		/// <summary>
		/// Save binary in encrypted form.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="bytes">Binary value.</param>
		/// <param name="key">A encryption key.</param>
		public static void SaveEncryptedBinary(string fileName, byte[] bytes, string key)
		{
			// Generate a crypt seed.
			UbiRijndael crypt = new UbiRijndael(null, key);
			// Passing a null seed makes UbiRijndael produce one. It is stored in the file so that
			// the loader can rebuild the same cipher.
			byte[] seed = crypt.Seed;
			byte[] bytesCrypt = crypt.Encrypt(bytes);

			// Write to fileName.
			using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
			{
				writer.Write(EncryptedMagic);
				writer.Write(seed.Length);
				writer.Write(seed);
				writer.Write(bytesCrypt.Length);
				writer.Write(bytesCrypt);
			}
		}

		public static byte[] LoadEncryptedBinary(string fileName)
		{
			// Reads files written by the key-less SaveEncryptedBinary overload. Both pass null as
			// the key.
			return LoadEncryptedBinary(fileName, null);
		}

		public static void SaveEncryptedBinary(string fileName, byte[] bytes)
		{
			SaveEncryptedBinary(fileName, bytes, null);
		}

		/// <summary>
		/// Load a text encrypted with <code>SaveEncryptedText(string fileName, string text, string key)</code>.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="key">An encryption key.</param>
		/// <returns>A C# string.</returns>
		public static string LoadEncryptedText(string fileName, string key)
		{
			byte[] binary = LoadEncryptedBinary(fileName, key);
			// Reverses SaveEncryptedText: decrypt, then unzip the first entry, then decode as
			// UTF-8.
			return Encoding.UTF8.GetString(UbiIO.UnzipBytes(binary));
		}

		/// <summary>
		/// Encrypt and save text in a file.
		/// </summary>
		/// <param name="fileName">A file name.</param>
		/// <param name="text">A C# string.</param>
		/// <param name="key">An encryption key.</param>
		public static void SaveEncryptedText(string fileName, string text, string key)
		{
			// The text is compressed into a zip entry before encryption. The load side expects
			// exactly this order.
			SaveEncryptedBinary(fileName, UbiIO.ZipBytes(Encoding.UTF8.GetBytes(text)), key);
		}

		public static string LoadEncryptedText(string fileName)
		{
			return LoadEncryptedText(fileName, null);
		}

		public static void SaveEncryptedText(string fileName, string text)
		{
			SaveEncryptedText(fileName, text, null);
		}

		/// <summary>
		/// Load an XML document (XmlDocument) encrypted with
		/// <code>SaveEncryptedXml(string fileName, XmlDocument doc, string key)</code>.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="key">An encryption key.</param>
		/// <returns>An XmlDocument.</returns>
		public static XmlDocument LoadEncryptedXml(string fileName, string key)
		{
			return UbiXml.ParseXml(LoadEncryptedText(fileName, key));
		}

		/// <summary>
		/// Encrypt and save XmlDocument in a file.
		/// </summary>
		/// <param name="fileName">An XML file name.</param>
		/// <param name="doc">An XmlDocument.</param>
		/// <param name="key">An encryption key.</param>
		public static void SaveEncryptedXml(string fileName, XmlDocument doc, string key)
		{
			// OuterXml is unindented, so formatting is not preserved across a save and load.
			SaveEncryptedText(fileName, doc.OuterXml, key);
		}

		public static XmlDocument LoadEncryptedXml(string fileName)
		{
			return LoadEncryptedXml(fileName, null);
		}

		public static void SaveEncryptedXml(string fileName, XmlDocument doc)
		{
			SaveEncryptedXml(fileName, doc, null);
		}

		/// <summary>
		/// Compute Crc32 signature of all bytes in a stream.
		/// </summary>
		/// <param name="inStream">A stream.</param>
		/// <returns>A CRC32.</returns>
		public static int GetCrc(Stream inStream)
		{
			byte[] localBuffer = new byte[32000];
			int cnt;
			UbiCrc32 UbiCrc32 = new UbiCrc32();
			while ((cnt = inStream.Read(localBuffer, 0, localBuffer.Length)) > 0)
			{
				UbiCrc32.Update(localBuffer, 0, cnt);
			}
			// The unsigned CRC is cast to int, so values above int.MaxValue come back negative.
			return (int)UbiCrc32.Value;
		}

		/// <summary>
		/// Compute Crc32 signature of all bytes in a file.
		/// </summary>
		/// <param name="filePath">A file path.</param>
		/// <returns>0 if filePath does not exist, Crc32</returns>
		public static int GetCrc(string filePath)
		{
			// A missing file returns 0, which cannot be told apart from a real CRC of 0.
			if (!File.Exists(filePath))
			{
				return 0;
			}
			using (FileStream inStream = File.OpenRead(filePath))
			{
				return GetCrc(inStream);
			}
		}

		/// <summary>
		/// Compute Crc32 signature of bytes at the beginning of a file.
		/// </summary>
		/// <param name="filePath">A file path.</param>
		/// <param name="endOffset">End offset to compute crc32 (starting at 0).</param>
		/// <returns>Crc32 of all bytes from 0 to endOffset.</returns>
		/// <example><code>
		/// String path = @"HFRWStandardEstimateFree/HFRWStandardEstimateFree_S_to_1_X.xsl";
		/// int crc;
		/// crc = UbiFile.GetCrc(SbfIOConfigContainer.GetXsdPath(path));
		/// UbiAssert.Equal(crc, 0x10368fc0);
		/// crc = UbiFile.GetCrc(SbfIOConfigContainer.GetXsdPath(path), 100000000);
		/// UbiAssert.Equal(crc, 0x10368fc0);
		/// crc = UbiFile.GetCrc(SbfIOConfigContainer.GetXsdPath(path), 20000);
		/// UbiAssert.Equal(crc, 0x3c34b3e5);
		/// crc = UbiFile.GetCrc(SbfIOConfigContainer.GetXsdPath(path), 20001);
		/// UbiAssert.Equal(crc, 0x999669ff);
		/// </code></example>
		public static int GetCrc(string filePath, long endOffset)
		{
			if (!File.Exists(filePath))
			{
				return 0;
			}
			using (FileStream fileStream = File.OpenRead(filePath))
			{
				UbiCrc32 UbiCrc32 = new UbiCrc32();
				int cnt = 0;
				byte[] buffer = new byte[32000];
				int bufferLength = buffer.Length;
				// Example: endOffset 70000 with a 32000-byte buffer gives two full blocks (64000
				// bytes), then cnt = 6000 for the remainder.
				for (int i = 0; i < endOffset / bufferLength; i++)
				{
					cnt = fileStream.Read(buffer, 0, buffer.Length);
					UbiCrc32.Update(buffer, 0, cnt);
				}
				cnt = (int)(endOffset - (endOffset / bufferLength) * bufferLength);
				if (cnt > 0)
				{
					cnt = fileStream.Read(buffer, 0, cnt);
					UbiCrc32.Update(buffer, 0, cnt);
				}
				return (int)UbiCrc32.Value;
			}
		}

		/// <summary>
		/// Try to close all the handles that processes hold on the handlePath indicated.
		/// </summary>
		/// <param name="handlePath">A path whose handles are to be closed.</param>
		/// <returns>The number of handles found.</returns>
		public static int KillHandle(String handlePath)
		{
			UbiArrayList handles = new UbiArrayList();

			// Runs the external tool at HANDLE_EXE_PATH and parses its standard output line by
			// line.
			Process process = new Process();
			process.StartInfo.UseShellExecute = false;
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.FileName = HANDLE_EXE_PATH;
            // Permet d'éviter que la fenêtre DOS s'affiche 
            process.StartInfo.CreateNoWindow = true;

			process.Start();
			UbiLog.Debug("=============================================================");
			UbiLog.Debug("Request for : " + handlePath);
			UbiLog.Debug("=============================================================");

			StreamReader streamReader = process.StandardOutput;

			// chaine de saisie du resultat
			String resultLine = "";
			String pid = "";

			int handleCount = 0;

			while ((resultLine = streamReader.ReadLine()) != null)
			{
				UbiLog.Debug("line from handle:" + resultLine);
				// A line that contains "pid:" sets the process id used for the handle lines that
				// follow it.
				int index = resultLine.IndexOf("pid:");

				// save the pid
				if (index > 0)
				{
					int lastIndex = resultLine.IndexOf(" ", index + 5);
					// The pid starts 5 characters after "pid:", which skips the following space,
					// and runs up to the next space.
					pid = resultLine.Substring(index + 5, lastIndex - index - 5);
				}

				// if the line containe the wanted path
				else if (resultLine.IndexOf(handlePath, StringComparison.InvariantCultureIgnoreCase) > 0)
				{
					// Get the handle id
					int handleEnd = resultLine.IndexOf(":");
					// The handle id is the text between the first character and the first colon.
					string handle = resultLine.Substring(1, handleEnd - 1);

					handles.Add(new string[] { pid, handle });
					UbiLog.Debug("find process, add handle to kill:  handle:" + handle + "  pid:" + pid);
					handleCount++;
				}
			}

			// no handle found for this target and no request
			if (handleCount == 0)
			{
				UbiLog.Debug("warning : can't find handle for :" + handlePath);
			}
			else
			{
				// Handles are closed only after all output has been read, each by a separate run
				// of the tool.
				for (int i = 0; i < handles.Count; i++)
				{
					string[] elements = (string[])handles[i];
					string pidToKill = elements[0];
					string handleToKill = elements[1];

					KillHandle(pidToKill, handleToKill);
				}
			}
			return handleCount;

		}

		/// <summary>
		/// Try to kill a handle
		/// </summary>
		/// <param name="pid">ProcessId that have the handle</param>
		/// <param name="handle">Handle's Id</param>
		public static void KillHandle(String pid, string handle)
		{
			UbiLog.Debug("Try to kill:  handle:" + handle + "  pid:" + pid);

			Process process = new Process();
			process.StartInfo.FileName = HANDLE_EXE_PATH;
			// Asks the tool to close handle "handle" in process "pid", with -y so it does not
			// prompt.
			process.StartInfo.Arguments = "-c " + handle + " -y -p " + pid;
			process.StartInfo.CreateNoWindow = true;
			process.StartInfo.RedirectStandardOutput = true;
			process.StartInfo.UseShellExecute = false;

			process.Start();

			StreamReader streamReader = process.StandardOutput;

			// chaine de saisie du resultat
			String resultLine = "";

			while ((resultLine = streamReader.ReadLine()) != null)
			{
				UbiLog.Debug("result:" + resultLine);
			}
		}


		/// <summary>
		/// Write a request file asking to kill the handles on a path.
		/// </summary>
		/// <param name="handlePath">A path whose handles are to be closed.</param>
		public static void KillHandleRequest(String handlePath)
		{
			// generate handlebuilderRequest
			string requestFilename = SbfIOConfigContainer.KillHandleRequestPath + "req_" + _random.Next().ToString() + ".txt";

			using (StreamWriter sw = new StreamWriter(requestFilename, false))
			{
				sw.Write(handlePath);
			}
		}

		/// <summary>
		/// Retourne le nom du fichier non zipe si fichier zip
		/// </summary>
		/// <param name="fileName">Nom de fichier Zip</param>
		/// <returns>Nom de fichier sans .Zip</returns>
		public static string UnCompressFileName(string fileName)
		{
			// Cuts at the last ".z". For example, "data.xml.zip" gives "data.xml". A name that
			// starts with ".z" (pos 0) is returned unchanged.
			int pos = fileName.LastIndexOf(".z");
			if (pos > 0)
			{
				return fileName.Substring(0, pos);
			}
			return fileName;
		}

		/// <summary>
		/// Generator of random numbers
		/// </summary>
		private static readonly Random _random = new Random();
	}
}
