/*
 * Counts calls and accumulates elapsed time per method name. Each monitor keeps a hashtable of
 * Entry objects keyed by name and created lazily by GetEntry under the table's lock. Enter starts
 * timing an entry, which the caller ends with Entry.Leave, while RecordCall only increments the
 * count of a method found on the call stack. GetEntries copies the entries into a frozen
 * collection, which DumpToDebugLog sorts by count and writes to the debug log.
 */
using System;
using System.Diagnostics;

using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Diagnostics
{
	public class UbiCallMonitor
	{
		public static readonly UbiDomain EntryDomain = UbiDomain.ForType(typeof (Entry));
		public static readonly UbiCallMonitor DefaultInstance = new UbiCallMonitor("");

		private readonly string _name;
		private readonly UbiHashtable _entries = new UbiHashtable();

		public UbiCallMonitor(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public Entry GetEntry(string methodName)
		{
			lock (_entries.SyncRoot)
			{
				// A missing key yields null and triggers creation, so each name gets one Entry.
				Entry entry = (Entry)_entries[methodName];
				if (entry == null)
				{
					entry = new Entry(methodName);
					_entries[methodName] = entry;
				}
				return entry;
			}
		}

		public Entry Enter(string methodName)
		{
			Entry entry = GetEntry(methodName);
			entry.Enter();
			return entry;
		}

		public void RecordCall(int framesUp)
		{
			// The extra frame skips RecordCall itself, so framesUp 0 names RecordCall's direct
			// caller.
			StackFrame stackFrame = new StackFrame(framesUp + 1, false);
			string methodName = stackFrame.GetMethod().Name;
			Entry entry = GetEntry(methodName);
			entry.IncrementCount();
		}

		public UbiCollection GetEntries()
		{
			UbiCollection coll = EntryDomain.NewCollection();

			lock (_entries.SyncRoot)
			{
				foreach (Entry entry in _entries.Values)
				{
					coll.Add(entry);
				}
			}
			return coll.Freeze();

		}

		public void DumpToDebugLog()
		{
			UbiLog.Debug("**** CALL MONITOR ****");
			foreach (Entry entry in GetEntries().SortedBy("Count"))
			{
				UbiLog.Debug(entry.Count + "\t" + entry.Name);
			}

		}

		public class Entry : UbiObject
		{
			private readonly string _name;
			private long _count;
			private long _ticks;
			private long _enterTicks;

			internal Entry(string name)
			{
				_name = name;
			}

			internal void IncrementCount()
			{
				_count++;
			}

			public void Enter()
			{
				_enterTicks = System.DateTime.Now.Ticks;
			}

			public void Leave()
			{
				_count++;
				// Adds the ticks (100 ns units) since the last Enter and counts one call.
				_ticks += System.DateTime.Now.Ticks - _enterTicks;
			}

			public string Name
			{
				get { return _name; }
			}

			public long Count
			{
				get { return _count; }
			}

			public TimeSpan CumulatedTime
			{
				get { return new TimeSpan(_ticks); }
			}

			public TimeSpan PerCallTime
			{
				// For example, 3 calls totalling 30000 ticks give 10000 ticks, or 1 ms; a zero
				// count gives zero instead of dividing.
				get { return new TimeSpan((_count == 0) ? 0 : _ticks / _count); }
			}

		}

	}
}
