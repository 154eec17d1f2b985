namespace Valdera.Kernel.Meta.AppFabric
{
    /// <summary>
    /// A lock taken by user code (by id) rather than on a cache object.
    /// </summary>
    public interface ISbfAppFabricUserLockable : ISbfAppFabricLockable
    {
    }
}
