/*
 * Identifies a process by id and signature, with an optional HTTP port.
 */
namespace CalneLia.SfaConnector.Models
{
    public class SfaSessionInfo
    {
        public int ProcessId { get; set; }
        public string ProcessSignature { get; set; }
        public int? HttpPort { get; set; }
    }
}
