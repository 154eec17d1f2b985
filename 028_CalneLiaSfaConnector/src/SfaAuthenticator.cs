/*
 * Turns an authenticated identity into a local collaborator record, then records the login with an
 * organisation service. AuthenticateAsync checks the auth0 prefix and gets an authorization from
 * the authentication manager. When the stored settings have IsSfaEnabled, it also checks an access
 * policy for the desktop product instance's tenant, then looks up or creates the collaborator from
 * the auth0 id, user Guid and email. PostAuthenticationAsync and PostAuthenticationCreateUserAsync
 * read the same stored settings and call RecordUserLoginAsync, then either sync an existing
 * collaborator or create a new one. Both map three API error codes to user-facing exceptions.
 * Authenticate and PostAuthentication are blocking wrappers that log failures.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalneLia.BusinessCloud.Common.HttpClient;
using CalneLia.BusinessCloud.Common.OAuth2;
using CalneLia.BusinessCloud.Organisation;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.Core.Model.Site;
using CalneLia.Core.Services;
using CalneLia.SfaConnector.Exceptions;
using CalneLia.SfaConnector.Models;
using CalneLia.SfaConnector.Storage;
using CalneLia.BusinessCloud.AccessControl;
using CalneLia.BusinessCloud.AccessControl.Requests;
using CalneLia.BusinessCloud.Organisation.Models;
using CalneLia.BusinessCloud.Organisation.Request;
using CalneLia.BusinessCloud.Organisation.Response;
using CalneLia.BusinessCloud.Common.IoC;

namespace CalneLia.SfaConnector
{
    internal class SfaAuthenticator : ISfaAuthenticator
    {
        private readonly ISbcAuthenticationManager authenticationManager;
        private readonly ISfaUsersRepository usersRepository;
        private readonly IAccessControlClient accessControlClient;
        private readonly IOrganisationClient organisationClient;
        private readonly ISfaInfoStorage storage;
        private readonly ILogger logger;

        /// <summary>
        /// Four of the six dependencies are checked for null and throw ArgumentNullException, while
        /// organisationClient and logger are stored as given.
        /// </summary>
        public SfaAuthenticator(ISbcAuthenticationManager authenticationManager,
            ISfaUsersRepository usersRepository, IAccessControlClient accessControlClient,
            IOrganisationClient organisationClient,
            ISfaInfoStorage storage, ILogger<VelnoVel> logger)
        {
            this.authenticationManager = authenticationManager ?? throw new ArgumentNullException(nameof(authenticationManager));
            this.usersRepository = usersRepository ?? throw new ArgumentNullException(nameof(usersRepository));
            this.accessControlClient = accessControlClient ?? throw new ArgumentNullException(nameof(accessControlClient));
            this.organisationClient = organisationClient;
            this.storage = storage ?? throw new ArgumentNullException(nameof(storage));
            this.logger = logger;
        }

        /// <summary>
        /// Blocks on AuthenticateAsync with no cancellation. An exception whose own or inner
        /// message begins with "SfaException" is logged and rethrown unchanged. Any other failure
        /// is logged and becomes a null result, the same value AuthenticateAsync returns when
        /// access is refused.
        /// </summary>
        public ICollaborator Authenticate(string auth0Id, string userId)
        {
            try
            {
                return AuthenticateAsync(auth0Id, userId, default).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (Exception ex) when (!string.IsNullOrEmpty(ex?.InnerException?.Message) && ex.InnerException.Message.StartsWith("SfaException"))
            {
                // The inner-message filter is tested first, so when both messages match only the
                // inner one is logged.
                this.logger.Error(ex.InnerException.Message);
                throw;
            }
            catch (Exception ex) when (!string.IsNullOrEmpty(ex?.Message) && ex.Message.StartsWith("SfaException"))
            {
                this.logger.Error(ex.Message);
                throw;
            }
            catch (Exception ex)
            { this.logger.Error($"Authentication exception. Message {ex.Message}", ex); }
            // Reached only from the last catch block, since the try either returns or the
            // exception leaves through the first two catches.
            return null;
        }

        /// <summary>
        /// Runs PostAuthenticationAsync on the thread pool and waits for it, so any
        /// CloudIdUserException it throws is logged here and never reaches the caller.
        /// </summary>
        public void PostAuthentication()
        {
            var task = Task.Run(() => PostAuthenticationAsync(default));
            try { task.ConfigureAwait(false).GetAwaiter().GetResult(); }
            catch (Exception ex) { this.logger.Error($"Post-authentication exception. Message {ex.Message}", ex); }
        }

        public bool IsSubjectAuthenticated(string auth0Id)
        {
            return this.authenticationManager.IsSubjectAuthenticated(auth0Id, reload: true);
        }

        public async Task<ICollaborator> AuthenticateAsync(string auth0, string userId, CancellationToken cancellationToken)
        {
            // The prefix check runs before any remote call: "auth0|abc" passes, while "other|abc"
            // throws SfaInconsistencyParameterException.
            if (!auth0.StartsWith("auth0|"))
            {
                throw new SfaInconsistencyParameterException("The provided auth0 is not valid");
            }

            var result = await this.authenticationManager.GetAuthorizationForAsync(auth0, false, false, cancellationToken).ConfigureAwait(false);
            // A missing authorization is logged and reported as a null collaborator rather than as
            // an exception.
            if (result == null)
            {
                this.logger.Error($"User failed to obtain access token : {auth0}");
                return null;
            }

            // userId is parsed only after the authorization has been obtained, and a value that is
            // not a Guid throws instead of returning null.
            if (!Guid.TryParse(userId, out var userUuid))
            {
                throw new SfaInconsistencyParameterException($"Authentication called with invalid userId <{userId}>");
            }

            var info = await this.storage.ReadAsync(cancellationToken).ConfigureAwait(false);
            // When the settings are missing or IsSfaEnabled is false, the tenant and policy checks
            // are skipped and the user goes straight on to collaborator lookup.
            if (info?.IsSfaEnabled == true)
            {
                var cloudPoProductInstanceTenantId = info?.DesktopProductInstance?.TenantId;
                // Both a missing tenant id and Guid.Empty are treated as not found.
                if (cloudPoProductInstanceTenantId is null || cloudPoProductInstanceTenantId == default(Guid))
                {
                    this.logger.Error("GE tenant id not found");
                    return null;
                }

                // The resource is the access-control environment with "/ge_access" appended, so an
                // environment of "prod" yields "prod/ge_access".
                var checkPolicyRequest = new CheckPolicyRequest
                {
                    Resource = this.accessControlClient.GetEnvironment() + "/ge_access",
                    Action = "all"
                };

                var policyResult = await this.accessControlClient.CheckPolicyAsync(cloudPoProductInstanceTenantId.Value, auth0, checkPolicyRequest, cancellationToken).ConfigureAwait(false);
                if (!policyResult)
                {
                    this.logger.Error($"User does not have access to GE : {auth0}");
                    return null;
                }
            }

            // Reuses the earlier authorization to fetch user info. userEmail is null when either
            // the info or its Email is null, and it is passed on as is.
            var userInfo = await this.authenticationManager.GetUserInfoAsync(result, cancellationToken).ConfigureAwait(false);

            var userEmail = userInfo?.Email;

            // The collaborator is found or created using the auth0 id and the parsed user Guid.
            var collab = await this.usersRepository.GetOrCreateCollaboratorAsync(auth0, userUuid, userEmail, cancellationToken).ConfigureAwait(false);

            return collab;
        }

        public async Task PostAuthenticationAsync(CancellationToken cancellationToken)
        {
            try
            {
                // The subject id is captured first so it can be handed to the repository sync
                // after the remote call.
                var subjectId = this.authenticationManager.GetAuthenticatedSubject(false);
                var info = await this.storage.ReadAsync(cancellationToken).ConfigureAwait(false);

                // Nothing is recorded unless the settings exist, IsSfaEnabled is true and the
                // desktop product instance has a tenant id; otherwise the method completes with no
                // effect.
                if (info?.IsSfaEnabled == true && info?.DesktopProductInstance?.TenantId is not null)
                {
                    var recordUserLoginRequest = new RecordUserLoginRequest
                    {
                        BusinessId = info.BusinessId,
                        ProductCode = info.DesktopProductInstance?.ProductCode
                    };

                    // The returned user goes to SyncCollaboratorIfRequired together with the
                    // subject id, and the repository decides whether a sync happens.
                    var sagebcUser = await this.organisationClient.RecordUserLoginAsync(recordUserLoginRequest, cancellationToken).ConfigureAwait(false);

                    this.usersRepository.SyncCollaboratorIfRequired(subjectId, sagebcUser);
                }
            }
            catch (Exception ex)
            {
                // Three ApiException error codes are mapped to CloudIdUserException carrying a
                // French message for the user. Throwing inside the catch replaces the original
                // exception, so the generic log below is skipped for those codes.
                switch (ex)
                {
                    case ApiException apiEx:
                        switch (apiEx.SbcErrorCode)
                        {
                            case "404-6-1":
                                this.logger.Error("AuthenticationAsync failed : user is unknown.");
                                throw new CloudIdUserException("L'utilisateur est inconnu.\nVeuillez-vous connecter à Sage for Accountants au préalable.");

                            case "404-6-2":
                                this.logger.Error("AuthenticationAsync failed : tenant is unknown.");
                                throw new CloudIdUserException("Le tenant est inconnu.\nConnexion impossible.");

                            case "422-6-9":
                                this.logger.Error("AuthenticationAsync failed : user is in deletion.");
                                throw new CloudIdUserException("L'utilisateur est en cours de suppression.\nConnexion impossible.");
                        }
                        // Any other ApiException code falls through to the generic log and
                        // rethrow.
                        break;
                }

                this.logger.Error($"Error occured while PostAuthenticationAsync", ex);

                // A bare rethrow keeps the original exception and its stack trace.
                throw;
            }
        }

        /// <summary>
        /// Unlike PostAuthenticationAsync, this creates the collaborator from the user returned by
        /// the organisation service rather than syncing an existing one. It returns null when the
        /// settings gate is not met.
        /// </summary>
        public async Task<ICollaborator> PostAuthenticationCreateUserAsync(string auth0, CancellationToken cancellationToken)
        {
            try
            {
                VelnoVelUser sbUser = null;

                var info = await this.storage.ReadAsync(cancellationToken).ConfigureAwait(false);

                if (info?.IsSfaEnabled == true && info?.DesktopProductInstance?.TenantId is not null)
                {
                    var recordUserLoginRequest = new RecordUserLoginRequest
                    {
                        BusinessId = info.BusinessId,
                        ProductCode = info.DesktopProductInstance?.ProductCode
                    };

                    sbUser = await this.organisationClient.RecordUserLoginAsync(recordUserLoginRequest, cancellationToken).ConfigureAwait(false);

                    // Email, FirstName and LastName must all be non-empty, and a null user fails
                    // this check as well.
                    if (sbUser is not null && !string.IsNullOrEmpty(sbUser.Email) && !string.IsNullOrEmpty(sbUser.FirstName) && !string.IsNullOrEmpty(sbUser.LastName))
                    {
                        // Replaces any existing UserAuth list with a single entry that links the
                        // auth0 id to the returned user's Id under provider type "CloudId".
                        sbUser.UserAuth = new List<UserAuth>
                            {
                                new UserAuth
                                {
                                    PrincipalId = auth0,
                                    ProviderType = "CloudId",
                                    UserId = sbUser.Id
                                }
                            };
                        var collaborator = await this.usersRepository.CreateCollaboratorAsync(sbUser, cancellationToken).ConfigureAwait(false);

                        return collaborator;
                    }
                    else
                    {
                        // Names of empty fields are appended with no separator between them, so a
                        // missing Email and LastName give "- Email- Last Name".
                        string missingInfo = string.Empty;

                        if (string.IsNullOrEmpty(sbUser?.Email))
                            missingInfo += $"- Email";

                        if (string.IsNullOrEmpty(sbUser?.FirstName))
                            missingInfo += $"- First Name";

                        if (string.IsNullOrEmpty(sbUser?.LastName))
                            missingInfo += $"- Last Name";

                        this.logger.Error($"AuthenticateAsync : impossible de créer l'utilisateur. Informations manquantes : {missingInfo}");

                        // This exception is not an ApiException, so the catch below logs it once
                        // more and rethrows it unchanged.
                        throw new CloudIdUserException(
                            $"Informations manquantes.\nImpossible de créer l'utilisateur.\nVeuillez-vous rapprocher de l'assistance.");
                    }
                }
            }
            catch (Exception ex)
            {
                // Uses the same error-code mapping as PostAuthenticationAsync.
                switch (ex)
                {
                    case ApiException apiEx:
                        switch (apiEx.SbcErrorCode)
                        {
                            case "404-6-1":
                                this.logger.Error("AuthenticationAsync failed : user is unknown.");
                                throw new CloudIdUserException("L'utilisateur est inconnu.\nVeuillez-vous connecter à Sage for Accountants au préalable.");

                            case "404-6-2":
                                this.logger.Error("AuthenticationAsync failed : tenant is unknown.");
                                throw new CloudIdUserException("Le tenant est inconnu.\nConnexion impossible.");

                            case "422-6-9":
                                this.logger.Error("AuthenticationAsync failed : user is in deletion.");
                                throw new CloudIdUserException("L'utilisateur est en cours de suppression.\nConnexion impossible.");
                        }

                        break;
                }

                this.logger.Error($"Error occured while PostAuthenticationCreateUserAsync", ex);

                throw;
            }

            // Reached only when the settings gate fails, because every path inside the gate
            // returns or throws.
            return null;
        }
    }
}
