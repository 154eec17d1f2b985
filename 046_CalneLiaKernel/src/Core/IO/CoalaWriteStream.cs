/*
 * In-memory text sink that appends characters to a StringBuilder instead of writing bytes. All
 * reads return empty values and the binary writers do nothing. position is the only way to shrink
 * the text, through Position_ and negative Skip_. After Dispose the builder is null and the
 * guarded writers ignore input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CalneLia.Kernel.Core.IO;
#nullable disable

public class CoalaWriteStream : CoalaStream, IDisposable
{
	private StringBuilder builder;

	/// <summary>
	/// Every writer keeps this equal to the builder's length, so Size, Position and IsEmpty read it
	/// directly.
	/// </summary>
	private int position;

	public CoalaWriteStream()
	{
		builder = new StringBuilder();
	}

	public CoalaWriteStream(int initialSize)
	{
		builder = new StringBuilder(initialSize);
	}

	public override string Contents()
	{
		return builder?.ToString();
	}

	public override void Reset()
	{
		if (builder != null)
		{
			builder.Length = 0;
			position = 0;
		}
	}

	public string Collection()
	{
		return builder?.ToString();
	}

	public bool IsEmpty()
	{
		return position == 0;
	}

	public override int Size()
	{
		return position;
	}

	public override int Position()
	{
		return position;
	}

	/// <summary>
	/// Only truncation is allowed: with "abcd", Position_(1) leaves "a". Negative positions or
	/// positions at or past the end are ignored.
	/// </summary>
	public override void Position_(int aPos)
	{
		if (aPos >= 0 && aPos < position && builder != null)
		{
			builder.Remove(aPos, position - aPos);
			position = aPos;
		}
	}

	public override int Peek()
	{
		return 0;
	}

	public override bool PeekFor_(int c)
	{
		return false;
	}

	public override string Next_(int nbOctets)
	{
		return null;
	}

	public override int Next()
	{
		return 0;
	}

	/// <summary>
	/// Only negative counts act, deleting trailing characters: Skip_(-2) on "abc" leaves "a".
	/// </summary>
	public override void Skip_(int nb)
	{
		if (nb < 0)
		{
			Position_(position + nb);
		}
	}

	public override void SkipDouble()
	{
	}

	public override void SkipLong()
	{
	}

	public override void SkipString()
	{
	}

	public override string UpTo_(int aChar)
	{
		return null;
	}

	public override void Binary()
	{
	}

	public override string UpToSeparator()
	{
		return null;
	}

	public override string UpToEnd()
	{
		return null;
	}

	public override string ReadCryptedString()
	{
		return null;
	}

	public override string ReadCryptedStringOn_(string aString)
	{
		return null;
	}

	public override double ReadDoubleSos()
	{
		return 0.0;
	}

	public override int ReadLong()
	{
		return 0;
	}

	public override string ReadString()
	{
		return null;
	}

	public override void WriteCryptedString_(string aString)
	{
	}

	public override void WriteDouble_(double aDouble)
	{
	}

	public override void WriteLong_(int aLong)
	{
	}

	public override void WriteString_(string aString)
	{
	}

	/// <summary>
	/// Unlike the base, CR is not expanded to CR LF. Each octet becomes one character.
	/// </summary>
	public override int NextPut_(int anOctet)
	{
		if (builder != null)
		{
			builder.Append((char)anOctet);
			position++;
		}
		return anOctet;
	}

	public override int NextPut_(byte anOctet)
	{
		char c = (char)anOctet;
		if (builder != null)
		{
			builder.Append(c);
			position++;
		}
		return c;
	}

	/// <summary>
	/// Null strings are ignored, and text is appended without line-end normalisation.
	/// </summary>
	public override void NextPutAll_(string aString)
	{
		if (aString != null && builder != null)
		{
			builder.Append(aString);
			position += aString.Length;
		}
	}

	public void NextPutInSquareBrackets(string str)
	{
		NextPut_('[');
		NextPutAll_(str);
		NextPut_(']');
	}

	public void NextPutInParens(string str)
	{
		NextPut_('(');
		NextPutAll_(str);
		NextPut_(')');
	}

	/// <summary>
	/// Writes a backslash rather than CoalaFilename.Separator.
	/// </summary>
	public override void NextPutFilename_(string aString)
	{
		builder.Append('\\');
		builder.Append(aString);
		position += aString.Length + 1;
	}

	public override void SetToEnd()
	{
	}

	public override BinaryWriter getBW()
	{
		return null;
	}

	public override BinaryReader getBR()
	{
		return null;
	}

	public StringBuilder GetStringBuilder()
	{
		return builder;
	}

	/// <summary>
	/// Clearing the builder first makes Contents and Collection return null afterwards.
	/// </summary>
	public override void Dispose()
	{
		builder = null;
		base.Dispose();
	}
}
