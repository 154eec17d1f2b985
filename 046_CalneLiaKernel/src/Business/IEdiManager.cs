/*
 * EDI contract with three bool checks and FormatUri, which takes a url and an expected scheme.
 */
using System;

namespace CalneLia.Kernel.Business
{
    public interface IEdiManager
    {
        bool GetCheckServiceEDI();
        bool ModifyCoolIdForServiceHttp();
        Uri FormatUri(string url, string expectedScheme);
        bool ExistsTasksSendToEdiPortalOrReceiveFromEdiPortal();
    }
}
