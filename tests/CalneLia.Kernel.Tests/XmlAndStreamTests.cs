/*
 * Checks two reading helpers: CoalaReadStream's integer reading at the end of its input, and
 * XMLElementNode's lookup of a child in an element that mixes text with child elements.
 */
using System.Xml;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Xml;
using Xunit;

namespace CalneLia.Kernel.Tests
{
    public class XmlAndStreamTests
    {
        [Fact]
        public void IntegersAtTheEndOfAStreamAreReadOnce()
        {
            var stream = new CoalaReadStream("12 345");

            Assert.Equal(12, stream.ReadInteger());
            stream.SkipSeparators();
            Assert.Equal(345, stream.ReadInteger());
            // Once 345 is consumed the stream is empty, and ReadInteger returns 0 rather than
            // reading 345 again.
            Assert.Equal(0, stream.ReadInteger());
        }

        [Fact]
        public void AChildIsFoundBesideText()
        {
            var document = new XmlDocument();
            document.LoadXml("<dossier>Martin<code>42</code></dossier>");
            var node = new XMLElementNode(document.DocumentElement, document);

            Assert.Equal("42", node.GetChildNamed_("code").nativeXmlElement().InnerText);
        }
    }
}
