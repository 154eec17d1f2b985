/*
 * Captures the caller's culture, principal and thread id so they can travel with a remote call. It
 * can also carry a client id, a client IP address and an async flag.
 */
using System;
using System.Globalization;
using System.Net;
using Valdera.Kernel.Core;
using Valdera.Kernel.Security;

namespace Valdera.Kernel.Remoting
{
  [Serializable]
  public class UbiRemotingContext : UbiValue
  {
    public UbiRemotingContext(CultureInfo culture, IUbiPrincipal principal)
    {
      Culture = culture;
      Identity = principal;
      ThreadId = UbiCurrentThread.ThreadId;
    }

    public UbiRemotingContext()
    {
      Culture = CultureInfo.CurrentCulture;
      Identity = UbiAccessControl.ThreadPrincipal;
      ThreadId = UbiCurrentThread.ThreadId;
    }

    public UbiRemotingContext(Guid clientId)
    : this()
    {
      ClientId = clientId;
    }

    /// <summary>
    /// An asyncId of -1 keeps the current thread id, but the context is marked async in either
    /// case.
    /// </summary>
    public UbiRemotingContext(Guid clientId, long asyncId)
    : this()
    {
      ClientId = clientId;
      if(asyncId != -1)
        ThreadId = asyncId;
      IsAsync = true;
    }
    
    public bool IsAsync { get; }

    public Guid ClientId { get; set; }

    public IPAddress ClientIpAddress { get; set; }

    public CultureInfo Culture { get; }

    public IUbiPrincipal Identity { get; }

    internal long ThreadId { get; }

    /// <summary>
    /// Hashing and Equals look only at culture and identity, so contexts from different clients or
    /// threads that share a culture and principal are equal.
    /// </summary>
    public override int GetHashCode()
    {
      return (Culture.GetHashCode() + ((Identity == null) ? 0 : Identity.GetHashCode()));
    }

    public override bool Equals(object obj)
    {
      UbiRemotingContext context = (obj as UbiRemotingContext);
      if(context == null)
        return false;
      return (UbiCore.AreEqual(Culture, context.Culture) && UbiCore.AreEqual(Identity, context.Identity));
    }
  }
}
