/*
 * Wraps one COM cluster resource. Fail, OffLine and OnLine go straight to COM with the caller's
 * timeout. The group, owner and possible-owner properties resolve through the owning SbfCluster,
 * so they return wrappers from its shared cache.
 */
using System;

namespace Valdera.Kernel.Cluster
{
    [Serializable]
    public class SbfClusterResource
    {
        private readonly SbfCluster _cluster;
        private readonly MSClusterLib.ClusResource _clusResource;

        internal SbfClusterResource(SbfCluster cluster, MSClusterLib.ClusResource clusResource)
        {
            _clusResource = clusResource;
            _cluster = cluster;
        }

        public void Fail()
        {
            _clusResource.Fail();
        }

        /// <summary>
        /// timeOut is passed unchanged to COM Offline; its unit and expiry behaviour belong to the
        /// COM library.
        /// </summary>
        public void OffLine(int timeOut)
        {
            _clusResource.Offline(timeOut);
        }

        public void OnLine(int timeOut)
        {
            _clusResource.Online(timeOut);
        }

        public SbfClusterResourceGroup ClusterResourceGroup
        {
            get
            {
                // Read from COM on every access, so a resource now in another group yields that
                // group's wrapper.
                return _cluster.GetClusterResourceGroup(_clusResource.Group);
            }
        }

        public string Name
        {
            get { return _clusResource.Name; }
        }

        public MSClusterLib.CLUSTER_RESOURCE_STATE State
        {
            get { return _clusResource.State; }
        }

        public SbfClusterNode OwnerNode
        {
            // Read from COM each time, so the result follows the current owner node.
            get { return _cluster.GetClusterNode(_clusResource.OwnerNode); }
        }

        public SbfClusterNode[] PossibleOwnerNode
        {
            get
            {
                var result = new SbfClusterNode[_clusResource.PossibleOwnerNodes.Count];
                for (var i = 1; i <= _clusResource.PossibleOwnerNodes.Count; i++)
                {
                    // The COM list is 1-based, so index i is stored in slot i-1.
                    result[i - 1] = _cluster.GetClusterNode(_clusResource.PossibleOwnerNodes[i]);
                }
                return result;
            }
        }

    }
}
