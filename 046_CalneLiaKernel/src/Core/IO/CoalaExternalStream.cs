using System.IO;

namespace CalneLia.Kernel.Core.IO;

/// <summary>
/// Stream on a file, read and written as 1252 bytes.
/// </summary>
public class CoalaExternalStream : CoalaStream
{
	private bool closed;

	public CoalaExternalStream(string path, FileMode mode, FileAccess access)
	{
		s = new FileStream(path, mode, access, access == FileAccess.Read ? FileShare.ReadWrite : FileShare.Read);
		if (s.CanRead)
			br = new BinaryReader(s, encodingAscii);
		if (s.CanWrite)
			bw = new BinaryWriter(s, encodingAscii);
	}

	/// <summary>
	/// Opens the file in one of the Modes: read, write (emptied), append or readwrite (created
	/// when missing).
	/// </summary>
	public CoalaExternalStream(string path, int mode)
		: this(path,
			mode == (int)Modes.read ? FileMode.Open : mode == (int)Modes.write ? FileMode.Create : FileMode.OpenOrCreate,
			mode == (int)Modes.read ? FileAccess.Read : mode == (int)Modes.readwrite ? FileAccess.ReadWrite : FileAccess.Write)
	{
	}

	/// <summary>
	/// Lines are written as they are given, without converting their ends.
	/// </summary>
	public void LineEndTransparent()
	{
	}

	public override CoalaStream Close()
	{
		if (!closed)
		{
			closed = true;
			if (bw != null)
				bw.Flush();
			s.Dispose();
		}
		return this;
	}

	public override bool Closed()
	{
		return closed;
	}

	public override int Size()
	{
		return (int)s.Length;
	}

	public override void Dispose()
	{
		Close();
	}
}
