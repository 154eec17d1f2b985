/*
 * Exercises the kernel collections. UbiList sorting with an ordinal comparer and map lookups by
 * key are checked, along with copying into arrays at an index and the independence of map
 * snapshots from later changes made through their builder. Maps are built with a Builder over a
 * domain made from a string key domain and an Int32 value domain, and they are read through
 * Snapshot.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void ListsSortAndMapsLookUp()
        {
            var names = new UbiList<string>();
            names.Add("Martin");
            names.Add("Durand");
            names.Add("Bernard");
            // The cast selects the overload that takes a non-generic System.Collections.IComparer;
            // ordinal order compares the first letters B, D, M.
            UbiList<string> sorted = names.SortedBy((System.Collections.IComparer)StringComparer.Ordinal);
            Assert.Equal(new[] { "Bernard", "Durand", "Martin" }, new[] { sorted[0], sorted[1], sorted[2] });

            var builder = new UbiMap.Builder(UbiMap.MakeDomain(UbiString.DefaultDomain, UbiInteger.Int32Domain, true));
            builder.Add("Durand", 2);
            builder.Add("Martin", 3);
            UbiMap map = builder.Snapshot;
            Assert.Equal(3, map.Lookup("Martin"));
            // A key that was never added gives null rather than an exception.
            Assert.Null(map.Lookup("Dupont"));
        }

        [Fact]
        public void CopiesWriteTheElementsAtTheGivenIndexAndNothingPastThem()
        {
            var names = new UbiList<string>();
            names.Add("Martin");
            names.Add("Durand");
            names.Add("Bernard");
            var all = new List<string> { "Siège" };
            // The target list already holds one element, so the three names must land after it, at
            // index 1.
            all.AddRange(names);
            Assert.Equal(new[] { "Siège", "Martin", "Durand", "Bernard" }, all);

            var list = new UbiArrayList();
            list.Add("Martin");
            list.Add("Durand");
            var target = new object[] { null, null, "Bernard" };
            // The target has room for three elements; the two elements of the list fill indices 0
            // and 1, and the value already at index 2 must stay untouched.
            list.CopyTo(target);
            Assert.Equal(new object[] { "Martin", "Durand", "Bernard" }, target);
        }

        [Fact]
        public void SnapshotsKeepTheirEntriesWhenTheBuilderRemovesOrClears()
        {
            var builder = new UbiMap.Builder(UbiMap.MakeDomain(UbiString.DefaultDomain, UbiInteger.Int32Domain, true));
            builder.Add("Durand", 2);
            builder.Add("Martin", 3);
            // Each snapshot must keep the entries it had when it was taken, whatever the builder
            // does afterwards.
            UbiMap before = builder.Snapshot;
            builder.Remove("Durand");
            UbiMap after = builder.Snapshot;
            builder.Clear();
            Assert.Equal(2, before.Count);
            Assert.Equal(2, before.Lookup("Durand"));
            Assert.Equal(1, after.Count);
            Assert.Equal(3, after.Lookup("Martin"));

            var ordered = new UbiOrderedMap.Builder(UbiMap.MakeDomain(UbiString.DefaultDomain, UbiInteger.Int32Domain, true));
            ordered.Add("Durand", 2);
            ordered.Add("Martin", 3);
            var snapshot = (UbiOrderedMap)ordered.Snapshot;
            ordered.Remove("Durand");
            ordered.Clear();
            // The ordered snapshot is read by position, so index 0 is the first value added (2)
            // and index 1 the second (3).
            Assert.Equal(2, snapshot[0]);
            Assert.Equal(3, snapshot[1]);
        }
    }
}
