/*
 * Carries the subject of a login that succeeded, raised by SbcAuthenticationManager.
 */
using System;

namespace CalneLia.BusinessCloud.Common.OAuth2 {
  public class AuthorizationSuccessEventArgs : EventArgs
  {
    public string Subject { get; set; }
  }
}
