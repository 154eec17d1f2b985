namespace CalneLia.Kernel.Core.Common;

/// <summary>
/// Integer division of the Coala language: the modulo takes the sign of the divisor and the
/// quotient rounds toward minus infinity, so Modulo(-7, 3) is 2 and Quotient(-7, 3) is -3.
/// </summary>
public static class MathHelper
{
	public static int Modulo(int dividend, int divisor)
	{
		int remainder = dividend % divisor;
		return remainder != 0 && (remainder < 0) != (divisor < 0) ? remainder + divisor : remainder;
	}

	public static int Quotient(int dividend, int divisor)
	{
		int quotient = dividend / divisor;
		return dividend % divisor != 0 && (dividend < 0) != (divisor < 0) ? quotient - 1 : quotient;
	}
}
