/*
 * Identity of a signed-in user: a cloud id string, a GUID, an email and a name.
 */
using System;

namespace CalneLia.Core.CloudId
{
    public interface ICloudIdentity
    {
        string CloudId { get; }

        Guid SageId { get; }

        string Email { get; }

        string Name { get; }
    }
}
