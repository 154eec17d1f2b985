/*
 * Lets callers list current sessions, keyed by string and chosen by a filter object, and
 * invalidate one session by its key.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using System.Security.Principal;

namespace Valdera.Kernel.Http
{
    /// <summary>
    /// Http session handler.
    /// </summary>
    public interface ISessionHandler
    {
        Dictionary<String, ISession> GetSessionList(Object filter);

        void InvalidateSession(String sessionKey);
    }

    

}
