/*
 * Picks an ICompressor by archive type or file extension. A non-empty password always selects
 * SevenZipCompressor. Otherwise Zip gets ZipCompressor and every other type gets
 * SevenZipCompressor using the bin folder under CoalaManager.Instance.RootDirectory.
 */
using System.IO;
using System.Security;
using CalneLia.Core.IO.Compression;
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.IO.Compression;

public static class CompressorFactory
{
	public static ICompressor CreateCompressor(ArchiveType archiveType, CompressorOptions options)
	{
		if (options != null && !string.IsNullOrEmpty(options.Password))
		{
			return new SevenZipCompressor
			{
				SevenZipPath = Path.Combine(CoalaManager.Instance.RootDirectory, "bin")
			};
		}
		if (archiveType == ArchiveType.Zip)
		{
			return new ZipCompressor();
		}
		return new SevenZipCompressor
		{
			SevenZipPath = Path.Combine(CoalaManager.Instance.RootDirectory, "bin")
		};
	}

	public static ICompressor CreateCompressor(string archive, CompressorOptions options)
	{
		return CreateCompressor(GetArchiveType(archive), options);
	}

	/// <summary>
	/// The extension match is case-sensitive, so "data.7Z", unknown extensions and names without
	/// one all give Zip.
	/// </summary>
	private static ArchiveType GetArchiveType(string archive)
	{
		switch (Path.GetExtension(archive))
		{
		case ".zip":
			return ArchiveType.Zip;
		case ".7z":
			return ArchiveType.SevenZip;
		case ".gz":
		case ".gzip":
			return ArchiveType.GZip;
		case ".tar":
			return ArchiveType.Tar;
		default:
			return ArchiveType.Zip;
		}
	}
}
