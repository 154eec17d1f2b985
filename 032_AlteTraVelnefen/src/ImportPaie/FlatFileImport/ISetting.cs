/*
 * Contract for a setting held as a name and value pair of strings.
 */
namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public interface ISetting
    {
        string Name { get; set; }
        string Value { get; set; }

    }
}
