/*
 * Application states around extraction, named partly in English and partly in French, ending with
 * None.
 */
namespace CalneLia.MireVan.Services.Models.Extraction
{
    public enum ApplicationState
    {
        Extracted,
        Locked,
        SemiLocked,
        NonReintegrable,
        NonExtractible,
        ExistanteEtNonExtractible,
        LibreEtNonExtractible,
        Inexistant,
        Libre,
        None
    };
}
