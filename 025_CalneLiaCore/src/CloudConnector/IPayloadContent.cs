/*
 * Describes one content part of a payload: name, format, schema and binding.
 */
namespace CalneLia.Core.CloudConnector
{
    public interface IPayloadContent
    {
        string Name { get; set; }
        string Format { get; set; }
        string Schema { get; set; }
        string Binding { get; set; }
    }
}
