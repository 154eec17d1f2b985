using System;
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
            UbiList<string> sorted = names.SortedBy((System.Collections.IComparer)StringComparer.Ordinal);
            Assert.Equal(new[] { "Bernard", "Durand", "Martin" }, new[] { sorted[0], sorted[1], sorted[2] });

            var builder = new UbiMap.Builder(UbiMap.MakeDomain(UbiString.DefaultDomain, UbiInteger.Int32Domain, true));
            builder.Add("Durand", 2);
            builder.Add("Martin", 3);
            UbiMap map = builder.Snapshot;
            Assert.Equal(3, map.Lookup("Martin"));
            Assert.Null(map.Lookup("Dupont"));
        }
    }
}
