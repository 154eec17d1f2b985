/*
 * Lists the GED item templates found directly under a templates directory, reading through an
 * IFileSystem abstraction. The first GetAll call builds the list and caches it. The query methods
 * all filter or sort that cached list, so templates added to disk later are not seen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CalneLia.MireVan.Services.Models.Ged;
using System.IO.Abstractions;

namespace CalneLia.MireVan.Services.Repositories
{
    public class GedItemTemplatesRepository : IReadRepository<GedItemTemplate>
    {
        /// <summary>
        /// Files whose name is exactly this value are left out of the template list. The comparison
        /// is ordinal and case-sensitive.
        /// </summary>
        private const string Estamp = "_estamp_";

        public GedItemTemplatesRepository(IFileSystem fileSystem, string templatesDirectory)
        {
            FileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            TemplatesDirectory = templatesDirectory ?? throw new ArgumentNullException(nameof(templatesDirectory));
        }

        private IFileSystem FileSystem { get; }

        public string TemplatesDirectory { get; }

        private List<GedItemTemplate> Templates { get; set; }

        private void LoadTemplates()
        {
            var directory = FileSystem.DirectoryInfo.FromDirectoryName(TemplatesDirectory);
            // A missing directory leaves the list empty, and that empty list stays cached.
            if (directory.Exists)
            {
                // Only the top level is read, with no recursion into subdirectories. Each
                // subdirectory and each file becomes one template, and subdirectories come first.
                var directoryInfo = directory.GetDirectories();
                foreach (var dirInfo in directoryInfo)
                {
                    var itemTemplate = new GedItemTemplate
                    {
                        Name = dirInfo.Name,
                        Path = dirInfo.FullName,
                    };
                    Templates.Add(itemTemplate);
                }

                foreach (var fileInfo in directory.GetFiles().Where(x => x.Name != Estamp))
                {
                    var itemTemplate = new GedItemTemplate()
                    {
                        Name = fileInfo.Name,
                        Path = fileInfo.FullName,
                    };
                    Templates.Add(itemTemplate);
                }
            }
        }

        public List<GedItemTemplate> GetAll()
        {
            // Templates must be non-null before LoadTemplates runs, because that method adds to
            // it. Creating it here also marks loading as done, so later calls skip the disk.
            if (Templates == null)
            {
                Templates = new List<GedItemTemplate>();
                LoadTemplates();
            }

            return Templates;
        }

        public List<GedItemTemplate> FindBy(Expression<Func<GedItemTemplate, bool>> predicate)
        {
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        public List<GedItemTemplate> FindOrderedBy<TKey>(Expression<Func<GedItemTemplate, bool>> predicate, Expression<Func<GedItemTemplate, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        public GedItemTemplate GetFirstOrDefault(Expression<Func<GedItemTemplate, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }
    }
}
