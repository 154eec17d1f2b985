/*
 * Two-valued message telling a list box whether to refresh.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum RefreshListBoxMessages
    {
        Refresh, NoRefresh
    }
}
