using System;
using System.Linq.Expressions;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Accounting;
using CalneLia.Core.CloudConnector.Model.IntegrationReport.Invoicing;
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
        public void RoundMillionsSeventyOneAndRoundedCentsAreWrittenInFrenchWords()
        {
            var converter = new NumberToTextConverter(2);

            Assert.Equal("Un million cinq cent mille", converter.DoubleToText(1500000, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            Assert.Equal("Dix millions", converter.DoubleToText(10000000, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            Assert.Equal("Soixante et onze", converter.DoubleToText(71, null, null, null, EnumTypeNumberConverter.Integer, null, false, false, false));
            Assert.Equal("Deux euros", converter.DoubleToText(1.999, "EUR", "euro", null, EnumTypeNumberConverter.Money, null, true, true, true));
        }

        [Fact]
        public void PredicateIsTranslatedToODataFilter()
        {
            Expression<Func<Folder, bool>> predicate = f => f.Name.StartsWith("O'N") && f.Year >= 2024 || !f.Archived;

            Assert.Equal("((startswith(Name,'O''N') and Year ge 2024) or Archived eq false)", predicate.ToODataFilter());
        }

        [Fact]
        public void AccountingSyncWhoseOnlyWorkWasRejectedAccountsIsRejected()
        {
            var report = new AccountingBusinessIntegrationReport { PeriodReport = { PeriodFound = true } };
            report.AccountReport.Counters.RejectedCount = 2;

            Assert.Equal(IntegrationStatus.Rejected, report.Status);
        }

        [Fact]
        public void TollAndQuantityInvoicingErrorsKeepTheirOwnMessages()
        {
            Assert.Equal("AssociatedTollLinesMustBeAlone", new InvoicingBusinessRuleException(InvoicingBusinessError.AssociatedTollLinesMustBeAlone).Message);
            Assert.Equal("QuantityMustBeAssociatedToElapsedTime", new InvoicingBusinessRuleException(InvoicingBusinessError.QuantityMustBeAssociatedToElapsedTime).Message);
        }
    }
}
