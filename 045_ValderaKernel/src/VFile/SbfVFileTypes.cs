/*
 * Attaches files to objects and stores them by group. An SbfVFile reads its relative path from one
 * property of its owner and takes its group name from the class that declares its file property.
 * SbfVFileManager turns each read or write into a call on the storage registered for that group in
 * FileGroups. A group with no registered storage uses a single folder storage, created on first
 * use, under the common application data folder. SbfVFileFolderStorage joins relative paths onto
 * its root folder and creates any missing folders before it writes.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.VFile
{
	/// <summary>
	/// A file attached to a property of an object: its path and creation date are two other
	/// properties of the same object.
	/// </summary>
	public class SbfVFile
	{
		/// <summary>
		/// The constructor is private, so objects are made only through Create, which passes all
		/// four arguments through unchanged.
		/// </summary>
		private SbfVFile(UbiBaseObject owner, UbiProperty property, UbiProperty pathProperty, UbiProperty dateCreateProperty)
		{
			Owner = owner;
			Property = property;
			PathProperty = pathProperty;
			DateCreateProperty = dateCreateProperty;
		}

		public static SbfVFile Create(UbiBaseObject owner, UbiProperty property, UbiProperty pathProperty, UbiProperty dateCreateProperty)
		{
			return new SbfVFile(owner, property, pathProperty, dateCreateProperty);
		}

		public UbiBaseObject Owner { get; }

		public UbiProperty Property { get; }

		public UbiProperty PathProperty { get; }

		public UbiProperty DateCreateProperty { get; }

		/// <summary>
		/// Path of the file in its storage, as held by the owner.
		/// </summary>
		public string RelativePath => (string)Owner.GetPropertyValue(PathProperty);

		/// <summary>
		/// The files of one class share a storage group, named after the class.
		/// </summary>
		public string GroupName => Property.DeclaringClass.Name;
	}

	/// <summary>
	/// What a location template is given to compute a file's path.
	/// </summary>
	public class SbfVFileLocationTemplateArgs
	{
		public SbfVFileLocationTemplateArgs(SbfVFile file)
		{
			File = file;
		}

		public SbfVFile File { get; }
	}

	/// <summary>
	/// Location templates by name.
	/// </summary>
	public class SbfVFileLocationTemplateCollection : Dictionary<string, SbfVFileLocationTemplateDelegate>
	{
	}

	/// <summary>
	/// Storages by file group name.
	/// </summary>
	public class SbfVFileGroupCollection : Dictionary<string, ISbfVFileStorage>
	{
	}

	/// <summary>
	/// What a provider needs to create a storage.
	/// </summary>
	public class SbfVFileStorageProperties
	{
		public string RootPath { get; set; }
	}

	/// <summary>
	/// A storage in a folder of the local file system.
	/// </summary>
	internal class SbfVFileFolderStorage : ISbfVFileStorage
	{
		internal SbfVFileFolderStorage(string rootPath)
		{
			RootPath = rootPath;
		}

		public string RootPath { get; }

		public ISbfVFileProvider Provider => null;

		public string GetAbsolutePath(string relativeFilePath)
		{
			// Path.Combine keeps RootPath only when relativeFilePath is not rooted; for example, a
			// root of C:\data and "a\b.txt" give C:\data\a\b.txt.
			return Path.Combine(RootPath, relativeFilePath);
		}

		private string PrepareWrite(string relativeFilePath)
		{
			string path = GetAbsolutePath(relativeFilePath);
			// CreateDirectory makes every missing folder on the path and does nothing for folders
			// that exist, so a write into a new subfolder does not fail for lack of that folder.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			return path;
		}

		public void WriteText(string relativeFilePath, string data, Encoding enc)
		{
			// WriteAllText replaces any existing file at that path rather than appending to it.
			File.WriteAllText(PrepareWrite(relativeFilePath), data, enc);
		}

		public void WriteText(string relativeFilePath, TextReader reader, Encoding enc)
		{
			// The whole reader is read into one string before anything is written, so memory use
			// grows with the size of the text.
			WriteText(relativeFilePath, reader.ReadToEnd(), enc);
		}

		public void WriteBytes(string relativeFilePath, byte[] data)
		{
			File.WriteAllBytes(PrepareWrite(relativeFilePath), data);
		}

		public void WriteStream(string relativeFilePath, Stream stream)
		{
			// File.Create truncates an existing file, and CopyTo copies from the stream's current
			// position to its end, so a caller that has already read part of the stream should
			// rewind it first.
			using (FileStream file = File.Create(PrepareWrite(relativeFilePath)))
				stream.CopyTo(file);
		}

		public string ReadText(string relativeFilePath, Encoding enc)
		{
			return File.ReadAllText(GetAbsolutePath(relativeFilePath), enc);
		}

		public byte[] ReadBytes(string relativeFilePath)
		{
			return File.ReadAllBytes(GetAbsolutePath(relativeFilePath));
		}

		public void CopyTo(string relativeFilePath, Stream stream)
		{
			// Only the file stream is disposed; the caller's stream stays open and is left
			// positioned after the copied bytes.
			using (FileStream file = File.OpenRead(GetAbsolutePath(relativeFilePath)))
				file.CopyTo(stream);
		}

		public bool Delete(string relativeFilePath)
		{
			string path = GetAbsolutePath(relativeFilePath);
			// A missing file gives false, which lets callers tell an actual deletion apart from a
			// call that had nothing to delete.
			if (!File.Exists(path))
				return false;
			File.Delete(path);
			return true;
		}

		public bool Exists(string relativeFilePath)
		{
			return File.Exists(GetAbsolutePath(relativeFilePath));
		}

		public UbiTimestamp GetDateTimeCreate(string relativeFilePath)
		{
			// The creation time is read in UTC and tagged with the UTC zone, so it does not depend
			// on the machine's local time zone.
			return new UbiTimestamp(File.GetCreationTimeUtc(GetAbsolutePath(relativeFilePath)), UbiTimeZone.UTC_TIME_ZONE);
		}
	}

	/// <summary>
	/// Reads and writes the attached files in the storage of their group; a group without storage
	/// uses the folder "VFiles" of the common application data.
	/// </summary>
	internal class SbfVFileManager : ISbfVFileManagerService
	{
		/// <summary>
		/// Providers are keyed by ProviderName, so registering a second provider with the same name
		/// replaces the first.
		/// </summary>
		private readonly Dictionary<string, ISbfVFileProvider> _providers = new Dictionary<string, ISbfVFileProvider>();
		/// <summary>
		/// Left null until GetStorage needs it, then reused for every group that has no storage of
		/// its own.
		/// </summary>
		private ISbfVFileStorage _defaultStorage;

		public SbfVFileGroupCollection FileGroups { get; } = new SbfVFileGroupCollection();

		public SbfVFileLocationTemplateCollection Templates { get; } = new SbfVFileLocationTemplateCollection();

		public Encoding DefaultEncoding { get; set; } = Encoding.UTF8;

		public IEnumerable<ISbfVFileProvider> Providers => _providers.Values;

		private ISbfVFileStorage GetStorage(SbfVFile file)
		{
			// The group is the name of the class that declares the property; files on properties
			// of a class named Invoice use FileGroups["Invoice"] when that entry exists.
			if (FileGroups.TryGetValue(file.GroupName, out ISbfVFileStorage storage))
				return storage;
			return _defaultStorage ?? (_defaultStorage = new SbfVFileFolderStorage(Path.Combine(UbiApplicationData.CommonFolder, "VFiles")));
		}

		public void SaveText(SbfVFile file, TextReader reader, Encoding enc) => GetStorage(file).WriteText(file.RelativePath, reader, enc);
		/// <summary>
		/// The overloads without an encoding use DefaultEncoding, which is UTF-8 unless it is
		/// changed.
		/// </summary>
		public void SaveText(SbfVFile file, TextReader reader) => SaveText(file, reader, DefaultEncoding);
		public void SaveText(SbfVFile file, string data) => SaveText(file, data, DefaultEncoding);
		public void SaveText(SbfVFile file, string data, Encoding enc) => GetStorage(file).WriteText(file.RelativePath, data, enc);
		public void SaveBytes(SbfVFile file, byte[] data) => GetStorage(file).WriteBytes(file.RelativePath, data);
		public void SaveStream(SbfVFile file, Stream stream) => GetStorage(file).WriteStream(file.RelativePath, stream);
		public string GetText(SbfVFile file, Encoding enc) => GetStorage(file).ReadText(file.RelativePath, enc);
		public string GetText(SbfVFile file) => GetText(file, DefaultEncoding);
		public byte[] GetBytes(SbfVFile file) => GetStorage(file).ReadBytes(file.RelativePath);
		public void CopyTo(SbfVFile file, Stream stream) => GetStorage(file).CopyTo(file.RelativePath, stream);
		public bool Delete(SbfVFile file) => GetStorage(file).Delete(file.RelativePath);
		public bool Exists(SbfVFile file) => GetStorage(file).Exists(file.RelativePath);

		public void RegisterProvider<TProviderType>() where TProviderType : ISbfVFileProvider
		{
			// CreateInstance needs a public parameterless constructor on TProviderType and throws
			// when there is none.
			ISbfVFileProvider provider = System.Activator.CreateInstance<TProviderType>();
			_providers[provider.ProviderName] = provider;
		}

		public bool ContainsProvider<TProviderType>() where TProviderType : ISbfVFileProvider
		{
			// The scan tests each provider with "is", so a provider whose type derives from
			// TProviderType also counts as a match.
			foreach (ISbfVFileProvider provider in _providers.Values)
				if (provider is TProviderType)
					return true;
			return false;
		}

		public ISbfVFileProvider GetProvider(string name)
		{
			// An unknown name gives null rather than an exception.
			return _providers.TryGetValue(name, out ISbfVFileProvider provider) ? provider : null;
		}
	}
}
