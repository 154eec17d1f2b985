namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Bit operations of the Coala language.
/// </summary>
public static class CommonHelper
{
	/// <summary>
	/// Shifts left by a positive count and right (arithmetic) by a negative one.
	/// </summary>
	public static int BitShift(int value, int count)
	{
		if (count >= 0)
			return count >= 32 ? 0 : value << count;
		return -count >= 32 ? (value < 0 ? -1 : 0) : value >> -count;
	}
}
