namespace CalneLia.Kernel.Core.CoalaType;

/// <summary>
/// Character codes of the Coala language, in the 1252 code page.
/// </summary>
public static class CoalaCharacter
{
	public const int Lf = 10;
	public const int Cr = 13;
	public const int Space = 32;
	public const int NumberSign = 35;
	public const int OpenParen = 40;
	public const int CloseParen = 41;

	/// <summary>
	/// The 1252 code of a character given by its code.
	/// </summary>
	public static int AsciiValue(int c)
	{
		return AsciiValue((char)c);
	}

	public static int AsciiValue(char c)
	{
		return System.Text.Encoding.GetEncoding(1252).GetBytes(new[] { c })[0];
	}
}
