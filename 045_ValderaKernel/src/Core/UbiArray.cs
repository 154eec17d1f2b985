using System;
using System.Collections;
using System.Text;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// Static helpers on object arrays: cloning, comparing, hashing, sorting and binary search.
	/// </summary>
	public static class UbiArray
	{
		public static readonly object[] Empty = new object[0];

		/// <summary>
		/// Exchanges the items p and q (and whatever goes along with them) during a sort.
		/// </summary>
		public delegate void SwapDelegate(object[] array, int p, int q);

		public static object[] Clone(object[] array)
		{
			return array == null ? null : (object[])array.Clone();
		}

		public static object[] Clone(object[] array, int start, int count)
		{
			object[] result = new object[count];
			Array.Copy(array, start, result, 0, count);
			return result;
		}

		/// <summary>
		/// "[a, b, c]".
		/// </summary>
		public static string Format(object[] array)
		{
			if (array == null)
				return "null";
			StringBuilder sb = new StringBuilder("[");
			for (int i = 0; i < array.Length; i++)
			{
				if (i > 0)
					sb.Append(", ");
				sb.Append(array[i] is object[] inner ? Format(inner) : array[i]);
			}
			return sb.Append(']').ToString();
		}

		/// <summary>
		/// beg + items from start, joined by sep + end; count -1 runs to the end.
		/// </summary>
		public static string Format(object[] array, string beg, string sep, string end, int start = 0, int count = -1)
		{
			StringBuilder sb = new StringBuilder(beg);
			int stop = count < 0 ? array.Length : start + count;
			for (int i = start; i < stop; i++)
				sb.Append(i > start ? sep : "").Append(array[i]);
			return sb.Append(end).ToString();
		}

		public static bool AreValuesEqual(object[] a1, object[] a2)
		{
			if (a1 == a2)
				return true;
			if (a1 == null || a2 == null || a1.Length != a2.Length)
				return false;
			return AreValuesEqual(a1, a2, 0, a1.Length);
		}

		public static bool AreValuesEqual(object[] a1, object[] a2, int start, int count)
		{
			for (int i = start; i < start + count; i++)
				if (!UbiCore.AreEqual(a1[i], a2[i]))
					return false;
			return true;
		}

		public static int ValuesHashCode(object[] array)
		{
			return array == null ? 0 : ValuesHashCode(array, 0, array.Length);
		}

		public static int ValuesHashCode(object[] array, int start, int count)
		{
			int hash = 17;
			for (int i = start; i < start + count; i++)
				hash = hash * 31 + (array[i] == null ? 0 : array[i].GetHashCode());
			return hash;
		}

		/// <summary>
		/// Compares item by item with UbiCore.DefaultCompare; a shorter array that is a prefix
		/// sorts first.
		/// </summary>
		public static int CompareValues(object[] a1, int count1, object[] a2, int count2)
		{
			int n = Math.Min(count1, count2);
			for (int i = 0; i < n; i++)
			{
				int c = UbiCore.DefaultCompare(a1[i], a2[i]);
				if (c != 0)
					return c;
			}
			return count1 - count2;
		}

		public static void Sort(object[] array, IComparer comparator)
		{
			Sort(array, array.Length, comparator);
		}

		public static void Sort(object[] array, int count, IComparer comparator)
		{
			Array.Sort(array, 0, count, comparator);
		}

		/// <summary>
		/// Sorts the array and, through swap, what goes along with it (a stable insertion sort).
		/// </summary>
		public static void Sort(object[] array, IComparer comparator, SwapDelegate swap)
		{
			for (int i = 1; i < array.Length; i++)
			{
				for (int j = i; j > 0 && comparator.Compare(array[j - 1], array[j]) > 0; j--)
				{
					object tmp = array[j - 1];
					array[j - 1] = array[j];
					array[j] = tmp;
					swap(array, j - 1, j);
				}
			}
		}

		/// <summary>
		/// Binary search in the first count items, sorted by comparator, which compares the key
		/// against an item: the index found, or -(insertion point + 1).
		/// </summary>
		public static int Lookup(object[] array, int count, object key, IComparer comparator)
		{
			int low = 0;
			int high = count - 1;
			while (low <= high)
			{
				int mid = (low + high) / 2;
				int c = comparator.Compare(key, array[mid]);
				if (c == 0)
					return mid;
				if (c > 0)
					low = mid + 1;
				else
					high = mid - 1;
			}
			return -(low + 1);
		}

		/// <summary>
		/// Linear search by equality in the first count items: the index found, or -1.
		/// </summary>
		public static int Lookup(object[] array, int count, object key)
		{
			for (int i = 0; i < count; i++)
				if (UbiCore.AreEqual(array[i], key) || (key is object[] k && array[i] is object[] a && AreValuesEqual(a, k)))
					return i;
			return -1;
		}

		public static int Lookup(object[] array, object key)
		{
			return Lookup(array, array.Length, key);
		}
	}
}
