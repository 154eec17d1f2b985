namespace Valdera.Kernel.DateTime
{
	/// <summary>
	/// Conversions between the kernel date and the .NET nullable date, called on the value itself.
	/// </summary>
	public static class UbiDateExtensions
	{
		public static System.DateTime? ToNullableDateTime(this UbiDate date)
		{
			return UbiDate.ToNullableDateTime(date);
		}

		public static UbiDate FromNullableDateTime(this System.DateTime? date)
		{
			return UbiDate.FromNullableDateTime(date);
		}

		public static string ToEditString(this UbiDate date)
		{
			return UbiDate.ToEditString(date);
		}
	}
}
