/*
 * Lazily builds, per thread, an fr-FR culture without user overrides, with short date pattern
 * ddMMyyyy and a dot as decimal separator.
 */
using System.Globalization;

namespace AlteTra.CalculsDADSU.Cahier
{
    public class CultureInfoHelper
    {
        /// <summary>
        /// Each thread starts with null and builds its own copy.
        /// </summary>
        [System.ThreadStatic]
        private static CultureInfo _cultureInfo;

        public static CultureInfo DadsuCultureInfo
        {
            get
            {
                if (_cultureInfo == null)
                {
                    _cultureInfo = new CultureInfo("fr-FR", false);
                    _cultureInfo.DateTimeFormat.ShortDatePattern = "ddMMyyyy";
                    _cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
                }

                return _cultureInfo;
            }
        }
    }
}
