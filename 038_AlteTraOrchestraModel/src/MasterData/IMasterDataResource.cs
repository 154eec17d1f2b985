/*
 * Declares a master-data resource: a file name, raw content held as a string, a timestamp and a
 * version string, together with the shared transactable members.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Dossier;
using AlteTra.Orchestra.Model.Main;

namespace AlteTra.Orchestra.Model.MasterData
{
    public interface IMasterDataResource : IPaieOrchestraTransactable, MasterDataResourceInterface
    {
        string Filename { get; set; }
        string RawData { get; set; }
        UbiTimestamp ResourceTimestamp { get; set; }
        string DsVersion { get; set; }
    }
}
