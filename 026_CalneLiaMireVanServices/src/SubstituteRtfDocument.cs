/*
 * Two-valued switch for whether an RTF document gets substitution.
 */
namespace CalneLia.MireVan.Services
{
    public enum SubstituteRtfDocument
    {
        Substitute, NoSubstitute
    }
}
