/*
 * Declares a master-data resource: its file name, raw text content, resource timestamp and a
 * version string.
 */
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    public interface MasterDataResourceInterface
    {
        string Filename { get; set; }
        string RawData { get; set; }
        UbiTimestamp ResourceTimestamp { get; set; }
        string DsVersion { get; set; }
    }
}
