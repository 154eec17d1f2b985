using System;
using System.IO;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.IO;

/// <summary>
/// A file or folder name of the Coala language. Names are written with backslashes, as on
/// Windows; the file system is reached with the separator of the running system.
/// </summary>
public class CoalaFilename
{

	private readonly string name;

	/// <summary>
	/// The separator the names are written with.
	/// </summary>
	public static char Separator()
	{
		return '\\';
	}

	public CoalaFilename(string aName)
	{
		name = aName ?? string.Empty;
	}

	/// <summary>
	/// The name as given.
	/// </summary>
	/// <summary>
	/// True when the user may read the file: a file that exists must open for reading.
	/// </summary>
	public bool CheckPermissions()
	{
		if (!File.Exists(name))
			return true;
		try
		{
			using (File.OpenRead(name))
				return true;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
	}

	/// <summary>
	/// The last part of the path: the name of the file or folder.
	/// </summary>
	public string Tail()
	{
		return Path.GetFileName(name.TrimEnd('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
	}

	public string AsString()
	{
		return name;
	}

	public override string ToString()
	{
		return name;
	}

	/// <summary>
	/// The name with the separators of the running system.
	/// </summary>
	public string SystemPath
	{
		get { return Path.DirectorySeparatorChar == '\\' ? name : name.Replace('\\', Path.DirectorySeparatorChar); }
	}

	/// <summary>
	/// The name of an entry inside this folder.
	/// </summary>
	public CoalaFilename Construct_(string aName)
	{
		if (name.Length == 0)
			return new CoalaFilename(aName);
		return new CoalaFilename(name.TrimEnd('\\', '/') + Separator() + aName.TrimStart('\\', '/'));
	}

	/// <summary>
	/// A stream reading the file.
	/// </summary>
	public CoalaExternalStream _ReadStream()
	{
		return new CoalaExternalStream(SystemPath, FileMode.Open, FileAccess.Read);
	}

	/// <summary>
	/// A stream writing the file anew.
	/// </summary>
	public CoalaExternalStream _WriteStream()
	{
		return new CoalaExternalStream(SystemPath, FileMode.Create, FileAccess.Write);
	}

	public bool Exists()
	{
		return File.Exists(SystemPath) || System.IO.Directory.Exists(SystemPath);
	}

	public void Delete()
	{
		File.Delete(SystemPath);
	}

	public bool IsDirectory()
	{
		return System.IO.Directory.Exists(SystemPath);
	}

	/// <summary>
	/// Creation time in seconds since 1 January 1970, as the licence checks store dates.
	/// </summary>
	public int CreationDate()
	{
		DateTime created = IsDirectory() ? System.IO.Directory.GetCreationTime(SystemPath) : File.GetCreationTime(SystemPath);
		return (int)(created - new DateTime(1970, 1, 1)).TotalSeconds;
	}

	/// <summary>
	/// Last write time in seconds since 1 January 1970.
	/// </summary>
	public int CartelDate()
	{
		return (int)(File.GetLastWriteTime(SystemPath) - new DateTime(1970, 1, 1)).TotalSeconds;
	}

	/// <summary>
	/// Copies a file; with controleEcrasement an existing target is not overwritten (the copy fails).
	/// </summary>
	public void CopyFile_vers_controleEcrasement_(string source, string target, bool controleEcrasement)
	{
		File.Copy(source, target, !controleEcrasement);
	}

	/// <summary>
	/// The value of key in section of this ini file; defaultValue when the file, section or key is
	/// missing.
	/// </summary>
	public string ReadKey_section_default_(string key, string section, string defaultValue)
	{
		return IniFile.Read(SystemPath, section, key) ?? defaultValue;
	}

	/// <summary>
	/// The value of key in section of this ini file, or an empty string.
	/// </summary>
	public string ReadKey_section_(string key, string section)
	{
		return ReadKey_section_default_(key, section, string.Empty);
	}

	public void WriteKey_section_value_(string key, string section, string value)
	{
		IniFile.Write(SystemPath, section, key, value);
	}

	/// <summary>
	/// Creates the folders above the file.
	/// </summary>
	public void MakeFathers()
	{
		string parent = Path.GetDirectoryName(SystemPath);
		if (!string.IsNullOrEmpty(parent))
			System.IO.Directory.CreateDirectory(parent);
	}

	/// <summary>
	/// The text of the file, empty when it does not exist.
	/// </summary>
	public string ContentsOfEntireFile()
	{
		return File.Exists(SystemPath) ? File.ReadAllText(SystemPath, System.Text.Encoding.GetEncoding(1252)) : string.Empty;
	}

	/// <summary>
	/// Size of the file in bytes, 0 when it does not exist.
	/// </summary>
	public int FileSize()
	{
		return File.Exists(SystemPath) ? (int)new FileInfo(SystemPath).Length : 0;
	}

	/// <summary>
	/// The name of the file without its folder.
	/// </summary>
	public string BaseName()
	{
		int i = name.LastIndexOfAny(new[] { '\\', '/' });
		return i < 0 ? name : name.Substring(i + 1);
	}

	/// <summary>
	/// The folder of the file.
	/// </summary>
	public CoalaFilename Directory()
	{
		int i = name.LastIndexOfAny(new[] { '\\', '/' });
		return new CoalaFilename(i < 0 ? string.Empty : name.Substring(0, i));
	}
}
