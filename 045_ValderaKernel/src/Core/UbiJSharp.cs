using System;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// This static class regroups JSharp equivalent classes & methods
	/// to avoid "using JSharp" declarations throughout the Sage_SBF package
	/// Sort of a substitution of the "#toCs" syntax used in java code parsing
	/// </summary>
	public static class UbiJSharp
	{
		////////////////// 
		// Class conversions 
		////////////////// 

		// All C# byte are unsigned, no worry.
		public static byte UByte(int b)
		{
			// The cast keeps only the low 8 bits, so 256 becomes 0 and -1 becomes 255.
			return (byte) b;
		}
		
		public static byte Byte(byte ub)
		{
			return ub;
		}

		public static int Unsigned(byte ub)
		{
			return ub;
		}

		/// <summary>
		/// Returns a new array rather than the argument, so changes to the result never reach the
		/// caller's array; null stays null.
		/// </summary>
		public static byte[] UBytes(byte[] bytes)
		{
			if (bytes == null) return null;
			else
			{
				byte[] ret = new byte[bytes.Length];
				Buffer.BlockCopy(bytes, 0, ret, 0, bytes.Length);
				return ret;
			}
		}

		public static byte[] Bytes(byte[] ubytes)
		{
			if (ubytes == null) return null;
			else
			{
				byte[] ret = new byte[ubytes.Length];
				Buffer.BlockCopy(ubytes, 0, ret, 0, ubytes.Length);
				return ret;
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws OverflowException for enum values outside the int range, such as
		/// large ulong or uint flags.
		/// </summary>
		public static int EnumToInt(System.Enum e)
		{
			return Convert.ToInt32(e);
		}

        /// <summary>
        /// Returns true if all bits set in flags2 are set in flags1.
        /// </summary>
        /// <param name="flags1"></param>
        /// <param name="flags2"></param>
        /// <returns></returns>
        public static bool FlagsContain(Enum flags1, Enum flags2)
        {
            // A zero flags2 always yields true, since every value contains the empty set of bits.
            int tmp1 = EnumToInt(flags1);
            int tmp2 = EnumToInt(flags2);
            return ((tmp1 & tmp2) == tmp2);
        }
    }
}
