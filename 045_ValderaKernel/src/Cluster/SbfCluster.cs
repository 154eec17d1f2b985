/*
 * Wraps one opened COM cluster handle and hands out wrapper objects for its nodes, resource groups
 * and resources. The three array properties walk the COM collections and pass each item through
 * the matching Get method. Node and resource wrappers call those Get methods too, so every wrapper
 * reached from one SbfCluster comes from the same cache. Cache entries are keyed by a type prefix
 * plus the hash code of the COM object, and a lookup for a known key returns the stored wrapper
 * instead of a new one.
 */
using System;
using System.Collections;
using MSClusterLib;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Cluster
{
    [Serializable]
    public class SbfCluster
    {
        /// <summary>
        /// Wrapper cache shared by all three Get methods; a key such as "SbfClusterNode" + 12345
        /// becomes "SbfClusterNode12345". The prefix keeps a node and a group with equal hash codes
        /// apart, and Hashtable's null for a missing key is what signals a cache miss.
        /// </summary>
        private readonly Hashtable _clusterObjects;
        private readonly MSClusterLib.Cluster _cluster;

        /// <summary>
        /// Internal, so instances come from SbfClusterHelper.OpenCluster; the cache starts empty
        /// and fills lazily.
        /// </summary>
        internal SbfCluster(MSClusterLib.Cluster cluster)
        {
            _clusterObjects = new Hashtable();
            _cluster = cluster;
        }

        public string Name
        {
            get { return _cluster.Name; }
        }

        public SbfClusterNode[] ClusterNode
        {
            get
            {
                var result = new SbfClusterNode[_cluster.Nodes.Count];
                // The COM collections are indexed from 1, so index i fills slot i-1: with Count 3,
                // i runs 1..3 and fills slots 0..2.
                for (var i = 1; i <= _cluster.Nodes.Count; i++)
                {
                    result[i - 1] = GetClusterNode(_cluster.Nodes[i]);
                }
                return result;
            }
        }

        public SbfClusterResourceGroup[] ClusterResourceGroup
        {
            get
            {
                var result = new SbfClusterResourceGroup[_cluster.ResourceGroups.Count];
                for (var i = 1; i <= _cluster.ResourceGroups.Count; i++)
                {
                    result[i - 1] = GetClusterResourceGroup(_cluster.ResourceGroups[i]);
                }
                return result;
            }
        }

        public SbfClusterResource[] ClusterResource
        {
            get
            {
                var result = new SbfClusterResource[_cluster.Resources.Count];
                for (var i = 1; i <= _cluster.Resources.Count; i++)
                {
                    result[i - 1] = GetClusterResource(_cluster.Resources[i]);
                }
                return result;
            }
        }


        /// <summary>
        /// Lookup-or-create. On a miss it builds the wrapper and stores it under the same key, so a
        /// later call whose object has the same hash code gets this same instance.
        /// </summary>
        internal SbfClusterResourceGroup GetClusterResourceGroup(MSClusterLib.ClusResGroup clusResGroup)
        {
            var item = (SbfClusterResourceGroup)_clusterObjects["SbfClusterResourceGroup" + clusResGroup.GetHashCode()];
            if (item == null)
            {
                item = new SbfClusterResourceGroup(this, clusResGroup);
                _clusterObjects["SbfClusterResourceGroup" + clusResGroup.GetHashCode()] = item;
            }
            return item;
        }

        internal SbfClusterResource GetClusterResource(MSClusterLib.ClusResource clusRes)
        {
            var item = (SbfClusterResource)_clusterObjects["SbfClusterResource" + clusRes.GetHashCode()];
            if (item == null)
            {
                item = new SbfClusterResource(this, clusRes);
                _clusterObjects["SbfClusterResource" + clusRes.GetHashCode()] = item;
            }
            return item;
        }

        internal SbfClusterNode GetClusterNode(MSClusterLib.ClusNode clusNode)
        {
            var item = (SbfClusterNode)_clusterObjects["SbfClusterNode" + clusNode.GetHashCode()];
            if (item == null)
            {
                item = new SbfClusterNode(this, clusNode);
                _clusterObjects["SbfClusterNode" + clusNode.GetHashCode()] = item;
            }
            return item;
        }
    }
}
