/*
 * Immutable set of natural numbers stored as 32-bit words, lowest bits first, where the last word
 * is always 0 or -1 and stands for every word beyond it, so a set can reach to infinity. Each
 * operation reads a word past the end of the shorter array as that array's last word, combines the
 * two arrays word by word, and passes the result to the private constructor, which trims repeated
 * trailing words.
 */
namespace Valdera.Kernel.Collections {
	using Valdera.Kernel.Core;
	using System;

	/// <summary>
	/// Immutable set of small natural numbers.
	/// </summary>
	[Serializable]
	public class UbiBitSet : UbiValue, IComparable {

		/// <summary>
		/// A single zero word; its complement is a single -1 word, so Full holds every number.
		/// </summary>
		public static readonly UbiBitSet Empty = new UbiBitSet(new int[1]);
		public static readonly UbiBitSet Full = Empty.Complement();

		#region constructors

		public UbiBitSet(int bit) {
			int i = bit / BitsPerInt;
			// The extra zero word past word i is the infinite tail, so the set holds only this
			// bit; for example, bit 5 gives [32, 0].
			_ints = new int[i+2];
			int b = 1 << (bit % BitsPerInt);
			_ints[i] = b;
		}

		public UbiBitSet(int start, int count) {
			int start_i = start / BitsPerInt;
			int end_i = (start + count) / BitsPerInt;

			// Example: start 3, count 5 gives start_mask ~7 and end_mask 255, which intersect to
			// 248, bits 3 through 7.
			int start_mask = ~((1 << (start % BitsPerInt)) - 1);

			int end_mask = (1 << ((start + count) % BitsPerInt)) - 1;
			// A zero end mask means the range ends on a word boundary, so word end_i is already
			// the zero tail.
			_ints = new int[(end_mask == 0) ? (end_i + 1) : (end_i + 2)];
			if (start_i == end_i) {
				_ints[start_i] = (start_mask & end_mask);
			}
			else {
				_ints[start_i] = start_mask;
				for (int i = start_i+1; i < end_i; i++) {
					_ints[i] = ~0;
				}
				_ints[end_i] = end_mask;
			}
		}

		private UbiBitSet(int[] ints) {
			int len = ints.Length;
			// While the last two words are equal, the final word already implies the one before
			// it, so [5, 0, 0] becomes [5, 0].
			while (len > 1 && ints[len-2] == ints[len-1]) {
				--len;
			}
			if (len == ints.Length) {
				_ints = ints;
			}
			else {
				_ints = new int[len];
				Array.Copy(ints, 0, _ints, 0, len);
			}
			UbiCore.Assert((_ints[_ints.Length - 1] == 0) || (_ints[_ints.Length - 1] == -1));
		}
		#endregion constructors


		public int GetLastIndex(bool val) {
			// If the tail repeats val forever, there is no last index, so the call throws.
			if (_ints[_ints.Length - 1] == (val ? -1 : 0)) {
				throw new UbiException("invalid call UbiBitSet.LastIndex: bitset contains is extended with " + val.ToString() + " values towards infinity");
			}
			// Scans down from the top bit of the stored words; for {5}, stored as [32, 0], it
			// starts at 63 and stops at 5.
			int i = (_ints.Length * BitsPerInt) - 1;
			while (i >= 0 && this[i] != val) --i;
			return i;
		}


		#region bit access

		public bool this [int i] {
			get {
				// Indices past the stored words read the tail word, and the same mask then yields
				// its repeated 0 or -1 bit.
				int wordIndex = Math.Min(i / BitsPerInt, _ints.Length - 1);
				int mask = 1 << (i % BitsPerInt);
				return (_ints[wordIndex] & mask) != 0;
			}
		}

		public UbiBitSet Union(int bit) {
			return Union(new UbiBitSet(bit));
		}

		public UbiBitSet Union(UbiBitSet bits) {
			int[] newInts = new int[Math.Max(_ints.Length, bits._ints.Length)];
			for (int i = 0; i < newInts.Length; i++) {
				int this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int bits_i = bits._ints[Math.Min(i, bits._ints.Length - 1)];
				newInts[i] = this_i | bits_i;
			}
			return new UbiBitSet(newInts);
		}

