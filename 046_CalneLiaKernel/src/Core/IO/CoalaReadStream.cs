using System.IO;

namespace CalneLia.Kernel.Core.IO;

/// <summary>
/// Stream reading a string as 1252 bytes.
/// </summary>
public class CoalaReadStream : CoalaStream
{
	public CoalaReadStream(string aString)
	{
		s = new MemoryStream(encodingAscii.GetBytes(aString ?? string.Empty));
		br = new BinaryReader(s, encodingAscii);
	}

	public override int Size()
	{
		return (int)s.Length;
	}

	public override string Contents()
	{
		return encodingAscii.GetString(((MemoryStream)s).ToArray());
	}

	/// <summary>
	/// A reader over the text left in the stream.
	/// </summary>
	public System.IO.StringReader getStringReader()
	{
		return new System.IO.StringReader(UpToEnd());
	}
}
