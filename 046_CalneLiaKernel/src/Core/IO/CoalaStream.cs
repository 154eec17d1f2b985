/*
 * Base for byte streams that combine text scanning with a big-endian binary record format. Readers
 * take single bytes through br, and many scanners read one byte too far, then step back with
 * Skip_(-1), so s must support seeking. Binary integers and doubles are big-endian, strings are
 * length-prefixed in code page 1252, and -32768 is the nil marker on disk. Writers go through bw
 * and expand each CR to CR LF. The fields s, bw and br are never assigned in this class.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.IO;

public abstract class CoalaStream : IDisposable
{
	protected Stream s;

	protected BinaryWriter bw;

	protected BinaryReader br;

	/// <summary>
	/// Only values greater than this are formatted through decimal in PrintReelOn_format_.
	/// </summary>
	private const double MaxDoubleValueWithPrecision = 99999999999999.0;

	protected Encoding encodingAscii = Encoding.GetEncoding(1252);

	/// <summary>
	/// Scratch buffers reused by ReadCryptedString (up to 128 bytes), ReadDoubleSos, ReadLong and
	/// ReadString (up to 32 bytes), so short reads allocate nothing.
	/// </summary>
	private byte[] cryptedStringLu = new byte[128];

	private byte[] doubleLu = new byte[8];

	private byte[] doubleInverse = new byte[8];

	private byte[] longLu = new byte[4];

	private byte[] stringLu = new byte[32];

	/// <summary>
	/// Reused by WriteCryptedString_ for strings up to 256 characters.
	/// </summary>
	private readonly byte[] encodingBuffer = new byte[256];

	/// <summary>
	/// Holds the byte-reversed double that WriteDouble_ writes on little-endian hosts.
	/// </summary>
	protected byte[] doubleALenvers = new byte[8];

	public virtual CoalaStream Close()
	{
		return this;
	}

	public virtual int Position()
	{
		return (int)s.Position;
	}

	public virtual void Position_(int aPos)
	{
		s.Position = aPos;
	}

	public virtual int Peek()
	{
		if (br == null)
		{
			return -1;
		}
		return br.PeekChar();
	}

	public virtual bool PeekFor_(int c)
	{
		return br.PeekChar() == c;
	}

	/// <summary>
	/// At end of input Next returns -1, which the byte cast turns into 255.
	/// </summary>
	public virtual string Next_(int nbOctets)
	{
		CoalaWriteStream coalaWriteStream = new CoalaWriteStream(nbOctets);
		for (int i = 0; i < nbOctets; i++)
		{
			coalaWriteStream.NextPut_((byte)Next());
		}
		return coalaWriteStream.Contents();
	}

	/// <summary>
	/// Returns the byte as 0 to 255, or -1 when no reader is set or input is exhausted.
	/// </summary>
	public virtual int Next()
	{
		if (br == null)
		{
			return -1;
		}
		byte[] bytes = br.ReadBytes(1);
		if (bytes.Length == 1)
		{
			return bytes[0];
		}
		return -1;
	}

	/// <summary>
	/// Parses decimal text: an optional sign, an integer part from ReadInteger, then '.' or ',' and
	/// digits. It returns 0 at end or before a letter. Example: "-12,5" reads -12, then fraction
	/// 5/10, giving 12.5 negated to -12.5.
	/// </summary>
	public double ReadDouble()
	{
		if (AtEnd() || CoalaString.IsLetter(Peek()))
		{
			return 0.0;
		}
		// The sign is peeked before ReadInteger because "-0.5" has an integer part of 0, which
		// would lose it.
		bool negative = PeekFor_(45);
		int integerPart = ReadInteger();
		if (integerPart == int.MinValue)
		{
			return CoalaDouble.Nil;
		}
		double result = Math.Abs(integerPart);
		if (PeekFor_(46) || PeekFor_(44))
		{
			Next();
			int c = Peek();
			if (CoalaString.IsDigit(c))
			{
				double divisor = 1.0;
				double fraction = 0.0;
				bool isDigit;
				do
				{
					c = Next();
					int digit = c - 48;
					isDigit = CoalaString.IsDigit(c);
					if (isDigit)
					{
						fraction = fraction * 10.0 + digit;
						divisor *= 10.0;
					}
				}
				while (isDigit);
				// Steps back only if a terminator byte was actually read, leaving it for the
				// caller.
				if (c != -1)
				{
					Skip_(-1);
				}
				result += fraction / divisor;
			}
			else
			{
				// The separator has no digit after it, so it is pushed back and the value stays
				// integral.
				Skip_(-1);
			}
		}
		if (!negative)
		{
			return result;
		}
		return -result;
	}

	/// <summary>
	/// aFormat sets the number of decimals: 2 builds "{0:0.00}", so 3.14159 prints 3.14. Values
	/// past the threshold are cast to decimal, which throws OverflowException beyond decimal's
	/// range.
	/// </summary>
	public void PrintReelOn_format_(double d, int aFormat)
	{
		string format = new string('0', aFormat);
		if (d > MaxDoubleValueWithPrecision)
		{
			NextPutAll_(string.Format("{0:0." + format + "}", (decimal)d));
		}
		else
		{
			NextPutAll_(string.Format("{0:0." + format + "}", d));
		}
	}

	/// <summary>
	/// Chooses the text form by runtime type and aType. For ints, -30022 prints a date and -30032
	/// prints hours and minutes. For doubles, -30021 prints money. Nil ints (int.MinValue) and nil
	/// doubles print "?".
	/// </summary>
	public void PrintOn_type_(object aValue, int aType)
	{
		if (aValue is string)
		{
			NextPutAll_(aValue as string);
		}
		else if (aValue is int)
		{
			int intValue = (int)aValue;
			if (intValue == int.MinValue)
			{
				NextPutAll_("?");
			}
			else if (aType == -30022)
			{
				CoalaDateTime.PrintJourMoisAnnee_jour_(this, intValue);
			}
			else if (aType == -30032)
			{
				NextPutAll_(CoalaDateTime.PrintHeureMinute(intValue));
			}
			else
			{
				NextPutAll_(intValue.ToString());
			}
		}
		else if (aValue is double)
		{
			double doubleValue = (double)aValue;
			if (CoalaDouble.IsNil(doubleValue))
			{
				NextPutAll_("?");
			}
			else if (aType == -30021)
			{
				NextPutAll_(CoalaDouble.PrintMoney(doubleValue));
			}
			else
			{
				NextPutAll_(CoalaDouble.PrintReel(doubleValue));
			}
		}
		else
		{
			NextPutAll_(aValue.ToString());
		}
	}

	/// <summary>
	/// Reads an optional '+' or '-' and decimal digits, pushing back the first other byte. It
	/// returns 0 at end of input, or with nothing consumed when the first byte is neither a sign
	/// nor a digit. Example: "42;" gives 42 and leaves ';' unread.
	/// </summary>
	public int ReadInteger()
	{
		int result;
		int c = Next();
		if (c == -1)
		{
			return 0;
		}
		bool negative = false;
		if (CoalaString.IsDigit(c))
		{
			result = c - 48;
		}
		else
		{
			result = 0;
			switch (c)
			{
			case 45:
				negative = true;
				break;
			default:
				Skip_(-1);
				return result;
			case 43:
				break;
			}
		}
		bool isDigit;
		do
		{
			c = Next();
			isDigit = CoalaString.IsDigit(c);
			if (isDigit)
			{
				result = result * 10 + c - 48;
			}
			else if (c != -1)
			{
				Skip_(-1);
			}
		}
		while (isDigit);
		if (negative)
		{
			result = 0 - result;
		}
		return result;
	}

	/// <summary>
	/// Leaves the stream on the first non-separator byte. At end nothing is pushed back.
	/// </summary>
	public virtual void SkipSeparators()
	{
		int c;
		do
		{
			c = Next();
			if (c == -1)
			{
				return;
			}
		}
		while (CoalaString.IsSeparator(c));
		Skip_(-1);
	}

	/// <summary>
	/// Checks only the first byte. If it is 239, the first byte of the UTF-8 mark, three bytes are
	/// skipped without checking the other two.
	/// </summary>
	public virtual void SkipBOM()
	{
		if (Peek() == 239)
		{
			Skip_(3);
		}
	}

	/// <summary>
	/// Seeks s relative to the current position. Negative counts are how the scanners unread bytes.
	/// </summary>
	public virtual void Skip_(int nb)
	{
		s.Seek(nb, SeekOrigin.Current);
	}

	public virtual void SkipDouble()
	{
		byte[] buffer = new byte[8];
		br.Read(buffer, 0, 8);
	}

	public virtual void SkipLong()
	{
		byte[] buffer = new byte[4];
		br.Read(buffer, 0, 4);
	}

	/// <summary>
	/// ReadLong consumes the 4-byte length, then that many bytes are skipped, matching the layout
	/// ReadString reads.
	/// </summary>
	public virtual void SkipString()
	{
		Skip_(ReadLong());
	}

	/// <summary>
	/// Because end is detected through Peek, a stream without a reader always reports end.
	/// </summary>
	public virtual bool AtEnd()
	{
		return Peek() == -1;
	}

	/// <summary>
	/// Returns the text before the next aChar and consumes the delimiter. At end of input it
	/// returns what was read. CR or LF is handed to UpToCr so either ends a line. Each byte is
	/// decoded on its own, since code page 1252 is single-byte.
	/// </summary>
	public virtual string UpTo_(int aChar)
	{
		if (aChar == 10 || aChar == 13)
		{
			return UpToCr();
		}
		byte current = 0;
		bool atEnd = false;
		byte[] bytes = new byte[1];
		char[] chars = new char[1];
		StringBuilder stringBuilder = new StringBuilder();
		do
		{
			if (br.Read(bytes, 0, 1) == 0)
			{
				atEnd = true;
				continue;
			}
			encodingAscii.GetChars(bytes, 0, 1, chars, 0);
			current = bytes[0];
			if (current != aChar)
			{
				stringBuilder.Append(chars[0]);
			}
		}
		while (current != aChar && !atEnd);
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Stops at the first CR or LF and also consumes an LF that follows a CR. Example: "ab\r\ncd"
	/// returns "ab" and leaves the stream on 'c'.
	/// </summary>
	private string UpToCr()
	{
		byte current = 0;
		bool atEnd = false;
		StringBuilder stringBuilder = new StringBuilder();
		byte[] bytes = new byte[1];
		char[] chars = new char[1];
		do
		{
			if (br.Read(bytes, 0, 1) == 0)
			{
				atEnd = true;
				continue;
			}
			encodingAscii.GetChars(bytes, 0, 1, chars, 0);
			current = bytes[0];
			switch (current)
			{
			case 10:
			case 13:
				// A continue inside do-while jumps to the condition, which ends the loop on this
				// byte.
				continue;
			}
			stringBuilder.Append(chars[0]);
		}
		while (current != 13 && current != 10 && !atEnd);
		if (current == 13 && !atEnd && Peek() == 10)
		{
			Next();
		}
		return stringBuilder.ToString();
	}

	public virtual void Binary()
	{
	}

	/// <summary>
	/// Collects bytes up to a separator, which is consumed but not returned. ReadByte signals end
	/// of input with EndOfStreamException, an IOException, which stops the loop.
	/// </summary>
	public virtual string UpToSeparator()
	{
		byte current = 0;
		bool atEnd = false;
		CoalaWriteStream coalaWriteStream = new CoalaWriteStream();
		do
		{
			try
			{
				current = br.ReadByte();
				if (!CoalaString.IsSeparator(current))
				{
					coalaWriteStream.NextPut_(current);
				}
			}
			catch (IOException)
			{
				atEnd = true;
			}
		}
		while (!CoalaString.IsSeparator(current) && !atEnd);
		return coalaWriteStream.Contents();
	}

	/// <summary>
	/// Consumes up to and including the first c, or to end of input.
	/// </summary>
	public CoalaStream SkipThrough_(int c)
	{
		int current;
		do
		{
			current = Next();
		}
		while (current != -1 && current != c);
		return this;
	}

	/// <summary>
	/// Returns the text before the first occurrence of aSearchString and leaves the stream at the
	/// start of it. Null reads to the end, and no match returns everything. On a mismatch the first
	/// pending character is kept and the rest are re-read, so overlaps are found. Example: "ab" in
	/// "aab" returns "a".
	/// </summary>
	public string UpToAll_(string aSearchString)
	{
		if (aSearchString == null)
		{
			return UpToEnd();
		}
		char[] searchChars = aSearchString.ToCharArray();
		int searchLength = searchChars.Length;
		StringBuilder result = new StringBuilder();
		StringBuilder pending = new StringBuilder();
		int matched = 0;
		while (true)
		{
			if (matched == searchLength)
			{
				int crCount = 0;
				for (int i = 0; i < searchLength; i++)
				{
					if (searchChars[i] == '\r')
					{
						crCount++;
					}
				}
				// On a CoalaExternalStream each CR in the search string steps back one extra byte,
				// so "\r" steps back 2.
				if (crCount > 0 && this is CoalaExternalStream)
				{
					Skip_(-searchLength - crCount);
				}
				else
				{
					Skip_(-searchLength);
				}
				return result.ToString();
			}
			int c = Next();
			if (c == -1)
			{
				if (matched > 0)
				{
					result.Append(pending.ToString());
				}
				return result.ToString();
			}
			if (c != searchChars[matched])
			{
				if (matched > 0)
				{
					result.Append(pending.ToString()[0]);
					if (pending.Length > 0)
					{
						Skip_(-pending.Length);
					}
					pending.Length = 0;
					matched = 0;
				}
				else
				{
					result.Append((char)c);
				}
				continue;
			}
			matched++;
			pending.Append((char)c);
		}
	}

	/// <summary>
	/// Reads in 64 KiB blocks, where a short block marks the end, and drops any LF directly after a
	/// CR. afterCr carries across blocks, so a pair split at a boundary still collapses.
	/// </summary>
	public virtual string UpToEnd()
	{
		StringBuilder stringBuilder = new StringBuilder();
		bool atEnd = false;
		bool afterCr = false;
		byte[] bytes = new byte[65536];
		char[] chars = new char[65536];
		do
		{
			int count = br.Read(bytes, 0, 65536);
			if (count != 65536)
			{
				atEnd = true;
			}
			count = encodingAscii.GetChars(bytes, 0, count, chars, 0);
			for (int i = 0; i < count; i++)
			{
				char c = chars[i];
				if (!afterCr || c != '\n')
				{
					stringBuilder.Append(c);
				}
				afterCr = c == '\r';
			}
		}
		while (!atEnd);
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Reads a length, then bytes each XORed with 0xFF and decoded with code page 1252. A negative
	/// length (including nil) gives null and zero gives empty. This inverts WriteCryptedString_,
	/// since 255 - b equals b XOR 0xFF for a byte.
	/// </summary>
	public virtual string ReadCryptedString()
	{
		int length = ReadLong();
		if (length < 0)
		{
			return null;
		}
		if (length == 0)
		{
			return string.Empty;
		}
		if (length <= 128)
		{
			s.Read(cryptedStringLu, 0, length);
			for (int i = 0; i < length; i++)
			{
				cryptedStringLu[i] = (byte)(cryptedStringLu[i] ^ 0xFF);
			}
			return encodingAscii.GetString(cryptedStringLu, 0, length);
		}
		byte[] bytes = br.ReadBytes(length);
		for (int j = 0; j < length; j++)
		{
			bytes[j] = (byte)(bytes[j] ^ 0xFF);
		}
		return encodingAscii.GetString(bytes);
	}

	/// <summary>
	/// Same layout, but each byte becomes char 255 - b directly without code page 1252. Nil and
	/// zero lengths both give null.
	/// </summary>
	public virtual string ReadCryptedStringOn_(string aString)
	{
		int length = ReadLong();
		if (length == int.MinValue)
		{
			return null;
		}
		if (length == 0)
		{
			return null;
		}
		char[] chars = new char[length];
		for (int i = 0; i < length; i++)
		{
			chars[i] = (char)(255 - Next());
		}
		return new string(chars);
	}

	/// <summary>
	/// Reads a big-endian IEEE double, reversing the bytes on little-endian hosts. A stored -32768
	/// comes back as CoalaDouble.Nil, matching WriteDouble_.
	/// </summary>
	public virtual double ReadDoubleSos()
	{
		s.Read(doubleLu, 0, 8);
		double value;
		if (BitConverter.IsLittleEndian)
		{
			doubleInverse[0] = doubleLu[7];
			doubleInverse[1] = doubleLu[6];
			doubleInverse[2] = doubleLu[5];
			doubleInverse[3] = doubleLu[4];
			doubleInverse[4] = doubleLu[3];
			doubleInverse[5] = doubleLu[2];
			doubleInverse[6] = doubleLu[1];
			doubleInverse[7] = doubleLu[0];
			value = BitConverter.ToDouble(doubleInverse, 0);
		}
		else
		{
			value = BitConverter.ToDouble(doubleLu, 0);
		}
		if (CoalaDouble.Equal(value, -32768.0))
		{
			return CoalaDouble.Nil;
		}
		return value;
	}

	/// <summary>
	/// Assembles a big-endian integer by hand: bytes 00 00 01 02 give 258. A stored -32768 becomes
	/// int.MinValue, so a real -32768 cannot round-trip.
	/// </summary>
	public virtual int ReadLong()
	{
		s.Read(longLu, 0, 4);
		int value = (longLu[0] << 24) + (longLu[1] << 16) + (longLu[2] << 8) + longLu[3];
		if (value == -32768)
		{
			return int.MinValue;
		}
		return value;
	}

	/// <summary>
	/// Nil or zero length gives null, not empty as in ReadCryptedString. Lengths up to 32 reuse
	/// stringLu.
	/// </summary>
	public virtual string ReadString()
	{
		int length = ReadLong();
		if (length == int.MinValue || length == 0)
		{
			return null;
		}
		if (length <= 32)
		{
			s.Read(stringLu, 0, length);
			return encodingAscii.GetString(stringLu, 0, length);
		}
		byte[] bytes = br.ReadBytes(length);
		return encodingAscii.GetString(bytes);
	}

	/// <summary>
	/// Expects the Guid.ToByteArray layout that WriteGuid_ writes. Fewer than 16 bytes makes the
	/// Guid constructor throw.
	/// </summary>
	public virtual Guid ReadGuid()
	{
		return new Guid(br.ReadBytes(16));
	}

	/// <summary>
	/// Null is written as length -1, which ReadCryptedString reads back as null. The length is the
	/// character count, which equals the byte count in single-byte code page 1252.
	/// </summary>
	public virtual void WriteCryptedString_(string aString)
	{
		if (aString == null)
		{
			WriteLong_(-1);
			return;
		}
		int length = aString.Length;
		WriteLong_(length);
		byte[] bytes;
		if (length <= 256)
		{
			encodingAscii.GetBytes(aString, 0, length, encodingBuffer, 0);
			for (int i = 0; i < length; i++)
			{
				encodingBuffer[i] = (byte)(255 - encodingBuffer[i]);
			}
			s.Write(encodingBuffer, 0, length);
		}
		else
		{
			bytes = encodingAscii.GetBytes(aString);
			for (int j = 0; j < length; j++)
			{
				bytes[j] = (byte)(255 - bytes[j]);
			}
			bw.Write(bytes);
		}
	}

	/// <summary>
	/// Nil is stored as -32768, and the bytes are reversed on little-endian hosts so the output is
	/// big-endian like ReadDoubleSos expects.
	/// </summary>
	public virtual void WriteDouble_(double aDouble)
	{
		double value;
		if (CoalaDouble.IsNil(aDouble))
		{
			value = -32768.0;
		}
		else
		{
			value = aDouble;
		}
		byte[] bytes = BitConverter.GetBytes(value);
		if (BitConverter.IsLittleEndian)
		{
			doubleALenvers[0] = bytes[7];
			doubleALenvers[1] = bytes[6];
			doubleALenvers[2] = bytes[5];
			doubleALenvers[3] = bytes[4];
			doubleALenvers[4] = bytes[3];
			doubleALenvers[5] = bytes[2];
			doubleALenvers[6] = bytes[1];
			doubleALenvers[7] = bytes[0];
			bw.Write(doubleALenvers, 0, 8);
		}
		else
		{
			bw.Write(bytes, 0, 8);
		}
	}

	/// <summary>
	/// HostToNetworkOrder makes the bytes big-endian before BinaryWriter writes them, matching
	/// ReadLong. Nil becomes -32768.
	/// </summary>
	public virtual void WriteLong_(int aLong)
	{
		int value;
		if (aLong == int.MinValue)
		{
			value = IPAddress.HostToNetworkOrder(-32768);
		}
		else
		{
			value = IPAddress.HostToNetworkOrder(aLong);
		}
		bw.Write(value);
	}

	/// <summary>
	/// An empty string writes length 0, which ReadString returns as null.
	/// </summary>
	public virtual void WriteString_(string aString)
	{
		bw.Write(IPAddress.HostToNetworkOrder(aString.Length));
		byte[] buffer = encodingAscii.GetBytes(aString);
		bw.Write(buffer);
	}

	public virtual void WriteGuid_(Guid value)
	{
		byte[] bytes = value.ToByteArray();
		bw.Write(bytes, 0, bytes.Length);
	}

	/// <summary>
	/// Every CR is followed by an LF, so Cr emits CR LF.
	/// </summary>
	public virtual int NextPut_(int anOctet)
	{
		bw.Write((byte)anOctet);
		if (anOctet == 13)
		{
			bw.Write((byte)10);
		}
		return anOctet;
	}

	public virtual int NextPut_(byte anOctet)
	{
		bw.Write(anOctet);
		if (anOctet == 13)
		{
			bw.Write((byte)10);
		}
		return anOctet;
	}

	/// <summary>
	/// Turns both CR and CR LF into CR LF and leaves a lone LF unchanged. Example: "a\rb\r\nc"
	/// writes a CR LF b CR LF c.
	/// </summary>
	public virtual void NextPutAll_(string aString)
	{
		byte[] bytes = encodingAscii.GetBytes(aString);
		int length = bytes.Length;
		for (int i = 0; i < length; i++)
		{
			byte b = bytes[i];
			if (b == 13)
			{
				bw.Write((byte)13);
				bw.Write((byte)10);
				if (i < length - 1 && bytes[i + 1] == 10)
				{
					i++;
				}
			}
			else
			{
				bw.Write(b);
			}
		}
	}

	public virtual void NextPutFilename_(string aString)
	{
		NextPut_(CoalaFilename.Separator());
		NextPutAll_(aString);
	}

	public virtual string Contents()
	{
		return string.Empty;
	}

	/// <summary>
	/// Doubles print with three decimals and everything else uses ToString.
	/// </summary>
	public virtual void Print_(object anObject)
	{
		if (anObject is double)
		{
			PrintReelOn_format_((double)anObject, 3);
		}
		else
		{
			NextPutAll_(anObject.ToString());
		}
	}

	public virtual void Cr()
	{
		NextPut_(13);
	}

	public virtual void Tab()
	{
		NextPut_(9);
	}

	public virtual void Space()
	{
		NextPut_(CoalaCharacter.Space);
	}

	public virtual void Tab_(int nb)
	{
		for (int i = 0; i < nb; i++)
		{
			Tab();
		}
	}

	public virtual void Crtab_(int nb)
	{
		Cr();
		Tab_(nb);
	}

	public virtual bool IsWritable()
	{
		return s != null;
	}

	public virtual void SetToEnd()
	{
		s.Seek(0L, SeekOrigin.End);
	}

	public virtual void Reset()
	{
		s.Seek(0L, SeekOrigin.Begin);
	}

	public virtual int Size()
	{
		return 0;
	}

	public virtual BinaryWriter getBW()
	{
		return bw;
	}

	public virtual BinaryReader getBR()
	{
		return br;
	}

	public virtual void LineEndConvention_(int i)
	{
	}

	public virtual void SetLineEndConvention()
	{
	}

	public virtual bool Closed()
	{
		return false;
	}

	public virtual string Name()
	{
		return null;
	}

	/// <summary>
	/// Close runs only while Closed reports false. Here both are no-ops, so subclasses decide what
	/// disposal releases.
	/// </summary>
	public virtual void Dispose()
	{
		if (!Closed())
		{
			Close();
		}
	}

	public virtual void WriteByteOrderMark()
	{
		bw.Write(encodingAscii.GetPreamble());
	}
}
