/*
 * Lists batch integration outcomes; explicit values keep each member's number fixed if the members
 * are reordered.
 */
namespace CalneLia.Core.CloudConnector
{
    public enum IntegrationStatus
    {
        Integrated = 0,
        Rejected = 1,
        Partial = 2,
        NotProcessed = 3
    }
}
