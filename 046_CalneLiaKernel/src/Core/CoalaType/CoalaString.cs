namespace CalneLia.Kernel.Core.CoalaType;

using System;
using System.Text;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;

/// <summary>
/// String helpers of the Coala language; positions count from 1 and 0 means "not found".
/// </summary>
public static class CoalaString
{
	public static CoalaStringClass coalaStringClass = new CoalaStringClass();

	public static CoalaReadStream ReadStreamOn(string aString)
	{
		return new CoalaReadStream(aString);
	}

	public static CoalaWriteStream WriteStreamOn(string aString)
	{
		var stream = new CoalaWriteStream();
		if (!string.IsNullOrEmpty(aString))
			stream.NextPutAll_(aString);
		return stream;
	}

	/// <summary>
	/// Characters from position start to stop, both included.
	/// </summary>
	public static string CopyFromTo(string aString, int start, int stop)
	{
		if (stop < start)
			return string.Empty;
		return aString.Substring(start - 1, stop - start + 1);
	}

	/// <summary>
	/// Position of the first c, or 0.
	/// </summary>
	public static int IndexOf(string aString, char c)
	{
		return aString.IndexOf(c) + 1;
	}

	public static bool IsDigit(int c)
	{
		return c >= '0' && c <= '9';
	}

	public static bool IsLetter(int c)
	{
		return c >= 0 && char.IsLetter((char)c);
	}

	/// <summary>
	/// Space, tab, carriage return, line feed and form feed.
	/// </summary>
	public static bool IsSeparator(int c)
	{
		return c == ' ' || c == '\t' || c == '\r' || c == '\n' || c == '\f';
	}

	/// <summary>
	/// The string with each backslash turned into a carriage return, as menu labels are written.
	/// </summary>
	public static string WithCRs(this string aString)
	{
		return aString.Replace('\\', '\r');
	}

	/// <summary>
	/// The string padded on the right with zeros up to size characters.
	/// </summary>
	public static string ZerosADroiteTaille_(string aString, int size)
	{
		return aString.Length >= size ? aString : aString.PadRight(size, '0');
	}

	/// <summary>
	/// Letter code of a number: each digit d becomes the letter 'A' + d, so "907" gives "JAH".
	/// </summary>
	public static string Crypt(string aString)
	{
		var result = new StringBuilder(aString.Length);
		foreach (char c in aString)
			result.Append(IsDigit(c) ? (char)('A' + (c - '0')) : c);
		return result.ToString();
	}
	/// <summary>
	/// Position, from 1, of the first occurrence of the part at or after start; 0 when absent.
	/// </summary>
	public static int IndexOfSubCollection_startingAt_(string aString, string part, int start)
	{
		if (start < 1 || start > aString.Length + 1)
			return 0;
		return aString.IndexOf(part, start - 1, System.StringComparison.Ordinal) + 1;
	}

	/// <summary>
	/// The string with the characters from start to stop (from 1, stop included) replaced; a
	/// stop of start - 1 inserts before start.
	/// </summary>
	public static string CopyReplaceFromTo(string aString, int start, int stop, string replacement)
	{
		return aString.Substring(0, start - 1) + replacement + aString.Substring(stop);
	}
}


/// <summary>
/// Class object of the Coala strings.
/// </summary>
public sealed class CoalaStringClass : CoalaClass
{
	public override object NewInstance()
	{
		return string.Empty;
	}
}
