/*
 * Settings read once by SbcAuthenticationManager when it creates its CloudId client.
 */
namespace CalneLia.BusinessCloud.Common.OAuth2
{
  public class SbcConfig
  {
    public string Environment { get; set; }

    public bool DaemonMode { get; set; } = false;

    public string CloudIdStoragePartition { get; set; }

    public string CloudIdStorageLocation { get; set; }
  }
}
