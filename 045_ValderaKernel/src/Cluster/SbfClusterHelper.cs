/*
 * Static entry point that opens clusters through one lazily created COM cluster application object
 * and wraps each opened handle in a new SbfCluster. The parameterless overload uses the configured
 * default cluster name.
 */
using System;
using System.Runtime.InteropServices;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Cluster
{
    public static class SbfClusterHelper
    {
        private static MSClusterLib.ClusApplication _cApp;

        public static string[] DomainNames
        {
            get
            {
                var result = new string[cApp.DomainNames.Count];
                // Copies the 1-based COM name list into a 0-based array.
                for (var i = 1; i <= cApp.DomainNames.Count; i++)
                {
                    result[i - 1] = cApp.DomainNames[i];
                }
                return result;
            }
        }

        private static MSClusterLib.ClusApplication cApp
        {
            get
            {
                if (_cApp == null)
                {
                    // Built on first access from a fixed COM class id and then reused by every
                    // later call.
                    _cApp = (MSClusterLib.ClusApplication)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("F2E606E5-2631-11D1-89F1-00A0C90D061E")));
                }
                return _cApp;
            }
        }

        /// <summary>
        /// Any failure from the COM call is rethrown as UbiException, keeping the original
        /// exception and naming the cluster.
        /// </summary>
        public static SbfCluster OpenCluster(string clusterName)
        {
            try
            {
                var clusName = cApp.OpenCluster(clusterName);
                return new SbfCluster(clusName);
            }
            catch (Exception e)
            {
                throw new UbiException(e, "error occurs while openning cluster :" + clusterName);
            }
        }

        public static SbfCluster OpenCluster()
        {
            var sbfClusName = SbfClusterConfigContainer.DefaultClusterName;
            return OpenCluster(sbfClusName);
        }
    }
}
