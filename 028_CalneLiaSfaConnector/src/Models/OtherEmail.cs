/*
 * JSON email entry tagged "Email". From copies the address and maps the email type id to Nom,
 * leaving Commentaire unset.
 */
using Newtonsoft.Json;
using CalneLia.BusinessCloud.Erm.Models;
using CalneLia.SfaConnector.Migration.Folder.Extensions;

namespace CalneLia.SfaConnector.Models
{
    public class OtherEmail
    {

        [JsonProperty("classe")]
        public string Classe => "Email";

        [JsonProperty("commentaire")]
        public string Commentaire { get; set; }

        [JsonProperty("nom")]
        public string Nom { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        internal static OtherEmail From(EmailAddressModel email)
        {
            return new OtherEmail
            {
                Email = email.EmailAddress,
                Nom = (email.EmailType?.Id).GetEmailTypeTypeName()
            };
        }
    }
}
