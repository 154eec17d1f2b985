/*
 * Postal address model whose first line is computed rather than stored.
 */
namespace CalneLia.SfaConnector.Models
{
    public class Address
    {
        public string HouseNumber { get; set; }

        public string TypeOfRoad { get; set; }
        /// <summary>
        /// With HouseNumber "12" and TypeOfRoad "rue Haute" this yields "12 rue Haute"; with an
        /// empty or null HouseNumber it yields TypeOfRoad alone.
        /// </summary>
        public string Address1
        {
            get
            {
                if (!string.IsNullOrEmpty(HouseNumber))
                {
                    return $"{HouseNumber} {TypeOfRoad}";
                }

                return TypeOfRoad;
            }
        }
        public string Address2 { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }
    }
}
