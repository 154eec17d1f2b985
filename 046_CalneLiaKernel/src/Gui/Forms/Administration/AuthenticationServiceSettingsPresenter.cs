/*
 * Presents the authentication-service settings view. When the view loads, it asks the service for
 * an existing organisation, reads the customer code and an administrator email, caches those two
 * values and passes everything to the view. Activation creates the organisation from the cached
 * code and email, using a captcha browser window. It then registers the first host entity's
 * company, unless stored company infos already carry a non-empty Id. Outcomes reach the view as
 * success or failure notifications, and every async service call is blocked on synchronously on
 * the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using CalneLia.Core.Model.Contact;
using CalneLia.Core.Models.Auth;
using CalneLia.Core.Services;
using CalneLia.Core.Services.Auth;
using CalneLia.Kernel.Business;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.DataLayer.Impl;
using CalneLia.Kernel.Model.Site;
using CalneLia.Resources;
using Timer = System.Timers.Timer;

namespace CalneLia.Kernel.Gui.Forms.Administration
{
    /// <summary>
    ///     Presenter associé à la vue de paramétrage du service d'authentification.
    /// </summary>
    public class AuthenticationServiceSettingsPresenter : Presenter<IAuthentitcationServiceSettingsView>
    {
        private readonly IKeyManagementBusiness keyManagementBusiness;
        private readonly CalneLia.Core.Services.IContactsService contactsService;
        /// <summary>
        /// Filled by LoadData and read by ActivateAuthenticationService, so it stays null until the
        /// view's Load event has fired.
        /// </summary>
        private string CrmCode;
        /// <summary>
        /// Email sent with organisation creation: the main administrator's, else the connected
        /// collaborator's, else an empty string.
        /// </summary>
        private string EmailAdminRef;
        private readonly ICoalaService coalaService;
        private readonly ResourceManager rm;

        #region constructors
        /// <summary>
        /// Initialise une instance de la classe <see cref="AuthenticationServiceSettingsPresenter"/>.
        /// </summary>
        /// <param name="view"></param>
        /// <param name="authService"></param>
        /// <param name="keyManagementBusiness"></param>
        /// <param name="coalaService"></param>
        /// <param name="contactsService"></param>
        public AuthenticationServiceSettingsPresenter(IAuthentitcationServiceSettingsView view,
            IAuthService authService,
            IKeyManagementBusiness keyManagementBusiness,ICoalaService coalaService, CalneLia.Core.Services.IContactsService contactsService) : base(view)
        {
            this.AuthService = authService;
            this.keyManagementBusiness = keyManagementBusiness;
            this.contactsService = contactsService;
            this.coalaService = coalaService;


            // LoadData runs on each Load of the view and sets CrmCode and EmailAdminRef before
            // activation uses them.
            View.Load += (s, e) =>
            {
                LoadData();
            };

            rm = new ResourceManager(typeof(AuthenticationServiceSettingsForm));
        }
        #endregion

        #region properties
        /// <summary>
        /// Retourne le service d'authentifcation
        /// </summary>
        private IAuthService AuthService { get; }
        #endregion

        #region methodes

        private void LoadData()
        {
            OrganisationInfos organisation = this.AuthService.GetOrganisationAsync().GetAwaiter().GetResult();
            // True when the service returned a non-null organisation; idAuth is then its Id as
            // text, otherwise null.
            var IsOrganisationActivated = organisation is { };

            CrmCode = keyManagementBusiness.GetCustomerCode();
            ICollaboratorRole admin = contactsService.GetMainAdministratorCollaborator();

            // With no main administrator, or one without a person record, the connected
            // collaborator is used instead; if that is null too, the empty string is kept.
            if (admin != null&&admin.CollaboratorPerson!=null)
            {
                EmailAdminRef = admin.CollaboratorPerson.Email;
            }
            else
            {
                Collaborateur user = SiteCoala.siteCoalaClass._CollaborateurConnecte();
                EmailAdminRef = user?.Email ?? "";
            }

            var idAuth = organisation?.Id.ToString();
            View.SetActivatedEntity(IsOrganisationActivated, CrmCode, EmailAdminRef, idAuth);
        }

        /// <summary>
        /// Active le service d'authentification
        /// </summary>
        public bool ActivateAuthenticationService()
        {
            // The cast yields null when the view is not this form, and the window state is then
            // left alone.
            AuthenticationServiceSettingsForm authenticationForm = View as AuthenticationServiceSettingsForm;
            FormWindowState windowState = FormWindowState.Normal;

            bool windowsStateChanged = false;

            try
            {
                if (authenticationForm is { })
                {
                    // Saves the current state so the finally block can restore it and reactivate
                    // the form once the creation call returns.
                    windowState = authenticationForm.WindowState;
                    authenticationForm.WindowState = FormWindowState.Minimized;
                    windowsStateChanged = true;
                }

                // The captcha browser gets a factory for a 1024x768 window rather than a window
                // instance; the call blocks until the organisation creation finishes.
                var result = this.AuthService.CreateOrganisationAsync(CrmCode, EmailAdminRef, new Accountant.AuthService.Captcha.CaptchaBrowser(() =>
                {
                    return new WWindow()
                    {
                        Name = "WebAuthentication", Text = "Sage", Width = 1024, Height = 768, Icon = SageIcons.GeApp
                    };
                })).ConfigureAwait(false).GetAwaiter().GetResult();

                // A null result means no organisation was created, so the company step is skipped.
                if (result is null)
                {
                    View.NotifyActivateAuthenticationServiceFailed();
                    return false;
                }

                // An organisation created without a registered company is still reported as a
                // failure, and the view data is not reloaded.
                if (CreateCompany())
                {
                    View.NotifyActivateAuthenticationService();
                    LoadData();
                    return true;
                }

                View.NotifyActivateAuthenticationServiceFailed();
                return false;
            }
            catch (AuthServiceException)
            {
                // Only AuthServiceException becomes a failure notice; other exceptions propagate,
                // though the finally block still runs.
                View.NotifyActivateAuthenticationServiceFailed();
                return false;
            }
            finally
            {
                // The flag makes sure the state is restored only if it was actually changed above.
                if (authenticationForm is { } && windowsStateChanged)
                {
                    authenticationForm.WindowState = windowState;
                    authenticationForm.Activate();
                }
            }
        }

        /// <summary>
        /// Crée une entité hôte si elle n'excite pas déjà.
        /// </summary>
        public bool CreateCompany()
        {
            // Identifiers of the entities known to the coala service, used to look up the host
            // entity.
            List<string> entityIds = coalaService.GetEntitiesId();
            // Takes the first entity; an empty entity list, or no company for it, returns false.
            IEntityRole entity = contactsService.GetEntities(entityIds).FirstOrDefault();
            if (entity is null)
                return false;
            ICompanyRole? company = contactsService.GetCompanyByInstitutionId(entity.InstitutionId);
            if (company is null)
                return false;

            CompanyInfosStorage compInfos = new CompanyInfosStorage(contactsService, company); 
            CompanyInfos storedInfos = compInfos.ReadCluster();
            // Example: stored infos that are null, or that have Id equal to Guid.Empty, make this
            // true, so the company is created; a stored non-empty Id skips creation and returns
            // true.
            var authorisationNotRequested = !(storedInfos is {} && storedInfos.Id != Guid.Empty);
            if (authorisationNotRequested)
            {
                try
                {
                    string isoCountry = null;
                    // The country name must match a Pays value exactly; a blank country or no
                    // match leaves the address Country null.
                    if (!string.IsNullOrWhiteSpace(company.CompanyPerson.Country))
                    {
                        ContactsService cs = new ContactsService();
                        var listPaysIso = cs.GetPaysIsoCollection();
                        var pays = listPaysIso?.FirstOrDefault(p => p.Pays == company.CompanyPerson.Country);
                        if (pays is { }) 
                            isoCountry = pays.PayCodePaysISO_3166_1_Alpha_3;
                    }

                    CreateCompany createDto = new CreateCompany
                    {
                        ExternalId = company.InstitutionId,
                        Name = company.DisplayName,
                        ContactTelNo = company.CompanyPerson.Phone1,
                        ContactEmail = company.CompanyPerson.Email,
                        Address = new Address()
                        {
                            AddressLine1 = company.CompanyPerson.Address1,
                            AddressLine2 = company.CompanyPerson.Address2,
                            PostalCode = company.CompanyPerson.ZipCode,
                            Country = isoCountry
                        }
                    };

                    // The storage object is passed with the DTO; the call's return value is not
                    // read here.
                    this.AuthService.CreateCompanyAsync(createDto, compInfos).ConfigureAwait(false).GetAwaiter().GetResult();
                }
                catch (AuthServiceException)
                {
                    // Only AuthServiceException maps to false; an exception of another type, for
                    // example from the country lookup, propagates to the caller.
                    return false;
                }
            }

            // Returns true both after a fresh creation and when the stored infos already held an
            // Id.
            return  true ;

        }
        #endregion
    }
}
