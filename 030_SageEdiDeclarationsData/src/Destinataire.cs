/*
 * Describes a declaration's recipient: the company identity inherited from Societe plus its kind,
 * code and contact details. Each recipient kind carries a readable label in a Description
 * attribute.
 */
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;
using System;
using System.ComponentModel;

namespace Sage.Edi.Declarations.Data
{
    /// <summary>
    /// The byte values skip numbers (0x04 then 0x08, 0x09 then 14), so casting an arbitrary byte
    /// such as 5 yields a value with no named member.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TypeDestinataire : byte
    {
        [Description("DGFIP")]
        Dgfip = 0x01,
        [Description("OGA")]
        Oga = 0x02,
        [Description("BANQUE")]
        Banque = 0x03,
        [Description("Banque de France")]
        Bdf = 0x04,
        [Description("Urssaf")]
        DucsUrssaf = 0x08,
        [Description("Portail EDI XBE IBAN")]
        PortailEdi_Xbe_Iban = 0x09,
        [Description("Régime Social des Indépendants")]
        Rsi = 14,
        [Description("DucsAgirc")]
        DucsAgirc = 17,
        [Description("DucsAgirc")]
        DrpMsa = 21,
    }

    public class Destinataire : Societe
    {
        public TypeDestinataire DestinataireType { set; get; }
        public String CodeDestinataire { set; get; }
        public Coordonnees Coordonnees { set; get; }
    }

}
