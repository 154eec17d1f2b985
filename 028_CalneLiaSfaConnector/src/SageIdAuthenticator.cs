/*
 * Signs a user in through the authentication manager and maps the token subject to a collaborator,
 * creating one through the SFA authenticator when none exists. If SFA is activated and a session
 * for the same subject already has a process id, that program's window is brought forward and null
 * is returned instead of the user. Both public methods block on async work and log, then rethrow,
 * any exception. PostAuthentication calls into the SFA authenticator only when SFA is activated.
 */
using CalneLia.BusinessCloud.Common.IoC;
using CalneLia.BusinessCloud.Common.OAuth2;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Site;
using CalneLia.Core.Services;
using Sage.Authorisation.SageId.CloudId;
using CalneLia.SfaConnector.Models;
using System;
using System.Threading.Tasks;
using System.Threading;

namespace CalneLia.SfaConnector
{
    internal class SageIdAuthenticator : ISageIdAuthenticator
    {
        private readonly ISbcAuthenticationManager authenticationManager;
        private readonly IUsersRepository usersRepository;
        private readonly ILogger logger;
        private readonly ISfaService sfaService;
        private readonly ISfaSessionService sfaSessionService;
        private readonly IAppService appService;

        public SageIdAuthenticator(ISbcAuthenticationManager authenticationManager, IUsersRepository usersRepository, ILogger<VelnoVel> logger, ISfaService sfaService, ISfaSessionService sfaSessionService, IAppService appService)
        {
            this.authenticationManager = authenticationManager;
            this.usersRepository = usersRepository;
            this.logger = logger;
            this.sfaService = sfaService;
            this.sfaSessionService = sfaSessionService;
            this.appService = appService;
        }

        public ICollaborator Authenticate()
        {
            try
            {
                // A null result is not an error. It means no token was obtained, no collaborator
                // could be found or created, or another instance is already running.
                return AuthenticateAsync().ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                logger.Error("Authentication exception. Message " + ex.Message, ex);
                throw;
            }
        }

        public void PostAuthentication()
        {
            // Because Task.Run starts the work, its continuations run on the thread pool instead
            // of needing the thread that is blocked below.
            var task = Task.Run(() => PostAuthenticationAsync());

            try
            {
                task.ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                logger.Error("Post-authentication exception. Message " + ex.Message, ex);
                throw;
            }
        }

        private async Task<ICollaborator> AuthenticateAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            IAuthorizationResult authorizationResult = await this.authenticationManager.GetAuthorizationAsync(true, false, cancellationToken).ConfigureAwait(false);
            
            if (authorizationResult == null)
            {
                this.logger.Error("User failed to obtain access token");
                return null;
            }
            // The subject is the key for both the collaborator lookup and the SFA session check.
            var auth0 = authorizationResult.GetSubject();
            // Email is null when no user info comes back; it is passed on as is.
            var email = (await this.authenticationManager.GetUserInfoAsync(authorizationResult, cancellationToken).ConfigureAwait(false))?.Email;
            var applicationUser = await this.usersRepository.GetCollaboratorByAuth0Async(auth0, email, cancellationToken).ConfigureAwait(false);
            if (applicationUser == null)
            {
                // Yields null when SFA is not activated, and that null flows through to the
                // caller.
                applicationUser = await PostAuthenticationCreateUserAsync(auth0, cancellationToken).ConfigureAwait(false);
            }
            // This check runs after lookup or creation, so a collaborator may be created even when
            // null is returned. A session whose ProcessId is 0 does not block sign-in.
            if (sfaService.IsSfaActivated() && sfaSessionService.SessionExists(auth0, out var sfaSessionInfo) && sfaSessionInfo.ProcessId != 0)
            {
                logger.Error($"An other program is already running for the same collaborator");
                appService.ActivateApp(sfaSessionInfo.ProcessId);
                return null;
            }

            return applicationUser;
        }

        private async Task PostAuthenticationAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (sfaService.IsSfaActivated())
            {
                await sfaService.Authenticator.PostAuthenticationAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        private async Task<ICollaborator> PostAuthenticationCreateUserAsync(string auth0, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (sfaService.IsSfaActivated())
            {
                return await sfaService.Authenticator.PostAuthenticationCreateUserAsync(auth0, cancellationToken).ConfigureAwait(false);
            }
            return null;
        }
    }
}
