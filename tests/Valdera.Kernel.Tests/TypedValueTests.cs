using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains.Validators;
using Valdera.Kernel.Money;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class TypedValueTests
    {
        [Fact]
        public void DatesAmountsAndDecimalValidation()
        {
            UbiDate endOfMonth = UbiDate.Parse("2024-01-31").AddMonths(1);
            Assert.Equal(new UbiDate(2024, 2, 29), endOfMonth);

            var total = new UbiAmount(10.50m, (UbiCurrency)null).Add(new UbiAmount(2.25m, (UbiCurrency)null));
            Assert.Equal(12.75m, total.DecimalValue);

            var validator = new UbiDecimalValidator(0m, 100m, 5, 2);
            string fixedValue;
            Assert.Null(validator.GetErrorMessage("12,5", out fixedValue));
            Assert.Contains("100", validator.GetErrorMessage("150", out fixedValue));
        }

        [Fact]
        public void DecimalValidatorProposesTheValueRoundedToTheScale()
        {
            string fixedValue;
            new UbiDecimalValidator(5, 2).GetErrorMessage("12,345", out fixedValue);

            Assert.Equal("12,35", fixedValue);
        }
    }
}
