using System;

namespace Valdera.Kernel.Cryptography
{
	/// <summary>
    /// Ubiquis CRC32 class
    /// </summary>
    public sealed class UbiCrc32
	{
		// shift register values
		private int _crc;

		/// <summary>
		/// create new instance
		/// </summary>
		public UbiCrc32()
		{
		}

		/// <summary>
		/// create new instance
		/// </summary>
		/// <param name="crc">value</param>
		public UbiCrc32(long crc)
		{
			// Only the low 32 bits of the long are kept.
			_crc = (int)crc;
		}

		/// <summary>
		/// crc value
		/// </summary>
		public long Value { get { return _crc; } }

		/// <summary>
		/// reset crc
		/// </summary>
		public void Reset()
		{
			_crc = 0;
		}

		/// <summary>
		/// update crc
		/// </summary>
		/// <param name="buf">byte array</param>
		/// <param name="offset">array offset</param>
		/// <param name="len">bytes to update</param>
		public void Update(byte[] buf, int offset, int len)
		{
			int tmp1;
			int tmp2;

			int off = offset;

			// Zero or negative len leaves the register unchanged.
			while (len-- > 0)
			{
				// Unsigned shift so the vacated top bits fill with zeros; a signed shift would
				// copy the sign bit down and corrupt the register.
				tmp1 = (int)((uint)_crc >> 8);
				// Only the low byte of register XOR input selects one of the 256 table entries.
				tmp2 = _table[(_crc ^ buf[off++]) & 0xff];
				_crc = tmp1 ^ tmp2;
			}
		}

		/// <summary>
		/// update crc
		/// </summary>
		/// <param name="b">byte</param>
		public void Update(int b)
		{
			byte[] buf = new Byte[] { (byte)b };
			Update(buf, 0, 1);
		}

		/// <summary>
		/// compute crc
		/// </summary>
		/// <param name="bytes">byte array</param>
		/// <param name="prevCrc">prior crc</param>
		/// <returns>this crc</returns>
		public static long Compute(byte[] bytes, long prevCrc)
		{
			UbiCrc32 ubiCrc32 = new UbiCrc32(prevCrc);
			ubiCrc32.Update(bytes, 0, bytes.Length);
			// The int register is sign-extended, so results with the top bit set come back
			// negative.
			return ubiCrc32.Value;
		}

		/// <summary>
		/// comute crc
		/// </summary>
		/// <param name="bytes">byte array</param>
		/// <returns>calculated crc</returns>
		public static long Compute(byte[] bytes)
		{
			// Starts from a zero register, with no inversion before or after.
			return Compute(bytes, 0);
		}

		// initialize crc table
		private static int[] InitTable()
		{
			// Reflected form of the CRC-32 polynomial, matching the right-shifting loop.
			int polynomial = unchecked((int)0xEDB88320);

			int b;
			int i;
			int tmp2;

			int[] table = new int[256];

			for (b = 0; b <= 255; b++)
			{
				tmp2 = b;
				for (i = 8; i > 0; i--)
				{
					if ((tmp2 & 1) == 1)
						tmp2 = (int)((uint)tmp2 >> 1) ^ polynomial;
					else
						tmp2 = (int)((uint)tmp2 >> 1);
				}

				table[b] = tmp2;
			}

			return table;
		}
		private static readonly int[] _table = InitTable();
	}
}
