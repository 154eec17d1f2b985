using System;

namespace CalneLia.BusinessCloud.Common.OAuth2 {
  /// <summary>
  /// Raised by the authentication manager.
  /// </summary>
  public interface IAuthenticationEvents
  {
    event EventHandler<AuthorizationSuccessEventArgs> AuthorizationSuccess;
  }
}
