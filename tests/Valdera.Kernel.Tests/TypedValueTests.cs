/*
 * Checks the kernel's value types: month arithmetic on UbiDate, sums and copies of UbiAmount,
 * bounds and rounding in UbiDecimalValidator, removing days from UbiCalendar, printing and parsing
 * UbiDuration, and printing and unit lookup for UbiMemorySize. The texts use French words and a
 * decimal comma.
 */
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains.Validators;
using Valdera.Kernel.Money;
using Valdera.Kernel.Quantities;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class TypedValueTests
    {
        [Fact]
        public void DatesAmountsAndDecimalValidation()
        {
            // Adding a month to the 31st of January gives the last day of February, the 29th in
            // this leap year, instead of running into March.
            UbiDate endOfMonth = UbiDate.Parse("2024-01-31").AddMonths(1);
            Assert.Equal(new UbiDate(2024, 2, 29), endOfMonth);

            // Both amounts have a null currency, so the sum is simply 10.50 + 2.25 = 12.75.
            var total = new UbiAmount(10.50m, (UbiCurrency)null).Add(new UbiAmount(2.25m, (UbiCurrency)null));
            Assert.Equal(12.75m, total.DecimalValue);

            // The range is 0 to 100, with 5 digits of which 2 are decimals; a null message means
            // the text is valid, and for 150 the message names the upper bound.
            var validator = new UbiDecimalValidator(0m, 100m, 5, 2);
            string fixedValue;
            Assert.Null(validator.GetErrorMessage("12,5", out fixedValue));
            Assert.Contains("100", validator.GetErrorMessage("150", out fixedValue));
        }

        [Fact]
        public void ACopiedAmountEqualsItsOriginal()
        {
            var amount = new UbiAmount(10.50m, (UbiCurrency)null);
            // Assert.Equal uses the type's equality, so an amount built from another amount must
            // compare equal to it.
            var copy = new UbiAmount(amount);

            Assert.Equal(amount, copy);
        }

        [Fact]
        public void DecimalValidatorProposesTheValueRoundedToTheScale()
        {
            string fixedValue;
            // Three decimals against a scale of 2: 12,345 is proposed through fixedValue as 12,35,
            // rounded up rather than to the even 12,34.
            new UbiDecimalValidator(5, 2).GetErrorMessage("12,345", out fixedValue);

            Assert.Equal("12,35", fixedValue);
        }

        [Fact]
        public void RemoveBetweenKeepsTheEndDay()
        {
            UbiCalendar calendar = UbiCalendar.NewForYear(2024);
            // The end date is excluded: the 1st to the 3rd are removed and the 4th stays.
            calendar.RemoveBetween(new System.DateTime(2024, 3, 1), new System.DateTime(2024, 3, 4));

            Assert.False(calendar.Contains(new System.DateTime(2024, 3, 3)));
            Assert.True(calendar.Contains(new System.DateTime(2024, 3, 4)));
        }

        [Fact]
        public void DurationsPrintTheirHoursAndParseMillisecondsAndMonths()
        {
            // 173 hours is 168 hours (one week) plus 5 hours.
            Assert.Equal("1 semaine 5 heures", new UbiDuration(173, UbiDuration.UnitEnum.Hour).ToString());

            Assert.Equal(3L, ((UbiDuration)UbiDuration.DefaultDomain.ParseValue("3 millisecondes")).Millis);
            // A month counts as the fixed MillisPerMonth, so "2 mois" parses to twice that many
            // milliseconds.
            Assert.Equal(2 * UbiDuration.MillisPerMonth, ((UbiDuration)UbiDuration.DefaultDomain.ParseValue("2 mois")).Millis);
        }

        [Fact]
        public void MemorySizesPrintTheirPrecisionAndResolveStoredUnits()
        {
            // The output uses a decimal comma and keeps the precision of the input: 1.5 prints
            // with one decimal, and "2.50", parsed with a dot, prints with two.
            Assert.Equal("1,5 KB", new UbiMemorySize(UbiMemorySize.UnitEnum.Kilobyte, 1.5m).ToString());
            Assert.Equal("2,50 MB", UbiMemorySize.Parse("2.50 MB").ToString());
            // Looking a unit up by its Id gives back the same instance.
            Assert.Same(UbiMemorySize.UnitEnum.Terabyte, UbiMemorySize.GetUnitById(UbiMemorySize.UnitEnum.Terabyte.Id));
        }
    }
}
