/*
 * Reads and writes the favourite-company list as an XML file. The root ArrayOfDossier holds one
 * Dossier element per company, each with child elements for code, name, legal name, legal form,
 * Siret, Ape and type. Load parses the whole file text, maps the elements to Company objects and
 * drops anything it does not recognise. Save rebuilds the whole document and overwrites the file.
 * All file access goes through IFileSystem.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalneLia.MireVan.Services.Models;
using System.IO.Abstractions;

namespace CalneLia.MireVan.Services.Serializers
{
    public class FavoritesCompaniesSerializer : ISerializer<List<Company>>
    {
        public FavoritesCompaniesSerializer(IFileSystem fileSystem)
        {
            FileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
        }

        private IFileSystem FileSystem { get; }

        public List<Company> Load(string fileName)
        {
            // A missing file reads as an empty list, so the first save creates it. Malformed XML
            // makes XElement.Parse throw.
            if (!FileSystem.File.Exists(fileName))
                return new List<Company>();

            var xml = XElement.Parse(FileSystem.File.ReadAllText(fileName));

            return Deserialize(xml);
        }

        private List<Company> Deserialize(XElement element)
        {
            // A root with any other name yields an empty list rather than an error.
            if (element == null || element.Name.LocalName != "ArrayOfDossier")
                return new List<Company>();

            var items = new List<Company>();
            // Children that are not Dossier elements come back null from DeserializeItem and are
            // skipped.
            element.Elements().ToList().ForEach(e =>
            {
                var item = DeserializeItem(e);

                if (item != null)
                    items.Add(item);
            });

            return items;
        }

        private Company DeserializeItem(XElement element)
        {
            if (element == null || element.Name.LocalName != "Dossier")
                return null;

            // Children are matched by local name, so namespaces are ignored. A missing child
            // leaves that property null.
            return new Company
            {
                Code = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("CodeDossier"))?.Value,
                Name = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("NomDossier"))?.Value,
                FullName = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("RaisonSociale"))?.Value,
                LegalForm = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("FormeJuridique"))?.Value,
                Siret = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Siret"))?.Value,
                Ape = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Ape"))?.Value,
                Type = element.Elements().FirstOrDefault(x => x.Name.LocalName.Equals("Type"))?.Value,
            };
        }

        public void Save(List<Company> data, string fileName)
        {
            var fileInfo = FileSystem.FileInfo.FromFileName(fileName);
            // The parent folder is created first because opening the file would fail without it.
            if (!fileInfo.Directory.Exists)
                fileInfo.Directory.Create();

            var xml = Serialize(data);
            // FileMode.Create truncates an existing file, so the new document fully replaces the
            // old one.
            using (Stream stream = fileInfo.Open(FileMode.Create))
            {
                xml.Save(stream);
            }
        }

        private XElement Serialize(List<Company> data)
        {
            var element = new XElement(XName.Get("ArrayOfDossier"));
            data?.ForEach(i =>
            {
                var item = SerializeItem(i);

                if (item != null)
                    element.Add(item);
            });

            return element;
        }

        private XElement SerializeItem(Company item)
        {
            var element = new XElement("Dossier");

            // SetElementValue adds nothing for a null value. A company with no Siret therefore
            // gets no Siret element and loads back with Siret null.
            element.SetElementValue("CodeDossier", item.Code);
            element.SetElementValue("NomDossier", item.Name);
            element.SetElementValue("RaisonSociale", item.FullName);
            element.SetElementValue("FormeJuridique", item.LegalForm);
            element.SetElementValue("Siret", item.Siret);
            element.SetElementValue("Ape", item.Ape);
            element.SetElementValue("Type", item.Type);

            return element;
        }
    }
}
