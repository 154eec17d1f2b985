/*
 * Wraps one COM cluster node. Name, id, state and the Pause, Resume and Evict calls go straight to
 * COM. Resource groups are resolved through the owning SbfCluster, so they come from that
 * cluster's shared cache.
 */
using System;
using MSClusterLib;

namespace Valdera.Kernel.Cluster
{
    [Serializable]
    public class SbfClusterNode
    {
        private readonly MSClusterLib.ClusNode _clusNode;
        /// <summary>
        /// Owning cluster, used only to map COM resource groups to cached wrappers.
        /// </summary>
        private readonly SbfCluster _cluster;

        internal SbfClusterNode(SbfCluster cluster, MSClusterLib.ClusNode clusNode)
        {
            _cluster = cluster;
            _clusNode = clusNode;
        }

        public string NodeName
        {
            get { return _clusNode.Name; }
        }

        public string NodeId
        {
            get { return _clusNode.NodeID; }
        }

        public CLUSTER_NODE_STATE State
        {
            get { return _clusNode.State; }
        }

        public SbfClusterResourceGroup[] ResourceGroups
        {
            get
            {
                var result = new SbfClusterResourceGroup[_clusNode.ResourceGroups.Count];
                for (var i = 1; i <= _clusNode.ResourceGroups.Count; i++)
                {
                    // Resolving through the cluster instead of constructing a wrapper means a
                    // group reached from a node is the cached instance stored under that group's
                    // key.
                    result[i - 1] = _cluster.GetClusterResourceGroup(_clusNode.ResourceGroups[i]);
                }
                return result;
            }
        }

        /// <summary>
        /// Pause, Resume and Evict forward directly with no error wrapping, so COM exceptions reach
        /// the caller unchanged.
        /// </summary>
        public void Pause()
        {
            _clusNode.Pause();
        }

        public void Resume()
        {
            _clusNode.Resume();
        }

        public void Evict()
        {
           _clusNode.Evict();
        }
    }
}
