/*
 * Service that returns a privileged database login and a SecureString password through out
 * parameters.
 */
using System;
using System.Security;
using Sage.Common.Tools.Services;

namespace Valdera.Kernel.Meta
{
    public interface ISbfCacheEventService : ISctService
    {
        void NeedPrivilegedDbCredentials(out String login, out SecureString password);
    }
}
