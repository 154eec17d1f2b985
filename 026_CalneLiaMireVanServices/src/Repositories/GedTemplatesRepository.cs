using CalneLia.MireVan.Services.Models;
using CalneLia.MireVan.Services.Serializers;
using System.IO.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CalneLia.MireVan.Services.Repositories
{
    /// <summary>
    /// Provide access to templates of <seealso cref="GedTemplate"/>
    /// </summary>
    public class GedTemplatesRepository : IReadRepository<GedTemplate>
    {
        /// <summary>
        /// Creates a new instance of <see cref="GedTemplatesRepository"/>
        /// </summary>
        /// <param name="fileSystem">Abstraction wrapper for all file system operations</param>
        /// <param name="templatesDirectory">Directory containing templates</param>
        /// <param name="isLocalRepository">Local repository or Global one</param>
        public GedTemplatesRepository(IFileSystem fileSystem, string templatesDirectory, bool isLocalRepository)
        {
            // A null file system or directory throws here, before any loading is attempted.
            FileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            TemplatesDirectory = templatesDirectory ?? throw new ArgumentNullException(nameof(templatesDirectory));
            IsLocalRepository = isLocalRepository;
            Templates = new List<GedTemplate>();
            // Templates are read once at construction; later file changes on disk are not seen
            // until a new repository is built.
            LoadTemplates();
        }

        /// <summary>
        /// Wrapper abstraction to help mock for unit tests frameworks
        /// </summary>
        private IFileSystem FileSystem { get; }
        /// <summary>
        /// Directory containing templates
        /// </summary>
        public string TemplatesDirectory { get; }
        /// <summary>
        /// Templates in memory
        /// </summary>
        private List<GedTemplate> Templates { get; }
        /// <summary>
        /// flag to know if this repository is local or global
        /// </summary>
        private bool IsLocalRepository { get; }

        /// <summary>
        /// Loads templates from user directory
        /// </summary>
        private void LoadTemplates()
        {
            var directoryInfo = FileSystem.DirectoryInfo.FromDirectoryName(TemplatesDirectory);
            // A missing directory is not an error: the repository simply starts empty.
            if (directoryInfo.Exists)
            {
                // Only files ending in .modele.xml are templates; companion .listedossiers.txt
                // files are ignored here.
                var files = directoryInfo.GetFiles("*.modele.xml");
                var serializer = new GedTemplateSerializer(FileSystem);
                foreach (var file in files)
                {
                    var template = serializer.Load(file.FullName);
                    // Files the serializer cannot load come back as null and are skipped rather
                    // than failing the whole load.
                    if (template != null)
                    {
                        // Rename template from file name because template object name could have been modified by directory sharing for instance
                        template.Name = GetTemplateNameFromFileName(file.Name);
                        Templates.Add(template);
                    }
                }
            }
        }

        /// <summary>
        /// Get template name from file name by removing .modele.xml
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns>Template name from file name</returns>
        private string GetTemplateNameFromFileName(string fileName)
        {
            // The name is lower-cased, so "Bilan.MODELE.xml" gives "bilan". The index is searched
            // in the original casing, so an upper-case extension is not found, IndexOf returns -1
            // and Substring throws.
            return fileName.ToLower().Substring(0, fileName.IndexOf(".modele.xml".ToLower()));
        }

        /// <summary>
        /// Gets all templates
        /// </summary>
        /// <returns>Matching templates</returns>
        public List<GedTemplate> GetAll()
        {
            // This returns the live internal list, not a copy, so a caller's changes to it change
            // the repository's contents.
            return Templates;
        }

        /// <summary>
        /// Finds templates based on predicate
        /// </summary>
        /// <param name="predicate">Predicate to find templates</param>
        /// <returns>Matching templates</returns>
        public List<GedTemplate> FindBy(Expression<Func<GedTemplate, bool>> predicate)
        {
            return GetAll().AsQueryable().Where(predicate).ToList();
        }

        /// <summary>
        /// Finds templates based on predicate ordering them by <paramref name="orderByExpression"/>
        /// </summary>
        /// <typeparam name="TKey">Type of key to order results</typeparam>
        /// <param name="predicate">Predicate to find templates</param>
        /// <param name="orderByExpression">Expression to order templates found</param>
        /// <returns>Matching templates</returns>
        public List<GedTemplate> FindOrderedBy<TKey>(Expression<Func<GedTemplate, bool>> predicate, Expression<Func<GedTemplate, TKey>> orderByExpression)
        {
            return GetAll().AsQueryable().Where(predicate).OrderBy(orderByExpression).ToList();
        }

        /// <summary>
        /// Find templates based on predicate and select the first one
        /// </summary>
        /// <param name="predicate">Predicate to find templates</param>
        /// <returns>First element of matching templates or default element if there's no match</returns>
        public GedTemplate GetFirstOrDefault(Expression<Func<GedTemplate, bool>> predicate)
        {
            return GetAll().AsQueryable().FirstOrDefault(predicate);
        }

        /// <summary>
        /// Deletes a template
        /// </summary>
        /// <param name="template">Template to delete</param>
        public void Delete(GedTemplate template)
        {
            // Only a local repository may change files; a global one is read-only for Delete,
            // Insert and Update.
            if (!IsLocalRepository)
            {
                throw new NotSupportedException("Delete operation is not supported on global repository");
            }

            // Deletes template file
            var path = FileSystem.Path.Combine(TemplatesDirectory, template.Name + ".modele.xml");
            var templatefileInfo = FileSystem.FileInfo.FromFileName(path);
            // The return value of DeleteFile is ignored, so a file that could not be deleted still
            // leaves the template removed from memory below.
            DeleteFile(templatefileInfo);

            // Deletes template files associated
            var templateFileListPath = FileSystem.Path.Combine(TemplatesDirectory, template.Name + ".listedossiers.txt");
            var templateFileListInfo = FileSystem.FileInfo.FromFileName(templateFileListPath);
            // The folder list shares the template's name, so "bilan" removes both bilan.modele.xml
            // and bilan.listedossiers.txt.
            DeleteFile(templateFileListInfo);

            // Matching is by name, so every in-memory entry with that name is removed, including
            // duplicates.
            Templates.RemoveAll(t => t.Name == template.Name);
        }

        /// <summary>
        /// Inserts a template
        /// </summary>
        /// <param name="template">Template to insert</param>
        public void Insert(GedTemplate template)
        {
            if (!IsLocalRepository)
            {
                throw new NotSupportedException("Insert operation is not supported on global repository");
            }

            // Save template
            SaveTemplate(template);
            // Nothing checks for an existing name, so inserting twice adds two entries pointing at
            // the same file.
            Templates.Add(template);
        }

        /// <summary>
        /// Updates a template
        /// </summary>
        /// <param name="template">Template to update</param>
        public void Update(GedTemplate template)
        {
            if (!IsLocalRepository)
            {
                throw new NotSupportedException("Update operation is not supported on global repository");
            }
            // Save template
            SaveTemplate(template);
            // Matching is by name; a template that is not yet in memory is saved to disk but not
            // added to the list.
            var index = Templates.FindIndex(t => t.Name == template.Name);
            if (index >= 0)
            {
                Templates[index] = template;
            }
        }

        /// <summary>
        /// Saves a template
        /// </summary>
        /// <param name="template">Template to save</param>
        private void SaveTemplate(GedTemplate template)
        {
            // The file name comes from the template name, so renaming a template writes a new file
            // and leaves the old one on disk.
            var path = FileSystem.Path.Combine(TemplatesDirectory, template.Name + ".modele.xml");
            var serializer = new GedTemplateSerializer(FileSystem);
            serializer.Save(template, path);
        }

        /// <summary>
        /// Try to delete a file
        /// </summary>
        /// <param name="fileInfo">file info of file to delete</param>
        private bool DeleteFile(IFileInfo fileInfo)
        {
            // Refresh clears any cached state so that Exists and Attributes reflect the disk at
            // this moment.
            fileInfo.Refresh();
            if (!fileInfo.Exists)
            {
                // A file that is already gone counts as a successful delete.
                return true;
            }
            // The read-only flag is cleared first because deleting a read-only file throws.
            if ((fileInfo.Attributes & System.IO.FileAttributes.ReadOnly) != 0)
            {
                try
                {
                    fileInfo.Attributes = fileInfo.Attributes & ~System.IO.FileAttributes.ReadOnly;
                }
                catch
                {
                    // Any failure is reported as false rather than thrown, so that deleting one
                    // file never stops the other delete.
                    return false;
                }
            }
            try
            {
                fileInfo.Delete();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
