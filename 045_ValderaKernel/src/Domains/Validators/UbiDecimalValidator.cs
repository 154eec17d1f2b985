/*
 * Checks a decimal entered as text against precision, scale and optional inclusive bounds. It
 * returns an error message, or null when the text passes.
 */
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Domains.Validators;

public class UbiDecimalValidator : IUbiValidator
{
    public UbiDecimalValidator()
    {
    }

    public UbiDecimalValidator(decimal minValue, decimal maxValue) : this()
    {
        MinValue = minValue;
        MaxValue = maxValue;
    }

    public UbiDecimalValidator(int precision, int scale) : this()
    {
        Precision = precision;
        Scale = scale;
    }

    public UbiDecimalValidator(decimal minValue, decimal maxValue, int precision, int scale) : this(minValue, maxValue)
    {
        Precision = precision;
        Scale = scale;
    }

    /// <summary>
    /// Copies only precision and scale from the domain, so the bounds stay unset.
    /// </summary>
    public UbiDecimalValidator(UbiDecimal.Domain domain) : this(domain.Precision, domain.Scale)
    {
    }

    public decimal? MinValue { get; set; }

    public decimal? MaxValue { get; set; }

    public int Scale { get; set; }

    public int Precision { get; set; }

    /// <summary>
    /// Runs the format check, then the parse, then the bounds, and returns at the first failure.
    /// </summary>
    public string GetErrorMessage(string value, out string fixedValue)
    {
        var proposition = (string)null;
        fixedValue = null;
        try
        {
            proposition = UbiDecimal.CheckDecimalFormat(value, Precision, Scale);
        }
        catch (UbiException ex)
        {
            return ex.Message;
        }

        // Offers the reformatted text as fixedValue when it differs; it stays set even if a later
        // step returns an error.
        if (!string.IsNullOrEmpty(proposition) && proposition != value)
            fixedValue = proposition;

        var errorContainer = new UbiErrorContainer();
        var parsedValue =
            (decimal)UbiDecimal.DefaultDomain.EditParse(null, null, value, errorContainer);
        if (!errorContainer.IsAccepted(false))
            return errorContainer.GlobalMessage;
        // Bounds are inclusive: with MinValue 0, 0 passes and -0.01 fails.
        if (MinValue.HasValue && parsedValue < MinValue.Value)
            return UbiCoreStrings.NumberMustBeGreaterThanOrEqual(MinValue.Value);
        if (MaxValue.HasValue && parsedValue > MaxValue.Value)
            return UbiCoreStrings.NumberMustBeLowerThanOrEqual(MaxValue.Value);
        return null;
    }
}
