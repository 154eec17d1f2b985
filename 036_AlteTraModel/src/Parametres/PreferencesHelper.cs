using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.Parametres
{
	/// <summary>
	/// Helper to get and set preferences
	/// </summary>
	public static class PreferencesHelper
	{
		/// <summary>
		/// Get individual parameter. Have default parameter if not exists
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="key">Key</param>
		private static IParametresGeneraux GetParameter(IPaieTransactable paieObject, string key)
		{
			// Stored parameters are read only for objects coming from the mapper and outside a
			// transfer; everywhere else the caller's own value wins.
			if (
				paieObject.IsFromMapper && PaieVariablesThread.TypeTraitement != TypeTraitementEnum.EnTransfert)
			{
				return paieObject.MainManager.InfosGlobalesManager.GetParametreGenerauxByKey(paieObject.InstanceId, key,
					paieObject.GetFactory().Name);
			}

			return null;
		}

		/// <summary>
		/// Get bool preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static bool GetBooleanValue(IPaieTransactable paieObject, string propertyName, bool dataAccess)
		{
			// A found parameter whose Valeur is null would throw here, since only the parameter
			// itself is null-checked.
			return GetParameter(paieObject, propertyName)?.Valeur.AsBoolean ?? dataAccess;
		}

		/// <summary>
		/// Get int preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static int GetIntValue(IPaieTransactable paieObject, string propertyName, int dataAccess)
		{
			return GetParameter(paieObject, propertyName)?.Valeur.AsInt32 ?? dataAccess;
		}

		/// <summary>
		/// Get long preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static long GetLongValue(IPaieTransactable paieObject, string propertyName, long dataAccess)
		{
			return GetParameter(paieObject, propertyName)?.Valeur.AsInt64 ?? dataAccess;
		}

		/// <summary>
		/// Get string preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static string GetStringValue(IPaieTransactable paieObject, string propertyName, string dataAccess)
		{
			var param = GetParameter(paieObject, propertyName);
			// A stored null or empty string is returned as is and does not fall back to
			// dataAccess.
			return param != null ? param.Valeur.AsString : dataAccess;
		}

		/// <summary>
		/// Get enum preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static TEnum GetEnumValue<TEnum>(IPaieTransactable paieObject, string propertyName, TEnum dataAccess)
			where TEnum : struct, IComparable, IFormattable, IConvertible
		{
			var param = GetParameter(paieObject, propertyName);
			// The stored Int32 is converted without checking that it names a defined member of
			// TEnum.
			return param != null ? (TEnum)Enum.ToObject(typeof(TEnum), param.Valeur.AsInt32) : dataAccess;
		}

		/// <summary>
		/// Get Guid? preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static System.Guid? GetGuidValue(IPaieTransactable paieObject, string propertyName, System.Guid? dataAccess)
		{
			var param = GetParameter(paieObject, propertyName);
			if (param != null)
			{
				var val = param.Valeur.AsString;
				// An empty stored string means an explicit null Guid; any other text must parse as
				// a Guid or the constructor throws.
				return string.IsNullOrEmpty(val) ? null : new System.Guid(val);
			}
			return dataAccess;
		}

		/// <summary>
		/// Get Guid? preferences. Accorde la priorité à un nouvel IdLegal provenant d'un Json
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="dataAccess">The dataaccess value</param>
		public static System.Guid? GetGuidJsonValue(IPaieTransactable paieObject, string propertyName, System.Guid? dataAccess)
		{
			// For mapper objects, a non-empty incoming Guid takes priority over the stored one; a
			// null or Guid.Empty value falls through to the normal lookup.
			if (paieObject.IsFromMapper && dataAccess != null && dataAccess != System.Guid.Empty)
			{
				return dataAccess;
			}
			else
			{
				return GetGuidValue(paieObject, propertyName, dataAccess);
			}
		}

		/// <summary>
		/// Set bool preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="value">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetBooleanValue(IPaieTransactable paieObject, string propertyName, bool value,
										   Action<bool> setDefaultSetter)
		{
			// Writes go to stored parameters only for mapper objects, otherwise to the caller's
			// setter; unlike reads, a transfer does not change this.
			if (paieObject.IsFromMapper)
			{
				Preferences.SetBooleanValue(paieObject, propertyName, value);
			}
			else
			{
				setDefaultSetter.Invoke(value);
			}
		}

		/// <summary>
		/// Set int preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="value">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetIntValue(IPaieTransactable paieObject, string propertyName, int value,
									   Action<int> setDefaultSetter)
		{
			if (paieObject.IsFromMapper)
			{
				Preferences.SetIntValue(paieObject, propertyName, value);
			}
			else
			{
				setDefaultSetter.Invoke(value);
			}
		}

		/// <summary>
		/// Set long preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="value">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetLongValue(IPaieTransactable paieObject, string propertyName, long value,
			Action<long> setDefaultSetter)
		{
			if (paieObject.IsFromMapper)
			{
				Preferences.SetInt64Value(paieObject, propertyName, value);
			}
			else
			{
				setDefaultSetter.Invoke(value);
			}
		}

		/// <summary>
		/// Set string preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="value">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetStringValue(IPaieTransactable paieObject, string propertyName, string value,
			Action<string> setDefaultSetter)
		{
			if (paieObject.IsFromMapper)
			{
				Preferences.SetStringValue(paieObject, propertyName, value);
			}
			else
			{
				setDefaultSetter.Invoke(value);
			}
		}

		/// <summary>
		/// Set enum preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="enumValue">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetEnumValue(IPaieTransactable paieObject, string propertyName, Enum enumValue,
										Action<Enum> setDefaultSetter)
		{
			if (paieObject.IsFromMapper)
			{
				Preferences.SetEnumValue(paieObject, propertyName, enumValue);
			}
			else
			{
				setDefaultSetter.Invoke(enumValue);
			}
		}

		/// <summary>
		/// Set Guid preferences
		/// </summary>
		/// <param name="paieObject">The object</param>
		/// <param name="propertyName">The preferences key</param>
		/// <param name="value">The preferences value</param>
		/// <param name="setDefaultSetter">Default setter</param>
		public static void SetGuidValue(IPaieTransactable paieObject, string propertyName, System.Guid? value,
			Action<System.Guid?> setDefaultSetter)
		{
			if (paieObject.IsFromMapper)
			{
				Preferences.SetGuidValue(paieObject, propertyName, value);
			}
			else
			{
				setDefaultSetter.Invoke(value);
			}
		}
	}
}
