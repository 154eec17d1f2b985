/*
 * Reads and writes a GED template as an XML tree. Each element becomes a GedTemplateItem: known
 * application-folder names and the exercice name map to fixed display texts, and repertoire
 * elements become folders named by their chemin attribute. Deserialization recurses through the
 * children, linking each child to its parent and each top-level item to the template, and
 * serialization walks the same tree back to elements. Display texts are not written, since loading
 * derives them again from the names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CalneLia.MireVan.Services.Models;
using System.IO.Abstractions;

namespace CalneLia.MireVan.Services.Serializers
{
    public class GedTemplateSerializer
    {
        public GedTemplateSerializer(IFileSystem fileSystem)
        {
            FileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
            // Maps element names to the display texts shown for application folders. A name found
            // here gives an AppFolder item.
            AppFolders = new Dictionary<string, string>
            {
                ["dp"] = "Dossier permanent",
                ["compta"] = "Comptabilité",
                ["immos"] = "Investissements et financements",
                ["paye"] = "Gestion du personnel",
                ["paye2"] = "Production sociale",
                ["conseil"] = "Missions de conseil",
                ["budget"] = "Budgets et Plannings",
                ["revision"] = "Révision",
            };

            // Names here give SpecialFolder items. This check runs after the AppFolders one, so a
            // name present in both would become a SpecialFolder.
            SpecialFolders = new Dictionary<string, string>
            {
                ["exercice"] = "Exercice",
            };
        }

        private IFileSystem FileSystem { get; }

        private Dictionary<string, string> AppFolders { get; }

        private Dictionary<string, string> SpecialFolders { get; }

        public GedTemplate Load(string fileName)
        {
            if (!FileSystem.File.Exists(fileName))
                return null;

            var xml = XElement.Load(fileName);

            return Deserialize(xml);
        }

        private GedTemplate Deserialize(XElement element)
        {
            // The root is checked by local name only, so the namespace written by Serialize does
            // not matter when reading.
            if (element == null || element.Name.LocalName != "xml")
                return null;

            var template = new GedTemplate();
            element.Elements().ToList().ForEach(e =>
            {
                var item = DeserializeItem(e);

                if (item != null)
                {
                    template.Items.Add(item);
                    item.SetOwner(template);
                }
            });

            return template;
        }

        /// <summary>
        /// For example, &lt;compta&gt; gives Name "compta", Text "Comptabilité" and type AppFolder.
        /// &lt;repertoire chemin="Clients"&gt; gives a Folder whose Name and Text are both
        /// "Clients".
        /// </summary>
        private GedTemplateItem DeserializeItem(XElement element)
        {
            GedTemplateItem item = null;
            if (AppFolders.ContainsKey(element.Name.LocalName))
            {
                item = new GedTemplateItem
                {
                    Name = element.Name.LocalName,
                    Text = AppFolders[element.Name.LocalName],
                    Type = GedTemplateItemType.AppFolder,
                };
            }

            if (SpecialFolders.ContainsKey(element.Name.LocalName))
            {
                item = new GedTemplateItem
                {
                    Name = element.Name.LocalName,
                    Text = SpecialFolders[element.Name.LocalName],
                    Type = GedTemplateItemType.SpecialFolder,
                };
            }
            else if (element.Name.LocalName == "repertoire")
            {
                // A repertoire element without chemin still becomes a folder, with a null name and
                // text.
                var path = element.Attribute("chemin")?.Value;
                item = new GedTemplateItem
                {
                    Name = path,
                    Text = path,
                    Type = GedTemplateItemType.Folder,
                };
            }

            // Children are read only under a recognised element. An unknown element returns null,
            // so it and its whole subtree are dropped.
            if (item != null)
            {
                element.Elements().ToList().ForEach(e =>
                {
                    var childItem = DeserializeItem(e);
                    if (childItem != null)
                    {
                        childItem.Parent = item;
                        item.Items.Add(childItem);
                    }
                });
            }

            return item;
        }

        public void Save(GedTemplate template, string fileName)
        {
            var fileInfo = FileSystem.FileInfo.FromFileName(fileName);
            if (!fileInfo.Directory.Exists)
                fileInfo.Directory.Create();

            var xml = Serialize(template);
            xml.Save(fileName);
        }

        private XElement Serialize(GedTemplate template)
        {
            var element = new XElement(XName.Get("xml", "http://www.vendor.example/schemas/modeleged"));
            template.Items?.ForEach(i =>
            {
                var item = SerializeItem(i);

                if (item != null)
                    element.Add(item);
            });

            return element;
        }

        private XElement SerializeItem(GedTemplateItem item)
        {
            XElement element = null;

            // Items are written back from Name: application and special folders as an element of
            // that name, folders as repertoire with the path in chemin. Any other type returns
            // null and is skipped together with its children.
            if (item.Type == GedTemplateItemType.AppFolder || item.Type == GedTemplateItemType.SpecialFolder)
            {
                element = new XElement(item.Name);
            }
            else if (item.Type == GedTemplateItemType.Folder)
            {
                element = new XElement("repertoire");
                element.SetAttributeValue("chemin", item.Name);
            }

            if (element != null)
            {
                item.Items?.ForEach(i =>
                {
                    var childItem = SerializeItem(i);

                    if (childItem != null)
                        element.Add(childItem);
                });
            }

            return element;
        }
    }
}
