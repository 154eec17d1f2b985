/*
 * Lazily creates one shared DicoCloudConnectorResults on the first call and returns that same
 * instance on every later call.
 */
namespace CalneLia.Core.Services
{
    public static class RefDicoCloudConnectorResults
    {
        private static DicoCloudConnectorResults DicoCloudConnectorResults { get; set; }
        public static DicoCloudConnectorResults GetDicoCloudConnectorResults()
        {
            if (DicoCloudConnectorResults == null)
                DicoCloudConnectorResults = new DicoCloudConnectorResults();

            return DicoCloudConnectorResults;
        }
    }
}
