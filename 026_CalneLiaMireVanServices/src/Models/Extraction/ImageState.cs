/*
 * Four NoImage variants told apart by number, plus None.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum ImageState
    {
        NoImage12,
        NoImage14,
        NoImage15,
        NoImage5,
        None
    }
}
