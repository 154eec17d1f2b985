/*
 * Feed envelope holding a title, updated text, resource kind and contract version around a list of
 * accounting objects.
 */
using System.Collections.Generic;

namespace CalneLia.Core.SharedAccounting
{
    public interface IAccountingFeed
    {
        string Title { get; set; }
        string Updated { get; set; }
        string ResourceKind { get; set; }
        string ContractVersion { get; set; }
        List<IAccountingObject> Resources { get; set; }
    }
}
