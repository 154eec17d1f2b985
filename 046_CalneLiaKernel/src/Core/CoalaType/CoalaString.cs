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

	public static CoalaWriteStream WriteStreamOn(this string aString)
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
	public static int IndexOf(string aString, int c)
	{
		return IndexOf(aString, (char)c);
	}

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

	/// <summary>
	/// True when the text matches the pattern, whatever the case: * stands for any characters
	/// and # for one.
	/// </summary>
	public static bool Match(this string pattern, string aString)
	{
		if (pattern == null || aString == null)
			return false;
		string regex = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\#", ".").Replace("\\?", ".") + "$";
		return System.Text.RegularExpressions.Regex.IsMatch(aString, regex, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
	}

	/// <summary>
	/// Writes the first parts of the path, up to the given count of them, with their separators.
	/// </summary>
	public static void DebutCheminEnTirant_sur_(this string path, int nbParties, CoalaStream ws)
	{
		string[] parties = path.Split('\\');
		ws.NextPutAll_(string.Join("\\", parties, 0, Math.Min(nbParties, parties.Length)));
	}

	/// <summary>
	/// Match of the language, where ? also stands for one character.
	/// </summary>
	public static bool MatchGOO_(string pattern, string aString)
	{
		return Match(pattern, aString);
	}

	/// <summary>
	/// The date of a text d/m/y (a two-digit year is in 1901-2000 above 50, else in 2000s);
	/// int.MinValue when it is none.
	/// </summary>
	public static int AsDateGOO(this string aString)
	{
		if (aString == null)
			return int.MinValue;
		string[] parts = aString.Trim().Split('/', '-', '.');
		int jour, mois, an;
		if (parts.Length != 3 || !int.TryParse(parts[0], out jour) || !int.TryParse(parts[1], out mois) || !int.TryParse(parts[2], out an))
			return int.MinValue;
		if (parts[2].Length <= 2)
			an += an > 50 ? 1900 : 2000;
		if (mois < 1 || mois > 12 || jour < 1 || an < 1901 || jour > DateTime.DaysInMonth(an, mois))
			return int.MinValue;
		return CoalaDateTime.Date2CoalaDate(new DateTime(an, mois, jour));
	}

	/// <summary>
	/// The lines of the text.
	/// </summary>
	public static CoalaCollection AsList(string aString)
	{
		CoalaCollection lst = new CoalaCollection();
		foreach (string line in aString.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None))
			lst.Add(line);
		return lst;
	}

	/// <summary>
	/// The parts of the text between the occurrences of the character.
	/// </summary>
	public static CoalaCollection TokensBasedOn_(string aString, int aChar)
	{
		CoalaCollection lst = new CoalaCollection();
		foreach (string token in aString.Split((char)aChar))
			lst.Add(token);
		return lst;
	}

	/// <summary>
	/// A new identifier of that many characters (at most 32), taken from a new GUID.
	/// </summary>
	public static string NewShortGuid(int length)
	{
		return Guid.NewGuid().ToString("N").Substring(0, length);
	}

	/// <summary>
	/// The folders and file name of a path, without the separators.
	/// </summary>
	public static CoalaCollection SepareTokens(string path)
	{
		return new CoalaCollection(path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries));
	}

	/// <summary>
	/// The logical name of a physical path: the names tree maps the parts of a physical folder,
	/// one level each, to the logical name of that folder, which takes the place of the parts
	/// it matches; the path itself when no folder of the tree starts it.
	/// </summary>
	public static string NomPhysiqueToNomLogique_(string physicalPath, System.Collections.Hashtable names)
	{
		string[] parts = physicalPath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
		System.Collections.Hashtable level = names;
		for (int i = 0; i < parts.Length && level != null; i++)
		{
			object next = level[parts[i]];
			if (next is string logicalName)
				return i == parts.Length - 1 ? logicalName : logicalName + "\\" + string.Join("\\", parts, i + 1, parts.Length - i - 1);
			level = next as System.Collections.Hashtable;
		}
		return physicalPath;
	}

	public static bool NeContientQueDesSeparateurs(string aString)
	{
		foreach (char c in aString)
		{
			if (!IsSeparator(c))
				return false;
		}
		return true;
	}

	/// <summary>
	/// The text without its separators.
	/// </summary>
	public static string SupprimerLesSeparateurs(string aString)
	{
		StringBuilder sb = new StringBuilder(aString.Length);
		foreach (char c in aString)
		{
			if (!IsSeparator(c))
				sb.Append(c);
		}
		return sb.ToString();
	}

	/// <summary>
	/// True for a path given from a drive or a root.
	/// </summary>
	public static bool IsPathRooted(string aString)
	{
		return aString.StartsWith("\\") || aString.StartsWith("/") || (aString.Length >= 2 && aString[1] == ':');
	}

	/// <summary>
	/// True for an exercice code of 8 digits whose two last pairs are the closing month and
	/// year.
	/// </summary>
	public static bool EstNomExerciceValide(string codeExercice)
	{
		int mois;
		if (codeExercice == null || codeExercice.Length != 8)
			return false;
		foreach (char c in codeExercice)
		{
			if (!char.IsDigit(c))
				return false;
		}
		mois = int.Parse(codeExercice.Substring(4, 2));
		return mois >= 1 && mois <= 12;
	}

	/// <summary>
	/// True when the exercice of the first code closes at or before the one of the second.
	/// </summary>
	public static bool InfOuEgDateExo_(string codeExercice, string autreCode)
	{
		string fin1 = codeExercice.Substring(6, 2) + codeExercice.Substring(4, 2);
		string fin2 = autreCode.Substring(6, 2) + autreCode.Substring(4, 2);
		return string.CompareOrdinal(fin1, fin2) <= 0;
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
