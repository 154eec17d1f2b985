/*
 * JSON telephone entry tagged "Telephone". From copies the number and maps the phone type id to
 * Nom, leaving Commentaire unset.
 */
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.Models
{
    public class OtherTelephone
    {
        [JsonProperty("classe")]
        public string Classe => "Telephone";

        [JsonProperty("commentaire")]
        public string Commentaire { get; set; }

        [JsonProperty("nom")]
        public string Nom { get; set; }

        [JsonProperty("telephone")]
        public string Telephone { get; set; }

        internal static OtherTelephone From(PhoneNumberModel phone)
        {
            return new OtherTelephone
            {
                Telephone = phone.Number,
                Nom = (phone.PhoneNumberType?.Id).GetNumberTypeName()
            };
        }
    }
}
