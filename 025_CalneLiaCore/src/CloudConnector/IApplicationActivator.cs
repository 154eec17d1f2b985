using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalneLia.Core.Model.CloudConnector;
using CalneLia.Core.Model.Contact;

namespace CalneLia.Core.CloudConnector
{
    /// <summary>
    /// Lifecycle hooks for an application at site and company level. The "-ing" hooks run before
    /// the change and can veto it by returning false. The "-ed" hooks run after it succeeds.
    /// </summary>
    public interface IApplicationActivator
    {
        Guid ApplicationId { get; }
        string ApplicationName { get; }
        string ApplicationType { get; }
        
        Task<List<ApplicationOption>> GetOptionsAsync();

        /*
            Method called before the enabling of the application on a Site.
            Should return false if something wrong, the activation will be cancelled)
            */
        Task<bool> OnSiteEnablingAsync( IEntityRole accountancyPractice);
        /*
         * Method called when enabling of the application on a site is a success
         */
        Task OnSiteEnabledAsync(IEntityRole accountancyPractice);


        /*
         * Method called before the disabling of the application on a site.
         * Must return true to continue
         */
        Task<bool> OnSiteDisablingAsync();

        /*
         * Method called after disabling the application on a site
         */
        Task OnSiteDisabledAsync();

        /*
         * Method called before a company adds the application.
         * Must return true to continue
         */
        Task<bool> OnCompanyEnablingAsync(IEntityRole accountancyPractice, ICompanyRole company);

        /*
         * Method called after a company adds the application
         */
        Task OnCompanyEnabledAsync(IEntityRole accountancyPractice, ICompanyRole company);

        /*
         * Method called before a company remove the application.
         * Must return true to continue
         */
        Task<bool> OnCompanyDisablingAsync();

        /*
         * Method called after a company remove the application
         */
        Task OnCompanyDisabledAsync();
    }
}
