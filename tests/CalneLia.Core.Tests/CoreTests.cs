using System;
using System.Linq.Expressions;
using CalneLia.Core.Converter;
using CalneLia.Core.OData;
using Xunit;

namespace CalneLia.Core.Tests
{
    public class CoreTests
    {
        private class Folder
        {
            public string Name { get; set; }
            public int Year { get; set; }
            public bool Archived { get; set; }
        }

        [Fact]
        public void AmountIsWrittenInFrenchWords()
        {
            var converter = new NumberToTextConverter(2);

            string text = converter.DoubleToText(1280.5, "EUR", "euro", null, EnumTypeNumberConverter.Money,
                null, true, true, true);

            Assert.Equal("Mille deux cent quatre-vingts euros et cinquante centimes", text);
        }

        [Fact]
        public void PredicateIsTranslatedToODataFilter()
        {
            Expression<Func<Folder, bool>> predicate = f => f.Name.StartsWith("O'N") && f.Year >= 2024 || !f.Archived;

            Assert.Equal("((startswith(Name,'O''N') and Year ge 2024) or Archived eq false)", predicate.ToODataFilter());
        }
    }
}
