/*
 * Exposes one read-only flag, SageRenderingEnabled, for user interface code.
 */
namespace CalneLia.Kernel.Business
{
    public interface IUserInterfaceBusiness
    {
        bool SageRenderingEnabled { get; }
    }
}
