/*
 * Empty subclass that gives the UbiDesignStringsBase members an internal name.
 */
namespace Valdera.Desktop.Design
{
    internal class UbiDesignStrings : UbiDesignStringsBase
    {
    }
}
