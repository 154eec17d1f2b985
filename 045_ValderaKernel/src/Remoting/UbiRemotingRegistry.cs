/*
 * Maps resolver ids to IUbiRemotingResolver instances held through weak references, so registering
 * a resolver does not keep it alive. UbiRemoteReference calls Resolve during deserialization, so
 * the resolver must still be registered and reachable at that time. Every access to the table is
 * locked on the table's SyncRoot.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Remoting
{
  /// <summary>
  /// Registry for <see cref="IUbiRemotingResolver"/> objects.
  /// </summary>
  public sealed class UbiRemotingRegistry
  {
    private static readonly UbiHashtable _resolvers = new UbiHashtable();

    private UbiRemotingRegistry() 
    {
    }

    
    
    /// <summary>
    /// Resolves a remote object.
    /// </summary>
    /// <param name="resolverId">A resolver's ID.</param>
    /// <param name="key">A remote key.</param>
    /// <returns>Resolved object.</returns>
    public static object Resolve(string resolverId, UbiRemoteKey key)
    {
      // The resolver's Resolve call runs outside the lock, after FindResolver has returned a
      // strong reference.
      return FindResolver(resolverId).Resolve(key);
    }

    /// <summary>
    /// Registers a resolver.
    /// </summary>
    /// <param name="resolverId">A resolver's ID.</param>
    /// <param name="resolver">A resolver.</param>
    public static void RegisterResolver(String resolverId, IUbiRemotingResolver resolver)
    {
      lock (_resolvers.SyncRoot)
      {
        // Registering an id that is already present replaces the previous resolver.
        _resolvers[resolverId] = new WeakReference(resolver);
      }
    }

    /// <summary>
    /// Unregisters a resolver.
    /// </summary>
    /// <param name="resolverId">A resolver identifier.</param>
    public static void UnregisterResolver(string resolverId)
    {
      lock (_resolvers.SyncRoot)
      {
        _resolvers.Remove(resolverId);
      }
    }

    private static IUbiRemotingResolver FindResolver(String resolverId)
    {
      lock (_resolvers.SyncRoot)
      {
				WeakReference weakResolver = (WeakReference)_resolvers[resolverId];
				if (weakResolver == null)
					throw new UbiException("Resolver not found: " + resolverId);
					// Target becomes null once the resolver has been garbage collected, even if it
					// was never unregistered.
					IUbiRemotingResolver resolver = (IUbiRemotingResolver)weakResolver.Target;
				if (resolver == null)
					throw new UbiException("Resolver has gone away: " + resolverId);
					return resolver;
      }
    }
  }
}
