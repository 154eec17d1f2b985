/*
 * Holds an ordered collection of domain elements in a growable object array plus a separate live
 * count, where slots may hold SbfMarker placeholders that are loaded through a marker resolver
 * when first read. Sort expressions and per-key direction bits define the order: when they are
 * present, lookups go through a KeyComparator and Add inserts at the position the lookup reports,
 * and restricting values are written into inserted elements through the leading sort expressions.
 * Most public members first call CheckThreading and say whether they modify the collection;
 * detached collections skip that check. Derived results such as Sorted, SuchThat, DistinctOn and
 * the copy methods are built through NewCollection, which carries over the resolver, transaction
 * tick, index origin and thread-check setting. Nested types supply a legacy writable Builder, the
 * collection Domain with its XML, SQL and remote conversions, and the two comparators used by
 * sorting and lookup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Xml;

using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Marker;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Xml;

using Sage.Shared.Core;


namespace Valdera.Kernel.Collections
{
		/// <summary>
		/// The sort expressions, index origin and marker resolver are NonSerialized, so a
		/// deserialized instance has them as null and has no resolver for any markers still in the
		/// array.
		/// </summary>
		[Serializable()]
		public class UbiCollection : UbiDatasource, UbiScriptable, IListSource, IBindingList,
				ITypedList, IComparable, ISbfCollectionThreadSafe
		{
				/// <summary>
				/// Element domain: it parses sort and predicate strings, creates derived
				/// collections through NewCollection, and drives XML and remote conversion.
				/// </summary>
				private readonly UbiDomain _eltDomain;
				/// <summary>
				/// Id of the thread that ran the constructor, exposed through OwnerThreadId.
				/// </summary>
				private readonly long _threadId;
				
        /// <summary>
        /// Backing array; it may be longer than _count because EnsureCapacity leaves spare slots,
        /// it may be null when built from null contents, and live slots may hold SbfMarker
        /// placeholders until they are resolved.
        /// </summary>
        private object[] _contents;
        /// <summary>
        /// Number of live slots; equality, hashing, lookups and copies all stop here and ignore the
        /// spare capacity beyond it.
        /// </summary>
        private int _count;

        /// <summary>
        /// Expressions that define the element order; ApplyRestrictingValues pairs restricting
        /// value i with expression i, so the restricting keys must come first.
        /// </summary>
        [NonSerialized()]
        private UbiExpression[] _sortExpressions;
        /// <summary>
        /// Direction bits, one per sort expression: bit i set makes key i descending in both
        /// comparators, so the value 2 sorts the second key descending and the first ascending.
        /// </summary>
        private int _sortBits;
        /// <summary>
        /// Values that every element must carry on the leading sort expressions; InsertItem writes
        /// them into inserted elements, and FillFrom and Accepts filter against them.
        /// </summary>
        private object[] _restrictingValues;
        /// <summary>
        /// Set only by Detach; afterwards threading checks are skipped, key lookups ignore the
        /// comparator, and the index and sort setters throw.
        /// </summary>
        private bool _isDetached;

        /// <summary>
        /// Index this collection was read from; PrepareSort uses it to skip a resort,
        /// ToRemoteCollection sends its name, and BulkDelete builds its delete infos from it.
        /// </summary>
        [NonSerialized()]
        UbiIndex _indexOrigin = null;

        /// <summary>
        /// Non-null while unresolved markers may remain; ResolveAllMarkers clears it once every
        /// slot has been loaded.
        /// </summary>
        [NonSerialized()]
        ISbfMarkerResolver _markerResolver;
        /// <summary>
        /// Copied unchanged into derived collections; nothing here reads it otherwise.
        /// </summary>
        long _firstTransactionTick;
        /// <summary>
        /// Copied by ShallowCopy, MakeWriteable and MakeReadOnly so a paged result keeps its
        /// reported total across copies.
        /// </summary>
        int _pagingTotalCount;

        public static readonly Domain DefaultDomain;

        /// <summary>
        /// Defaults to true; it is passed to the threading check, and the binding properties
        /// AllowEdit, AllowNew, AllowRemove and SupportsSorting report its inverse.
        /// </summary>
        private bool _isReadOnly = true;
        
        
        /// <summary>
        /// The setter takes the same lock as GetObjectAt and ResolveAllMarkers, so a new resolver
        /// is never swapped in while one of them is resolving a slot.
        /// </summary>
        internal ISbfMarkerResolver MarkerResolver
        {
        	get { return _markerResolver; }
        	set	{ lock (this) _markerResolver = value; }
        }
        
        
        internal long FirstTransactionTick
        {
        	get { return _firstTransactionTick; }
        	set { _firstTransactionTick = value; }
        }
        
        
        
        internal int PagingTotalCount
        {
        	get { return _pagingTotalCount; }
        	set { _pagingTotalCount = value; }
        }

		/// <summary>
		/// The contents array is stored as given rather than copied, and _count becomes its full
		/// length, so the caller must pass an array with no spare trailing slots.
		/// </summary>
		protected internal UbiCollection(UbiDomain eltDomain, object[] contents, UbiExpression[] sortExpressions, 
			int sortBits, object[] restrictingValues, bool readOnly) 
		{
			_eltDomain = eltDomain;
			if (contents == null)
			{
				_contents = null;
				_count = 0;
			}
			else
			{
				_contents = contents;
				_count = contents == null ? 0 : contents.Length;
			}
			
			_sortExpressions = sortExpressions;
			_sortBits = sortBits;
			_restrictingValues = restrictingValues;
			_isReadOnly = readOnly;
			// The constructing thread becomes the owner reported by OwnerThreadId.
			_threadId = UbiCurrentThread.ThreadId;
		}
		
		/// <summary>
		/// Keeps older callers compiling; it forwards with readOnly set to true.
		/// </summary>
		[Obsolete("use alternate constructor with boolean readOnly parameter at the end")]
		public UbiCollection(UbiDomain eltDomain, object[] contents, UbiExpression[] sortExpressions, 
			int sortBits, object[] restrictingValues) : this(eltDomain, contents, sortExpressions, sortBits, restrictingValues, true) {
		}

        /// <summary>
        /// Copy constructor: the element array comes from UbiArray.Clone, while the sort expression
        /// and restricting value arrays are shared by reference with the source; the index origin
        /// and paging total are not carried over.
        /// </summary>
        protected internal UbiCollection(UbiDomain eltDomain, UbiCollection coln) 
		{
			_eltDomain = eltDomain;
            _contents = UbiArray.Clone(coln._contents);
            _count = coln._count;
            _sortExpressions = coln._sortExpressions;
            _sortBits = coln._sortBits;
            _restrictingValues = coln._restrictingValues;
            _isReadOnly = coln._isReadOnly;
            _threadId = UbiCurrentThread.ThreadId;
            _markerResolver = coln._markerResolver;
            _firstTransactionTick = coln._firstTransactionTick;
            _isDetached = coln.IsDetached;
		}


        /// <summary>
        /// Returns the slot exactly as stored, markers included, with no threading check and no
        /// resolution; sorting, merging and marker scans rely on seeing markers this way.
        /// </summary>
        internal object GetRawValueAt(int index)
        {
            return _contents[index];
        }


        /// <summary>
        /// Reads under the instance lock; a marker is replaced through LoadPage only while a
        /// resolver is set, and the assert checks that the slot was actually filled. Without a
        /// resolver, a marker is returned as is.
        /// </summary>
        private object GetObjectAt(int index)
        {
        	lock (this)
        	{
	            if (_contents[index] is SbfMarker && _markerResolver != null)
	            {
	            	LoadPage(index);
	            	UbiCore.Assert(!(_contents[index] is SbfMarker));
	            }
	
	            return _contents[index];
	        }
        }


        /// <summary>
        /// A raw store with no restricting values and no reordering, so callers must keep the sort
        /// order themselves.
        /// </summary>
        private void SetObjectAt(int index, object value)
        {
            _contents[index] = value;
        }


        /// <summary>
        /// Detached collections return at once; otherwise the shared helper receives the read-only
        /// flag and whether the caller modifies the collection.
        /// </summary>
        private void CheckThreading(bool modifies)
        {
        	if (_isDetached)
        		return;
        		
        	SbfCollectionHelper.CheckThreading(this, _isReadOnly, modifies);	
        }



        //
        // Object
        //
        public override bool Equals(object obj)
        {
        	CheckThreading(false);

            if (obj == this)
            	return true;

            UbiCollection coln = obj as UbiCollection;
            if (coln == null)
            	return false;
	
            // Two collections are equal only when they have the same element domain instance, the
            // same count, equal restricting values and sort expressions, and equal live slots;
            // spare capacity is ignored and markers are compared as stored.
            return (_eltDomain == coln._eltDomain && _count == coln._count && 
                UbiArray.AreValuesEqual(_restrictingValues, coln._restrictingValues) && 
                UbiArray.AreValuesEqual(_sortExpressions, coln._sortExpressions) && 
					 UbiArray.AreValuesEqual(_contents, coln._contents, 0, _count)
					 );
        }


        public override int GetHashCode()
        {
        	CheckThreading(false);
            // Sums hashes of the same fields that Equals compares, limited to the live slots, so
            // equal collections get equal hash codes.
            return (_eltDomain.GetHashCode() +
                UbiArray.ValuesHashCode(_restrictingValues) +
                UbiArray.ValuesHashCode(_sortExpressions) +
                UbiArray.ValuesHashCode(_contents, 0, _count)
				);
        }


		public override string ToString()
		{
			// Element domain name followed by the count in brackets, for example "Order[3]"; it
			// skips the threading check so it can be used in error messages from any thread.
			return _eltDomain.Name + "[" + _count + "]";
		}


		internal bool IsDetached
		{
			get { return _isDetached; }
		}


		public UbiDomain ElementDomain
		{ 
			get 
			{ 
				CheckThreading(false);
				return _eltDomain; 
			}
		}


		public UbiDomain GetDomain()
		{
			CheckThreading(false);
			// Returns the collection domain registered for the element domain; the instance is
			// looked up or created by MakeDomain rather than stored on the collection.
			return MakeDomain(_eltDomain);
		}
    

        public UbiExpression[] SortExpressions
        {
        	get 
        	{ 
        		CheckThreading(false);
        		return _sortExpressions; 
        	}
        }
        
        
        public UbiIndex IndexOrigin
        {
        	get 
        	{ 
        		CheckThreading(false);
        		return _indexOrigin; 
        	}
        }


        public int SortBits
        {
        	get 
        	{
        		CheckThreading(false);
        		return _sortBits; 
        	}
        }


        public object[] RestrictingValues
        {
        	get 
        	{
        		CheckThreading(false);
        		return _restrictingValues; 
        	}
        	
        	internal set 
        	{
        		CheckThreading(false);
        		_restrictingValues = value; 
        	}
        }


        public bool IsEmpty
        {
        	get 
        	{
        		CheckThreading(false);
        		return _count == 0; 
        	}
        }


        [Obsolete("use indexer instead")]
        public object ObjectAt(int index)
        {
            // Obsolete alias for the indexer, so it also resolves a marker at the index.
            return this[index];
        }


        public object UniqueElement
        {
            get
            {
            	CheckThreading(false);
                // More than one element is an internal error; zero elements give null, and a
                // single element is resolved if it is a marker.
                if (_count > 1)
                    throw UbiCore.InternalError("Collection " + this + " contains more than one object");

                if (_count != 1)
                	return null;
	
                return GetObjectAt(0);
            }
        }


        public object FirstElement
        {
            get
            {
            	CheckThreading(false);
            	// Returns null on an empty collection, which callers cannot tell apart from a
            	// stored null in slot 0.
            	if (_count >= 1)
	                return GetObjectAt(0);

                return null;
            }
        }


        public object LastElement
        {
            get
			{
            	CheckThreading(false);
            	// Reads slot _count - 1 through GetObjectAt, so a marker there is loaded first.
            	if (_count >= 1)
	                return GetObjectAt(_count - 1);

                return null;
            }
        }

        public bool IsPartialResult
        {
            // Always false for this type.
            get { return false; }
        }


        // ================================================================================
        // 
        // CREATORS
        //
        // ================================================================================

        public UbiCollection Freeze()
        {
        	CheckThreading(false);
            // Marks the collection read-only in place and trims the array to exactly _count slots;
            // for example, capacity 16 with 5 live slots becomes a 5-slot array. It returns this
            // so calls can be chained.
            _isReadOnly = true;

            if (_contents != null && _contents.Length != _count)
            {
                object[] tmp = new object[_count];
                Array.Copy(_contents, 0, tmp, 0, _count);
                _contents = tmp;
            }
            return this;
        }

        /// <summary>
        /// Trims spare capacity the same way Freeze does but leaves the read-only flag unchanged.
        /// </summary>
        internal void Compact()
        {
        	CheckThreading(false);
            if (_contents != null && _contents.Length != _count)
            {
                object[] tmp = new object[_count];
                Array.Copy(_contents, 0, tmp, 0, _count);
                _contents = tmp;
            }
        }


		/// <summary>
		/// Only replaces the sort expressions; nothing is re-sorted, so the current order must
		/// already match them.
		/// </summary>
		public void SetIndexInfo(UbiExpression[] sortExpressions)
		{
			if (_isDetached)
				throw new UbiException("This method can't be invoked on detached collections");
				
            CheckThreading(true);
			
            _sortExpressions = sortExpressions;
		}


        /// <summary>
        /// Records the index origin and the full sort description without re-sorting; the caller
        /// guarantees that the contents are already in that order with the given restricting
        /// values.
        /// </summary>
        public void SetIndexInfo(UbiIndex index, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues)
        {
			if (_isDetached)
				throw new UbiException("This method can't be invoked on detached collections");
			
            CheckThreading(true);

            _indexOrigin = index;
            _sortExpressions = sortExpressions;
            _sortBits = sortBits;
            _restrictingValues = restrictingValues;
        }


		public void SetSortCriteria(string criteria)
		{
			if (_isDetached)
				throw new UbiException("This method can't be invoked on detached collections");
			
            CheckThreading(true);
            
			// Marker values are laid out for the current sort expressions, so every marker is
			// resolved before the expressions change; otherwise the comparator would read marker
			// values against the wrong keys.
			ResolveAllMarkers();
			
			UbiArrayList expressions = new UbiArrayList();
			// The parser fills the list with expressions and returns the direction bits for them.
			_sortBits = _eltDomain.ParseSortExpressions(criteria, expressions);
			_sortExpressions = new UbiExpression[expressions.Count];
			expressions.CopyTo(_sortExpressions);
			// Re-sorts in place under the lock using the new criteria.
			Sort();
		}



		public int CompareTo(object obj)
		{
			CheckThreading(false);
			
			UbiCollection coln = obj as UbiCollection;
			
			// Any non-collection, null included, compares as smaller than this collection.
			if (coln == null) 
				return 1;
				
			// Compares live slots element by element, with each side limited to its own count.
			return UbiArray.CompareValues(_contents, _count, coln._contents, coln._count);			
		}


        //
        // ICollection
        //
        public int Count
        {
        	get 
        	{
        		CheckThreading(false);
        		return _count; 
        	}
        }

        public bool IsSynchronized
        {
        	get
        		{
        		CheckThreading(false);
        		// Reports the read-only flag, so only read-only collections present themselves as
        		// synchronized.
        		return _isReadOnly;
        		}
        }


        public object SyncRoot
        {
            // The same object the internal lock statements use, so external locking on it
            // serializes with marker resolution.
            get { return this; }
        }


		//				SBF<br/>
		//				<b>Function </b>: <code>CopyTo</code><br/>
		//				<b>Description</b> :<br/>
		//			
		//				<b>Notes</b>	:
		//							- <code>keepMarkers</code> :  replacing markers by object ?
		//						
        internal void CopyTo(Array array, int index, bool keepMarkers)
        {
        	// With keepMarkers false, each element is resolved and null slots are skipped, so
        	// destination positions close up; copying stops when the destination is full or the
        	// source is exhausted. With keepMarkers true, raw slots are copied in one block,
        	// markers and nulls included.
        	CheckThreading(false);
        	if (!keepMarkers)
        	{	
	        	// The number of elements to write: for 5 live slots, a destination of length 4 and
	        	// index 1, this gives 3.
	        	int len = Math.Min(_count, array.Length - index);
	        	int from = 0;
	        	int to = index;
	        		        	
	        	while (len > 0)
	        	{
	        		// The loop steps past null slots without consuming len, so this guard ends it
	        		// when the source runs out before len reaches zero.
	        		if (from >= Count || to >= array.Length)
	        			break;
	        		
	        		object elt = GetObjectAt(from);
	        		if (elt == null)
	        		{
	                	from++;
	        		}
	        		else
	        		{
		                array.SetValue(elt, to);
		                from++;
		                to++;
		                len--;
	        		}
	            }
	        	
	        }
	        else
	        {
	         	// A null array is replaced by the shared empty array on the field itself, so
	         	// Array.Copy has a source to copy from.
	         	if (_contents == null)
	         		_contents = UbiArray.Empty;
	        	Array.Copy(_contents, 0, array, index, Math.Min(_count, array.Length - index));
	        }
        }

        public void CopyTo(Array array, int index)
        {
            // The public copy always resolves markers and drops null slots.
            CopyTo(array, index, false);
        }



        //
        // IList
        //
        public bool IsReadOnly
        {
        	get 
        	{
        		CheckThreading(false);
        		return _isReadOnly; 
        	}
        	
        	set 
        	{
        		CheckThreading(true);
        		// Changing the flag counts as a modification for the threading check.
        		_isReadOnly = value; 
        	}
        }

        public bool IsFixedSize
        {
        	get 
        	{
        		CheckThreading(false);
        		// Read-only collections report a fixed size; writable ones can grow through Add
        		// and Insert.
        		return _isReadOnly; 
        	}
        }

        public object this[int i]
        {
        	get 
        	{ 
        		CheckThreading(false);
        		// Reads through GetObjectAt, so a marker at i is loaded before it is returned.
        		return GetObjectAt(i); 
        	}
        	
            set 
            {
            	CheckThreading(true);
				// The setter stores raw: no restricting values are applied and the sort order is
				// not checked.
				SetObjectAt(i, value);
			}
                        
        }

		public int Add(object element)
		{
			CheckThreading(true);
			// Duplicates are allowed because addIsNew is false; in sorted collections the element
			// goes to the lookup position, otherwise it is appended.
			return Add(null, element, false);
		}


		public void Clear()
		{
			CheckThreading(true);
			// Drops the old array instead of nulling slots, so references held by it are released
			// at once.
			_contents = UbiArray.Empty;
			_count = 0;
		}



		public bool Contains(object element)
		{
			CheckThreading(false);
			// Uses the comparator lookup when sort expressions exist, otherwise the plain lookup.
			return LookupFor(element) >= 0;
		}


		public int IndexOf(object element)
		{
			CheckThreading(false);
			return LookupFor(element);
		}


		public void Insert(int index, object element)
		{
			CheckThreading(true);
			InsertItem(index, element);
		}


		public void Remove(object element)
		{
			CheckThreading(true);
			// A missing element is an internal error rather than a silent no-op.
			int index = LookupFor(element);
			if (index == -1)
					throw UbiCore.InternalError("Cannot remove object " + element + " from collection " + this);
			
			// When restricting values are set, only a warning is logged; the element is still
			// removed below.
			if (_restrictingValues != null &&  _restrictingValues.Length > 0)
			{
				UbiLog.Warning("REMOVE_FROM_COLLECTION", "element '" + element + "' has probably not been removed from collection due to restricting values"); 
			}
			
			RemoveItemAt(index);
		}


		public void RemoveAt(int index)
		{
			CheckThreading(true);
			// No bounds check here; RemoveItemAt shifts the tail left over index.
			RemoveItemAt(index);
		}


        //
        // IListSource
        //
        bool IListSource.ContainsListCollection
        {
        	get
        	{
        		CheckThreading(false);
        		return false; 
        	}
        }

        IList IListSource.GetList()
        {
        	CheckThreading(false);
            // Data binding gets a fresh writable copy without restricting values, so edits made
            // through the binding never reach this collection.
            return MakeWriteable();
        }



        // ================================================================================
        // 
        // IBindingList
        //
        // ================================================================================
        public bool AllowEdit
        {
        	get 
        	{
        		CheckThreading(false);
        		return !_isReadOnly; 
        	}
        }

        public bool AllowNew
        {
        	get 
        	{
        		CheckThreading(false);
				return !_isReadOnly; 
			}
        }

        public object AddNew()
        {
			CheckThreading(true);

            // New items need the element domain to act as a serializable-object factory; any other
            // domain cannot create them.
            UbiSerializableObject.Factory factory = _eltDomain as UbiSerializableObject.Factory;
            if (factory == null)
                throw new UbiException("cannot add new: bad factory!");

            UbiSerializableObject newItem = factory.CreateObject(null);
            // Added through the public Add, so in a sorted collection the new item lands at its
            // lookup position rather than at the end.
            Add(newItem);
            return newItem;
        }


		public bool AllowRemove
		{
			get 
			{
				CheckThreading(false);
				return ! _isReadOnly; 
			}
		}


		public bool SupportsSearching
		{
			get 
			{
				CheckThreading(false);
				return true; 
			}
		}


		public int Find(System.ComponentModel.PropertyDescriptor property, object key)
		{
			CheckThreading(false);
			
			// Linear scan through the indexer, which loads markers; values are compared with
			// UbiCore.AreEqual, and the result is -1 when nothing matches.
			for (int i = 0; i < Count; ++i)
			{
				object item = this[i];
				if (UbiCore.AreEqual(property.GetValue(item), key))
					return i;
			}
			
			return -1;
		}


		/// <summary>
		/// Does nothing; Find always scans linearly.
		/// </summary>
		public void AddIndex(System.ComponentModel.PropertyDescriptor property)
		{
		}


		/// <summary>
		/// Does nothing, matching AddIndex.
		/// </summary>
		public void RemoveIndex(System.ComponentModel.PropertyDescriptor property)
		{
		}


		public bool SupportsSorting
		{
			get 
			{
				CheckThreading(false);
				return ! _isReadOnly; 
			}
		}

		public bool IsSorted
		{
			get 
			{
				CheckThreading(false);
				// True whenever at least one sort expression is set, whichever way the collection
				// got them.
				return _sortExpressions.Length != 0; 
			}
		}


		public ListSortDirection SortDirection
		{
			get 
			{
				CheckThreading(false);
				// Only bit 0 is read, so this reports the direction of the first key alone.
				return (_sortBits & 1) != 0 ? ListSortDirection.Descending : ListSortDirection.Ascending;
				}
		}


		public PropertyDescriptor SortProperty
		{
			get 
			{
				CheckThreading(false);
				// Binding sees only the first sort expression as the sort property.
				return _sortExpressions.Length != 0 ? _sortExpressions[0].PropertyDescriptor : null; 
			}
		}


		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{			
			if (_isDetached)
				throw new UbiException("This method can't be invoked on detached collections");
				
			CheckThreading(true);
								
			// Resolves every marker before replacing the sort expressions, because marker values
			// only match the old keys.
			ResolveAllMarkers();
			
			// The property name is parsed as an expression on the element domain, and bit 0 is set
			// for descending.
			UbiExpression expression = _eltDomain.ParseExpression(property.Name);
			_sortExpressions = new UbiExpression[] { expression };
			_sortBits = direction == ListSortDirection.Descending ? 1 : 0;
			Sort();
		}



		public void RemoveSort()
		{
			// Only checks threading; the expressions and the current order are kept.
			CheckThreading(true);
		}


		public bool SupportsChangeNotification
		{
			get 
			{
				CheckThreading(false);
				// No change notifications are offered, and the ListChanged accessors below discard
				// handlers.
				return false; 
			}
		}


		public event ListChangedEventHandler ListChanged
		{
			// Handlers are neither stored nor raised.
			add {}
			remove {}
		}

        
        // ================================================================================
        // 
        // ITypedList
        //
        // ================================================================================
		PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			CheckThreading(false);
			// Non-class element domains expose the browsable properties of their CLR type; class
			// domains expose their own property descriptors, either all of them or only those
			// named by listAccessors, found by name.
			if (!(_eltDomain is UbiClass))
			{
				PropertyDescriptorCollection props = TypeDescriptor.GetProperties(_eltDomain.Type, new Attribute[] { new BrowsableAttribute(true) });
				return props;
			}
			
			UbiClass c = (UbiClass)_eltDomain;
			UbiProperty[] props2 = c.Properties;
			// The result has one slot per class property when no accessors are given, otherwise
			// one per accessor.
			PropertyDescriptor[] d = new PropertyDescriptor[(listAccessors == null || listAccessors.Length == 0) ? props2.Length : listAccessors.Length];
			for (int i = 0; i < d.Length; ++i)
			{
				UbiProperty p = (listAccessors == null || listAccessors.Length == 0) ? props2[i] : c.FindPropertyByName(listAccessors[i].Name);
				d[i] = p.Descriptor;
			}
			return new PropertyDescriptorCollection(d);
		}

	
		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			CheckThreading(false);
			// The name is built from the element domain name only.
			return "collection of " + _eltDomain.Name;
		}

        
        
        // ================================================================================
        // 
        // UTILITIES
        //
        // ================================================================================

        public string ToDebugString()
        {
            // Formats raw live slots, so markers are shown unresolved; there is no threading
            // check.
            return UbiArray.Format(_contents, "[", ",", "]", 0, _count);
        }


        public static bool IsEmptyOrNull(UbiCollection col)
        {
            // A null reference and an empty collection are treated alike.
            return (col == null || col._count == 0);
        }

        public static UbiCollection NullIfEmpty(UbiCollection col)
        {
            // Returns null for both a null and an empty collection, otherwise the collection
            // itself.
            return (col == null || col._count <= 0) ? null : col;
        }

        public void CopyTo(object[] array)
        {
            CopyTo(array, 0, false);
        }

        internal void CopyTo(object[] array, bool keepMarkers)
        {
            CopyTo(array, 0, keepMarkers);
        }

        public UbiArrayList NewVector()
        {
        	CheckThreading(false);
        	
            // Every marker is loaded first so the list receives real elements; the list is built
            // from the backing array and the live count.
            ResolveAllMarkers();
            return new UbiArrayList(_contents, _count);
        }

        //
        // Detach
        //
        public void Detach()
        {
            // Drops restricting values and sort criteria, makes the collection writable and marks
            // it detached; afterwards CheckThreading is skipped, key lookups ignore the
            // comparator, and SetIndexInfo, SetSortCriteria and ApplySort throw. The marker
            // resolver is kept.
            _restrictingValues = null;
            _sortExpressions = new UbiExpression[0];
        	_sortBits = 0;
        	_isReadOnly = false;
            _isDetached = true;
        }

		//
		// CreateComparer
		//
		private KeyComparator CreateComparer(SbfContext ctx, UbiExpression[] expressions, int sortBits)
        {
            // Marker values only line up with the current sort expressions, so comparing with any
            // other expression array first resolves all markers. The test is by reference, so an
            // equal but distinct array also triggers resolution.
            if (expressions != _sortExpressions)
                ResolveAllMarkers();

            return new KeyComparator(ctx, expressions, sortBits);
        }
        
        
		//
		// CreateComparer
		//
		private KeyComparator CreateComparer()
        {
            // Comparator for the current sort criteria, with a context the comparator creates and
            // disposes itself.
            return CreateComparer(null, _sortExpressions, _sortBits);
        }


		//
		// CreateComparer
		//
		private KeyComparator CreateComparer(UbiExpression[] expressions, int sortBits)
        {
            return CreateComparer(null, expressions, sortBits);
        }


		//
		// CreateComparer
		//
		private KeyComparator CreateComparer(SbfContext ctx)
        {
            // Uses the caller's context, which the comparator leaves open when it is disposed.
            return CreateComparer(ctx, _sortExpressions, _sortBits);
        }

		//
		// LookupKey
		//
		private int LookupKeyItem(object[] key)
		{
			// Key lookup with no caller context.
			return LookupKeyItem(null, key);
		}


		//
		// LookupKey
		//
		private int LookupKeyItem(SbfContext context, object[] key)
		{
            // Detached collections have no usable sort criteria, so the key is looked up without a
            // comparator.
            if (_isDetached)
                return UbiArray.Lookup(_contents, _count, key);

			// The comparator is disposed once the lookup returns, which disposes its context only
			// if the comparator created it.
			using (KeyComparator comparator = CreateComparer(context))
			    return UbiArray.Lookup(_contents, _count, key, comparator);
		}




		public int LookupSorted(object element)
		{
			CheckThreading(false);
			
			// Always uses the current sort criteria, even when they are empty.
			using (KeyComparator comparator = CreateComparer())
				return UbiArray.Lookup(_contents, _count, element, comparator);
		}



        internal int LookupObject(SbfContext context, object element)
        {
            int pos;
            // A sorted collection is searched with a comparator, an unsorted one with the plain
            // lookup. A negative result encodes an insertion point that Add decodes as -(pos + 1),
            // so -3 means insert at index 2.
            if (_sortExpressions.Length != 0)
            {
            	using (KeyComparator comparator = CreateComparer(context))
            		pos = UbiArray.Lookup(_contents, _count, element, comparator);
            }
            else
            {
                pos = UbiArray.Lookup(_contents, _count, element);
            }

            return pos;
        }


        private int LookupFor(object element)
        {
        	// Shared by Contains, IndexOf, Remove and Add, with no caller context.
        	return LookupObject(null, element);
        }




        /// <summary>
        /// Linear search returning the first index whose element satisfies the predicate, or -1;
        /// the context must not be null because its QueryContext is read for each element.
        /// </summary>
        public int LookupObject(UbiExpression predicate, SbfContext context)
        {
			CheckThreading(false);
			
            for (int i = 0; i != _count; ++i)
            {
                // GetObjectAt loads markers, so the predicate always sees a real element or null.
                if (predicate.EvalPredicate(context.QueryContext, GetObjectAt(i)))
                    return i;
            }
            return -1;
        }


		/// <summary>
		/// Scans rows in order, comparing the search value with each non-null row key, and returns
		/// the first index where the sign of that comparison changes. For example, "M" against rows
		/// "A", "K", "P" gives signs 1, 1, -1 and returns 2.
		/// </summary>
		public int MatchObject(UbiExpression keyExp, UbiEvaluationContext evalContext, string str, bool ignoreCase)
		{
			CheckThreading(false);
			// Uppercased copy of the search text, used only for string comparisons when case is
			// ignored.
			string upperCase = ignoreCase ? str.ToUpper() : str;

			int lastCompare = 0;
			bool fieldRead = true;
			
			bool isString = false;
			UbiDomain domain = keyExp.Domain;
			if (domain is UbiString.Domain)
				isString = true;

			// String domains also uppercase the value passed to ConvertValue, so val matches the
			// uppercased row strings.
			if (ignoreCase && isString)
				str = str.ToUpper();
			object val = domain.ConvertValue(str);

			using (SbfContext ctx = SbfContext.FromExpressionContext(evalContext))
			{
				for (int i = 0; i < _count; i++)
				{
					object rowValue = keyExp.GetValue(ctx, GetObjectAt(i));
					if (rowValue != null)
					{
						// le champ indexe est rempli : on compare:
						int cmp = 0;
						if (isString)
						{
							string rowString = ignoreCase ? rowValue.ToString().ToUpper() : rowValue.ToString();
							cmp = upperCase.CompareTo(rowString);
						}
						else
						{
							// Non-string domains compare through the domain, so numbers and dates
							// are ordered by value rather than as text.
							cmp = domain.CompareValues(val, rowValue);
						}

						// Clamps the result to -1, 0 or 1 so that a change of sign, not of
						// magnitude, is what ends the scan.
						if (cmp > 0)
							cmp = 1;
						else if (cmp < 0)
							cmp = -1;

						// The first non-null row only records its sign, because fieldRead is still
						// true; rows with null keys never change lastCompare.
						if (cmp != lastCompare && !fieldRead)
							return i;

						lastCompare = cmp;
						fieldRead = false;
					}
				}
			}

			// No sign change was found: a search value above every row gives _count and anything
			// else gives 0, so for example a value below every row returns 0.
			if (lastCompare > 0)
				return _count;
			
			return 0;
		}


		public object GetObjectAtKey(object[] key)
        {
        	CheckThreading(false);
            // The key is matched against the sort expressions; a missing key gives null.
            int index = LookupKeyItem(key);
            return index >= 0 ? this[index] : null;
     	}


        public object GetObjectAtValue(params object[] values)
        {
			CheckThreading(false);
        	// Convenience form that takes the key values as a params list.
        	return GetObjectAtKey(values);
        }

        
		public object FindObjectAtKey(object[] key)
        {
			CheckThreading(false);
			object po = GetObjectAtKey(key);
            // A missing key, or a stored null at the matched slot, is an internal error.
            if (po == null)
                throw UbiCore.InternalError("Key " + UbiArray.Format(key) +
                                              " not found in collection " + this);
            return po;
        }
        

        public object FindObjectAtValue(params object[] values)
        {
			CheckThreading(false);
        	return FindObjectAtKey(values);
        }


        public object LookupObject(object element)
        {
			CheckThreading(false);
            int index = LookupFor(element);
            // Returns the stored element that matches, which may be a different instance from the
            // argument when the match is by sort key.
            return index < 0 ? null : this[index];
        }



        public int LookupKey(object[] key)
        {
            return LookupKey(null, key);
        }


        public int LookupKey(SbfContext context, object[] key)
        {
			CheckThreading(false);
			return LookupKeyItem(context, key);
        }



        public IEnumerator GetEnumerator()
        {
			CheckThreading(false);
			// The iterator walks this collection; creating it counts as a read for the threading
			// check.
			return new UbiCollectionIterator(this);
        }


        public UbiCollectionIterator GetCollectionIterator(object element)
        {
			CheckThreading(false);
			// A null element starts the iterator at -1; otherwise it starts at the element's
			// lookup result.
			int index = element == null ? -1 : LookupFor(element);
			return new UbiCollectionIterator(this, index);
        }
        
        
        internal System.Collections.IEnumerable GetRawEnumerable()
        {
    		// No threading check here; the returned enumerable checks each time it creates an
    		// enumerator.
    		return new SbfRawCollectionEnumerable(this);
        }


        public UbiCollectionIterator GetRawCollectionIterator()
        {
			CheckThreading(false);
			// The true flag requests the raw iterator form, as GetRawEnumerable also uses.
			return new UbiCollectionIterator(this, true);
        }

        public IEnumerator GetPageIterator(int startPage, int pageLength, int lastPageLength)
        {
			CheckThreading(false);
			return new UbiCollectionIterator(this, "", startPage, pageLength, lastPageLength);
        }

        public IEnumerator GetPageIterator(int maximumRows, int startRowIndex)
        {
			CheckThreading(false);
        	// Turns a row offset into a page number by integer division: with 25 rows per page,
        	// row offsets 50 and 60 both give page 2. A zero maximumRows throws
        	// DivideByZeroException.
        	int startIndex = startRowIndex / maximumRows;
        	return new UbiCollectionIterator(this, "", startIndex, maximumRows, maximumRows);
        }

        public UbiIterator NewPageIterator(string name, int startPage, 
            int pageLength, int lastPageLength)
        {
			CheckThreading(false);
			return new UbiCollectionIterator(this, name, startPage, pageLength, lastPageLength);
        }



        private UbiBaseObject TryResolveMarkerInCache(SbfMarker marker)
        {
            // Looks the marker up by primary key in the resolver's class map, switching to the
            // cache's map for the marker's factory when that differs; null means the object is not
            // cached. The resolver must be set.
            UbiClassMap map = _markerResolver.ClassMap;
            UbiCache cache = map.Cache;

            if (map.Factory != marker.Factory)
                map = cache.GetClassMap(marker.Factory);

            return map.VelnefenGetObjectAtKey(marker.PrimaryKeyValues);
        }


        private int LoadPage(int index)
        {
            // Loads a single marker without asking the resolver to resolve the rest.
            return LoadPage(index, false);
        }


        internal void SetContentsFrom(UbiCollection col)
        {
            // No threading check; the array grows to fit, then col's live slots are copied raw,
            // markers included.
            EnsureCapacity(col.Count);
            _count = col.Count;
            Array.Copy(col._contents, 0, _contents, 0, col.Count);
        }


        /// <summary>
        /// Merges a fetched page into the slots starting at index, with both sides in sort order:
        /// on equal keys the slot is replaced, a smaller slot is left to the cache, and a fetched
        /// object with a larger key is skipped. It returns the number of slots it moved past.
        /// </summary>
        internal int ResolveMarkers(SbfContext ctx, int index, UbiBaseObject[] result)
        {
        	lock (this) 
        	{
	            if (result == null || result.Length == 0)
	            {
	            	// la page n'a pas ete recuperee depuis la base ...
	                _contents[index] = null;
	                // An empty page clears the one slot and reports one slot handled, so a caller
	                // advancing by the result still moves forward.
	                return 1;
	            }
	
	            using (KeyComparator comparator = CreateComparer(ctx))
	            {
	                int from = 0;
	                int oldIndex = index;
	
					while (from < result.Length && index < _count)
	                {
	                    UbiBaseObject current = result[from];
	
	                    // The comparator compares a marker's stored key values against the fetched
	                    // object's evaluated expressions. For slots m1, m2, m3 and a page o1, o3,
	                    // m1 and m3 are replaced, m2 goes to the cache, and 3 is returned.
	                    int cmp = comparator.Compare(_contents[index], current);
	                    if (cmp == 0)
	                    {
	                        _contents[index] = current;
	                        ++index;
	                        ++from;
	                    }
	                    else if (cmp > 0)
	                    {
	                        ++from;
	                    }
	                    else
	                    {
	                        // A marker the page did not contain is looked up in the cache and may
	                        // become null.
	                        if (_contents[index] is SbfMarker)
	                            _contents[index] = TryResolveMarkerInCache((SbfMarker)_contents[index]);

	                        ++index;
	                    }
	                }
	                // The count of slots processed from index, which ResolveAllMarkers adds to its
	                // position.
	                return index - oldIndex;
	            }
	        }
        }


        private int LoadPage(int index, bool tryToAllResolve)
        {
            UbiCore.Assert(_markerResolver != null);
            
            // The cache is tried first, and a hit settles just this one slot.
            UbiBaseObject cach = TryResolveMarkerInCache((SbfMarker)_contents[index]);
            if (cach != null)
            {
                _contents[index] = cach;
                return 1;
            }
            
            // The resolver may fill a whole page around index and reports how many slots it
            // covered.
            int len = _markerResolver.ResolveMarker(this, index, (SbfMarker)_contents[index], tryToAllResolve);
            // If the slot is still a marker, the cache result is stored even when null, so the
            // slot never remains a marker and the assert in GetObjectAt holds.
            if (_contents[index] is SbfMarker)
            {
                _contents[index] = TryResolveMarkerInCache((SbfMarker)_contents[index]);
                return 1;
            }

            return len;
        }



        internal void ResolveAllMarkers()
        {
        	// Walks raw slots under the lock and advances by however many slots each LoadPage
        	// settled, so one database page can resolve many markers at once.
        	lock (this)
        	{ 
	            if (_markerResolver != null)
	            {
	                int i = 0;
	                while (i != _count)
	                {
	                    if (GetRawValueAt(i) is SbfMarker)
	                    {
	                        i += LoadPage(i, true);
	                    }
	                    else
	                    {
	                        ++i;
	                    }
	                }
	
	                // Dropping the resolver afterwards lets GetObjectAt and CreateComparer skip
	                // marker handling from now on.
	                _markerResolver = null;
	            }
	        }
        }



        /// <summary>
        /// Returns whether the requested order needs a real sort. No sort is needed when the
        /// request is the origin index, the same expression array, or a prefix of the current
        /// property expressions with the same properties, as long as sortBits is unchanged.
        /// </summary>
        private bool PrepareSort(UbiExpression[] expressions, int sortBits)
        {
            if (expressions.Length == 1 && expressions[0] is UbiIndexExpression)
            {
                UbiIndex index = ((UbiIndexExpression)expressions[0]).Index;
                // A request for the index the rows came from only needs sorting when the direction
                // bits differ.
                if (index == _indexOrigin)
                    return sortBits != _sortBits;
            }

            if (expressions == _sortExpressions)
            {
                return sortBits != _sortBits;
            }

            // For example, a collection sorted by (A, B) asked for (A) with the same bits needs no
            // sort, because the existing order already satisfies the prefix.
            if (_sortExpressions != null && expressions.Length <= _sortExpressions.Length)
            {
                int i = 0;
                while (i < expressions.Length)
                {
                    UbiPropertyExpression exp = expressions[i] as UbiPropertyExpression;
                    if (exp == null)
                        break;

                    UbiProperty pa = exp.Property;
                    UbiPropertyExpression motif = _sortExpressions[i] as UbiPropertyExpression;

                    if (motif == null)
                        break;

                    if (pa != motif.Property)
                        break;

                    ++i;
                }

                // The whole request matched the prefix, so again only a change of direction bits
                // forces a sort.
                if (i == expressions.Length)
                    return sortBits != _sortBits;
            }
            
            // A real sort is needed, and marker values only fit the old expressions, so every
            // marker is resolved first.
            ResolveAllMarkers();

            return true;
        }


        private void SortArray(SbfContext context, bool bUniq)
        {
            // Sorts this collection's own array in place; the count goes by ref so duplicate
            // removal can shrink it.
            SortArray(context, _contents, ref _count, _sortExpressions, _sortBits, bUniq);
        }


        private static void SortArray(
            SbfContext context,
            object[] source, 
            ref int count,
            UbiExpression[] sortExpressions,
            int sortBits,
            bool bUniq)
        {
            // Without sort expressions the KeyComparator has no keys and orders elements by
            // UbiCore.DefaultCompare; duplicate removal is not supported on this path, as the
            // assert states.
            if (sortExpressions == null || sortExpressions.Length == 0)
            {
                UbiCore.Assert(!bUniq);

                using (KeyComparator comparator = new KeyComparator(context, sortExpressions, sortBits))
                	UbiArray.Sort(source, count, comparator);
                
                return;
            }

            // Precomputes one key array per slot, taking a marker's stored values or evaluating
            // every expression on an element; null slots keep a null key, which ValueComparator
            // places first.
            object[] values = new object[count];
            bool hasMarkers = false;

            for (int i = 0; i < count; ++i)
            {
                object item = source[i];
                if (item != null)
                {
                    SbfMarker marker = item as SbfMarker;
                    if (marker != null)
                    {
                        values[i] = marker.Values;
                        hasMarkers = true;
                    }
                    else
                    {
                        object[] valueHolder = new object[sortExpressions.Length];
                        for (int j = 0; j < sortExpressions.Length; ++j)
                        {
                            valueHolder[j] = sortExpressions[j].GetValue(context, item);
                        }
                        values[i] = valueHolder;
                    }
                }
            }


            // The keys are sorted while the swap delegate swaps the same two positions in source,
            // so every element moves together with its key.
            ValueComparator comparator2 = new ValueComparator(source, sortExpressions, sortBits);
            UbiArray.Sort(values, comparator2, new UbiArray.SwapDelegate(comparator2.SwapValue));

            if (bUniq)
            {
                // Removes adjacent duplicates in place, with i as the last kept slot and j as the
                // read position. For example, [a, a, b, c] becomes [a, b, c] with count 3; keys
                // are compared when markers are present, and references otherwise.
                int j = 1;
                
                for (int i = 0; i < count; ++i)
                {
                	if (hasMarkers) 
                	{
		                while (j < count && comparator2.Compare(values[j], values[i]) == 0)
		                    ++j;
		            }
		            else
	            	{
		                while (j < count && source[j] == source[i])
		                    ++j;
		            }
		            
		            if (j == count)
		            {
		            	// tous are identical ! 
		                // On peut arreter le tri : tous les elements sont en double => ils sont tous remplacer
		                // Ainsi on cree une collection de 1 element
		                for (int k = i + 1; k < count; ++k)
		                {
		                    source[k] = null;
		                }
		                // Slots from i + 1 onward have already been nulled, so the new count is
		                // the number of kept elements.
		                count = i + 1;
		                return;
		            }

		            if (j - i > 1)
		            {
		                // Moves the next distinct element down next to the kept run; its key moves
		                // with it so later key comparisons stay aligned.
		                source[i + 1] = source[j];
		                if (hasMarkers)
		                    values[i + 1] = values[j];
		            }
		            ++j;
	            }
            }
        }





		/// <summary>
		/// Returns a new collection in the requested order: the live slots are copied and the copy
		/// is sorted only when PrepareSort says the current order does not already satisfy the
		/// request. PrepareSort may resolve markers on this collection. The result keeps the
		/// resolver, tick and index origin but has no restricting values.
		/// </summary>
		[return: LikeThis]
		public UbiCollection Sorted(UbiExpression[] expressions, int sortBits)
		{
			CheckThreading(false);
			
			bool sortIt = PrepareSort(expressions, sortBits);
			object[] sorted;
		
            if (_count > 1)
            {
		        sorted = new object[_count];
		        Array.Copy(_contents, 0, sorted, 0, _count);
                
                if (sortIt)
                {
					using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
			        	SortArray(context, sorted, ref _count, expressions, sortBits, false);
                }
                else
                {
                    // cas ou le #ImplicitClosureEvaluator# filtre bien ;
                    // => la collection est déjà triée, juste fait de la dupliquer suffit
                }
            }
            else
            {
		        // Zero or one element needs no sorting, only a copy of the live slots.
		        sorted = UbiArray.Clone(_contents, 0, _count);
            }

			return NewCollection(sorted, expressions, sortBits, null,
					_isReadOnly, _markerResolver, _firstTransactionTick, _indexOrigin);
		}



        [return: LikeThis]
        public UbiCollection Sorted(UbiExpression expression)
        {
			CheckThreading(false);
			
            // Sorts by a single expression, ascending.
            return Sorted(new UbiExpression[] { expression }, 0);
        }


        [return: LikeThis]
        public UbiCollection Sorted(UbiProperty prop)
        {
			CheckThreading(false);
			UbiExpression expression = prop.Expression;
        	// Sorts ascending by the property's expression.
        	return Sorted(expression);
        }


		[return: LikeThis]
		public UbiDatasource SortedBy(string expressionsStr)
		{
			CheckThreading(false);
			
	        // A null or empty string returns SmartClone, which is this collection itself when it
	        // is read-only.
	        if (string.IsNullOrEmpty(expressionsStr))
	            return SmartClone();

        	UbiArrayList expressions = new UbiArrayList();
        	// The parser fills the expression list and returns the direction bits for it.
        	int sortBits = _eltDomain.ParseSortExpressions(expressionsStr, expressions);
        	UbiExpression[] tab = new UbiExpression[expressions.Count];
        	expressions.CopyTo(tab);
        	return Sorted(tab, sortBits);
		}



        public UbiDatasource SortedBy(IComparer comparator)
        {
			CheckThreading(false);
			
            // A null comparer and a collection with at most one element both return SmartClone
            // unchanged.
            if (comparator == null)
                return SmartClone(); 

            if (_count <= 1)
                return SmartClone();

            // An external comparer sees real objects, so every marker is loaded before sorting.
            ResolveAllMarkers();

			object[] copy = new object[_count];
            Array.Copy(_contents, 0, copy, 0, _count);
			UbiArray.Sort(copy, comparator);
			// The result has no sort expressions, so lookups on it fall back to the plain lookup
			// even though it is ordered.
			return NewCollection(copy, null, 0, null, _isReadOnly);
        }



		private void Sort()
        {
			CheckThreading(true);

			// Sorting in place happens under the instance lock, so marker resolution cannot run on
			// the same array at the same time.
			lock (this)
			{
				using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
					SortArray(context, false);
			}
        }

		
		private void Sort(SbfContext ctx) 
        {
			CheckThreading(true);

			// Unlike Sort(), this overload takes no lock and uses the caller's context.
			SortArray(ctx, false);
        }


        public void SortAgain()
        {
        	CheckThreading(true);
            // Re-applies the current criteria, for example after element values that take part in
            // the keys have changed.
            Sort();
        }


        public void SortAgain(SbfContext ctx)
        {
            SortAgain(ctx, false);
        }

        internal void SortAgain(SbfContext ctx, bool uniqObj)
        {
        	CheckThreading(true);
            // With uniqObj true, equal neighbours are collapsed after sorting and the count
            // shrinks.
            SortArray(ctx, uniqObj);
        }


		//
		// CheckSorted
		//
		public void CheckSorted()
		{
			// Runs the check with a lazily created context that is disposed afterwards.
			using (SbfContext ctx = SbfContext.FromLazyScopeEvaluator())
				CheckSorted(ctx);
		}


        //
        // CheckSorted
        //
        internal void CheckSorted(SbfContext context)
        {
			CheckThreading(false);
			
            using (KeyComparator comparator = CreateComparer(context))
            {
                // Compares each pair of adjacent raw slots, so markers are checked by their stored
                // key values; equal neighbours pass, and the first descending pair throws with
                // both values and the sort expressions in the message.
                for (int i = 1; i < _count; ++i)
                {
                    object p1 = GetRawValueAt(i);
                    if (comparator.Compare(GetRawValueAt(i - 1), p1) > 0)
                        throw new UbiException("collection out of order: " + GetRawValueAt(i - 1) + " > " + p1 + " (sortedBy=" + UbiArray.Format(_sortExpressions) + ")");
                }
            }
        }



        public void Reverse()
        {
        	CheckThreading(true);
            // Swaps from both ends up to the midpoint; with an odd count the middle element stays
            // put. The back slot is read through GetObjectAt, so a marker there is loaded, while
            // the front slot moves raw.
            for (int i = _count / 2, j = 0; j < i; ++j)
            {
                int s = _count - j - 1;
                object tmp = GetRawValueAt(j);
                SetObjectAt(j, GetObjectAt(s));
                SetObjectAt(s, tmp);
            }

            // Complementing every bit flips the direction of each key, so 1 (first key descending)
            // becomes ~1, with bit 0 cleared and all higher bits set.
            if (_sortExpressions != null)
                _sortBits = ~_sortBits;
        }



        [return: LikeThis]
        public UbiCollection SuchThat(UbiExpression expression)
        {
            // Filters with no row limit.
            return SuchThat(expression, -1);
        }

        public UbiCollection SuchThat(UbiExpression expression, int maxRows)
        {
            return SuchThat(null, expression, maxRows);
        }


        internal UbiCollection SuchThat(SbfContext ctx, UbiExpression expression)
        {
            return SuchThat(ctx, expression, -1);
        }
        

        internal UbiCollection SuchThat(SbfContext context, UbiExpression expression, int maxRows)
        {
        		CheckThreading(false);
			
            // An empty collection or a null predicate returns SmartClone.
            if (_count == 0 || expression == null)
            {
            	return SmartClone();
            }


            // A maxRows below 1 means no limit: 10 elements with maxRows 3 give room for 3, and
            // with maxRows 0 room for all 10.
            int restrictedSize = maxRows < 1 ? _count : Math.Min(_count, maxRows);
            object[] tmp = new object[restrictedSize];
            int actualSize = 0;
            
            // The predicate runs in a context derived from the caller's, and the
            // accent-insensitive filter setting is passed on explicitly.
            using (SbfContext newContext = SbfContext.FromSourceContext(context, false))
            {
            	if (context != null && context.QueryContext.UseAccentInsensitiveInFilter)
            		newContext.QueryContext.SetUseAccentInsensitiveInFilter(true);
            		
	            for (int i = 0; i < _count; ++i)
	            {
	                object c = GetObjectAt(i);
	                // Comparaison protégée car l'element peut etre un SbfMarker qui n'a pas ete resolu
	                if (c != null && expression.EvalPredicate(newContext.QueryContext, c))
	                {
	                    tmp[actualSize++] = c;
	                    // The scan stops as soon as the row limit is reached.
	                    if (actualSize == restrictedSize)
	                        break;
	                }
	            }
            }

            // il n'y a pas eu dépassement ; actualSize == _count
            // inutile de sortBits copier les tableaux
            object[] contents;
            // When every element passed and the array has no spare slots, the result shares this
            // collection's array, so a later in-place change on either collection shows in both.
            if (actualSize == _count && actualSize == _contents.Length)
            {
                contents = _contents;
            }
            else
            {
                if (actualSize != _count || actualSize != _contents.Length)
                {
                    contents = new object[actualSize];
                    Array.Copy(tmp, 0, contents, 0, actualSize);
                }
                else
                {
                    contents = UbiArray.Clone(_contents, 0, _count);
                }
            }


            // Filtering keeps relative order, so the result keeps the sort criteria but drops
            // restricting values and the marker resolver.
            return NewCollection(contents, _sortExpressions, _sortBits, null, _isReadOnly);
        }



        [return: LikeThis]
        public UbiCollection SuchThat(string expressionStr)
        {
            return SuchThat(expressionStr, -1);
        }

        public UbiCollection SuchThat(string expressionStr, int maxRows)
        {
			CheckThreading(false);
			
            if (_count == 0 || expressionStr == null)
            {
            	return SmartClone();
            }

            // The string is parsed as a predicate on the element domain.
            UbiExpression expression = _eltDomain.ParsePredicate(expressionStr);
			return SuchThat(expression, maxRows);
        }



        //
        // FirstElementSuchThat
        //
        public object FirstElementSuchThat(UbiExpression predicate)
        {
			CheckThreading(false);

            // Linear scan that loads markers and returns the first element satisfying the
            // predicate, or null.
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                for (int i = 0; i < _count; ++i)
                {
                    object element = GetObjectAt(i);
                    if (predicate.EvalPredicate(context.QueryContext, element))
                        return element;
                }
            }
            return null;
        }


        //
        // FirstElementSuchThat
        //
        public object FirstElementSuchThat(string expressionStr)
        {
			CheckThreading(false);
			
            // An empty collection or a null string gives null without parsing anything.
            if (_count == 0 || expressionStr == null)
                return null;

            UbiExpression predicate = _eltDomain.ParsePredicate(expressionStr);
            return FirstElementSuchThat(predicate);
        }



        /// <summary>
        /// Checks an element against values paired with the leading expressions. A null value is
        /// skipped unless its domain is nullable, so it acts as a wildcard: values [5, null] with a
        /// non-nullable second key test only the first.
        /// </summary>
        internal static bool Matches(
            object element,
            UbiExpression[] expressions,
            object[] values)
        {
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                // Only values.Length expressions are read, so a shorter values array tests a
                // prefix of the keys.
                for (int i = 0; i < values.Length; ++i)
                {
                    UbiExpression p = expressions[i];
                    if (values[i] != null || p.Domain.IsNullable)
                    {
                        // comparison of values !
                        if (p.Domain.CompareValues(values[i], p.GetValue(context, element)) != 0)
                            return false;
                    }
                }
            }

            return true;
        }


        private bool Matches(object element, object[] values)
        {
            return Matches(element, _sortExpressions, values);
        }


        /// <summary>
        /// distinct suivant pour chaque element de la collection suivant la clause sql
        /// distinct(expr1 , ..., exprN )
        /// c'est a dire suivant une combinaison de resultats d'expressions
        /// soit suivant d'autres types : string, object, boolean ...
        /// </summary>
        /// <param name="expressions">
        /// expression[] valeurs resultats des expressions 
        /// doit au moins etre de type string || Ubi.Object (referentiel) || valeurs simples (date, numeric, bool ...)
        /// </param>
        /// <returns></returns>
        [return: LikeThis]
        public UbiCollection DistinctOn(UbiExpression[] expressions)
        {
			CheckThreading(false);
            if (expressions == null || expressions.Length == 0)
                return SmartClone(); 

            if (_count <= 1)
                return SmartClone(); 

            // Several expressions are combined into one expression that calls the static
            // UbiHashKey.Make on an array of their values, giving each element a single hashable
            // key.
            UbiExpression combine;
            if (expressions.Length == 1)
            {
                combine = expressions[0];
            }
            else
            {
                Type p = typeof(object[]);
                MethodInfo makeKey = UbiReflect.GetStaticMethod(typeof(UbiHashKey), "Make", new Type[]{p});
                UbiDomain domain = UbiDomain.ForType(typeof(UbiHashKey));
				UbiExpression array = new UbiArrayExpression(UbiDomain.ForType(p), expressions);
				combine = new UbiJavaMethodExpression(null, makeKey, new UbiExpression[] { array }, domain);
            }
            


            // Deduplication itself happens in the single-expression overload.
            return DistinctOn(combine);
        }


        /// <summary>
        /// distinct suivant pour chaque element de la collection suivant la clause sql
        /// distinct(xpression)
        /// c'est a dire suivant le resultat d'une seule expression
        /// doit au moins etre de type string || Ubi.Object (referentiel) || valeurs simples (date, numeric, bool ...)
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        [return: LikeThis]
        public UbiCollection DistinctOn(UbiExpression expression)
        {
			CheckThreading(false);
			
            if (_count <= 1)
                return SmartClone(); 

            // Keeps the first element for each distinct value, in the original order; null slots
            // are dropped, and all elements whose value is null collapse into the first of them.
            // Values x, y, x, null, null keep elements 0, 1 and 3.
            object[] contents = new object[_count];
            int j = 0;


            UbiHashtable table = new UbiHashtable();
            bool nullFound = false;

            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
	            for (int i = 0; i < _count; ++i)
	            {
	                object current = GetObjectAt(i);
	                if (current != null)
	                {
	                    object value = expression.GetValue(context, current);
	                    if (value == null)
	                    {
	                        if (!nullFound)
	                        {
	                            contents[j++] = current;
	                            nullFound = true;
	                        }
	                    }
	                    else if (table[value] == null)
	                    {
	                        contents[j++] = current;
	                        table[value] = current;
	                    }
	                }
	            }
				
            }
            
            object[] tmp;
            // If nothing was dropped and the array has no spare capacity, the result shares this
            // collection's backing array.
            if (j != _contents.Length)
            {
                tmp = new object[j];
                Array.Copy(contents, 0, tmp, 0, j);
            }
            else
            {
                tmp = _contents;
            }

            // Order is preserved, so the sort criteria carry over; restricting values are dropped.
            return NewCollection(tmp, _sortExpressions, _sortBits, null, _isReadOnly);
        }


		//
		// DistinctOn
		//
		[return: LikeThis]
		public UbiCollection DistinctOn(string expressionsStr)
		{
			CheckThreading(false);
			
	        if (string.IsNullOrEmpty(expressionsStr))
				return SmartClone();

			if (_count <= 1)
				return SmartClone();
			
			// The string is parsed into expressions on the element domain and handled by the array
			// overload.
			UbiExpression[] expressions = _eltDomain.ParseExpressions(expressionsStr);
			return DistinctOn(expressions);
		}




        internal void EnsureCapacity(int capacity)
        {
            // A null array starts with at least 8 slots; otherwise growth is to the larger of the
            // request and double the length. Length 8 grows to 16 for 9 slots and to 20 for 20.
            if (_contents == null)
            {
                _contents = new object[capacity < 8 ? 8 : capacity];
            }
            else if (_contents.Length < capacity)
            {
                int size = Math.Max(capacity, 2 * _contents.Length);
                object[] tmp = new object[size];
                // The whole old array is copied, spare slots included, so nothing in it is lost.
                Array.Copy(_contents, 0, tmp, 0, _contents.Length);
                _contents = tmp;
            }
        }


		/// <summary>
		/// Restricting values are written into the element first, then the tail moves right by one
		/// slot; for count 3 and i = 1, slots 1 and 2 move to 2 and 3. The index must lie between 0
		/// and _count.
		/// </summary>
		private void InsertItem(int i, object element)
		{
			if (_restrictingValues != null)
				ApplyRestrictingValues(element);
				
			EnsureCapacity(_count + 1);
			
			Array.Copy(_contents, i, _contents, i + 1, _count - i);
			SetObjectAt(i, element);
			++_count;
		}


        private void ApplyRestrictingValues(object element)
        {
            // Restricting value i is written through sort expression i, so there must be at least
            // as many sort expressions as values.
            for (int i = 0; i < _restrictingValues.Length; ++i)
            {
                _sortExpressions[i].SetValue((SbfContext)null, element, _restrictingValues[i]);
            }
        }


        //
        // Add
        //
        private int Add(SbfContext context, object element, bool addIsNew)
        {
            // In a sorted collection, a negative lookup result is decoded to an insertion point
            // (-4 gives 3). A match returns -1 when addIsNew is set, and otherwise the new element
            // is inserted at the matched position, in front of its equal.
            if (_sortExpressions != null && _sortExpressions.Length > 0)
            {
                int pos = LookupObject(context, element);

                if (pos < 0)
                    pos = -(pos + 1);
                else if (addIsNew)
                    return -1;

                InsertItem(pos, element);
                return pos;
            }
            else
            {
                // Unsorted collections append without InsertItem, so no restricting values are
                // written; addIsNew adds a plain lookup first.
                if (addIsNew && LookupObject(context, element) >= 0)
                    return -1;

				EnsureCapacity(_count + 1);
		        SetObjectAt(_count, element);
                ++_count;
                return _count - 1;
            }
		}


        private int AddOrReplaceSorted(SbfContext context, object element)
        {
            // A match is overwritten through the indexer, and a miss is inserted at the decoded
            // position. The raw lookup result is returned, so a negative value means inserted: -3
            // means placed at index 2.
            int pos = LookupObject(context, element);

            if (pos >= 0)
            {
                this[pos] = element;
            }
            else
            {
                InsertItem(-(pos + 1), element);
            }

            return pos;
        }


        public void AddIfNew(object element)
        {
        	CheckThreading(true);
            // Adds only when no equal element is found, using the same lookup as Contains.
            Add(null, element, true);
        }

        internal void AddIfNewFromCollection(SbfContext context, IEnumerable enumerable)
        {
        	CheckThreading(true);
            // Each item is added only when no equal element is already present, including items
            // added earlier in the same loop.
            foreach (object o in enumerable)
                Add(context, o, true);
        }

        public void AddIfNewFromCollection(IEnumerable enumerable)
        {
            AddIfNewFromCollection(null, enumerable);
        }



        public void InsertCollection(IEnumerable enumerable)
        {
            InsertCollection(null, enumerable);
        }

        internal void InsertCollection(SbfContext context, IEnumerable enumerable)
        {
        	CheckThreading(true);
            UbiCollection coln = enumerable as UbiCollection;

            // When the source is a UbiCollection, its raw slots are used, so markers are carried
            // over without being resolved.
            if (coln != null)
            {
                if (_sortExpressions == null || _sortExpressions.Length == 0)
                {
                    // Without sort criteria the source block is appended in one copy, and no
                    // restricting values are written.
                    EnsureCapacity(_count + coln.Count);
                    Array.Copy(coln._contents, 0, _contents, _count, coln.Count);
                    _count += coln.Count;
                }
                else
                {
                    for (int i = 0; i < coln.Count; ++i)
                    {
                    	// With sort criteria each raw value goes through Add, which inserts it at
                    	// its lookup position and writes restricting values.
                    	Add(context, coln.GetRawValueAt(i), false);
                    }
                }
            }
            else
            {
                foreach (object current in enumerable)
					Add(context, current, false);
            }
        }




        internal void AddEnumeration(SbfContext context, IEnumerator enumer)
        {
        	CheckThreading(true);
            // Consumes the enumerator from its current position to the end, adding each item with
            // duplicates allowed.
            while (enumer.MoveNext())
                Add(context, enumer.Current, false);
        }


        public void AddEnumeration(IEnumerator enumer)
        {
        	AddEnumeration(null, enumer);
        }



        public void AddArrayList(UbiArrayList v)
        {
        	CheckThreading(true);
            for (int i = 0; i < v.Count; ++i)
                Add(v[i]);
        }


        internal int AddOrReplaceObject(SbfContext context, object element)
        {
        	CheckThreading(true);
            return AddOrReplaceSorted(context, element);
        }


        public int AddOrReplaceObject(object element)
        {
        	CheckThreading(true);
            return AddOrReplaceSorted(null, element);
        }

        public void AddOrReplaceFromCollection(IEnumerable enumerable)
        {
        	CheckThreading(true);
            // Each item replaces its lookup match, or is inserted when there is none.
            foreach (object o in enumerable)
                AddOrReplaceSorted(null, o);
        }



        public void FillFrom(IEnumerable enumerable)
        {
        	CheckThreading(true);
            foreach (object o in enumerable)
            {
                // Items that fail the restricting values are skipped, and the ones kept are added
                // through Add.
                if (_restrictingValues == null || Matches(o, _sortExpressions, _restrictingValues))
				    Add(o);
            }
        }


        private void RemoveItemAt(int i)
        {
            // Shifts the tail left over slot i and nulls the freed last slot so it holds no stale
            // reference; count 4 with i = 1 moves slots 2 and 3 down to 1 and 2.
            Array.Copy(_contents, i + 1, _contents, i, _count - (i + 1));
            --_count;
            _contents[_count] = null;
        }



        private void SetCount(int len)
        {
            // Clears the slots at or beyond len before the count is lowered, so dropped elements
            // are released.
            for (int i = _count - 1; i >= len; --i)
                _contents[i] = null;
            _count = len;
        }


        //
        // Replace
        //
        public void Replace(object originalObject, object newObject)
        {
        	CheckThreading(true);

  	        // The new element takes the old one's index without re-sorting; Remove logs its
  	        // warning when restricting values are set, and Insert writes them into the new
  	        // element.
  	        int idx = IndexOf(originalObject);
            if (idx == -1)
                throw UbiCore.InternalError("Object not exist in collection builder " + originalObject);

            Remove(originalObject);
            Insert(idx, newObject);
        }


        public object RemoveObjectAt(int i)
        {
        	CheckThreading(true);
            // Out-of-range indexes, including negative lookup results, give null instead of
            // throwing.
            if (i < 0 || i >= _count)
                return null;
			
            // The element is read through the indexer before removal, so a marker is returned
            // resolved.
            object val = this[i];
            RemoveItemAt(i);
            return val;
        }


        internal object TryRemoveObject(SbfContext context, object element)
        {
        	CheckThreading(true);
            int i = LookupObject(context, element);
            // A negative lookup result reaches RemoveObjectAt, which returns null, so null means
            // not found.
            return RemoveObjectAt(i);
        }


        public object TryRemoveObject(object element)
        {
            return TryRemoveObject(null, element);
        }


        public void TruncateAt(int index)
        {
        	CheckThreading(true);
            // Truncating clears the dropped slots through SetCount.
            SetCount(index);
        }



        [return: LikeThis]
        public UbiCollection CompactMerge(UbiCollection col2)
        {
            return CompactMerge(null, col2);
        }


        //
        // CompactMerge
        //
        internal UbiCollection CompactMerge(SbfContext context, UbiCollection col2)
        {
            // Replaces the span of this collection that col2 covers with col2's elements; both are
            // assumed to be in the same order. For [1,2,3,4,5,6] and [3,5] this gives [1,2,3,5,6],
            // so 4 is dropped.
            int maxSize = _count, count2 = col2._count;

            // An empty collection returns col2 itself rather than a copy, and an empty col2
            // returns SmartClone.
            if (maxSize == 0) return col2;
            if (count2 == 0) return SmartClone();

            using (KeyComparator comparator = CreateComparer(context))
            {
                object firstOfOne = col2.GetRawValueAt(0);
                object lastOfOne = col2.GetRawValueAt(count2 - 1);

                int oneBeforeFirst = 0;
				// Counts the leading elements strictly less than col2's first element; they are
				// kept in front.
				for (; oneBeforeFirst < maxSize && comparator.Compare(firstOfOne, GetRawValueAt(oneBeforeFirst)) > 0; oneBeforeFirst++);

                int lastIndex = maxSize;
                // Moves back from the end past elements strictly greater than col2's last; those
                // from lastIndex on are kept after.
                for (; lastIndex > 0 && comparator.Compare(lastOfOne, GetRawValueAt(lastIndex - 1)) < 0; lastIndex--);

                UbiCollection newCol;

                // When col2 covers the whole range, the result is a copy of col2 carrying col2's
                // own settings.
                if (oneBeforeFirst == 0 && lastIndex == maxSize)
                {
                    newCol = col2.SmartClone();
                }
                // general case
                else if (oneBeforeFirst != 0 && lastIndex != maxSize)
                {
                    object[] newContents = new object[count2 + oneBeforeFirst + (maxSize - lastIndex)];
                    Array.Copy(_contents, 0, newContents, 0, oneBeforeFirst);
                    Array.Copy(col2._contents, 0, newContents, oneBeforeFirst, count2);
                    Array.Copy(_contents, lastIndex, newContents, oneBeforeFirst + count2, maxSize - lastIndex);

                    newCol = NewCollection(newContents, _sortExpressions, _sortBits, null,
                    		_isReadOnly, _markerResolver, _firstTransactionTick, _indexOrigin);
                }
                else
                {
                    object[] newContents = new object[count2 + oneBeforeFirst + (maxSize - lastIndex)];

                    if (oneBeforeFirst > 0)
                        Array.Copy(_contents, 0, newContents, 0, oneBeforeFirst);

                    Array.Copy(col2._contents, 0, newContents, oneBeforeFirst, count2);

                    if (lastIndex < maxSize)
                        Array.Copy(_contents, lastIndex, newContents, oneBeforeFirst + count2, maxSize - lastIndex);

                    newCol = NewCollection(newContents, _sortExpressions, _sortBits, null,
                    		_isReadOnly, _markerResolver, _firstTransactionTick, _indexOrigin);
                }

                return newCol;
            }
        }
        


        //
        // InsertRange
        //
        public void InsertRange(SbfContext context, UbiCollection col)
        {
            // Overwrites, in place, the span between col's first and last elements with col's
            // contents, growing or shrinking the tail to fit. The collection must not be empty,
            // and col must share its order.
            UbiCore.Assert(_count > 0);
            if (col.Count == 0)
                return;

            // this = [.................................]
            // col  =             [..............]
            // pos  =             A-----------------B

            // this = [.......A]    C             [...]
            // col  =          [X]               Y
            // newCol    =     [X.....B-A.....Y]
            // this = [.......A]     [.....B-A.....][.........]
            // 
            // A = [posLeft]
            // B = [posRight]
            // X = col.Min;
            // Y = col.Max;

            using (KeyComparator comparator = CreateComparer(context))
            {
                object x = col.GetRawValueAt(0);
                object y = col.GetRawValueAt(col.Count - 1);

                // Found positions are used as they are, and misses are decoded into insertion
                // points. posRightOne records that y was not found, so the slot at posRight is not
                // part of the span being replaced.
                int posLeft = LookupObject(context, x);
                int posRight = LookupObject(context, y);

                bool posRightOne = false;

                if (posLeft < 0) posLeft = -(posLeft + 1);
                if (posRight < 0)
                {
                    posRight = -(posRight + 1);
                    posRightOne = true;
                }

                // Net change in size: col.Count minus the slots from posLeft through posRight. For
                // [1,2,3,4,5,6] and col [2, 3.5, 5], this gives 3 - 3 - 1 = -1.
                int addOrRemoveLen = col.Count - (posRight - posLeft);
                if (!posRightOne)
                    --addOrRemoveLen;

                if (addOrRemoveLen != 0)
                {
                    if (addOrRemoveLen < 0)
                    {
                        // Shrinking moves the tail left and nulls the vacated slots; in the
                        // example, [1,2,3,5,6] remains before col is copied in.
                        Array.Copy(_contents, posRight, _contents, posRight + addOrRemoveLen, _count - posRight);
                        for (int i = _count + addOrRemoveLen; i < _count; ++i) _contents[i] = null;
                        _count += addOrRemoveLen;
                    }
                    else
                    {
                        EnsureCapacity(_count + addOrRemoveLen);
                        Array.Copy(_contents, posRight, _contents, posRight + addOrRemoveLen, _count - posRight);
                        _count += addOrRemoveLen;
                    }
                }

                // col is written over the span starting at posLeft, so the example ends as [1, 2,
                // 3.5, 5, 6].
                Array.Copy(col._contents, 0, _contents, posLeft, col.Count);
            }
        }


        


        [return: LikeThis]
        public UbiCollection MergedWith(IEnumerable enumerable)
        {
			CheckThreading(false);
			
            IEnumerator iter = enumerable.GetEnumerator();
            // An empty enumerable returns SmartClone. Otherwise the enumerator is rewound with
            // Reset, so it must support Reset going back to the start.
            if (!iter.MoveNext())
			{
				return SmartClone();
			}

            iter.Reset();
            // The merge target is a writable copy without restricting values, filled through Add,
            // so sorted results insert each item at its position.
            UbiCollection newCol = MakeWriteable();
            newCol.AddEnumeration(iter);
            return newCol;
        }


        [return: LikeThis]
        public UbiCollection ExtractRange(int index, int len)
        {
			CheckThreading(false);
			
            // Asking for the full range returns SmartClone; any other range copies raw slots,
            // markers included.
            if (index == 0 && len == _count)
            	return SmartClone();
            	
            object[] m = new object[len];
            Array.Copy(_contents, index, m, 0, len);
            // The slice keeps the restricting values, the resolver and the index origin, so
            // markers in it can still be loaded.
            return NewCollection(m, _sortExpressions, _sortBits, _restrictingValues, 
            		_isReadOnly, _markerResolver, _firstTransactionTick, _indexOrigin);
        }


		[return: LikeThis]
		public UbiCollection Clone(UbiObjectBuilder builder, bool forEdit)
		{
			CheckThreading(false);
			
			object[] clonedContents = new object[_count];

			using (SbfContext ctx = SbfContext.FromLazyScopeEvaluator())
			{
				for (int i = 0; i < _count; i++)
				{
					// Every element must be a UbiTransactable, and the builder's mapping context
					// must be a UbiCacheMappingContext; each element is cloned through it.
					UbiTransactable transactable = (UbiTransactable)this[i];
					transactable = ((UbiCacheMappingContext)builder.MappingContext).Clone(ctx, transactable, forEdit);
					clonedContents[i] = transactable;
				}
			}
			
			// The clones form a writable collection with the same sort criteria and restricting
			// values but no marker resolver.
			return NewCollection(clonedContents, _sortExpressions, _sortBits, _restrictingValues, false);
		}
		

        [return: LikeThis]
        internal UbiCollection UnClone()
        {
			CheckThreading(false);
			
            if (_count > 0)
            {
                UbiBaseObject firstElement = FirstElement as UbiBaseObject;
                // Returns this unchanged when the first element is on the proxy layer.
                if (firstElement != null && firstElement.Layer == UbiBaseObject.LayerEnum.Proxy)
                    return this;
            }
            
            object[] uncloned = new object[_count];
            for (int i = 0; i < _count; ++i)
            {
                UbiBaseObject bo = (UbiBaseObject)this[i];
                // Elements that were cloned are replaced by their current object in the cache; all
                // other elements are kept. Every element must be a UbiBaseObject.
                if (bo.Context.ClonedFrom == null)
                {
                    uncloned[i] = bo;
                }
                else
                {
                    uncloned[i] = bo.VelnefenContext.CurrentInCache;
                }
            }
            
            return NewCollection(uncloned, _sortExpressions, _sortBits, _restrictingValues, false);
        }



        internal bool Accepts(object element, object[] restrictingValues)
        {
        	CheckThreading(false);
            // Null restricting values accept every element; otherwise the element must match them
            // on the leading sort expressions.
            return restrictingValues == null || Matches(element, _sortExpressions, restrictingValues);
        }
        


        internal bool Accepts(object element)
        {
            return Accepts(element, _restrictingValues);
        }
        


        //
        // ToXmlDocument
        //
        public XmlDocument ToXmlDocument()
        {
        	CheckThreading(false);
            // Builds a Collection root element with an elementType attribute and one child per
            // element, named after a factory. For the abstract factory domain, each element's own
            // factory is used; every element must be a UbiBaseObject.
            XmlDocument doc = new XmlDocument();
            XmlElement elt = doc.CreateElement("Collection");
            elt.SetAttribute("elementType", _eltDomain.Name);
            doc.AppendChild(elt);
            for (int i = 0; i < Count; ++i)
            {
                UbiBaseObject o = (UbiBaseObject)this[i];
                UbiBaseObject.Factory fac = _eltDomain == UbiBaseObject.AbstractFactory ? o.GetFactory() : (UbiBaseObject.Factory)_eltDomain;
                XmlElement childElt = doc.CreateElement(fac.Name);
                elt.AppendChild(childElt);
                fac.WriteXmlProperties(childElt, o);
            }
            return doc;
        }


        //
        // ToXmlString
        //
        public string ToXmlString()
        {
        	CheckThreading(false);
            // Serializes the whole document built by ToXmlDocument.
            return ToXmlDocument().OuterXml;
        }


        //
        // ToRemoteCollection
        //
        public UbiRemoteCollection ToRemoteCollection()
        {
			CheckThreading(false);
			
            object[] contents = new object[_count];
            for (int i = 0; i < contents.Length; ++i)
            {
                // Raw slots are converted, so markers are passed to the element domain's ToRemote
                // unresolved.
                object elem = _contents[i];
                contents[i] = _eltDomain.ToRemote(elem);
            }

            string[] expressions = _sortExpressions == null ? null : new string[_sortExpressions.Length];
            if (_sortExpressions != null)
            {
                for (int i = 0; i < _sortExpressions.Length; ++i)
                {
                    // Sort expressions travel as formatted strings, and sortBits and restricting
                    // values are sent unchanged.
                    expressions[i] = _sortExpressions[i].Format(true);
                }
            }

            string indexOrigin;

            // The index name is the origin index, otherwise the element factory's primary key, and
            // null when neither is available.
            if (_indexOrigin != null)
                indexOrigin = _indexOrigin.Name;
            else
                indexOrigin = (_eltDomain as UbiBaseObject.Factory)?.PrimaryKey.Name;

            UbiRemoteCollection result = new UbiRemoteCollection(_eltDomain.Name, indexOrigin, contents, expressions, _sortBits, _restrictingValues);
            return result;
        }
        


        public UbiCollection ShallowCopy()
        {
			CheckThreading(false);
			
            // A writable copy of the live slots that keeps the restricting values, resolver, tick,
            // index origin and paging total.
            UbiCollection coln = NewCollection(
            		UbiArray.Clone(_contents, 0, _count),
            		_sortExpressions,
            		_sortBits,
            		_restrictingValues,
            		false,
					_markerResolver,
					_firstTransactionTick,
					_indexOrigin);
            
            coln._pagingTotalCount = _pagingTotalCount;
            
            return coln;
        }


        public UbiCollection MakeWriteable()
        {
			CheckThreading(false);
			
            // A writable copy that drops restricting values, so elements added to it are no longer
            // stamped with them.
            UbiCollection coln = NewCollection(
            		UbiArray.Clone(_contents, 0, _count),
            		_sortExpressions,
            		_sortBits,
            		null,
            		false,
					_markerResolver,
					_firstTransactionTick,
					_indexOrigin);
					
			coln._indexOrigin = IndexOrigin;
			coln._pagingTotalCount = _pagingTotalCount;
			
            return coln;
        }



        public UbiCollection MakeReadOnly()
        {
			CheckThreading(false);
			
            // A collection that is already read-only is returned as is; otherwise a read-only copy
            // carrying all settings is made.
            if (_isReadOnly)
                return this;

         	UbiCollection coln = NewCollection(
					UbiArray.Clone(_contents, 0, _count),
					_sortExpressions,
					_sortBits,
					_restrictingValues,
					true,
					_markerResolver,
					_firstTransactionTick,
					_indexOrigin);
					
			coln._indexOrigin = IndexOrigin;
			coln._pagingTotalCount = _pagingTotalCount;

            return coln;          
        }



        public UbiCollection MakeEmpty(bool sorted)
        {
			CheckThreading(false);
			
            UbiExpression[] sortExpressions = UbiExpression.EmptyArray;
            // An empty sorted collection of a factory domain is ordered by the factory's primary
            // key expressions.
            if (sorted && _eltDomain is UbiBaseObject.Factory)
                sortExpressions = ((UbiBaseObject.Factory)_eltDomain).PrimaryKey.Expressions;
            return NewCollection(UbiArray.Empty, sortExpressions, 0, null, false);
        }


		public static UbiCollection MakeEmptyForDomain(UbiDomain eltDomain, bool sorted)
		{
            // Static counterpart of MakeEmpty that lets the element domain create the collection
            // directly.
            UbiExpression[] sortExpressions = UbiExpression.EmptyArray;
            if (sorted)
            {
	            UbiBaseObject.Factory factory = eltDomain as UbiBaseObject.Factory;
	            if (factory != null)
	                sortExpressions = factory.PrimaryKey.Expressions;
	        }
	        return eltDomain.NewCollection(UbiArray.Empty, sortExpressions, 0, null, false);
		}

        internal static UbiCollection ForDomain(
            UbiDomain eltDomain,
            UbiExpression[] sortExpressions,
            int sortBits)
        {
            // Creates an empty, writable collection with the given order through the element
            // domain.
            return eltDomain.NewCollection(UbiArray.Empty, sortExpressions, sortBits, null, false);
        }

        public static UbiCollection ForDomain(UbiDomain eltDomain)
        {
            return ForDomain(eltDomain, UbiExpression.EmptyArray, 0);
        }


        protected virtual UbiCollection NewCollection()
        {
            // Lets the element domain choose the concrete collection type.
            return _eltDomain.NewCollection();
        }

        internal UbiCollection NewCollection(
        		object[] contents, 
        		UbiExpression[] sortExpressions, 
        		int sortBits, 
        		object[] restrictingValues,
        		bool readOnly,
        		ISbfMarkerResolver markerResolver,
        		long firstTransactionTick,
        		UbiIndex indexOrigin)
        {
			// Creates through the virtual overload, then sets the resolver, tick, index origin and
			// thread-check setting on the result.
			UbiCollection builder = NewCollection(contents, sortExpressions, sortBits, restrictingValues, readOnly);
			builder._markerResolver = markerResolver;
			builder._firstTransactionTick = firstTransactionTick;
			builder._indexOrigin = indexOrigin;
			builder._multiThreadAccessChecking = _multiThreadAccessChecking;

			return builder;
		}


        protected virtual UbiCollection NewCollection(
            object[] contents,
            UbiExpression[] sortExpressions,
            int sortBits,
            object[] restrictingValues,
            bool readOnly)
        {
            // The element domain builds the collection, and this collection's thread-check setting
            // is copied to it.
            UbiCollection coln = _eltDomain.NewCollection(contents, sortExpressions, sortBits, restrictingValues, readOnly);
			coln._multiThreadAccessChecking = _multiThreadAccessChecking;
			return coln;
        }



        [Obsolete("use MakeWriteable instead")]
        public Builder NewFilledBuilder()
        {
			CheckThreading(false);
            // The builder copies the live slots and drops restricting values.
            return new Builder(this, false);
        }

        [Obsolete("use MakeEmpty instead")]
        public Builder NewEmptyBuilder(bool sorted)
        {
			CheckThreading(false);
			return _eltDomain.NewCollectionBuilder(sorted);
        }


        private static Domain MakeDomain(UbiDomain eltDomain, bool isBuilder)
        {
            // Domains are keyed by collection kind, Builder or UbiCollection, plus the element
            // domain's registration key; a new Domain is constructed when the lookup finds none.
            string key = UbiDomain.MakeKey(isBuilder ? typeof(Builder) : typeof(UbiCollection), false, eltDomain.RegistrationKey);
            Domain domain = (Domain)UbiDomain.Lookup(key);
            if (domain == null)
                domain = new Domain(eltDomain, key, isBuilder);
            return domain;
        }


        public static Domain MakeDomain(UbiDomain eltDomain)
        {
            return MakeDomain(eltDomain, false);
        }


        [Obsolete("Use MakeDomain instead")]
        public static Domain MakeBuilderDomain(UbiDomain eltDomain)
        {
            return MakeDomain(eltDomain, true);
        }


        public int HashCode2()
        {
            CheckThreading(false);
            // Depends only on the element domain, so every collection of the same domain gets the
            // same value.
            return _eltDomain.GetHashCode();
        }


        private UbiCollection SmartClone()
        {
            // Read-only collections are returned as they are; writable ones get a copy that
            // carries every setting, including restricting values.
            if (IsReadOnly)
                return this;

            return NewCollection(UbiArray.Clone(_contents, 0, _count), _sortExpressions, _sortBits, _restrictingValues,
                    false, _markerResolver, _firstTransactionTick, _indexOrigin);
        }


        public void Delete()
        {
            // Bulk deletion is used only when it is enabled globally, the collection is not empty,
            // restricting values are set and the first element is a UbiBaseObject.
            if (SbfCoreConfigContainer.BulkDeleteEnabled && _count > 0 && _restrictingValues != null 
                && _restrictingValues.Length > 0 && FirstElement is UbiBaseObject)
            {
                BulkDelete();
                return;
            }

            // Otherwise each element, which must be a UbiTransactable, deletes itself.
            for (int i = 0; i < _count; ++i)
            {
                UbiTransactable transactable = (UbiTransactable)this[i];
                transactable.Delete();
            }
        }


        private void BulkDelete()
        {
            UbiBaseObject first = FirstElement as UbiBaseObject;
            // One context from the first element's main manager is used for the whole batch; the
            // delete infos are built from the index origin and restricting values, and each object
            // receives its own entry.
            using (SbfContext context = SbfContext.FromMainManager(first.MainManager))
            {
                SbfBulkDeleteInfosBuilder infos = SbfBulkDeleteInfosBuilder.Create(context, _indexOrigin, _restrictingValues);
                for (int i = 0; i < _count; ++i)
                {
                    UbiBaseObject bo = (UbiBaseObject)this[i];
                    bo.Delete(context, infos.Get(bo));
                }
            }
        }



        [Serializable()]
        public class Builder : UbiCollection
		{
			[Obsolete("Use UbiCollection.ForDomain instead")]
            public Builder(
                UbiDomain eltDomain,
                UbiExpression[] sortExpressions,
                int sortBits,
                object[] restrictingValues)
                : base(eltDomain, UbiArray.Empty, sortExpressions, sortBits, restrictingValues, false)
            {
		    }

			[Obsolete("Use UbiCollection.ForDomain instead")]
            public Builder(
                UbiDomain eltDomain,
                UbiExpression[] sortExpressions,
                int sortBits)
                : this(eltDomain, sortExpressions, sortBits, null)
            {
            }


			[Obsolete("Use domain.NewCollection() instead")]
            public Builder(UbiDomain eltDomain)
                : this(eltDomain, UbiExpression.EmptyArray, 0, null)
            {
            }

			/// <summary>
			/// Copies the source's live slots, and keeps its restricting values only when
			/// keepRestrictingValues is true.
			/// </summary>
			[Obsolete("Use coln.MakeWriteable(keepRestrictingValues) instead")]
            public Builder(UbiCollection coln, bool keepRestrictingValues)
                : base(coln._eltDomain, UbiArray.Clone(coln._contents, 0, coln._count), coln._sortExpressions, 
                       coln._sortBits, keepRestrictingValues ? coln._restrictingValues : null, false)
            {
            }

			[Obsolete("Use coln.MakeWriteable() instead")]
            public Builder(UbiCollection coln)
                : this(coln, false)
            {
            }
            

            [Obsolete("call Freeze(), MakeReadOnly() or use this instead")]
            public UbiCollection Collection
            {
            	get {return GetValue(); }
			}


            [Obsolete("call Freeze(), MakeReadOnly() or use this instead")]
            public UbiCollection GetValue()
            {
                // Returns a read-only copy, or the builder itself if it has already been made
                // read-only.
                return MakeReadOnly();
            }
        }




        [Serializable()]
        public sealed class Domain : UbiDomain
        {
            private readonly UbiDomain _eltDomain;
            private readonly bool _isBuilder;

            internal Domain(
                UbiDomain eltDomain,
                string key,
                bool isBuilder)
                : base((byte)UbiDomain.Category.CollectionDomain, isBuilder ? typeof(Builder) : GetType(eltDomain), key, false)
            {
                _eltDomain = eltDomain;
                _isBuilder = isBuilder;
            }


			private static Type GetType(UbiDomain eltDomain)
			{
				// Interface domains use the namespace plus the interface name plus Collection;
				// other domains use the full type name, so an element type A.B.Item is looked up
				// as A.B.ItemCollection, falling back to UbiCollection.
				Type baseType = eltDomain.Type;
				string typeName;
				if (eltDomain is UbiInterface)
				{
					typeName = baseType.Namespace + "." + ((UbiInterface) eltDomain).Name + "Collection";
				}
				else
				{
					typeName = baseType.FullName + "Collection";
				}
				
				Type type = UbiReflect.LookupType(typeName);
				return type ?? typeof(UbiCollection);
			}


            public UbiDomain ElementDomain
            {
                get { return _eltDomain; }
            }


            public bool IsBuilder
            {
                get { return _isBuilder; }
            }


            public override int CompareValues(object val1, object val2)
            {
                // Identical references are equal, and null sorts before any collection; otherwise
                // the values are compared through CompareTo.
                if (val1 == val2)
                    return 0;

                if (val1 == null)
                    return -1;

                if (val2 == null)
                    return 1;

                if (_isBuilder)
                	return ((Builder) val1).CompareTo((Builder) val2);

                return ((UbiCollection) val1).CompareTo((UbiCollection) val2);
            }


            public override string Signature
            {
                get { return "collection[" + _eltDomain.Signature + "]"; }
            }


            public override string GetSqlTypeString(SbfSqlDialect dialect)
            {
                // Collections of objects are stored in a column of the dialect's XML type;
                // elements must come from an object factory.
                UbiCore.Assert(_eltDomain is UbiBaseObject.Factory);
                // conversion de la colection d'objets en chaine XML
                // /!\ NOTE : cette methode permet de stocker des structures XML elementaires, mais ne les restitue pas parfaitement
                return dialect.XmlTypeString;
            }


            public override object GetSqlValue(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs, int colIndex)
            {
                UbiCore.Assert(_eltDomain is UbiBaseObject.Factory);

                UbiBaseObject.Factory eltFactory = (UbiBaseObject.Factory)_eltDomain;

                string s = rs.GetString(colIndex);

                // A null or empty column reads as a null collection, not an empty one.
                if (s == null || s.Length == 0)
                    return null;

                UbiCollection coln = NewCollection();
                XmlDocument doc = UbiXml.ParseXml(s);
                XmlElement elt = doc.DocumentElement;
                XmlNodeList children = elt.ChildNodes;

                for (int i = 0; i < children.Count; ++i)
                {
                	// Non-element nodes such as whitespace are skipped; each element child is
                	// rebuilt by the element factory and added through Add.
                	XmlElement xmlChild = children.Item(i) as XmlElement;
                	if (xmlChild == null)
                		continue;
                	
                    UbiBaseObject o = (UbiBaseObject)eltFactory.CreateFromXmlElement(cache.World, xmlChild, null);
                    coln.Add(o);
                }

                return (coln);
            }


            protected internal override bool NeedsSqlEscape()
            {
                // Collection values are always escaped when written to SQL.
                return true;
            }


            //
            // FormatValue
            //
            public override string FormatValue(object val)
            {
                // Formats the value as the collection's XML string.
                return ((UbiCollection)val).ToXmlString();
            }


            //
            // ParseValue
            //
            public override object ParseValue(string s)
        	{
            	// Text is never parsed back into a collection; this always throws.
            	throw UbiCore.InternalError("Cannot parse as collection: " + s);
        	}


            public override object ConvertValue(object val)
            {
                // Only collections are accepted, and they are returned unchanged.
                if (!(val is UbiCollection))
                    throw UbiCore.InternalError("Cannot convert to collection: " + val);
                return val;
            }


            //
            // rajout suite a COMPTA, sinon on obtenait NullReferenceException dans FillBuilder (UbiCollectionBase.cs)
            //
            public override void WriteXmlValue(XmlElement elt, string name, object val, bool forceXmlElement)
            {
                // A null value writes nothing; otherwise a child element named name is added, with
                // one entry per item.
                if (val == null)
                    return;

                UbiCollection coln = (UbiCollection)val;
                XmlElement childElt = elt.OwnerDocument.CreateElement(name);
                elt.AppendChild(childElt);
                for (int i = 0; i < coln.Count; ++i)
                {
                	object item = coln[i];
                	// Class instances are written as elements named after their factory, holding
                	// their properties; other items become text elements named after the element
                	// domain.
                	if (item is UbiClassInstance)
                	{
	                    UbiClassInstance o = (UbiClassInstance)coln[i];
	                    UbiClass fac = o.GetFactory();
	                    XmlElement childChildElt = elt.OwnerDocument.CreateElement(fac.Name);
	                    childElt.AppendChild(childChildElt);
	                    fac.WriteXmlProperties(childChildElt, o);
	                }
	                else
	                {
	                	string name2 = coln._eltDomain.Name;
	                	// System.String is written as string, the same name that FillBuilder maps
	                	// back to the string domain regardless of case.
	                	if (name2 == "System.String")
	                		name2 = "string";
	                	XmlElement childChildElt = elt.OwnerDocument.CreateElement(name2);
                        childElt.AppendChild(childChildElt);
                        string s = coln._eltDomain.FormatValue(item);
                        XmlText textNode = elt.OwnerDocument.CreateTextNode(s);
                        childChildElt.AppendChild(textNode);
	                }
	            }
            }


            public void FillBuilder(UbiBaseWorld world, object parent, XmlElement elt, UbiCollection builder)
            {
                // Each child element is resolved to a domain: string maps to the string domain,
                // others are looked up in the world or among local factories, then among
                // serializable factories. The domain's type must be assignable to the element
                // type, or the XML is rejected.
                for (XmlNode node = elt.FirstChild; node != null; node = node.NextSibling)
                {
					if (!(node is XmlElement)) 
						continue;
						
					string name = node.Name;
					UbiDomain domain = !name.Equals("string", StringComparison.InvariantCultureIgnoreCase) ? 
							(world == null ? UbiBaseObject.LookupLocalFactory(node.Name) : world.FindDomain(node.Name)) : 
							UbiString.DefaultDomain;

					if (domain == null)
						domain = UbiSerializableObject.FindFactory(name);

                    if (!_eltDomain.Type.IsAssignableFrom(domain.Type))
                        throw new UbiException("bad XML structure: got " + domain.Name +
                                               " instead of " + _eltDomain.Name);
                    // The created object is added through Add, so a sorted builder keeps its
                    // order.
                    object o = domain.CreateFromXmlElement(world, parent, (XmlElement)node);
                        builder.Add(o);
                }
            }


            //
            // ReadXmlValue
            //
            public override object ReadXmlValue(UbiBaseWorld world, object parent, XmlElement elt, string name, bool forceXmlElement)
            {
                // A missing child element gives null rather than an empty collection.
                XmlElement eltElt = UbiXml.SelectChildElement(elt, name);

                if (eltElt != null)
                {
                    UbiCollection coln = NewCollection();
                    FillBuilder(world, parent, eltElt, coln);
                    return coln;
                }

                return null;
            }


            //
            // CreateFromXmlElement
            //
            public override object CreateFromXmlElement(UbiBaseWorld world, object parent, XmlElement elt)
            {
                // A null element gives null; otherwise a new collection is filled from the
                // element's children.
                if (elt == null)
                    return null;

                UbiCollection coln = NewCollection();
                FillBuilder(world, parent, elt, coln);
                return coln;
            }

            protected internal override object ToRemote(object val)
            {
                // Null stays null; collections are converted with ToRemoteCollection.
                return val == null ? null : ((UbiCollection)val).ToRemoteCollection();
            }


            protected internal override object FromRemote(SbfRemoteAgent agent, object val)
            {
            	UbiCore.Assert(agent != null);
            	// A remote agent is required to turn the remote form back into a collection.
            	return agent.ResolveRemoteCollection((UbiRemoteCollection) val);
			}


        	public override UbiDomain ResolveThunk()
        	{
            	// Resolves the element domain; if it is unchanged this domain is returned,
            	// otherwise the collection domain for the resolved element domain is returned.
            	UbiDomain eltDomain = _eltDomain.ResolveThunk();
            	if (eltDomain == _eltDomain)
                	return this;
            	return UbiCollection.MakeDomain(eltDomain);
        	}


        	public override string DisplayName
        	{
            	// Shown as the element domain's display name in brackets.
            	get { return "[" + _eltDomain.DisplayName + "]"; }
		    }
        }




        /// <summary>
        /// Compares the precomputed key arrays from SortArray: a null key sorts first, and bit i of
        /// sortBits reverses key i.
        /// </summary>
        private class ValueComparator : IComparer
        {
            // Fields
            private readonly UbiExpression[] _expressions;
            private readonly int _sortBits;
            private readonly object[] _source;

            public ValueComparator(object[] source, UbiExpression[] exprs, int sortBits)
            {
                _source = source;
                _expressions = exprs;
                _sortBits = sortBits;
            }


            /// <summary>
            /// The array argument is not used; the same two positions are swapped in source so it
            /// follows the permutation of the keys.
            /// </summary>
            public void SwapValue(object[] array, int p, int q)
            {
                object tmp = _source[p];
                _source[p] = _source[q];
                _source[q] = tmp;
            }


            public int Compare(object x, object y)
            {
                object[] tx = (object[])x;
                object[] ty = (object[])y;

                if (tx == null)
                {
                    return ty == null ? 0 : -1;
                }

                if (ty == null)
                    return 1;

                for (int i = 0; i < _expressions.Length; ++i)
                {
                    // Keys are compared in expression order and the first difference decides; with
                    // bits 2, keys [1, "b"] and [1, "a"] differ on the second key, and the result
                    // is negated to negative.
                    int cmp = _expressions[i].Domain.CompareValues(tx[i], ty[i]);
                    if (cmp != 0)
                    {
                        bool descendingOrder = (_sortBits & (1 << i)) != 0;
                        return descendingOrder ? -cmp : cmp;
                    }
                }
                return 0;
            }
        }


        /// <summary>
        /// Compares elements, markers and raw key arrays with the sort expressions; it owns its
        /// context only when it created one.
        /// </summary>
        private class KeyComparator : IComparer, IDisposable
        {
        	public void Dispose()
        	{
        		// A context passed in by the caller is left open; only a context created here is
        		// disposed.
        		if (_isNewContext)
        			_context.Dispose();
        		_context = null;
        	}
            // Fields
            private readonly UbiExpression[] _expressions;
            private readonly int _sortBits;
            private SbfContext _context;
            private readonly bool _isNewContext;


            internal KeyComparator(UbiExpression[] expressions, int sortBits) : this(null, expressions, sortBits)
            {
            }


            internal KeyComparator(SbfContext context, UbiExpression[] expressions, int sortBits)
            {
                // Null expressions become an empty array, so Compare falls back to the default
                // ordering.
                _expressions = expressions ?? UbiExpression.EmptyArray;
                _sortBits = sortBits;

                if (context != null)
                {
                    _context = context;
                }
                else
                {
            		_context = SbfContext.FromLazyScopeEvaluator();
            		_isNewContext = true;
                }
            }


            /// <summary>
            /// Key arrays and markers supply stored values by position; anything else is evaluated
            /// through expression i.
            /// </summary>
            private object ReadValue(object valueHolder, int propertyIndex)
            {
                object[] values = valueHolder as object[];
                if (values != null)
                {
                    return values[propertyIndex];
                }

                if (valueHolder is SbfMarker)
                {
                    return ((SbfMarker)valueHolder).Values[propertyIndex];
                }

                return _expressions[propertyIndex].GetValue(_context, valueHolder);
            }


            public int Compare(object o1, object o2)
            {
                if (o1 == o2)
                    return 0;

                // Nulls sort after everything here, the reverse of ValueComparator.
                if (o1 == null)
                    return 1;

                if (o2 == null)
                    return -1;

                object[] key = null;
                int lengthOfO1;

                // Cas d'un marker
                object[] o1Values = o1 as object[];
                // A key array or a marker on the left may hold fewer values than there are
                // expressions, and only that many keys are compared.
                if (o1Values != null)
                {
                    key = o1Values;
                    lengthOfO1 = key.Length;
                }
                else if (o1 is SbfMarker)
                {
                    key = ((SbfMarker)o1).Values;
                    lengthOfO1 = key.Length;
                }
                else
                {
                    lengthOfO1 = _expressions.Length;
                }

                if (key != null)
                {
                    // A left-hand key may be shorter than the expression list but never longer.
                    UbiCore.Assert(_expressions.Length >= key.Length);
                }

                for (int i = 0; i < lengthOfO1; ++i)
                {
                    object v1 = ReadValue(o1, i);
                    object v2 = ReadValue(o2, i);
                    int cmp = _expressions[i].Domain.CompareValues(v1, v2);
                    if (cmp != 0)
                    {
                        bool descOrder = (_sortBits & (1 << i)) != 0;
                        return descOrder ? -cmp : cmp;
                    }
                }

                // Cas d'un marker
                if (key != null)
                {
                    // A key that matches on every compared value is equal only when it covers all
                    // expressions; a shorter key returns 1. With expressions (A, B), the key [5]
                    // against an element whose A is 5 gives 1.
                    return _expressions.Length == lengthOfO1 ? 0 : 1;
                }

                if (o2 is SbfMarker)
                {
                    // An element against a marker that ties on every key counts as the same entry.
                    if (_expressions.Length == lengthOfO1)
                        return 0;
                }

                // Distinct objects with equal keys still get an order from UbiCore.DefaultCompare.
                return UbiCore.DefaultCompare(o1, o2);
            }
        }


		/// <summary>
		/// Enumerable over raw slots that checks threading each time an enumerator is created, not
		/// when the enumerable itself is built.
		/// </summary>
		internal class SbfRawCollectionEnumerable : IEnumerable
		{
			private readonly UbiCollection _collection;
			
			
			public SbfRawCollectionEnumerable(UbiCollection col)
			{
				_collection = col;
			}
			
			public IEnumerator GetEnumerator()
			{
				_collection.CheckThreading(false);
				return new UbiCollectionIterator(_collection, true);
			}
		}
		
		internal long Tick { get; set; }
		public long OwnerThreadId {get {return _threadId;}}
		
		/// <summary>
		/// Nullable per-collection thread-check setting, copied into every collection created
		/// through NewCollection.
		/// </summary>
		bool? _multiThreadAccessChecking;
        public bool? MultiThreadAccessChecking
        {
        	set {_multiThreadAccessChecking = value;}
        	get {return _multiThreadAccessChecking;}
        }
        
        
        public UbiCollection ConvertToType(Type type)
        {
            // Finds the private generic helper through reflection and closes it over the requested
            // type. The instance passed to Invoke is ignored because the helper is static, and the
            // result is a UbiList of that type built from this collection.
            MethodInfo method = typeof(UbiCollection).GetMethod("ConvertToUbiListObject", 
                BindingFlags.NonPublic | BindingFlags.InvokeMethod | BindingFlags.Static);
            MethodInfo method2 = method.MakeGenericMethod(new Type[] { type });
            return (UbiCollection) method2.Invoke(this, new object[] { this });        	
            
        }
        
        
        private static UbiCollection ConvertToUbiListObject<T2>(UbiCollection coln) 
        {
            // Creates a UbiList for a domain of T2, filled from the given collection.
            return new UbiList<T2>(UbiDomain.ForType(typeof(T2)), coln);
        }
        
        
		/// <summary>
		/// Computes the range [posLeft, posRight) of elements matching a position operator on key
		/// values; an empty range is shown by posRight not exceeding posLeft.
		/// </summary>
		private void ExtractRangeInfos(SbfContext context, UbiBaseObject.PositionEnum position, 
			object[] values, out int posLeft, out int posRight) 
		{
			object[] values2 = values;
			object[] values3 = values;
			
			posLeft = 0;
			posRight = -1;
			
			// Partial keys: values2 is the key padded with nulls to full length and values3 is the
			// short key itself. A short key compares greater than every element sharing its
			// prefix, so its insertion point marks the end of that run, and the padded form is
			// used for the start.
			if (values.Length < _sortExpressions.Length)
			{
				values2 = new object[_sortExpressions.Length];
				Array.Copy(values, 0, values2, 0, values.Length);
				
				if (position.Operator == UbiOperator.Equal) 
				{
					
					posLeft = LookupKey(context, values2);
					posRight = LookupKey(context, values3);
					
					if (posLeft < 0)
						posLeft = -(posLeft + 1);
					if (posRight < 0)
						posRight = -(posRight + 1);
					// Equal start and end mean no element matches, so the range is made empty.
					if (posLeft == posRight)
						posRight = posLeft - 1;
				} 
				else if (position.Operator == UbiOperator.LessThan) 
				{
					// Less-than takes everything before the short key's insertion point; a point
					// of zero gives an empty range.
					posRight = LookupKey(context, values3);
					posRight = -(posRight + 1);
					if (posRight == 0)
						posRight = posLeft - 1;
					else
						posLeft = 0;
				} 
				else if (position.Operator == UbiOperator.LessOrEqual) 
				{
					posRight = LookupKey(context, values2);
					posRight = -(posRight + 1);
					if (posRight == 0)
						posRight = posLeft - 1;
					else
						posLeft = 0;
				} 
				else if (position.Operator == UbiOperator.GreaterThan) 
				{
					// Greater-than starts at the padded key's insertion point and runs to the end;
					// a start at _count gives an empty range.
					posLeft = LookupKey(context, values2);
					posLeft = -(posLeft + 1);
					if (posLeft == _count)
						posRight = posLeft - 1;
					else
						posRight = _count;
				} 
				else if (position.Operator == UbiOperator.GreaterOrEqual) 
				{
					posLeft = LookupKey(context, values3);
					posLeft = -(posLeft + 1);
					if (posLeft == _count)
						posRight = posLeft - 1;
					else
						posRight = _count;
				};
			} 
			else if (values.Length == _sortExpressions.Length && _indexOrigin.IsUnique) 
			{
				// A full key on a unique index matches at most one element: a hit gives [pos, pos
				// + 1), and a miss leaves posRight below posLeft.
				posLeft = LookupKey(context, values2);
				if(posLeft < 0) 
				{
					posRight = posLeft - 1;
				} 
				else
					posRight = posLeft + 1;
			} 
			else 
			{
				// Any other combination, such as more values than expressions or a full key on a
				// non-unique index, is rejected.
				throw new Exception("Extract exception : values.length incorrect");
			};			
		}

        public UbiCollection ExtractRange(UbiBaseObject.PositionEnum position, object[] values)
        {
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                return ExtractRange(context, position, values);
            }
        }


        public UbiCollection ExtractRange(SbfContext context, UbiBaseObject.PositionEnum position, object[] values) 
        {
			int posLeft = 0;
			int posRight = 0;
			ExtractRangeInfos(context, position, values, out posLeft, out posRight);
			
			// A non-empty range is copied with ExtractRange; otherwise ExtractRange(0, 0) gives
			// SmartClone for an empty collection and an empty copy with the same settings for any
			// other.
			if (posRight > posLeft) 
			{
				return ExtractRange(posLeft, posRight - posLeft);
			} 
			else 
			{
				return ExtractRange(0, 0);
			};
        }



        public object GetFirst(UbiBaseObject.PositionEnum position, object[] values)
        {
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                return GetFirst(context, position, values);
            }
        }


        public object GetFirst(SbfContext context, UbiBaseObject.PositionEnum position, object[] values)
        {
			int posLeft = 0;
			int posRight = 0;
			ExtractRangeInfos(context, position, values, out posLeft, out posRight);
			
			// Returns the first element of the range, resolving a marker there, or null when the
			// range is empty.
			if (posRight > posLeft) 
			{
				return GetObjectAt(posLeft);
			} 

			return null;
		}
	}
}
