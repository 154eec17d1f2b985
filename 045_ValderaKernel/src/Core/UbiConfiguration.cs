using Sage.Common.Tools.Configuration;

namespace Valdera.Kernel.Core
{
	/// <summary>
	/// The kernel's access to the program's settings (SctConfiguration), also offered as the
	/// configuration service of the main managers' container.
	/// </summary>
	public class UbiConfiguration : ISctConfigurationService
	{
		/// <summary>
		/// The value of the key, or defValue when the key is missing.
		/// </summary>
		public static string GetStringValue(string key, string defValue)
		{
			return SctConfiguration.GetStringValue(key, defValue);
		}

		/// <summary>
		/// Same, and when mandatory a missing key is an error.
		/// </summary>
		public static string GetStringValue(string key, string defValue, bool mandatory)
		{
			string value = SctConfiguration.GetStringValue(key, null);
			if (value == null && mandatory)
				throw new UbiException(string.Format(UbiCoreStringsBase.ConfigurationPropertyMissing, key));
			return value ?? defValue;
		}

		public static int GetIntValue(string key, int defValue)
		{
			return SctConfiguration.GetIntValue(key, defValue);
		}

		public static bool GetBooleanValue(string key, bool defValue)
		{
			return SctConfiguration.GetBooleanValue(key, defValue);
		}

		/// <summary>
		/// Base of the static holders of settings: InitConfig reads them when the holder is built.
		/// </summary>
		public abstract class AbstractConfigContainer
		{
			protected AbstractConfigContainer()
			{
				InitConfig();
			}

			protected abstract void InitConfig();
		}
	}
}
