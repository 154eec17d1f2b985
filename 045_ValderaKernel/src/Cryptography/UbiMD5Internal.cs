/*
 * Computes a 16-byte digest with the MD5 block structure (64-byte blocks, four rounds of sixteen
 * steps, a 0x80 padding byte and a little-endian bit count), using the chaining values and round
 * constants written in this file, and returns it as hex text. _update turns input into whole
 * 64-byte blocks for _transform and keeps any tail, plus a running bit count, in an Md5State.
 * _final pads a copy of that state, so the live state is not changed and more input can still be
 * added. The finished state is cached in _finals until the next _update clears it. HexEncode runs
 * the whole path for one string on a new instance.
 */
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Cryptography
{
	public sealed class UbiMD5Internal
	{
		/// <summary>
		/// Running hash state: four chaining words, a bit count split into a low word (_count[0])
		/// and a high word (_count[1]), and the partly filled 64-byte block.
		/// </summary>
		class Md5State
		{
			internal int[] _state;
			internal int[] _count;
			internal byte[] _buffer;

			internal Md5State()
			{
				_buffer = new byte [64];
				_count = new int [2];
				_state = new int [4];

				// Every new state, including the one made by _init, starts from these chaining
				// values.
				_state[0] = unchecked((int) 0xef5b4da5);
				_state[1] = unchecked((int) 0x903adcfe);
				_state[2] = unchecked(0x67892301);
				_state[3] = unchecked(0x12c8b476);

				_count[0] = _count[1] = 0;
			}

			/// <summary>
			/// this() first allocates fresh arrays of the right sizes, and the loops then copy
			/// every element, so finalizing the copy never touches the source state.
			/// </summary>
			public Md5State(Md5State from) : this()
			{
                for (int i = 0; i < _buffer.Length; i++) _buffer[i] = from._buffer[i];
                for (int i = 0; i < _state.Length; i++) _state[i] = from._state[i];
                for (int i = 0; i < _count.Length; i++) _count[i] = from._count[i];
			}
		}

		/// <summary>
		/// _state is the live state fed by every update; _finals holds the finished copy, or null
		/// when no digest is cached.
		/// </summary>
		private Md5State _state;
		private Md5State _finals;
		private static byte[] _padding;

		private void _init()
		{
			_state = new Md5State();
			_finals = null;
		}

		private UbiMD5Internal() 
		{
			_init();
		}

		/// <summary>
		/// The uint cast makes the right shift fill with zeros instead of the sign bit, so bits
		/// wrap around: rotating 0x80000000 left by 1 gives 1.
		/// </summary>
		private static int _rotateLeft (int x, int n) 
		{
			return (x << n) | (int) ((uint) x >> (32-n));
		}

		/// <summary>
		/// Adds as unsigned 32-bit values: each operand is masked into a long, the two are summed,
		/// and the sum is cut back to 32 bits, so it wraps modulo 2^32 (0xFFFFFFFF + 2 gives 1).
		/// </summary>
		private static int _uadd (int a, int b)
		{
			// avoid possible negative overflows
			long la = a & 0xFFFFFFFF;
			long lb = b & 0xFFFFFFFF;

			la += lb;

			return unchecked ((int) (la & 0xFFFFFFFF));
		}

		private static int _uadd (int a, int b, int c)
		{
			return _uadd (_uadd (a, b), c);
		}

		private static int _uadd (int a, int b, int c, int d)
		{
			return _uadd (_uadd (_uadd (a, b), c), d);
		}

		/// <summary>
		/// Each step mixes b, c and d with its own boolean function, adds a, the message word x and
		/// the constant ac, rotates by s and adds b; _transform calls the steps in a fixed order
		/// that rotates the roles of a, b, c and d.
		/// </summary>
		private static int _ff (int a, int b, int c, int d, int x, int s, int ac)
		{
			a = _uadd (a, (b & c) | ((~b) & d), x, ac);
			return _uadd (_rotateLeft (a, s), b);
		}

		private static int _gg (int a, int b, int c, int d, int x, int s, int ac)
		{
			a = _uadd (a, (b & d) | (c & (~d)), x, ac);
			return _uadd (_rotateLeft (a, s), b);
		}

		private static int _hh (int a, int b, int c, int d, int x, int s, int ac)
		{
			a = _uadd (a, b ^ c ^ d, x, ac);
			return _uadd (_rotateLeft (a, s), b);
		}

		private static int _ii (int a, int b, int c, int d, int x, int s, int ac)
		{
			a = _uadd (a, c ^ (b | (~d)), x, ac);
			return _uadd (_rotateLeft (a, s), b);
		}

		/// <summary>
		/// Packs len bytes starting at shift into little-endian 32-bit words: bytes 01 02 03 04
		/// become 0x04030201. With len 64 all sixteen words are filled.
		/// </summary>
		private static int [] _decode (byte [] buffer, int len, int shift) 
		{
			int [] result = new int [16];
			int i, j;

			i = j = 0;

			while (j < len)  
			{
				result [i] = (int)(
							  ((uint) (buffer [j + shift] & 0xFF)) |
							  (((uint) (buffer [j + 1 + shift] & 0xFF)) << 8) |
							  (((uint) (buffer [j + 2 + shift] & 0xFF)) << 16) |
							  (((uint) (buffer [j + 3 + shift] & 0xFF)) << 24)
							  );

				i++;
				j += 4;
			}

			return result;
		}

		/// <summary>
		/// Compresses the 64 bytes at buffer[shift] into the state's chaining words; each of the
		/// four rounds reads the sixteen message words in a different order.
		/// </summary>
		private static void _transform (Md5State state, byte [] buffer, int shift) 
		{
			int a = state._state [0];
			int b = state._state [1];
			int c = state._state [2];
			int d = state._state [3];

			int [] x = _decode (buffer, 64, shift);

			a=_ff (a, b, c, d, x[ 0],  7, unchecked ((int) 0xd76aa478)); /* 1 */
			d=_ff (d, a, b, c, x[ 1], 12, unchecked ((int) 0xe8c7b756)); /* 2 */
			c=_ff (c, d, a, b, x[ 2], 17, unchecked (0x242070db)); /* 3 */
			b=_ff (b, c, d, a, x[ 3], 22, unchecked ((int) 0xc1bdceee)); /* 4 */
			a=_ff (a, b, c, d, x[ 4],  7, unchecked ((int) 0xf57c0faf)); /* 5 */
			d=_ff (d, a, b, c, x[ 5], 12, unchecked (0x4787c62a)); /* 6 */
			c=_ff (c, d, a, b, x[ 6], 17, unchecked ((int) 0xa8304613)); /* 7 */
			b=_ff (b, c, d, a, x[ 7], 22, unchecked ((int) 0xfd469501)); /* 8 */
			a=_ff (a, b, c, d, x[ 8],  7, unchecked (0x698098d8)); /* 9 */
			d=_ff (d, a, b, c, x[ 9], 12, unchecked ((int) 0x8b44f7af)); /* 10 */
			c=_ff (c, d, a, b, x[10], 17, unchecked ((int) 0xffff5bb1)); /* 11 */
			b=_ff (b, c, d, a, x[11], 22, unchecked ((int) 0x895cd7be)); /* 12 */
			a=_ff (a, b, c, d, x[12],  7, unchecked (0x6b901122)); /* 13 */
			d=_ff (d, a, b, c, x[13], 12, unchecked ((int) 0xfd987193)); /* 14 */
			c=_ff (c, d, a, b, x[14], 17, unchecked ((int) 0xa679438e)); /* 15 */
			b=_ff (b, c, d, a, x[15], 22, unchecked (0x49b40821)); /* 16 */

			/* Round 2 */
			a=_gg (a, b, c, d, x[ 1],  5, unchecked ((int) 0xf61e2562)); /* 17 */
			d=_gg (d, a, b, c, x[ 6],  9, unchecked ((int) 0xc040b340)); /* 18 */
			c=_gg (c, d, a, b, x[11], 14, unchecked (0x265e5a51)); /* 19 */
			b=_gg (b, c, d, a, x[ 0], 20, unchecked ((int) 0xe9b6c7aa)); /* 20 */
			a=_gg (a, b, c, d, x[ 5],  5, unchecked ((int) 0xd62f105d)); /* 21 */
			d=_gg (d, a, b, c, x[10],  9,  unchecked (0x02441453)); /* 22 */
			c=_gg (c, d, a, b, x[15], 14, unchecked ((int) 0xd8a1e681)); /* 23 */
			b=_gg (b, c, d, a, x[ 4], 20, unchecked ((int) 0xe7d3fbc8)); /* 24 */
			a=_gg (a, b, c, d, x[ 9],  5, unchecked (0x21e1cde6)); /* 25 */
			d=_gg (d, a, b, c, x[14],  9, unchecked ((int) 0xc33707d6)); /* 26 */
			c=_gg (c, d, a, b, x[ 3], 14, unchecked ((int) 0xf4d50d87)); /* 27 */
			b=_gg (b, c, d, a, x[ 8], 20, unchecked (0x455a14ed)); /* 28 */
			a=_gg (a, b, c, d, x[13],  5, unchecked ((int) 0xa9e3e905)); /* 29 */
			d=_gg (d, a, b, c, x[ 2],  9, unchecked ((int) 0xfcefa3f8)); /* 30 */
			c=_gg (c, d, a, b, x[ 7], 14, unchecked (0x676f02d9)); /* 31 */
			b=_gg (b, c, d, a, x[12], 20, unchecked ((int) 0x8d2a4c8a)); /* 32 */

			/* Round 3 */
			a=_hh (a, b, c, d, x[ 5],  4, unchecked ((int) 0xfffa3942)); /* 33 */
			d=_hh (d, a, b, c, x[ 8], 11, unchecked ((int) 0x8771f681)); /* 34 */
			c=_hh (c, d, a, b, x[11], 16, unchecked (0x6d9d6122)); /* 35 */
			b=_hh (b, c, d, a, x[14], 23, unchecked ((int) 0xfde5380c)); /* 36 */
			a=_hh (a, b, c, d, x[ 1],  4, unchecked ((int) 0xa4beea44)); /* 37 */
			d=_hh (d, a, b, c, x[ 4], 11, unchecked (0x4bdecfa9)); /* 38 */
			c=_hh (c, d, a, b, x[ 7], 16, unchecked ((int) 0xf6bb4b60)); /* 39 */
			b=_hh (b, c, d, a, x[10], 23, unchecked ((int) 0xbebfbc70)); /* 40 */
			a=_hh (a, b, c, d, x[13],  4, unchecked (0x289b7ec6)); /* 41 */
			d=_hh (d, a, b, c, x[ 0], 11, unchecked ((int) 0xeaa127fa)); /* 42 */
			c=_hh (c, d, a, b, x[ 3], 16, unchecked ((int) 0xd4ef3085)); /* 43 */
			b=_hh (b, c, d, a, x[ 6], 23,  unchecked (0x04881d05)); /* 44 */
			a=_hh (a, b, c, d, x[ 9],  4, unchecked ((int) 0xd9d4d039)); /* 45 */
			d=_hh (d, a, b, c, x[12], 11, unchecked ((int) 0xe6db99e5)); /* 46 */
			c=_hh (c, d, a, b, x[15], 16, unchecked (0x1fa27cf8)); /* 47 */
			b=_hh (b, c, d, a, x[ 2], 23, unchecked ((int) 0xc4ac5665)); /* 48 */

			/* Round 4 */
			a=_ii (a, b, c, d, x[ 0],  6, unchecked ((int) 0xf4292244)); /* 49 */
			d=_ii (d, a, b, c, x[ 7], 10, unchecked (0x432aff97)); /* 50 */
			c=_ii (c, d, a, b, x[14], 15, unchecked ((int) 0xab9423a7)); /* 51 */
			b=_ii (b, c, d, a, x[ 5], 21, unchecked ((int) 0xfc93a039)); /* 52 */
			a=_ii (a, b, c, d, x[12],  6, unchecked (0x655b59c3)); /* 53 */
			d=_ii (d, a, b, c, x[ 3], 10, unchecked ((int) 0x8f0ccc92)); /* 54 */
			c=_ii (c, d, a, b, x[10], 15, unchecked ((int) 0xffeff47d)); /* 55 */
			b=_ii (b, c, d, a, x[ 1], 21, unchecked ((int) 0x85845dd1)); /* 56 */
			a=_ii (a, b, c, d, x[ 8],  6, unchecked (0x6fa87e4f)); /* 57 */
			d=_ii (d, a, b, c, x[15], 10, unchecked ((int) 0xfe2ce6e0)); /* 58 */
			c=_ii (c, d, a, b, x[ 6], 15, unchecked ((int) 0xa3014314)); /* 59 */
			b=_ii (b, c, d, a, x[13], 21, unchecked (0x4e0811a1)); /* 60 */
			a=_ii (a, b, c, d, x[ 4],  6, unchecked ((int) 0xf7537e82)); /* 61 */
			d=_ii (d, a, b, c, x[11], 10, unchecked ((int) 0xbd3af235)); /* 62 */
			c=_ii (c, d, a, b, x[ 2], 15, unchecked (0x2ad7d2bb)); /* 63 */
			b=_ii (b, c, d, a, x[ 9], 21, unchecked ((int) 0xeb86d391)); /* 64 */

			// The block's result is added to the chaining values from before the block rather than
			// replacing them.
			state._state [0] += a;
			state._state [1] += b;
			state._state [2] += c;
			state._state [3] += d;
		}

        /// <summary>
        /// Appends bytes to the given state. index (the number of bytes already waiting) comes from
        /// the bit count. If the new bytes reach the end of the block, the block is completed and
        /// compressed, and further whole blocks are compressed straight from the input; any tail is
        /// copied into the state buffer.
        /// </summary>
        private void _update(Md5State stat, byte[] buffer, int offset, int length)
        {
            // Any new input makes the cached digest stale.
            _finals = null;

            if (length - offset > buffer.Length) length = buffer.Length - offset;

            //-------------------------

            int index = (stat._count[0] >> 3) & 0x3f;

            // The bit count grows by length*8. If the low word wraps, the carry goes into the high
            // word, and length>>29 adds the bits of length*8 that do not fit in 32 bits.
            if ((stat._count[0] += (length << 3)) < (length << 3)) stat._count[1]++;

            stat._count[1] += length >> 29;

            // Example: with 10 bytes buffered, partLen is 54. Appending 130 bytes completes the
            // block with 54 of them, compresses bytes 54 to 117 directly, and leaves 12 bytes to
            // buffer.
            int partLen = 64 - index;
            int i;

            if (length >= partLen) {
                for (i = 0; i < partLen; i++) stat._buffer[i + index] = buffer[i + offset];

                _transform (stat, stat._buffer, 0);

                for (i = partLen ; (i + 63) < length; i += 64) _transform (stat, buffer, i);

                index = 0;
            } else i = 0;

            //-------------------------

            if (i < length)
            {
                var j = i;
                // The tail goes after the bytes already buffered; j is where the tail starts in
                // the input.
                for (; i < length; i++) stat._buffer[index + i - j] = buffer[i + offset];
            }
        }

		private void _update(byte[] buffer, int length) 
		{
			_update(_state, buffer, 0, length);
		}

		private void _update(string s)
		{
			// Bytes come from Encoding.Default, which depends on the runtime and the system, so
			// the same string can give different digests on different machines.
			byte [] buffer = System.Text.Encoding.Default.GetBytes(s);
			_update(buffer, buffer.Length);
		}

		/// <summary>
		/// Reverse of _decode: writes len/4 ints as four little-endian bytes each.
		/// </summary>
		private static byte [] _encode(int [] input, int len) 
		{
			int i, j;

			byte [] result = new byte [len];

			i = j = 0;			
			while (j < len) 
			{
				result [j] = unchecked ((byte) (input [i] & 0xFF));
				result [j + 1] = unchecked ((byte) ((input [i] >> 8) & 0xFF));
				result [j + 2] = unchecked ((byte) ((input [i] >> 16) & 0xFF));
				result [j + 3] = unchecked ((byte) ((input [i] >> 24) & 0xFF));

				i++;
				j += 4;
			}

			return result;
		}

		/// <summary>
		/// The bit count is encoded before padding because padding raises the count. Padding brings
		/// the buffered length to 56 mod 64, so the 8 count bytes complete a block. With 6 bytes
		/// buffered, padLen is 50; with 60 buffered it is 60, giving 120 and then 128 bytes.
		/// </summary>
		private byte [] _final() 
		{
			if (_finals == null) 
			{
				var finals = new Md5State(_state);

				byte [] size = _encode(finals._count, 8);

				var index = (finals._count[0] >> 3) & 0x3f;
				var padLen = (index < 56) ? (56 - index) : (120 - index);

				_update(finals, _padding, 0, padLen);
				_update(finals, size, 0, 8);
				_finals = finals;
			}

			// The digest is the four chaining words in little-endian order, 16 bytes in all.
			return _encode(_finals._state, 16);
		}

		/// <summary>
		/// Values below 16 get a leading "0", so single-digit bytes are padded.
		/// </summary>
		private static string _asHex (byte [] hash) 
		{
			var buf = new System.Text.StringBuilder(hash.Length * 2);
			for (var i = 0; i < hash.Length; i++) {
				if ((hash[i] & 0xFF) < 16) buf.Append("0");
				buf.Append(UbiInteger.ToHexString (hash[i] & 0xFF));
			}

			return buf.ToString();
		}

		/// <summary>
		/// Update keeps adding to the live state, so calling it after AsHex continues the hash over
		/// all input given so far.
		/// </summary>
		public void Update(string s)
		{
			_update(s);
		}

		/// <summary>
		/// Repeated calls with no update in between reuse the cached finished state.
		/// </summary>
		public string AsHex()
		{
			return _asHex(_final());
		}

		/// <summary>
		/// Each call hashes one string on a fresh instance.
		/// </summary>
		public static string HexEncode(string s)
		{
			var thiss = new UbiMD5Internal();
			thiss._update(s);
			return _asHex(thiss._final());
		}

        /// <summary>
        /// The padding block is a 0x80 byte followed by zeros; padLen is always between 1 and 64,
        /// so it never reads past this block.
        /// </summary>
        static UbiMD5Internal()
		{
			var p = new byte [64];
			p[0] = 0x80;
			_padding = p;
		}
	}
}
