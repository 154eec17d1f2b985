using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace CalneLia.Kernel.Service.SData
{
    /// <summary>
    /// An Atom feed sent to the SData service: its entries.
    /// </summary>
    public class AtomFeed
    {
        private static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

        public List<AtomEntry> Entries { get; } = new List<AtomEntry>();

        /// <summary>
        /// The feed of the text; null when the text is no Atom feed.
        /// </summary>
        public static AtomFeed ParseXml(string xml)
        {
            XDocument document;
            try
            {
                document = XDocument.Parse(xml);
            }
            catch (XmlException)
            {
                return null;
            }
            if (document.Root == null || document.Root.Name != Atom + "feed")
                return null;
            AtomFeed feed = new AtomFeed();
            foreach (XElement entry in document.Root.Elements(Atom + "entry"))
                feed.Entries.Add(new AtomEntry(entry));
            return feed;
        }
    }

    /// <summary>
    /// An entry of a feed: the values of its payload by "prefix:name".
    /// </summary>
    public class AtomEntry
    {
        public AtomEntry(XElement entry)
        {
            foreach (XElement e in entry.Descendants())
            {
                if (e.HasElements)
                    continue;
                string prefix = e.GetPrefixOfNamespace(e.Name.Namespace);
                Tags[string.IsNullOrEmpty(prefix) ? e.Name.LocalName : prefix + ":" + e.Name.LocalName] = e.Value;
            }
        }

        public Dictionary<string, object> Tags { get; } = new Dictionary<string, object>();
    }
}
