using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    /// <summary>
    /// An activity sector attached to a contact, identified by its APE code.
    /// </summary>
    public interface IContactActivity
    {
        /// <summary>
        ///     Id de l'objet sur le cloud.
        /// </summary>
        string Id { get; }

        /// <summary>
        ///     Code ape.
        /// </summary>
        string Ape { get; set; }

        /// <summary>
        ///     Les activités.
        /// </summary>
        string Activite { get; set; }

        /// <summary>
        /// Serialises this activity to the JSON shape expected by the web services.
        /// </summary>
        JObject ToJsonObject();
    }
}
