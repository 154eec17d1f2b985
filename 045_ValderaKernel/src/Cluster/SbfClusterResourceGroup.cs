/*
 * Wraps one COM resource group and forwards move, offline and online requests to it unchanged.
 */
using System;
using MSClusterLib;

namespace Valdera.Kernel.Cluster
{
    [Serializable]
    public class SbfClusterResourceGroup
    {
        private readonly SbfCluster _cluster;
        private readonly MSClusterLib.ClusResGroup _resGroup;

        internal SbfClusterResourceGroup(SbfCluster cluster, MSClusterLib.ClusResGroup resGroup)
        {
            _resGroup = resGroup;
            _cluster = cluster;
        }

        /// <summary>
        /// The argument order is swapped for COM: timeout comes first, then the node given as a
        /// string.
        /// </summary>
        public void Move(int timeout, string node)
        {
            _resGroup.Move(timeout,node);
        }

       

        public void OffLine(int timeOut)
        {
            _resGroup.Offline(timeOut);
        }

        public void OnLine(int timeOut)
        {
            // Online is called with null as its second COM argument.
            _resGroup.Online(timeOut,null);
        }
    }
}