		public UbiBitSet Inter(UbiBitSet bits) {
			int[] newInts = new int[Math.Max(_ints.Length, bits._ints.Length)];
			for (int i = 0; i < newInts.Length; i++) {
				int this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int bits_i = bits._ints[Math.Min(i, bits._ints.Length - 1)];
				newInts[i] = this_i & bits_i;
			}
			return new UbiBitSet(newInts);
		}

		public UbiBitSet Minus(UbiBitSet bits) {
			int[] newInts = new int[Math.Max(_ints.Length, bits._ints.Length)];
			for (int i = 0; i < newInts.Length; i++) {
				int this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int bits_i = bits._ints[Math.Min(i, bits._ints.Length - 1)];
				newInts[i] = this_i & ~bits_i;
			}
			return new UbiBitSet(newInts);
		}

		public UbiBitSet Xor(UbiBitSet bits) {
			int[] newInts = new int[Math.Max(_ints.Length, bits._ints.Length)];
			for (int i = 0; i < newInts.Length; i++) {
				int this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int bits_i = bits._ints[Math.Min(i, bits._ints.Length - 1)];
				newInts[i] = this_i ^ bits_i;
			}
			return new UbiBitSet(newInts);
		}

		public UbiBitSet Complement() {
			int[] newInts = new int[_ints.Length];
			for (int i = 0; i < newInts.Length; i++) {
				newInts[i] = ~_ints[i];
			}
			return new UbiBitSet(newInts);
		}

		public bool Contains(UbiBitSet bits) {
			int count = Math.Max(_ints.Length, bits._ints.Length);
			for (int i = 0; i < count; i++) {
				int this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int bits_i = bits._ints[Math.Min(i, bits._ints.Length - 1)];
				// Fails as soon as a bit of the argument is missing from this set in any word, the
				// tail included.
				if ((this_i & bits_i) != bits_i) {
					return false;
				}
			}
			return true;
		}

		public bool IsEmpty {
			get { return (_ints.Length == 1) && (_ints[0] == 0); }
		}

		public int GetBitCount(bool val) {
			if (_ints[_ints.Length - 1] == (val ? -1 : 0)) {
				throw new UbiException("invalid call UbiBitSet.GetBitCount: bitset contains is extended with " + val.ToString() + " values towards infinity");
			}
			int count = 0;
			// The last word is left out; the check above ensures it holds no bit equal to val. For
			// {5}, the count is BitCount(32), which is 1.
			for (int i = 0; i < _ints.Length - 1; i++) {
				count += BitCount(val ? _ints[i] : ~_ints[i]);
			}
			return count;
		}

		private static int[] InitBitsInByte() {
			// Table of the number of set bits in each byte value; BitCount sums four lookups, one
			// per byte of a word.
			int[] bitsInByte = new int[0x100];
			for (int i = 0; i < bitsInByte.Length; i++) {
				for (int j = 0; j < 8; j++) {
					bitsInByte[i] += (i >> j) & 1;
				}
			}
			return bitsInByte;
		}

		private static readonly int[] _bitsInByte = InitBitsInByte();
		
		private static int BitCount(int val) {
			return _bitsInByte[val&0xFF] + _bitsInByte[(val>>8)&0xFF] + _bitsInByte[(val>>16)&0xFF] + _bitsInByte[(val>>24)&0xFF];
		}

		#endregion bit access


		public int CompareTo(object obj) {
			UbiBitSet b = obj as UbiBitSet;
			if (b == null) {
				return 1;
			}
			int llen = Math.Max(_ints.Length, b._ints.Length);
			// Words are compared from the lowest up, and the first word that differs decides the
			// order.
			for (int i = 0; i < llen; i++) {
				int _this_i = _ints[Math.Min(i, _ints.Length - 1)];
				int b_i = b._ints[Math.Min(i, b._ints.Length - 1)];

				long this_l = _this_i & unchecked((int)0xFFFFFFFF);
				long b_l = b_i & unchecked((int)0xFFFFFFFF);

				if (this_l < b_l) {
					return -1;
				}
				else if (this_l > b_l) {
					return 1;
				}
			}
			return 0;
		}

		public override bool Equals(object obj) {
			return (CompareTo(obj) == 0);
		}

		public override int GetHashCode() {
			int code = 0;
			for (int i = 0; i < _ints.Length; i++) {
				code ^= _ints[i];
			}
			return code;
		}

		#region Data members

		private readonly int[] _ints;

		private const int BitsPerInt = 32;
		private const int BytesPerInt = BitsPerInt/8;

		#endregion Data members
	}
}
