/*
 * Per-session record for HTTP clients: client, site, login and browser details, a settable request
 * count, per-request timing, and start, last-access and derived duration values.
 */
using System;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;

namespace Valdera.Kernel.Http
{
    public interface ISession 
     {
        String UniqClientId {get;set;}

        String SessionKey { get; }

        String OpCoCode { get; set; }

        String SiteName { get; set; }

        String Action { get; set; }

        String Navigator { get; set; }

        String Login { get; set; }

        Int64 NbRequest { get; set; }

        /// <summary>
        /// Read-only, unlike NbRequest; there is no setter for it.
        /// </summary>
        Int32 MsPerRequest { get; }
        
        TimeSpan Duration { get;}

        TimeSpan InactivityDuration { get;}

        System.DateTime StartTime { get; }

        System.DateTime LastAccessTime { get; }
    }
}
