/*
 * Contract for activating an application identified by a process id.
 */
namespace CalneLia.SfaConnector
{
    internal interface IAppService
    {
        void ActivateApp(int pid);
    }
}
