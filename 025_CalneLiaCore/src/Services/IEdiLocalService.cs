/*
 * Declares two parameterless operations, each reporting its outcome as a bool.
 */
namespace CalneLia.Core.Services
{
    public interface IEdiLocalService
    {
        bool GetCheckServiceEDI();

        bool ModifyCoolIdForServiceHttp();
    }
}
