using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Parametres
{
	/// <summary>
	/// Parametrage property helper
	/// </summary>
	public static class Preferences
	{
		/// <summary>
		/// Get int settings of an object
		/// </summary>
		/// <param name="paieObject">Paie object</param>
		/// <param name="key">Parameter key</param>
		public static int GetIntValue(IPaieTransactable paieObject, string key)
		{
			// A missing parameter and a parameter with a null value both read as 0, so a stored 0
			// cannot be told apart from no setting.
			IParametresGeneraux parameter = GetParameter(paieObject, key);
			int? num;
			if (parameter == null)
			{
				num = null;
			}
			else
			{
				UbiVariant valeur = parameter.Valeur;
				num = ((valeur != null) ? new int?(valeur.AsInt32) : null);
			}
			return num ?? 0;
		}

		/// <summary>
		/// Get string settings of an object
		/// </summary>
		/// <param name="paieObject">Paie object</param>
		/// <param name="key">Parameter key</param>
		public static string GetStringValue(IPaieTransactable paieObject, string key)
		{
			// Unlike GetIntValue there is no fallback here: a missing parameter or a null value
			// returns null.
			IParametresGeneraux parameter = GetParameter(paieObject, key);
			string text;
			if (parameter == null)
			{
				text = null;
			}
			else
			{
				UbiVariant valeur = parameter.Valeur;
				text = ((valeur != null) ? valeur.AsString : null);
			}
			string result = text;

			return result;
		}

		/// <summary>
		/// Get the parameter data
		/// </summary>
		/// <param name="paieObject">Paie object</param>
		/// <param name="key">Parameter key</param>
		public static IParametresGeneraux GetParameter(IPaieTransactable paieObject, string key)
		{
			// Parameters are keyed by the object's InstanceId, the key and the factory name, so
			// two object types sharing an id never see each other's settings.
			return paieObject.MainManager.InfosGlobalesManager.GetParametreGenerauxByKey(
					   paieObject.InstanceId, key, paieObject.GetFactory().Name);
		}

		/// <summary>
		/// Set a boolean value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="value">True or false</param>
		public static void SetBooleanValue(IPaieTransactable paieObject, string key, bool value)
		{
			// The numeric argument is the value's domain id; it matches the ids tested in
			// IsADefaultValue (0 boolean, 2 decimal, 3 int, 4 string, 8 int64).
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 0L, value));
		}

		/// <summary>
		/// Set a string value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="value">The value</param>
		public static void SetStringValue(IPaieTransactable paieObject, string key, string value)
		{
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 4L, value));
		}

		/// <summary>
		/// Set an int value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="value">The value</param>
		public static void SetIntValue(IPaieTransactable paieObject, string key, int value)
		{
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 3L, value));
		}

		/// <summary>
		/// Set an int64 value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="value">The value</param>
		public static void SetInt64Value(IPaieTransactable paieObject, string key, long value)
		{
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 8L, value));
		}

		/// <summary>
		/// Set a GUID value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="value">The value</param>
		public static void SetGuidValue(IPaieTransactable paieObject, string key, System.Guid? value)
		{
			// Guids are stored as strings in the string domain; null is kept as a null string,
			// which GetGuidValue reads back as null.
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 4L, value == null ? null : value.ToString()));
		}

		/// <summary>
		/// Set an enum value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="enumValue">The enum value</param>
		public static void SetEnumValue(IPaieTransactable paieObject, string key, System.Enum enumValue)
		{
			// Enums are stored as their Int32 value in the int domain, so renumbering enum members
			// changes the meaning of stored settings.
			SetParameter(paieObject, key, new UbiVariant(paieObject.MainManager, 3L, System.Convert.ToInt32(enumValue)));
		}

		/// <summary>
		/// Set a preference value
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Parameter key</param>
		/// <param name="variant">Value</param>
		private static void SetParameter(IPaieTransactable paieObject, string key, UbiVariant variant)
		{
			// Creates the parameter on first write and fills in the same three lookup fields
			// GetParameter uses, so later reads find it.
			IParametresGeneraux parameter = GetParameter(paieObject, key);
			if (parameter == null)
			{
				parameter = paieObject.MainManager.InfosGlobalesManager.CreateParametresGeneraux();
				parameter.Key = key;
				parameter.TypeFactory = paieObject.GetFactory().Name;
				parameter.IdElement = paieObject.InstanceId;
				parameter.Valeur = variant;
			}
			else
			{
				parameter.Valeur = variant;
			}
		}

		/// <summary>
		/// Delete parameters of an object
		/// </summary>
		/// <param name="paieObject">Paie object</param>
		public static void DeleteObjectSettings(IPaieTransactable paieObject)
		{
			// Removes every parameter stored for this object across all keys, matched by its
			// InstanceId and factory name.
			var objectSettings = paieObject.MainManager.InfosGlobalesManager.GetParametreGenerauxByIdElement(paieObject.InstanceId,
				paieObject.GetFactory().Name);
			objectSettings.Delete();
		}
	}
}
