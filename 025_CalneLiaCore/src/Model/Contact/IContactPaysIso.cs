/*
 * Read-only country record with a record number, country names, ISO 3166-1 codes, independence and
 * retired-name flags, a timestamp and a GUID; ToJsonObject returns it as a Newtonsoft JObject.
 */
using Newtonsoft.Json.Linq;

namespace CalneLia.Core.Model.Contact
{
    public interface IContactPaysIso
    {
        int PayNoEnreg { get; }
        string NomPays { get; }
        string Pays { get; }
        string PayCodePaysISO_3166_1_Alpha_3 { get; }
        string PayCodePaysISO_3166_1_Alpha_4 { get; }
        string PayLibelleISO_3166_1_NomPays { get; }
        string PayNumeroPaysISO_3166_1_Numerique { get; }
        string PayNomPaysFormeLongue { get; }
        bool PayEstIndependant { get; }
        bool PayEstNomPaysRetire { get; }
        string PayTimeStamp { get; }
        string PayGuid { get; }

        JObject ToJsonObject();
    }
}
