/*
 * Turns two-letter ISO codes into localized country and language names; the abstract class only
 * forwards to the sealed one, which reads them from one shared resource manager.
 */
using System.Resources;
using Valdera.Kernel.Collections;

namespace Valdera.Kernel.Globalization
{
    public abstract class UbiGlobalizationStringsPublic
    {
		#region Public Static Methods

		public static string CountryName(string iso2)
        {
            return UbiGlobalizationStrings.CountryName(iso2);
        }
        public static string LanguageName(string iso2)
        {
            return UbiGlobalizationStrings.LanguageName(iso2);
        }

        #endregion
    }

    public sealed class UbiGlobalizationStrings :  UbiGlobalizationStringsBase
    {
        #region Private Members

        private static readonly ResourceManager _resourceManager = new ResourceManager(typeof(UbiGlobalizationStringsBase));

        #endregion

        #region Private Static Methods

        private static string GetLocalizedResource(string name)
		{
			string message = _resourceManager.GetString(name);
			// An absent resource yields the key itself, such as "CountryXX", so callers never get
			// null.
			if (message == null)
			{
				message = name;
			}
			return message;
		}

		#endregion

        #region Public Static Methods

        public static string CountryName(string iso2)
        {
            // Upper-casing maps "fr" and "FR" to the same key "CountryFR"; a null code throws
            // here.
            return GetLocalizedResource("Country" + iso2.ToUpper());
        }
        public static string LanguageName(string iso2)
        {
            return GetLocalizedResource("Language" + iso2.ToUpper());
        }

        #endregion
    }
}
