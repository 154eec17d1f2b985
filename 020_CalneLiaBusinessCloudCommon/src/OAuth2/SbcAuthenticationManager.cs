/*
 * Keeps one cached authorization and renews it through a CloudId client when it has expired or
 * when a login is forced. A static semaphore serialises renewal, clearing and subject checks
 * across every instance in the process. GetAuthorizationForAsync also requires the cached subject
 * to match a given id: it logs out and retries once on a mismatch. A successful login raises
 * AuthorizationSuccess. A validation failure during login also clears the stored login. The config
 * chooses the client type.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using CalneLia.Core.CloudId;
using CalneLia.Core.Log;
using CalneLia.SageId;
using Sage.Authorisation.SageId.CloudId;

namespace CalneLia.BusinessCloud.Common.OAuth2 {
  public class SbcAuthenticationManager : ISbcAuthenticationManager, IAuthenticationEvents
  {
    /// <summary>
    /// Static, so two manager instances still never renew or clear at the same time.
    /// </summary>
    private static readonly SemaphoreSlim TokenSemaphore = new SemaphoreSlim(1, 1);
    private readonly ILogger logger;
    private readonly ICloudIdClientBase client;
    private readonly ICloudIdMessageProvider messageProvider;
    /// <summary>
    /// Null before the first login and after any clean. Reads outside the semaphore see whatever
    /// value was last written.
    /// </summary>
    private IAuthorizationResult currentAuthorization;

    public SbcAuthenticationManager([NotNull] ILogger<IoC.VelnoVel> logger, SbcConfig config, ICloudIdMessageProvider messageProvider)
    {
      this.logger = logger ?? throw new ArgumentNullException(nameof(logger));

      this.messageProvider = messageProvider;

      client = CreateClient(config);
      client.MissingComponentWarningSent += HandleMissingComponentWarningSent;
    }

    public async Task<IAuthorizationResult> GetAuthorizationAsync(bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken)
    {
      await TokenSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
      try
      {
        // The non-short-circuit | still evaluates IsExpired when a login is forced.
        if (currentAuthorization.IsExpired(logger) | forceUserInteraction)
        {
          currentAuthorization = await RenewAuthorizationAsync(forceUserInteraction, suppressUserInteraction, cancellationToken).ConfigureAwait(false);
        }

        return currentAuthorization;
      }
      finally
      {
        TokenSemaphore.Release();
      }
    }

    public async Task<IAuthorizationResult> GetAuthorizationForAsync(string auth0Id, bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken)
    {
      await TokenSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
      try
      {
        return await GetAuthorizationForCoreAsync(auth0Id, forceUserInteraction, suppressUserInteraction, cancellationToken).ConfigureAwait(false);
      }
      finally
      {
        TokenSemaphore.Release();
      }
    }

    public bool IsSubjectAuthenticated(string subject, bool renewIfExpired = false)
    {
      return GetAuthenticatedSubject(renewIfExpired) == subject;
    }

    /// <summary>
    /// Renewing here blocks the calling thread on the async path. Without renewal, an expired
    /// authorization still returns its subject, and null means none is held.
    /// </summary>
    public string GetAuthenticatedSubject(bool renewIfExpired = false)
    {
      if (renewIfExpired && currentAuthorization.IsExpired(logger))
      {
        GetAuthorizationAsync(false, false, default).ConfigureAwait(false).GetAwaiter().GetResult();
      }

      return currentAuthorization?.GetSubject();
    }

    /// <summary>
    /// Callers must already hold the semaphore, and the nested call relies on that without taking
    /// it again. The nested call's result is ignored because it writes currentAuthorization, which
    /// is what gets returned. If the subject still differs after the second login, it is cleaned
    /// again and null comes back.
    /// </summary>
    private async Task<IAuthorizationResult> GetAuthorizationForCoreAsync(string auth0Id, bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken, bool allowRetry = true)
    {
      if (currentAuthorization.IsExpired(logger) | forceUserInteraction)
      {
        currentAuthorization = await RenewAuthorizationAsync(forceUserInteraction, suppressUserInteraction, cancellationToken).ConfigureAwait(false);
      }

      if (currentAuthorization != null && currentAuthorization.GetSubject() != auth0Id)
      {
        await CleanCoreAsync(cancellationToken).ConfigureAwait(false);
        if (allowRetry)
        {
          await GetAuthorizationForCoreAsync(auth0Id, forceUserInteraction, suppressUserInteraction, cancellationToken, false).ConfigureAwait(false);
        }
      }

      return currentAuthorization;
    }

    /// <summary>
    /// Releases the authentication manager
    /// </summary>
    public async Task CleanAsync(CancellationToken cancellationToken) {
      logger.Debug("Clean", () => { });

      await TokenSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
      try
      {
        await CleanCoreAsync(cancellationToken).ConfigureAwait(false);
      }
      finally
      {
        TokenSemaphore.Release();
      }
    }

    private ICloudIdClientBase CreateClient(SbcConfig config)
    {
      // Environment must name an OAuth2Env member, so a null or unknown name makes Enum.Parse
      // throw and the constructor fails.
      var env = (OAuth2Env)Enum.Parse(typeof(OAuth2Env), config.Environment);

      if (config.DaemonMode)
      {
        return new OAuth2ClientService(logger, config.CloudIdStoragePartition, config.CloudIdStorageLocation, env, OAuth2App.BusinessCloudCustomerSupport);
      }

      return new OAuth2Client(logger, config.CloudIdStoragePartition, config.CloudIdStorageLocation, env, OAuth2App.BusinessCloudCustomerSupport)
      {
        Verbose = logger.IsDebugEnabled
      };
    }

    /// <summary>
    /// Runs under the semaphore, so AuthorizationSuccess handlers execute while it is held. A
    /// handler that calls GetAuthorizationAsync again would wait forever. Every failure is logged
    /// and rethrown, so callers always see the original exception.
    /// </summary>
    private async Task<IAuthorizationResult> RenewAuthorizationAsync(bool forceUserInteraction, bool suppressUserInteraction, CancellationToken cancellationToken = default)
    {
      logger.Debug("RenewToken", () => { });
      try
      {
        var result = await client.LoginAsync(forceUserInteraction, suppressUserInteraction, cancellationToken).ConfigureAwait(false);
        logger.Info("Token renewed");
        OnAuthorizationSuccess(result.GetSubject());
        return result;
      }
      catch (CloudIdClientCancelledException exception)
      {
        logger.Info($"RenewAuthorizationAsync throws CloudIdClientCancelledException {exception}");
        throw;
      }
      catch (CloudIdClientUserInteractionSuppressedException exception)
      {
        logger.Info($"RenewAuthorizationAsync throws CloudIdClientUserInteractionSuppressedException {exception}");
        throw;
      }
      catch (CloudIdIdentityValidationException exception)
      {
        logger.Error("Get token failed due to validation exception", exception, () => new { exception.Message });

        logger.Info("Cleaning storage after validation exception...");
        // Logging out clears the stored login, so the next attempt starts without it.
        await CleanCoreAsync(cancellationToken).ConfigureAwait(false);

        throw;
      }
      catch (Exception exception)
      {
        logger.Error("Get token failed due to exception", exception, () => new { });
        throw;
      }
    }

    private async Task CleanCoreAsync(CancellationToken cancellationToken)
    {
      // The cache is cleared before LogoutAsync, so it stays null even if the logout throws.
      currentAuthorization = null;
      await client.LogoutAsync(cancellationToken).ConfigureAwait(false);
    }

    private void HandleMissingComponentWarningSent(object sender, MissingComponentEventArgs e)
    {
      // Only the WebView2Runtime warning is forwarded, and nothing happens when no message
      // provider was injected.
      if (e.ComponentName == "WebView2Runtime")
        messageProvider?.NotifyWebView2RuntimeMissing();
    }

    /// <summary>
    /// This event occurs after a successful authentication
    /// </summary>
    public event EventHandler<AuthorizationSuccessEventArgs> AuthorizationSuccess;
    private void OnAuthorizationSuccess(string subject)
    {
      AuthorizationSuccess?.Invoke(this, new AuthorizationSuccessEventArgs()
      {
        Subject = subject
      });
    }

    /// <summary>
    /// Not guarded by the semaphore. It uses whatever authorization the caller passes in.
    /// </summary>
    public async Task<IUserInfoResult> GetUserInfoAsync(IAuthorizationResult authorization, CancellationToken cancellationToken = default)
    {
      try
      {
        return await client.GetUserInfoAsync(authorization, cancellationToken).ConfigureAwait(false);
      }
      catch (Exception exception)
      {
        logger.Error("Get user info failed due to exception", exception, () => new { });
        throw;
      }
    }
  }
}
