using System;
using System.Collections.Generic;
using System.Linq;

namespace CalneLia.MireVan.Services.Models
{
    /// <summary>
    /// One node of a company's document tree (GED): a folder or a file on disk, in the archives or in
    /// LinkUp. Folders are read lazily: Initialized tells whether Items has been filled.
    /// </summary>
    public class GedItem
    {
        public string Text { get; set; }
        public GedItemType Type { get; set; }
        public string Path { get; set; }
        public bool ReadOnly { get; set; }
        public bool Initialized { get; set; }
        public DateTime? CreationTime { get; set; }
        public DateTime? LastWriteTime { get; set; }
        public long? Length { get; set; }
        public string Extension { get; set; }
        public Dictionary<string, object> Values { get; set; }
        public List<GedItem> Items { get; set; }
        public GedItem Parent { get; set; }

        /// <summary>
        /// Adds the item unless an item of the same path is already there.
        /// </summary>
        public void TestAndAddItems(GedItem item)
        {
            Items ??= new List<GedItem>();
            if (!Items.Any(i => string.Equals(i.Path, item.Path, StringComparison.OrdinalIgnoreCase)))
            {
                Items.Add(item);
            }
        }

        /// <summary>
        /// Depth in the tree: 0 for a root item, 1 for its children, and so on.
        /// </summary>
        public int GetLevel()
        {
            var level = 0;
            for (var parent = Parent; parent != null; parent = parent.Parent)
            {
                level++;
            }

            return level;
        }
    }

    /// <summary>
    /// A folder template of the GED, applied to companies to create their folders.
    /// </summary>
    public class GedTemplate
    {
        public string Name { get; set; }
        public List<GedTemplateItem> Items { get; set; } = new List<GedTemplateItem>();
    }

    /// <summary>
    /// One folder of a GED template: an application folder, a special folder or a plain folder path.
    /// </summary>
    public class GedTemplateItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public GedTemplateItemType Type { get; set; }
        public List<GedTemplateItem> Items { get; set; } = new List<GedTemplateItem>();
        public GedTemplateItem Parent { get; set; }
        public GedTemplate Owner { get; private set; }

        public void SetOwner(GedTemplate owner)
        {
            Owner = owner;
        }
    }
}

namespace CalneLia.MireVan.Services.Models.Ged
{
    /// <summary>
    /// A document template (file or folder) offered when adding documents to the GED.
    /// </summary>
    public class GedItemTemplate
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
