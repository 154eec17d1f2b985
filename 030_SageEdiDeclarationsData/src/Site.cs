/*
 * Sealed record holding a single string identifier.
 */
namespace Sage.Edi.Declarations.Data
{
    public sealed class Site
    {
        public string Identifiant { get; set; }
    }
}
