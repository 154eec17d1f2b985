namespace Valdera.Kernel.Collections {
	using System;
	using System.Collections;
	using System.Runtime.Serialization;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;

	#region class UbiArrayList

	/// <summary>
	/// A growable list bound to the thread that created it. Every access goes through
	/// SbfCollectionHelper.CheckThreading, whose last argument says whether the call writes, so
	/// that it can be checked against the owner thread and the read-only flag.
	/// </summary>
	[Serializable]
	public class UbiArrayList: IComparer, IList, IComparable, IDeserializationCallback, ISbfCollectionThreadSafe {
		public static readonly UbiArrayList EmptyArray = new UbiArrayList();
		/// <summary>
		/// Built once from the shared empty list, so every caller gets the same enumerator instance
		/// over zero items.
		/// </summary>
		public static readonly IEnumerator EmptyEnumerator = EmptyArray.GetEnumerator();

		public static bool IsEmptyOrNull(UbiArrayList vector) {
			// Null and an empty list count as the same thing here.
			return (vector == null || vector._count == 0);
		}

		public static UbiArrayList NullIfEmpty(UbiArrayList vector) {
			if ((vector == null) || (vector._count <= 0)) {
				return null;
			}
			else {
				return vector;
			}
		}

		public UbiArrayList NullIfEmpty() {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			if (_count <= 0) {
				return null;
			}
			else {
				return this;
			}
		}

		#region creation

		public UbiArrayList() {
			// By default the list is its own lock object; the syncRoot constructor and
			// Clone(UbiLock) replace it.
			_syncRoot = this;
			// The owner thread is recorded at construction. OnDeserialization records it again
			// because _threadId is not serialized.
			_threadId = UbiCurrentThread.ThreadId;
		}

		public UbiArrayList(object[] array, int len) {
			_syncRoot = this;
			if (len > 0) {
				_data = new object[len];
				_count = len;
				// Only the first len slots are copied, so len must not exceed array.Length. A len
				// of zero or less leaves _data null.
				System.Array.Copy(array, 0, _data, 0, len);
			}
			_threadId = UbiCurrentThread.ThreadId;
		}

		public UbiArrayList(int capacity) {
			_syncRoot = this;
			if (capacity > 0) {
				_data = new object[capacity];
			}
			_threadId = UbiCurrentThread.ThreadId;
		}

		public UbiArrayList(UbiArrayList v):
		this(v._data, v._count) {
			_syncRoot = this;
		}

		public UbiArrayList(UbiHashtable table):
		this(table.Count) {
			_syncRoot = this;
			foreach (object value in table.Values) {
				Add(value);
			}
			// The owner is set again here, after the Add calls in the loop have run.
			_threadId = UbiCurrentThread.ThreadId;
		}
		#endregion creation

		public UbiArrayList(object syncRoot) {
			// No storage is allocated here. _data stays null until the first EnsureCapacity.
			_threadId = UbiCurrentThread.ThreadId;
			_syncRoot = syncRoot;
		}

		public Object Clone() {
			return new UbiArrayList(this);
		}

		public UbiArrayList Clone(UbiLock lck) {
			UbiArrayList clone = (UbiArrayList)Clone();
			// The clone holds its own copy of the items but takes the given lock as SyncRoot.
			clone._syncRoot = lck;
			return clone;
		}

		#region  --- ISbfCollectionThreadSafe ---

		public object SyncRoot {
			get { return _syncRoot; }
		}

		public bool IsReadOnly {
			get { return _isReadOnly; }
		}

		public void SetReadOnly() {
      _isReadOnly = true;
		}

		public bool IsFixedSize {
			get { return IsReadOnly; }
		}

		public bool IsSynchronized {
			get { return false; }
		}
		#endregion  --- ISbfCollectionThreadSafe ---

		public int CompareTo(object obj) {
			UbiArrayList v = obj as UbiArrayList;
			if (v == null) {
				// Any object that is not a UbiArrayList sorts before this list, and that includes
				// null.
				return 1;
			}
			else {
				return UbiArray.CompareValues(_data, Count, v._data, v.Count);
			}
		}

		public void FillFrom(IEnumerable enumerable) {
			foreach (object item in enumerable) {
				Add(item);
			}
		}

		#region  --- compare , sort and lookup ---

		public virtual int Compare(object o1, object o2) {
			return UbiCore.DefaultCompare(o1, o2);
		}

		public void Sort(IComparer comparator) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			if (_count > 1) {
				UbiArray.Sort(_data, _count, comparator);
			}
		}

		public void Sort() {
			Sort(this);
		}

		public int LookupSorted(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			return UbiArray.Lookup(_data, _count, item, this);
		}

		public int LookupSorted(object key, IComparer comparator) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			return UbiArray.Lookup(_data, _count, key, comparator);
		}
		#endregion  --- compare , sort and lookup ---

		#region  --- IList items access and accounting ---

		public int Count {
			get { return _count; }
		}

		private void CheckIndex(int i) {
			if (i < 0 || i >= _count) {
				throw new UbiException("bad vector index: " + i + " (count=" + _count + ")");
			}
		}

		private void EnsureCapacity(int capacity) {
			if (_data == null) {
				// The first allocation is at least 8 slots, even when only 1 is asked for.
				_data = new object[(capacity < 8) ? 8 : capacity];
			}
			else if (_data.Length < capacity) {
				// Needs to grow. At least double the size, so that consecutive 'Add's are guaranteed to be constant time.
				int newSize = Math.Max(capacity, 2 * _data.Length);
				object[] newData = new object[newSize];
				System.Array.Copy(_data, 0, newData, 0, _data.Length);
				_data = newData;
			}
		}

		public object this[int i] {
			get {
				SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
				CheckIndex(i);
				return _data[i];
			}
			set {
				SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
				CheckIndex(i);
				_data[i] = value;
			}
		}

		/// <summary>
		/// Adds a new item at the end of the vector.
		/// </summary>
		public int Add(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			EnsureCapacity(_count+1);
			_data[_count] = item;
			_count++;
			return _count-1;
		}

		public void AddIfNew(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			if (!Contains(item)) {
				Add(item);
			}
		}

		public void CopyTo(object[] array) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			if (_data != null) {
				System.Array.Copy(_data, 0, array, 0, Math.Min(_count, array.Length));
			}
		}

		public void CopyTo(object[] array, int index) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			if (_data != null) {
				// The copy length is limited by Count, and by the room left in the target.
				System.Array.Copy(_data, 0, array, index, Math.Min(_count, array.Length - index));
			}
		}

		public void CopyTo(Array array, int index) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			if (_data != null) {
				System.Array.Copy(_data, 0, array, index, _count);
			}
		}
		/// <summary>
		/// Removes all items from this vector.
		/// </summary>
		public void Clear() {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// The backing array is dropped, so the next Add allocates a fresh one of 8 slots.
			_data = null;
			_count = 0;
		}

		/// <summary>
		/// Removes the given item from the vector. Will NOT do anything if the item is not found in the vector.
		/// </summary>
		public void Remove(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			int i = IndexOf(item);
			if (i >= 0) {
				RemoveAt(i);
			}
		}

		/// <summary>
		/// Removes the item at the given location. Will throw if the index is invalid.
		/// </summary>
		public void RemoveAt(int i) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			CheckIndex(i);
			// Items after i move one slot to the left. The freed last slot is then cleared so it
			// does not keep the object alive.
			System.Array.Copy(_data, i + 1, _data, i, _count - (i + 1));
			_count--;
			_data[_count] = null; // remove extra reference
		}

		/// <summary>
		/// Does the list contain the given item?
		/// </summary>
		public bool Contains(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			return IndexOf(item) >= 0;
		}

		public bool IsEmpty {
			get { return _count == 0; }
		}

		/// <summary>
		/// Inserts an item at the given location. If i == vector.Count(), this behaves in the same way as 'add'.
		/// </summary>
		public void Insert(int i, object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// i == Count is allowed and appends; any other index must already exist.
			if (i != _count) CheckIndex(i);
			EnsureCapacity(_count+1);
			// Items from i onward move one slot to the right. Capacity was ensured first so the
			// last item has room.
			System.Array.Copy(_data, i, _data, i + 1, _count - i);
			_data[i] = item;
			_count++;
		}

		/// <summary>
		/// Returns the index of the given item, or -1 if the item is not found.
		/// </summary>
		public int IndexOf(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			for (int i = 0; i < _count; i++) {
				// Items are matched with UbiCore.AreEqual rather than by reference, and the first
				// match wins.
				if (UbiCore.AreEqual(item, _data[i])) {
					return i;
				}
			}
			return -1;
		}

		private void SetCount(int len) {
			// Slots from len up to the old count are set to null. When expanding, this loop does
			// nothing and the new slots keep whatever the array already held.
			for (int i = _count-1; i >= len; i--) {
				_data[i] = null;		// remove extra references
			}
			_count = len;
		}

		public void Truncate(int len) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// Truncate can only shrink the list; use Expand to grow it.
			UbiCore.Assert(len <= _count);
			SetCount(len);
		}

		public void Expand(int len) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			EnsureCapacity(len);
			SetCount(len);
		}

		#endregion  --- IList items access and accounting ---


		#region  --- Sorted adding, reversing etc. ---

		/// <summary>
		/// Assumes that the vector is already sorted, and inserts the
		/// given item in the proper place according to Compare.
		/// Note that you can also just add the item in whatever
		/// order and sort the whole vector.  That would be a less
		/// efficient way to do the same thing.
		/// Returns the index of the item inserted.
		/// </summary>
		public int AddSorted(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// A negative lookup result encodes the insertion point as -(point+1). For example, -3
			// means insert at 2. If an equal item is found, the new one goes at that index, ahead
			// of the existing one.
			int x = LookupSorted(item);
			if (x < 0) {
				x = -(x + 1);
			}
			Insert(x, item);
			return x;
		}

		public void AddSortedIfNew(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// Interning only inserts when no equal item is found under the sorted lookup, so the
			// list must already be sorted by Compare.
			Intern(item);
		}

		public void AddOrReplaceSorted(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			int x = LookupSorted(item);
			if (x >= 0) {
				// An equal item is overwritten in place, so the count stays the same.
				this[x] = item;
			}
			else {
				x = -(x + 1);
				Insert(x, item);
			}
		}

		/// <summary>
		/// Reverses the order of the elements.
		/// </summary>
		public void Reverse() {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			// Only the first half is swapped with the mirrored second half. With an odd count the
			// middle item stays where it is.
			int i, len = _count / 2;
			for (i = 0; i < len; i++) {
				int j = _count - i - 1;
				object t = _data[i];
				_data[i] = _data[j];
				_data[j] = t;
			}
		}

		/// <summary>
		/// Advanced operation. Returns an eqivalent existing item and makes sure this vector contains an item
		/// corresponding to the given value. The vector will be extended if there
		/// is no item.  Otherwise, an in-place item will be returned but this vector will not be modified.
		/// </summary>
		/// <example> for (string s in strings) {
		///              string singlePossibleCopy = (string)cache.Intern(v);
		///           }
		/// </example>
		/// Note: assumes that the vector is already sorted.
		/// </summary>
		public object Intern(object item) {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, true);
			int x = LookupSorted(item);
			if (x >= 0) {
				// The item already stored is returned, not the argument, so callers can share one
				// instance per equal value.
				return this[x];
			}
			else {
				x = -(x + 1);
				Insert(x, item);
				return item;
			}
		}
		#endregion  --- Sorted adding, reversing etc. ---


		#region  --- conversion ---

		public UbiKernelObject[] Objects {
			get {
				SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
				UbiKernelObject[] array = new UbiKernelObject[_count];
				if (_count > 0) {
					// Each element must be a UbiKernelObject, or the typed copy fails.
					System.Array.Copy(_data, 0, array, 0, _count);
				}
				return array;
			}
		}

		public object[] Array {
			get {
				SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
				object[] array = new object[_count];
				if (_count > 0) {
					System.Array.Copy(_data, 0, array, 0, _count);
				}
				return array;
			}
		}

		#endregion  --- conversion ---

		public static bool AreContentsEqual(System.Collections.IList v1, System.Collections.IList v2) {
			if ((v1 == null) || (v1.Count == 0)) {
				// A null list and an empty list are treated as equal in either order.
				return((v2 == null) || (v2.Count == 0));
			}
			if ((v2 == null) || (v2.Count != v1.Count)) {
				return false;
			}
			for (int i = 0; i < v1.Count; ++i) {
				// Items are compared position by position, so the same items in a different order
				// are not equal.
				if (!UbiCore.AreEqual(v1[i], v2[i])) {
					return false;
				}
			}
			return true;
		}

		public System.Collections.IEnumerator GetEnumerator() {
			SbfCollectionHelper.CheckThreading(this, _isReadOnly, false);
			// we cannot return (_data.GetEnumerator()) directly because we want to ignore the last element, too
			return new Enumerator(this);
		}

		#region Enumerator

		private class Enumerator: System.Collections.IEnumerator {
			private readonly UbiArrayList _vector;
			private int _index;

			internal Enumerator(UbiArrayList vector) {
				_vector = vector;
				_index = -1;
			}

			public bool MoveNext() {
				++_index;
				// The bound is read from the live count each time. The enumerator has no version
				// check, so changes made while enumerating are not detected.
				return _index < _vector._count;
			}

			public object Current {
				get { return _vector._data[_index]; }
			}

			public void Reset() {
				_index = -1;
			}
		}
		#endregion Enumerator

		#region  --- Converting to typed array ---

		public Array ToArray(Type type) {
			// The result has exactly Count elements, and each item must be assignable to the given
			// type.
			Array arr = System.Array.CreateInstance(type, _count);
			if (_data != null) {
				System.Array.Copy(_data, 0, arr, 0, _count);
			}
			return arr;
		}

		#endregion  --- Converting to typed array ---

		/// <summary>
		/// Prints the content of the vector for debugging purposes.
		/// Not fast or careful enough to use this in production server.
		/// </summary>
		public string ToDebugString() {
			return UbiArray.Format(_data, "[", ";", "]", 0, Count);
		}

		#region  --- Data members ---
		private object[] _data;
		private int _count;
		private bool _isReadOnly;
		[NonSerialized] private long _threadId;
		private object _syncRoot;
		public void OnDeserialization(object sender) {
			_threadId = UbiCurrentThread.ThreadId;
		}
		public long OwnerThreadId {
			get { return _threadId; }
		}
		private Nullable<bool> _multiThreadAccessChecking;
		public Nullable<bool> MultiThreadAccessChecking {
			get { return _multiThreadAccessChecking; }
			set { _multiThreadAccessChecking = value; }
		}

		#endregion  --- Data members ---
	}
	#endregion class UbiArrayList
}
