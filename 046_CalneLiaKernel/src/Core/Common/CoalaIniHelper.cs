using System;
using System.IO;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// The coala.ini of the program folder, which holds the machine settings (site folder, HTTP
/// server, SQL server...) and the user preferences.
/// </summary>
public static class CoalaIniHelper
{
	public const string FileName = "coala.ini";

	/// <summary>
	/// Path of coala.ini in the program folder.
	/// </summary>
	public static string CheminCoalaIni()
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
	}

	public static string ReadKeySection(string key, string section)
	{
		return new CoalaFilename(CheminCoalaIni()).ReadKey_section_default_(key, section, null);
	}

	public static void WriteKeySection(string key, string section, string value)
	{
		new CoalaFilename(CheminCoalaIni()).WriteKey_section_value_(key, section, value);
	}
}
