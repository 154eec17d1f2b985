/*
 * Supplies, per numeric type T, one shared IUbiCalculator<T> that performs FromInt and the four
 * basic arithmetic operations with that type's own C# operators. The calculator is picked once per
 * closed type by comparing typeof(T) against eight supported types; any other T makes the static
 * initializer throw. Calculators for types narrower than int compute in int and cast back, so in
 * an unchecked context their results wrap, while the others return the operator's result directly.
 */
namespace Valdera.Kernel.Core
{
	/// <summary>
	///     Provides some functionnalities for generic objets
	/// </summary>
	/// <typeparam name="T">Concerned type</typeparam>
	public static class UbiGenericHelper<T>
	{
		/// <summary>
		///     Calculator instance
		/// </summary>
		public static readonly IUbiCalculator<T> Calculator = InitCalculator();

        private static IUbiCalculator<T> InitCalculator()
        {
			// The detour through object is needed because the compiler cannot convert a concrete
			// calculator to IUbiCalculator<T> for an open T; the preceding typeof check makes the
			// runtime cast succeed. Types such as short, uint, ulong, char and int? match no
			// branch and reach the throw.
			if (typeof(T) == typeof(byte))
				return (IUbiCalculator<T>)(object)new ByteCalculator();
			if (typeof(T) == typeof(sbyte))
				return (IUbiCalculator<T>)(object)new SByteCalculator();
			if (typeof(T) == typeof(ushort))
				return (IUbiCalculator<T>)(object)new UInt16Calculator();
			if (typeof(T) == typeof(int))
				return (IUbiCalculator<T>)(object)new Int32Calculator();
			if (typeof(T) == typeof(long))
				return (IUbiCalculator<T>)(object)new Int64Calculator();
			if (typeof(T) == typeof(float))
				return (IUbiCalculator<T>)(object)new SingleCalculator();
			if (typeof(T) == typeof(double))
				return (IUbiCalculator<T>)(object)new DoubleCalculator();
			if (typeof(T) == typeof(decimal))
				return (IUbiCalculator<T>)(object)new DecimalCalculator();
			throw new UbiException("calculator type not supported: " + typeof(T));
		}

		#region Nested type: ByteCalculator

		private class ByteCalculator : IUbiCalculator<byte>
		{
			public byte FromInt(int v)
			{
				return (byte)v;
			}

			public byte Add(byte v1, byte v2)
			{
				// Byte operands are promoted to int, so the sum is exact before the cast;
				// unchecked, Add(200, 100) computes 300, which the cast wraps to 44.
				return (byte)(v1 + v2);
			}

			public byte Subtract(byte v1, byte v2)
			{
				// Unchecked, Subtract(1, 2) computes -1 in int, which the cast turns into 255.
				return (byte)(v1 - v2);
			}

			public byte Multiply(byte v1, byte v2)
			{
				return (byte)(v1 * v2);
			}

			public byte Divide(byte v1, byte v2)
			{
				// Integer division truncates, so Divide(7, 2) returns 3; a zero divisor throws
				// DivideByZeroException.
				return (byte)(v1 / v2);
			}
		}

		#endregion

		#region Nested type: SByteCalculator

		private class SByteCalculator : IUbiCalculator<sbyte>
		{
			public sbyte FromInt(int v)
			{
				return (sbyte)v;
			}

			public sbyte Add(sbyte v1, sbyte v2)
			{
				return (sbyte)(v1 + v2);
			}

			public sbyte Subtract(sbyte v1, sbyte v2)
			{
				return (sbyte)(v1 - v2);
			}

			public sbyte Multiply(sbyte v1, sbyte v2)
			{
				return (sbyte)(v1 * v2);
			}

			public sbyte Divide(sbyte v1, sbyte v2)
			{
				return (sbyte)(v1 / v2);
			}
		}

		#endregion

		#region Nested type: UInt16Calculator

		private class UInt16Calculator : IUbiCalculator<ushort>
		{
			public ushort FromInt(int v)
			{
				return (ushort)v;
			}

			public ushort Add(ushort v1, ushort v2)
			{
				return (ushort)(v1 + v2);
			}

			public ushort Subtract(ushort v1, ushort v2)
			{
				return (ushort)(v1 - v2);
			}

			public ushort Multiply(ushort v1, ushort v2)
			{
				return (ushort)(v1 * v2);
			}

			public ushort Divide(ushort v1, ushort v2)
			{
				return (ushort)(v1 / v2);
			}
		}

		#endregion

		#region Nested type: Int32Calculator

		private class Int32Calculator : IUbiCalculator<int>
		{
			public int FromInt(int v)
			{
				return v;
			}

			public int Add(int v1, int v2)
			{
				return v1 + v2;
			}

			public int Subtract(int v1, int v2)
			{
				return v1 - v2;
			}

			public int Multiply(int v1, int v2)
			{
				return v1 * v2;
			}

			public int Divide(int v1, int v2)
			{
				// Truncates toward zero, so Divide(-7, 2) is -3; a zero divisor throws
				// DivideByZeroException.
				return v1 / v2;
			}
		}

		#endregion

		#region Nested type: Int64Calculator

		private class Int64Calculator : IUbiCalculator<long>
		{
			public long FromInt(int v)
			{
				return v;
			}

			public long Add(long v1, long v2)
			{
				return v1 + v2;
			}

			public long Subtract(long v1, long v2)
			{
				return v1 - v2;
			}

			public long Multiply(long v1, long v2)
			{
				return v1 * v2;
			}

			public long Divide(long v1, long v2)
			{
				return v1 / v2;
			}
		}

		#endregion

		#region Nested type: SingleCalculator

		private class SingleCalculator : IUbiCalculator<float>
		{
			public float FromInt(int v)
			{
				// Every int converts to float, but magnitudes above 2^24 may be rounded:
				// FromInt(16777217) returns 16777216.
				return v;
			}

			public float Add(float v1, float v2)
			{
				return v1 + v2;
			}

			public float Subtract(float v1, float v2)
			{
				return v1 - v2;
			}

			public float Multiply(float v1, float v2)
			{
				return v1 * v2;
			}

			public float Divide(float v1, float v2)
			{
				return v1 / v2;
			}
		}

		#endregion

		#region Nested type: DoubleCalculator

		private class DoubleCalculator : IUbiCalculator<double>
		{
			public double FromInt(int v)
			{
				return v;
			}

			public double Add(double v1, double v2)
			{
				return v1 + v2;
			}

			public double Subtract(double v1, double v2)
			{
				return v1 - v2;
			}

			public double Multiply(double v1, double v2)
			{
				return v1 * v2;
			}

			public double Divide(double v1, double v2)
			{
				// Floating division does not throw: 1 / 0 gives positive infinity and 0 / 0 gives
				// NaN.
				return v1 / v2;
			}
		}

		#endregion

		#region Nested type: DecimalCalculator

		private class DecimalCalculator : IUbiCalculator<decimal>
		{
			public decimal FromInt(int v)
			{
				return v;
			}

			public decimal Add(decimal v1, decimal v2)
			{
				return v1 + v2;
			}

			public decimal Subtract(decimal v1, decimal v2)
			{
				return v1 - v2;
			}

			public decimal Multiply(decimal v1, decimal v2)
			{
				return v1 * v2;
			}

			public decimal Divide(decimal v1, decimal v2)
			{
				// Decimal division throws DivideByZeroException for a zero divisor, unlike the
				// float and double calculators.
				return v1 / v2;
			}
		}

		#endregion
	}
}
