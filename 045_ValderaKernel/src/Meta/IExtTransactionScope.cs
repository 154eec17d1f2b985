/*
 * Scopes are created by the factory from an optional parent scope and a main manager. Each scope's
 * context collects changed entities, returned grouped under string keys. Commit reports problems
 * into the given error container.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{
    public interface IExtModelContext
    {
        void AddChangeNotification(UbiTransactable entity);
        Dictionary<String, List<UbiTransactable>> GetModifiedObjects();
        UbiMainManager MainManager { get; }
    }

    public interface IExtTransactionScope
    {
        IExtModelContext ExtContext { get; }
        void Commit(UbiErrorContainer errors);
    }

    public interface IExtTransactionScopeFactory
    {
        IExtTransactionScope Create(IExtTransactionScope parentScope, UbiMainManager mainManager);
    }
}
