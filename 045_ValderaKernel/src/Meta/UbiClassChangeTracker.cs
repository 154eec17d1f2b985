/*
 * Records which hash slots of one class map changed, and at what tick, so that remoting change
 * info can be built. Each tracker keeps a circular list of Entry slots headed by _head, most
 * recently changed first. The trackers themselves are linked after the cache's ChangeTrackerHead,
 * and each change moves its tracker to the front of that list. GetChangeInfo stops at the first
 * entry that is not newer than its start tick, so it depends on ticks arriving in nondecreasing
 * order. The parameterless constructor creates a tracker with no class map, which the debug label
 * shows as the root.
 */
using System.Diagnostics;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Remoting;

namespace Valdera.Kernel.Meta
{
   [DebuggerDisplay("{_labelForDebug}")]
   public sealed class UbiClassChangeTracker : UbiDoubleLink
   {
      private readonly UbiClassMap _classMap;
      private readonly Entry[] _entries;
      private readonly Entry _head;

      internal UbiClassChangeTracker(UbiClassMap cmap, int size)
      {
         _classMap = cmap;
         _entries = new Entry[size];
         // The sentinel head uses index -1 and is never stored in _entries.
         _head = new Entry(-1, 0);
      }
      internal UbiClassChangeTracker() { }

      /// <summary>
      /// Every slot gets the same tick. Missing slots are created and linked at the front, and
      /// existing slots keep their place, which is harmless because all ticks are now equal.
      /// </summary>
      internal void TrackAllInstances(long tick)
      {
         for (int i = 0; i < _entries.Length; i++) {
            Entry entry = _entries[i];
            if (entry == null) {
               entry = new Entry(i, tick);
               _entries[i] = entry;
               entry.LinkAfter(_head);
            }
            entry.Tick = tick;
         }
         Tick = tick;
         this.Tick = tick;
         UbiClassChangeTracker root = _classMap.Cache.ChangeTrackerHead;
         // The tracker is relinked only when it is not already first after the root.
         if (root.NextLink != this) {
            this.Unlink();
            LinkAfter(root);
         }
      }
      /// <summary>
      /// Marks the slot for a record's hash code as changed and moves it to the front. Abs is taken
      /// after the modulo so negative hash codes, int.MinValue included, map into range.
      /// </summary>
      internal void Track(int hashCode, long tick)
      {
         // With 10 slots, hash code -23 gives -23 % 10 = -3, so the slot is 3; int.MinValue gives
         // -8, so the slot is 8.
         int index = System.Math.Abs(hashCode % _entries.Length);
         Entry entry = _entries[index];
         if (entry != null) {
            // An existing slot is unlinked and relinked after the head, so the list stays ordered
            // by most recent change.
            entry.Unlink();
         } else {
            entry = new Entry(index, tick);
            _entries[index] = entry;
         }
         entry.LinkAfter(_head);
         entry.Tick = tick;
         Tick = tick;
         UbiClassChangeTracker root = _classMap.Cache.ChangeTrackerHead;
         if (root.NextLink != this) {
            this.Unlink();
            LinkAfter(root);
         }
      }

      public long Tick { get; private set; }

      public UbiClassChangeTracker Previous
      {
         get { return (UbiClassChangeTracker)this.PreviousLink; }
      }
      public UbiClassChangeTracker Next
      {
         get { return (UbiClassChangeTracker)this.NextLink; }
      }

      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      private string _labelForDebug
      {
         get
         {
            return _classMap == null ? "ClassChangeTracker [ROOT]" :
                "ClassChangeTracker " + _classMap.Factory.Name +"(tick = " + Tick.ToString() + ")";
         }
      }

      public UbiRemotingChangeInfo.ClassInfo GetChangeInfo(long startTick)
      {
         int count = 0;
         // Counts entries from the front until it reaches one that is not newer than startTick or
         // gets back to the head.
         for (Entry entry = _head.Next; entry != _head && entry.Tick > startTick; entry = entry.Next) {
            count++;
         }
         if (count == 0) {
            return null;
         }
         string className = _classMap.Factory.Name;
         // When too many slots changed, the indexes are replaced by null. For example, with 200
         // slots and a cutoff factor of 10 the limit is 20, so 21 changed slots yield null
         // indexes, while at least 1 is always allowed.
         if (count > System.Math.Max(1, _entries.Length * SbfCacheConfigContainer.ChangeTrackerCutoffFactor / 100)) {
            return new UbiRemotingChangeInfo.ClassInfo(className, _entries.Length, null);
         }
         int[] indexes = new int[count];
         // The indexes are listed most recent first, taken from the same front-of-list entries
         // that were counted.
         Entry en = _head.Next;
         for (int i = 0; i < count; i++) {
            indexes[i] = en.Index;
            en = en.Next;
         }
         return new UbiRemotingChangeInfo.ClassInfo(className, _entries.Length, indexes);
      }

      /// <summary>
      /// One slot of the tracker, holding its fixed index and the tick of its last change.
      /// </summary>
      private sealed class Entry : UbiDoubleLink
      {
         internal Entry(int index, long tick)
         {
            this.Index = index;
            this.Tick = tick;
         }
         internal long Tick { get; set; }

         internal int Index { get; }

         public new Entry Previous
         {
            get { return (Entry)this.PreviousLink; }
         }
         public new Entry Next
         {
            get { return (Entry)this.NextLink; }
         }
      }
   }
}
