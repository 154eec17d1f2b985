/*
 * Gets, saves and checks a Coala path, and reports the SOA application path, portal URL and
 * install state.
 */
namespace CalneLia.Kernel.Business
{
    public interface ICollaboratorMobilityManager
    {
        string GetCoalaPath();
        void SaveCoalaPath(string path);
        bool IsCoalaPathSaved(string path);

        string GetSOAApplicationPath();
        string GetSOAPortalUrl();
        bool IsSOAInstalled();
    }
}
