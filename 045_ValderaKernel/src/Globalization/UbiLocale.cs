/*
 * Represents a locale as a language and a country code and converts to and from culture names such
 * as "fr-FR". Fallback CultureInfo objects are cached in a shared table guarded by its SyncRoot.
 * Equality and hashing use the language and country only.
 */
using System;
using System.Globalization;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Globalization
{
	[Serializable]
	public class UbiLocale : UbiValue
	{
		private static readonly UbiHashtable _cultures = new UbiHashtable();
        /// <summary>
        /// Captured once when the type is initialized, so later changes to the current culture do
        /// not affect DefaultLocale.
        /// </summary>
        private static readonly UbiLocale _defaultLocale = new UbiLocale(CultureInfo.CurrentCulture);
        public static readonly UbiDomain DefaultDomain = UbiDomain.ForType(typeof(UbiLocale));
		private readonly string _language;
		private readonly string _country;

		public UbiLocale(CultureInfo culture)
		{
			_language = culture.TwoLetterISOLanguageName;
			string name = culture.Name;
			// Takes the part after "xx-" as the country: "fr-FR" gives "FR", while "fr", or a name
			// whose third character is not '-', gives "".
			_country = (name.Length > 3) && (name[2] == '-') ? name.Substring(3) : "";
		}

		public UbiLocale(string language, string country)
		{
			_language = language;
			_country = country;
		}

		/// <summary>
		/// The variant is accepted but not stored; Variant always returns "".
		/// </summary>
		public UbiLocale(string language, string country, string variant)
		{
			_language = language;
			_country = country;
		}

		public string Language 
		{ 
			get {return _language;}
		}

		public string Country 
		{ 
			get {return _country;} 
		}

		public string Variant 
		{ 
			get {return "";} 
		}


        public static CultureInfo GetCulture(string language, string country)
		{
			string cultureName = language + "-" + country;
			// Only fallback results are written to the cache, so a name that constructs directly
			// is created again on each call.
			lock(_cultures.SyncRoot)
			{
				CultureInfo result = (CultureInfo)_cultures[cultureName];
				if (result == null)
				{
					try
					{
						result = new CultureInfo(cultureName);
					}
					catch (Exception)
					{
						UbiLog.Warning("UNSUPPORTED_CULTURE", cultureName);
						try
						{
							// Falls back to the specific culture for the language alone, and to
							// English if that also fails.
							result = CultureInfo.CreateSpecificCulture(language);
						}
						catch (Exception)
						{
							// on essaye d'initialiser en anglais dans ce cas
							UbiLog.Warning("UNSUPPORTED_LANGUAGE", language);
							result = CultureInfo.CreateSpecificCulture("en");
						}
						_cultures[cultureName] = result;
					}
				}
				return result;
			}
		}

		public CultureInfo GetCulture()
		{
			return GetCulture(_language, _country);
		}

		/// <summary>
		/// Accepts '_' or '-' as separators: "fr_FR" gives language "fr" and country "FR", and
		/// "en-US-x" gives country "US". A string without a separator returns defaultLocale. A
		/// string too short for a two-letter country, such as "fr-F", throws inside, is logged and
		/// also returns defaultLocale.
		/// </summary>
		public static UbiLocale Parse(string s, UbiLocale defaultLocale)
		{
			try {
			if (String.IsNullOrEmpty(s)) return defaultLocale;
			s = s.Replace('_', '-'); // normalisation
			int n1 = s.IndexOf('-');
			if (n1 < 0) {
				return defaultLocale;
			}
			int n2 = s.IndexOf('-', n1 + 1);
			string language = s.Substring(0, n1);
			string country = null;
			if (n2 > 0) {
				country = s.Substring(n1 + 1, n2 - (n1 + 1));
				string variant = s.Substring(n2);
				return new UbiLocale(language, country, variant);
			}
			else {
				// Without a variant, only the two characters after the separator are used, so
				// "en-USA" gives country "US".
				country = s.Substring(n1 + 1, 2);
				return new UbiLocale(language, country);
			}
			}
			catch (Exception e) {
				UbiLog.Exception(new UbiException(e, "bad locale: "+s));
				return defaultLocale;
			}
		}

		public string CultureName 
		{ 
			get 
			{
				if (_country.Length == 0) return _language;
				return _language + "-" + _country;
			}
		}

		/// <summary>
		/// Always joins with '_', even when the country is empty, giving e.g. "fr_".
		/// </summary>
		public string CompatibilityName
		{
			get { return _language + "_" + _country;}
		}

		public override string ToString()
		{
			return CultureName;
		}

		public override bool Equals(object obj)
		{
			UbiLocale other = obj as UbiLocale;
			if (other == null) return false;
			return _language.Equals(other._language)
				&& _country.Equals(other._country);
		}

		public override int GetHashCode()
		{
			return _language.GetHashCode()
				+ _country.GetHashCode();
		}

		public static UbiLocale DefaultLocale { get { return _defaultLocale; } }
	}
}
