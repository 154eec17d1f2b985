// Stands in for MSClusterLib, the COM interop library of the Windows failover cluster automation
// server (msclus.dll), which can't be had. Only the interfaces are here: there is no cluster on
// this machine, so the automation server's class (ClusApplication, created from its CLSID) does
// not exist and creating it fails.
using System.Collections;

namespace MSClusterLib
{
    public enum CLUSTER_NODE_STATE
    {
        ClusterNodeStateUnknown = -1,
        ClusterNodeUp = 0,
        ClusterNodeDown = 1,
        ClusterNodePaused = 2,
        ClusterNodeJoining = 3
    }

    public enum CLUSTER_RESOURCE_STATE
    {
        ClusterResourceStateUnknown = -1,
        ClusterResourceInherited = 0,
        ClusterResourceInitializing = 1,
        ClusterResourceOnline = 2,
        ClusterResourceOffline = 3,
        ClusterResourceFailed = 4,
        ClusterResourcePending = 128,
        ClusterResourceOnlinePending = 129,
        ClusterResourceOfflinePending = 130
    }

    /// <summary>
    /// The automation server's root object.
    /// </summary>
    public interface ClusApplication
    {
        DomainNames DomainNames { get; }
        Cluster OpenCluster(string bstrClusterName);
    }

    /// <summary>
    /// The collections are indexed from 1, or by name.
    /// </summary>
    public interface DomainNames : IEnumerable
    {
        int Count { get; }
        string this[object varIndex] { get; }
    }

    public interface Cluster
    {
        string Name { get; }
        ClusNodes Nodes { get; }
        ClusResGroups ResourceGroups { get; }
        ClusResources Resources { get; }
    }

    public interface ClusNodes : IEnumerable
    {
        int Count { get; }
        ClusNode this[object varIndex] { get; }
    }

    public interface ClusResGroups : IEnumerable
    {
        int Count { get; }
        ClusResGroup this[object varIndex] { get; }
    }

    public interface ClusResources : IEnumerable
    {
        int Count { get; }
        ClusResource this[object varIndex] { get; }
    }

    public interface ClusNode
    {
        string Name { get; }
        string NodeID { get; }
        CLUSTER_NODE_STATE State { get; }
        ClusResGroups ResourceGroups { get; }
        void Pause();
        void Resume();
        void Evict();
    }

    public interface ClusResGroup
    {
        string Name { get; }
        object Move(object varTimeout, object varNode);
        object Online(object varTimeout, object varNode);
        object Offline(object varTimeout);
    }

    public interface ClusResource
    {
        string Name { get; }
        CLUSTER_RESOURCE_STATE State { get; }
        ClusResGroup Group { get; }
        ClusNode OwnerNode { get; }
        ClusResPossibleOwnerNodes PossibleOwnerNodes { get; }
        void Fail();
        object Online(object varTimeout);
        object Offline(object varTimeout);
    }

    public interface ClusResPossibleOwnerNodes : IEnumerable
    {
        int Count { get; }
        ClusNode this[object varIndex] { get; }
    }
}
