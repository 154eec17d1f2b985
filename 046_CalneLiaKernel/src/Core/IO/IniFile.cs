/*
 * Parses the file line by line, trimming each line: a bracketed line sets the current section, and
 * a line with '=' after at least one character is a key and value pair. Read returns the trimmed
 * value of the first matching key, or null. Write rewrites the whole file, either replacing the
 * first matching line or inserting a new one. Both methods use code page 1252.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CalneLia.Kernel.Core.IO;

/// <summary>
/// Reads and writes "[section]" / "key=value" files the way the Windows profile functions do:
/// section and key names ignore case, and a write keeps the other lines as they are.
/// </summary>
internal static class IniFile
{
	private static readonly Encoding FileEncoding = Encoding.GetEncoding(1252);

	public static string Read(string path, string section, string key)
	{
		// A missing file reads as an absent key rather than throwing.
		if (!File.Exists(path))
			return null;
		string current = null;
		foreach (string rawLine in File.ReadAllLines(path, FileEncoding))
		{
			string line = rawLine.Trim();
			if (line.StartsWith("[") && line.EndsWith("]"))
			{
				current = line.Substring(1, line.Length - 2).Trim();
				continue;
			}
			int equal = line.IndexOf('=');
			// The check equal > 0 rejects lines that start with '=', so such lines never name a
			// key.
			if (equal > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
				return line.Substring(equal + 1).Trim();
		}
		return null;
	}

	public static void Write(string path, string section, string key, string value)
	{
		var lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path, FileEncoding) : new string[0]);
		string current = null;
		// Index just after the last non-header line of the section, which is where a new key goes;
		// it stays -1 when the section has no such line.
		int sectionEnd = -1;
		for (int i = 0; i < lines.Count; i++)
		{
			string line = lines[i].Trim();
			if (line.StartsWith("[") && line.EndsWith("]"))
			{
				current = line.Substring(1, line.Length - 2).Trim();
				continue;
			}
			if (!string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
				continue;
			sectionEnd = i + 1;
			int equal = line.IndexOf('=');
			if (equal > 0 && string.Equals(line.Substring(0, equal).Trim(), key, StringComparison.OrdinalIgnoreCase))
			{
				// The line is rebuilt from the given key, so its original spacing and case are
				// replaced; only the first match changes.
				lines[i] = key + "=" + value;
				File.WriteAllLines(path, lines, FileEncoding);
				return;
			}
		}
		// If the header exists with nothing under it, the key is inserted right after it; if there
		// is no header at all, one is appended at the end of the file.
		if (sectionEnd < 0)
		{
			int header = lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
			if (header < 0)
			{
				lines.Add("[" + section + "]");
				sectionEnd = lines.Count;
			}
			else
			{
				sectionEnd = header + 1;
			}
		}
		// For example, with the lines [A], x=1, [B] and a new key y in A, sectionEnd is 2, so y=2
		// lands before [B].
		lines.Insert(sectionEnd, key + "=" + value);
		string directory = Path.GetDirectoryName(path);
		// Only a path with a folder part needs that folder created; a bare file name is written in
		// the current directory.
		if (!string.IsNullOrEmpty(directory))
			Directory.CreateDirectory(directory);
		File.WriteAllLines(path, lines, FileEncoding);
	}
}
