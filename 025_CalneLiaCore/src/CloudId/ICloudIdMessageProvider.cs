/*
 * A single hook for reporting that a required runtime component is missing.
 */
namespace CalneLia.Core.CloudId
{
    public interface ICloudIdMessageProvider
    {
        void NotifyWebView2RuntimeMissing();
    }
}
