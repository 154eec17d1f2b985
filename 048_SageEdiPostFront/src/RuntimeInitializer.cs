/*
 * Prepares the process once for this library. The static constructor runs on the first use of the
 * class, which EnsureInitialized exists to trigger with its empty body. It loads the library's
 * referenced assemblies, hooks assembly resolution to the library's own folder, and sets
 * process-wide TLS and proxy defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

namespace Sage.EdiPostFront
{
    static class RuntimeInitializer
    {
        static string AssemblyLocation;

        public static void EnsureInitialized() { /* triggers static ctor once */ }

        static RuntimeInitializer()
        {
            ConfigureAssemblyResolution();
            ConfigureNetworkDefaults();
        }

        static void ConfigureAssemblyResolution()
        {
            AssemblyLocation = Path.GetDirectoryName(typeof(EdiPostFront).Assembly.Location);

            PreloadLocalAssemblies();

            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        static void PreloadLocalAssemblies()
        {
            foreach (var referencedAssembly in typeof(EdiPostFront).Assembly.GetReferencedAssemblies())
            {
                // A reference that fails to load here is left for the AssemblyResolve handler.
                try { Assembly.Load(referencedAssembly); }
                catch (Exception) { /* will be resolved later via event */ }
            }
        }

        /// <summary>
        /// Serves an already loaded assembly that matches the requested name first, then a .dll of
        /// that simple name beside this library. For example, a request for X, Version=1.0 loads
        /// &lt;library folder&gt;/X.dll. Returning null lets the runtime report the failure.
        /// </summary>
        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var requested = new AssemblyName(args.Name);

            var existing = AppDomain.CurrentDomain.GetAssemblies()
                .FirstOrDefault(a => AssemblyName.ReferenceMatchesDefinition(a.GetName(), requested));
            if (existing != null) return existing;

            var isOurReference = typeof(EdiPostFront).Assembly.GetReferencedAssemblies()
                .Any(r => r.Name.Equals(requested.Name, StringComparison.OrdinalIgnoreCase));

            if (isOurReference)
            {
                var candidate = Path.Combine(AssemblyLocation, requested.Name + ".dll");
                if (File.Exists(candidate)) return Assembly.LoadFrom(candidate);
            }

            var fallback = Path.Combine(AssemblyLocation, requested.Name + ".dll");
            return File.Exists(fallback) ? Assembly.LoadFrom(fallback) : null;
        }

        static void ConfigureNetworkDefaults()
        {
            // Replaces the process-wide protocol set with TLS 1.2 and 1.3 only, which affects
            // every HttpWebRequest in the process.
            ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;

            // A system proxy using the current user's credentials is set only when no default
            // proxy already exists.
            if (WebRequest.DefaultWebProxy == null)
            {
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
                WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
            }
        }
    }
}
