/*
 * Lists update actions with fixed numbers 0 to 3, Upsert being 3.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public enum UpdateAction
    {
        Add = 0,
        Update = 1,
        Delete = 2,
        Upsert = 3
    }
}
