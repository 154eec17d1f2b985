/*
 * Common header for an accounting resource: title, update time, uuid and key.
 */
using System;

namespace CalneLia.Core.SharedAccounting
{
    public interface IAccountingObject
    {
        string Title { get; set; }
        DateTime Updated { get; set; }
        Guid Uuid { get; set; }
        string Key { get; set; }
    }
}
