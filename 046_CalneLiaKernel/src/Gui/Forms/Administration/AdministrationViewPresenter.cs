/*
 * Decides whether the current user may administer the cloud connector, and builds the address of
 * the web administration board. Both use the service passed in by the view wrapper; the view
 * itself is held by the base presenter.
 */
namespace CalneLia.Kernel.Gui.Forms.Administration
{
    using CalneLia.Core.Services;
    using CalneLia.Kernel.Core.Common;
    using CalneLia.Kernel.Core.Gui;
    using System.Net;

    public class AdministrationViewPresenter : Presenter<IAdministrationView>
    {
        public AdministrationViewPresenter(IAdministrationView view, ICoalaService coalaService) : base(view)
        {
            CoalaService = coalaService;
        }

        private ICoalaService CoalaService { get; }

        public bool UserCanAdminCloudConnector()
        {
            return !CoalaService.IsDisconnected()
                   && CoalaService.HasKey("GE")
                   && CoalaService.CurrentUserIsAdministrator();
        }

        public string GetAdminBoardUrl()
        {
            var userCredentials = CoalaService.GetCurrentUserCodeAndPassword();
            string baseUrl = ConfigurerCoala.configurerCoalaClass.GetHttpServerRootUrl();
            // The user code and password are URL-encoded so that characters such as & or spaces
            // cannot split the query string.
            string url = baseUrl + "/signon/sdata/coala/admin/board/ui" +
                         $"?userName={WebUtility.UrlEncode(userCredentials.Item1)}" +
                         $"&userPassword={WebUtility.UrlEncode(userCredentials.Item2)}";
            return url;
        }
    }
}
