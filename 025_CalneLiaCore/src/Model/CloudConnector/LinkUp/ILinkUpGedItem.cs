/*
 * A node in a document tree. Directories hold child nodes in Items, while creation time, last
 * write time and length are nullable, alongside a MIME type string.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Model.CloudConnector.LinkUp
{
    public interface ILinkUpGedItem
    {
        string Id { get; set; }

        string Text { get; set; }

        bool IsDirectory { get; set; }

        List<ILinkUpGedItem> Items { get; set; }

        DateTime? CreationTime { get; set; }

        DateTime? LastWriteTime { get; set; }

        long? Length { get; set; }

        string MimeType { get; set; }
    }
}
