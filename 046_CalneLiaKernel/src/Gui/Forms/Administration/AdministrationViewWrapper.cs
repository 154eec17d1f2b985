/*
 * Extends the editor's object tree with administration entries and swaps the editor's tab area for
 * the matching settings screen when one of them is selected. When the tree is built,
 * OnCreateObjectList lets the base class fill it first. Then, only for administrators with the
 * required key and a connected service, it searches the tree by display name and appends extra
 * nodes. Selection changes dispatch on each node's Identifiant, so the identifiers set in the
 * Create methods must match the strings tested in OnSelectedObjectChanged. Every screen is wrapped
 * in a titled panel by CreateViewContainer before it replaces the tab view; any other selection
 * restores the original tabs.
 */
using CalneLia.Kernel.Business.Impl;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Gui.Editeur;
using CalneLia.Kernel.Gui.Editors;
using CalneLia.Kernel.Gui.Forms;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Gui.Forms.CloudConnector;
using CalneLia.Kernel.Model.Contact;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    public class AdministrationViewWrapper : CoalaEditorViewWrapper, IAdministrationView
    {
        private readonly AdministrationViewPresenter presenter;

        public AdministrationViewWrapper(Editor editor) : base(editor)
        {
            // The presenter receives this wrapper as its view and the shared CoalaManager instance
            // as its service.
            presenter = new AdministrationViewPresenter(this, CoalaManager.Instance);
            // The as cast yields null for any other editor type; the rest of the class uses this
            // property as the editor whose tab view gets replaced.
            CoalaEditor = editor as EditeurCoala;
        }

        public EditeurCoala CoalaEditor { get; }

        public override void OnCreateObjectList(WList objectList, IList<Noeud> nodes)
        {
            // The base call must run first so that the nodes list already holds the tree searched
            // below.
            base.OnCreateObjectList(objectList, nodes);
            // The tree title decides which extra nodes apply. Under Installations, the connector
            // node goes beneath Administration and the export node goes beneath the contacts
            // maintenance node.
            if (CoalaEditor.GetTitreObjets() == "Installations" && presenter.UserCanAdminCloudConnector())
            {
                var adminNode = GetAdministrationNode(nodes);
                CreateCloudConnectorNode(adminNode);
                var contactsNode = GetMaintenanceContactsNode(nodes);
                CreateEmployeeRightsManagementExportNode(contactsNode);
            }

            // Under Services, the same permission check adds the authentication service node.
            if (CoalaEditor.GetTitreObjets() == "Services" && presenter.UserCanAdminCloudConnector())
            {
                var servicesNode = GetServicesNode(nodes);
                CreateAuthenticationServiceNode(servicesNode);
            }
        }

        private Noeud GetServicesNode(System.Collections.Generic.IEnumerable<Noeud> nodes)
        {
            return GetNodeByTextIn("Services", nodes);
        }

        private Noeud GetAdministrationNode(System.Collections.Generic.IEnumerable<Noeud> nodes)
        {
            return GetNodeByTextIn("Administration", nodes);
        }

        private Noeud GetMaintenanceContactsNode(System.Collections.Generic.IEnumerable<Noeud> nodes)
        {
            return GetNodeByTextIn("Maintenance sur les contacts", nodes);
        }

        /// <summary>
        /// Depth-first, pre-order search on exact, case-sensitive Nom equality: a node is checked
        /// before its children, and the first match ends the search. It returns null when no node
        /// at any depth has that name. Example: for a root list [A, B] where A has the child
        /// Administration, A is tested, then its child matches and is returned before B is looked
        /// at.
        /// </summary>
        private Noeud GetNodeByTextIn(string text, System.Collections.Generic.IEnumerable<Noeud> nodes)
        {
            foreach (var node in nodes)
            {
                if (node.Nom == text)
                {
                    return node;
                }

                if (node.Fils != null)
                {
                    // Children are copied into a list before recursing; a null child list is
                    // skipped.
                    Noeud result = GetNodeByTextIn(text, node.Fils.ToList<Noeud>());
                    if (result != null)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        private void CreateCloudConnectorNode(Noeud parent)
        {
            // Identifiant is the key OnSelectedObjectChanged dispatches on. Pere links the new
            // node back to its parent, and the parent lists it in Fils just below.
            var cloudConnectorNode = new Noeud
            {
                Nom = @"Connecteur GE",
                Identifiant = "CloudConnector",
                Label = string.Empty,
                Objet = new ObjetLangageGOO(),
                Pere = parent,
                Ouvert = true
            };

            parent.Fils.Add(cloudConnectorNode);
        }

        private void CreateAuthenticationServiceNode(Noeud parent)
        {
            var authServiceNode = new Noeud
            {
                Nom = @"Service d'Authentification Orelia",
                Identifiant = "AuthenticationService",
                Label = string.Empty,
                Objet = new ObjetLangageGOO(),
                Pere = parent,
                Ouvert = true
            };

            parent.Fils.Add(authServiceNode);
        }

        private void CreateEmployeeRightsManagementExportNode(Noeud parent)
        {
            // Label holds three newline-separated entries, unlike the other added nodes, whose
            // Label is empty.
            var employeeRightsManagementExportNode = new Noeud
            {
                Nom = @"Export des droits collaborateurs",
                Identifiant = "EmployeeRightsManagementExport",
                Label = "administrateurCabinet\ndroitGestionMotDePasse\ndroitGestionAdministrateurs",
                Objet = new ObjetLangageGOO(),
                Pere = parent,
                Ouvert = true
            };

            parent.Fils.Add(employeeRightsManagementExportNode);
        }

        public override void OnSelectedObjectChanged(WList objectList)
        {
            base.OnSelectedObjectChanged(objectList);
            // The object list is treated as a ListBox. A selection that is not a Noeud gives null,
            // which falls through to the final else branch.
            var selectedNode = ((ListBox)objectList).SelectedItem as Noeud;
            if (selectedNode?.Identifiant == "Administration")
            {
                ShowAdminBoard();
            }
            else if (selectedNode?.Identifiant == "CloudConnector")
            {
                ShowConnectorCloudSettings();
            }
            else if (selectedNode?.Identifiant == "MaintenanceContacts")
            {
                ShowContactsSettings(ConfigurerCoala.configurerCoalaClass._EnDev());
            }
            else if (selectedNode?.Identifiant == "EmployeeRightsManagementExport")
            {
                ShowEmployeeRightsManagementSettings();
            }
            else if (selectedNode?.Identifiant == "AuthenticationService")
            {
                ShowAuthenticationServiceSettings();
            }
            else
            {
                // Any other node, or no selection at all, brings back the editor's normal tab
                // view.
                CoalaEditor.RestoreTabView();
            }
        }

        private void ShowEmployeeRightsManagementSettings()
        {
            EmployeeRightsManagementSettingsForm view = new EmployeeRightsManagementSettingsForm();
            view.SetModalMode(true);
            // A Form can only be placed inside another control once TopLevel is false. The border
            // is removed and the form fills its container so that it shows as an embedded panel.
            view.TopLevel = false;
            view.FormBorderStyle = FormBorderStyle.None;
            view.Dock = DockStyle.Fill;
            view.Show();
            CoalaEditor.ReplaceTabViewBy(CreateViewContainer("Gestion des droits collaborateurs", view));
        }

        private void ShowAdminBoard()
        {
            var webBrowser = new WWebBrowser
            {
                Name = "webBrowser",
                Dock = DockStyle.Fill
            };

            // The browser is put into the tab area before navigation starts.
            CoalaEditor.ReplaceTabViewBy(CreateViewContainer("Tableau de bord", webBrowser));
            webBrowser.Navigate(presenter.GetAdminBoardUrl());
        }

        private void ShowContactsSettings(bool enDev)
        {
            var contactsForm = new ContactsSettingsForm(enDev);
            contactsForm.SetModalMode(true);
            contactsForm.TopLevel = false;
            contactsForm.FormBorderStyle = FormBorderStyle.None;
            contactsForm.Dock = DockStyle.Fill;
            contactsForm.Show();

            CoalaEditor.ReplaceTabViewBy(CreateViewContainer("Maintenances des contacts", contactsForm));
        }

        private void ShowConnectorCloudSettings()
        {
            bool condition = false;
            // The settings screen opens when the service is already enabled. If it is not, the
            // screen opens only when the collaborators have no duplicated contacts; otherwise a
            // stop message is shown and the current view stays in place.
            if (SiteCoala.siteCoalaClass._LeSite().CloudConnectorService.ServiceEnabled)
            {
                condition = true;
            }
            else
            {
                var collaborators = CoalaManager.Instance.GetEntitiesCollaborators();
                // Item1 of the returned tuple is the flag telling whether duplicates exist.
                if (!SiteCoala.siteCoalaClass._LeSite().ContactsService.HaveDuplicatedContacts(collaborators).Item1)
                {
                    condition = true;
                }
                else
                {
                    CoalaCommonDialog.MessageStop_(CalneLia.Kernel.Resources.ContactsResources.HaveDuplicatedContacts, null, null);
                    condition = false;
                }
            }
            if (condition)
            {
                // The form is opened in entity mode, with a company role built from an empty JSON
                // object.
                var cloudConnectorForm = new CloudConnectorSettingsForm(new CompanyRole(new Newtonsoft.Json.Linq.JObject()), EnumActivationApplication.IsEntity);
                cloudConnectorForm.SetModalMode(false);
                cloudConnectorForm.TopLevel = false;
                cloudConnectorForm.FormBorderStyle = FormBorderStyle.None;
                cloudConnectorForm.Dock = DockStyle.Fill;
                cloudConnectorForm.Show();

                CoalaEditor.ReplaceTabViewBy(CreateViewContainer(@"Connecteur GE", cloudConnectorForm));
            }
        }

        private void ShowAuthenticationServiceSettings()
        {
            var authServiceForm = new AuthenticationServiceSettingsForm();
            authServiceForm.SetModalMode(false);
            authServiceForm.TopLevel = false;
            authServiceForm.FormBorderStyle = FormBorderStyle.None;
            authServiceForm.Dock = DockStyle.Fill;
            authServiceForm.Show();

            CoalaEditor.ReplaceTabViewBy(CreateViewContainer(@"Service d'Authentification Orelia", authServiceForm));
        }

        private Control CreateViewContainer(string title, Control view)
        {
            var container = new WPanel
            {
                Name = "container",
                Dock = DockStyle.Fill
            };

            var containerTitle = new WLabel
            {
                Name = "containerTitle",
                Dock = DockStyle.Top,
                IsHeader = true,
                Text = title
            };

            // The view is added before the top-docked title. WinForms docks the last-added control
            // first, so the title takes the top strip and the view fills only the space left.
            // Swapping the two Add calls would let the view lie under the title.
            view.Dock = DockStyle.Fill;
            container.Controls.Add(view);
            container.Controls.Add(containerTitle);

            return container;
        }
    }
}
