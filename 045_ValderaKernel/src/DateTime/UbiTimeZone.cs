using System;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.DateTime
{
	/// <summary>
	/// A time zone, over the system's TimeZoneInfo.
	/// </summary>
	[Serializable]
	public sealed class UbiTimeZone : UbiObject
	{
		public static readonly UbiTimeZone UTC_TIME_ZONE = new UbiTimeZone(TimeZoneInfo.Utc);

		private readonly TimeZoneInfo _info;

		private UbiTimeZone(TimeZoneInfo info)
		{
			_info = info;
		}

		public static UbiTimeZone CurrentTimeZone => UbiCurrentThread.TimeZone ?? new UbiTimeZone(TimeZoneInfo.Local);

		/// <summary>
		/// Finds a zone by its system id; "UTC" (or "GMT") gives the UTC zone.
		/// </summary>
		public static UbiTimeZone GetTimeZone(string id)
		{
			if (string.Equals(id, "UTC", StringComparison.OrdinalIgnoreCase) || string.Equals(id, "GMT", StringComparison.OrdinalIgnoreCase))
				return UTC_TIME_ZONE;
			return new UbiTimeZone(TimeZoneInfo.FindSystemTimeZoneById(id));
		}

		public string Id => _info.Id;

		public TimeSpan GetUtcOffset(System.DateTime dt)
		{
			return _info.GetUtcOffset(dt);
		}

		public override string ToString()
		{
			return _info.Id;
		}
	}
}
