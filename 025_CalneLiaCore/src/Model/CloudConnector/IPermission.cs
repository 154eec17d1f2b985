/*
 * A permission entry with a GUID id, a name, a description and a type string.
 */
using System;

namespace CalneLia.Core.Model.CloudConnector
{
    public interface IPermission
    {
        Guid Id { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string Type { get; set; }
    }
}
