using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// A reference-data resource kept as a file name, raw text content and a timestamp.
    /// </summary>
    public interface IMasterDataResourceFolder : IPaieTransactable, MasterDataResourceInterface
    {
        /// <summary>
        /// Gets or sets the filename.
        /// </summary>
        /// <value>The filename.</value>
        string Filename { get; set; }

        /// <summary>
        /// Gets or sets the raw data.
        /// </summary>
        /// <value>The raw data.</value>
        string RawData { get; set; }

        /// <summary>
        /// Gets or sets the resource timestamp.
        /// </summary>
        /// <value>The resource timestamp.</value>
        UbiTimestamp ResourceTimestamp { get; set; }

        /// <summary>
        /// Version label kept with the resource data.
        /// </summary>
        string DsVersion { get; set; }
    }
}
