/*
 * Parses a whole CoalaStream into an XmlDocument once, when the scanner is built, and keeps the
 * root element wrapped as an XMLElementNode for GetRootNode.
 */
using System.Xml;
using CalneLia.Kernel.Core.IO;
using CalneLia.Exceptions;

namespace CalneLia.Kernel.Core.Xml
{
    public sealed class XMLScanner
    {
        private readonly XmlDocument document;
        private readonly XMLElementNode root;

        public XMLScanner()
        {
        }

        public XMLScanner(CoalaStream stream)
        {
            // Any failure, such as a malformed document or a read error, is swallowed and leaves
            // root null, so a null result from GetRootNode is the only sign of it.
            try
            {
                // remove BOM
                stream.SkipBOM();

                document = new XmlDocument();
                // A null resolver keeps the parser from fetching external DTDs or entities.
                document.XmlResolver = null;

                if (stream is CoalaReadStream)
                {
                    document.Load(((CoalaReadStream) stream).getStringReader());
                }
                else
                {
                    document.Load(stream.getBR().BaseStream);
                }

                root = new XMLElementNode(document.DocumentElement, document);
            }
            catch
            {
                root = null;
            }
        }

        /// <summary>
        /// Gets the root node.
        /// </summary>
        /// <returns>The root node.</returns>
        public XMLElementNode GetRootNode()
        {
            return root;
        }
    }
}
