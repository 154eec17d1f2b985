using System.Linq;
using System.Text.RegularExpressions;

namespace CalneLia.SfaConnector.FolderManagement
{
    /// <summary>
    /// Converts between the split address of a folder (number, repetition index such as "B" or "bis",
    /// street) and the single address line of the cloud.
    /// </summary>
    internal static class GeErmAddressConverter
    {
        private static readonly Regex AddressLine = new Regex(@"^\s*(?<number>\d+)?\s*(?:(?<bister>bis|ter|quater|quinquies|[btqc])(?=\s|,|$))?[\s,]*(?<street>.*?)\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// The parts that are not empty, joined by spaces: "12", "B", "rue des Lilas" give "12 B rue des Lilas".
        /// </summary>
        public static string CalculateAddress(string number, string bister, string address)
        {
            return string.Join(" ", new[] { number, bister, address }.Where(p => !string.IsNullOrWhiteSpace(p)).Select(p => p.Trim()));
        }

        /// <summary>
        /// Splits an address line into its number, repetition index and street: "12 B rue des Lilas" gives
        /// (12, "B", "rue des Lilas"); a line without a number gives (null, null, line).
        /// </summary>
        public static (int? houseNumber, string typeOfRoad, string street) TryExtractAddressValues(string addressLine)
        {
            if (string.IsNullOrWhiteSpace(addressLine))
            {
                return (null, null, addressLine);
            }

            var match = AddressLine.Match(addressLine);
            if (!match.Groups["number"].Success)
            {
                return (null, null, addressLine.Trim());
            }

            var number = int.TryParse(match.Groups["number"].Value, out var n) ? n : (int?)null;
            var bister = match.Groups["bister"].Success ? match.Groups["bister"].Value : null;
            return (number, bister, match.Groups["street"].Value);
        }
    }
}
