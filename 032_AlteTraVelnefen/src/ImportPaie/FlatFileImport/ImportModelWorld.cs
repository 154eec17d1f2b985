/*
 * Builds the "ImportModel" metadata world from the import model, column and setting domains,
 * shared through one static instance.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class ImportModelWorld : UbiBaseWorld
    {
        public static readonly ImportModelWorld THIS = new ImportModelWorld();

        public ImportModelWorld() : base("ImportModel", "1")
        {
            AddDomain(ImportModel.FACTORY);
            AddDomain(ImportColumn.FACTORY);
            AddDomain(Setting.FACTORY);
            // Verify is called only after all three domains are added.
            Verify();
        }


    }
}
