/*
 * Connects an invoicing view's lifecycle to the cloud connector's company applications. Every
 * handler follows the same path: it takes the entity's EntityUuid, looks up the matching company
 * through ContactsService, and returns quietly when no company is found. Otherwise it calls the
 * service with that company's CloudConnectorId and the view's editor name. On load, the data and
 * UI contexts are registered and then "opening" events run. Closing runs "closing" events, and
 * closed removes the UI context. Menu and toolbar creation fetch the applications' items and add
 * them to the view.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalneLia.Core.CloudConnector;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Invoicing;
using CalneLia.Core.Services;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Gui.Editeur;

namespace CalneLia.Kernel.Gui.Forms.Invoicing
{
    public class InvoicingViewPresenter : Presenter<IInvoicingView>
    {
        public InvoicingViewPresenter(
            IInvoicingView view,
            ICloudConnectorService cloudConnectorService,
            InvoicingEntity entity)
            : base(view)
        {
            CloudConnectorService = cloudConnectorService;
            Entity = entity;

            // Subscribing in the constructor means the handlers are attached before the view
            // raises these events, so menus, toolbars and contexts are in place for the view's
            // whole lifetime.
            View.Load += async (s, e) => await OnViewLoadingAsync();
            View.FormCreatingMenuBar += (s, e) => OnViewCreatingMenuBar();
            View.FormCreatingToolBar += (s, e) => OnViewCreatingToolBar();
            View.FormClosing += async (s, e) => await OnViewClosingAsync(e);
            View.FormClosed += (s, e) => OnViewClosed();
        }

        private ICloudConnectorService CloudConnectorService { get; }

        private InvoicingEntity Entity { get; }

        /// <summary>
        /// Reports whether the "Import" application is activated for the company linked to this
        /// entity. An entity with no matching company yields false, not an error.
        /// </summary>
        public bool IsConnectorCloudInvoicingEnabled()
        {
            var institutionId = Entity.EntityUuid;
            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);

            if (company == null)
                return false;

            var companyGuid = company.CloudConnectorId;

            return CloudConnectorService.IsCompanyApplicationActivated(companyGuid, "Import");
        }

        private async Task OnViewLoadingAsync()
        {
            var institutionId = Entity.EntityUuid;
            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);
            if (company == null)
                return;

            // The entity is passed as a delegate, so applications get it from the presenter each
            // time they call rather than receiving a copy now.
            CloudConnectorService.SetCompanyApplicationsContext(company.CloudConnectorId, View.GetEditorName(), () => Entity);
            // The cast requires the view to also implement IConnectorApplicationView; if it
            // doesn't, this line throws InvalidCastException.
            CloudConnectorService.SetCompanyApplicationsUiContext(company.CloudConnectorId, View.GetEditorName(), (IConnectorApplicationView)View);

            // Both contexts are registered before "opening" fires so that the applications
            // handling the event can already reach the entity and the view.
            await CloudConnectorService.ExecuteCompanyApplicationsEventsForEditorAsync(company.CloudConnectorId, View.GetEditorName(), "opening");
        }

        private async Task OnViewClosingAsync(FormClosingEventArgs e)
        {
            var institutionId = Entity.EntityUuid;
            // An empty id skips the company lookup entirely, so no applications are notified.
            if (string.IsNullOrEmpty(institutionId))
                return;

            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);
            if (company == null)
                return;

            await CloudConnectorService.ExecuteCompanyApplicationsEventsForEditorAsync(company.CloudConnectorId, View.GetEditorName(), "closing");
        }

        private void OnViewClosed()
        {
            var institutionId = Entity.EntityUuid;
            if (string.IsNullOrEmpty(institutionId))
                return;

            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);
            if (company == null)
                return;

            // Removes the UI context registered on load, matched by the same company id and editor
            // name, so no reference to the closed view is kept.
            CloudConnectorService.RemoveCompanyApplicationsUiContext(company.CloudConnectorId, View.GetEditorName());
        }

        private void OnViewCreatingMenuBar()
        {
            var institutionId = Entity.EntityUuid;
            if (string.IsNullOrEmpty(institutionId))
                return;

            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);
            if (company == null)
                return;

            // Items come back scoped to this editor name, so other editors' application menus are
            // not added here.
            var menus = CloudConnectorService.GetCompanyApplicationsMenusForEditor(company.CloudConnectorId, View.GetEditorName());
            View.AddMenus(menus);
        }

        private void OnViewCreatingToolBar()
        {
            var institutionId = Entity.EntityUuid;
            if (string.IsNullOrEmpty(institutionId))
                return;

            var company = CloudConnectorService.ContactsService.GetCompanyByInstitutionId(institutionId);
            if (company == null)
                return;

            var toolBarItems =
                CloudConnectorService.GetCompanyApplicationsToolBarItemsForEditor(company.CloudConnectorId, View.GetEditorName());
            View.AddToolBarItems(toolBarItems);
        }
    }
}
