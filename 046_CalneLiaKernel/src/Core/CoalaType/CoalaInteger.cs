namespace CalneLia.Kernel.Core.CoalaType;

using System.Globalization;

/// <summary>
/// Integer helpers of the Coala language.
/// </summary>
public static class CoalaInteger
{
	/// <summary>
	/// The integer a text starts with (sign and digits), or 0 when it starts with none.
	/// </summary>
	public static int Parse(string text)
	{
		if (string.IsNullOrEmpty(text))
			return 0;
		return CoalaString.ReadStreamOn(text.Trim()).ReadInteger();
	}

	public static int RaisedTo(int value, int exponent)
	{
		int result = 1;
		for (int i = 0; i < exponent; i++)
			result *= value;
		return result;
	}

	public static bool IsZeroOrNil(object value)
	{
		return value == null || System.Convert.ToInt32(value, CultureInfo.InvariantCulture) == 0;
	}

	public static bool IsNotNil(object value)
	{
		return value != null;
	}
}
