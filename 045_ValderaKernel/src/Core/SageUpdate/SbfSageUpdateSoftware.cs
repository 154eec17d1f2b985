/*
 * Wraps one update returned by the update client for callers of the update service. Most
 * properties read straight through to the wrapped object, while FileName and Parameters can be set
 * so InstallUpdates builds its cmd line from them.
 */
using Sage.Ssdp.Security.Client;

namespace Valdera.Kernel.Core.SageUpdate
{
  public class SbfSageUpdateSoftware
  {
    private readonly ISoftwareUpdate _softwareUpdate;

    internal SbfSageUpdateSoftware(ISoftwareUpdate softwareUpdate)
    {
      _softwareUpdate = softwareUpdate;
      // FileName is copied once, so changing it here does not change the wrapped update, and
      // InstallUpdates uses this copy.
      FileName = softwareUpdate.FileName;
    }

    internal ISoftwareUpdate SoftwareUpdate => _softwareUpdate;

    public string BundleName => _softwareUpdate.BundleName;

    public string Description => _softwareUpdate.Description;

    public long FileLength => _softwareUpdate.FileLength;

    public string FileName { get; set; }

    public string FriendlyName => _softwareUpdate.FriendlyName;

    public string MimeType => _softwareUpdate.MimeType;

    public string ProductId => _softwareUpdate.ProductId;

    public string UpdateId => _softwareUpdate.UpdateId;

    public string UpdateTypeId => _softwareUpdate.UpdateTypeId;

    public string VersionId => _softwareUpdate.VersionId;

    /// <summary>
    /// Starts null; InstallUpdates adds it after the quoted file name only when it is not empty.
    /// </summary>
    public string Parameters { get; set; }
  }
}
