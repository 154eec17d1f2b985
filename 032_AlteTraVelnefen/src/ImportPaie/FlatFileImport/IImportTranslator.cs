/*
 * Contract for turning one imported string value into an object for a property.
 */
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public interface IImportTranslator
    {
        object Translate(string value, UbiProperty property, ImportModel importModel);
    }
}
