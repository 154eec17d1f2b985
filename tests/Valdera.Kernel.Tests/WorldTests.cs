/*
 * Builds a Paie world that imports a Socle world and registers an interface in Paie. It then
 * checks two lookups: a factory lookup for an unknown external name returns null without throwing,
 * and a collection domain named after the interface is found.
 */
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
            // The new object is not kept; the test relies on its constructor registering the
            // interface with the world.
            new SalarieInterface(paie);

            UbiBaseObject.Factory factory = null;
            // Record.Exception returns null when the lambda does not throw, so the lookup must
            // fail quietly.
            Assert.Null(Record.Exception(() => factory = paie.LookupFactoryByExternalName("FORM$NOSUCHCLASS")));
            Assert.Null(factory);
            // The name is the interface's name with Collection appended; the cast gives null if
            // the domain is of another kind.
            var salaries = paie.LookupDomain("ISalarieCollection") as UbiCollection.Domain;
            Assert.NotNull(salaries);
        }
    }
}
