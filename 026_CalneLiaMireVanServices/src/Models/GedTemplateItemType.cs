/*
 * The kinds of folder a Ged template can hold.
 */
namespace CalneLia.MireVan.Services.Models
{
    public enum GedTemplateItemType { AppFolder, SpecialFolder, Folder }
}
