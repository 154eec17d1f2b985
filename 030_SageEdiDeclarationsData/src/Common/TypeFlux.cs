/*
 * Lists the EDI flow kinds as a byte enum; StringEnumConverter writes each member's name to JSON
 * rather than its number.
 */
using Newtonsoft.Json;

namespace Sage.Edi.Declarations.Data.Common
{
    /// <summary>
    /// Liste des types de flux EDI
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum TypeFlux : byte
    {
        EdiDue = 6,
        EdiPaiement = 16,
        EdiRequete = 17,
        EdiTdfc = 1,
        EdiTva = 0,
        EdiDsn = 18,
        EdiIR = 21,
        EdiPart = 22,
        Pas = 23, FPOC = 24,
        /// <summary>
        /// 255 is the largest value the byte underlying type allows.
        /// </summary>
        Bancaire = 255
    }
}
