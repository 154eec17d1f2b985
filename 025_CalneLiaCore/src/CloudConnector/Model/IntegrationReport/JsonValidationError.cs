/*
 * One JSON schema validation failure, giving the property, error kind and text, the line number,
 * the schema title and the offending entry.
 */
namespace CalneLia.Core.CloudConnector.Model.IntegrationReport
{
    public class JsonValidationError
    {
        public string Property { get; set; }

        public string ErrorKind { get; set; }

        public string ErrorDescription { get; set; }

        public int LineNumber { get; set; }

        public string SchemaTitle { get; set; }

        public string EntryName { get; set; }

        public string EntryContent { get; set; }
    }
}
