/*
 * Reads and writes files by relative path as text, bytes or streams, and reports existence,
 * deletion and creation time. GetAbsolutePath maps a relative path to an absolute one under
 * RootPath, and Provider returns an ISbfVFileProvider.
 */
using System.IO;
using System.Text;
using Valdera.Kernel.DateTime;

namespace Valdera.Kernel.VFile
{
	public interface ISbfVFileStorage
	{
		string RootPath { get; }
		ISbfVFileProvider Provider { get; }
		string GetAbsolutePath(string relativeFilePath);
		void WriteText(string relativeFilePath, string data, Encoding enc);
		void WriteText(string relativeFilePath, TextReader reader, Encoding enc);
		void WriteBytes(string relativeFilePath, byte[] data);
		void WriteStream(string relativeFilePath, Stream stream);
		string ReadText(string relativeFilePath, Encoding enc);
		byte[] ReadBytes(string relativeFilePath);
		void CopyTo(string relativeFilePath, Stream stream);
		bool Delete(string relativeFilePath);
		bool Exists(string relativeFilePath);
		UbiTimestamp GetDateTimeCreate(string relativeFilePath);
	}
}
