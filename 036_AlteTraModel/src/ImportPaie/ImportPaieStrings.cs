/*
 * Empty sealed subclass of ImportPaieBaseStrings; the import models read their resources through
 * the base class's ResourceManager.
 */
using System.Resources;


namespace AlteTra.Model.ImportPaie
{
    public sealed class ImportPaieStrings : ImportPaieBaseStrings
    {
    }
}
