/*
 * Password policy validation errors, numbered implicitly 0 to 4 in declared order.
 */
namespace CalneLia.Kernel.Gui.Forms
{
    public enum PasswordPolicyError
    {
        MinimumPasswordLengthRequieredError,
        MinimumNumericCharsRequieredError,
        MinimumAlphaCharsRequieredError,
        ExpirationDayNumberRequieredError,
        EnforcePasswordHistoryError

    }
}
