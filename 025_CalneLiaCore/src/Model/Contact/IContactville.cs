using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// A town reference entry, joining an INSEE code to a postal code and a town name.
    /// </summary>
    public interface IContactVille
    {
        /// <summary>
        /// Le code insee de la ville.
        /// </summary>
        string CodeInsee { get; }

        /// <summary>
        /// Le code postal de la ville.
        /// </summary>
        string CodePostal { get; }

        /// <summary>
        /// Le nom de la ville.
        /// </summary>
        string Ville { get; }

        /// <summary>
        /// Serialises this town entry to the JSON shape expected by the web services.
        /// </summary>
        JObject ToJsonObject();
    }
}
