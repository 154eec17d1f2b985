/*
 * Checks text as a 64-bit integer against optional inclusive bounds and returns an error message,
 * or null when it passes; fixedValue is always null.
 */
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Domains.Validators;

public class UbiIntegerValidator : IUbiValidator
{
    public UbiIntegerValidator()
    {
    }

    public UbiIntegerValidator(long minValue, long maxValue) : this()
    {
        MinValue = minValue;
        MaxValue = maxValue;
    }

    /// <summary>
    /// Takes the domain's bounds as its own.
    /// </summary>
    public UbiIntegerValidator(UbiInteger.Domain domain) : this(domain.MinValue, domain.MaxValue)
    {
    }

    public long? MinValue { get; set; }

    public long? MaxValue { get; set; }

    public string GetErrorMessage(string value, out string fixedValue)
    {
        var domain = UbiInteger.Int64Domain;
        fixedValue = null;
        long int64;
        // Every parse failure, whatever its kind, gives the same type error message.
        try
        {
            int64 = (long)domain.ParseValue(value);
        }
        catch
        {
            return UbiInteger.Domain.GetTypeErrorMessage();
        }

        if (MinValue.HasValue && int64 < MinValue.Value)
            return UbiCoreStrings.NumberMustBeGreaterThanOrEqual(MinValue.Value);
        if (MaxValue.HasValue && int64 > MaxValue.Value)
            return UbiCoreStrings.NumberMustBeLowerThanOrEqual(MaxValue.Value);
        return null;
    }
}
