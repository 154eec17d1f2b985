/*
 * Hides three format strings of UbiCoreStringsBase behind methods of the same name that fill in
 * their placeholder with string.Format, such as the bound in the number-range messages or the text
 * of a client-side message.
 */
namespace Valdera.Kernel.Core
{
	/// <summary>
	/// The core strings that take values.
	/// </summary>
	internal sealed class UbiCoreStrings : UbiCoreStringsBase
	{
		internal static new string NumberMustBeGreaterThanOrEqual(object minValue)
		{
			return string.Format(UbiCoreStringsBase.NumberMustBeGreaterThanOrEqual, minValue);
		}

		internal static new string UbiExceptionClientSideMessage(string message)
		{
			return string.Format(UbiCoreStringsBase.UbiExceptionClientSideMessage, message);
		}

		internal static new string NumberMustBeLowerThanOrEqual(object maxValue)
		{
			return string.Format(UbiCoreStringsBase.NumberMustBeLowerThanOrEqual, maxValue);
		}
	}
}
