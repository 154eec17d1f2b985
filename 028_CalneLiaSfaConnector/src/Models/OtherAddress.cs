/*
 * Serializable address entry, written with the JSON names in its attributes and a fixed "Adresse"
 * class tag. From expands one ERM address model into one entry per address type, skipping the
 * single type id excluded by the filter.
 */
using System.Linq;
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.SfaConnector.FolderManagement;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.Models
{
    public class OtherAddress
    {
        [JsonProperty("classe")]
        public string Classe => "Adresse";

        [JsonProperty("codePostal")]
        public string CodePostal { get; set; }

        [JsonProperty("adresse1")]
        public string Adresse1 { get; set; }

        [JsonProperty("adresse2")]
        public string Adresse2 { get; set; }

        [JsonProperty("ville")]
        public string Ville { get; set; }

        [JsonProperty("numero")]
        public string Numero { get; set; }

        [JsonProperty("adresse3")]
        public string Adresse3 { get; set; }

        [JsonProperty("bister")]
        public string Bister { get; set; }

        [JsonProperty("nom")]
        public string Nom { get; set; }

        /// <summary>
        /// Every kept type yields an entry with the same address fields, and only Nom differs. For
        /// example, three types of which one is the excluded id give two entries. A model with no
        /// types gives an empty array.
        /// </summary>
        internal static OtherAddress[] From(AddressModel address)
        {
            var newAddresses = address.AddressTypes
                .Where(x => x.Id != "bdb20625-53dd-82d6-aed1-8c89c8f25877")
                .Select(addressType =>
                {
                    // The first address line is split again for each kept type into house number,
                    // road type and street. A null house number leaves Numero null.
                    var (houseNumber, typeOfRoad, street) = GeErmAddressConverter.TryExtractAddressValues(address.AddressLine1);
                    return new OtherAddress
                    {
                        Adresse1 = street,
                        Bister = typeOfRoad,
                        Numero = houseNumber?.ToString(),
                        Adresse2 = address.AddressLine2,
                        Ville = address.City,
                        CodePostal = address.PostCode,
                        Nom = addressType.Id.GetAddressTypeName()
                    };
                });

            return newAddresses.ToArray();
        }
    }
}
