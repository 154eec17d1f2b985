/*
 * Base for the details of one integrated item: it stores the item id, and each subclass must
 * supply its own text rendering.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    // base objet
    public abstract class AbstractIntegratedDetails
    {
        public abstract string ToString();

        protected AbstractIntegratedDetails(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }
}
