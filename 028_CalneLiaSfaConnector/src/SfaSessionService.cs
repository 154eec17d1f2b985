using System;
using System.Diagnostics;
using System.IO;
using CalneLia.SfaConnector.Models;
using Newtonsoft.Json;

namespace CalneLia.SfaConnector
{
    /// <summary>
    /// Records which program serves each cloud user: one JSON file per user in the sessions folder
    /// (LocalApplicationData/MireVan/Sessions), read by the smart client to reach a running program.
    /// </summary>
    internal class SfaSessionService : ISfaSessionService
    {
        public static string SessionsFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MireVan", "Sessions");

        private static string GetSessionFile(string auth0) => Path.Combine(SessionsFolder, auth0.Replace('|', '_') + ".json");

        /// <summary>True when a program runs for the user and listens for commands.</summary>
        public bool IsSessionReady(string auth0)
        {
            return SessionExists(auth0, out var sessionInfo) && sessionInfo.HttpPort.HasValue;
        }

        /// <summary>True when the session file names a program still running, other than this one.</summary>
        public bool SessionExists(string auth0, out SfaSessionInfo sessionInfo)
        {
            sessionInfo = null;
            var file = string.IsNullOrEmpty(auth0) ? null : GetSessionFile(auth0);
            if (file == null || !File.Exists(file))
            {
                return false;
            }

            var info = JsonConvert.DeserializeObject<SfaSessionInfo>(File.ReadAllText(file));
            try
            {
                var process = Process.GetProcessById(info.ProcessId);
                if (process.HasExited || process.Id == Process.GetCurrentProcess().Id || GetSignature(process) != info.ProcessSignature)
                {
                    return false;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }

            sessionInfo = info;
            return true;
        }

        /// <summary>Records this program as the user's, not yet listening.</summary>
        public void StartSession(string auth0)
        {
            RegisterSession(auth0, new SfaSessionInfo());
        }

        public void RegisterSession(string auth0, SfaSessionInfo sessionInfo)
        {
            var current = Process.GetCurrentProcess();
            sessionInfo.ProcessId = current.Id;
            sessionInfo.ProcessSignature ??= GetSignature(current);
            Directory.CreateDirectory(SessionsFolder);
            File.WriteAllText(GetSessionFile(auth0), JsonConvert.SerializeObject(sessionInfo));
        }

        /// <summary>The process id and start time, so that a later process given the same id is not taken for it.</summary>
        private static string GetSignature(Process process)
        {
            return $"{process.Id}:{process.StartTime.ToUniversalTime():O}";
        }
    }
}
