/*
 * An option pairing an ApplicationOptionsKeysEnum key with an untyped object value.
 */
using CalneLia.Core.CloudConnector;

namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplicationOption
    {
        ApplicationOptionsKeysEnum Key { get; set; }

        object Value { get; set; }
    }
}
