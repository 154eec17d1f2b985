/*
 * Access level: none, read or write, with None as the zero default.
 */
namespace CalneLia.MireVan.Services.Models
{
    public enum RightMode { None, Read, Write }
}
