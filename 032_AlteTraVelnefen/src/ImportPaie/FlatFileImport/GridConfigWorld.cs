/*
 * Builds the "GridConfig" world at version "1" from the three grid factories and verifies it,
 * once, in the shared THIS instance.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class GridConfigWorld : UbiBaseWorld
    {
        public GridConfigWorld()
            : base("GridConfig", "1")
        {
            AddDomain(GridConfig.FACTORY);
            AddDomain(Grid.FACTORY);
            AddDomain(GridColumn.FACTORY);
            Verify();
        }

        public static readonly GridConfigWorld THIS = new GridConfigWorld();
    }
}
