using System.ComponentModel;
using Newtonsoft.Json;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Classe métier encapsulant les types de destinataires
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TypeDestinataire : byte
    {
        /// <summary>
        /// Values are serialized by name, not number, because of StringEnumConverter; renaming a
        /// member breaks stored JSON.
        /// </summary>
        [Description("DGFIP")] Dgfip = 1,

        /// <summary>
        /// Numbers are not contiguous; missing values must not be reused for other recipients.
        /// </summary>
        [Description("OGA")] Oga = 2,
        [Description("BANQUE")] Banque = 3,
        [Description("Banque de France")] Bdf = 4,
        [Description("Urssaf")] DucsUrssaf = 8,
        [Description("Portail EDI XBE IBAN")] PortailEdi_Xbe_Iban = 9,
        [Description("Régime Social des Indépendants")] Rsi = 14,
        [Description("DucsAgirc")] DucsAgirc = 17,
        /// <summary>
        /// DrpMsa shares the DucsAgirc description, so a description cannot be mapped back to a
        /// single member.
        /// </summary>
        [Description("DucsAgirc")] DrpMsa = 21
    }

    /// <summary>
    /// Classe métier définissant un destinataire
    /// </summary>
    public sealed class Destinataire : Societe
    {
        /// <summary>
        /// Type du destinataire (DGFIP, Oga, etc.)
        /// </summary>
        public TypeDestinataire DestinataireType { get; set; }

        /// <summary>
        /// Code destinataire
        /// </summary>
        public string CodeDestinataire { get; set; }

        /// <summary>
        /// Coordonnées pour les OGA
        /// </summary>
        public Coordonnees Coordonnees { get; set; }
    }
}
