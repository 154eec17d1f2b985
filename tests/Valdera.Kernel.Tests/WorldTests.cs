/*
 * Checks world lookups and column descriptors in the meta layer. A world that imports another must
 * return null, without throwing, for an unknown external name, and must find the collection domain
 * of an interface created on it. A column descriptor read from XML must keep a length too large
 * for a 16-bit value.
 */
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using Xunit;

namespace Valdera.Kernel.Tests
{
    public class WorldTests
    {
        public interface ISalarie
        {
        }

        public sealed class SalarieInterface : UbiInterface
        {
            /// <summary>
            /// The test creates it without keeping a reference; the later lookup of
            /// ISalarieCollection depends on its having been created on the Paie world.
            /// </summary>
            public SalarieInterface(UbiBaseWorld world) : base(world, typeof(ISalarie))
            {
            }
        }

        [Fact]
        public void LookupsAcrossImportedWorldsEndAndFindCollections()
        {
            var paie = new UbiBaseWorld("Paie", "1.0");
            var socle = new UbiBaseWorld("Socle", "1.0");
            paie.AddImportedWorld(socle);
            new SalarieInterface(paie);

            UbiBaseObject.Factory factory = null;
            // Record.Exception returns null when nothing is thrown, so this checks that the lookup
            // through the imported world finishes without an exception, and the next line checks
            // that it finds nothing.
            Assert.Null(Record.Exception(() => factory = paie.LookupFactoryByExternalName("FORM$NOSUCHCLASS")));
            Assert.Null(factory);
            var salaries = paie.LookupDomain("ISalarieCollection") as UbiCollection.Domain;
            Assert.NotNull(salaries);
        }

        [Fact]
        public void AColumnDescriptorReadsALengthPastTheShortRange()
        {
            var document = new XmlDocument();
            document.LoadXml("<UbiColumnDescriptor TableName=\"Salarie\" FieldName=\"Commentaire\" FieldType=\"12\" FieldLength=\"65536\"/>");

            var column = (UbiColumnDescriptor)UbiColumnDescriptor.FACTORY.CreateFromXmlElement(null, null, document.DocumentElement);

            // 65536 is one more than an unsigned 16-bit value can hold, so the length must come
            // back unchanged.
            Assert.Equal(65536, column.FieldLength);
        }
    }
}
