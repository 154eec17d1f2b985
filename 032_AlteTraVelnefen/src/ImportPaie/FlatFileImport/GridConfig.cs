/*
 * Holds the serializable collection of import grids read from configuration, along with a version
 * string. The three lookups each walk Grids in stored order: by group number, by class name for
 * the default grid, and by class name for every grid. GridConfigFactory declares Version and Grids
 * for serialization.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class GridConfig : UbiSerializableObject
    {
        public static readonly UbiSerializableObject.Factory FACTORY = new GridConfigFactory();

        public GridConfig(object parent)
            : base(FACTORY, parent)
        {
            Grids = Grid.FACTORY.NewCollection();
        }
        public string Version { get; set; }

        public UbiCollection Grids { get; private set; }

        /// <summary>
        /// The group match is exact and case-sensitive. The first matching grid is returned, or
        /// null when none has that group.
        /// </summary>
        public Grid GetGrid(string groupNumero)
        {
            foreach (Grid g in Grids)
            {
                if (g.Group == groupNumero)
                {
                    return g;
                }
            }
            return null;
        }

        /// <summary>
        /// The first grid with the class name and Default true wins. Because Default starts as
        /// true, any grid not marked false can match.
        /// </summary>
        public Grid GetDefaultGridByClassname(string className)
        {
            foreach (Grid g in Grids)
            {
                if (g.ClassName == className && g.Default)
                {
                    return g;
                }
            }
            return null;
        }

        public UbiList<Grid> GetGridsByClassname(string className)
        {
            // A new list is built on each call, so it is empty rather than null when no grid
            // matches.
            var result = new UbiList<Grid>();

            foreach (Grid g in Grids)
            {
                if (g.ClassName == className)
                {
                    result.Add(g);
                }
            }
            return result;
        }

        internal class GridConfigFactory : Factory
        {
            private readonly UbiProperty _gridsProperty;
            private readonly UbiProperty _versionProperty;

            public GridConfigFactory()
                : base("GridConfig", typeof(GridConfig))
            {
                _versionProperty = new UbiProperty(this, "Version", UbiString.DefaultDomain);
                // Grids is declared over Grid.FACTORY items without the ListOwnership flag that
                // Grid uses for its columns.
                _gridsProperty = new UbiProperty(this, "Grids",
                                UbiCollection.MakeDomain(Grid.FACTORY));
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new GridConfig(parent);
            }
        }
    }
}
