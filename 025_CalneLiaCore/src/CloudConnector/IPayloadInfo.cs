/*
 * Describes generated payloads by name and content type, paired either with a stream-flush flag or
 * with the payload bytes.
 */
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadInfo
    {
        string Name { get; set; }
        string ContentType { get; set; }
    }

    public interface IPayLoadInfoValue
    {
        IPayloadInfo PayloadInfo { get; set; }
        bool IsMemoryStreamFlushed { get; set; }
    }

    public interface IPayLoadInfoContent
    {
        IPayloadInfo PayloadInfo { get; set; }
        byte[] Content { get; set; }
    }
}
