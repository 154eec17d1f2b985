/*
 * Removes all whitespace from the input and accepts it only if the result passes the IsSiret
 * check. Null, blank or failing input returns false with an empty out value.
 */
using CalneLia.Kernel.Core.Validators;
using System;
using System.Text.RegularExpressions;

namespace CalneLia.SfaConnector.FolderManagement
{
    internal static class GeErmSiretConverter
    {
        public static bool TryGetValidSiret(string siretGe, out string value)
        {
            value = string.Empty;

            if (string.IsNullOrWhiteSpace(siretGe))
            {
                return false;
            }

            var siretText = Regex.Replace(siretGe, @"\s+", string.Empty);

            if (siretText.IsSiret(true))
            {
                value = siretText;
                return true;
            }

            return false;
        }
    }
}
