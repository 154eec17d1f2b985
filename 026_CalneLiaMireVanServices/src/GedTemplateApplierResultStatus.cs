/*
 * Outcome of applying a Ged template: success, general failure, or one of two failed
 * preconditions.
 */
namespace CalneLia.MireVan.Services
{
    public enum GedTemplateApplierResultStatus
    {
        Succeeded,
        Failed,
        ExtractionPreConditionFailed,
        RootDirectoryPreConditionFailed
    }
}
